/*
 * Converts a family of data message objects to and from protocol buffer wire format, using
 * protobuf-net's ProtoReader and ProtoWriter inside a partial TypeModel. Each Write method first
 * checks the exact runtime type. It then emits fields in ascending field-number order, skipping
 * zero scalars and null lists or sub-objects, and finishes by appending preserved unknown fields.
 * Each Read method loops over field headers, merging into the object passed in or creating one on
 * the first field, and stores unknown numbers as extension data. Nested messages are framed with
 * StartSubItem/EndSubItem and handled by the matching Read or Write method of the child type.
 */
#pragma warning disable CS1591, CS0612, CS3021
using System;

public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one PBFunctionLevelActivityPrimitive from source, merging into value when a non-null
    /// instance is passed. When value is null and no field is read, an instance is still created
    /// after the loop, so the result is never null.
    /// </summary>
    protected static object ReadPBFunctionLevelActivityPrimitive(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Every case repeats this lazy creation because any field may be the first one
                    // seen. NoteObject registers the new instance with the reader before its
                    // fields are filled.
                    if ((value == null))
                    {
                        value = new global::data.PBFunctionLevelActivityPrimitive();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBFunctionLevelActivityPrimitive)value).function_id = source.ReadUInt32();
                    continue;
                case 2:
                    if ((value == null))
                    {
                        value = new global::data.PBFunctionLevelActivityPrimitive();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBFunctionLevelActivityPrimitive)value).level = source.ReadUInt32();
                    continue;
                // Field 3 is a length-delimited nested PBLootReward. The current reward is passed
                // in as the seed, and the field is only overwritten when the nested read returns
                // non-null.
                case 3:
                    if ((value == null))
                    {
                        value = new global::data.PBFunctionLevelActivityPrimitive();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    object obj0 = value;
                    global::data.PBLootReward reward0 = ((global::data.PBFunctionLevelActivityPrimitive)value).reward;
                    // StartSubItem reads the length prefix and bounds the reader to that many
                    // bytes, so the nested ReadFieldHeader returns 0 at the sub-message end.
                    // EndSubItem must receive the same token to restore the outer bound, and these
                    // pairs must nest in order.
                    global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::data.PBLootReward reward1 = (global::data.PBLootReward)ReadPBLootReward(reward0, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
                    if ((reward1 != null))
                    {
                        ((global::data.PBFunctionLevelActivityPrimitive)obj0).reward = reward1;
                    }
                    continue;
                case 4:
                    if ((value == null))
                    {
                        value = new global::data.PBFunctionLevelActivityPrimitive();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    object obj1 = value;
                    // Field 4 is a length-delimited string. If it appears more than once, each
                    // non-null occurrence overwrites the previous one, so the last wins.
                    string s0 = source.ReadString();
                    if ((s0 != null))
                    {
                        ((global::data.PBFunctionLevelActivityPrimitive)obj1).reward_desc = s0;
                    }
                    continue;
                case 5:
                    if ((value == null))
                    {
                        value = new global::data.PBFunctionLevelActivityPrimitive();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Field 5 is a repeated PBUIntPair sub-message. When statistics already holds
                    // a list, new elements are appended after its existing entries.
                    global::System.Collections.Generic.List<global::data.PBUIntPair> list = ((global::data.PBFunctionLevelActivityPrimitive)value).statistics;
                    if ((list == null))
                    {
                        list = new global::System.Collections.Generic.List<global::data.PBUIntPair>();
                    }
                    // The field number is saved so TryReadFieldHeader consumes the next header
                    // only if it repeats this field. For example, headers 5,5,5,2 read three pairs
                    // here and leave field 2 to the outer switch. A later, non-adjacent field 5
                    // re-enters this case.
                    int num1 = source.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::data.PBUIntPair> list0 = list;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element is read with a null seed, so every pair is a fresh
                        // PBUIntPair rather than a merge into an earlier one.
                        global::data.PBUIntPair item = (global::data.PBUIntPair)ReadPBUIntPair(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list0.Add(item);
                    }
                    while (source.TryReadFieldHeader(num1));
                    continue;
            }
            // Any field number without a case falls through here. The unread field is kept via
            // AppendExtensionData; the cast requires the type to implement IExtensible and throws
            // otherwise.
            if ((value == null))
            {
                value = new global::data.PBFunctionLevelActivityPrimitive();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        // Reached when value was null and the message carried no fields, for example a zero-length
        // sub-item, so callers still get an instance with default values.
        if ((value == null))
        {
            value = new global::data.PBFunctionLevelActivityPrimitive();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    
    /// <summary>
    /// Writes a PBGambleRaffleConfigDB. value must be non-null, because GetType on null throws. It
    /// must also be exactly this type, since subclasses are rejected through
    /// ThrowUnexpectedSubtype. configs goes out as field 1, then ten uint fields numbered 2 through
    /// 11.
    /// </summary>
    protected static void WritePBGambleRaffleConfigDB(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((value.GetType() != typeof(global::data.PBGambleRaffleConfigDB)))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGambleRaffleConfigDB), value.GetType());
        }
        global::data.PBGambleRaffleConfigDB obj = ((global::data.PBGambleRaffleConfigDB)value);
        // A null configs list and an empty one both write nothing, so after a round trip they look
        // the same on the wire.
        global::System.Collections.Generic.List<global::data.PBGambleRaffleConfigUnitDB> list = obj.configs;
        if ((list != null))
        {
            global::System.Collections.Generic.List<global::data.PBGambleRaffleConfigUnitDB>.Enumerator en = list.GetEnumerator();
            // The struct enumerator is disposed in finally, so an exception from a nested write
            // still releases it.
            try
            {
                while (en.MoveNext())
                {
                    // Each element gets its own field-1 header with the length-delimited wire type
                    // (tag byte 0x0A, that is 1<<3 | 2), followed by a length-prefixed body
                    // written between StartSubItem and EndSubItem.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
                    WritePBGambleRaffleConfigUnitDB(en.Current, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                ((System.IDisposable)(en)).Dispose();
            }
        }
        // Zero is treated as the default and omitted. For example, cost1 = 0 produces no bytes,
        // while cost1 = 300 writes tag 0x10 then varint bytes 0xAC 0x02.
        if ((obj.cost1 != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.cost1, dest);
        }
        if ((obj.cost2 != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.cost2, dest);
        }
        if ((obj.cost3 != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.cost3, dest);
        }
        if ((obj.refresh_times != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.refresh_times, dest);
        }
        if ((obj.begin_time != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.begin_time, dest);
        }
        if ((obj.end_time != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.end_time, dest);
        }
        if ((obj.single_limit_gold != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.single_limit_gold, dest);
        }
        if ((obj.single_limit_lootid != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.single_limit_lootid, dest);
        }
        if ((obj.global_limit_gold != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.global_limit_gold, dest);
        }
        if ((obj.global_limit_lootid != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.global_limit_lootid, dest);
        }
        // Unknown fields captured by the Read method through AppendExtensionData are written back
        // after the known ones. A read-then-write round trip therefore keeps fields this model
        // does not map.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Reads the layout the writer produces. Each uint field is overwritten on every occurrence, so
    /// with duplicate headers the last value wins. A field absent from the stream keeps whatever
    /// value the passed-in or freshly created object already had.
    /// </summary>
    protected static object ReadPBGambleRaffleConfigDB(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Field 1 elements are read with a null seed into new
                    // PBGambleRaffleConfigUnitDB instances. They are added after any existing
                    // entries already in configs.
                    global::System.Collections.Generic.List<global::data.PBGambleRaffleConfigUnitDB> list = ((global::data.PBGambleRaffleConfigDB)value).configs;
                    if ((list == null))
                    {
                        list = new global::System.Collections.Generic.List<global::data.PBGambleRaffleConfigUnitDB>();
                    }
                    // Adjacent field-1 headers are drained in one pass here, the same
                    // run-consuming loop used for statistics above.
                    int num1 = source.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::data.PBGambleRaffleConfigUnitDB> list0 = list;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::data.PBGambleRaffleConfigUnitDB item = (global::data.PBGambleRaffleConfigUnitDB)ReadPBGambleRaffleConfigUnitDB(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list0.Add(item);
                    }
                    while (source.TryReadFieldHeader(num1));
                    continue;
                case 2:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleConfigDB)value).cost1 = source.ReadUInt32();
                    continue;
                case 3:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleConfigDB)value).cost2 = source.ReadUInt32();
                    continue;
                case 4:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleConfigDB)value).cost3 = source.ReadUInt32();
                    continue;
                case 5:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleConfigDB)value).refresh_times = source.ReadUInt32();
                    continue;
                case 6:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleConfigDB)value).begin_time = source.ReadUInt32();
                    continue;
                case 7:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleConfigDB)value).end_time = source.ReadUInt32();
                    continue;
                case 8:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleConfigDB)value).single_limit_gold = source.ReadUInt32();
                    continue;
                case 9:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleConfigDB)value).single_limit_lootid = source.ReadUInt32();
                    continue;
                case 10:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleConfigDB)value).global_limit_gold = source.ReadUInt32();
                    continue;
                case 11:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleConfigDB)value).global_limit_lootid = source.ReadUInt32();
                    continue;
            }
            // Unmapped numbers, including anything above 11, are preserved as extension data and
            // re-emitted after field 11 by the writer.
            if ((value == null))
            {
                value = new global::data.PBGambleRaffleConfigDB();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        if ((value == null))
        {
            value = new global::data.PBGambleRaffleConfigDB();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    
    /// <summary>
    /// Writes prob as field 1 when non-zero, then single_loot_ids as field 2 in unpacked form: one
    /// header and one varint per element, in list order, duplicates kept.
    /// </summary>
    protected static void WritePBGambleRaffleConfigUnitDB(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((value.GetType() != typeof(global::data.PBGambleRaffleConfigUnitDB)))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGambleRaffleConfigUnitDB), value.GetType());
        }
        global::data.PBGambleRaffleConfigUnitDB obj = ((global::data.PBGambleRaffleConfigUnitDB)value);
        // With prob = 0 and a null or empty single_loot_ids, nothing is written beyond extension
        // data.
        if ((obj.prob != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.prob, dest);
        }
        global::System.Collections.Generic.List<uint> list = obj.single_loot_ids;
        if ((list != null))
        {
            global::System.Collections.Generic.List<uint>.Enumerator en = list.GetEnumerator();
            try
            {
                while (en.MoveNext())
                {
                    // For example, single_loot_ids [3, 7] becomes bytes 0x10 0x03 0x10 0x07. The
                    // reader also accepts the packed form of the same field.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(en.Current, dest);
                }
            }
            finally
            {
                ((System.IDisposable)(en)).Dispose();
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Reads prob and single_loot_ids, accepting field 2 either as separate varints or as one
    /// packed length-delimited block, so either encoding yields the same list.
    /// </summary>
    protected static object ReadPBGambleRaffleConfigUnitDB(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigUnitDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleConfigUnitDB)value).prob = source.ReadUInt32();
                    continue;
                case 2:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleConfigUnitDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::System.Collections.Generic.List<uint> list = ((global::data.PBGambleRaffleConfigUnitDB)value).single_loot_ids;
                    if ((list == null))
                    {
                        list = new global::System.Collections.Generic.List<uint>();
                    }
                    // The wire type of the current header picks the form. Anything other than
                    // String is read as a single varint element; String means a packed run of
                    // varints.
                    if ((source.WireType != global::ProtoBuf.WireType.String))
                    {
                        // Adjacent unpacked field-2 entries are drained here. For example, 0x10
                        // 0x03 0x10 0x07 adds 3 then 7.
                        int num1 = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(num1));
                    }
                    else
                    {
                        // In the packed form, the length prefix bounds the run and HasSubValue
                        // returns false at its end. For example, 0x12 0x02 0x03 0x07 adds 3 and 7,
                        // and a zero-length block adds nothing.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        for (;;)
                        {
                            if ((global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source) == false))
                            {
                                break;
                            }
                            list.Add(source.ReadUInt32());
                        }
                        // EndSubItem restores the outer message bound; without it, the reader
                        // would stay limited to the packed block's bytes.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    continue;
            }
            if ((value == null))
            {
                value = new global::data.PBGambleRaffleConfigUnitDB();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        if ((value == null))
        {
            value = new global::data.PBGambleRaffleConfigUnitDB();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes only global_gold, under field number 2, and only when it is non-zero. A
    /// PBGambleRaffleDB with global_gold = 0 and no extension data therefore serializes to zero
    /// bytes.
    /// </summary>
    protected static void WritePBGambleRaffleDB(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((value.GetType() != typeof(global::data.PBGambleRaffleDB)))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGambleRaffleDB), value.GetType());
        }
        global::data.PBGambleRaffleDB obj = ((global::data.PBGambleRaffleDB)value);
        if ((obj.global_gold != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.global_gold, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Maps only field 2 to global_gold. Any other number, including field 1, is stored as
    /// extension data and written back by the writer after field 2.
    /// </summary>
    protected static object ReadPBGambleRaffleDB(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 2:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleDB)value).global_gold = source.ReadUInt32();
                    continue;
            }
            if ((value == null))
            {
                value = new global::data.PBGambleRaffleDB();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        if ((value == null))
        {
            value = new global::data.PBGambleRaffleDB();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the nested loot as field 1 only when it is non-null, followed by type as field 2 and
    /// loot_id as field 3 when each is non-zero.
    /// </summary>
    protected static void WritePBGambleRaffleLootInfo(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((value.GetType() != typeof(global::data.PBGambleRaffleLootInfo)))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGambleRaffleLootInfo), value.GetType());
        }
        global::data.PBGambleRaffleLootInfo obj = ((global::data.PBGambleRaffleLootInfo)value);
        global::data.PBLootReward local = obj.loot;
        if ((local != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // The child's body is written between StartSubItem and EndSubItem, which together
            // produce its length prefix. The token ties the pair together, so they must nest.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(local, dest);
            WritePBLootReward(local, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // A zero type or loot_id is not written, so a zero after reading comes from the object's
        // existing value rather than from the stream.
        if ((obj.type != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.type, dest);
        }
        if ((obj.loot_id != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.loot_id, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Reads loot, type and loot_id. The loot sub-message is handled the same way as reward in
    /// ReadPBFunctionLevelActivityPrimitive.
    /// </summary>
    protected static object ReadPBGambleRaffleLootInfo(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleLootInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    object obj0 = value;
                    global::data.PBLootReward loot0 = ((global::data.PBGambleRaffleLootInfo)value).loot;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // loot0, the current loot, is passed as the seed, and the field is only
                    // overwritten when the call returns non-null.
                    global::data.PBLootReward loot1 = (global::data.PBLootReward)ReadPBLootReward(loot0, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if ((loot1 != null))
                    {
                        ((global::data.PBGambleRaffleLootInfo)obj0).loot = loot1;
                    }
                    continue;
                case 2:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleLootInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleLootInfo)value).type = source.ReadUInt32();
                    continue;
                case 3:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleLootInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    ((global::data.PBGambleRaffleLootInfo)value).loot_id = source.ReadUInt32();
                    continue;
            }
            if ((value == null))
            {
                value = new global::data.PBGambleRaffleLootInfo();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        if ((value == null))
        {
            value = new global::data.PBGambleRaffleLootInfo();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes each times_probs entry as its own field-1 sub-message, in list order. A null or empty
    /// list with no extension data gives empty output.
    /// </summary>
    protected static void WritePBGambleRaffleProbConfigDB(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((value.GetType() != typeof(global::data.PBGambleRaffleProbConfigDB)))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGambleRaffleProbConfigDB), value.GetType());
        }
        global::data.PBGambleRaffleProbConfigDB obj = ((global::data.PBGambleRaffleProbConfigDB)value);
        global::System.Collections.Generic.List<global::data.PBGambleRaffleProbConfigUnitDB> list = obj.times_probs;
        if ((list != null))
        {
            global::System.Collections.Generic.List<global::data.PBGambleRaffleProbConfigUnitDB>.Enumerator en = list.GetEnumerator();
            try
            {
                while (en.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
                    WritePBGambleRaffleProbConfigUnitDB(en.Current, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                ((System.IDisposable)(en)).Dispose();
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Field 1 entries are read into new PBGambleRaffleProbConfigUnitDB objects and added after any
    /// existing times_probs entries. Every other field number becomes extension data.
    /// </summary>
    protected static object ReadPBGambleRaffleProbConfigDB(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleProbConfigDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::System.Collections.Generic.List<global::data.PBGambleRaffleProbConfigUnitDB> list = ((global::data.PBGambleRaffleProbConfigDB)value).times_probs;
                    if ((list == null))
                    {
                        list = new global::System.Collections.Generic.List<global::data.PBGambleRaffleProbConfigUnitDB>();
                    }
                    int num1 = source.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::data.PBGambleRaffleProbConfigUnitDB> list0 = list;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::data.PBGambleRaffleProbConfigUnitDB item = (global::data.PBGambleRaffleProbConfigUnitDB)ReadPBGambleRaffleProbConfigUnitDB(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list0.Add(item);
                    }
                    while (source.TryReadFieldHeader(num1));
                    continue;
            }
            if ((value == null))
            {
                value = new global::data.PBGambleRaffleProbConfigDB();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        if ((value == null))
        {
            value = new global::data.PBGambleRaffleProbConfigDB();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    
    /// <summary>
    /// Writes probs as unpacked field 1, one tag byte 0x08 and one varint per element. For example,
    /// [10, 90] becomes 0x08 0x0A 0x08 0x5A, and zero elements are written too.
    /// </summary>
    protected static void WritePBGambleRaffleProbConfigUnitDB(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((value.GetType() != typeof(global::data.PBGambleRaffleProbConfigUnitDB)))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGambleRaffleProbConfigUnitDB), value.GetType());
        }
        global::data.PBGambleRaffleProbConfigUnitDB obj = ((global::data.PBGambleRaffleProbConfigUnitDB)value);
        global::System.Collections.Generic.List<uint> list = obj.probs;
        if ((list != null))
        {
            global::System.Collections.Generic.List<uint>.Enumerator en = list.GetEnumerator();
            try
            {
                while (en.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(en.Current, dest);
                }
            }
            finally
            {
                ((System.IDisposable)(en)).Dispose();
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Accepts probs unpacked (tag 0x08 per value) or packed (tag 0x0A, a length, then varints),
    /// using the same wire-type test as ReadPBGambleRaffleConfigUnitDB.
    /// </summary>
    protected static object ReadPBGambleRaffleProbConfigUnitDB(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((value == null))
                    {
                        value = new global::data.PBGambleRaffleProbConfigUnitDB();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::System.Collections.Generic.List<uint> list = ((global::data.PBGambleRaffleProbConfigUnitDB)value).probs;
                    if ((list == null))
                    {
                        list = new global::System.Collections.Generic.List<uint>();
                    }
                    // For example, 0x0A 0x02 0x0A 0x5A takes the packed branch and yields [10,
                    // 90], the same list as the unpacked bytes 0x08 0x0A 0x08 0x5A.
                    if ((source.WireType != global::ProtoBuf.WireType.String))
                    {
                        int num1 = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(num1));
                    }
                    else
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        for (;;)
                        {
                            // HasSubValue reports false once the packed block's bytes are used up,
                            // which ends the loop.
                            if ((global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source) == false))
                            {
                                break;
                            }
                            list.Add(source.ReadUInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    continue;
            }
            if ((value == null))
            {
                value = new global::data.PBGambleRaffleProbConfigUnitDB();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        if ((value == null))
        {
            value = new global::data.PBGambleRaffleProbConfigUnitDB();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    
    /// <summary>
    /// Writes loots as repeated field-1 sub-messages, then pos and opened_index as unpacked
    /// repeated varints under fields 2 and 3. It then writes sum_gold, refresh_time and
    /// free_extract_times as fields 4 to 6 when non-zero, and finally any extension data.
    /// </summary>
    protected static void WritePBGambleRaffleRoleDB(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((value.GetType() != typeof(global::data.PBGambleRaffleRoleDB)))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGambleRaffleRoleDB), value.GetType());
        }
        global::data.PBGambleRaffleRoleDB obj = ((global::data.PBGambleRaffleRoleDB)value);
        global::System.Collections.Generic.List<global::data.PBGambleRaffleLootInfo> list = obj.loots;
        if ((list != null))
        {
            global::System.Collections.Generic.List<global::data.PBGambleRaffleLootInfo>.Enumerator en = list.GetEnumerator();
            try
            {
                while (en.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
                    WritePBGambleRaffleLootInfo(en.Current, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                ((System.IDisposable)(en)).Dispose();
            }
        }
        // Each list is checked for null separately, so one missing list does not stop the others.
        // Element order and duplicates are written as stored.
        global::System.Collections.Generic.List<uint> list0 = obj.pos;
        if ((list0 != null))
        {
            global::System.Collections.Generic.List<uint>.Enumerator en0 = list0.GetEnumerator();
            try
            {
                while (en0.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(en0.Current, dest);
                }
            }
            finally
            {
                ((System.IDisposable)(en0)).Dispose();
            }
        }
        global::System.Collections.Generic.List<uint> list1 = obj.opened_index;
        if ((list1 != null))
        {
            global::System.Collections.Generic.List<uint>.Enumerator en1 = list1.GetEnumerator();
            try
            {
                while (en1.MoveNext())
                {
                    // For example, opened_index [0, 5] writes 0x18 0x00 0x18 0x05. A zero element
                    // is still written, unlike the zero-skipping scalar fields below.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(en1.Current, dest);
                }
            }
            finally
            {
                ((System.IDisposable)(en1)).Dispose();
            }
        }
        // sum_gold = 0 is omitted, while sum_gold = 1000 writes tag 0x20 and varint bytes 0xE8
        // 0x07.
        if ((obj.sum_gold != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.sum_gold, dest);
        }
        if ((obj.refresh_time != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.refresh_time, dest);
        }
        if ((obj.free_extract_times != default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(obj.free_extract_times, dest);
        }
        // Extension data goes last, after field 6, whatever field numbers it carries.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
#pragma warning restore CS1591, CS0612, CS3021
