public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    
    /// <summary>
    /// Decodes one data.PBLevelSaleBoughtInfos from the reader, either filling the instance passed
    /// in or creating one when value is null. Field 1 holds the uint levels, and every other field
    /// number is kept as extension data. The loop runs until ReadFieldHeader returns 0, which marks
    /// the end of the current message or sub-item. The result is never null: an input with no
    /// fields still yields a fresh instance.
    /// </summary>
    protected static object ReadPBLevelSaleBoughtInfos(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader both advances to the next tag and returns its field number, so each case
        // must consume its own payload before the loop asks again. The break statements inside the
        // switch leave only the switch, not this loop.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        // The object is created only when the first field arrives, so a caller
                        // that passes an existing instance gets its fields merged rather than
                        // replaced.
                        if (value == null)
                        {
                            value = new data.PBLevelSaleBoughtInfos();
                            // NoteObject registers the new instance with the reader as soon as it
                            // is created, before any of its content is read.
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // When levels is null, a new list is used here and the decoded values are
                        // appended to it.
                        var list = ((data.PBLevelSaleBoughtInfos)value).levels ?? new System.Collections.Generic.List<uint>();
                        // Field 1 may arrive packed or unpacked. Packed means one length-delimited
                        // block of varints: levels 3 and 300 come as tag 0x0A, length 3, then
                        // bytes 03 and AC 02. Unpacked means each value carries its own varint tag
                        // 0x08.
                        if (source.WireType == ProtoBuf.WireType.String)
                        {
                            var subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue returns true while bytes remain inside the packed block,
                            // so the loop stops exactly at the block's declared length.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                list.Add((uint)source.ReadUInt32());
                            // EndSubItem closes the packed block so the outer loop resumes at the
                            // byte after it.
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        }
                        else
                        {
                            // The field number is captured so TryReadFieldHeader can tell whether
                            // the next tag repeats field 1. If it does, that tag is consumed and
                            // one more value is read. If not, the tag is left for the outer loop.
                            var fieldNumber = source.FieldNumber;
                            do
                            {
#pragma warning disable CS8604 // Possible null reference argument.
                                list.Add((uint)source.ReadUInt32());
#pragma warning restore CS8604 // Possible null reference argument.
                            } while (source.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    }
                // Any field number not handled above is not rejected. AppendExtensionData stores
                // its raw bytes on the object, which must implement ProtoBuf.IExtensible or the
                // cast fails.
                default:
                    if (value == null)
                    {
                        value = new data.PBLevelSaleBoughtInfos();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);break;
            }
        // This is reached with value still null only when the message had no fields at all, for
        // example a zero-length sub-item.
        if (value == null)
        {
            value = new data.PBLevelSaleBoughtInfos();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    
    /// <summary>
    /// Encodes a data.PBLevelSaleListDB. Each level_sales entry becomes its own field 1, written as
    /// a length-prefixed nested message. Any stored extension data is written after that.
    /// </summary>
    protected static void WritePBLevelSaleListDB(object value, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived type fails this check and goes to
        // ThrowUnexpectedSubtype instead of being written as its base.
        if (value.GetType() != typeof(data.PBLevelSaleListDB))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBLevelSaleListDB), value.GetType());
        }
        var obj = (value as data.PBLevelSaleListDB);
        var collection = obj.level_sales;
        // A null list and an empty list both produce no bytes for field 1. The reader cannot tell
        // them apart.
        if (collection != null)
        {
            foreach (var item in collection)
            {
                // Tag for field 1 with wire type String is (1 << 3) | 2 = 0x0A. It is written
                // again for each element, which is the unpacked repeated layout.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-prefixed region for the nested message. EndSubItem
                // then finalizes its length, so the two calls must always be paired around the
                // nested write.
                var token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                WritePBLevelSale(item, dest); // level_sales
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Unknown fields kept by the matching reader are written back here, so a read followed by
        // a write preserves fields this code does not know about.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Decodes a data.PBLevelSaleListDB. Each field 1 entry is a nested data.PBLevelSale decoded by
    /// ReadPBLevelSale, and other fields go to extension data.
    /// </summary>
    protected static object ReadPBLevelSaleListDB(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new data.PBLevelSaleListDB();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var list = ((data.PBLevelSaleListDB)value).level_sales ?? new System.Collections.Generic.List<data.PBLevelSale>();
                        // Consecutive field 1 entries are consumed in this inner loop. A field 1
                        // that appears after some other field re-enters case 1 through the outer
                        // loop instead.
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var list2 = list;
                            // StartSubItem limits the reader to the nested message's length, so
                            // ReadPBLevelSale sees end-of-message at that boundary rather than at
                            // the end of the whole stream.
                            var subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes each element a new instance, so entries never
                            // merge into one another.
                            var pBLevelSale = (data.PBLevelSale)ReadPBLevelSale(null, source); // level_sales
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            list2.Add(pBLevelSale);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    if (value == null)
                    {
                        value = new data.PBLevelSaleListDB();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);break;
            }
        if (value == null)
        {
            value = new data.PBLevelSaleListDB();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    
    /// <summary>
    /// Encodes a data.PBLimitedIntRoleVar as up to three varint fields: id as field 1, val as field
    /// 2 and limit as field 3, always in that order.
    /// </summary>
    protected static void WritePBLimitedIntRoleVar(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBLimitedIntRoleVar))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBLimitedIntRoleVar), value.GetType());
        }
        var obj = (value as data.PBLimitedIntRoleVar);
        // A zero value is skipped entirely. With id 0, val 5 and limit 0, the output is tag 0x10
        // followed by 05 and nothing else. The reader then leaves id and limit at their defaults,
        // which are 0.
        uint num = (uint)obj.id;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        }
        else
        {
        }
        uint num2 = (uint)obj.val;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, dest);
        }
        else
        {
        }
        uint num3 = (uint)obj.limit;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num3, dest);
        }
        else
        {
        }
        // Extension data goes after the known fields. Order does not affect decoding, since the
        // reader dispatches on field number.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Decodes a data.PBLimitedIntRoleVar by assigning each varint field to id, val or limit. A
    /// repeated field number overwrites the earlier value, so the last occurrence wins.
    /// </summary>
    protected static object ReadPBLimitedIntRoleVar(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitedIntRoleVar();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLimitedIntRoleVar)value).id = (uint)source.ReadUInt32();
                        // Here continue and break act the same, since both return to the next
                        // ReadFieldHeader call.
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitedIntRoleVar();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLimitedIntRoleVar)value).val = (uint)source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitedIntRoleVar();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLimitedIntRoleVar)value).limit = (uint)source.ReadUInt32();
                        continue;
                    }
                default:
                    if (value == null)
                    {
                        value = new data.PBLimitedIntRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);break;
            }
        if (value == null)
        {
            value = new data.PBLimitedIntRoleVar();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    
    /// <summary>
    /// Encodes a data.PBLimitTimeCostCfgDB. Each day_reward element is written as a nested field 1
    /// message. After that come global_money, global_loot_id, start_time and end_time as varint
    /// fields 2 to 5, each left out when zero.
    /// </summary>
    protected static void WritePBLimitTimeCostCfgDB(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBLimitTimeCostCfgDB))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBLimitTimeCostCfgDB), value.GetType());
        }
        var obj = (value as data.PBLimitTimeCostCfgDB);
        // All day_reward entries are written before the scalar fields. The reader does not depend
        // on this order.
        var collection = obj.day_reward;
        if (collection != null)
        {
            foreach (var item in collection)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                var token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                WritePBLimitTimeDayCfgDB(item, dest); // day_reward
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // For example, a global_money of 300 is written as tag 0x10 followed by the varint AC 02.
        uint num = (uint)obj.global_money;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        }
        else
        {
        }
        uint num2 = (uint)obj.global_loot_id;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, dest);
        }
        else
        {
        }
        uint num3 = (uint)obj.start_time;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num3, dest);
        }
        else
        {
        }
        uint num4 = (uint)obj.end_time;
        if (num4 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num4, dest);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Decodes a data.PBLimitTimeCostCfgDB, mirroring the writer above. Field 1 collects nested day
    /// entries, fields 2 to 5 set the uint scalars, and other fields are kept as extension data.
    /// </summary>
    protected static object ReadPBLimitTimeCostCfgDB(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitTimeCostCfgDB();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var list = ((data.PBLimitTimeCostCfgDB)value).day_reward ?? new System.Collections.Generic.List<data.PBLimitTimeDayCfgDB>();
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var list2 = list;
                            var subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each day entry is decoded from scratch by ReadPBLimitTimeDayCfgDB
                            // inside its own sub-item window.
                            var pBLimitTimeDayCfgDB = (data.PBLimitTimeDayCfgDB)ReadPBLimitTimeDayCfgDB(null, source); // day_reward
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            list2.Add(pBLimitTimeDayCfgDB);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitTimeCostCfgDB();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLimitTimeCostCfgDB)value).global_money = (uint)source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitTimeCostCfgDB();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLimitTimeCostCfgDB)value).global_loot_id = (uint)source.ReadUInt32();
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitTimeCostCfgDB();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLimitTimeCostCfgDB)value).start_time = (uint)source.ReadUInt32();
                        continue;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitTimeCostCfgDB();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLimitTimeCostCfgDB)value).end_time = (uint)source.ReadUInt32();
                        continue;
                    }
                default:
                    if (value == null)
                    {
                        value = new data.PBLimitTimeCostCfgDB();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);break;
            }
        if (value == null)
        {
            value = new data.PBLimitTimeCostCfgDB();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    
    /// <summary>
    /// Encodes a data.PBLimitTimeDayCfgDB, whose only known content is the day_reward_cfg list.
    /// Each element is written through WritePBUIntPair as a nested field 1 message.
    /// </summary>
    protected static void WritePBLimitTimeDayCfgDB(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBLimitTimeDayCfgDB))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBLimitTimeDayCfgDB), value.GetType());
        }
        var obj = (value as data.PBLimitTimeDayCfgDB);
        var collection = obj.day_reward_cfg;
        if (collection != null)
        {
            foreach (var item in collection)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                var token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                WritePBUIntPair(item, dest); // day_reward_cfg
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Decodes a data.PBLimitTimeDayCfgDB. Each field 1 entry is a nested data.PBUIntPair appended
    /// in wire order, so element order matches the order written.
    /// </summary>
    protected static object ReadPBLimitTimeDayCfgDB(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitTimeDayCfgDB();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var list = ((data.PBLimitTimeDayCfgDB)value).day_reward_cfg ?? new System.Collections.Generic.List<data.PBUIntPair>();
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var list2 = list;
                            var subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                            // ReadPBUIntPair receives null, so it creates a new pair for each
                            // element.
                            var pBUIntPair = (data.PBUIntPair)ReadPBUIntPair(null, source); // day_reward_cfg
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            list2.Add(pBUIntPair);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    if (value == null)
                    {
                        value = new data.PBLimitTimeDayCfgDB();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);break;
            }
        if (value == null)
        {
            value = new data.PBLimitTimeDayCfgDB();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    
    /// <summary>
    /// Encodes a data.PBLimitTimePersonDB as four optional varint fields: day_cost_money,
    /// day_refresh_time, sum_cost_money and first_refresh_time as fields 1 to 4. Zero values are
    /// omitted.
    /// </summary>
    protected static void WritePBLimitTimePersonDB(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBLimitTimePersonDB))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBLimitTimePersonDB), value.GetType());
        }
        var obj = (value as data.PBLimitTimePersonDB);
        // An object with all four values at zero and no extension data encodes to zero bytes.
        // Reading those zero bytes back still yields a new instance.
        uint num = (uint)obj.day_cost_money;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        }
        else
        {
        }
        uint num2 = (uint)obj.day_refresh_time;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, dest);
        }
        else
        {
        }
        uint num3 = (uint)obj.sum_cost_money;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num3, dest);
        }
        else
        {
        }
        uint num4 = (uint)obj.first_refresh_time;
        if (num4 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num4, dest);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Decodes a data.PBLimitTimePersonDB. Each of fields 1 to 4 is read as a uint32 varint into
    /// its matching property, and everything else goes to extension data.
    /// </summary>
    protected static object ReadPBLimitTimePersonDB(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitTimePersonDB();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLimitTimePersonDB)value).day_cost_money = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitTimePersonDB();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLimitTimePersonDB)value).day_refresh_time = (uint)source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitTimePersonDB();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLimitTimePersonDB)value).sum_cost_money = (uint)source.ReadUInt32();
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            value = new data.PBLimitTimePersonDB();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLimitTimePersonDB)value).first_refresh_time = (uint)source.ReadUInt32();
                        continue;
                    }
                default:
                    if (value == null)
                    {
                        value = new data.PBLimitTimePersonDB();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);break;
            }
        if (value == null)
        {
            value = new data.PBLimitTimePersonDB();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    
    /// <summary>
    /// Encodes a data.PBLoginActivity. An optional base_activity is written as field 1. Then come
    /// repeated rewards (11), reward_descs strings (12), infos (21) and role_rewards (31), each
    /// element with its own tag, followed by extension data.
    /// </summary>
    protected static void WritePBLoginActivity(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBLoginActivity))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBLoginActivity), value.GetType());
        }
        var obj = (value as data.PBLoginActivity);
        // A null base_activity is left out, and nothing on the wire marks that it was absent.
        var obj2 = obj.base_activity;
        if (obj2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            var token = ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
            WritePBBaseActivity(obj2, dest); // base_activity
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        var collection = obj.rewards;
        if (collection != null)
        {
            foreach (var item in collection)
            {
                // Field 11 with wire type String gives tag (11 << 3) | 2 = 90. That is below 128,
                // so it takes one byte. Fields 21 and 31 give 170 and 250, which take two varint
                // bytes each.
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                var token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                WritePBLootReward(item, dest); // rewards
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        var collection2 = obj.reward_descs;
        if (collection2 != null)
        {
            foreach (var item2 in collection2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
                // Strings are written as a single length-delimited value under their tag, with no
                // StartSubItem or EndSubItem needed.
                ProtoBuf.ProtoWriter.WriteString(item2, dest);
            }
        }
        var collection3 = obj.infos;
        if (collection3 != null)
        {
            foreach (var item3 in collection3)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest);
                var token = ProtoBuf.ProtoWriter.StartSubItem(item3, dest);
                WritePBLoginActivityInfo(item3, dest); // infos
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        var collection4 = obj.role_rewards;
        if (collection4 != null)
        {
            foreach (var item4 in collection4)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.String, dest);
                var token = ProtoBuf.ProtoWriter.StartSubItem(item4, dest);
                // Each role_rewards element is written by WritePBLoginActivityRewards. That method
                // writes a role_id and its own nested list of rewards, so the loot reward format
                // can appear at two levels of nesting.
                WritePBLoginActivityRewards(item4, dest); // role_rewards
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Decodes a data.PBLoginActivity. Field 1 merges into the existing base_activity, fields 11,
    /// 21 and 31 collect nested messages, field 12 collects strings, and any other field is kept as
    /// extension data.
    /// </summary>
    protected static object ReadPBLoginActivity(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new data.PBLoginActivity();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // The target object is captured before decoding the nested message, so the
                        // result can be assigned back after EndSubItem.
                        var obj = value;
                        var val = ((data.PBLoginActivity)value).base_activity;
                        var subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The current base_activity is passed in instead of null. A second field 1
                        // in the stream therefore merges into the first rather than replacing it.
                        var pBBaseActivity = (data.PBBaseActivity)ReadPBBaseActivity(val, source); // base_activity
                        ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        // Only a non-null result is stored, so an existing base_activity is never
                        // cleared by this step.
                        if (pBBaseActivity != null)
                        {
                            ((data.PBLoginActivity)obj).base_activity = pBBaseActivity;
                        }
                        else
                        {
                        }
                        break;
                    }
                case 11:
                    {
                        if (value == null)
                        {
                            value = new data.PBLoginActivity();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Rewards are decoded with a null starting value, so each PBLootReward in
                        // the list is a separate object.
                        var list = ((data.PBLoginActivity)value).rewards ?? new System.Collections.Generic.List<data.PBLootReward>();
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var list2 = list;
                            var subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                            var pBLootReward = (data.PBLootReward)ReadPBLootReward(null, source); // rewards
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            list2.Add(pBLootReward);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 12:
                    {
                        if (value == null)
                        {
                            value = new data.PBLoginActivity();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Each consecutive field 12 entry is read as one string and appended to
                        // list3 in wire order.
                        var list3 = ((data.PBLoginActivity)value).reward_descs ?? new System.Collections.Generic.List<string>();
                        var fieldNumber2 = source.FieldNumber;
                        do
                        {
                            // ReadString consumes the length prefix and the UTF-8 bytes of one
                            // entry.
                            list3.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(fieldNumber2));
                        break;
                    }
                case 21:
                    {
                        if (value == null)
                        {
                            value = new data.PBLoginActivity();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var list4 = ((data.PBLoginActivity)value).infos ?? new System.Collections.Generic.List<data.PBLoginActivityInfo>();
                        var fieldNumber3 = source.FieldNumber;
                        do
                        {
                            var list5 = list4;
                            var subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                            var pBLoginActivityInfo = (data.PBLoginActivityInfo)ReadPBLoginActivityInfo(null, source); // infos
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            list5.Add(pBLoginActivityInfo);
                        } while (source.TryReadFieldHeader(fieldNumber3));
                        break;
                    }
                case 31:
                    {
                        if (value == null)
                        {
                            value = new data.PBLoginActivity();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // For role_rewards, each nested message is read by
                        // ReadPBLoginActivityRewards with its own sub-item limits.
                        var list6 = ((data.PBLoginActivity)value).role_rewards ?? new System.Collections.Generic.List<data.PBLoginActivityRewards>();
                        var fieldNumber4 = source.FieldNumber;
                        do
                        {
                            var list7 = list6;
                            var subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                            var pBLoginActivityRewards = (data.PBLoginActivityRewards)ReadPBLoginActivityRewards(null, source); // role_rewards
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            list7.Add(pBLoginActivityRewards);
                        } while (source.TryReadFieldHeader(fieldNumber4));
                        break;
                    }
                default:
                    if (value == null)
                    {
                        value = new data.PBLoginActivity();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);break;
            }
        if (value == null)
        {
            value = new data.PBLoginActivity();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    
    /// <summary>
    /// Encodes a data.PBLoginActivityInfo as up to three uint32 varints: role_id, login_days and
    /// last_timestamp as fields 1 to 3, each left out when zero.
    /// </summary>
    protected static void WritePBLoginActivityInfo(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(data.PBLoginActivityInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBLoginActivityInfo), value.GetType());
        }
        var obj = (value as data.PBLoginActivityInfo);
        uint num = (uint)obj.role_id;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        }
        else
        {
        }
        uint num2 = (uint)obj.login_days;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, dest);
        }
        else
        {
        }
        // last_timestamp is cast to uint and written as a varint, so a large value such as
        // 1,000,000,000 takes five bytes.
        uint num3 = (uint)obj.last_timestamp;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num3, dest);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Decodes a data.PBLoginActivityInfo by assigning fields 1 to 3 to role_id, login_days and
    /// last_timestamp. If a field is absent, the property keeps its current value.
    /// </summary>
    protected static object ReadPBLoginActivityInfo(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new data.PBLoginActivityInfo();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLoginActivityInfo)value).role_id = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new data.PBLoginActivityInfo();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLoginActivityInfo)value).login_days = (uint)source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new data.PBLoginActivityInfo();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        ((data.PBLoginActivityInfo)value).last_timestamp = (uint)source.ReadUInt32();
                        continue;
                    }
                default:
                    if (value == null)
                    {
                        value = new data.PBLoginActivityInfo();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);break;
            }
        if (value == null)
        {
            value = new data.PBLoginActivityInfo();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Encodes a data.PBLoginActivityRewards. It writes role_id as a varint field 1 when it is not
    /// zero, then each reward as a nested field 2 message through WritePBLootReward, and then
    /// extension data.
    /// </summary>
    protected static void WritePBLoginActivityRewards(object value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(data.PBLoginActivityRewards))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBLoginActivityRewards), value.GetType());
        }
        var obj = (value as data.PBLoginActivityRewards);
        uint num = (uint)obj.role_id;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        }
        else
        {
        }
        // Rewards are written after role_id, and a null list contributes no field 2 entries at
        // all.
        var collection = obj.rewards;
        if (collection != null)
        {
            foreach (var item in collection)
            {
                // Field 2 with wire type String gives tag (2 << 3) | 2 = 0x12, repeated before
                // every reward element.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                var token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                WritePBLootReward(item, dest); // rewards
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
