public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
    protected static object ReadGCBagsDelEquipNtf(object value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (value == null) { value = new protocol.GCBagsDelEquipNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    object obj2 = value; data.PBUniqueId obj3 = ((protocol.GCBagsDelEquipNtf)value).id; ProtoBuf.SubItemToken READ2_TOKEN = ProtoBuf.ProtoReader.StartSubItem(source); data.PBUniqueId obj4 = (data.PBUniqueId)ReadPBUniqueId(obj3, source); ProtoBuf.ProtoReader.EndSubItem(READ2_TOKEN, source); if (obj4 != null) ((protocol.GCBagsDelEquipNtf)obj2).id = obj4; 
                    break;
                default:
                    if (value == null) { value = new protocol.GCBagsDelEquipNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
        if (value == null) { value = new protocol.GCBagsDelEquipNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Serializes a GCBagsDelFormBookNtf. Its single field, number 1 with the length-delimited wire
    /// type, is the one that ReadGCBagsDelFormBookNtf below expects.
    /// </summary>
    protected static void WriteGCBagsDelFormBookNtf(object value, ProtoBuf.ProtoWriter dest) {
        // The runtime type must match exactly. An instance of a derived class goes to
        // ThrowUnexpectedSubtype rather than being written as this type.
        if (value.GetType() != typeof(protocol.GCBagsDelFormBookNtf)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelFormBookNtf), value.GetType());
        }
        protocol.GCBagsDelFormBookNtf obj = value as protocol.GCBagsDelFormBookNtf;
        // A null id writes nothing at all, so a reader then leaves id as its new instance has it.
        // Otherwise the header byte is 0x0A (field 1 shifted left three bits, ORed with wire type
        // 2). StartSubItem and EndSubItem bracket WritePBUniqueId so the length prefix matches the
        // nested bytes.
        data.PBUniqueId obj2 = obj.id; if (obj2 != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken WRITE_TOKEN2 = ProtoBuf.ProtoWriter.StartSubItem((object)obj2, dest); WritePBUniqueId(obj2, dest); ProtoBuf.ProtoWriter.EndSubItem(WRITE_TOKEN2, dest); }
        // Unknown fields that a reader stored in this instance's extension data are written after
        // the known field, so a read-then-write round trip carries them along.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a GCBagsDelFormBookNtf the same way ReadGCBagsDelEquipNtf does. The value argument may
    /// be an existing instance to merge into; when it is null, one is made when the first field
    /// arrives.
    /// </summary>
    protected static object ReadGCBagsDelFormBookNtf(object value, ProtoBuf.ProtoReader source) {
        int field;
        // ReadFieldHeader returns the next field number, or zero once the current message or
        // bounded sub-item has no bytes left. Zero ends the loop.
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    // NoteObject registers the fresh instance with the reader as soon as it
                    // exists, before the nested read for the field starts.
                    if (value == null) { value = new protocol.GCBagsDelFormBookNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, and EndSubItem restores the outer limit. Passing the current id lets
                    // a repeated field 1 merge into the first id instead of discarding it. The
                    // field is assigned only when the nested read returns non-null.
                    object obj2 = value; data.PBUniqueId obj3 = ((protocol.GCBagsDelFormBookNtf)value).id; ProtoBuf.SubItemToken READ2_TOKEN = ProtoBuf.ProtoReader.StartSubItem(source); data.PBUniqueId obj4 = (data.PBUniqueId)ReadPBUniqueId(obj3, source); ProtoBuf.ProtoReader.EndSubItem(READ2_TOKEN, source); if (obj4 != null) ((protocol.GCBagsDelFormBookNtf)obj2).id = obj4; 
                    break;
                default:
                    if (value == null) { value = new protocol.GCBagsDelFormBookNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // A field number other than 1, for example 5, is not dropped. Its raw bytes
                    // are appended to the instance's extension data for a later write to re-emit.
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
        // This covers an input of zero bytes, where the loop body never runs. The caller still
        // receives a default instance rather than null.
        if (value == null) { value = new protocol.GCBagsDelFormBookNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a GCBagsDelGemNtf with the same exact-type check and single optional sub-message as
    /// the writer above.
    /// </summary>
    protected static void WriteGCBagsDelGemNtf(object value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(protocol.GCBagsDelGemNtf)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelGemNtf), value.GetType());
        }
        protocol.GCBagsDelGemNtf obj = value as protocol.GCBagsDelGemNtf;
        // When id is null, no bytes appear for field 1, so an instance with a null id serializes
        // to only its extension data.
        data.PBUniqueId obj2 = obj.id; if (obj2 != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken WRITE_TOKEN2 = ProtoBuf.ProtoWriter.StartSubItem((object)obj2, dest); WritePBUniqueId(obj2, dest); ProtoBuf.ProtoWriter.EndSubItem(WRITE_TOKEN2, dest); }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a GCBagsDelGemNtf and always returns a non-null instance, creating one lazily when
    /// value is null.
    /// </summary>
    protected static object ReadGCBagsDelGemNtf(object value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (value == null) { value = new protocol.GCBagsDelGemNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // The nested read is handed the existing id, if any. When the stream holds
                    // field 1 twice, the second occurrence updates that same object.
                    object obj2 = value; data.PBUniqueId obj3 = ((protocol.GCBagsDelGemNtf)value).id; ProtoBuf.SubItemToken READ2_TOKEN = ProtoBuf.ProtoReader.StartSubItem(source); data.PBUniqueId obj4 = (data.PBUniqueId)ReadPBUniqueId(obj3, source); ProtoBuf.ProtoReader.EndSubItem(READ2_TOKEN, source); if (obj4 != null) ((protocol.GCBagsDelGemNtf)obj2).id = obj4; 
                    break;
                default:
                    if (value == null) { value = new protocol.GCBagsDelGemNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Unrecognised fields go into extension data rather than causing an error, so
                    // newer senders with extra fields can still be read.
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
        // If the loop saw no fields and no instance was passed in, a new instance is created here
        // so the caller never gets null.
        if (value == null) { value = new protocol.GCBagsDelGemNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a GCBagsDelOrgAirNtf. The cast after the type check cannot yield null, because the
    /// check has already rejected every other runtime type.
    /// </summary>
    protected static void WriteGCBagsDelOrgAirNtf(object value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(protocol.GCBagsDelOrgAirNtf)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelOrgAirNtf), value.GetType());
        }
        protocol.GCBagsDelOrgAirNtf obj = value as protocol.GCBagsDelOrgAirNtf;
        // Field 1 uses header 0x0A. The nested PBUniqueId bytes are wrapped between StartSubItem
        // and EndSubItem so the length prefix is correct.
        data.PBUniqueId obj2 = obj.id; if (obj2 != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken WRITE_TOKEN2 = ProtoBuf.ProtoWriter.StartSubItem((object)obj2, dest); WritePBUniqueId(obj2, dest); ProtoBuf.ProtoWriter.EndSubItem(WRITE_TOKEN2, dest); }
        // Extension data is appended last, after the known field.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a GCBagsDelOrgAirNtf field by field until ReadFieldHeader reports zero.
    /// </summary>
    protected static object ReadGCBagsDelOrgAirNtf(object value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (value == null) { value = new protocol.GCBagsDelOrgAirNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // The id is replaced only when ReadPBUniqueId returns non-null. Otherwise the
                    // value already on the instance stays.
                    object obj2 = value; data.PBUniqueId obj3 = ((protocol.GCBagsDelOrgAirNtf)value).id; ProtoBuf.SubItemToken READ2_TOKEN = ProtoBuf.ProtoReader.StartSubItem(source); data.PBUniqueId obj4 = (data.PBUniqueId)ReadPBUniqueId(obj3, source); ProtoBuf.ProtoReader.EndSubItem(READ2_TOKEN, source); if (obj4 != null) ((protocol.GCBagsDelOrgAirNtf)obj2).id = obj4; 
                    break;
                default:
                    if (value == null) { value = new protocol.GCBagsDelOrgAirNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Any field other than 1 is kept as raw bytes in extension data.
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
        // An empty message still produces a fresh instance here.
        if (value == null) { value = new protocol.GCBagsDelOrgAirNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a GCBagsDelSkillNtf, which has the same shape as the other single-id messages in this
    /// class.
    /// </summary>
    protected static void WriteGCBagsDelSkillNtf(object value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(protocol.GCBagsDelSkillNtf)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelSkillNtf), value.GetType());
        }
        protocol.GCBagsDelSkillNtf obj = value as protocol.GCBagsDelSkillNtf;
        // A null id skips field 1 entirely, header and length prefix included.
        data.PBUniqueId obj2 = obj.id; if (obj2 != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken WRITE_TOKEN2 = ProtoBuf.ProtoWriter.StartSubItem((object)obj2, dest); WritePBUniqueId(obj2, dest); ProtoBuf.ProtoWriter.EndSubItem(WRITE_TOKEN2, dest); }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a GCBagsDelSkillNtf. A caller-supplied instance is filled in place rather than
    /// replaced.
    /// </summary>
    protected static object ReadGCBagsDelSkillNtf(object value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (value == null) { value = new protocol.GCBagsDelSkillNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // The sub-item bounds keep ReadPBUniqueId from reading past the nested
                    // message's length into the outer message's later fields.
                    object obj2 = value; data.PBUniqueId obj3 = ((protocol.GCBagsDelSkillNtf)value).id; ProtoBuf.SubItemToken READ2_TOKEN = ProtoBuf.ProtoReader.StartSubItem(source); data.PBUniqueId obj4 = (data.PBUniqueId)ReadPBUniqueId(obj3, source); ProtoBuf.ProtoReader.EndSubItem(READ2_TOKEN, source); if (obj4 != null) ((protocol.GCBagsDelSkillNtf)obj2).id = obj4; 
                    break;
                default:
                    if (value == null) { value = new protocol.GCBagsDelSkillNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Unrecognised field numbers are preserved in extension data.
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
        // Even with no fields in the stream, the method returns an instance rather than null.
        if (value == null) { value = new protocol.GCBagsDelSkillNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a GCBagsDelTemplateItemNtf as two unsigned varint fields rather than a nested
    /// message.
    /// </summary>
    protected static void WriteGCBagsDelTemplateItemNtf(object value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(protocol.GCBagsDelTemplateItemNtf)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelTemplateItemNtf), value.GetType());
        }
        protocol.GCBagsDelTemplateItemNtf obj = value as protocol.GCBagsDelTemplateItemNtf;
        uint val2 = obj.template_id;
        // A template_id of zero is omitted, header and all. A template_id of 300 produces header
        // 0x08 (field 1, Variant) followed by the varint bytes 0xAC 0x02.
        if (val2 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteUInt32(val2, dest); }
        uint val3 = obj.num;
        // Field 2's header is 0x10, so a num of 1 encodes as 0x10 0x01. Because a zero num writes
        // nothing, a reader cannot tell an explicit zero from an absent field.
        if (val3 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteUInt32(val3, dest); }
        // Stored unknown fields follow both known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a GCBagsDelTemplateItemNtf. Each case handles one field, so the two fields may arrive
    /// in either order.
    /// </summary>
    protected static object ReadGCBagsDelTemplateItemNtf(object value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    // A scalar field is simply overwritten, so if field 1 appears twice, the last
                    // template_id read wins.
                    if (value == null) { value = new protocol.GCBagsDelTemplateItemNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((protocol.GCBagsDelTemplateItemNtf)value).template_id = source.ReadUInt32();
                    break;
                case 2:
                    // Either field can be the first one seen, so each case repeats the lazy
                    // creation of the instance.
                    if (value == null) { value = new protocol.GCBagsDelTemplateItemNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((protocol.GCBagsDelTemplateItemNtf)value).num = source.ReadUInt32();
                    break;
                default:
                    if (value == null) { value = new protocol.GCBagsDelTemplateItemNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Other field numbers are stored in extension data for a later write to
                    // re-emit.
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
        // When neither field was present, a new instance is returned with template_id and num as
        // its constructor leaves them.
        if (value == null) { value = new protocol.GCBagsDelTemplateItemNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a GCBagsDelWordsNtf with the same optional id sub-message as the other single-id
    /// writers above.
    /// </summary>
    protected static void WriteGCBagsDelWordsNtf(object value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(protocol.GCBagsDelWordsNtf)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelWordsNtf), value.GetType());
        }
        protocol.GCBagsDelWordsNtf obj = value as protocol.GCBagsDelWordsNtf;
        // Field 1 is written only when id is non-null, as a length-delimited sub-message starting
        // with header 0x0A.
        data.PBUniqueId obj2 = obj.id; if (obj2 != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken WRITE_TOKEN2 = ProtoBuf.ProtoWriter.StartSubItem((object)obj2, dest); WritePBUniqueId(obj2, dest); ProtoBuf.ProtoWriter.EndSubItem(WRITE_TOKEN2, dest); }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a GCBagsDelWordsNtf. A value passed in is updated in place and returned.
    /// </summary>
    protected static object ReadGCBagsDelWordsNtf(object value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (value == null) { value = new protocol.GCBagsDelWordsNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // The current id is passed to ReadPBUniqueId so nested fields merge into it.
                    // The result is stored only when it is non-null.
                    object obj2 = value; data.PBUniqueId obj3 = ((protocol.GCBagsDelWordsNtf)value).id; ProtoBuf.SubItemToken READ2_TOKEN = ProtoBuf.ProtoReader.StartSubItem(source); data.PBUniqueId obj4 = (data.PBUniqueId)ReadPBUniqueId(obj3, source); ProtoBuf.ProtoReader.EndSubItem(READ2_TOKEN, source); if (obj4 != null) ((protocol.GCBagsDelWordsNtf)obj2).id = obj4; 
                    break;
                default:
                    if (value == null) { value = new protocol.GCBagsDelWordsNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Unknown fields end up in extension data.
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
        // An instance is guaranteed on return, even for empty input.
        if (value == null) { value = new protocol.GCBagsDelWordsNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a GCBloodFightBuffInfosChangeNtf, whose only field is a nested PBBloodFightBuffInfos
    /// message under field 1.
    /// </summary>
    protected static void WriteGCBloodFightBuffInfosChangeNtf(object value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(protocol.GCBloodFightBuffInfosChangeNtf)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBloodFightBuffInfosChangeNtf), value.GetType());
        }
        protocol.GCBloodFightBuffInfosChangeNtf obj = value as protocol.GCBloodFightBuffInfosChangeNtf;
        // A null infos writes nothing. Otherwise header 0x0A precedes the length-prefixed bytes
        // that WritePBBloodFightBuffInfos produces.
        data.PBBloodFightBuffInfos obj2 = obj.infos; if (obj2 != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken WRITE_TOKEN2 = ProtoBuf.ProtoWriter.StartSubItem((object)obj2, dest); WritePBBloodFightBuffInfos(obj2, dest); ProtoBuf.ProtoWriter.EndSubItem(WRITE_TOKEN2, dest); }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a GCBloodFightBuffInfosChangeNtf, merging into the value passed in when there is one.
    /// </summary>
    protected static object ReadGCBloodFightBuffInfosChangeNtf(object value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (value == null) { value = new protocol.GCBloodFightBuffInfosChangeNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // ReadPBBloodFightBuffInfos receives the existing infos, so a repeated field 1
                    // merges into it. Infos is reassigned only when the result is non-null.
                    object obj2 = value; data.PBBloodFightBuffInfos obj3 = ((protocol.GCBloodFightBuffInfosChangeNtf)value).infos; ProtoBuf.SubItemToken READ2_TOKEN = ProtoBuf.ProtoReader.StartSubItem(source); data.PBBloodFightBuffInfos obj4 = (data.PBBloodFightBuffInfos)ReadPBBloodFightBuffInfos(obj3, source); ProtoBuf.ProtoReader.EndSubItem(READ2_TOKEN, source); if (obj4 != null) ((protocol.GCBloodFightBuffInfosChangeNtf)obj2).infos = obj4; 
                    break;
                default:
                    if (value == null) { value = new protocol.GCBloodFightBuffInfosChangeNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Fields other than 1 are kept as extension data.
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
        if (value == null) { value = new protocol.GCBloodFightBuffInfosChangeNtf(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a GCBloodFightChooseBuffAck as four unsigned varint fields numbered 1 to 4, each left
    /// out when zero.
    /// </summary>
    protected static void WriteGCBloodFightChooseBuffAck(object value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(protocol.GCBloodFightChooseBuffAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBloodFightChooseBuffAck), value.GetType());
        }
        protocol.GCBloodFightChooseBuffAck obj = value as protocol.GCBloodFightChooseBuffAck;
        uint val2 = obj.err_code;
        // An err_code of zero writes no bytes, and a non-zero value gets header 0x08.
        if (val2 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteUInt32(val2, dest); }
        uint val3 = obj.index;
        // An index of 3 encodes as 0x10 0x03.
        if (val3 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteUInt32(val3, dest); }
        uint val4 = obj.chosen_buff;
        // Field 3's header byte is 0x18.
        if (val4 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteUInt32(val4, dest); }
        uint val5 = obj.consume_stars;
        // A consume_stars of 5 encodes as 0x20 0x05. If all four fields are zero, only extension
        // data is written, which may be nothing.
        if (val5 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteUInt32(val5, dest); }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a GCBloodFightChooseBuffAck. Fields 1 to 4 map to err_code, index, chosen_buff and
    /// consume_stars, and the last occurrence of a number wins.
    /// </summary>
    protected static object ReadGCBloodFightChooseBuffAck(object value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    // Whichever field arrives first creates and registers the instance.
                    if (value == null) { value = new protocol.GCBloodFightChooseBuffAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((protocol.GCBloodFightChooseBuffAck)value).err_code = source.ReadUInt32();
                    break;
                case 2:
                    if (value == null) { value = new protocol.GCBloodFightChooseBuffAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((protocol.GCBloodFightChooseBuffAck)value).index = source.ReadUInt32();
                    break;
                case 3:
                    if (value == null) { value = new protocol.GCBloodFightChooseBuffAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((protocol.GCBloodFightChooseBuffAck)value).chosen_buff = source.ReadUInt32();
                    break;
                case 4:
                    if (value == null) { value = new protocol.GCBloodFightChooseBuffAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((protocol.GCBloodFightChooseBuffAck)value).consume_stars = source.ReadUInt32();
                    break;
                default:
                    // Field numbers above 4, or any other unknown number, are saved in extension
                    // data.
                    if (value == null) { value = new protocol.GCBloodFightChooseBuffAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
        // An empty message yields a new instance with every field as the constructor sets it.
        if (value == null) { value = new protocol.GCBloodFightChooseBuffAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a GCBloodFightChooseMonsterAck, interleaving varint scalars with two optional
    /// sub-messages in field-number order 1 to 6.
    /// </summary>
    protected static void WriteGCBloodFightChooseMonsterAck(object value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(protocol.GCBloodFightChooseMonsterAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBloodFightChooseMonsterAck), value.GetType());
        }
        protocol.GCBloodFightChooseMonsterAck obj = value as protocol.GCBloodFightChooseMonsterAck;
        uint val2 = obj.err_code;
        if (val2 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteUInt32(val2, dest); }
        // A non-null fight_procedure is written as field 2 with header 0x12, bracketed so its
        // length prefix matches WritePBFightProcedure's output.
        data.PBFightProcedure obj3 = obj.fight_procedure; if (obj3 != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken WRITE_TOKEN2 = ProtoBuf.ProtoWriter.StartSubItem((object)obj3, dest); WritePBFightProcedure(obj3, dest); ProtoBuf.ProtoWriter.EndSubItem(WRITE_TOKEN2, dest); }
        uint val4 = obj.stars;
        if (val4 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteUInt32(val4, dest); }
        // Rewards goes under field 4 with header 0x22. It uses its own token, and its StartSubItem
        // and EndSubItem pair must stay matched.
        data.PBLootReward obj5 = obj.rewards; if (obj5 != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken WRITE_TOKEN6 = ProtoBuf.ProtoWriter.StartSubItem((object)obj5, dest); WritePBLootReward(obj5, dest); ProtoBuf.ProtoWriter.EndSubItem(WRITE_TOKEN6, dest); }
        uint val6 = obj.factor;
        // A factor of zero is omitted, and a non-zero factor gets header 0x28.
        if (val6 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteUInt32(val6, dest); }
        uint val7 = obj.pos;
        // A pos of 2 encodes as 0x30 0x02.
        if (val7 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteUInt32(val7, dest); }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a GCBloodFightChooseMonsterAck. Scalar cases overwrite their field, while sub-message
    /// cases merge into whatever object is already present.
    /// </summary>
    protected static object ReadGCBloodFightChooseMonsterAck(object value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (value == null) { value = new protocol.GCBloodFightChooseMonsterAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((protocol.GCBloodFightChooseMonsterAck)value).err_code = source.ReadUInt32();
                    break;
                case 2:
                    if (value == null) { value = new protocol.GCBloodFightChooseMonsterAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // The existing fight_procedure is passed in and updated. A null result leaves
                    // the field unchanged.
                    object obj2 = value; data.PBFightProcedure obj3 = ((protocol.GCBloodFightChooseMonsterAck)value).fight_procedure; ProtoBuf.SubItemToken READ2_TOKEN = ProtoBuf.ProtoReader.StartSubItem(source); data.PBFightProcedure obj4 = (data.PBFightProcedure)ReadPBFightProcedure(obj3, source); ProtoBuf.ProtoReader.EndSubItem(READ2_TOKEN, source); if (obj4 != null) ((protocol.GCBloodFightChooseMonsterAck)obj2).fight_procedure = obj4; 
                    break;
                case 3:
                    if (value == null) { value = new protocol.GCBloodFightChooseMonsterAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((protocol.GCBloodFightChooseMonsterAck)value).stars = source.ReadUInt32();
                    break;
                case 4:
                    if (value == null) { value = new protocol.GCBloodFightChooseMonsterAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Rewards follows the same bounded, merging read, so a second field 4 updates
                    // the same PBLootReward object.
                    object obj5 = value; data.PBLootReward obj6 = ((protocol.GCBloodFightChooseMonsterAck)value).rewards; ProtoBuf.SubItemToken READ5_TOKEN = ProtoBuf.ProtoReader.StartSubItem(source); data.PBLootReward obj7 = (data.PBLootReward)ReadPBLootReward(obj6, source); ProtoBuf.ProtoReader.EndSubItem(READ5_TOKEN, source); if (obj7 != null) ((protocol.GCBloodFightChooseMonsterAck)obj5).rewards = obj7; 
                    break;
                case 5:
                    if (value == null) { value = new protocol.GCBloodFightChooseMonsterAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((protocol.GCBloodFightChooseMonsterAck)value).factor = source.ReadUInt32();
                    break;
                case 6:
                    if (value == null) { value = new protocol.GCBloodFightChooseMonsterAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((protocol.GCBloodFightChooseMonsterAck)value).pos = source.ReadUInt32();
                    break;
                default:
                    if (value == null) { value = new protocol.GCBloodFightChooseMonsterAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Field numbers outside 1 to 6 are stored as extension data.
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
        // If the stream held no fields, a fresh instance is returned rather than null.
        if (value == null) { value = new protocol.GCBloodFightChooseMonsterAck(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a GCBloodFightChooseTreasureAck made of an optional err_code varint and an optional
    /// rewards sub-message.
    /// </summary>
    protected static void WriteGCBloodFightChooseTreasureAck(object value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(protocol.GCBloodFightChooseTreasureAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBloodFightChooseTreasureAck), value.GetType());
        }
        protocol.GCBloodFightChooseTreasureAck obj = value as protocol.GCBloodFightChooseTreasureAck;
        uint val2 = obj.err_code;
        // A zero err_code is not written, and a non-zero one uses header 0x08.
        if (val2 != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteUInt32(val2, dest); }
        // A non-null rewards is written under field 2 with header 0x12, its length-prefixed body
        // produced by WritePBLootReward.
        data.PBLootReward obj3 = obj.rewards; if (obj3 != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken WRITE_TOKEN2 = ProtoBuf.ProtoWriter.StartSubItem((object)obj3, dest); WritePBLootReward(obj3, dest); ProtoBuf.ProtoWriter.EndSubItem(WRITE_TOKEN2, dest); }
        // Unknown fields from an earlier read are re-emitted after the known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
}
