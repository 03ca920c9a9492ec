/*
 * Converts fight sequences, formations, formation lists, form books, friend lists and
 * function-level activities between objects and the protobuf wire format, using explicit
 * field-by-field code on a protobuf-net type model. Each Write method checks the exact runtime
 * type, emits every field that is set in ascending field-number order, and then appends any
 * retained unknown fields. Each Read method loops over field headers, creates its target object
 * the first time it needs one, and dispatches on the field number. Nested messages go through the
 * matching Read or Write method of this class, bracketed by StartSubItem and EndSubItem so that
 * length prefixes and nesting stay balanced. Unrecognised field numbers are stored as extension
 * data on the object and written back out afterwards.
 */
using system = global::System;

public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Takes either null or an existing object to merge into, and returns the populated object. The
    /// reader must already be positioned at the start of this message's fields, for example inside
    /// a sub-item opened by the caller.
    /// </summary>
    protected static object ReadPBFightSequence(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, so this loop
        // consumes exactly one message's fields in whatever order they arrive.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    // Any field may be the first one seen, so every case repeats this guard. The
                    // new object is registered with NoteObject before any field is set, which
                    // keeps the reader's reference tracking consistent with the returned instance.
                    if(value == null) { var tmp = new data.PBFightSequence(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    ((data.PBFightSequence)value).group1 = source.ReadUInt32();
                    break;
                case 2:
                    if(value == null) { var tmp = new data.PBFightSequence(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    ((data.PBFightSequence)value).group2 = source.ReadUInt32();
                    break;
                // Field 10 is a repeated embedded message. Each entry is its own length-delimited
                // block carrying the same field number.
                case 10:
                    if(value == null) { var tmp = new data.PBFightSequence(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var list = ((data.PBFightSequence)value).rounds;
                    if(list == null){list = new global::System.Collections.Generic.List<data.PBRound>();}
                    // The field number is captured so that TryReadFieldHeader consumes the next
                    // header only when it repeats this field. For example, three back-to-back
                    // rounds are read in three iterations, while any other field number ends the
                    // loop and returns to the outer switch without being lost.
                    int num5 = source.FieldNumber;
                    do
                    {
                        var tmp6 = list;
                        // StartSubItem reads the element's length prefix and limits reading to
                        // that span. ReadPBRound gets null, so each entry becomes a fresh object.
                        // EndSubItem then checks that the span was fully consumed and restores the
                        // outer limit.
                        var token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        data.PBRound obj4 = (data.PBRound)ReadPBRound(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
                        tmp6.Add(obj4);
                    }
                    while (source.TryReadFieldHeader(num5));
                    break;
                case 11:
                    if(value == null) { var tmp = new data.PBFightSequence(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var tmp2 = value;
                    // Field 11 is a singular embedded message. The current value is passed in, so
                    // a second occurrence in the stream merges into the same object instead of
                    // replacing it, as protobuf requires for embedded messages.
                    data.PBCompareInnerPower oldVal = ((data.PBFightSequence)value).compare_inner_power;
                    var token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBCompareInnerPower obj = (data.PBCompareInnerPower)ReadPBCompareInnerPower(oldVal, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                    // The field is assigned only when the nested read produced an object, so an
                    // existing value is never cleared.
                    if((object)obj != null)
                    {
                    ((data.PBFightSequence)tmp2).compare_inner_power = obj;
                    }
                    break;
                // Field 100 needs a two-byte header. The tag (100 << 3) | 0 = 800 is encoded as
                // the varint bytes 0xA0 0x06, and the boolean follows as a single varint.
                case 100:
                    if(value == null) { var tmp = new data.PBFightSequence(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    ((data.PBFightSequence)value).camp1_win = source.ReadBoolean();
                    break;
                default:
                    // Field numbers not handled above are copied into the object's extension data
                    // rather than being dropped. This relies on the data type implementing
                    // IExtensible, because the cast would fail otherwise.
                    if(value == null) { var tmp = new data.PBFightSequence(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                    break;
            }
        }
        // A message with no fields, such as a zero-length sub-item, never enters the loop. This
        // final guard ensures that a default object, not null, is returned in that case.
        if(value == null) { var tmp = new data.PBFightSequence(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes hero (1), fight_cards (2), five_element_cards (3), formbook_id (4) and
    /// strategy_skill_orders (20) in that order, then any extension data. ReadPBFormation accepts
    /// these fields in any order.
    /// </summary>
    protected static void WritePBFormation(object value, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass would carry fields this layout cannot
        // describe, so ThrowUnexpectedSubtype rejects it before any bytes are written.
        if((object)value.GetType() != (object)typeof(data.PBFormation))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBFormation), value.GetType());
        var obj = value as data.PBFormation;
        data.PBHeroWarriorFormationPosition tmp310 = obj.hero;
        // A null nested object writes no header at all. On reading, the target's field then keeps
        // whatever value it already had.
        if(tmp310 != null)
        {
            // Embedded messages use the length-delimited wire type. StartSubItem and EndSubItem
            // around the nested write produce the length prefix that the reader's StartSubItem
            // later consumes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var tok311 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp310, dest);
            WritePBHeroWarriorFormationPosition(tmp310, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok311, dest);
        }
        System.Collections.Generic.List<data.PBCardWarriorFormationPosition> tmp312 = obj.fight_cards;
        // Each list element gets its own header and sub-item. An empty list and a null list
        // therefore both produce no bytes and cannot be told apart after a round trip.
        if(tmp312 != null)
        {
            var tmp313 = tmp312;
            foreach(data.PBCardWarriorFormationPosition tmp314 in tmp313)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var tok316 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp314, dest);
                WritePBCardWarriorFormationPosition(tmp314, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok316, dest);
            }
        }
        // five_element_cards has the same element type as fight_cards. Only the field number (3
        // instead of 2) keeps the two lists apart on the wire, so the numbers must stay in step
        // with ReadPBFormation.
        System.Collections.Generic.List<data.PBCardWarriorFormationPosition> tmp314_2 = obj.five_element_cards;
        if(tmp314_2 != null)
        {
            var tmp316 = tmp314_2;
            foreach(data.PBCardWarriorFormationPosition tmp315 in tmp316)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                var tok317 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp315, dest);
                WritePBCardWarriorFormationPosition(tmp315, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok317, dest);
            }
        }
        data.PBUniqueId tmp317 = obj.formbook_id;
        if(tmp317 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            var tok318 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp317, dest);
            WritePBUniqueId(tmp317, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok318, dest);
        }
        System.Collections.Generic.List<uint> tmp318 = obj.strategy_skill_orders;
        // The integers are written unpacked, one header per value. For example, [5, 7] becomes
        // 0xA0 0x01 0x05 0xA0 0x01 0x07, which is six bytes, because the tag (20 << 3) | 0 = 160
        // takes two varint bytes.
        if(tmp318 != null)
        {
            var tmp319 = tmp318;
            foreach(uint tmp320 in tmp319)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);	// the first is field-num, the second is field-type
                global::ProtoBuf.ProtoWriter.WriteUInt32(tmp320, dest);
            }
        }
        // Unknown fields captured during an earlier read are written after the known ones, so they
        // survive a read-then-write pass.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors WritePBFormation field for field. Passing an existing formation merges the incoming
    /// fields into it, and passing null creates a new formation on the first field.
    /// </summary>
    protected static object ReadPBFormation(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(value == null) { var tmp = new data.PBFormation(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var tmp324 = value;
                    // The existing hero is handed to the nested reader so that repeated
                    // occurrences of field 1 merge into one object. The field is replaced only by
                    // a non-null result.
                    data.PBHeroWarriorFormationPosition oldVal = ((data.PBFormation)value).hero;
                    var token11 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBHeroWarriorFormationPosition obj2 = (data.PBHeroWarriorFormationPosition)ReadPBHeroWarriorFormationPosition(oldVal, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token11, source);
                    if((object)obj2 != null)
                    {
                    ((data.PBFormation)tmp324).hero = obj2;
                    }
                    break;
                case 2:
                    if(value == null) { var tmp = new data.PBFormation(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var list7 = ((data.PBFormation)value).fight_cards;
                    if(list7 == null){list7 = new global::System.Collections.Generic.List<data.PBCardWarriorFormationPosition>();}
                    // Consecutive field-2 entries are drained here in one pass. Entries of field 2
                    // that arrive later in the stream, separated by other fields, come back
                    // through this case on a later pass of the outer loop.
                    int num9 = source.FieldNumber;
                    do
                    {
                        var tmp10 = list7;
                        var token8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        data.PBCardWarriorFormationPosition obj8 = (data.PBCardWarriorFormationPosition)ReadPBCardWarriorFormationPosition(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token8, source);
                        tmp10.Add(obj8);
                    }
                    while (source.TryReadFieldHeader(num9));
                    break;
                case 3:
                    if(value == null) { var tmp = new data.PBFormation(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var list7_2 = ((data.PBFormation)value).five_element_cards;
                    if(list7_2 == null){list7_2 = new global::System.Collections.Generic.List<data.PBCardWarriorFormationPosition>();}
                    // Same pattern as field 2, but the entries belong to five_element_cards. Each
                    // entry is read into a new object, not merged with an existing element.
                    int num9_2 = source.FieldNumber;
                    do
                    {
                        var tmp10 = list7_2;
                        var token8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        data.PBCardWarriorFormationPosition obj8 = (data.PBCardWarriorFormationPosition)ReadPBCardWarriorFormationPosition(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token8, source);
                        tmp10.Add(obj8);
                    }
                    while (source.TryReadFieldHeader(num9_2));
                    break;
                case 4:
                    if(value == null) { var tmp = new data.PBFormation(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var tmp328 = value;
                    // formbook_id is merged like hero. The old value is passed to ReadPBUniqueId,
                    // and a non-null result is stored back.
                    data.PBUniqueId oldVal9 = ((data.PBFormation)value).formbook_id;
                    var token15 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBUniqueId obj12 = (data.PBUniqueId)ReadPBUniqueId(oldVal9, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token15, source);
                    if((object)obj12 != null)
                    {
                    ((data.PBFormation)tmp328).formbook_id = obj12;
                    }
                    break;
                case 20:
                    if(value == null) { var tmp = new data.PBFormation(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var list13 = ((data.PBFormation)value).strategy_skill_orders;
                    if(list13 == null){list13 = new global::System.Collections.Generic.List<uint>();}
                    // Both encodings of a repeated integer are accepted. The unpacked form (one
                    // varint header per value) is what WritePBFormation emits. The packed form
                    // arrives with the length-delimited wire type: for example, [5, 7] packed is
                    // the header 0xA2 0x01 (tag 162), a length of 2, then 0x05 0x07.
                    if(source.WireType != global::ProtoBuf.WireType.String)
                    {
                        // In the unpacked case, the loop keeps reading while the next header is
                        // field 20 again, adding one value per header.
                        int num19 = source.FieldNumber;
                        do
                        {
                            list13.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(num19));
                    }
                    else
                    {
                    // In the packed case, the length prefix is opened as a sub-item. HasSubValue
                    // stays true while bytes remain inside it, so every varint in the block is
                    // added before EndSubItem closes it.
                    var token18 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        list13.Add(source.ReadUInt32());
                    global::ProtoBuf.ProtoReader.EndSubItem(token18, source);
                    }
                    break;
                default:
                    // Unknown fields of a formation are kept as extension data, so
                    // WritePBFormation can append them again.
                    if(value == null) { var tmp = new data.PBFormation(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                    break;
            }
        }
        if(value == null) { var tmp = new data.PBFormation(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes only id (1) and level (2). A value of 0 is skipped, so 0 and "not present" look the
    /// same on the wire. For example, id 3 with level 0 writes just 0x08 0x03.
    /// </summary>
    protected static void WritePBFormationInfo(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)value.GetType() != (object)typeof(data.PBFormationInfo))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBFormationInfo), value.GetType());
        var obj = value as data.PBFormationInfo;
        uint tmp416 = obj.id;
        if(tmp416 != 0U)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);	// the first is field-num, the second is field-type
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp416, dest);
        }
        uint tmp417 = obj.level;
        if(tmp417 != 0U)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);	// the first is field-num, the second is field-type
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp417, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Each uint field is read as a single varint. If a field number appears twice, the later value
    /// simply overwrites the earlier one.
    /// </summary>
    protected static object ReadPBFormationInfo(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(value == null) { var tmp = new data.PBFormationInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    ((data.PBFormationInfo)value).id = source.ReadUInt32();
                    break;
                case 2:
                    if(value == null) { var tmp = new data.PBFormationInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    ((data.PBFormationInfo)value).level = source.ReadUInt32();
                    break;
                default:
                    if(value == null) { var tmp = new data.PBFormationInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                    break;
            }
        }
        // An empty sub-item yields a default info object, with id and level both 0. Because the
        // writer skips zeros, this is exactly what an info with both fields at 0 turns into.
        if(value == null) { var tmp = new data.PBFormationInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes the list of infos as repeated embedded messages under field 1, then selected under
    /// field 2, then extension data.
    /// </summary>
    protected static void WritePBFormationInfos(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)value.GetType() != (object)typeof(data.PBFormationInfos))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBFormationInfos), value.GetType());
        var obj = value as data.PBFormationInfos;
        System.Collections.Generic.List<data.PBFormationInfo> tmp444 = obj.infos;
        if(tmp444 != null)
        {
            var tmp445 = tmp444;
            // Each info is written through WritePBFormationInfo inside its own sub-item. A null
            // element would fail the type check there, because GetType is called on it.
            foreach(data.PBFormationInfo tmp446 in tmp445)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var tok448 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp446, dest);
                WritePBFormationInfo(tmp446, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok448, dest);
            }
        }
        uint tmp449 = obj.selected;
        // A selected value of 0 is not written, so a reader cannot tell it apart from an absent
        // field.
        if(tmp449 != 0U)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);	// the first is field-num, the second is field-type
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp449, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads what WritePBFormationInfos writes. The infos entries are read one sub-item at a time,
    /// and selected is read as a plain varint.
    /// </summary>
    protected static object ReadPBFormationInfos(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(value == null) { var tmp = new data.PBFormationInfos(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var list3 = ((data.PBFormationInfos)value).infos;
                    if(list3 == null){list3 = new global::System.Collections.Generic.List<data.PBFormationInfo>();}
                    // Consecutive field-1 entries are read in one pass. Each entry is parsed by
                    // ReadPBFormationInfo starting from null, so none of them are merged.
                    int num5 = source.FieldNumber;
                    do
                    {
                        var tmp6 = list3;
                        var token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        data.PBFormationInfo obj4 = (data.PBFormationInfo)ReadPBFormationInfo(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
                        tmp6.Add(obj4);
                    }
                    while (source.TryReadFieldHeader(num5));
                    break;
                case 2:
                    if(value == null) { var tmp = new data.PBFormationInfos(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    ((data.PBFormationInfos)value).selected = source.ReadUInt32();
                    break;
                default:
                    if(value == null) { var tmp = new data.PBFormationInfos(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                    break;
            }
        }
        if(value == null) { var tmp = new data.PBFormationInfos(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes id (1, embedded), template_id (2), level (3) and exp (4), skipping null and zero
    /// values, then extension data.
    /// </summary>
    protected static void WritePBFormBook(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)value.GetType() != (object)typeof(data.PBFormBook))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBFormBook), value.GetType());
        var obj = value as data.PBFormBook;
        data.PBUniqueId tmp65 = obj.id;
        if(tmp65 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var tok68 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp65, dest);
            WritePBUniqueId(tmp65, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok68, dest);
        }
        uint tmp66 = obj.template_id;
        if(tmp66 != 0U)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);	// the first is field-num, the second is field-type
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp66, dest);
        }
        uint tmp67 = obj.level;
        if(tmp67 != 0U)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);	// the first is field-num, the second is field-type
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp67, dest);
        }
        uint tmp68 = obj.exp;
        if(tmp68 != 0U)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);	// the first is field-num, the second is field-type
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp68, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a form book. The nested id is merged into any existing id, and the three integers are
    /// read as varints.
    /// </summary>
    protected static object ReadPBFormBook(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(value == null) { var tmp = new data.PBFormBook(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var tmp32 = value;
                    data.PBUniqueId oldVal = ((data.PBFormBook)value).id;
                    var token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // ReadPBUniqueId receives the current id, so it can fill in that object rather
                    // than allocate a new one when one is already present.
                    data.PBUniqueId obj = (data.PBUniqueId)ReadPBUniqueId(oldVal, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                    if((object)obj != null)
                    {
                    ((data.PBFormBook)tmp32).id = obj;
                    }
                    break;
                case 2:
                    if(value == null) { var tmp = new data.PBFormBook(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    ((data.PBFormBook)value).template_id = source.ReadUInt32();
                    break;
                case 3:
                    if(value == null) { var tmp = new data.PBFormBook(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    ((data.PBFormBook)value).level = source.ReadUInt32();
                    break;
                case 4:
                    if(value == null) { var tmp = new data.PBFormBook(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    ((data.PBFormBook)value).exp = source.ReadUInt32();
                    break;
                default:
                    if(value == null) { var tmp = new data.PBFormBook(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                    break;
            }
        }
        if(value == null) { var tmp = new data.PBFormBook(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes respects (1) and fans (2) as unpacked repeated integers, one header per value, and
    /// enemies (3) as repeated embedded messages.
    /// </summary>
    protected static void WritePBFriends(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)value.GetType() != (object)typeof(data.PBFriends))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBFriends), value.GetType());
        var obj = value as data.PBFriends;
        System.Collections.Generic.List<uint> tmp502 = obj.respects;
        if(tmp502 != null)
        {
            var tmp503 = tmp502;
            foreach(uint tmp504 in tmp503)
            {
                // Each entry costs a one-byte header, 0x08 for field 1 or 0x10 for field 2, plus
                // its varint. For example, respects [300] writes 0x08 0xAC 0x02.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);	// the first is field-num, the second is field-type
                global::ProtoBuf.ProtoWriter.WriteUInt32(tmp504, dest);
            }
        }
        System.Collections.Generic.List<uint> tmp503_2 = obj.fans;
        if(tmp503_2 != null)
        {
            var tmp505 = tmp503_2;
            foreach(uint tmp506 in tmp505)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);	// the first is field-num, the second is field-type
                global::ProtoBuf.ProtoWriter.WriteUInt32(tmp506, dest);
            }
        }
        System.Collections.Generic.List<data.PBEnemyInfo> tmp504_2 = obj.enemies;
        if(tmp504_2 != null)
        {
            var tmp507 = tmp504_2;
            foreach(data.PBEnemyInfo tmp508 in tmp507)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                var tok510 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp508, dest);
                // Each enemy entry is written by WritePBEnemyInfo inside its own length-delimited
                // sub-item, so the reader can bound each one separately.
                WritePBEnemyInfo(tmp508, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok510, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a friends record. Fields 1 and 2 accept both the packed and unpacked forms, and field
    /// 3 collects enemy entries one sub-item at a time.
    /// </summary>
    protected static object ReadPBFriends(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(value == null) { var tmp = new data.PBFriends(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var list3 = ((data.PBFriends)value).respects;
                    if(list3 == null){list3 = new global::System.Collections.Generic.List<uint>();}
                    // Anything other than the length-delimited wire type is treated as a single
                    // unpacked varint. With the length-delimited wire type, the whole packed block
                    // is read at once.
                    if(source.WireType != global::ProtoBuf.WireType.String)
                    {
                        int num19 = source.FieldNumber;
                        do
                        {
                            list3.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(num19));
                    }
                    else
                    {
                    var token18 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        list3.Add(source.ReadUInt32());
                    global::ProtoBuf.ProtoReader.EndSubItem(token18, source);
                    }
                    break;
                case 2:
                    if(value == null) { var tmp = new data.PBFriends(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var list7 = ((data.PBFriends)value).fans;
                    if(list7 == null){list7 = new global::System.Collections.Generic.List<uint>();}
                    // fans follows the same two-way decoding as respects, keyed on the wire type
                    // of the header just read.
                    if(source.WireType != global::ProtoBuf.WireType.String)
                    {
                        int num21 = source.FieldNumber;
                        do
                        {
                            list7.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(num21));
                    }
                    else
                    {
                    var token20 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        list7.Add(source.ReadUInt32());
                    global::ProtoBuf.ProtoReader.EndSubItem(token20, source);
                    }
                    break;
                case 3:
                    if(value == null) { var tmp = new data.PBFriends(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var list10 = ((data.PBFriends)value).enemies;
                    if(list10 == null){list10 = new global::System.Collections.Generic.List<data.PBEnemyInfo>();}
                    // Consecutive field-3 headers are drained here. Each enemy is parsed from null
                    // inside its own sub-item.
                    int num11 = source.FieldNumber;
                    do
                    {
                        var tmp12 = list10;
                        var token10 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        data.PBEnemyInfo obj10 = (data.PBEnemyInfo)ReadPBEnemyInfo(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token10, source);
                        tmp12.Add(obj10);
                    }
                    while (source.TryReadFieldHeader(num11));
                    break;
                default:
                    if(value == null) { var tmp = new data.PBFriends(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                    break;
            }
        }
        if(value == null) { var tmp = new data.PBFriends(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes base_activity as embedded field 1 and each primitive as a repeated embedded field 11,
    /// followed by extension data.
    /// </summary>
    protected static void WritePBFunctionLevelActivity(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)value.GetType() != (object)typeof(data.PBFunctionLevelActivity))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBFunctionLevelActivity), value.GetType());
        var obj = value as data.PBFunctionLevelActivity;
        data.PBBaseActivity tmp549 = obj.base_activity;
        if(tmp549 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var tok550 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp549, dest);
            WritePBBaseActivity(tmp549, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok550, dest);
        }
        System.Collections.Generic.List<data.PBFunctionLevelActivityPrimitive> tmp550 = obj.primitives;
        if(tmp550 != null)
        {
            var tmp551 = tmp550;
            foreach(data.PBFunctionLevelActivityPrimitive tmp552 in tmp551)
            {
                // Field 11 with the length-delimited wire type has the tag (11 << 3) | 2 = 90,
                // which fits in the single byte 0x5A. This is the same header that
                // ReadPBFunctionLevelActivity matches in its case 11.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                var tok554 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp552, dest);
                WritePBFunctionLevelActivityPrimitive(tmp552, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok554, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads an activity. base_activity is merged into any existing value, and primitives are
    /// collected from consecutive field-11 entries.
    /// </summary>
    protected static object ReadPBFunctionLevelActivity(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(value == null) { var tmp = new data.PBFunctionLevelActivity(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var tmp560 = value;
                    data.PBBaseActivity oldVal = ((data.PBFunctionLevelActivity)value).base_activity;
                    var token57 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // ReadPBBaseActivity gets the old value so that a repeated field 1 merges into
                    // one object. The property is set only when the result is non-null.
                    data.PBBaseActivity obj8 = (data.PBBaseActivity)ReadPBBaseActivity(oldVal, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token57, source);
                    if((object)obj8 != null)
                    {
                    ((data.PBFunctionLevelActivity)tmp560).base_activity = obj8;
                    }
                    break;
                case 11:
                    if(value == null) { var tmp = new data.PBFunctionLevelActivity(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    var list15 = ((data.PBFunctionLevelActivity)value).primitives;
                    if(list15 == null){list15 = new global::System.Collections.Generic.List<data.PBFunctionLevelActivityPrimitive>();}
                    int num17 = source.FieldNumber;
                    do
                    {
                        var tmp18 = list15;
                        var token16 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each primitive is parsed by ReadPBFunctionLevelActivityPrimitive from
                        // null, within the length bounds set by StartSubItem.
                        data.PBFunctionLevelActivityPrimitive obj16 = (data.PBFunctionLevelActivityPrimitive)ReadPBFunctionLevelActivityPrimitive(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token16, source);
                        tmp18.Add(obj16);
                    }
                    while (source.TryReadFieldHeader(num17));
                    break;
                default:
                    if(value == null) { var tmp = new data.PBFunctionLevelActivity(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                    break;
            }
        }
        if(value == null) { var tmp = new data.PBFunctionLevelActivity(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
        return value;
    }
    /// <summary>
    /// Writes function_id (1), level (2), reward (3), reward_desc (4) and statistics (5), omitting
    /// any zero, null or empty values, and finally the extension data.
    /// </summary>
    protected static void WritePBFunctionLevelActivityPrimitive(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)value.GetType() != (object)typeof(data.PBFunctionLevelActivityPrimitive))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBFunctionLevelActivityPrimitive), value.GetType());
        var obj = value as data.PBFunctionLevelActivityPrimitive;
        uint tmp32 = obj.function_id;
        // Zero ids and zero levels are not written. The reader's default for a uint is 0, so the
        // value still comes back the same.
        if(tmp32 != 0U)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);	// the first is field-num, the second is field-type
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp32, dest);
        }
        uint tmp33 = obj.level;
        if(tmp33 != 0U)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);	// the first is field-num, the second is field-type
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp33, dest);
        }
        data.PBLootReward tmp34 = obj.reward;
        // The reward is written as a nested sub-item by WritePBLootReward, and only when it is
        // non-null.
        if(tmp34 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            var tok35 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp34, dest);
            WritePBLootReward(tmp34, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok35, dest);
        }
        string tmp35 = obj.reward_desc;
        // Both null and empty strings are omitted, so neither produces a field-4 header. Any other
        // string is written as a length-delimited UTF-8 value.
        if(tmp35 != null)
        {
            if(tmp35 != "")
            {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp35, dest);
            }
        }
        System.Collections.Generic.List<data.PBUIntPair> tmp35_2 = obj.statistics;
        if(tmp35_2 != null)
        {
            var tmp37 = tmp35_2;
            // Each pair in statistics becomes its own field-5 sub-item written by WritePBUIntPair.
            // The list order is preserved on the wire.
            foreach(data.PBUIntPair tmp36 in tmp37)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                var tok39 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp36, dest);
                WritePBUIntPair(tmp36, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok39, dest);
            }
        }
        // Extension data comes last, after every known field, just as in the other writers.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
