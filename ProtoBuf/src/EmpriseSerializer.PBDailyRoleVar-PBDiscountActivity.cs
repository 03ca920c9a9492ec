/*
 * Converts the data.PBDailyRoleVar through data.PBDiscountActivity message types to and from
 * protobuf wire format, as static members of a protobuf-net TypeModel. Each Write method first
 * checks the exact runtime type. It then emits each non-default scalar, and each nested or
 * repeated message as a length-prefixed sub-item written by the matching Write method, and ends
 * with any stored extension data. Each Read method loops over field headers until ReadFieldHeader
 * returns 0. It creates its target on first use and dispatches on field number, recursing into
 * nested readers between StartSubItem and EndSubItem. Unknown fields are kept as extension data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Decodes a data.PBDailyRoleVar from the current message or sub-item. When value is non-null,
    /// fields are decoded straight into the caller's object. Otherwise an instance is created the
    /// first time one is needed. The same reference that was filled is returned.
    /// </summary>
    protected static object ReadPBDailyRoleVar(object value, ProtoReader source)
    {
        // num holds the field number of the header just consumed. ReadFieldHeader yields 0 at the
        // end of the message or the current sub-item limit, and that ends the loop.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Unrecognized field numbers break out of the switch and fall through to the
                // extension-data step below. Every known case ends in continue, so it skips that
                // step.
                default:
                    break;
                case 1:
                    {
                        // The instance is created inside each case, so nothing is allocated until
                        // a field is actually seen. NoteObject registers the new object with the
                        // reader before any of its fields are set.
                        if (value == null)
                        {
                            data.PBDailyRoleVar loc_obj = new data.PBDailyRoleVar();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailyRoleVar)value).id = (uint)source.ReadUInt32();
                        // A repeated field 1 simply overwrites id with the later value, so the
                        // last occurrence on the wire wins.
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            data.PBDailyRoleVar loc_obj = new data.PBDailyRoleVar();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailyRoleVar)value).val = (uint)source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            data.PBDailyRoleVar loc_obj = new data.PBDailyRoleVar();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailyRoleVar)value).last_reset_timestamp = (uint)source.ReadUInt32();
                        continue;
                    }
            }
            // Reached only for unrecognized fields. The target must exist before
            // AppendExtensionData can store the raw field on it, so it is created here too if this
            // is the first field seen.
            if (value == null)
            {
                data.PBDailyRoleVar loc_obj = new data.PBDailyRoleVar();
                ProtoReader.NoteObject(loc_obj, source);
                value = loc_obj;
            }
            // Stores the unknown field on the IExtensible object, so a later write through
            // ProtoWriter.AppendExtensionData can emit fields this code does not decode.
            source.AppendExtensionData((IExtensible)value);
        }
        // An empty message, where the header loop is never entered, still returns a fresh
        // registered instance rather than null. List readers that pass null therefore always get
        // an element back.
        if (value == null)
        {
            data.PBDailyRoleVar loc_obj = new data.PBDailyRoleVar();
            ProtoReader.NoteObject(loc_obj, source);
            value = loc_obj;
        }
        return value;
    }

    /// <summary>
    /// Serializes a data.PBDailySale. A null value throws at GetType. Any runtime type other than
    /// exactly data.PBDailySale, including a subclass, goes to ThrowUnexpectedSubtype.
    /// </summary>
    protected static void WritePBDailySale(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBDailySale))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBDailySale), value.GetType());
        }
        // After the exact-type check, the as cast cannot yield null here.
        data.PBDailySale obj = value as data.PBDailySale;
        uint loc_goods_id = (uint)obj.goods_id;
        // Zero is treated as the default and costs no bytes. A goods_id of 7 is written as header
        // byte 0x08 (field 1, varint) followed by 0x07. A reader that sees no field 1 leaves
        // goods_id untouched.
        if (loc_goods_id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_goods_id, dest);
        }
        data.PBLootReward loc_goods = obj.goods;
        // A null goods is omitted entirely. Otherwise it becomes field 2 with wire type String,
        // header byte 0x12, holding a length-prefixed nested message.
        if (loc_goods != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem and EndSubItem must bracket the nested write. The token returned here
            // lets EndSubItem settle the length of whatever WritePBLootReward emitted.
            SubItemToken loc_token_goods = ProtoWriter.StartSubItem(loc_goods, dest);
            WritePBLootReward(loc_goods, dest);
            ProtoWriter.EndSubItem(loc_token_goods, dest);
        }
        uint loc_num_limit = (uint)obj.num_limit;
        if (loc_num_limit != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_num_limit, dest);
        }
        // fake_price and price go out as fields 4 and 5 under the same zero-skip rule. A price of
        // 0 therefore looks the same on the wire as an unset one.
        uint loc_fake_price = (uint)obj.fake_price;
        if (loc_fake_price != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_fake_price, dest);
        }
        uint loc_price = (uint)obj.price;
        if (loc_price != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_price, dest);
        }
        // Written last, after all known fields: any extension data previously captured on this
        // object by a reader.
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Decodes a data.PBDailySale. Scalar fields follow the lazy-creation pattern of
    /// ReadPBDailyRoleVar. Field 2 recurses into ReadPBLootReward for the nested goods message.
    /// </summary>
    protected static object ReadPBDailySale(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    break;
                case 1:
                    {
                        if (value == null)
                        {
                            data.PBDailySale loc_obj = new data.PBDailySale();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailySale)value).goods_id = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            data.PBDailySale loc_obj = new data.PBDailySale();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        // loc_subvalue keeps the already-created sale so the nested result can be
                        // assigned to it after the sub-item is closed.
                        object loc_subvalue = value;
                        // The current goods is passed to ReadPBLootReward: null on the first field
                        // 2, or the instance produced by an earlier field 2 if one was seen.
                        data.PBLootReward loc_loc_goods = (data.PBLootReward)((data.PBDailySale)value).goods;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. ReadPBLootReward's header loop therefore stops at the end of the
                        // nested message, and EndSubItem restores the outer limit.
                        SubItemToken loc_sub_loc_goods = ProtoReader.StartSubItem(source);
                        data.PBLootReward loc_val_loc_goods = (data.PBLootReward)ReadPBLootReward(loc_loc_goods, source);
                        ProtoReader.EndSubItem(loc_sub_loc_goods, source);
                        // Only a non-null result replaces goods, so this step never clears an
                        // existing goods value.
                        if (loc_val_loc_goods != null)
                        {
                            ((data.PBDailySale)loc_subvalue).goods = loc_val_loc_goods;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            data.PBDailySale loc_obj = new data.PBDailySale();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailySale)value).num_limit = (uint)source.ReadUInt32();
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            data.PBDailySale loc_obj = new data.PBDailySale();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailySale)value).fake_price = (uint)source.ReadUInt32();
                        continue;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            data.PBDailySale loc_obj = new data.PBDailySale();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailySale)value).price = (uint)source.ReadUInt32();
                        continue;
                    }
            }
            if (value == null)
            {
                data.PBDailySale loc_obj = new data.PBDailySale();
                ProtoReader.NoteObject(loc_obj, source);
                value = loc_obj;
            }
            source.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            data.PBDailySale loc_obj = new data.PBDailySale();
            ProtoReader.NoteObject(loc_obj, source);
            value = loc_obj;
        }
        return value;
    }

    /// <summary>
    /// Serializes a data.PBDailySaleBoughtInfos. Each element of infos is written as its own
    /// field-1 nested message, followed by timestamp as field 2.
    /// </summary>
    protected static void WritePBDailySaleBoughtInfos(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBDailySaleBoughtInfos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBDailySaleBoughtInfos), value.GetType());
        }
        data.PBDailySaleBoughtInfos obj = value as data.PBDailySaleBoughtInfos;
        List<data.PBUIntPair> loc_infos = obj.infos;
        // A null list and an empty list both produce no bytes for field 1, so a reader cannot tell
        // them apart. A null element is not skipped: it reaches WritePBUIntPair and throws at
        // GetType.
        if (loc_infos != null)
        {
            List<data.PBUIntPair> list = loc_infos;
            foreach (data.PBUIntPair x in list)
            {
                // The header is written once per element. Three pairs therefore yield three
                // separate field-1 entries, each with its own length prefix.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken va = ProtoWriter.StartSubItem(x, dest);
                WritePBUIntPair(x, dest);
                ProtoWriter.EndSubItem(va, dest);
            }
        }
        // timestamp follows the zero-skip rule, so 0 is never written.
        uint loc_timestamp = (uint)obj.timestamp;
        if (loc_timestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_timestamp, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Decodes a data.PBDailySaleBoughtInfos. Field-1 entries are consumed in consecutive runs by
    /// an inner loop, not one per outer iteration.
    /// </summary>
    protected static object ReadPBDailySaleBoughtInfos(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    break;
                case 1:
                    {
                        if (value == null)
                        {
                            data.PBDailySaleBoughtInfos loc_obj = new data.PBDailySaleBoughtInfos();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        // Starts from the object's current infos, or a new List when that is null.
                        // Decoded elements are appended to this local list.
                        List<data.PBUIntPair> loc_infos = ((data.PBDailySaleBoughtInfos)value).infos;
                        if (loc_infos == null)
                        {
                            loc_infos = new List<data.PBUIntPair>();
                        }
                        // Saves the field number for TryReadFieldHeader, which consumes the next
                        // header only when its number matches and otherwise leaves it for the
                        // outer ReadFieldHeader. For headers 1, 1, 2, this loop reads two pairs,
                        // then the outer loop sees 2.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<data.PBUIntPair> list = loc_infos;
                            SubItemToken va = ProtoReader.StartSubItem(source);
                            // Each element is read with a null target, so every entry becomes a
                            // fresh PBUIntPair instead of merging into the previous one.
                            data.PBUIntPair x = (data.PBUIntPair)ReadPBUIntPair(null, source);
                            ProtoReader.EndSubItem(va, source);
                            // Elements are appended in wire order, and duplicates are kept.
                            list.Add(x);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            data.PBDailySaleBoughtInfos loc_obj = new data.PBDailySaleBoughtInfos();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailySaleBoughtInfos)value).timestamp = (uint)source.ReadUInt32();
                        continue;
                    }
            }
            if (value == null)
            {
                data.PBDailySaleBoughtInfos loc_obj = new data.PBDailySaleBoughtInfos();
                ProtoReader.NoteObject(loc_obj, source);
                value = loc_obj;
            }
            source.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            data.PBDailySaleBoughtInfos loc_obj = new data.PBDailySaleBoughtInfos();
            ProtoReader.NoteObject(loc_obj, source);
            value = loc_obj;
        }
        return value;
    }

    /// <summary>
    /// Serializes a data.PBDailySaleListDB. Its only known field is the repeated daily_sale, and
    /// each element is written through WritePBDailySale inside its own sub-item.
    /// </summary>
    protected static void WritePBDailySaleListDB(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBDailySaleListDB))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBDailySaleListDB), value.GetType());
        }
        data.PBDailySaleListDB obj = value as data.PBDailySaleListDB;
        List<data.PBDailySale> loc_daily_sale = obj.daily_sale;
        if (loc_daily_sale != null)
        {
            List<data.PBDailySale> list = loc_daily_sale;
            foreach (data.PBDailySale x in list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken va = ProtoWriter.StartSubItem(x, dest);
                // WritePBDailySale may open its own sub-item for goods, so sub-items nest two deep
                // here. Each EndSubItem closes the most recent StartSubItem.
                WritePBDailySale(x, dest);
                ProtoWriter.EndSubItem(va, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Decodes a data.PBDailySaleListDB. Every field number other than 1 is kept as extension data.
    /// </summary>
    protected static object ReadPBDailySaleListDB(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    break;
                case 1:
                    {
                        if (value == null)
                        {
                            data.PBDailySaleListDB loc_obj = new data.PBDailySaleListDB();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        List<data.PBDailySale> loc_daily_sale = ((data.PBDailySaleListDB)value).daily_sale;
                        if (loc_daily_sale == null)
                        {
                            loc_daily_sale = new List<data.PBDailySale>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<data.PBDailySale> list = loc_daily_sale;
                            SubItemToken va = ProtoReader.StartSubItem(source);
                            // ReadPBDailySale is called with null and always returns an instance,
                            // so x is never null when it is added.
                            data.PBDailySale x = (data.PBDailySale)ReadPBDailySale(null, source);
                            ProtoReader.EndSubItem(va, source);
                            list.Add(x);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            if (value == null)
            {
                data.PBDailySaleListDB loc_obj = new data.PBDailySaleListDB();
                ProtoReader.NoteObject(loc_obj, source);
                value = loc_obj;
            }
            source.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            data.PBDailySaleListDB loc_obj = new data.PBDailySaleListDB();
            ProtoReader.NoteObject(loc_obj, source);
            value = loc_obj;
        }
        return value;
    }

    /// <summary>
    /// Serializes a data.PBDailyTargetInfos: ts_reset as field 1 when non-zero, then each units
    /// element as a field-2 nested message via WritePBDailyTargetUnit.
    /// </summary>
    protected static void WritePBDailyTargetInfos(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBDailyTargetInfos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBDailyTargetInfos), value.GetType());
        }
        data.PBDailyTargetInfos obj = value as data.PBDailyTargetInfos;
        uint loc_ts_reset = (uint)obj.ts_reset;
        if (loc_ts_reset != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_ts_reset, dest);
        }
        List<data.PBDailyTargetUnit> loc_units = obj.units;
        if (loc_units != null)
        {
            List<data.PBDailyTargetUnit> list = loc_units;
            foreach (data.PBDailyTargetUnit x in list)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken va = ProtoWriter.StartSubItem(x, dest);
                WritePBDailyTargetUnit(x, dest);
                ProtoWriter.EndSubItem(va, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Decodes a data.PBDailyTargetInfos. It uses the same run-based list reading as
    /// ReadPBDailySaleBoughtInfos, with ReadPBDailyTargetUnit decoding each element from a null
    /// target.
    /// </summary>
    protected static object ReadPBDailyTargetInfos(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    break;
                case 1:
                    {
                        if (value == null)
                        {
                            data.PBDailyTargetInfos loc_obj = new data.PBDailyTargetInfos();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailyTargetInfos)value).ts_reset = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            data.PBDailyTargetInfos loc_obj = new data.PBDailyTargetInfos();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        List<data.PBDailyTargetUnit> loc_units = ((data.PBDailyTargetInfos)value).units;
                        if (loc_units == null)
                        {
                            loc_units = new List<data.PBDailyTargetUnit>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<data.PBDailyTargetUnit> list = loc_units;
                            SubItemToken va = ProtoReader.StartSubItem(source);
                            data.PBDailyTargetUnit x = (data.PBDailyTargetUnit)ReadPBDailyTargetUnit(null, source);
                            ProtoReader.EndSubItem(va, source);
                            list.Add(x);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            if (value == null)
            {
                data.PBDailyTargetInfos loc_obj = new data.PBDailyTargetInfos();
                ProtoReader.NoteObject(loc_obj, source);
                value = loc_obj;
            }
            source.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            data.PBDailyTargetInfos loc_obj = new data.PBDailyTargetInfos();
            ProtoReader.NoteObject(loc_obj, source);
            value = loc_obj;
        }
        return value;
    }

    /// <summary>
    /// Serializes a data.PBDailyTargetUnit: type and done_times as varint fields 1 and 2 when
    /// non-zero, and rewarded as field 3.
    /// </summary>
    protected static void WritePBDailyTargetUnit(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBDailyTargetUnit))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBDailyTargetUnit), value.GetType());
        }
        data.PBDailyTargetUnit obj = value as data.PBDailyTargetUnit;
        uint loc_type = (uint)obj.type;
        if (loc_type != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_type, dest);
        }
        uint loc_done_times = (uint)obj.done_times;
        if (loc_done_times != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_done_times, dest);
        }
        bool loc_rewarded = (bool)obj.rewarded;
        // false is the default and is omitted. true is encoded as header byte 0x18 (field 3,
        // varint) followed by 0x01.
        if (loc_rewarded)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(loc_rewarded, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Decodes a data.PBDailyTargetUnit. Fields 1 and 2 are read as unsigned varints, and field 3
    /// is read through ReadBoolean.
    /// </summary>
    protected static object ReadPBDailyTargetUnit(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    break;
                case 1:
                    {
                        if (value == null)
                        {
                            data.PBDailyTargetUnit loc_obj = new data.PBDailyTargetUnit();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailyTargetUnit)value).type = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            data.PBDailyTargetUnit loc_obj = new data.PBDailyTargetUnit();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailyTargetUnit)value).done_times = (uint)source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            data.PBDailyTargetUnit loc_obj = new data.PBDailyTargetUnit();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailyTargetUnit)value).rewarded = (bool)source.ReadBoolean();
                        continue;
                    }
            }
            if (value == null)
            {
                data.PBDailyTargetUnit loc_obj = new data.PBDailyTargetUnit();
                ProtoReader.NoteObject(loc_obj, source);
                value = loc_obj;
            }
            source.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            data.PBDailyTargetUnit loc_obj = new data.PBDailyTargetUnit();
            ProtoReader.NoteObject(loc_obj, source);
            value = loc_obj;
        }
        return value;
    }

    /// <summary>
    /// Serializes a data.PBDailyTimingRecoverVar: id, val and recover_timestamp as varint fields 1
    /// to 3, each omitted when zero.
    /// </summary>
    protected static void WritePBDailyTimingRecoverVar(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBDailyTimingRecoverVar))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBDailyTimingRecoverVar), value.GetType());
        }
        data.PBDailyTimingRecoverVar obj = value as data.PBDailyTimingRecoverVar;
        uint loc_id = (uint)obj.id;
        if (loc_id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_id, dest);
        }
        uint loc_val = (uint)obj.val;
        if (loc_val != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_val, dest);
        }
        uint loc_recover_timestamp = (uint)obj.recover_timestamp;
        if (loc_recover_timestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_recover_timestamp, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Decodes a data.PBDailyTimingRecoverVar. The layout matches ReadPBDailyRoleVar, except that
    /// field 3 lands in recover_timestamp.
    /// </summary>
    protected static object ReadPBDailyTimingRecoverVar(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    break;
                case 1:
                    {
                        if (value == null)
                        {
                            data.PBDailyTimingRecoverVar loc_obj = new data.PBDailyTimingRecoverVar();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailyTimingRecoverVar)value).id = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            data.PBDailyTimingRecoverVar loc_obj = new data.PBDailyTimingRecoverVar();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailyTimingRecoverVar)value).val = (uint)source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            data.PBDailyTimingRecoverVar loc_obj = new data.PBDailyTimingRecoverVar();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDailyTimingRecoverVar)value).recover_timestamp = (uint)source.ReadUInt32();
                        continue;
                    }
            }
            if (value == null)
            {
                data.PBDailyTimingRecoverVar loc_obj = new data.PBDailyTimingRecoverVar();
                ProtoReader.NoteObject(loc_obj, source);
                value = loc_obj;
            }
            source.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            data.PBDailyTimingRecoverVar loc_obj = new data.PBDailyTimingRecoverVar();
            ProtoReader.NoteObject(loc_obj, source);
            value = loc_obj;
        }
        return value;
    }

    /// <summary>
    /// Serializes a data.PBDefender. The field numbers are sparse (1, 2, 10, 20, 21, 31 to 35) and
    /// must equal the case labels in ReadPBDefender. A number used on only one side is treated as
    /// unknown by the reader and kept as extension data.
    /// </summary>
    protected static void WritePBDefender(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBDefender))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBDefender), value.GetType());
        }
        data.PBDefender obj = value as data.PBDefender;
        uint loc_camp = (uint)obj.camp;
        if (loc_camp != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_camp, dest);
        }
        uint loc_pos = (uint)obj.pos;
        if (loc_pos != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_pos, dest);
        }
        uint loc_skill = (uint)obj.skill;
        if (loc_skill != 0)
        {
            // Field 10 with varint type still fits a one-byte header, 0x50.
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_skill, dest);
        }
        uint loc_hurt = (uint)obj.hurt;
        if (loc_hurt != 0)
        {
            // From field 16 upward, the header itself needs two bytes. Field 20 as a varint is
            // 160, written 0xA0 0x01, and field 21 is 0xA8 0x01.
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_hurt, dest);
        }
        uint loc_recover = (uint)obj.recover;
        if (loc_recover != 0)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(loc_recover, dest);
        }
        // dodge, crit and shove, like immue_status further down, are written only when true, so
        // false and absent read back alike.
        bool loc_dodge = (bool)obj.dodge;
        if (loc_dodge)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(loc_dodge, dest);
        }
        bool loc_crit = (bool)obj.crit;
        if (loc_crit)
        {
            ProtoWriter.WriteFieldHeader(32, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(loc_crit, dest);
        }
        bool loc_shove = (bool)obj.shove;
        if (loc_shove)
        {
            ProtoWriter.WriteFieldHeader(33, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(loc_shove, dest);
        }
        // status is written unpacked, with one header per value. For [3, 5] the bytes are 0x90
        // 0x02 0x03 0x90 0x02 0x05, because field 34 with varint type is 272 and needs two bytes.
        // A null list and an empty list both write nothing.
        List<uint> loc_status = obj.status;
        if (loc_status != null)
        {
            List<uint> list = loc_status;
            foreach (uint x in list)
            {
                ProtoWriter.WriteFieldHeader(34, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(x, dest);
            }
        }
        bool loc_immue_status = (bool)obj.immue_status;
        if (loc_immue_status)
        {
            ProtoWriter.WriteFieldHeader(35, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(loc_immue_status, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Decodes a data.PBDefender. Scalar cases follow the lazy-creation pattern. Field 34 accepts
    /// both the unpacked form that WritePBDefender emits and the packed form.
    /// </summary>
    protected static object ReadPBDefender(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    break;
                case 1:
                    {
                        if (value == null)
                        {
                            data.PBDefender loc_obj = new data.PBDefender();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDefender)value).camp = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            data.PBDefender loc_obj = new data.PBDefender();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDefender)value).pos = (uint)source.ReadUInt32();
                        continue;
                    }
                case 10:
                    {
                        if (value == null)
                        {
                            data.PBDefender loc_obj = new data.PBDefender();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDefender)value).skill = (uint)source.ReadUInt32();
                        continue;
                    }
                case 20:
                    {
                        if (value == null)
                        {
                            data.PBDefender loc_obj = new data.PBDefender();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDefender)value).hurt = (uint)source.ReadUInt32();
                        continue;
                    }
                case 21:
                    {
                        if (value == null)
                        {
                            data.PBDefender loc_obj = new data.PBDefender();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDefender)value).recover = (uint)source.ReadUInt32();
                        continue;
                    }
                case 31:
                    {
                        if (value == null)
                        {
                            data.PBDefender loc_obj = new data.PBDefender();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDefender)value).dodge = (bool)source.ReadBoolean();
                        continue;
                    }
                case 32:
                    {
                        if (value == null)
                        {
                            data.PBDefender loc_obj = new data.PBDefender();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDefender)value).crit = (bool)source.ReadBoolean();
                        continue;
                    }
                case 33:
                    {
                        if (value == null)
                        {
                            data.PBDefender loc_obj = new data.PBDefender();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDefender)value).shove = (bool)source.ReadBoolean();
                        continue;
                    }
                case 34:
                    {
                        if (value == null)
                        {
                            data.PBDefender loc_obj = new data.PBDefender();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        // Starts from the object's current status, or a new list when that is
                        // null. Decoded values are appended to this local list.
                        List<uint> loc_status = ((data.PBDefender)value).status;
                        if (loc_status == null)
                        {
                            loc_status = new List<uint>();
                        }
                        // A non-String wire type means one value per header. Consecutive field-34
                        // entries are then consumed as a run through TryReadFieldHeader, as with
                        // the message lists.
                        if (source.WireType != WireType.String)
                        {
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                loc_status.Add((uint)source.ReadUInt32());
                            } while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // WireType.String means a packed block: a single length prefix
                            // followed by back-to-back varints. For 0x92 0x02 0x02 0x03 0x05, the
                            // header is 274, the length is 2, and the values are 3 and 5.
                            // HasSubValue stays true until both payload bytes are consumed.
                            SubItemToken va = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                loc_status.Add((uint)source.ReadUInt32());
                            }
                            // EndSubItem must run even when the packed block is empty, so the
                            // reader returns to the enclosing message's limit before the next
                            // header is read.
                            ProtoReader.EndSubItem(va, source);
                        }
                        continue;
                    }
                case 35:
                    {
                        if (value == null)
                        {
                            data.PBDefender loc_obj = new data.PBDefender();
                            ProtoReader.NoteObject(loc_obj, source);
                            value = loc_obj;
                        }
                        ((data.PBDefender)value).immue_status = (bool)source.ReadBoolean();
                        continue;
                    }
            }
            if (value == null)
            {
                data.PBDefender loc_obj = new data.PBDefender();
                ProtoReader.NoteObject(loc_obj, source);
                value = loc_obj;
            }
            source.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            data.PBDefender loc_obj = new data.PBDefender();
            ProtoReader.NoteObject(loc_obj, source);
            value = loc_obj;
        }
        return value;
    }

    /// <summary>
    /// Serializes a data.PBDiscountActivity: base_activity as nested field 1 via
    /// WritePBBaseActivity, then each primitives element as nested field 11 via
    /// WritePBDiscountActivityPrimitive.
    /// </summary>
    protected static void WritePBDiscountActivity(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBDiscountActivity))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBDiscountActivity), value.GetType());
        }
        data.PBDiscountActivity obj = value as data.PBDiscountActivity;
        data.PBBaseActivity loc_base_activity = obj.base_activity;
        // A null base_activity is left out, so nothing for field 1 appears on the wire.
        if (loc_base_activity != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken loc_token_base_activity = ProtoWriter.StartSubItem(loc_base_activity, dest);
            WritePBBaseActivity(loc_base_activity, dest);
            ProtoWriter.EndSubItem(loc_token_base_activity, dest);
        }
        List<data.PBDiscountActivityPrimitive> loc_primitives = obj.primitives;
        if (loc_primitives != null)
        {
            List<data.PBDiscountActivityPrimitive> list = loc_primitives;
            foreach (data.PBDiscountActivityPrimitive x in list)
            {
                // Field 11 with wire type String is the single header byte 0x5A. It is repeated
                // before every primitive, each wrapped in its own length-prefixed sub-item.
                ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
                SubItemToken var_token_loc_primitives = ProtoWriter.StartSubItem(x, dest);
                WritePBDiscountActivityPrimitive(x, dest);
                ProtoWriter.EndSubItem(var_token_loc_primitives, dest);
            }
        }
        // Extension data follows the primitives, as in every other writer here, so unknown fields
        // always come after the known ones.
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }
}
