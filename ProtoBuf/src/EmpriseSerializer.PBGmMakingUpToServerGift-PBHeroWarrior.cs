/*
 * Converts gift make-up requests, server-constant overrides, group-buy activities, grow-gift
 * progress, bought-gift id lists, heroes and hero warriors between their data.* objects and the
 * protobuf wire format, as part of the EmpriseSerializer type model. Each Write method first
 * rejects any runtime type other than the exact declared class. It then emits scalar fields only
 * when they differ from their default and finishes by appending stored extension data. Each Read
 * method loops over field headers, creates its object on the first field it meets, and routes
 * unknown field numbers into extension data. Nested and repeated messages are handed to the
 * matching Read/Write method inside a StartSubItem/EndSubItem pair, which must always be balanced
 * on the same reader or writer.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Reads until ReadFieldHeader returns 0, which marks the end of the enclosing sub-item or
    /// stream. Fields 1 and 2 are repeated nested messages and fields 3 and 4 are strings. Because
    /// obj is only created when null, a caller can pass an existing instance and have the incoming
    /// fields merged into it.
    /// </summary>
    protected static object ReadPBGmMakingUpToServerGift(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // NoteObject registers the new instance with the reader right after
                        // construction. Every case repeats this create-and-note step because any
                        // field may be the first to arrive.
                        if (obj == null) { obj = new data.PBGmMakingUpToServerGift(); ProtoReader.NoteObject(obj, source); }
                        data.PBGmMakingUpToServerGift actual = (data.PBGmMakingUpToServerGift)obj;
                        // When param_makingups already holds a list, incoming elements are
                        // appended to it, so a later run of field 1 adds to earlier entries
                        // instead of replacing them.
                        List<data.PBGmMakingUpToServerGiftParamItem> list = actual.param_makingups ?? new List<data.PBGmMakingUpToServerGiftParamItem>();
                        // Repeated elements normally arrive back to back under the same number.
                        // Remembering it lets the do/while consume the whole run in one visit to
                        // this case: three consecutive field-1 entries take one pass, and the loop
                        // stops at the first header with another number.
                        int field = source.FieldNumber;
                        do
                        {
                            // Each element is length-delimited, and StartSubItem confines the
                            // reader to that element's bytes.
                            // ReadPBGmMakingUpToServerGiftParamItem gets null so it builds a fresh
                            // item, and EndSubItem restores the outer limit so the next header is
                            // read at the right position.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            data.PBGmMakingUpToServerGiftParamItem item = (data.PBGmMakingUpToServerGiftParamItem)ReadPBGmMakingUpToServerGiftParamItem(null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                case 2:
                    {
                        if (obj == null) { obj = new data.PBGmMakingUpToServerGift(); ProtoReader.NoteObject(obj, source); }
                        data.PBGmMakingUpToServerGift actual = (data.PBGmMakingUpToServerGift)obj;
                        // Same repeated-message pattern as field 1, but for item_makingups. When
                        // that property already holds a list, new entries are appended to it.
                        List<data.PBGmMakingUpToServerGiftItemItem> list = actual.item_makingups ?? new List<data.PBGmMakingUpToServerGiftItemItem>();
                        int field = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null gives each element its own new
                            // PBGmMakingUpToServerGiftItemItem rather than merging consecutive
                            // elements into one.
                            data.PBGmMakingUpToServerGiftItemItem item = (data.PBGmMakingUpToServerGiftItemItem)ReadPBGmMakingUpToServerGiftItemItem(null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                case 3:
                    {
                        if (obj == null) { obj = new data.PBGmMakingUpToServerGift(); ProtoReader.NoteObject(obj, source); }
                        var tmp = ((data.PBGmMakingUpToServerGift)obj);
                        // ReadString consumes the length-prefixed UTF-8 payload of field 3. The
                        // guard below means only a non-null result overwrites reason.
                        string reason = source.ReadString();
                        if (reason != null) tmp.reason = reason;
                        break;
                    }
                case 4:
                    {
                        if (obj == null) { obj = new data.PBGmMakingUpToServerGift(); ProtoReader.NoteObject(obj, source); }
                        var tmp = ((data.PBGmMakingUpToServerGift)obj);
                        // Field 4 follows the same rule as field 3: name changes only when the
                        // reader returns a non-null string.
                        string name = source.ReadString();
                        if (name != null) tmp.name = name;
                        break;
                    }
                // Unrecognised field numbers are kept as extension data on the object instead of
                // being skipped. A writer can then replay them through
                // ProtoWriter.AppendExtensionData, so data unknown to this model survives a round
                // trip.
                default:
                    if (obj == null) { obj = new data.PBGmMakingUpToServerGift(); ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        // Reached when the payload held no fields at all, such as a zero-length sub-item. The
        // caller still receives a new, noted instance rather than null.
        if (obj == null) { obj = new data.PBGmMakingUpToServerGift(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// The exact-type check throws for subclasses, since this writer only knows the two declared
    /// fields. Zero values are left out: item_id 7 with num 0 produces only a field-1 varint, and a
    /// reader then leaves num as the freshly built object holds it.
    /// </summary>
    protected static void WritePBGmMakingUpToServerGiftItemItem(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(data.PBGmMakingUpToServerGiftItemItem)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBGmMakingUpToServerGiftItemItem), obj.GetType());
        {
            data.PBGmMakingUpToServerGiftItemItem tmp = (data.PBGmMakingUpToServerGiftItemItem)obj;
            {
                uint val = tmp.item_id;
                if (val != default(uint))
                {
                    // Field 1 uses the Variant wire type. The header must precede the value, and
                    // WriteUInt32 encodes 7 as a single byte.
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(val, dest);
                }
            }
            {
                uint val = tmp.num;
                if (val != default(uint))
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(val, dest);
                }
            }
            // Extension data captured during reading is written after the known fields, so unknown
            // fields go back out unchanged.
            ProtoWriter.AppendExtensionData((IExtensible)tmp, dest);
        }
    }
    /// <summary>
    /// Both fields are plain varints. If a field number appears twice, the later value simply
    /// overwrites the earlier one, so the last occurrence wins.
    /// </summary>
    protected static object ReadPBGmMakingUpToServerGiftItemItem(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) { obj = new data.PBGmMakingUpToServerGiftItemItem(); ProtoReader.NoteObject(obj, source); }
                        var tmp = ((data.PBGmMakingUpToServerGiftItemItem)obj);
                        tmp.item_id = source.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) { obj = new data.PBGmMakingUpToServerGiftItemItem(); ProtoReader.NoteObject(obj, source); }
                        var tmp = ((data.PBGmMakingUpToServerGiftItemItem)obj);
                        tmp.num = source.ReadUInt32();
                        break;
                    }
                default:
                    if (obj == null) { obj = new data.PBGmMakingUpToServerGiftItemItem(); ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { obj = new data.PBGmMakingUpToServerGiftItemItem(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Writes the type enum and the num count. The enum value is checked against its default before
    /// anything is written, so a default type emits no field 1 at all.
    /// </summary>
    protected static void WritePBGmMakingUpToServerGiftParamItem(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(data.PBGmMakingUpToServerGiftParamItem)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBGmMakingUpToServerGiftParamItem), obj.GetType());
        {
            data.PBGmMakingUpToServerGiftParamItem tmp = (data.PBGmMakingUpToServerGiftParamItem)obj;
            {
                data.EParamAwardType val = tmp.type;
                if (val != default(data.EParamAwardType))
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                    // Each case pins one member to its wire number, for example PAT_Wisdom is written
                    // as 3 and PAT_LaudPoints as 17. These numbers must stay in step with
                    // the read switch in ReadPBGmMakingUpToServerGiftParamItem.
                    switch (val)
                    {
                        case data.EParamAwardType.PAT_None: ProtoWriter.WriteInt32(0, dest); break;
                        case data.EParamAwardType.PAT_Exp: ProtoWriter.WriteInt32(1, dest); break;
                        case data.EParamAwardType.PAT_Prestige: ProtoWriter.WriteInt32(2, dest); break;
                        case data.EParamAwardType.PAT_Wisdom: ProtoWriter.WriteInt32(3, dest); break;
                        case data.EParamAwardType.PAT_Coin: ProtoWriter.WriteInt32(4, dest); break;
                        case data.EParamAwardType.PAT_Gold: ProtoWriter.WriteInt32(5, dest); break;
                        case data.EParamAwardType.PAT_VipExp: ProtoWriter.WriteInt32(6, dest); break;
                        case data.EParamAwardType.PAT_ActionForce: ProtoWriter.WriteInt32(7, dest); break;
                        case data.EParamAwardType.PAT_AuthenticAir: ProtoWriter.WriteInt32(8, dest); break;
                        case data.EParamAwardType.PAT_BlueGem: ProtoWriter.WriteInt32(9, dest); break;
                        case data.EParamAwardType.PAT_PurpleGem: ProtoWriter.WriteInt32(10, dest); break;
                        case data.EParamAwardType.PAT_OrangeGem: ProtoWriter.WriteInt32(11, dest); break;
                        case data.EParamAwardType.PAT_SoulStone: ProtoWriter.WriteInt32(12, dest); break;
                        case data.EParamAwardType.PAT_TotalRecharge: ProtoWriter.WriteInt32(13, dest); break;
                        case data.EParamAwardType.PAT_ActionForceBuff: ProtoWriter.WriteInt32(14, dest); break;
                        case data.EParamAwardType.PAT_AuthenticAirBuff: ProtoWriter.WriteInt32(15, dest); break;
                        case data.EParamAwardType.PAT_IntensifyPoints: ProtoWriter.WriteInt32(16, dest); break;
                        case data.EParamAwardType.PAT_LaudPoints: ProtoWriter.WriteInt32(17, dest); break;
                        // Any value outside the listed members, such as an undefined integer cast
                        // to EParamAwardType, stops the write here. No unmapped number reaches the
                        // wire.
                        default: ProtoWriter.ThrowEnumException(dest, val); break;
                    }
                }
            }
            {
                // num follows the usual scalar rule: 0 is omitted and any other value becomes a
                // field-2 varint.
                uint val = tmp.num;
                if (val != default(uint))
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(val, dest);
                }
            }
            // Unknown fields kept from an earlier read are appended after type and num.
            ProtoWriter.AppendExtensionData((IExtensible)tmp, dest);
        }
    }
    /// <summary>
    /// Mirrors WritePBGmMakingUpToServerGiftParamItem. Field 1 is decoded through an explicit
    /// number-to-member table, and field 2 is a plain unsigned varint.
    /// </summary>
    protected static object ReadPBGmMakingUpToServerGiftParamItem(object obj, ProtoReader source)
    {
        // val_type is declared outside the loop and is copied into tmp.type only after a
        // successful mapping. With two field-1 entries, 4 then 9, type ends as PAT_BlueGem.
        data.EParamAwardType val_type = default(data.EParamAwardType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) { obj = new data.PBGmMakingUpToServerGiftParamItem(); ProtoReader.NoteObject(obj, source); }
                        var tmp = ((data.PBGmMakingUpToServerGiftParamItem)obj);
                        // The raw value is a signed varint, matching the writer's WriteInt32. This
                        // table must list the same number for each member as the write switch, or
                        // values change meaning in a round trip.
                        int raw = source.ReadInt32();
                        switch (raw)
                        {
                            case 0: val_type = data.EParamAwardType.PAT_None; break;
                            case 1: val_type = data.EParamAwardType.PAT_Exp; break;
                            case 2: val_type = data.EParamAwardType.PAT_Prestige; break;
                            case 3: val_type = data.EParamAwardType.PAT_Wisdom; break;
                            case 4: val_type = data.EParamAwardType.PAT_Coin; break;
                            case 5: val_type = data.EParamAwardType.PAT_Gold; break;
                            case 6: val_type = data.EParamAwardType.PAT_VipExp; break;
                            case 7: val_type = data.EParamAwardType.PAT_ActionForce; break;
                            case 8: val_type = data.EParamAwardType.PAT_AuthenticAir; break;
                            case 9: val_type = data.EParamAwardType.PAT_BlueGem; break;
                            case 10: val_type = data.EParamAwardType.PAT_PurpleGem; break;
                            case 11: val_type = data.EParamAwardType.PAT_OrangeGem; break;
                            case 12: val_type = data.EParamAwardType.PAT_SoulStone; break;
                            case 13: val_type = data.EParamAwardType.PAT_TotalRecharge; break;
                            case 14: val_type = data.EParamAwardType.PAT_ActionForceBuff; break;
                            case 15: val_type = data.EParamAwardType.PAT_AuthenticAirBuff; break;
                            case 16: val_type = data.EParamAwardType.PAT_IntensifyPoints; break;
                            case 17: val_type = data.EParamAwardType.PAT_LaudPoints; break;
                            // A number with no matching member, such as 42, throws through
                            // ThrowEnumException instead of storing an undefined enum value.
                            default: source.ThrowEnumException(typeof(data.EParamAwardType), raw); break;
                        }
                        tmp.type = val_type;
                        break;
                    }
                case 2:
                    {
                        if (obj == null) { obj = new data.PBGmMakingUpToServerGiftParamItem(); ProtoReader.NoteObject(obj, source); }
                        var tmp = ((data.PBGmMakingUpToServerGiftParamItem)obj);
                        tmp.num = source.ReadUInt32();
                        break;
                    }
                default:
                    if (obj == null) { obj = new data.PBGmMakingUpToServerGiftParamItem(); ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { obj = new data.PBGmMakingUpToServerGiftParamItem(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Each PBUIntPair in configs becomes its own length-delimited field-1 entry. A null list and
    /// an empty list both write nothing but the extension data.
    /// </summary>
    protected static void WritePBGMModifiedServerConstantsDB(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(data.PBGMModifiedServerConstantsDB)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBGMModifiedServerConstantsDB), obj.GetType());
        {
            data.PBGMModifiedServerConstantsDB tmp = (data.PBGMModifiedServerConstantsDB)obj;
            {
                List<data.PBUIntPair> list = tmp.configs;
                if (list != null) for (int i = 0, count = list.Count; i < count; i++)
                    {
                        data.PBUIntPair obj1 = list[i];
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        // StartSubItem reserves the length prefix for this element, and EndSubItem
                        // fills it in once WritePBUIntPair has written the pair's fields.
                        SubItemToken token = ProtoWriter.StartSubItem(obj1, dest);
                        WritePBUIntPair(obj1, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
            }
            ProtoWriter.AppendExtensionData((IExtensible)tmp, dest);
        }
    }
    /// <summary>
    /// Only field 1 is known here. All other numbers go to extension data, so the method still
    /// accepts messages carrying fields this model does not define.
    /// </summary>
    protected static object ReadPBGMModifiedServerConstantsDB(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) { obj = new data.PBGMModifiedServerConstantsDB(); ProtoReader.NoteObject(obj, source); }
                        data.PBGMModifiedServerConstantsDB actual = (data.PBGMModifiedServerConstantsDB)obj;
                        // When configs already holds a list, decoded pairs are appended to it. The
                        // do/while reads the whole run of consecutive field-1 entries at once.
                        List<data.PBUIntPair> list = actual.configs ?? new List<data.PBUIntPair>();
                        int field = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // ReadPBUIntPair receives null, so every entry becomes a separate
                            // PBUIntPair even if two arrive back to back.
                            data.PBUIntPair item = (data.PBUIntPair)ReadPBUIntPair(null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    if (obj == null) { obj = new data.PBGMModifiedServerConstantsDB(); ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { obj = new data.PBGMModifiedServerConstantsDB(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Field numbers jump from 1 to 11, 12, 13 and 20. They must stay identical to the cases in
    /// ReadPBGroupBuyActivity, since only the numbers, not the property names, are on the wire.
    /// </summary>
    protected static void WritePBGroupBuyActivity(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(data.PBGroupBuyActivity)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBGroupBuyActivity), obj.GetType());
        {
            data.PBGroupBuyActivity tmp = (data.PBGroupBuyActivity)obj;
            {
                data.PBBaseActivity val = tmp.base_activity;
                // A null base_activity writes nothing for field 1. A non-null one is always
                // written, even if all its own fields are default, giving an empty
                // length-delimited entry.
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    WritePBBaseActivity(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                uint val = tmp.item_id;
                if (val != default(uint))
                {
                    // item_id, limit and rate are each omitted when 0. An activity with limit 5
                    // and rate 0 sends only field 12 among these three.
                    ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(val, dest);
                }
            }
            {
                uint val = tmp.limit;
                if (val != default(uint))
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(val, dest);
                }
            }
            {
                uint val = tmp.rate;
                if (val != default(uint))
                {
                    ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(val, dest);
                }
            }
            {
                // Each statistics element becomes a separate field-20 entry, in list order.
                List<data.PBUIntPair> list = tmp.statistics;
                if (list != null) for (int i = 0, count = list.Count; i < count; i++)
                    {
                        data.PBUIntPair obj1 = list[i];
                        ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(obj1, dest);
                        WritePBUIntPair(obj1, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
            }
            ProtoWriter.AppendExtensionData((IExtensible)tmp, dest);
        }
    }
    /// <summary>
    /// Decodes the fields written by WritePBGroupBuyActivity. Scalars overwrite on repeat,
    /// base_activity merges on repeat, and statistics entries are appended.
    /// </summary>
    protected static object ReadPBGroupBuyActivity(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) { obj = new data.PBGroupBuyActivity(); ProtoReader.NoteObject(obj, source); }
                        var tmp = ((data.PBGroupBuyActivity)obj);
                        // The current base_activity is passed in so that a second field-1
                        // occurrence merges into the same object, following protobuf's merge rule
                        // for embedded messages, instead of creating a new one.
                        data.PBBaseActivity val = tmp.base_activity;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        data.PBBaseActivity newVal = (data.PBBaseActivity)ReadPBBaseActivity(val, source);
                        ProtoReader.EndSubItem(token, source);
                        // The null check keeps an existing base_activity intact if the nested
                        // reader returns nothing.
                        if (newVal != null) tmp.base_activity = newVal;
                        break;
                    }
                case 11:
                    {
                        if (obj == null) { obj = new data.PBGroupBuyActivity(); ProtoReader.NoteObject(obj, source); }
                        var tmp = ((data.PBGroupBuyActivity)obj);
                        tmp.item_id = source.ReadUInt32();
                        break;
                    }
                case 12:
                    {
                        if (obj == null) { obj = new data.PBGroupBuyActivity(); ProtoReader.NoteObject(obj, source); }
                        var tmp = ((data.PBGroupBuyActivity)obj);
                        tmp.limit = source.ReadUInt32();
                        break;
                    }
                case 13:
                    {
                        if (obj == null) { obj = new data.PBGroupBuyActivity(); ProtoReader.NoteObject(obj, source); }
                        var tmp = ((data.PBGroupBuyActivity)obj);
                        tmp.rate = source.ReadUInt32();
                        break;
                    }
                case 20:
                    {
                        if (obj == null) { obj = new data.PBGroupBuyActivity(); ProtoReader.NoteObject(obj, source); }
                        data.PBGroupBuyActivity actual = (data.PBGroupBuyActivity)obj;
                        // Statistics pairs are read as a run of consecutive field-20 entries. When
                        // the statistics list already exists, they are appended to it.
                        List<data.PBUIntPair> list = actual.statistics ?? new List<data.PBUIntPair>();
                        int field = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            data.PBUIntPair item = (data.PBUIntPair)ReadPBUIntPair(null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    if (obj == null) { obj = new data.PBGroupBuyActivity(); ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { obj = new data.PBGroupBuyActivity(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Writes every PBSingleGrowGiftProcess in processes as its own field-1 sub-message, preserving
    /// list order. This is the only known field of the message.
    /// </summary>
    protected static void WritePBGrowGiftProcess(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(data.PBGrowGiftProcess)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBGrowGiftProcess), obj.GetType());
        {
            data.PBGrowGiftProcess tmp = (data.PBGrowGiftProcess)obj;
            {
                List<data.PBSingleGrowGiftProcess> list = tmp.processes;
                if (list != null) for (int i = 0, count = list.Count; i < count; i++)
                    {
                        data.PBSingleGrowGiftProcess obj1 = list[i];
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(obj1, dest);
                        WritePBSingleGrowGiftProcess(obj1, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
            }
            ProtoWriter.AppendExtensionData((IExtensible)tmp, dest);
        }
    }
    /// <summary>
    /// Field 1 is decoded as a run of nested PBSingleGrowGiftProcess messages. Anything else is
    /// kept as extension data.
    /// </summary>
    protected static object ReadPBGrowGiftProcess(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) { obj = new data.PBGrowGiftProcess(); ProtoReader.NoteObject(obj, source); }
                        data.PBGrowGiftProcess actual = (data.PBGrowGiftProcess)obj;
                        // When processes already holds a list, new entries are appended after its
                        // existing items.
                        List<data.PBSingleGrowGiftProcess> list = actual.processes ?? new List<data.PBSingleGrowGiftProcess>();
                        int field = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each element gets a new object from ReadPBSingleGrowGiftProcess
                            // because null is passed in.
                            data.PBSingleGrowGiftProcess item = (data.PBSingleGrowGiftProcess)ReadPBSingleGrowGiftProcess(null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    if (obj == null) { obj = new data.PBGrowGiftProcess(); ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { obj = new data.PBGrowGiftProcess(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Writes the ids unpacked, one field-1 header per value, so [5, 7] becomes two separate varint
    /// fields. Unlike the scalar fields elsewhere, a 0 inside the list is still written.
    /// </summary>
    protected static void WritePBHaveBuyGiftIds(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(data.PBHaveBuyGiftIds)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBHaveBuyGiftIds), obj.GetType());
        {
            data.PBHaveBuyGiftIds tmp = (data.PBHaveBuyGiftIds)obj;
            {
                List<uint> list = tmp.have_buy_gift_id;
                if (list != null) for (int i = 0, count = list.Count; i < count; i++)
                    {
                        uint val = list[i];
                        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                        ProtoWriter.WriteUInt32(val, dest);
                    }
            }
            ProtoWriter.AppendExtensionData((IExtensible)tmp, dest);
        }
    }
    protected static object ReadPBHaveBuyGiftIds(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) { obj = new data.PBHaveBuyGiftIds(); ProtoReader.NoteObject(obj, source); }
                        data.PBHaveBuyGiftIds actual = (data.PBHaveBuyGiftIds)obj;
                        List<uint> list = actual.have_buy_gift_id ?? new List<uint>();
                        // Both encodings are accepted. A String wire type means a packed,
                        // length-delimited block holding many varints; otherwise each value
                        // arrives as its own varint field, as WritePBHaveBuyGiftIds produces.
                        if (source.WireType == WireType.String)
                        {
                            // HasSubValue keeps returning true until the packed block's bytes are
                            // used up. A block holding [5, 7] therefore adds two ids before
                            // EndSubItem closes it.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source)) list.Add(source.ReadUInt32());
                            ProtoReader.EndSubItem(token, source);
                        }
                        else
                        {
                            // In the unpacked form, consecutive field-1 headers are read in one
                            // run. Values are appended to have_buy_gift_id when that list already
                            // exists.
                            int field = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadUInt32());
                            } while (source.TryReadFieldHeader(field));
                        }
                        break;
                    }
                default:
                    if (obj == null) { obj = new data.PBHaveBuyGiftIds(); ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { obj = new data.PBHaveBuyGiftIds(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Writes the hero's type and id as fields 1 and 2. Each is omitted when 0, so a hero with only
    /// id 12 set yields a single field-2 varint.
    /// </summary>
    protected static void WritePBHero(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(data.PBHero)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBHero), obj.GetType());
        {
            data.PBHero tmp = (data.PBHero)obj;
            {
                uint val = tmp.type;
                if (val != default(uint))
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(val, dest);
                }
            }
            {
                uint val = tmp.id;
                if (val != default(uint))
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(val, dest);
                }
            }
            ProtoWriter.AppendExtensionData((IExtensible)tmp, dest);
        }
    }
    /// <summary>
    /// Reads type and id as unsigned varints. A repeated field number overwrites the earlier value,
    /// and unknown numbers go to extension data.
    /// </summary>
    protected static object ReadPBHero(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) { obj = new data.PBHero(); ProtoReader.NoteObject(obj, source); }
                        var tmp = ((data.PBHero)obj);
                        tmp.type = source.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) { obj = new data.PBHero(); ProtoReader.NoteObject(obj, source); }
                        var tmp = ((data.PBHero)obj);
                        tmp.id = source.ReadUInt32();
                        break;
                    }
                default:
                    if (obj == null) { obj = new data.PBHero(); ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { obj = new data.PBHero(); ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// The only known field is base_warrior, written as a length-delimited field 1 through
    /// WritePBBaseWarrior. A null base_warrior leaves the message holding only whatever extension
    /// data is stored.
    /// </summary>
    protected static void WritePBHeroWarrior(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(data.PBHeroWarrior)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBHeroWarrior), obj.GetType());
        {
            data.PBHeroWarrior tmp = (data.PBHeroWarrior)obj;
            {
                data.PBBaseWarrior val = tmp.base_warrior;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    WritePBBaseWarrior(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Extension data is appended after base_warrior, so unknown fields read earlier go
            // back out unchanged.
            ProtoWriter.AppendExtensionData((IExtensible)tmp, dest);
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
