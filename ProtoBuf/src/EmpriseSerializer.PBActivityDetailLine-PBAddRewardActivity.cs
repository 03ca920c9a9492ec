public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one PBActivityDetailLine message from the reader's current position until the reader
    /// signals the end of the enclosing message or sub-item. When obj is non-null, the fields it
    /// finds are merged into that existing object. When obj is null, a new instance is created, so
    /// the caller always gets a usable object back. Field 1 is description, 2 is the nested reward,
    /// 3 is parameter and 4 is value. Every other field number is kept as extension data.
    /// </summary>
    protected static object ReadPBActivityDetailLine(object obj, global::ProtoBuf.ProtoReader source)
    {
        global::data.PBActivityDetailLine instance;
        int fieldNumber;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-item,
        // which ends the loop. Fields may arrive in any order and any number of times; a later
        // occurrence of a scalar field overwrites the earlier one.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created lazily on the first field seen. Each case repeats
                    // this check so that whichever field comes first creates the object, and later
                    // fields reuse it.
                    if (obj == null)
                    {
                        global::data.PBActivityDetailLine typedInstance = new global::data.PBActivityDetailLine();
                        // NoteObject registers the new instance with the reader before any field
                        // is assigned to it. This lets the reader's reference tracking resolve
                        // this object if it is referred to again while reading.
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityDetailLine)obj;
                    string description = source.ReadString();
                    // A null result leaves the current description untouched, so a merge into an
                    // existing object cannot null it out. An empty string is still assigned.
                    if (description != null) instance.description = description;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::data.PBActivityDetailLine typedInstance = new global::data.PBActivityDetailLine();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityDetailLine)obj;
                    // The existing reward is passed to the nested reader so that a repeated field
                    // 2 merges into the same PBLootReward rather than replacing it. For example,
                    // two field-2 entries that each set different reward fields end up combined in
                    // one object.
                    global::data.PBLootReward __reward = instance.reward;
                    // StartSubItem reads the length prefix and bounds the nested read to those
                    // bytes. EndSubItem must be called with the same token afterwards, or the
                    // outer loop would start reading inside the nested message's bytes.
                    global::ProtoBuf.SubItemToken __tokenreward = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::data.PBLootReward __read_reward = (global::data.PBLootReward)EmpriseSerializer.ReadPBLootReward(__reward, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(__tokenreward, source);
                    // The assignment only happens for a non-null result, so an existing reward is
                    // never cleared by this case.
                    if (__read_reward != null) instance.reward = __read_reward;
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::data.PBActivityDetailLine typedInstance = new global::data.PBActivityDetailLine();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityDetailLine)obj;
                    // The varint is read as an unsigned 32-bit value. The writer omits zero, so if
                    // field 3 is absent the property simply keeps whatever value the object
                    // already had.
                    instance.parameter = source.ReadUInt32();
                    break;
                case 4:
                    if (obj == null)
                    {
                        global::data.PBActivityDetailLine typedInstance = new global::data.PBActivityDetailLine();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityDetailLine)obj;
                    instance.value = source.ReadUInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        global::data.PBActivityDetailLine typedInstance = new global::data.PBActivityDetailLine();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    // Unknown field numbers are appended to the object's extension store instead
                    // of being skipped. This requires the type to implement IExtensible, or the
                    // cast throws, and it lets the matching writer emit those fields again on a
                    // round trip.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        // An empty message, meaning no fields before the end marker, still yields a fresh,
        // registered instance, so this method never returns null.
        if (obj == null)
        {
            global::data.PBActivityDetailLine typedInstance = new global::data.PBActivityDetailLine();
            global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
            obj = typedInstance;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a PBActivityDetailUnit as field 1 title, field 2 des and field 3 open_pannel_id,
    /// followed by any retained unknown fields. obj must be non-null, because GetType is called on
    /// it first.
    /// </summary>
    protected static void WritePBActivityDetailUnit(object obj, global::ProtoBuf.ProtoWriter source)
    {
        // Only the exact type is accepted; a subclass instance is rejected with an exception
        // rather than being written as if it were the base type.
        if (obj.GetType() != typeof(global::data.PBActivityDetailUnit))
        {
          global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBActivityDetailUnit), obj.GetType());
        }
        global::data.PBActivityDetailUnit instance = (global::data.PBActivityDetailUnit)obj;
        string __title = instance.title;
        // Null and empty strings are both skipped, so the reader cannot tell them apart. A title
        // of "" is read back as whatever the target object already holds.
        if (__title != null)
        {
            if (__title != "")
            {
                // Field 1 with a length-delimited wire type encodes as the single key byte (1 <<
                // 3) | 2 = 10, followed by the UTF-8 byte length and then the bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, source);
                global::ProtoBuf.ProtoWriter.WriteString(__title, source);
            }
        }
        string __des = instance.des;
        if (__des != null)
        {
            if (__des != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, source);
                global::ProtoBuf.ProtoWriter.WriteString(__des, source);
            }
        }
        uint __open_pannel_id = instance.open_pannel_id;
        // A zero id is not written at all. A value of 300 is written as key byte (3 << 3) | 0 = 24
        // followed by the varint bytes 0xAC 0x02.
        if (__open_pannel_id != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__open_pannel_id, source);
        }
        // Unknown fields captured during an earlier read are written after all known fields, so a
        // round trip keeps them even though this serializer does not interpret them.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, source);
    }
    /// <summary>
    /// Reads a PBActivityDetailUnit using the same pattern: lazy creation on the first field,
    /// merging into a passed-in object, and extension data for unknown numbers. Fields are 1 title,
    /// 2 des and 3 open_pannel_id.
    /// </summary>
    protected static object ReadPBActivityDetailUnit(object obj, global::ProtoBuf.ProtoReader source)
    {
        global::data.PBActivityDetailUnit instance;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        global::data.PBActivityDetailUnit typedInstance = new global::data.PBActivityDetailUnit();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityDetailUnit)obj;
                    string title = source.ReadString();
                    // The null guard keeps an existing title when the reader yields null; an empty
                    // string does overwrite it.
                    if (title != null) instance.title = title;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::data.PBActivityDetailUnit typedInstance = new global::data.PBActivityDetailUnit();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityDetailUnit)obj;
                    string des = source.ReadString();
                    if (des != null) instance.des = des;
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::data.PBActivityDetailUnit typedInstance = new global::data.PBActivityDetailUnit();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityDetailUnit)obj;
                    // A later field 3 in the same message overwrites an earlier one, so only the
                    // last value counts.
                    instance.open_pannel_id = source.ReadUInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        global::data.PBActivityDetailUnit typedInstance = new global::data.PBActivityDetailUnit();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    // Field numbers other than 1 to 3 are stored on the object for later
                    // re-emission by WritePBActivityDetailUnit.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        // With no fields at all, a default-constructed instance is returned, never null.
        if (obj == null)
        {
            global::data.PBActivityDetailUnit typedInstance = new global::data.PBActivityDetailUnit();
            global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
            obj = typedInstance;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a PBActivityInfoDB as two repeated nested-message fields: field 1 holds each
    /// units entry and field 2 holds each titles entry, in list order, followed by extension data.
    /// </summary>
    protected static void WritePBActivityInfoDB(object obj, global::ProtoBuf.ProtoWriter source)
    {
        if (obj.GetType() != typeof(global::data.PBActivityInfoDB))
        {
          global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBActivityInfoDB), obj.GetType());
        }
        global::data.PBActivityInfoDB instance = (global::data.PBActivityInfoDB)obj;
        global::System.Collections.Generic.List<global::data.PBActivityInfoUnitDB> __units = instance.units;
        // A null list writes nothing, and so does an empty list; the reader therefore sees no
        // field 1 either way.
        if (__units != null)
        {
            // The List enumerator is disposed in finally so that the enumeration is closed even if
            // a nested write throws. Changing the list while it is being written makes MoveNext
            // throw.
            global::System.Collections.Generic.List<global::data.PBActivityInfoUnitDB>.Enumerator items = __units.GetEnumerator();
            try
            {
                while (items.MoveNext())
                {
                    // Each element gets its own field header; the list is written as consecutive
                    // repeated entries, not as one packed block. For example, three units produce
                    // three field-1 entries.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, source);
                    // StartSubItem reserves space for the length prefix, and EndSubItem fills it
                    // in once the element's bytes are known. The pair must wrap exactly one
                    // element's body.
                    global::ProtoBuf.SubItemToken __token_units = global::ProtoBuf.ProtoWriter.StartSubItem(items.Current, source);
                    WritePBActivityInfoUnitDB(items.Current, source);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_units, source);
                }
            }
            finally
            {
                items.Dispose();
            }
        }
        global::System.Collections.Generic.List<global::data.PBRunActivityUnit> __titles = instance.titles;
        if (__titles != null)
        {
            global::System.Collections.Generic.List<global::data.PBRunActivityUnit>.Enumerator items = __titles.GetEnumerator();
            try
            {
                while (items.MoveNext())
                {
                    // Titles elements are encoded with the PBRunActivityUnit writer, so their
                    // layout is defined there rather than here.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, source);
                    global::ProtoBuf.SubItemToken __token_titles = global::ProtoBuf.ProtoWriter.StartSubItem(items.Current, source);
                    WritePBRunActivityUnit(items.Current, source);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_titles, source);
                }
            }
            finally
            {
                items.Dispose();
            }
        }
        // Unknown fields retained from an earlier read follow both lists.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, source);
    }
    /// <summary>
    /// Reads a PBActivityInfoDB, collecting repeated field 1 entries as PBActivityInfoUnitDB and
    /// field 2 entries as PBRunActivityUnit, and keeping unknown fields as extensions.
    /// </summary>
    protected static object ReadPBActivityInfoDB(object obj, global::ProtoBuf.ProtoReader source)
    {
        global::data.PBActivityInfoDB instance;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        global::data.PBActivityInfoDB typedInstance = new global::data.PBActivityInfoDB();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityInfoDB)obj;
                    // The existing list is reused when present, so reading into an object that
                    // already has units appends to them rather than replacing them.
                    global::System.Collections.Generic.List<global::data.PBActivityInfoUnitDB> __units = instance.units;
                    if (__units == null) __units = new global::System.Collections.Generic.List<global::data.PBActivityInfoUnitDB>();
                    // The current field number is saved so that the loop below can keep consuming
                    // entries only while the next header repeats that same number.
                    int __read1_item_start = source.FieldNumber;
                    // A do-while is used because the first header has already been read by the
                    // outer loop. TryReadFieldHeader consumes the next header only if it matches,
                    // and otherwise leaves it for the outer switch.
                    do {
                        global::System.Collections.Generic.List<global::data.PBActivityInfoUnitDB> __readinstance = __units;
                        global::ProtoBuf.SubItemToken __tokenitem = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Null is passed, so every entry becomes a new PBActivityInfoUnitDB
                        // instead of merging into an earlier element. Three consecutive field-1
                        // entries yield three separate items.
                        global::data.PBActivityInfoUnitDB __item = (global::data.PBActivityInfoUnitDB)EmpriseSerializer.ReadPBActivityInfoUnitDB(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(__tokenitem, source);
                        __readinstance.Add(__item);
                    } while (source.TryReadFieldHeader(__read1_item_start));
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::data.PBActivityInfoDB typedInstance = new global::data.PBActivityInfoDB();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityInfoDB)obj;
                    global::System.Collections.Generic.List<global::data.PBRunActivityUnit> __titles = instance.titles;
                    if (__titles == null) __titles = new global::System.Collections.Generic.List<global::data.PBRunActivityUnit>();
                    // A separate start variable tracks field 2 runs. An interleaving such as 1, 2,
                    // 1 is still handled, because the outer loop re-enters case 1 for the third
                    // entry.
                    int __read1_item_start1 = source.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::data.PBRunActivityUnit> __readinstance = __titles;
                        global::ProtoBuf.SubItemToken __tokenitem = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each titles entry is read into a new PBRunActivityUnit, bounded by its
                        // own sub-item token.
                        global::data.PBRunActivityUnit __item = (global::data.PBRunActivityUnit)global::EmpriseSerializer.ReadPBRunActivityUnit(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(__tokenitem, source);
                        __readinstance.Add(__item);
                    } while (source.TryReadFieldHeader(__read1_item_start1));
                    break;
                default:
                    if (obj == null)
                    {
                        global::data.PBActivityInfoDB typedInstance = new global::data.PBActivityInfoDB();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    // Field numbers other than 1 and 2 go to the extension store.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        // Returns a new instance when the message was empty, so callers never receive null.
        if (obj == null)
        {
            global::data.PBActivityInfoDB typedInstance = new global::data.PBActivityInfoDB();
            global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
            obj = typedInstance;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a PBActivityInfoUnitDB in ascending field order from 1 to 6: type, des_info,
    /// time_info, parameters, details and title, followed by extension data. Scalars are skipped
    /// when they are zero or empty, and lists and nested objects are skipped when they are null.
    /// </summary>
    protected static void WritePBActivityInfoUnitDB(object obj, global::ProtoBuf.ProtoWriter source)
    {
        if (obj.GetType() != typeof(global::data.PBActivityInfoUnitDB))
        {
          global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBActivityInfoUnitDB), obj.GetType());
        }
        global::data.PBActivityInfoUnitDB instance = (global::data.PBActivityInfoUnitDB)obj;
        uint __type = instance.type;
        // A type of zero is omitted, so on reading the field keeps the target object's existing
        // value.
        if (__type != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__type, source);
        }
        global::System.Collections.Generic.List<global::data.PBActivityDetailUnit> __des_info = instance.des_info;
        if (__des_info != null)
        {
            global::System.Collections.Generic.List<global::data.PBActivityDetailUnit>.Enumerator items = __des_info.GetEnumerator();
            try
            {
                while (items.MoveNext())
                {
                    // Each des_info element is written as its own length-delimited field 2 entry,
                    // using WritePBActivityDetailUnit between the token pair.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, source);
                    global::ProtoBuf.SubItemToken __token_des_info = global::ProtoBuf.ProtoWriter.StartSubItem(items.Current, source);
                    WritePBActivityDetailUnit(items.Current, source);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_des_info, source);
                }
            }
            finally
            {
                items.Dispose();
            }
        }
        global::data.PBActivityTimeInfo __time_info = instance.time_info;
        // time_info is a single nested message, written only when present. Omitting it means a
        // reader merging into an existing object keeps its old time_info.
        if (__time_info != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, source);
            global::ProtoBuf.SubItemToken __token_time_info = global::ProtoBuf.ProtoWriter.StartSubItem(__time_info, source);
            EmpriseSerializer.WritePBActivityTimeInfo(__time_info, source);
            global::ProtoBuf.ProtoWriter.EndSubItem(__token_time_info, source);
        }
        global::System.Collections.Generic.List<uint> __parameters = instance.parameters;
        if (__parameters != null)
        {
            // Parameters are written unpacked, with one field header per value. The reader below
            // accepts both this layout and the packed one.
            global::System.Collections.Generic.List<uint>.Enumerator items = __parameters.GetEnumerator();
            try
            {
                while (items.MoveNext())
                {
                    // Each value is encoded as key byte (4 << 3) | 0 = 32 plus a varint. For
                    // example, [3, 7] becomes the bytes 32, 3, 32, 7.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, source);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(items.Current, source);
                }
            }
            finally
            {
                items.Dispose();
            }
        }
        global::System.Collections.Generic.List<global::data.PBActivityDetailLine> __details = instance.details;
        if (__details != null)
        {
            global::System.Collections.Generic.List<global::data.PBActivityDetailLine>.Enumerator items = __details.GetEnumerator();
            try
            {
                while (items.MoveNext())
                {
                    // Details entries are nested PBActivityDetailLine messages, one field 5 entry
                    // per element in list order.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, source);
                    global::ProtoBuf.SubItemToken __token_details = global::ProtoBuf.ProtoWriter.StartSubItem(items.Current, source);
                    WritePBActivityDetailLine(items.Current, source);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_details, source);
                }
            }
            finally
            {
                items.Dispose();
            }
        }
        string __title = instance.title;
        if (__title != null)
        {
            // As with the other strings, an empty title is treated as absent and is not written.
            if (__title != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, source);
                global::ProtoBuf.ProtoWriter.WriteString(__title, source);
            }
        }
        // Unknown fields preserved from reading are written last.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, source);
    }
    /// <summary>
    /// Reads a PBActivityInfoUnitDB, appending repeated entries for fields 2, 4 and 5 to the lists,
    /// merging nested field 3 into any existing time_info, and storing unknown fields as extension
    /// data.
    /// </summary>
    protected static object ReadPBActivityInfoUnitDB(object obj, global::ProtoBuf.ProtoReader source)
    {
        global::data.PBActivityInfoUnitDB instance;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        global::data.PBActivityInfoUnitDB typedInstance = new global::data.PBActivityInfoUnitDB();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityInfoUnitDB)obj;
                    // A varint is read into type; a repeated field 1 overwrites the earlier value.
                    instance.type = source.ReadUInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::data.PBActivityInfoUnitDB typedInstance = new global::data.PBActivityInfoUnitDB();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityInfoUnitDB)obj;
                    global::System.Collections.Generic.List<global::data.PBActivityDetailUnit> __des_info = instance.des_info;
                    // A missing list is replaced by a new local list before entries are added, so
                    // Add below never sees null.
                    if (__des_info == null) __des_info = new global::System.Collections.Generic.List<global::data.PBActivityDetailUnit>();
                    // The saved field number lets the do-while loop consume a run of consecutive
                    // des_info entries without returning to the outer switch for each one.
                    int __read2_item_start = source.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::data.PBActivityDetailUnit> __readinstance = __des_info;
                        global::ProtoBuf.SubItemToken __tokenitem = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element starts from null, so every field 2 entry produces its own
                        // PBActivityDetailUnit.
                        global::data.PBActivityDetailUnit __item = (global::data.PBActivityDetailUnit)EmpriseSerializer.ReadPBActivityDetailUnit(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(__tokenitem, source);
                        __readinstance.Add(__item);
                    } while (source.TryReadFieldHeader(__read2_item_start));
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::data.PBActivityInfoUnitDB typedInstance = new global::data.PBActivityInfoUnitDB();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityInfoUnitDB)obj;
                    // Unlike list elements, the existing time_info is passed in so that the nested
                    // fields merge into it. A message carrying field 3 twice, first with
                    // begin_timestamp and then with end_timestamp, yields one object holding both.
                    global::data.PBActivityTimeInfo __time_info = instance.time_info;
                    global::ProtoBuf.SubItemToken __tokentime_info = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::data.PBActivityTimeInfo __read_time_info = (global::data.PBActivityTimeInfo)EmpriseSerializer.ReadPBActivityTimeInfo(__time_info, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(__tokentime_info, source);
                    // A null result from the nested read leaves the current time_info in place.
                    if (__read_time_info != null) instance.time_info = __read_time_info;
                    break;
                case 4:
                    if (obj == null)
                    {
                        global::data.PBActivityInfoUnitDB typedInstance = new global::data.PBActivityInfoUnitDB();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityInfoUnitDB)obj;
                    global::System.Collections.Generic.List<uint> __parameters = instance.parameters;
                    if (__parameters == null) __parameters = new global::System.Collections.Generic.List<uint>();
                    // The wire type decides the layout. A length-delimited field 4 holds a packed
                    // run of varints, while a varint wire type means one value per header. Both
                    // forms append to the same list.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        // Unpacked case: keep reading varints while the next header is again field
                        // 4. For example, 32, 3, 32, 7 adds 3 and 7.
                        int __read4_item_start = source.FieldNumber;
                        do {
                            __parameters.Add((uint)source.ReadUInt32());
                        } while (source.TryReadFieldHeader(__read4_item_start));
                    }
                    else
                    {
                        // Packed case: the length prefix bounds the block, and HasSubValue stays
                        // true until those bytes are used up. For example, key 34, length 2, then
                        // 3 and 7 adds 3 and 7.
                        global::ProtoBuf.SubItemToken __tokenparameters = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        {
                            __parameters.Add((uint)source.ReadUInt32());
                        }
                        // Ending the sub-item checks that the whole packed block was consumed
                        // before the outer loop continues.
                        global::ProtoBuf.ProtoReader.EndSubItem(__tokenparameters, source);
                    }
                    break;
                case 5:
                    if (obj == null)
                    {
                        global::data.PBActivityInfoUnitDB typedInstance = new global::data.PBActivityInfoUnitDB();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityInfoUnitDB)obj;
                    global::System.Collections.Generic.List<global::data.PBActivityDetailLine> __details = instance.details;
                    if (__details == null) __details = new global::System.Collections.Generic.List<global::data.PBActivityDetailLine>();
                    // Consecutive field 5 entries are read into separate new PBActivityDetailLine
                    // objects, each bounded by its own sub-item token.
                    int __read5_item_start = source.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::data.PBActivityDetailLine> __readinstance = __details;
                        global::ProtoBuf.SubItemToken __tokenitem = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::data.PBActivityDetailLine __item = (global::data.PBActivityDetailLine)EmpriseSerializer.ReadPBActivityDetailLine(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(__tokenitem, source);
                        __readinstance.Add(__item);
                    } while (source.TryReadFieldHeader(__read5_item_start));
                    break;
                case 6:
                    if (obj == null)
                    {
                        global::data.PBActivityInfoUnitDB typedInstance = new global::data.PBActivityInfoUnitDB();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityInfoUnitDB)obj;
                    // A non-null string replaces title; null leaves it as it was.
                    string title = source.ReadString();
                    if (title != null) instance.title = title;
                    break;
                default:
                    if (obj == null)
                    {
                        global::data.PBActivityInfoUnitDB typedInstance = new global::data.PBActivityInfoUnitDB();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    // Unhandled field numbers are kept as extension data so that
                    // WritePBActivityInfoUnitDB can emit them again.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        // An empty message still produces a registered instance.
        if (obj == null)
        {
            global::data.PBActivityInfoUnitDB typedInstance = new global::data.PBActivityInfoUnitDB();
            global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
            obj = typedInstance;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a PBActivityManagerDB as one repeated field, with each infos entry written as a
    /// nested PBSingleActivityInfo, followed by extension data.
    /// </summary>
    protected static void WritePBActivityManagerDB(object obj, global::ProtoBuf.ProtoWriter source)
    {
        if (obj.GetType() != typeof(global::data.PBActivityManagerDB))
        {
          global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBActivityManagerDB), obj.GetType());
        }
        global::data.PBActivityManagerDB instance = (global::data.PBActivityManagerDB)obj;
        global::System.Collections.Generic.List<global::data.PBSingleActivityInfo> __infos = instance.infos;
        if (__infos != null)
        {
            global::System.Collections.Generic.List<global::data.PBSingleActivityInfo>.Enumerator items = __infos.GetEnumerator();
            try
            {
                while (items.MoveNext())
                {
                    // One length-delimited field 1 entry is written per element; a null or empty
                    // list writes nothing.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, source);
                    global::ProtoBuf.SubItemToken __token_infos = global::ProtoBuf.ProtoWriter.StartSubItem(items.Current, source);
                    WritePBSingleActivityInfo(items.Current, source);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_infos, source);
                }
            }
            finally
            {
                items.Dispose();
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, source);
    }
    /// <summary>
    /// Reads a PBActivityManagerDB, collecting each field 1 entry as a new PBSingleActivityInfo and
    /// storing every other field number as extension data.
    /// </summary>
    protected static object ReadPBActivityManagerDB(object obj, global::ProtoBuf.ProtoReader source)
    {
        global::data.PBActivityManagerDB instance;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        global::data.PBActivityManagerDB typedInstance = new global::data.PBActivityManagerDB();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityManagerDB)obj;
                    global::System.Collections.Generic.List<global::data.PBSingleActivityInfo> __infos = instance.infos;
                    if (__infos == null) __infos = new global::System.Collections.Generic.List<global::data.PBSingleActivityInfo>();
                    // The current field number drives the do-while run, so adjacent infos entries
                    // are read without going back through the switch.
                    int __read1_item_start = source.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::data.PBSingleActivityInfo> __readinstance = __infos;
                        global::ProtoBuf.SubItemToken __tokenitem = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Null is passed so that each entry becomes a distinct element and never
                        // merges into a previous one.
                        global::data.PBSingleActivityInfo __item = (global::data.PBSingleActivityInfo)EmpriseSerializer.ReadPBSingleActivityInfo(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(__tokenitem, source);
                        __readinstance.Add(__item);
                    } while (source.TryReadFieldHeader(__read1_item_start));
                    break;
                default:
                    if (obj == null)
                    {
                        global::data.PBActivityManagerDB typedInstance = new global::data.PBActivityManagerDB();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            global::data.PBActivityManagerDB typedInstance = new global::data.PBActivityManagerDB();
            global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
            obj = typedInstance;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a PBActivityTimeInfo as three optional varints: begin_timestamp, end_timestamp
    /// and close_timestamp, in fields 1 to 3. Each is written only when it is non-zero.
    /// </summary>
    protected static void WritePBActivityTimeInfo(object obj, global::ProtoBuf.ProtoWriter source)
    {
        if (obj.GetType() != typeof(global::data.PBActivityTimeInfo))
        {
          global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBActivityTimeInfo), obj.GetType());
        }
        global::data.PBActivityTimeInfo instance = (global::data.PBActivityTimeInfo)obj;
        uint __begin_timestamp = instance.begin_timestamp;
        // For example, begin 0, end 10 and close 0 writes only the key 16 followed by 10. Reading
        // that back leaves begin and close at the target object's existing values.
        if (__begin_timestamp != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__begin_timestamp, source);
        }
        uint __end_timestamp = instance.end_timestamp;
        if (__end_timestamp != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__end_timestamp, source);
        }
        uint __close_timestamp = instance.close_timestamp;
        if (__close_timestamp != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__close_timestamp, source);
        }
        // Retained unknown fields follow the three known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, source);
    }
    /// <summary>
    /// Reads a PBActivityTimeInfo from the current sub-item. When an existing object is passed, as
    /// ReadPBActivityInfoUnitDB does, only the fields present in the stream change.
    /// </summary>
    protected static object ReadPBActivityTimeInfo(object obj, global::ProtoBuf.ProtoReader source)
    {
        global::data.PBActivityTimeInfo instance;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        global::data.PBActivityTimeInfo typedInstance = new global::data.PBActivityTimeInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityTimeInfo)obj;
                    // Each of the three cases reads one varint into its property; a repeated field
                    // keeps the last value.
                    instance.begin_timestamp = source.ReadUInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::data.PBActivityTimeInfo typedInstance = new global::data.PBActivityTimeInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityTimeInfo)obj;
                    instance.end_timestamp = source.ReadUInt32();
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::data.PBActivityTimeInfo typedInstance = new global::data.PBActivityTimeInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBActivityTimeInfo)obj;
                    instance.close_timestamp = source.ReadUInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        global::data.PBActivityTimeInfo typedInstance = new global::data.PBActivityTimeInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    // Other field numbers are stored on the object through IExtensible.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        // Returns a new instance when no field was present.
        if (obj == null)
        {
            global::data.PBActivityTimeInfo typedInstance = new global::data.PBActivityTimeInfo();
            global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
            obj = typedInstance;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a PBAcupoint as id, level and exp in fields 1 to 3, an optional nested
    /// fake_random_infos in field 4, not_save_id in field 5, and then extension data. Zero scalars
    /// and a null nested object are omitted.
    /// </summary>
    protected static void WritePBAcupoint(object obj, global::ProtoBuf.ProtoWriter source)
    {
        if (obj.GetType() != typeof(global::data.PBAcupoint))
        {
          global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBAcupoint), obj.GetType());
        }
        global::data.PBAcupoint instance = (global::data.PBAcupoint)obj;
        uint __id = instance.id;
        if (__id != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__id, source);
        }
        uint __level = instance.level;
        if (__level != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__level, source);
        }
        uint __exp = instance.exp;
        if (__exp != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__exp, source);
        }
        global::data.PBFakeRandomInfos __fake_random_infos = instance.fake_random_infos;
        if (__fake_random_infos != null)
        {
            // The nested PBFakeRandomInfos is length-delimited and is written by its own writer
            // between the StartSubItem and EndSubItem calls.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, source);
            global::ProtoBuf.SubItemToken __token_fake_random_infos = global::ProtoBuf.ProtoWriter.StartSubItem(__fake_random_infos, source);
            EmpriseSerializer.WritePBFakeRandomInfos(__fake_random_infos, source);
            global::ProtoBuf.ProtoWriter.EndSubItem(__token_fake_random_infos, source);
        }
        uint __not_save_id = instance.not_save_id;
        if (__not_save_id != default(uint))
        {
            // not_save_id follows the same rule as the other scalars: zero is omitted, and on
            // reading the target's existing value is kept.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__not_save_id, source);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, source);
    }
    /// <summary>
    /// Reads a PBAcupoint, overwriting scalars with the last value seen, merging field 4 into any
    /// existing fake_random_infos, and keeping unknown fields as extension data.
    /// </summary>
    protected static object ReadPBAcupoint(object obj, global::ProtoBuf.ProtoReader source)
    {
        global::data.PBAcupoint instance;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        global::data.PBAcupoint typedInstance = new global::data.PBAcupoint();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBAcupoint)obj;
                    instance.id = source.ReadUInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::data.PBAcupoint typedInstance = new global::data.PBAcupoint();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBAcupoint)obj;
                    instance.level = source.ReadUInt32();
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::data.PBAcupoint typedInstance = new global::data.PBAcupoint();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBAcupoint)obj;
                    instance.exp = source.ReadUInt32();
                    break;
                case 4:
                    if (obj == null)
                    {
                        global::data.PBAcupoint typedInstance = new global::data.PBAcupoint();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBAcupoint)obj;
                    // The current fake_random_infos is handed to the nested reader, so its
                    // existing contents are merged with the incoming fields rather than discarded.
                    global::data.PBFakeRandomInfos __fake_random_infos = instance.fake_random_infos;
                    global::ProtoBuf.SubItemToken __tokenfake_random_infos = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::data.PBFakeRandomInfos __read_fake_random_infos = (global::data.PBFakeRandomInfos)EmpriseSerializer.ReadPBFakeRandomInfos(__fake_random_infos, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(__tokenfake_random_infos, source);
                    // Only a non-null result is assigned, which keeps the previous object if the
                    // nested read yields none.
                    if (__read_fake_random_infos != null) instance.fake_random_infos = __read_fake_random_infos;
                    break;
                case 5:
                    if (obj == null)
                    {
                        global::data.PBAcupoint typedInstance = new global::data.PBAcupoint();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    instance = (global::data.PBAcupoint)obj;
                    // A later field 5 in the same message overwrites an earlier one.
                    instance.not_save_id = source.ReadUInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        global::data.PBAcupoint typedInstance = new global::data.PBAcupoint();
                        global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        obj = typedInstance;
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        // An empty message still returns a new, registered PBAcupoint.
        if (obj == null)
        {
            global::data.PBAcupoint typedInstance = new global::data.PBAcupoint();
            global::ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
            obj = typedInstance;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a PBAddRewardActivity as an optional nested base_activity in field 1 and a
    /// repeated nested primitives list in field 2, followed by extension data.
    /// </summary>
    protected static void WritePBAddRewardActivity(object obj, global::ProtoBuf.ProtoWriter source)
    {
        if (obj.GetType() != typeof(global::data.PBAddRewardActivity))
        {
          global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBAddRewardActivity), obj.GetType());
        }
        global::data.PBAddRewardActivity instance = (global::data.PBAddRewardActivity)obj;
        global::data.PBBaseActivity __base_activity = instance.base_activity;
        // base_activity is written through WritePBBaseActivity only when it is present; a null
        // value leaves field 1 out entirely.
        if (__base_activity != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, source);
            global::ProtoBuf.SubItemToken __token_base_activity = global::ProtoBuf.ProtoWriter.StartSubItem(__base_activity, source);
            EmpriseSerializer.WritePBBaseActivity(__base_activity, source);
            global::ProtoBuf.ProtoWriter.EndSubItem(__token_base_activity, source);
        }
        global::System.Collections.Generic.List<global::data.PBAddRewardActivityPrimitive> __primitives = instance.primitives;
        if (__primitives != null)
        {
            global::System.Collections.Generic.List<global::data.PBAddRewardActivityPrimitive>.Enumerator items = __primitives.GetEnumerator();
            try
            {
                while (items.MoveNext())
                {
                    // Each primitives element becomes its own length-delimited field 2 entry,
                    // written in list order.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, source);
                    global::ProtoBuf.SubItemToken __token_primitives = global::ProtoBuf.ProtoWriter.StartSubItem(items.Current, source);
                    WritePBAddRewardActivityPrimitive(items.Current, source);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_primitives, source);
                }
            }
            finally
            {
                items.Dispose();
            }
        }
        // Unknown fields kept from an earlier read are appended after the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, source);
    }
}
