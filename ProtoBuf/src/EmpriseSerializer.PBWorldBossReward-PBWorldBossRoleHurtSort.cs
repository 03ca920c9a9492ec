/*
 * Reads and writes a family of world-boss reward messages in the protobuf wire format, with one
 * static Write and one Read method per message type inside a partial TypeModel. Writers emit each
 * non-default scalar as a varint field. They emit each nested message as a length-delimited field
 * between StartSubItem and EndSubItem, calling the matching writer for its body. Readers loop over
 * field headers, dispatch on the field number, call the matching reader for nested messages, and
 * pass unknown fields to the object's extension data. The Write and Read methods for a type must
 * agree on field numbers; for example, field 3 of PBWorldBossRewardAllInfoDB carries its infos
 * entries in both directions.
 */
#pragma warning disable 1591

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Fills a PBWorldBossReward from the reader and returns it, merging into value when the
        /// caller passes an existing instance. It creates a new instance when value is null. Field
        /// 1 sets last_hurt_lootid and field 2 sets top_10_reward_lootid. Any other field number
        /// goes to extension data, and a later occurrence of the same field overwrites an earlier
        /// one.
        /// </summary>
        protected static object ReadPBWorldBossReward(object value, ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns zero once the message, or the current sub-item, has no more
            // fields, so the loop ends at the right boundary for nested reads as well as top-level
            // reads.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created only when the first field arrives, and NoteObject
                        // registers it with the reader straight away. This keeps the reader's
                        // record of objects in the same order as the objects are created.
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossReward();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossReward)value).last_hurt_lootid = reader.ReadUInt32();
                        // continue jumps back to the header loop, so a recognised field never
                        // reaches the extension-data code below the switch.
                        continue;
                    case 2:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossReward();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossReward)value).top_10_reward_lootid = reader.ReadUInt32();
                        continue;
                }
                // Only field numbers that no case handles reach this point. The object still has
                // to exist before the unknown bytes can be attached to it.
                if(value == null)
                {
                value = new global::data.PBWorldBossReward();
                ProtoReader.NoteObject(value, reader);
                }
                // The cast assumes PBWorldBossReward implements IExtensible; otherwise it throws.
                // The unknown field is kept rather than dropped, so writing the object again can
                // reproduce it.
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
            // An empty message, or an empty sub-item, contains no fields, so the loop never
            // creates an object. This check ensures the caller still gets a default instance
            // instead of null.
            if(value == null)
            {
            value = new global::data.PBWorldBossReward();
            ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
        /// <summary>
        /// Writes the fields of a PBWorldBossRewardAllInfoDB in field-number order. minid, maxid
        /// and last_hurt_role_id are written as varints and skipped when zero. Each entry of infos
        /// and top10info is written as a nested message, and stored extension data is appended
        /// last.
        /// </summary>
        protected static void WritePBWorldBossRewardAllInfoDB(object value, ProtoWriter writer)
        {
            // Only the exact type is accepted, and a subclass instance throws. The body below
            // writes only the base fields, so fields added by a subclass would otherwise be lost
            // without notice.
            if (((object)value).GetType() != typeof(global::data.PBWorldBossRewardAllInfoDB))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBWorldBossRewardAllInfoDB), ((object)value).GetType());
            global::data.PBWorldBossRewardAllInfoDB obj = (global::data.PBWorldBossRewardAllInfoDB)value;
            uint server_min_nameid = obj.minid;
            // Zero is the default value, so it is left off the wire. The reader leaves an absent
            // field at zero, so a minid of 0 still reads back as 0 without costing any bytes.
            if (server_min_nameid != default(uint))
            {
                // In protobuf, the header is the varint of (field << 3) | wire type. Field 1 with
                // Variant (0) is the single byte 0x08, and a minid of 300 then follows as the
                // varint bytes 0xAC 0x02.
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(server_min_nameid, writer);
            }
            uint server_max_nameid = obj.maxid;
            if (server_max_nameid != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(server_max_nameid, writer);
            }
            global::System.Collections.Generic.List<global::data.PBWorldBossRewardIDInfoDB> infos = obj.infos;
            // A null list and an empty list produce identical output, because in both cases no
            // field 3 is written.
            if (infos != null)
            {
                foreach (global::data.PBWorldBossRewardIDInfoDB infosItem in infos)
                {
                    // Each element gets its own header, so a repeated message is a run of field-3
                    // entries. With wire type String (2), the header byte is (3 << 3) | 2 = 0x1A.
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem returns a token that marks where the element begins, so its
                    // length prefix can be filled in. EndSubItem must receive that same token
                    // after the nested writer finishes, or the length will not match the bytes
                    // written.
                    global::ProtoBuf.SubItemToken infosSubItemToken = ProtoWriter.StartSubItem(infosItem, writer);
                    WritePBWorldBossRewardIDInfoDB(infosItem, writer);
                    ProtoWriter.EndSubItem(infosSubItemToken, writer);
                }
            }
            uint last_hurt_role_id = obj.last_hurt_role_id;
            if (last_hurt_role_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(last_hurt_role_id, writer);
            }
            // top10info is written the same way as infos, but under field 5, whose header byte is
            // (5 << 3) | 2 = 0x2A. Its element body comes from WritePBWorldBossTop10RankingInfo.
            global::System.Collections.Generic.List<global::data.PBWorldBossTop10RankingInfo> top10info = obj.top10info;
            if (top10info != null)
            {
                foreach (global::data.PBWorldBossTop10RankingInfo top10infoItem in top10info)
                {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken top10infoSubItemToken = ProtoWriter.StartSubItem(top10infoItem, writer);
                    WritePBWorldBossTop10RankingInfo(top10infoItem, writer);
                    ProtoWriter.EndSubItem(top10infoSubItemToken, writer);
                }
            }
            // Unknown fields captured by an earlier read are written after all known fields, so
            // passing an object through a read and a write keeps data this model does not map.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a PBWorldBossRewardAllInfoDB. Fields 1, 2 and 4 set minid, maxid and
        /// last_hurt_role_id. Fields 3 and 5 read nested messages through
        /// ReadPBWorldBossRewardIDInfoDB and ReadPBWorldBossTop10RankingInfo and collect them into
        /// a list. Unknown fields go to extension data.
        /// </summary>
        protected static object ReadPBWorldBossRewardAllInfoDB(object value, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardAllInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRewardAllInfoDB)value).minid = reader.ReadUInt32();
                        continue;
                    case 2:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardAllInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRewardAllInfoDB)value).maxid = reader.ReadUInt32();
                        continue;
                    case 3:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardAllInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        // The list already on the object is used, so entries from field-3 runs
                        // that are not next to each other all go into the same list.
                        global::System.Collections.Generic.List<global::data.PBWorldBossRewardIDInfoDB> infos = ((global::data.PBWorldBossRewardAllInfoDB)value).infos;
                        if (infos == null)
                            infos = new global::System.Collections.Generic.List<global::data.PBWorldBossRewardIDInfoDB>();
                        // The current field number is saved here so the do-while below can stop as
                        // soon as the next header belongs to a different field.
                        int num = reader.FieldNumber;
                        // The first element is read straight away because its header has already
                        // been consumed. TryReadFieldHeader(num) consumes the next header only if
                        // it is the same field. For the headers 3, 3, 4 it reads two entries, then
                        // returns false and leaves the field-4 header for the outer loop.
                        do
                        {
                            // Passing null makes ReadPBWorldBossRewardIDInfoDB create a new
                            // element. That reader always returns an instance, even for an empty
                            // sub-message, so no null entry is added.
                            global::data.PBWorldBossRewardIDInfoDB newInfos = null;
                            // The token limits the nested read to this element's length prefix.
                            // That is why the nested reader's header loop ends at the element's
                            // end and not at the end of the outer message.
                            global::ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                            newInfos = (global::data.PBWorldBossRewardIDInfoDB)ReadPBWorldBossRewardIDInfoDB((object)newInfos, reader);
                            ProtoReader.EndSubItem(subItemToken, reader);
                            infos.Add(newInfos);
                        } while (reader.TryReadFieldHeader(num));
                        continue;
                    case 4:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardAllInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRewardAllInfoDB)value).last_hurt_role_id = reader.ReadUInt32();
                        continue;
                    case 5:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardAllInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        global::System.Collections.Generic.List<global::data.PBWorldBossTop10RankingInfo> top10info = ((global::data.PBWorldBossRewardAllInfoDB)value).top10info;
                        if (top10info == null)
                            top10info = new global::System.Collections.Generic.List<global::data.PBWorldBossTop10RankingInfo>();
                        // This follows the same pattern as field 3, but each field-5 element is
                        // read by ReadPBWorldBossTop10RankingInfo.
                        int num2 = reader.FieldNumber;
                        do
                        {
                            global::data.PBWorldBossTop10RankingInfo newTop10info = null;
                            global::ProtoBuf.SubItemToken subItemToken2 = ProtoReader.StartSubItem(reader);
                            newTop10info = (global::data.PBWorldBossTop10RankingInfo)ReadPBWorldBossTop10RankingInfo((object)newTop10info, reader);
                            ProtoReader.EndSubItem(subItemToken2, reader);
                            top10info.Add(newTop10info);
                        } while (reader.TryReadFieldHeader(num2));
                        continue;
                }
                if(value == null)
                {
                value = new global::data.PBWorldBossRewardAllInfoDB();
                ProtoReader.NoteObject(value, reader);
                }
                // This throws if PBWorldBossRewardAllInfoDB does not implement IExtensible. Fields
                // 3 and 5 never reach this point, because their cases end with continue.
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
            if(value == null)
            {
            value = new global::data.PBWorldBossRewardAllInfoDB();
            ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
        /// <summary>
        /// Writes a PBWorldBossRewardIDInfoDB as field 1, a varint id that is omitted when zero,
        /// and field 2, one nested PBWorldBossRewardInfoDB, followed by extension data.
        /// </summary>
        protected static void WritePBWorldBossRewardIDInfoDB(object value, ProtoWriter writer)
        {
            if (((object)value).GetType() != typeof(global::data.PBWorldBossRewardIDInfoDB))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBWorldBossRewardIDInfoDB), ((object)value).GetType());
            global::data.PBWorldBossRewardIDInfoDB obj = (global::data.PBWorldBossRewardIDInfoDB)value;
            uint nameid = obj.id;
            if (nameid != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(nameid, writer);
            }
            global::data.PBWorldBossRewardInfoDB _info = obj.info;
            // field 2 is a single optional message, not a list. When info is null nothing is
            // written, and the reader then leaves the property as it was.
            if (_info != null)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken _infoSubItemToken = ProtoWriter.StartSubItem(_info, writer);
                // This recursion puts the whole PBWorldBossRewardInfoDB body, including its own
                // nested lists, inside the field-2 length prefix of this entry.
                WritePBWorldBossRewardInfoDB(_info, writer);
                ProtoWriter.EndSubItem(_infoSubItemToken, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a PBWorldBossRewardIDInfoDB. Field 1 sets id, and field 2 reads a nested
        /// PBWorldBossRewardInfoDB into the info property. Other fields go to extension data.
        /// </summary>
        protected static object ReadPBWorldBossRewardIDInfoDB(object value, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardIDInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRewardIDInfoDB)value).id = reader.ReadUInt32();
                        continue;
                    case 2:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardIDInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        // value is copied to __object after it is known to exist, and the nested
                        // result is then stored through that copy.
                        object __object = value;
                        // The existing info is passed in so that the nested reader merges into it.
                        // A second field-2 occurrence therefore adds to the first instead of
                        // replacing it, as protobuf requires for an embedded message.
                        global::data.PBWorldBossRewardInfoDB info = ((global::data.PBWorldBossRewardIDInfoDB)value).info;
                        global::ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                        info = (global::data.PBWorldBossRewardInfoDB)ReadPBWorldBossRewardInfoDB((object)info, reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        // ReadPBWorldBossRewardInfoDB always returns an instance, so after any
                        // field 2 info holds either the merged existing object or a new one.
                        if (info != null)
                            ((global::data.PBWorldBossRewardIDInfoDB)__object).info = info;
                        continue;
                }
                if(value == null)
                {
                value = new global::data.PBWorldBossRewardIDInfoDB();
                ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
            if(value == null)
            {
            value = new global::data.PBWorldBossRewardIDInfoDB();
            ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
        /// <summary>
        /// Writes a PBWorldBossRewardInfoDB in field order 1 to 6. Two scalar ids come first, then
        /// three repeated nested lists (fields 3, 4 and 5), each written by its own writer, then
        /// monster_index as field 6, then extension data.
        /// </summary>
        protected static void WritePBWorldBossRewardInfoDB(object value, ProtoWriter writer)
        {
            if (((object)value).GetType() != typeof(global::data.PBWorldBossRewardInfoDB))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBWorldBossRewardInfoDB), ((object)value).GetType());
            global::data.PBWorldBossRewardInfoDB obj = (global::data.PBWorldBossRewardInfoDB)value;
            uint last_hurt_lootid = obj.last_hurt_lootid;
            if (last_hurt_lootid != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(last_hurt_lootid, writer);
            }
            uint last_roleid = obj.last_roleid;
            if (last_roleid != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(last_roleid, writer);
            }
            // Each PBWorldBossTop10RewardInfoDB entry becomes its own length-delimited field-3
            // record. A null or empty list writes nothing.
            global::System.Collections.Generic.List<global::data.PBWorldBossTop10RewardInfoDB> top_10_reward = obj.top_10_reward;
            if (top_10_reward != null)
            {
                foreach (global::data.PBWorldBossTop10RewardInfoDB top_10_rewardItem in top_10_reward)
                {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken top_10_rewardSubItemToken = ProtoWriter.StartSubItem(top_10_rewardItem, writer);
                    WritePBWorldBossTop10RewardInfoDB(top_10_rewardItem, writer);
                    ProtoWriter.EndSubItem(top_10_rewardSubItemToken, writer);
                }
            }
            global::System.Collections.Generic.List<global::data.PBWorldBossTop10RankingInfo> top10_ranking_info = obj.top10_ranking_info;
            if (top10_ranking_info != null)
            {
                foreach (global::data.PBWorldBossTop10RankingInfo top10_ranking_infoItem in top10_ranking_info)
                {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken top10_ranking_infoSubItemToken = ProtoWriter.StartSubItem(top10_ranking_infoItem, writer);
                    WritePBWorldBossTop10RankingInfo(top10_ranking_infoItem, writer);
                    ProtoWriter.EndSubItem(top10_ranking_infoSubItemToken, writer);
                }
            }
            // The field-5 elements are written by WritePBWorldBossRoleHurt, which is defined
            // below, so each record contains at most two varint fields.
            global::System.Collections.Generic.List<global::data.PBWorldBossRoleHurt> role_hurt = obj.role_hurt;
            if (role_hurt != null)
            {
                foreach (global::data.PBWorldBossRoleHurt role_hurtItem in role_hurt)
                {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken role_hurtSubItemToken = ProtoWriter.StartSubItem(role_hurtItem, writer);
                    WritePBWorldBossRoleHurt(role_hurtItem, writer);
                    ProtoWriter.EndSubItem(role_hurtSubItemToken, writer);
                }
            }
            // monster_index comes after the lists only because field numbers are written in
            // ascending order. A reader takes fields in any order, so changing this order would
            // not change what is read back.
            uint monster_index = obj.monster_index;
            if (monster_index != default(uint))
            {
                ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(monster_index, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a PBWorldBossRewardInfoDB. Fields 1, 2 and 6 are varints. Fields 3, 4 and 5 are
        /// each a run of nested messages, collected with the same TryReadFieldHeader loop used in
        /// ReadPBWorldBossRewardAllInfoDB.
        /// </summary>
        protected static object ReadPBWorldBossRewardInfoDB(object value, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRewardInfoDB)value).last_hurt_lootid = reader.ReadUInt32();
                        continue;
                    case 2:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRewardInfoDB)value).last_roleid = reader.ReadUInt32();
                        continue;
                    case 3:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        global::System.Collections.Generic.List<global::data.PBWorldBossTop10RewardInfoDB> top_10_reward = ((global::data.PBWorldBossRewardInfoDB)value).top_10_reward;
                        if (top_10_reward == null)
                            top_10_reward = new global::System.Collections.Generic.List<global::data.PBWorldBossTop10RewardInfoDB>();
                        // The saved number is 3 here. Runs of fields 4 and 5 are handled by their
                        // own cases with their own saved numbers.
                        int num = reader.FieldNumber;
                        do
                        {
                            global::data.PBWorldBossTop10RewardInfoDB newTop_10_reward = null;
                            global::ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                            newTop_10_reward = (global::data.PBWorldBossTop10RewardInfoDB)ReadPBWorldBossTop10RewardInfoDB((object)newTop_10_reward, reader);
                            ProtoReader.EndSubItem(subItemToken, reader);
                            top_10_reward.Add(newTop_10_reward);
                        } while (reader.TryReadFieldHeader(num));
                        continue;
                    case 4:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        global::System.Collections.Generic.List<global::data.PBWorldBossTop10RankingInfo> top10_ranking_info = ((global::data.PBWorldBossRewardInfoDB)value).top10_ranking_info;
                        if (top10_ranking_info == null)
                            top10_ranking_info = new global::System.Collections.Generic.List<global::data.PBWorldBossTop10RankingInfo>();
                        int num2 = reader.FieldNumber;
                        do
                        {
                            global::data.PBWorldBossTop10RankingInfo newTop10_ranking_info = null;
                            global::ProtoBuf.SubItemToken subItemToken2 = ProtoReader.StartSubItem(reader);
                            newTop10_ranking_info = (global::data.PBWorldBossTop10RankingInfo)ReadPBWorldBossTop10RankingInfo((object)newTop10_ranking_info, reader);
                            ProtoReader.EndSubItem(subItemToken2, reader);
                            top10_ranking_info.Add(newTop10_ranking_info);
                        } while (reader.TryReadFieldHeader(num2));
                        continue;
                    case 5:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        global::System.Collections.Generic.List<global::data.PBWorldBossRoleHurt> role_hurt = ((global::data.PBWorldBossRewardInfoDB)value).role_hurt;
                        if (role_hurt == null)
                            role_hurt = new global::System.Collections.Generic.List<global::data.PBWorldBossRoleHurt>();
                        // Each field-5 element is read by ReadPBWorldBossRoleHurt, which always
                        // returns an instance, so a zero-length entry still adds a
                        // PBWorldBossRoleHurt with role_id and hurt both zero.
                        int num3 = reader.FieldNumber;
                        do
                        {
                            global::data.PBWorldBossRoleHurt newRole_hurt = null;
                            global::ProtoBuf.SubItemToken subItemToken3 = ProtoReader.StartSubItem(reader);
                            newRole_hurt = (global::data.PBWorldBossRoleHurt)ReadPBWorldBossRoleHurt((object)newRole_hurt, reader);
                            ProtoReader.EndSubItem(subItemToken3, reader);
                            role_hurt.Add(newRole_hurt);
                        } while (reader.TryReadFieldHeader(num3));
                        continue;
                    case 6:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardInfoDB();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRewardInfoDB)value).monster_index = reader.ReadUInt32();
                        continue;
                }
                if(value == null)
                {
                value = new global::data.PBWorldBossRewardInfoDB();
                ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
            if(value == null)
            {
            value = new global::data.PBWorldBossRewardInfoDB();
            ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
        /// <summary>
        /// Writes a PBWorldBossRewardInfosToClient, whose only content is a repeated field 1 of
        /// PBWorldBossRewardInfoToClient entries, followed by extension data.
        /// </summary>
        protected static void WritePBWorldBossRewardInfosToClient(object value, ProtoWriter writer)
        {
            if (((object)value).GetType() != typeof(global::data.PBWorldBossRewardInfosToClient))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBWorldBossRewardInfosToClient), ((object)value).GetType());
            global::data.PBWorldBossRewardInfosToClient obj = (global::data.PBWorldBossRewardInfosToClient)value;
            global::System.Collections.Generic.List<global::data.PBWorldBossRewardInfoToClient> info = obj.info;
            if (info != null)
            {
                foreach (global::data.PBWorldBossRewardInfoToClient infoItem in info)
                {
                    // The header for field 1 with wire type String is the byte (1 << 3) | 2 =
                    // 0x0A, and it is repeated before every entry.
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken infoSubItemToken = ProtoWriter.StartSubItem(infoItem, writer);
                    WritePBWorldBossRewardInfoToClient(infoItem, writer);
                    ProtoWriter.EndSubItem(infoSubItemToken, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a PBWorldBossRewardInfosToClient by collecting consecutive field-1 entries through
        /// ReadPBWorldBossRewardInfoToClient. Every other field number goes to extension data.
        /// </summary>
        protected static object ReadPBWorldBossRewardInfosToClient(object value, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardInfosToClient();
                        ProtoReader.NoteObject(value, reader);
                        }
                        global::System.Collections.Generic.List<global::data.PBWorldBossRewardInfoToClient> info = ((global::data.PBWorldBossRewardInfosToClient)value).info;
                        if (info == null)
                            info = new global::System.Collections.Generic.List<global::data.PBWorldBossRewardInfoToClient>();
                        // With the headers 1, 1, 1 and then the end of the message, the do-while
                        // reads three entries. TryReadFieldHeader then returns false, and the
                        // outer ReadFieldHeader returns zero.
                        int num = reader.FieldNumber;
                        do
                        {
                            global::data.PBWorldBossRewardInfoToClient newInfo = null;
                            global::ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                            newInfo = (global::data.PBWorldBossRewardInfoToClient)ReadPBWorldBossRewardInfoToClient((object)newInfo, reader);
                            ProtoReader.EndSubItem(subItemToken, reader);
                            info.Add(newInfo);
                        } while (reader.TryReadFieldHeader(num));
                        continue;
                }
                if(value == null)
                {
                value = new global::data.PBWorldBossRewardInfosToClient();
                ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
            if(value == null)
            {
            value = new global::data.PBWorldBossRewardInfosToClient();
            ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
        /// <summary>
        /// Writes the five flat fields of a PBWorldBossRewardInfoToClient: index, role_id, loot_id
        /// and hurt as varints, and is_last_hurt as a boolean. Each is omitted when it holds its
        /// default.
        /// </summary>
        protected static void WritePBWorldBossRewardInfoToClient(object value, ProtoWriter writer)
        {
            if (((object)value).GetType() != typeof(global::data.PBWorldBossRewardInfoToClient))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBWorldBossRewardInfoToClient), ((object)value).GetType());
            global::data.PBWorldBossRewardInfoToClient obj = (global::data.PBWorldBossRewardInfoToClient)value;
            uint index = obj.index;
            if (index != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(index, writer);
            }
            uint role_id = obj.role_id;
            if (role_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(role_id, writer);
            }
            uint loot_id = obj.loot_id;
            if (loot_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(loot_id, writer);
            }
            uint hurt = obj.hurt;
            if (hurt != default(uint))
            {
                ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(hurt, writer);
            }
            bool is_last_hurt = obj.is_last_hurt;
            // A bool defaults to false, so the field is written only when true. On the wire it is
            // field 5 with Variant, the byte 0x28, followed by the value 0x01.
            if (is_last_hurt)
            {
                ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteBoolean(is_last_hurt, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a PBWorldBossRewardInfoToClient. Fields 1 to 4 set the uint properties, field 5
        /// sets is_last_hurt, and other fields go to extension data.
        /// </summary>
        protected static object ReadPBWorldBossRewardInfoToClient(object value, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardInfoToClient();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRewardInfoToClient)value).index = reader.ReadUInt32();
                        continue;
                    case 2:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardInfoToClient();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRewardInfoToClient)value).role_id = reader.ReadUInt32();
                        continue;
                    case 3:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardInfoToClient();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRewardInfoToClient)value).loot_id = reader.ReadUInt32();
                        continue;
                    case 4:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardInfoToClient();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRewardInfoToClient)value).hurt = reader.ReadUInt32();
                        continue;
                    // ReadBoolean reads the varint written by WriteBoolean. A field that is absent
                    // leaves is_last_hurt false, which matches the writer omitting false values.
                    case 5:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRewardInfoToClient();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRewardInfoToClient)value).is_last_hurt = reader.ReadBoolean();
                        continue;
                }
                if(value == null)
                {
                value = new global::data.PBWorldBossRewardInfoToClient();
                ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
            if(value == null)
            {
            value = new global::data.PBWorldBossRewardInfoToClient();
            ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
        /// <summary>
        /// Writes a PBWorldBossRoleHurt as field 1 role_id and field 2 hurt, both varints that are
        /// omitted when zero. This is the element body for field 5 of PBWorldBossRewardInfoDB.
        /// </summary>
        protected static void WritePBWorldBossRoleHurt(object value, ProtoWriter writer)
        {
            if (((object)value).GetType() != typeof(global::data.PBWorldBossRoleHurt))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBWorldBossRoleHurt), ((object)value).GetType());
            global::data.PBWorldBossRoleHurt obj = (global::data.PBWorldBossRoleHurt)value;
            uint role_id = obj.role_id;
            if (role_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(role_id, writer);
            }
            uint hurt = obj.hurt;
            if (hurt != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(hurt, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a PBWorldBossRoleHurt. Field 1 sets role_id, field 2 sets hurt, and any other
        /// field goes to extension data. When called for a list element it is bounded by the
        /// caller's sub-item token.
        /// </summary>
        protected static object ReadPBWorldBossRoleHurt(object value, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRoleHurt();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRoleHurt)value).role_id = reader.ReadUInt32();
                        continue;
                    case 2:
                        if(value == null)
                        {
                        value = new global::data.PBWorldBossRoleHurt();
                        ProtoReader.NoteObject(value, reader);
                        }
                        ((global::data.PBWorldBossRoleHurt)value).hurt = reader.ReadUInt32();
                        continue;
                }
                if(value == null)
                {
                value = new global::data.PBWorldBossRoleHurt();
                ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
            }
            if(value == null)
            {
            value = new global::data.PBWorldBossRoleHurt();
            ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
        /// <summary>
        /// Writes a PBWorldBossRoleHurtSort as field 1 hurt, omitted when zero, then one field-2
        /// varint for each id in role_id, then extension data.
        /// </summary>
        protected static void WritePBWorldBossRoleHurtSort(object value, ProtoWriter writer)
        {
            if (((object)value).GetType() != typeof(global::data.PBWorldBossRoleHurtSort))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBWorldBossRoleHurtSort), ((object)value).GetType());
            global::data.PBWorldBossRoleHurtSort obj = (global::data.PBWorldBossRoleHurtSort)value;
            uint hurt = obj.hurt;
            if (hurt != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(hurt, writer);
            }
            // These ids are written unpacked, each with its own field-2 header. The list [7, 9]
            // therefore becomes 0x10 0x07 0x10 0x09 and not a single length-prefixed block.
            global::System.Collections.Generic.List<uint> role_id = obj.role_id;
            if (role_id != null)
            {
                foreach (uint role_idItem in role_id)
                {
                    // Zero entries are not skipped here: every element, including 0, gets a
                    // header. This keeps the number and order of the ids on the wire.
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(role_idItem, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
}
#pragma warning restore 1591
