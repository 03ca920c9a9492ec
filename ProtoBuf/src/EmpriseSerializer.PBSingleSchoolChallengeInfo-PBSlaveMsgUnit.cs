/*
 * Encodes and decodes eight message types in the protocol buffers wire format, with one static
 * Write/Read pair per type on a partial TypeModel. Each writer checks that the object is exactly
 * the expected type, emits fields in ascending field-number order, and skips scalar fields that
 * hold their default value. Each writer then appends any unknown fields kept from an earlier read.
 * Each reader loops over field headers, creates the message on the first field and registers it
 * with NoteObject, and returns an empty message when no field arrives. Nested and repeated
 * messages call the inner type's Write/Read between StartSubItem and EndSubItem, so PBSlaveMsgDB
 * reaches PBSlaveMsgUnit, and PBSkillSlots reaches PBSkillSlot and then PBSkill.
 */
using System;
using System.Collections.Generic;

#pragma warning disable 1591, 0612, 3021
public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Serializes a PBSingleSchoolChallengeInfo as up to four varint fields. A field equal to zero
    /// is left out entirely, so a reader only sees it as absent. For example, school = 7 with every
    /// other count zero yields just the two bytes 0x08 0x07.
    /// </summary>
    protected static void WritePBSingleSchoolChallengeInfo(object obj, global::ProtoBuf.ProtoWriter writer)  {
        // The check compares exact types rather than using an is-test, so a subclass instance goes
        // to ThrowUnexpectedSubtype instead of being written with only the base fields.
        if (obj.GetType() != typeof(data.PBSingleSchoolChallengeInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleSchoolChallengeInfo), obj.GetType());
        data.PBSingleSchoolChallengeInfo message = ((data.PBSingleSchoolChallengeInfo)obj);
        uint school = message.school;
        if (school != default(uint)) {
            // A field header with the varint wire type forms the tag (number << 3) | 0. Field 1
            // gives 8, field 2 gives 16, field 3 gives 24 and field 4 gives 32.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(school, writer);
        }
        uint challengeTimes = message.challenge_times;
        if (challengeTimes != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(challengeTimes, writer);
        }
        uint additionalTimes = message.additional_challenge_times;
        if (additionalTimes != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(additionalTimes, writer);
        }
        uint additionalBuyTimes = message.additional_challenge_times_buy_times;
        if (additionalBuyTimes != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(additionalBuyTimes, writer);
        }
        // Writes back unknown fields that the reader's default branch stored on the message, so
        // field numbers this code does not handle survive a read followed by a write.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes fields into obj, or into a new instance when obj is null, and returns the instance
    /// it filled. Fields may come in any order. If a scalar field number appears twice, the later
    /// value overwrites the earlier one.
    /// </summary>
    protected static object ReadPBSingleSchoolChallengeInfo(object obj, global::ProtoBuf.ProtoReader reader)  {
        int field;
        // The field numbers must match those used by WritePBSingleSchoolChallengeInfo.
        // ReadFieldHeader returns zero or less at the end of the current message or sub-item,
        // which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                // The instance is created only when the first field is seen, and NoteObject
                // registers it with the reader right away. Every case repeats this guard because
                // any field may arrive first.
                if(obj == null) {
                    obj = new data.PBSingleSchoolChallengeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSingleSchoolChallengeInfo)obj).school = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null) {
                    obj = new data.PBSingleSchoolChallengeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSingleSchoolChallengeInfo)obj).challenge_times = reader.ReadUInt32();
                break;
            case 3:
                if(obj == null) {
                    obj = new data.PBSingleSchoolChallengeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSingleSchoolChallengeInfo)obj).additional_challenge_times = reader.ReadUInt32();
                break;
            case 4:
                if(obj == null) {
                    obj = new data.PBSingleSchoolChallengeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSingleSchoolChallengeInfo)obj).additional_challenge_times_buy_times = reader.ReadUInt32();
                break;
            // Field numbers not handled above are kept on the message as extension data instead of
            // being dropped. This needs the data type to implement IExtensible, or the cast
            // throws.
            default:
                if(obj == null) {
                    obj = new data.PBSingleSchoolChallengeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
        }
        // An input with no fields, as written for an instance whose counts are all zero, still
        // produces a fresh instance, so this method never returns null.
        if(obj == null) {
            obj = new data.PBSingleSchoolChallengeInfo();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Same scheme with two varint fields. last_reward_timestamp is an unsigned 32-bit varint, so a
    /// value such as 1,000,000 takes three bytes after its tag 0x10, while zero takes none.
    /// </summary>
    protected static void WritePBSingleTimingRewardInfo(object obj, global::ProtoBuf.ProtoWriter writer)  {
        if (obj.GetType() != typeof(data.PBSingleTimingRewardInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleTimingRewardInfo), obj.GetType());
        data.PBSingleTimingRewardInfo message = ((data.PBSingleTimingRewardInfo)obj);
        uint type = message.type;
        if (type != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(type, writer);
        }
        uint lastRewardTimestamp = message.last_reward_timestamp;
        if (lastRewardTimestamp != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(lastRewardTimestamp, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Mirror of WritePBSingleTimingRewardInfo: field 1 fills type, field 2 fills
    /// last_reward_timestamp, and any other number is stored as extension data.
    /// </summary>
    protected static object ReadPBSingleTimingRewardInfo(object obj, global::ProtoBuf.ProtoReader reader)  {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if(obj == null) {
                    obj = new data.PBSingleTimingRewardInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSingleTimingRewardInfo)obj).type = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null) {
                    obj = new data.PBSingleTimingRewardInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSingleTimingRewardInfo)obj).last_reward_timestamp = reader.ReadUInt32();
                break;
            default:
                if(obj == null) {
                    obj = new data.PBSingleTimingRewardInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
        }
        // Reached when the loop saw no field at all; the returned message then holds only the
        // values a new instance starts with.
        if(obj == null) {
            obj = new data.PBSingleTimingRewardInfo();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes id as a nested, length-delimited message and the four counters as varints. A null id
    /// is omitted. A non-null id always gets its header written, tag (1 &lt;&lt; 3) | 2 = 0x0A,
    /// whatever its contents.
    /// </summary>
    protected static void WritePBSkill(object obj, global::ProtoBuf.ProtoWriter writer)  {
        if (obj.GetType() != typeof(data.PBSkill)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSkill), obj.GetType());
        data.PBSkill message = ((data.PBSkill)obj);
        data.PBUniqueId id = message.id;
        if (id != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested write so the writer can produce the
            // length prefix the String wire type needs. Each StartSubItem must be paired with an
            // EndSubItem on the same token.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(id, writer);
            WritePBUniqueId(((data.PBUniqueId)id), writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        uint templateId = message.template_id;
        // template_id, level, exp and social_status follow the same zero-means-absent rule as the
        // scalar fields of the other messages.
        if (templateId != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(templateId, writer);
        }
        uint level = message.level;
        if (level != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
        }
        uint exp = message.exp;
        if (exp != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(exp, writer);
        }
        uint socialStatus = message.social_status;
        if (socialStatus != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(socialStatus, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Field 1 is a nested PBUniqueId and fields 2 to 5 are varint counters. Changing a number here
    /// without changing WritePBSkill moves that field into extension data.
    /// </summary>
    protected static object ReadPBSkill(object obj, global::ProtoBuf.ProtoReader reader)  {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if(obj == null) {
                    obj = new data.PBSkill();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::System.Object target = obj;
                // The id the skill already holds is passed to ReadPBUniqueId rather than null. The
                // returned value is stored only when it is non-null, so a null result keeps the
                // earlier id.
                data.PBUniqueId existing = ((data.PBSkill)obj).id;
                // The sub-item token limits the nested read to the bytes of this field. EndSubItem
                // must follow it so the reader moves back to the enclosing PBSkill.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                data.PBUniqueId value = ((data.PBUniqueId)ReadPBUniqueId(existing, reader));
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if(value != null) ((data.PBSkill)target).id = value;
                break;
            case 2:
                if(obj == null) {
                    obj = new data.PBSkill();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSkill)obj).template_id = reader.ReadUInt32();
                break;
            case 3:
                if(obj == null) {
                    obj = new data.PBSkill();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSkill)obj).level = reader.ReadUInt32();
                break;
            case 4:
                if(obj == null) {
                    obj = new data.PBSkill();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSkill)obj).exp = reader.ReadUInt32();
                break;
            case 5:
                if(obj == null) {
                    obj = new data.PBSkill();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSkill)obj).social_status = reader.ReadUInt32();
                break;
            default:
                if(obj == null) {
                    obj = new data.PBSkill();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
        }
        if(obj == null) {
            obj = new data.PBSkill();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes is_gift only when it is true, as tag 0x08 then 0x01. pos is written as a varint when
    /// non-zero, and skill as a nested message under tag 0x1A when non-null. A slot with is_gift
    /// false, pos 0 and no skill writes nothing but its extension data.
    /// </summary>
    protected static void WritePBSkillSlot(object obj, global::ProtoBuf.ProtoWriter writer)  {
        if (obj.GetType() != typeof(data.PBSkillSlot)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSkillSlot), obj.GetType());
        data.PBSkillSlot message = ((data.PBSkillSlot)obj);
        bool isGift = message.is_gift;
        if (isGift) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isGift, writer);
        }
        uint pos = message.pos;
        if (pos != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(pos, writer);
        }
        data.PBSkill skill = message.skill;
        if (skill != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(skill, writer);
            // WritePBSkill shares this writer, so the skill's bytes, including its nested id, land
            // inside this slot's length-delimited field.
            WritePBSkill(((data.PBSkill)skill), writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reverse of WritePBSkillSlot. A missing field 1 leaves is_gift at whatever the instance
    /// already holds, and the same applies to pos and skill.
    /// </summary>
    protected static object ReadPBSkillSlot(object obj, global::ProtoBuf.ProtoReader reader)  {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if(obj == null) {
                    obj = new data.PBSkillSlot();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSkillSlot)obj).is_gift = reader.ReadBoolean();
                break;
            case 2:
                if(obj == null) {
                    obj = new data.PBSkillSlot();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSkillSlot)obj).pos = reader.ReadUInt32();
                break;
            case 3:
                if(obj == null) {
                    obj = new data.PBSkillSlot();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::System.Object target = obj;
                // An existing skill on the slot is passed to ReadPBSkill, which fills that
                // instance when it is non-null. A repeated field 3 is therefore merged into the
                // same PBSkill instead of replacing it.
                data.PBSkill existing = ((data.PBSkillSlot)obj).skill;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                data.PBSkill value = ((data.PBSkill)ReadPBSkill(existing, reader));
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if(value != null) ((data.PBSkillSlot)target).skill = value;
                break;
            default:
                if(obj == null) {
                    obj = new data.PBSkillSlot();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
        }
        if(obj == null) {
            obj = new data.PBSkillSlot();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes every slot in list order as its own field 1 entry, then size as a varint. Repeated
    /// message fields are not packed, so three slots produce three separate 0x0A tags, each with
    /// its own length prefix.
    /// </summary>
    protected static void WritePBSkillSlots(object obj, global::ProtoBuf.ProtoWriter writer)  {
        if (obj.GetType() != typeof(data.PBSkillSlots)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSkillSlots), obj.GetType());
        data.PBSkillSlots message = ((data.PBSkillSlots)obj);
        List<data.PBSkillSlot> slots = message.slots;
        if (slots != null) {
          // The enumerator is disposed in finally so it is released even if a nested write throws.
          // The list must not be modified during the walk, or MoveNext throws.
          List<data.PBSkillSlot>.Enumerator slotEnumerator = slots.GetEnumerator();
         try{ while(slotEnumerator.MoveNext()) { data.PBSkillSlot slot = ((data.PBSkillSlot)slotEnumerator.Current);
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(slot, writer);
                WritePBSkillSlot(((data.PBSkillSlot)slot), writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);

         }}finally{slotEnumerator.Dispose();}}
        // size is written after all slots, but the reader accepts fields 1 and 2 in either order
        // and interleaved.
        uint size = message.size;
        if (size != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(size, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Field 1 carries one slot per occurrence and field 2 carries size; anything else goes to
    /// extension data.
    /// </summary>
    protected static object ReadPBSkillSlots(object obj, global::ProtoBuf.ProtoReader reader)  {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if(obj == null) {
                    obj = new data.PBSkillSlots();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // When the message already holds a list, decoded slots are appended to it. Entries
                // then accumulate across separate runs of field 1 rather than replacing earlier
                // ones.
                List<data.PBSkillSlot> list = ((data.PBSkillSlots)obj).slots;
                if(list == null) list = new List<data.PBSkillSlot>();
                // The current field number is kept so that TryReadFieldHeader consumes only
                // headers with that number. A run of consecutive slot entries is read in one pass,
                // and the first different header is left for the outer loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes ReadPBSkillSlot create a new instance per element, so no
                    // two list items share an object.
                    data.PBSkillSlot item = ((data.PBSkillSlot)ReadPBSkillSlot(null, reader));
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                break;
            case 2:
                if(obj == null) {
                    obj = new data.PBSkillSlots();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSkillSlots)obj).size = reader.ReadUInt32();
                break;
            default:
                if(obj == null) {
                    obj = new data.PBSkillSlots();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
        }
        if(obj == null) {
            obj = new data.PBSkillSlots();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the slavers list as repeated nested messages through WritePBMySlaver, then nine
    /// scalar fields. Eight of them are uint values written as varints, and slaveholder_name is a
    /// UTF-8 string. Each scalar is skipped at its default, so a record with no slavers and all
    /// zeros encodes to nothing but its extension data.
    /// </summary>
    protected static void WritePBSlaveDataDB(object obj, global::ProtoBuf.ProtoWriter writer)  {
        if (obj.GetType() != typeof(data.PBSlaveDataDB)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSlaveDataDB), obj.GetType());
        data.PBSlaveDataDB message = ((data.PBSlaveDataDB)obj);
        List<data.PBMySlaver> slavers = message.slavers;
        if (slavers != null) {
          List<data.PBMySlaver>.Enumerator slaverEnumerator = slavers.GetEnumerator();
         // Each slaver gets its own field 1 header and length prefix, the same layout
         // WritePBSkillSlots uses for slots.
         try{ while(slaverEnumerator.MoveNext()) { data.PBMySlaver slaver = ((data.PBMySlaver)slaverEnumerator.Current);
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(slaver, writer);
                WritePBMySlaver(((data.PBMySlaver)slaver), writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);

         }}finally{slaverEnumerator.Dispose();}}
        // Fields 2 and 3 cover the holder's role id and over time. Fields 5 to 10 follow after the
        // name, in ascending order.
        uint slaveholderRoleId = message.slaveholder_roleid;
        if (slaveholderRoleId != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(slaveholderRoleId, writer);
        }
        uint slaveholderOverTime = message.slaveholder_over_time;
        if (slaveholderOverTime != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(slaveholderOverTime, writer);
        }
        string slaveholderName = message.slaveholder_name;
        // Null and empty names are both omitted, so a reader cannot tell them apart. In both cases
        // no field 4, tag (4 << 3) | 2 = 0x22, appears in the output.
        if (slaveholderName != null && slaveholderName != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(slaveholderName, writer);
        }
        uint todayGainstNum = message.today_gainst_num;
        if (todayGainstNum != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(todayGainstNum, writer);
        }
        uint nextGainstTime = message.next_gainst_time;
        if (nextGainstTime != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(nextGainstTime, writer);
        }
        uint becomeSlaverNum = message.become_slaver_num;
        if (becomeSlaverNum != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(becomeSlaverNum, writer);
        }
        uint becomeSlaveholderNum = message.become_slaveholder_num;
        if (becomeSlaveholderNum != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(becomeSlaveholderNum, writer);
        }
        uint todayGetSlaverNum = message.today_get_slaver_num;
        if (todayGetSlaverNum != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(todayGetSlaverNum, writer);
        }
        uint todayGetSlaverMoney = message.today_get_slaver_money;
        if (todayGetSlaverMoney != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(todayGetSlaverMoney, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Field 1 may appear as several runs of nested PBMySlaver entries. Field 4 is the holder name
    /// string, and fields 2, 3 and 5 to 10 are varint counters or times.
    /// </summary>
    protected static object ReadPBSlaveDataDB(object obj, global::ProtoBuf.ProtoReader reader)  {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if(obj == null) {
                    obj = new data.PBSlaveDataDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                List<data.PBMySlaver> list = ((data.PBSlaveDataDB)obj).slavers;
                if(list == null) list = new List<data.PBMySlaver>();
                // Same run-reading pattern as ReadPBSkillSlots. Consecutive field 1 headers are
                // consumed here, and a later, separate field 1 re-enters this case.
                int fieldNumber = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each slaver is read by ReadPBMySlaver into a new instance, because null is
                    // passed, inside its own sub-item, and is then appended.
                    data.PBMySlaver item = ((data.PBMySlaver)ReadPBMySlaver(null, reader));
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                break;
            case 2:
                if(obj == null) {
                    obj = new data.PBSlaveDataDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSlaveDataDB)obj).slaveholder_roleid = reader.ReadUInt32();
                break;
            case 3:
                if(obj == null) {
                    obj = new data.PBSlaveDataDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSlaveDataDB)obj).slaveholder_over_time = reader.ReadUInt32();
                break;
            case 4:
                if(obj == null) {
                    obj = new data.PBSlaveDataDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::System.Object target = obj;
                // ReadString decodes the length-delimited UTF-8 bytes. The name is assigned only
                // when the result is non-null, so otherwise the earlier value stays.
                string name = reader.ReadString();
                if((object)name != null) ((data.PBSlaveDataDB)target).slaveholder_name = name;
                break;
            case 5:
                if(obj == null) {
                    obj = new data.PBSlaveDataDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSlaveDataDB)obj).today_gainst_num = reader.ReadUInt32();
                break;
            case 6:
                if(obj == null) {
                    obj = new data.PBSlaveDataDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSlaveDataDB)obj).next_gainst_time = reader.ReadUInt32();
                break;
            case 7:
                if(obj == null) {
                    obj = new data.PBSlaveDataDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSlaveDataDB)obj).become_slaver_num = reader.ReadUInt32();
                break;
            case 8:
                if(obj == null) {
                    obj = new data.PBSlaveDataDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSlaveDataDB)obj).become_slaveholder_num = reader.ReadUInt32();
                break;
            case 9:
                if(obj == null) {
                    obj = new data.PBSlaveDataDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSlaveDataDB)obj).today_get_slaver_num = reader.ReadUInt32();
                break;
            case 10:
                if(obj == null) {
                    obj = new data.PBSlaveDataDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSlaveDataDB)obj).today_get_slaver_money = reader.ReadUInt32();
                break;
            // Unknown numbers above 10 or outside the handled set are stored as extension data, so
            // WritePBSlaveDataDB writes them back after field 10.
            default:
                if(obj == null) {
                    obj = new data.PBSlaveDataDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
        }
        if(obj == null) {
            obj = new data.PBSlaveDataDB();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes only the repeated info list, each PBSlaveMsgUnit as a separate length-delimited field
    /// 1 entry. A null list writes no fields.
    /// </summary>
    protected static void WritePBSlaveMsgDB(object obj, global::ProtoBuf.ProtoWriter writer)  {
        if (obj.GetType() != typeof(data.PBSlaveMsgDB)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSlaveMsgDB), obj.GetType());
        data.PBSlaveMsgDB message = ((data.PBSlaveMsgDB)obj);
        List<data.PBSlaveMsgUnit> info = message.info;
        if (info != null) {
          List<data.PBSlaveMsgUnit>.Enumerator unitEnumerator = info.GetEnumerator();
         try{ while(unitEnumerator.MoveNext()) { data.PBSlaveMsgUnit unit = ((data.PBSlaveMsgUnit)unitEnumerator.Current);
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(unit, writer);
                WritePBSlaveMsgUnit(((data.PBSlaveMsgUnit)unit), writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);

         }}finally{unitEnumerator.Dispose();}}
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Rebuilds info the way ReadPBSkillSlots rebuilds slots. Consecutive field 1 headers are
    /// consumed in one do/while, and each unit is decoded into a new instance.
    /// </summary>
    protected static object ReadPBSlaveMsgDB(object obj, global::ProtoBuf.ProtoReader reader)  {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if(obj == null) {
                    obj = new data.PBSlaveMsgDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                List<data.PBSlaveMsgUnit> list = ((data.PBSlaveMsgDB)obj).info;
                if(list == null) list = new List<data.PBSlaveMsgUnit>();
                int fieldNumber = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // ReadPBSlaveMsgUnit never returns null because of its closing fallback, so
                    // every entry read adds one element, even a unit of zero length.
                    data.PBSlaveMsgUnit item = ((data.PBSlaveMsgUnit)ReadPBSlaveMsgUnit(null, reader));
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                break;
            default:
                if(obj == null) {
                    obj = new data.PBSlaveMsgDB();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
        }
        if(obj == null) {
            obj = new data.PBSlaveMsgDB();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes id as a varint in field 1 and msg as a string in field 2. For example, id = 3 with
    /// msg "hi" gives 0x08 0x03 0x12 0x02 followed by the two text bytes.
    /// </summary>
    protected static void WritePBSlaveMsgUnit(object obj, global::ProtoBuf.ProtoWriter writer)  {
        if (obj.GetType() != typeof(data.PBSlaveMsgUnit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSlaveMsgUnit), obj.GetType());
        data.PBSlaveMsgUnit message = ((data.PBSlaveMsgUnit)obj);
        uint id = message.id;
        if (id != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
        }
        string msg = message.msg;
        // Null and empty text are both treated as absent and write no field 2.
        if (msg != null && msg != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(msg, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Field 1 sets id and field 2 sets msg, any other number is stored as extension data, and
    /// input with no fields yields a new unit.
    /// </summary>
    protected static object ReadPBSlaveMsgUnit(object obj, global::ProtoBuf.ProtoReader reader)  {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if(obj == null) {
                    obj = new data.PBSlaveMsgUnit();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                ((data.PBSlaveMsgUnit)obj).id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null) {
                    obj = new data.PBSlaveMsgUnit();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                global::System.Object target = obj;
                // msg is overwritten only with a non-null string, so a field 2 that yields null
                // keeps the earlier text.
                string msg = reader.ReadString();
                if((object)msg != null) ((data.PBSlaveMsgUnit)target).msg = msg;
                break;
            default:
                if(obj == null) {
                    obj = new data.PBSlaveMsgUnit();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
        }
        // Covers a zero-length nested unit, which ends the loop at once, so the caller in
        // ReadPBSlaveMsgDB still receives an instance to add.
        if(obj == null) {
            obj = new data.PBSlaveMsgUnit();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

}
#pragma warning restore 1591, 0612, 3021
