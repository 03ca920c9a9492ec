public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a gem-in-equip request from the reader. It merges into obj when the caller passes an
    /// existing instance and creates one otherwise. Field 1 is an embedded id message and field 2
    /// an unsigned index. Every other field number is kept as extension data instead of being
    /// dropped. The method returns a non-null instance even when the message carries no fields at
    /// all.
    /// </summary>
    protected static object ReadCGGemInEquipSyntheticReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, or zero once the current message or
        // sub-item is used up, which ends the loop. Fields may arrive in any order and a number
        // may repeat. For a repeated scalar the later value overwrites the earlier one.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    // The instance is created lazily inside each branch, so an incoming obj is
                    // reused as is. NoteObject registers the fresh instance with the reader before
                    // any field is stored on it. The same guard appears in every branch and after
                    // the loop because any of them may be the first place that needs the object.
                    if(obj == null) { global::protocol.CGGemInEquipSyntheticReq object_ = new global::protocol.CGGemInEquipSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    // The current id goes to the nested reader so an existing sub-object is filled
                    // in place and keeps its other fields, rather than being replaced by a blank
                    // one.
                    global::data.PBUniqueId oldValue = ((global::protocol.CGGemInEquipSyntheticReq)obj).id;
                    // StartSubItem consumes the length prefix and limits the reader to those
                    // bytes. This makes ReadPBUniqueId's own header loop stop at the end of the
                    // embedded message instead of running into the outer fields. EndSubItem must
                    // get the same token to restore the outer limit. Leaving it out would misalign
                    // every field read afterwards.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::data.PBUniqueId newValue = (global::data.PBUniqueId)ReadPBUniqueId(oldValue, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // Only a non-null result is stored, so the previous id stays if the nested
                    // reader hands back nothing.
                    if(newValue != null) ((global::protocol.CGGemInEquipSyntheticReq)obj).id = newValue;
                    continue;
                }
                // Field 2 arrives as a varint and is stored in index. A zero on the wire is stored
                // as zero, although the writers in this class never emit a zero for an unsigned
                // field.
                case 2:
                {
                    if(obj == null) { global::protocol.CGGemInEquipSyntheticReq object_ = new global::protocol.CGGemInEquipSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    ((global::protocol.CGGemInEquipSyntheticReq)obj).index = source.ReadUInt32();
                    continue;
                }
                default:
                {
                    if(obj == null) { global::protocol.CGGemInEquipSyntheticReq object_ = new global::protocol.CGGemInEquipSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    // An unrecognised field is copied with its wire data into the object's
                    // extension store through IExtensible. A writer that calls AppendExtensionData
                    // can then send it back out, so fields this code does not know survive a
                    // read-modify-write cycle.
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // This is reached with obj still null when the stream held no fields. In that case an
        // empty message still yields a fresh, registered instance and never null.
        if(obj == null) { global::protocol.CGGemInEquipSyntheticReq object_ = new global::protocol.CGGemInEquipSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Serializes a gem inlay request: the embedded id as field 1, gem_id as field 2 and index as
    /// field 3, each only when set, followed by any extension data captured on read. Fields go out
    /// in ascending number order, which matches the order the reader's cases list them, though the
    /// reader accepts any order.
    /// </summary>
    protected static void WriteCGGemInlayReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        // The runtime type must match exactly. A subclass instance is rejected through
        // ThrowUnexpectedSubtype instead of being written with only the base fields.
        if(((object)obj).GetType() != typeof(global::protocol.CGGemInlayReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGemInlayReq), ((object)obj).GetType());
        // The id block that follows writes a header with wire type String, which for field 1 is
        // the byte (1 << 3) | 2 = 10. StartSubItem then reserves the length prefix,
        // WritePBUniqueId emits the nested fields, and EndSubItem fills in their byte count. A
        // null id writes nothing, not even the header.
        global::protocol.CGGemInlayReq ser = (global::protocol.CGGemInlayReq)obj;
        { global::data.PBUniqueId tmp = ser.id; if(tmp != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest); WritePBUniqueId(tmp, dest); ProtoBuf.ProtoWriter.EndSubItem(token, dest); } }
        
        // Zero is the default for uint, so it is skipped. A gem_id of 0 puts no bytes on the wire,
        // and the reader then leaves the field at whatever the constructor set. A gem_id of 7
        // writes the header (2 << 3) | 0 = 16 followed by the single varint byte 7.
        uint val = ser.gem_id;
        if (val != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        
        {
            // index follows the same skip-on-zero rule as field 3. An index of 300 writes the
            // header byte 24 and then the two varint bytes 0xAC 0x02, because a varint carries
            // seven bits per byte with the high bit marking continuation.
            uint val__ = ser.index;
            if (val__ != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(val__, dest);
            }
        }
        // Extension data is appended last, after the known fields, so unknown fields that the
        // matching reader stored on this object are written back out.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// Reads an inlay request field by field. The embedded id is merged through ReadPBUniqueId,
    /// gem_id and index are read as varints, and unknown numbers are kept as extension data.
    /// </summary>
    protected static object ReadCGGemInlayReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null) { global::protocol.CGGemInlayReq object_ = new global::protocol.CGGemInlayReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    global::data.PBUniqueId oldValue = ((global::protocol.CGGemInlayReq)obj).id;
                    // The sub-item bracket confines the nested read to the id's declared length.
                    // The token pairs this StartSubItem with the EndSubItem two lines down.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::data.PBUniqueId newValue = (global::data.PBUniqueId)ReadPBUniqueId(oldValue, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(newValue != null) ((global::protocol.CGGemInlayReq)obj).id = newValue;
                    continue;
                }
                // Field 2 carries gem_id as an unsigned varint. A later occurrence of field 2 in
                // the same message replaces the earlier value.
                case 2:
                {
                    if(obj == null) { global::protocol.CGGemInlayReq object_ = new global::protocol.CGGemInlayReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    ((global::protocol.CGGemInlayReq)obj).gem_id = source.ReadUInt32();
                    continue;
                }
                // Field 3 is index here. The unequip request below gives index number 2, so the
                // header numbers belong to each message type and cannot be copied between them.
                case 3:
                {
                    if(obj == null) { global::protocol.CGGemInlayReq object_ = new global::protocol.CGGemInlayReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    ((global::protocol.CGGemInlayReq)obj).index = source.ReadUInt32();
                    continue;
                }
                default:
                {
                    if(obj == null) { global::protocol.CGGemInlayReq object_ = new global::protocol.CGGemInlayReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // A message with no fields, for example a zero-length body, still produces a new instance
        // here, with gem_id and index at their constructor values.
        if(obj == null) { global::protocol.CGGemInlayReq object_ = new global::protocol.CGGemInlayReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Writes a synthetic request whose only known field is item_id as field 1, then appends any
    /// extension data.
    /// </summary>
    protected static void WriteCGGemSyntheticReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGemSyntheticReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGemSyntheticReq), ((object)obj).GetType());
        global::protocol.CGGemSyntheticReq ser = (global::protocol.CGGemSyntheticReq)obj;
        
        // With item_id at 0 nothing is written for it. An empty byte sequence is then a complete
        // encoding of this request, and reading it back yields a default instance.
        uint val = ser.item_id;
        if (val != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// The reverse of the writer above. Field 1 sets item_id and any other number goes to extension
    /// data, so a body written by a schema with extra fields is still accepted.
    /// </summary>
    protected static object ReadCGGemSyntheticReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    // Lazy creation again: a caller-supplied obj is cast and updated, and a null
                    // obj is replaced by a registered new instance.
                    if(obj == null) { global::protocol.CGGemSyntheticReq object_ = new global::protocol.CGGemSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    ((global::protocol.CGGemSyntheticReq)obj).item_id = source.ReadUInt32();
                    continue;
                }
                default:
                {
                    if(obj == null) { global::protocol.CGGemSyntheticReq object_ = new global::protocol.CGGemSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // This covers a zero-length body, for which the loop runs no case.
        if(obj == null) { global::protocol.CGGemSyntheticReq object_ = new global::protocol.CGGemSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Serializes an unequip-gem request: the embedded id as field 1 and index as field 2. Each is
    /// omitted when null or zero, and extension data follows.
    /// </summary>
    protected static void WriteCGGemUnInlayReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGemUnInlayReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGemUnInlayReq), ((object)obj).GetType());
        // A null id skips the whole nested block, so the reader never reaches case 1 and keeps any
        // id already on the target object.
        global::protocol.CGGemUnInlayReq ser = (global::protocol.CGGemUnInlayReq)obj;
        { global::data.PBUniqueId tmp = ser.id; if(tmp != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest); WritePBUniqueId(tmp, dest); ProtoBuf.ProtoWriter.EndSubItem(token, dest); } }
        
        // Here index is field 2, so an index of 4 writes header 16 and then the byte 4. In the
        // inlay request the same name uses field 3 and header 24.
        uint val = ser.index;
        if (val != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// Reads the unequip request. Case 1 merges the id sub-message and case 2 reads index. Other
    /// numbers are preserved as extension data.
    /// </summary>
    protected static object ReadCGGemUnInlayReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null) { global::protocol.CGGemUnInlayReq object_ = new global::protocol.CGGemUnInlayReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    global::data.PBUniqueId oldValue = ((global::protocol.CGGemUnInlayReq)obj).id;
                    // The old id is passed in, so the nested reader can write into it rather than
                    // allocate a new one. The cast back to PBUniqueId relies on ReadPBUniqueId
                    // returning that type.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::data.PBUniqueId newValue = (global::data.PBUniqueId)ReadPBUniqueId(oldValue, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // Assignment only on non-null keeps an existing id when the nested read
                    // returns nothing.
                    if(newValue != null) ((global::protocol.CGGemUnInlayReq)obj).id = newValue;
                    continue;
                }
                case 2:
                {
                    // Guard before storing index, so a message whose first field is 2 still
                    // creates the object.
                    if(obj == null) { global::protocol.CGGemUnInlayReq object_ = new global::protocol.CGGemUnInlayReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    ((global::protocol.CGGemUnInlayReq)obj).index = source.ReadUInt32();
                    continue;
                }
                default:
                {
                    if(obj == null) { global::protocol.CGGemUnInlayReq object_ = new global::protocol.CGGemUnInlayReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // Fallback for a message with no fields, which still returns a usable instance.
        if(obj == null) { global::protocol.CGGemUnInlayReq object_ = new global::protocol.CGGemUnInlayReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Writes an activity-info query: type as varint field 1 and title as string field 2, both
    /// omitted at their defaults, then extension data.
    /// </summary>
    protected static void WriteCGGetActivityInfoReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGetActivityInfoReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetActivityInfoReq), ((object)obj).GetType());
        global::protocol.CGGetActivityInfoReq ser = (global::protocol.CGGetActivityInfoReq)obj;
        
        // A type of 0 is not written, so on the receiving side an explicit 0 cannot be told apart
        // from an absent type.
        uint val = ser.type;
        if (val != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        
        { string tmp = ser.title; if(tmp != null && tmp != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        // The title block above is written only when the string is neither null nor empty. It uses
        // header 18, from (2 << 3) | 2, followed by a length prefix and the string bytes. As with
        // the zero rule, an empty title and a missing title encode identically.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// Reads the activity-info query: type from field 1, title from field 2, and anything else into
    /// extension data.
    /// </summary>
    protected static object ReadCGGetActivityInfoReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null) { global::protocol.CGGetActivityInfoReq object_ = new global::protocol.CGGetActivityInfoReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    ((global::protocol.CGGetActivityInfoReq)obj).type = source.ReadUInt32();
                    continue;
                }
                // ReadString's result is assigned only when non-null, so the title keeps its prior
                // value unless a string field actually supplies one.
                case 2:
                {
                    if(obj == null) { global::protocol.CGGetActivityInfoReq object_ = new global::protocol.CGGetActivityInfoReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    { string tmpAssign = source.ReadString(); if (tmpAssign != null) ((global::protocol.CGGetActivityInfoReq)obj).title = tmpAssign; }
                    continue;
                }
                default:
                {
                    if(obj == null) { global::protocol.CGGetActivityInfoReq object_ = new global::protocol.CGGetActivityInfoReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // With no fields present, the new instance keeps its constructor defaults for both type
        // and title.
        if(obj == null) { global::protocol.CGGetActivityInfoReq object_ = new global::protocol.CGGetActivityInfoReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Writes a bill-status query made of two strings, billno as field 1 and receipt as field 2.
    /// Each is dropped when null or empty.
    /// </summary>
    protected static void WriteCGGetAppStoreBillStatusReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGetAppStoreBillStatusReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetAppStoreBillStatusReq), ((object)obj).GetType());
        global::protocol.CGGetAppStoreBillStatusReq ser = (global::protocol.CGGetAppStoreBillStatusReq)obj;
        
        { string tmp = ser.billno; if(tmp != null && tmp != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        
        { string tmp = ser.receipt; if(tmp != null && tmp != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        // Unknown fields captured on read are appended after both strings.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// Reads the two string fields back. Because the writer skips empty strings, an absent field
    /// leaves the corresponding member at its constructor value.
    /// </summary>
    protected static object ReadCGGetAppStoreBillStatusReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null) { global::protocol.CGGetAppStoreBillStatusReq object_ = new global::protocol.CGGetAppStoreBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    { string tmpAssign = source.ReadString(); if (tmpAssign != null) ((global::protocol.CGGetAppStoreBillStatusReq)obj).billno = tmpAssign; }
                    continue;
                }
                // Field 2 fills receipt. A repeated field 2 overwrites the earlier string instead
                // of concatenating.
                case 2:
                {
                    if(obj == null) { global::protocol.CGGetAppStoreBillStatusReq object_ = new global::protocol.CGGetAppStoreBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    { string tmpAssign = source.ReadString(); if (tmpAssign != null) ((global::protocol.CGGetAppStoreBillStatusReq)obj).receipt = tmpAssign; }
                    continue;
                }
                default:
                {
                    if(obj == null) { global::protocol.CGGetAppStoreBillStatusReq object_ = new global::protocol.CGGetAppStoreBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // An empty body yields an instance whose billno and receipt are whatever the constructor
        // set.
        if(obj == null) { global::protocol.CGGetAppStoreBillStatusReq object_ = new global::protocol.CGGetAppStoreBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Writes a rank query holding only type as varint field 1, skipped when 0.
    /// </summary>
    protected static void WriteCGGetBloodFightRankReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGetBloodFightRankReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetBloodFightRankReq), ((object)obj).GetType());
        global::protocol.CGGetBloodFightRankReq ser = (global::protocol.CGGetBloodFightRankReq)obj;
        
        // A type of 3, for example, writes header 8, from (1 << 3) | 0, followed by the byte 3.
        uint val = ser.type;
        if (val != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// Reads the rank query. Field 1 is the only known number, and all others are kept as extension
    /// data.
    /// </summary>
    protected static object ReadCGGetBloodFightRankReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null) { global::protocol.CGGetBloodFightRankReq object_ = new global::protocol.CGGetBloodFightRankReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    ((global::protocol.CGGetBloodFightRankReq)obj).type = source.ReadUInt32();
                    continue;
                }
                default:
                {
                    if(obj == null) { global::protocol.CGGetBloodFightRankReq object_ = new global::protocol.CGGetBloodFightRankReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // If no field arrived, type stays at the constructor default on the new instance.
        if(obj == null) { global::protocol.CGGetBloodFightRankReq object_ = new global::protocol.CGGetBloodFightRankReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Writes a gift-code request: cd_key as string field 1 and cd_type as varint field 2, each
    /// only when non-default, then extension data.
    /// </summary>
    protected static void WriteCGGetCdKeyGiftReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGetCdKeyGiftReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetCdKeyGiftReq), ((object)obj).GetType());
        global::protocol.CGGetCdKeyGiftReq ser = (global::protocol.CGGetCdKeyGiftReq)obj;
        
        { string tmp = ser.cd_key; if(tmp != null && tmp != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        
        // cd_type goes out after cd_key to keep field numbers ascending. A value of 0 is omitted.
        uint val = ser.cd_type;
        if (val != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// Reads the gift-code request. cd_key comes from field 1 as a string assigned only when
    /// non-null, and cd_type from field 2 as a varint.
    /// </summary>
    protected static object ReadCGGetCdKeyGiftReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null) { global::protocol.CGGetCdKeyGiftReq object_ = new global::protocol.CGGetCdKeyGiftReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    { string tmpAssign = source.ReadString(); if (tmpAssign != null) ((global::protocol.CGGetCdKeyGiftReq)obj).cd_key = tmpAssign; }
                    continue;
                }
                // Field 2 is read with ReadUInt32, matching the Variant wire type the writer uses
                // for cd_type.
                case 2:
                {
                    if(obj == null) { global::protocol.CGGetCdKeyGiftReq object_ = new global::protocol.CGGetCdKeyGiftReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    ((global::protocol.CGGetCdKeyGiftReq)obj).cd_type = source.ReadUInt32();
                    continue;
                }
                default:
                {
                    if(obj == null) { global::protocol.CGGetCdKeyGiftReq object_ = new global::protocol.CGGetCdKeyGiftReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // An empty message still returns an instance, with cd_key and cd_type at their defaults.
        if(obj == null) { global::protocol.CGGetCdKeyGiftReq object_ = new global::protocol.CGGetCdKeyGiftReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Writes a three-string bill-status query: billno, data and order_id as fields 1, 2 and 3.
    /// Each is skipped when null or empty.
    /// </summary>
    protected static void WriteCGGetChangyouBillStatusReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGetChangyouBillStatusReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetChangyouBillStatusReq), ((object)obj).GetType());
        global::protocol.CGGetChangyouBillStatusReq ser = (global::protocol.CGGetChangyouBillStatusReq)obj;
        
        { string tmp = ser.billno; if(tmp != null && tmp != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        
        { string tmp = ser.data; if(tmp != null && tmp != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        
        { string tmp = ser.order_id; if(tmp != null && tmp != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        // Extension data is appended after the third string, so any unknown fields captured on
        // read keep their place at the end.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// Reads the three-string query. Each known case sets one string only when ReadString returns
    /// non-null, and unknown numbers are stored as extension data.
    /// </summary>
    protected static object ReadCGGetChangyouBillStatusReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null) { global::protocol.CGGetChangyouBillStatusReq object_ = new global::protocol.CGGetChangyouBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    { string tmpAssign = source.ReadString(); if (tmpAssign != null) ((global::protocol.CGGetChangyouBillStatusReq)obj).billno = tmpAssign; }
                    continue;
                }
                case 2:
                {
                    if(obj == null) { global::protocol.CGGetChangyouBillStatusReq object_ = new global::protocol.CGGetChangyouBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    { string tmpAssign = source.ReadString(); if (tmpAssign != null) ((global::protocol.CGGetChangyouBillStatusReq)obj).data = tmpAssign; }
                    continue;
                }
                // Field 3 maps to order_id. Its header byte on the wire is 26, from (3 << 3) | 2.
                case 3:
                {
                    if(obj == null) { global::protocol.CGGetChangyouBillStatusReq object_ = new global::protocol.CGGetChangyouBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    { string tmpAssign = source.ReadString(); if (tmpAssign != null) ((global::protocol.CGGetChangyouBillStatusReq)obj).order_id = tmpAssign; }
                    continue;
                }
                default:
                {
                    if(obj == null) { global::protocol.CGGetChangyouBillStatusReq object_ = new global::protocol.CGGetChangyouBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // With no fields, all three strings stay at their constructor values on the new instance.
        if(obj == null) { global::protocol.CGGetChangyouBillStatusReq object_ = new global::protocol.CGGetChangyouBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// This request has no known fields. The writer still checks the exact type and then emits only
    /// extension data, so the body can be empty.
    /// </summary>
    protected static void WriteCGGetDailySaleListReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGetDailySaleListReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetDailySaleListReq), ((object)obj).GetType());
        global::protocol.CGGetDailySaleListReq ser = (global::protocol.CGGetDailySaleListReq)obj;
        // Only unknown fields kept from an earlier read can appear in the output.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// With no known fields, the switch has only a default branch. Every incoming field is treated
    /// as unknown and stored as extension data on the instance.
    /// </summary>
    protected static object ReadCGGetDailySaleListReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    // The first incoming field triggers creation, so even a message made only of
                    // unknown fields gets an object to hold them.
                    if(obj == null) { global::protocol.CGGetDailySaleListReq object_ = new global::protocol.CGGetDailySaleListReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // A zero-length body ends the loop at once, so creation happens here.
        if(obj == null) { global::protocol.CGGetDailySaleListReq object_ = new global::protocol.CGGetDailySaleListReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Another message with no known fields. It is written as its extension data alone, after the
    /// exact-type check.
    /// </summary>
    protected static void WriteCGGetDateGiftInfoReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGetDateGiftInfoReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetDateGiftInfoReq), ((object)obj).GetType());
        global::protocol.CGGetDateGiftInfoReq ser = (global::protocol.CGGetDateGiftInfoReq)obj;
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// Reads the fieldless message. Any field that does appear is preserved as extension data.
    /// </summary>
    protected static object ReadCGGetDateGiftInfoReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    if(obj == null) { global::protocol.CGGetDateGiftInfoReq object_ = new global::protocol.CGGetDateGiftInfoReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // Ensures a non-null result when the stream is empty.
        if(obj == null) { global::protocol.CGGetDateGiftInfoReq object_ = new global::protocol.CGGetDateGiftInfoReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Writes a bill-status query with a single string, billno, as field 1, omitted when null or
    /// empty.
    /// </summary>
    protected static void WriteCGGetGFanBillStatusReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGetGFanBillStatusReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetGFanBillStatusReq), ((object)obj).GetType());
        global::protocol.CGGetGFanBillStatusReq ser = (global::protocol.CGGetGFanBillStatusReq)obj;
        
        { string tmp = ser.billno; if(tmp != null && tmp != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        // Extension data follows the one known field.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// Reads the single-string query. billno is assigned only on a non-null read, and other field
    /// numbers become extension data.
    /// </summary>
    protected static object ReadCGGetGFanBillStatusReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null) { global::protocol.CGGetGFanBillStatusReq object_ = new global::protocol.CGGetGFanBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    { string tmpAssign = source.ReadString(); if (tmpAssign != null) ((global::protocol.CGGetGFanBillStatusReq)obj).billno = tmpAssign; }
                    continue;
                }
                default:
                {
                    if(obj == null) { global::protocol.CGGetGFanBillStatusReq object_ = new global::protocol.CGGetGFanBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // With no fields present, billno keeps its constructor value.
        if(obj == null) { global::protocol.CGGetGFanBillStatusReq object_ = new global::protocol.CGGetGFanBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Writes a gift request whose only field is id, here a plain uint written as varint field 1
    /// rather than an embedded message.
    /// </summary>
    protected static void WriteCGGetGiftReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGetGiftReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetGiftReq), ((object)obj).GetType());
        global::protocol.CGGetGiftReq ser = (global::protocol.CGGetGiftReq)obj;
        
        // Unlike the PBUniqueId ids above, this id is a number. It uses wire type Variant and is
        // dropped when 0.
        uint val = ser.id;
        if (val != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// Reads the gift request. Field 1 is read as an unsigned varint into id.
    /// </summary>
    protected static object ReadCGGetGiftReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null) { global::protocol.CGGetGiftReq object_ = new global::protocol.CGGetGiftReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    ((global::protocol.CGGetGiftReq)obj).id = source.ReadUInt32();
                    continue;
                }
                default:
                {
                    if(obj == null) { global::protocol.CGGetGiftReq object_ = new global::protocol.CGGetGiftReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // An empty message returns a new instance whose id stays at its default.
        if(obj == null) { global::protocol.CGGetGiftReq object_ = new global::protocol.CGGetGiftReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Writes a message with no known fields, emitting only extension data after the exact-type
    /// check.
    /// </summary>
    protected static void WriteCGGetGmMakingUpGiftReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGetGmMakingUpGiftReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetGmMakingUpGiftReq), ((object)obj).GetType());
        global::protocol.CGGetGmMakingUpGiftReq ser = (global::protocol.CGGetGmMakingUpGiftReq)obj;
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
    /// <summary>
    /// Reads the fieldless message. All incoming fields are kept as extension data through the
    /// default branch.
    /// </summary>
    protected static object ReadCGGetGmMakingUpGiftReq(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                {
                    if(obj == null) { global::protocol.CGGetGmMakingUpGiftReq object_ = new global::protocol.CGGetGmMakingUpGiftReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // Fallback creation for an empty body, so the method never returns null.
        if(obj == null) { global::protocol.CGGetGmMakingUpGiftReq object_ = new global::protocol.CGGetGmMakingUpGiftReq(); ProtoBuf.ProtoReader.NoteObject(object_, source); obj = object_; }
        return obj;
    }
    /// <summary>
    /// Writes a message with no known fields. The exact-type check still rejects subclasses before
    /// anything is written.
    /// </summary>
    protected static void WriteCGGetInviteReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(global::protocol.CGGetInviteReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetInviteReq), ((object)obj).GetType());
        global::protocol.CGGetInviteReq ser = (global::protocol.CGGetInviteReq)obj;
        // The output consists only of extension data captured on an earlier read.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)ser, dest);
    }
}
