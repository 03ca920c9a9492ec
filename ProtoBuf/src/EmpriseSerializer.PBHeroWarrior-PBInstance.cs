/*
 * Converts a set of protobuf message classes to and from the wire format by hand, with one Write
 * and one Read method per message, each working on a protobuf-net ProtoWriter or ProtoReader
 * passed in by the caller. Writers emit every non-default scalar and every list element as a
 * numbered field. Nested messages are wrapped between StartSubItem and EndSubItem so their length
 * prefix is recorded. Readers loop over field headers, switch on the field number and recurse into
 * the matching Read method for embedded messages. Unknown field numbers are kept as extension data
 * on read and written back after the known fields. Each Read method creates its target lazily,
 * registers it with NoteObject, and hands back a non-null instance even for an empty message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
    {
        #region Begin Code
        /// <summary>
        /// Reads a PBHeroWarrior, merging into obj when the caller passes an existing instance and
        /// creating one otherwise. The loop runs until ReadFieldHeader returns 0, which marks the
        /// end of the current message or the end of the enclosing sub-item's byte limit.
        /// </summary>
        protected static object ReadPBHeroWarrior(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int i;
            while ((i = reader.ReadFieldHeader()) > 0)
            {
                switch (i)
                {
                    case 1:
                        // The instance is built only when the first field needs it. NoteObject
                        // registers it with the reader right after construction, before any nested
                        // read can run.
                        if (obj == null)
                        {
                            obj = new global::data.PBHeroWarrior();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        object value = obj;
                        // The current base_warrior is handed to ReadPBBaseWarrior as its target,
                        // so the nested fields merge into the existing object rather than
                        // replacing it. A second field-1 record in the stream therefore adds to
                        // the same nested object.
                        object obj1 = ((global::data.PBHeroWarrior)obj).base_warrior;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested ReadFieldHeader loop stops at the end of the
                        // embedded message. EndSubItem must follow with the same token to restore
                        // the outer limit before the next header is read.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        object obj2 = (object)(global::data.PBBaseWarrior)ReadPBBaseWarrior(obj1, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // The result is stored only when non-null, so a null return from the
                        // nested read leaves base_warrior as it was.
                        if (obj2 != null) ((global::data.PBHeroWarrior)value).base_warrior = (global::data.PBBaseWarrior)obj2;
                        continue;
                    // Any field number without a case, here anything but 1, is stored in the
                    // object's extension data instead of being dropped; the cast requires the
                    // message type to implement IExtensible. The break leaves only the switch, so
                    // the loop goes on to the next header.
                    default:
                        {
                            if (obj == null)
                            {
                                obj = new global::data.PBHeroWarrior();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                            break;
                        }
                }
            }
            // A message with no fields at all still yields a freshly noted instance, so this
            // method does not return null.
            if (obj == null)
            {
                obj = new global::data.PBHeroWarrior();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes PBHeroWarriorFormationPosition in field-number order: the nested hero as field 1,
        /// then pos as field 2, then any extension data kept from an earlier read.
        /// </summary>
        protected static void WritePBHeroWarriorFormationPosition(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The exact-type comparison makes ThrowUnexpectedSubtype reject any subclass before a
            // byte is written, since only the fields declared on this type are emitted below.
            if (obj.GetType() != typeof(global::data.PBHeroWarriorFormationPosition))
            {
                ThrowUnexpectedSubtype(typeof(global::data.PBHeroWarriorFormationPosition), obj.GetType());
            }
            global::data.PBHeroWarriorFormationPosition __pbHeroWarriorFormationPosition1 = obj as global::data.PBHeroWarriorFormationPosition;
            global::data.PBHeroWarrior __hero1 = __pbHeroWarriorFormationPosition1.hero;
            // A null hero emits nothing for field 1, so a reader merging into an existing object
            // keeps whatever hero it already held.
            if(__hero1 != null)
            {
                // Field 1 with wire type String is the length-delimited form used for embedded
                // messages; its key is (1 << 3) | 2 = 10.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem reserves space for the length, WritePBHeroWarrior writes the body,
                // and EndSubItem fills in the byte count. The three calls must stay paired in this
                // order or the length prefix will not match the body.
                global::ProtoBuf.SubItemToken __token_hero = global::ProtoBuf.ProtoWriter.StartSubItem(__hero1, writer);
                WritePBHeroWarrior(__hero1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(__token_hero, writer);
            }
            uint __pos1 = __pbHeroWarriorFormationPosition1.pos;
            // Zero is skipped, so pos 0 costs no bytes and reads back as 0 from the fresh object's
            // default. For pos 5 the writer emits key 16, which is (2 << 3) | 0, followed by the
            // varint 5.
            if (__pos1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__pos1, writer);
            }
            // Extension data goes last, after the known fields, so unknown fields captured by the
            // reader are written back out with the message.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)__pbHeroWarriorFormationPosition1, writer);
        }
        /// <summary>
        /// Reads hero and pos, merging into obj if one is supplied. A repeated field 2 overwrites
        /// pos, so the last value in the stream wins. A repeated field 1 merges again into the same
        /// hero.
        /// </summary>
        protected static object ReadPBHeroWarriorFormationPosition(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int i;
            while ((i = reader.ReadFieldHeader()) > 0)
            {
                switch (i)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::data.PBHeroWarriorFormationPosition();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        object value = obj;
                        // The existing hero is passed to ReadPBHeroWarrior as its target, so its
                        // fields merge into that object and are not discarded.
                        object obj1 = ((global::data.PBHeroWarriorFormationPosition)obj).hero;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        object obj2 = (object)(global::data.PBHeroWarrior)ReadPBHeroWarrior(obj1, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (obj2 != null) ((global::data.PBHeroWarriorFormationPosition)value).hero = (global::data.PBHeroWarrior)obj2;
                        continue;
                    // pos is read as a varint uint32. The continue skips straight to the next
                    // header without entering the default branch.
                    case 2:
                        if (obj == null)
                        {
                            obj = new global::data.PBHeroWarriorFormationPosition();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        ((global::data.PBHeroWarriorFormationPosition)obj).pos = reader.ReadUInt32();
                        continue;
                    default:
                        {
                            if (obj == null)
                            {
                                obj = new global::data.PBHeroWarriorFormationPosition();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                            break;
                        }
                }
            }
            // Reached with obj still null only when the message was empty. An empty instance is
            // created and noted so the caller always gets an object back.
            if (obj == null)
            {
                obj = new global::data.PBHeroWarriorFormationPosition();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes play_behavior as field 1, then each reward_rate element as its own field-2
        /// embedded message, in list order.
        /// </summary>
        protected static void WritePBIncomeRate(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::data.PBIncomeRate))
            {
                ThrowUnexpectedSubtype(typeof(global::data.PBIncomeRate), obj.GetType());
            }
            global::data.PBIncomeRate __pbIncomeRate1 = obj as global::data.PBIncomeRate;
            uint __play_behavior1 = __pbIncomeRate1.play_behavior;
            // A play_behavior of 0 writes nothing. A value of 300 writes key 8 and then the two
            // varint bytes 0xAC 0x02.
            if (__play_behavior1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__play_behavior1, writer);
            }
            List<global::data.PBUIntPair> __reward_rate1 = __pbIncomeRate1.reward_rate;
            // A null list and an empty list both write nothing for field 2, so a reader cannot
            // tell the two apart.
            if (__reward_rate1 != null)
            {
                // Each element gets its own header and length prefix rather than one packed block,
                // because embedded messages cannot be packed. Three pairs produce three separate
                // field-2 records.
                List<global::data.PBUIntPair>.Enumerator en = __reward_rate1.GetEnumerator();
                while(en.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    // The token is taken fresh per element and closed before the next header, so
                    // the length of each pair is recorded independently.
                    global::ProtoBuf.SubItemToken __token_reward_rate = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                    WritePBUIntPair(en.Current, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_reward_rate, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)__pbIncomeRate1, writer);
        }
        /// <summary>
        /// Reads play_behavior and the repeated reward_rate pairs. Fields may arrive in any order,
        /// and unknown ones go to extension data.
        /// </summary>
        protected static object ReadPBIncomeRate(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int i;
            while ((i = reader.ReadFieldHeader()) > 0)
            {
                switch (i)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::data.PBIncomeRate();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        ((global::data.PBIncomeRate)obj).play_behavior = reader.ReadUInt32();
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            obj = new global::data.PBIncomeRate();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // New elements are appended after any already present in reward_rate, so
                        // merging into an existing instance extends the list rather than replacing
                        // it.
                        List<global::data.PBUIntPair> __reward_rate1 = ((global::data.PBIncomeRate)obj).reward_rate;
                        if (__reward_rate1 == null)
                        {
                            __reward_rate1 = new List<global::data.PBUIntPair>();
                        }
                        // The current field number is captured so the loop below can keep
                        // consuming back-to-back records of the same field without going back
                        // through the switch.
                        int __pos_reward_rate = reader.FieldNumber;
                        do
                        {
                            List<global::data.PBUIntPair> value = __reward_rate1;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each element is read into a new object by passing null as the
                            // target, so no two elements share or merge into one instance.
                            object obj1 = (object)(global::data.PBUIntPair)ReadPBUIntPair(null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            value.Add((global::data.PBUIntPair)obj1);
                            // TryReadFieldHeader consumes the next header only when it carries the
                            // same field number; otherwise it leaves that header for the outer
                            // ReadFieldHeader. For records 2, 2, 1 this loop adds two pairs, and
                            // field 1 is then handled by the switch.
                            if (!reader.TryReadFieldHeader(__pos_reward_rate))
                            { break; }
                        } while (true);
                        continue;
                    default:
                        {
                            if (obj == null)
                            {
                                obj = new global::data.PBIncomeRate();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                            break;
                        }
                }
            }
            if (obj == null)
            {
                obj = new global::data.PBIncomeRate();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes the nested base_activity as field 1, then each candident as a field-2 embedded
        /// message, then extension data.
        /// </summary>
        protected static void WritePBInnActivity(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::data.PBInnActivity))
            {
                ThrowUnexpectedSubtype(typeof(global::data.PBInnActivity), obj.GetType());
            }
            global::data.PBInnActivity __pbInnActivity1 = obj as global::data.PBInnActivity;
            global::data.PBBaseActivity __base_activity1 = __pbInnActivity1.base_activity;
            // One token variable serves base_activity and every candident. This works because each
            // StartSubItem is closed by its EndSubItem before the next one opens.
            global::ProtoBuf.SubItemToken __token_base_activity;
            if(__base_activity1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                __token_base_activity = global::ProtoBuf.ProtoWriter.StartSubItem(__base_activity1, writer);
                WritePBBaseActivity(__base_activity1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(__token_base_activity, writer);
            }
            // Candidents are written in list order. A null or empty list emits no field-2 records.
            List<global::data.PBInnActivityRewardCandident> __candidents1 = __pbInnActivity1.candidents;
            if (__candidents1 != null)
            {
                List<global::data.PBInnActivityRewardCandident>.Enumerator en = __candidents1.GetEnumerator();
                while(en.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    __token_base_activity = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                    WritePBInnActivityRewardCandident(en.Current, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_base_activity, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)__pbInnActivity1, writer);
        }
        /// <summary>
        /// Reads base_activity by merging into the existing value, and appends each field-2
        /// candident to the candidents list.
        /// </summary>
        protected static object ReadPBInnActivity(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int i;
            while ((i = reader.ReadFieldHeader()) > 0)
            {
                switch (i)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnActivity();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        object value1 = obj;
                        // Passing the current base_activity lets ReadPBBaseActivity update the
                        // existing object in place. A repeated field 1 keeps merging into it.
                        object obj1 = ((global::data.PBInnActivity)obj).base_activity;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        object obj2 = (object)(global::data.PBBaseActivity)ReadPBBaseActivity(obj1, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (obj2 != null) ((global::data.PBInnActivity)value1).base_activity = (global::data.PBBaseActivity)obj2;
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnActivity();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        List<global::data.PBInnActivityRewardCandident> __candidents1 = ((global::data.PBInnActivity)obj).candidents;
                        if (__candidents1 == null)
                        {
                            __candidents1 = new List<global::data.PBInnActivityRewardCandident>();
                        }
                        // Captured once so the loop below swallows every consecutive field-2
                        // record in one pass through this case.
                        int __pos_candidents = reader.FieldNumber;
                        do
                        {
                            List<global::data.PBInnActivityRewardCandident> value2 = __candidents1;
                            // This assigns the token variable declared under case 1. Switch
                            // sections share one scope, and it is assigned here before use, so no
                            // value carries over from the other branch.
                            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            object obj3 = (object)(global::data.PBInnActivityRewardCandident)ReadPBInnActivityRewardCandident(null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            value2.Add((global::data.PBInnActivityRewardCandident)obj3);
                            // The loop stops at the first header with another field number, or at
                            // the end of the message, and that header is left for the outer loop.
                            if (!reader.TryReadFieldHeader(__pos_candidents))
                            { break; }
                        } while (true);
                        continue;
                    default:
                        {
                            if (obj == null)
                            {
                                obj = new global::data.PBInnActivity();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                            break;
                        }
                }
            }
            if (obj == null)
            {
                obj = new global::data.PBInnActivity();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes template_id, weight and num as varint fields 1, 2 and 3, skipping any that are
        /// zero.
        /// </summary>
        protected static void WritePBInnActivityRewardCandident(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::data.PBInnActivityRewardCandident))
            {
                ThrowUnexpectedSubtype(typeof(global::data.PBInnActivityRewardCandident), obj.GetType());
            }
            global::data.PBInnActivityRewardCandident __pbInnActivityRewardCandident1 = obj as global::data.PBInnActivityRewardCandident;
            uint __template_id1 = __pbInnActivityRewardCandident1.template_id;
            if (__template_id1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__template_id1, writer);
            }
            uint __weight1 = __pbInnActivityRewardCandident1.weight;
            // A weight of 0 is omitted and reads back as 0, so zero and absent mean the same value
            // on the wire.
            if (__weight1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__weight1, writer);
            }
            uint __num1 = __pbInnActivityRewardCandident1.num;
            if (__num1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__num1, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)__pbInnActivityRewardCandident1, writer);
        }
        /// <summary>
        /// Each case assigns one uint property from a varint. A field that appears twice keeps the
        /// later value.
        /// </summary>
        protected static object ReadPBInnActivityRewardCandident(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int i;
            while ((i = reader.ReadFieldHeader()) > 0)
            {
                switch (i)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnActivityRewardCandident();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        ((global::data.PBInnActivityRewardCandident)obj).template_id = reader.ReadUInt32();
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnActivityRewardCandident();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        ((global::data.PBInnActivityRewardCandident)obj).weight = reader.ReadUInt32();
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnActivityRewardCandident();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        ((global::data.PBInnActivityRewardCandident)obj).num = reader.ReadUInt32();
                        continue;
                    default:
                        {
                            if (obj == null)
                            {
                                obj = new global::data.PBInnActivityRewardCandident();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                            break;
                        }
                }
            }
            // A candident message with no fields still yields a noted instance whose three values
            // are 0.
            if (obj == null)
            {
                obj = new global::data.PBInnActivityRewardCandident();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes the repeated infos as field-1 embedded messages, then the three scalar fields 2,
        /// 3 and 4, then extension data.
        /// </summary>
        protected static void WritePBInnInfos(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::data.PBInnInfos))
            {
                ThrowUnexpectedSubtype(typeof(global::data.PBInnInfos), obj.GetType());
            }
            global::data.PBInnInfos __pbInnInfos1 = obj as global::data.PBInnInfos;
            // Each element is written through WritePBInnSummonTimesInfo inside its own sub-item,
            // in list order.
            List<global::data.PBInnSummonTimesInfo> __infos1 = __pbInnInfos1.infos;
            if (__infos1 != null)
            {
                List<global::data.PBInnSummonTimesInfo>.Enumerator en = __infos1.GetEnumerator();
                while(en.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken __token_infos = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                    WritePBInnSummonTimesInfo(en.Current, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_infos, writer);
                }
            }
            uint __last_reset_timestamp1 = __pbInnInfos1.last_reset_timestamp;
            // Zero timestamps are skipped like any other default uint, so an unset timestamp and a
            // zero timestamp read back the same.
            if (__last_reset_timestamp1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__last_reset_timestamp1, writer);
            }
            uint __last_one_of_ten_thousand_summon_timestamp1 = __pbInnInfos1.last_one_of_ten_thousand_summon_timestamp;
            if (__last_one_of_ten_thousand_summon_timestamp1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__last_one_of_ten_thousand_summon_timestamp1, writer);
            }
            bool __is_one_of_hundred_summoned_purple1 = __pbInnInfos1.is_one_of_hundred_summoned_purple;
            // false is the default and is not written. true is written as varint 1 under key 32,
            // which is 4 << 3.
            if (__is_one_of_hundred_summoned_purple1 != default(bool))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__is_one_of_hundred_summoned_purple1, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)__pbInnInfos1, writer);
        }
        /// <summary>
        /// Reads the repeated infos list and three scalar fields. Repeated scalar records overwrite
        /// earlier ones.
        /// </summary>
        protected static object ReadPBInnInfos(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int i;
            while ((i = reader.ReadFieldHeader()) > 0)
            {
                switch (i)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnInfos();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // Elements are appended to the list already on the object, after any
                        // entries it held before.
                        List<global::data.PBInnSummonTimesInfo> __infos1 = ((global::data.PBInnInfos)obj).infos;
                        if (__infos1 == null)
                        {
                            __infos1 = new List<global::data.PBInnSummonTimesInfo>();
                        }
                        int __pos_infos = reader.FieldNumber;
                        do
                        {
                            List<global::data.PBInnSummonTimesInfo> value = __infos1;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each info is read into a new object because null is passed as the
                            // target.
                            object obj1 = (object)(global::data.PBInnSummonTimesInfo)ReadPBInnSummonTimesInfo(null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            value.Add((global::data.PBInnSummonTimesInfo)obj1);
                            // Consumes further field-1 headers only while they follow one another.
                            // A field-1 record that comes after another field is handled by a
                            // later pass through this case.
                            if (!reader.TryReadFieldHeader(__pos_infos))
                            { break; }
                        } while (true);
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnInfos();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        ((global::data.PBInnInfos)obj).last_reset_timestamp = reader.ReadUInt32();
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnInfos();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        ((global::data.PBInnInfos)obj).last_one_of_ten_thousand_summon_timestamp = reader.ReadUInt32();
                        continue;
                    // ReadBoolean reads the varint as a flag, so a written true reads back as
                    // true, and an absent field leaves the default false.
                    case 4:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnInfos();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        ((global::data.PBInnInfos)obj).is_one_of_hundred_summoned_purple = reader.ReadBoolean();
                        continue;
                    default:
                        {
                            if (obj == null)
                            {
                                obj = new global::data.PBInnInfos();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                            break;
                        }
                }
            }
            if (obj == null)
            {
                obj = new global::data.PBInnInfos();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes id, daily_free_times, last_free_timestamp and first_flag as varint fields 1 to 4,
        /// omitting any that are zero.
        /// </summary>
        protected static void WritePBInnSummonTimesInfo(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::data.PBInnSummonTimesInfo))
            {
                ThrowUnexpectedSubtype(typeof(global::data.PBInnSummonTimesInfo), obj.GetType());
            }
            global::data.PBInnSummonTimesInfo __pbInnSummonTimesInfo1 = obj as global::data.PBInnSummonTimesInfo;
            uint __id1 = __pbInnSummonTimesInfo1.id;
            if (__id1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__id1, writer);
            }
            uint __daily_free_times1 = __pbInnSummonTimesInfo1.daily_free_times;
            if (__daily_free_times1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__daily_free_times1, writer);
            }
            uint __last_free_timestamp1 = __pbInnSummonTimesInfo1.last_free_timestamp;
            if (__last_free_timestamp1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__last_free_timestamp1, writer);
            }
            uint __first_flag1 = __pbInnSummonTimesInfo1.first_flag;
            // first_flag is a uint, not a bool. Any non-zero value is written in full as a varint,
            // so values above 1 survive the round trip.
            if (__first_flag1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__first_flag1, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)__pbInnSummonTimesInfo1, writer);
        }
        /// <summary>
        /// Reads the four uint fields by number. Fields may arrive in any order, and a repeated
        /// field overwrites the earlier value.
        /// </summary>
        protected static object ReadPBInnSummonTimesInfo(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int i;
            while ((i = reader.ReadFieldHeader()) > 0)
            {
                switch (i)
                {
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnSummonTimesInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        ((global::data.PBInnSummonTimesInfo)obj).id = reader.ReadUInt32();
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnSummonTimesInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        ((global::data.PBInnSummonTimesInfo)obj).daily_free_times = reader.ReadUInt32();
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnSummonTimesInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        ((global::data.PBInnSummonTimesInfo)obj).last_free_timestamp = reader.ReadUInt32();
                        continue;
                    case 4:
                        if (obj == null)
                        {
                            obj = new global::data.PBInnSummonTimesInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        ((global::data.PBInnSummonTimesInfo)obj).first_flag = reader.ReadUInt32();
                        continue;
                    default:
                        {
                            if (obj == null)
                            {
                                obj = new global::data.PBInnSummonTimesInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                            break;
                        }
                }
            }
            // An empty message yields a noted instance whose four values are 0.
            if (obj == null)
            {
                obj = new global::data.PBInnSummonTimesInfo();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes PBInstance fields 1 to 9 in numeric order: two uint scalars, three lists of
        /// embedded messages, two lists of plain uints, one bool and one more list of embedded
        /// messages. Extension data is written at the end.
        /// </summary>
        protected static void WritePBInstance(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::data.PBInstance))
            {
                ThrowUnexpectedSubtype(typeof(global::data.PBInstance), obj.GetType());
            }
            global::data.PBInstance __pbInstance1 = obj as global::data.PBInstance;
            uint __current_instance_object_id1 = __pbInstance1.current_instance_object_id;
            if (__current_instance_object_id1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__current_instance_object_id1, writer);
            }
            uint __daily_instance_reset_timestamp1 = __pbInstance1.daily_instance_reset_timestamp;
            if (__daily_instance_reset_timestamp1 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__daily_instance_reset_timestamp1, writer);
            }
            List<global::data.PBInstanceMonster> __monsters1 = __pbInstance1.monsters;
            // One token variable is shared by the four embedded-message lists. Each StartSubItem
            // is closed before the next opens, so reuse is sound.
            global::ProtoBuf.SubItemToken __token_monsters;
            if (__monsters1 != null)
            {
                List<global::data.PBInstanceMonster>.Enumerator en = __monsters1.GetEnumerator();
                while(en.MoveNext())
                {
                    // Each monster gets key (3 << 3) | 2 = 26 and its own length prefix.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    __token_monsters = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                    WritePBInstanceMonster(en.Current, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_monsters, writer);
                }
            }
            List<global::data.PBInstanceMonsterAdditionKillTimes> __monster_additional_counts1 = __pbInstance1.monster_additional_counts;
            if (__monster_additional_counts1 != null)
            {
                List<global::data.PBInstanceMonsterAdditionKillTimes>.Enumerator en = __monster_additional_counts1.GetEnumerator();
                while(en.MoveNext())
                {
                    // Additional kill-time entries follow all monsters as field 4, so the wire
                    // groups each list's records together.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    __token_monsters = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                    WritePBInstanceMonsterAdditionKillTimes(en.Current, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_monsters, writer);
                }
            }
            List<global::data.PBInstanceStarInfo> __star_infos1 = __pbInstance1.star_infos;
            if (__star_infos1 != null)
            {
                List<global::data.PBInstanceStarInfo>.Enumerator en = __star_infos1.GetEnumerator();
                while(en.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    __token_monsters = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                    WritePBInstanceStarInfo(en.Current, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_monsters, writer);
                }
            }
            // Repeated uints are written unpacked, with each value under its own key. The list {3,
            // 7} becomes key 48, 3, key 48, 7, which is four bytes in total.
            List<uint> __star_rewarded_maps1 = __pbInstance1.star_rewarded_maps;
            if (__star_rewarded_maps1 != null)
            {
                List<uint>.Enumerator en = __star_rewarded_maps1.GetEnumerator();
                while(en.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(en.Current, writer);
                }
            }
            // Field 7 follows the same unpacked layout with key 56. Duplicate values in the list
            // are written as many times as they occur.
            List<uint> __rewarded_gift1 = __pbInstance1.rewarded_gift;
            if (__rewarded_gift1 != null)
            {
                List<uint>.Enumerator en = __rewarded_gift1.GetEnumerator();
                while(en.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(en.Current, writer);
                }
            }
            bool __cur_monster_first1 = __pbInstance1.cur_monster_first;
            // cur_monster_first is written only when true, as key 64 followed by varint 1.
            if (__cur_monster_first1 != default(bool))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__cur_monster_first1, writer);
            }
            List<global::data.PBInstanceLootFragment> __fragments1 = __pbInstance1.fragments;
            if (__fragments1 != null)
            {
                List<global::data.PBInstanceLootFragment>.Enumerator en = __fragments1.GetEnumerator();
                while(en.MoveNext())
                {
                    // Fragments are the last known field, with key (9 << 3) | 2 = 74, each written
                    // inside its own sub-item.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                    __token_monsters = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                    WritePBInstanceLootFragment(en.Current, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_monsters, writer);
                }
            }
            // Extension data kept on the instance is appended after field 9, so unknown fields are
            // written out after all the known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)__pbInstance1, writer);
        }
        #endregion
    }
