/*
 * Encodes and decodes a set of game data messages to and from the protobuf wire format, using
 * protobuf-net's low-level ProtoWriter and ProtoReader directly. Each Write method rejects any
 * object whose runtime type is not exactly the expected one. It then emits only non-default
 * fields, in ascending field-number order, and appends retained unknown fields last. Each Read
 * method loops over field headers until the reader reports the end of the current message. It
 * creates its target lazily, overwrites scalar fields, appends repeated entries and keeps
 * unrecognized fields as extension data. Nested messages go through paired StartSubItem/EndSubItem
 * calls, so the matching Write or Read method for the inner type sees only that sub-message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using data;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Writes a PBWarriorRelation as two optional varint fields: target is field 1 and hearts is
    /// field 2.
    /// </summary>
    protected static void WritePBWarriorRelation(object value, ProtoWriter writer)
    {
        // The check compares exact types, so a subclass of PBWarriorRelation is rejected here even
        // though the `as` cast below would accept it.
        if (value.GetType() != typeof(PBWarriorRelation))
            ThrowUnexpectedSubtype(typeof(PBWarriorRelation), value.GetType());
        PBWarriorRelation obj = value as PBWarriorRelation;

        // obj.target
        if ((uint) (obj.target) != 0)
        {
            // A zero target writes nothing, because the enclosing test skips it. For target = 5
            // the output is tag byte 0x08 ((1 << 3) | varint wire type 0) followed by 0x05.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.target), writer);
        }

        // obj.hearts
        if ((uint) (obj.hearts) != 0)
        {
            // Varints use 7 bits per byte. For hearts = 300 this emits tag 0x10 and then the two
            // bytes 0xAC 0x02.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.hearts), writer);
        }
        // Unknown fields captured by an earlier read are re-emitted after the known fields, so
        // data from a newer schema survives a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a PBWarriorRelation, merging into `value` when the caller passes an existing instance
    /// and creating one otherwise. It returns the populated object.
    /// </summary>
    protected static object ReadPBWarriorRelation(object value, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the stream or the current sub-item, which ends
        // the loop. A repeated field number simply overwrites the earlier scalar.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // Each case creates the object on the first field that arrives, so the
                    // instance exists before any assignment through the cast.
                    if (value == null)
                    {
                        PBWarriorRelation newObj = new PBWarriorRelation();
                        // The new instance is registered with the reader before it is used, in the
                        // same way as in every other creation branch of this method.
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWarriorRelation) value).target = reader.ReadUInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        PBWarriorRelation newObj = new PBWarriorRelation();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWarriorRelation) value).hearts = reader.ReadUInt32();
                    break;
                // Field numbers other than 1 and 2 are not dropped. They are stored on the object
                // as extension data for later re-writing.
                default:
                    if (value == null)
                    {
                        PBWarriorRelation newObj = new PBWarriorRelation();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    reader.AppendExtensionData((PBWarriorRelation) value);
                    break;
            }
        }
        // A message with no fields at all still yields a fresh instance rather than null, so
        // callers can rely on a non-null result.
        if (value == null)
        {
            PBWarriorRelation newObj = new PBWarriorRelation();
            ProtoReader.NoteObject(newObj, reader);
            value = newObj;
        }
        return value;
    }

    /// <summary>
    /// Writes a PBWarriorStringProp with prop_id as varint field 1 and value as length-delimited
    /// string field 2.
    /// </summary>
    protected static void WritePBWarriorStringProp(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBWarriorStringProp))
            ThrowUnexpectedSubtype(typeof(PBWarriorStringProp), value.GetType());
        PBWarriorStringProp obj = value as PBWarriorStringProp;

        // obj.prop_id
        if ((uint) (obj.prop_id) != 0)
        {
            // A zero prop_id is skipped, which means a reader cannot tell an explicit zero from an
            // absent field.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.prop_id), writer);
        }

        // obj.value
        if (obj.value != null && obj.value != "")
        {
            // Both null and the empty string are skipped. A set string is written with tag 0x12
            // ((2 << 3) | wire type 2), then its UTF-8 byte length, then the bytes.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(obj.value, writer);
        }
        // Retained unknown fields come after field 2.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a PBWarriorStringProp, merging into an existing instance when one is supplied.
    /// </summary>
    protected static object ReadPBWarriorStringProp(object value, ProtoReader reader)
    {
        int fieldNumber;
        // Stops when the reader reports no further field header in the current message.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        PBWarriorStringProp newObj = new PBWarriorStringProp();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWarriorStringProp) value).prop_id = reader.ReadUInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        PBWarriorStringProp newObj = new PBWarriorStringProp();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // The target is captured before the string is read, so the assignment below
                    // goes to the same object that was current when this case began.
                    object _target_value = value;
                    string read_value = reader.ReadString();
                    // A null result from ReadString leaves the existing value untouched. A
                    // non-null string replaces it, including when it replaces an earlier
                    // occurrence of field 2 in the same stream.
                    if (read_value != null)
                        ((PBWarriorStringProp) _target_value).value = read_value;
                    break;
                default:
                    if (value == null)
                    {
                        PBWarriorStringProp newObj = new PBWarriorStringProp();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // Unrecognized field numbers are kept as extension data on the object.
                    reader.AppendExtensionData((PBWarriorStringProp) value);
                    break;
            }
        }
        // An empty message still produces a new, registered PBWarriorStringProp.
        if (value == null)
        {
            PBWarriorStringProp newObj = new PBWarriorStringProp();
            ProtoReader.NoteObject(newObj, reader);
            value = newObj;
        }
        return value;
    }

    /// <summary>
    /// Writes a PBWeeklyDataDB: last_update_timestamp as varint field 1 and each statistics entry
    /// as a nested message under field 3. Field 2 is never produced here.
    /// </summary>
    protected static void WritePBWeeklyDataDB(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBWeeklyDataDB))
            ThrowUnexpectedSubtype(typeof(PBWeeklyDataDB), value.GetType());
        PBWeeklyDataDB obj = value as PBWeeklyDataDB;

        // obj.last_update_timestamp
        if ((uint) (obj.last_update_timestamp) != 0)
        {
            // The timestamp is written only when it is non-zero, as an unsigned 32-bit varint.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.last_update_timestamp), writer);
        }

        // obj.statistics
        if (obj.statistics != null)
        {
            // Statistics use the non-packed repeated form. A three-element list produces three
            // separate field-3 records, each with its own tag and length prefix, and an empty list
            // produces nothing.
            List<PBStatisitics> list1 = obj.statistics;
            foreach (PBStatisitics list1Item in list1)
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-delimited region for this entry. Every StartSubItem
                // must be matched by EndSubItem with the same token, or the enclosing length is
                // wrong.
                SubItemToken writeToken2 = ProtoWriter.StartSubItem(list1Item, writer);
                // Delegates the entry's own fields to WritePBStatisitics inside the sub-item
                // region.
                WritePBStatisitics(list1Item, writer);
                ProtoWriter.EndSubItem(writeToken2, writer);
            }
        }
        // Extension data goes last, after all statistics entries.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a PBWeeklyDataDB. Field 1 overwrites the timestamp, and each run of field-3 records
    /// adds PBStatisitics entries.
    /// </summary>
    protected static object ReadPBWeeklyDataDB(object value, ProtoReader reader)
    {
        int fieldNumber;
        // Reads headers until the current message ends. Field 2 and any other unlisted numbers
        // fall through to the default case.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        PBWeeklyDataDB newObj = new PBWeeklyDataDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWeeklyDataDB) value).last_update_timestamp = reader.ReadUInt32();
                    break;
                case 3:
                    if (value == null)
                    {
                        PBWeeklyDataDB newObj = new PBWeeklyDataDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // The entries are added to the list obtained here, starting from the object's
                    // current statistics list.
                    List<PBStatisitics> list3 = ((PBWeeklyDataDB) value).statistics;
                    if (list3 == null)
                        list3 = new List<PBStatisitics>();
                    // Reads one entry per pass. TryReadFieldHeader consumes the next header only
                    // if it is field 3 again, so a contiguous run of entries is read in one visit
                    // to this case.
                    do
                    {
                        List<PBStatisitics> _list3_target = list3;
                        SubItemToken _token4 = ProtoReader.StartSubItem(reader);
                        // Each entry is built from null, so it becomes a fresh PBStatisitics
                        // rather than being merged into an existing element.
                        PBStatisitics _newItem5 = (PBStatisitics) ReadPBStatisitics(null, reader);
                        // Closing the sub-item checks that the nested read stopped exactly at the
                        // entry's length boundary and returns the reader to the outer message.
                        ProtoReader.EndSubItem(_token4, reader);
                        _list3_target.Add(_newItem5);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    if (value == null)
                    {
                        PBWeeklyDataDB newObj = new PBWeeklyDataDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // Fields this method does not know, including field 2, are kept as extension
                    // data.
                    reader.AppendExtensionData((PBWeeklyDataDB) value);
                    break;
            }
        }
        // Guarantees a non-null PBWeeklyDataDB even for an empty message.
        if (value == null)
        {
            PBWeeklyDataDB newObj = new PBWeeklyDataDB();
            ProtoReader.NoteObject(newObj, reader);
            value = newObj;
        }
        return value;
    }

    /// <summary>
    /// Writes a PBWords: a nested PBUniqueId as field 1, then template_id, level and exp as varint
    /// fields 2, 3 and 4.
    /// </summary>
    protected static void WritePBWords(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBWords))
            ThrowUnexpectedSubtype(typeof(PBWords), value.GetType());
        PBWords obj = value as PBWords;

        // obj.id
        if (obj.id != null)
        {
            // A null id is omitted. A present id is written as a length-delimited sub-message with
            // tag 0x0A, even when all of its own fields are defaults, in which case the length is
            // 0.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            SubItemToken writeToken1 = ProtoWriter.StartSubItem(obj.id, writer);
            // The nested writer runs between the start and end of the sub-item, so the bytes it
            // emits are counted in the length prefix.
            WritePBUniqueId(obj.id, writer);
            ProtoWriter.EndSubItem(writeToken1, writer);
        }

        // obj.template_id
        if ((uint) (obj.template_id) != 0)
        {
            // template_id, level and exp each follow the same rule: skipped at zero, otherwise tag
            // plus varint. For example, level = 2 gives 0x18 0x02.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.template_id), writer);
        }

        // obj.level
        if ((uint) (obj.level) != 0)
        {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.level), writer);
        }

        // obj.exp
        if ((uint) (obj.exp) != 0)
        {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.exp), writer);
        }
        // Unknown fields are appended after field 4.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a PBWords, merging into the supplied instance when there is one.
    /// </summary>
    protected static object ReadPBWords(object value, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        PBWords newObj = new PBWords();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // The outer target is captured so the nested result is assigned to the same
                    // PBWords that was current when field 1 began.
                    object _target_value = value;
                    // The existing id is passed to the nested reader, so a repeated or merged
                    // field 1 updates that PBUniqueId rather than starting from scratch.
                    object _sub_target = ((PBWords) value).id;
                    SubItemToken _token1 = ProtoReader.StartSubItem(reader);
                    // Reads the PBUniqueId fields inside the sub-item boundary that StartSubItem
                    // set up.
                    object _sub_value = ReadPBUniqueId(_sub_target, reader);
                    ProtoReader.EndSubItem(_token1, reader);
                    // The id is assigned only when the nested read produced an object, so a null
                    // result keeps the previous id.
                    if (_sub_value != null)
                        ((PBWords) _target_value).id = (PBUniqueId) _sub_value;
                    break;
                case 2:
                    if (value == null)
                    {
                        PBWords newObj = new PBWords();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWords) value).template_id = reader.ReadUInt32();
                    break;
                case 3:
                    if (value == null)
                    {
                        PBWords newObj = new PBWords();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWords) value).level = reader.ReadUInt32();
                    break;
                case 4:
                    if (value == null)
                    {
                        PBWords newObj = new PBWords();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWords) value).exp = reader.ReadUInt32();
                    break;
                default:
                    if (value == null)
                    {
                        PBWords newObj = new PBWords();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // Field numbers above 4, or any others not listed, go to extension data.
                    reader.AppendExtensionData((PBWords) value);
                    break;
            }
        }
        // An empty message returns a new, registered PBWords.
        if (value == null)
        {
            PBWords newObj = new PBWords();
            ProtoReader.NoteObject(newObj, reader);
            value = newObj;
        }
        return value;
    }

    /// <summary>
    /// Writes a PBWorldBossAllInfoDB as three repeated nested-message fields: info as field 1,
    /// scapegoat_baby_info as field 2 and scapegoat_baby_reward_info as field 3.
    /// </summary>
    protected static void WritePBWorldBossAllInfoDB(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBWorldBossAllInfoDB))
            ThrowUnexpectedSubtype(typeof(PBWorldBossAllInfoDB), value.GetType());
        PBWorldBossAllInfoDB obj = value as PBWorldBossAllInfoDB;

        // obj.info
        if (obj.info != null)
        {
            // Each list is skipped only when it is null. An empty list also writes nothing, so
            // null and empty cannot be told apart after a round trip.
            List<PBWorldBossInfoDB> list1 = obj.info;
            foreach (PBWorldBossInfoDB list1Item in list1)
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // Each info entry gets its own tag, sub-item region and WritePBWorldBossInfoDB
                // call. The lists are written in field order, 1 then 2 then 3.
                SubItemToken writeToken2 = ProtoWriter.StartSubItem(list1Item, writer);
                WritePBWorldBossInfoDB(list1Item, writer);
                ProtoWriter.EndSubItem(writeToken2, writer);
            }
        }

        // obj.scapegoat_baby_info
        if (obj.scapegoat_baby_info != null)
        {
            List<PBUseScapegoatBabyInfo> list4 = obj.scapegoat_baby_info;
            foreach (PBUseScapegoatBabyInfo list4Item in list4)
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                SubItemToken writeToken5 = ProtoWriter.StartSubItem(list4Item, writer);
                // Entries of the second list are encoded by WritePBUseScapegoatBabyInfo within
                // their own length-delimited region.
                WritePBUseScapegoatBabyInfo(list4Item, writer);
                ProtoWriter.EndSubItem(writeToken5, writer);
            }
        }

        // obj.scapegoat_baby_reward_info
        if (obj.scapegoat_baby_reward_info != null)
        {
            List<PBUseScapegoatBabyRewardInfo> list7 = obj.scapegoat_baby_reward_info;
            foreach (PBUseScapegoatBabyRewardInfo list7Item in list7)
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                SubItemToken writeToken8 = ProtoWriter.StartSubItem(list7Item, writer);
                // Entries of the third list are encoded by WritePBUseScapegoatBabyRewardInfo in
                // the same way.
                WritePBUseScapegoatBabyRewardInfo(list7Item, writer);
                ProtoWriter.EndSubItem(writeToken8, writer);
            }
        }
        // Unknown fields come after all three lists.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a PBWorldBossAllInfoDB, appending decoded entries for fields 1, 2 and 3 to the lists
    /// taken from the object.
    /// </summary>
    protected static object ReadPBWorldBossAllInfoDB(object value, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        PBWorldBossAllInfoDB newObj = new PBWorldBossAllInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // The info list is taken from the object, and decoded entries are added to the
                    // list held in list9.
                    List<PBWorldBossInfoDB> list9 = ((PBWorldBossAllInfoDB) value).info;
                    if (list9 == null)
                        list9 = new List<PBWorldBossInfoDB>();
                    // Consumes a contiguous run of field-1 records. The loop stops as soon as the
                    // next header carries a different number.
                    do
                    {
                        List<PBWorldBossInfoDB> _list9_target = list9;
                        SubItemToken _token10 = ProtoReader.StartSubItem(reader);
                        // Each entry is decoded into a new PBWorldBossInfoDB, because null is
                        // passed as the starting value.
                        PBWorldBossInfoDB _newItem11 = (PBWorldBossInfoDB) ReadPBWorldBossInfoDB(null, reader);
                        ProtoReader.EndSubItem(_token10, reader);
                        _list9_target.Add(_newItem11);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 2:
                    if (value == null)
                    {
                        PBWorldBossAllInfoDB newObj = new PBWorldBossAllInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // Field 2 follows the same contiguous-run pattern, using
                    // ReadPBUseScapegoatBabyInfo for each element.
                    List<PBUseScapegoatBabyInfo> list12 = ((PBWorldBossAllInfoDB) value).scapegoat_baby_info;
                    if (list12 == null)
                        list12 = new List<PBUseScapegoatBabyInfo>();
                    do
                    {
                        List<PBUseScapegoatBabyInfo> _list12_target = list12;
                        SubItemToken _token13 = ProtoReader.StartSubItem(reader);
                        PBUseScapegoatBabyInfo _newItem14 = (PBUseScapegoatBabyInfo) ReadPBUseScapegoatBabyInfo(null, reader);
                        ProtoReader.EndSubItem(_token13, reader);
                        _list12_target.Add(_newItem14);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 3:
                    if (value == null)
                    {
                        PBWorldBossAllInfoDB newObj = new PBWorldBossAllInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // Field 3 follows the same pattern with ReadPBUseScapegoatBabyRewardInfo.
                    List<PBUseScapegoatBabyRewardInfo> list15 = ((PBWorldBossAllInfoDB) value).scapegoat_baby_reward_info;
                    if (list15 == null)
                        list15 = new List<PBUseScapegoatBabyRewardInfo>();
                    do
                    {
                        List<PBUseScapegoatBabyRewardInfo> _list15_target = list15;
                        SubItemToken _token16 = ProtoReader.StartSubItem(reader);
                        PBUseScapegoatBabyRewardInfo _newItem17 = (PBUseScapegoatBabyRewardInfo) ReadPBUseScapegoatBabyRewardInfo(null, reader);
                        ProtoReader.EndSubItem(_token16, reader);
                        _list15_target.Add(_newItem17);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    if (value == null)
                    {
                        PBWorldBossAllInfoDB newObj = new PBWorldBossAllInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // Any other field number is preserved as extension data.
                    reader.AppendExtensionData((PBWorldBossAllInfoDB) value);
                    break;
            }
        }
        // Returns a fresh instance when the message contained no fields.
        if (value == null)
        {
            PBWorldBossAllInfoDB newObj = new PBWorldBossAllInfoDB();
            ProtoReader.NoteObject(newObj, reader);
            value = newObj;
        }
        return value;
    }

    /// <summary>
    /// Writes a PBWorldBossInfoDB as id, timestamp, two repeated nested lists (fields 4 and 5), a
    /// nested reward_info (field 6), index, is_end, cur_hp and max_hp. Field 3 is never produced.
    /// </summary>
    protected static void WritePBWorldBossInfoDB(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBWorldBossInfoDB))
            ThrowUnexpectedSubtype(typeof(PBWorldBossInfoDB), value.GetType());
        PBWorldBossInfoDB obj = value as PBWorldBossInfoDB;

        // obj.id
        if ((uint) (obj.id) != 0)
        {
            // id and timestamp are written only when non-zero, as unsigned varints.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.id), writer);
        }

        // obj.timestamp
        if ((uint) (obj.timestamp) != 0)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.timestamp), writer);
        }

        // obj.role_hurt
        if (obj.role_hurt != null)
        {
            // Each role_hurt entry becomes its own field-4 sub-message, written by
            // WritePBWorldBossRoleHurt.
            List<PBWorldBossRoleHurt> list5 = obj.role_hurt;
            foreach (PBWorldBossRoleHurt list5Item in list5)
            {
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                SubItemToken writeToken6 = ProtoWriter.StartSubItem(list5Item, writer);
                WritePBWorldBossRoleHurt(list5Item, writer);
                ProtoWriter.EndSubItem(writeToken6, writer);
            }
        }

        // obj.role_hurt_sort
        if (obj.role_hurt_sort != null)
        {
            // Each role_hurt_sort entry becomes its own field-5 sub-message. The two lists are
            // written one after the other, not interleaved.
            List<PBWorldBossRoleHurtSort> list8 = obj.role_hurt_sort;
            foreach (PBWorldBossRoleHurtSort list8Item in list8)
            {
                ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                SubItemToken writeToken9 = ProtoWriter.StartSubItem(list8Item, writer);
                WritePBWorldBossRoleHurtSort(list8Item, writer);
                ProtoWriter.EndSubItem(writeToken9, writer);
            }
        }

        // obj.reward_info
        if (obj.reward_info != null)
        {
            // reward_info is a single optional sub-message, omitted when null. Its tag is 0x32 ((6
            // << 3) | 2).
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            SubItemToken writeToken10 = ProtoWriter.StartSubItem(obj.reward_info, writer);
            WritePBWorldBossRewardInfoDB(obj.reward_info, writer);
            ProtoWriter.EndSubItem(writeToken10, writer);
        }

        // obj.index
        if ((uint) (obj.index) != 0)
        {
            // index = 3 would be written as 0x38 0x03.
            ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.index), writer);
        }

        // obj.is_end
        if (obj.is_end)
        {
            // is_end is written only when it is true, as tag 0x40 followed by 0x01, so false is
            // represented by absence.
            ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.is_end, writer);
        }

        // obj.cur_hp
        if ((uint) (obj.cur_hp) != 0)
        {
            // cur_hp and max_hp are skipped at zero. max_hp uses field 10, whose tag needs a
            // single byte: (10 << 3) = 80, or 0x50.
            ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.cur_hp), writer);
        }

        // obj.max_hp
        if ((uint) (obj.max_hp) != 0)
        {
            ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.max_hp), writer);
        }
        // Extension data follows field 10.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a PBWorldBossInfoDB. It overwrites scalars, appends list entries for fields 4 and 5,
    /// and merges field 6 into the existing reward_info.
    /// </summary>
    protected static object ReadPBWorldBossInfoDB(object value, ProtoReader reader)
    {
        int fieldNumber;
        // Field 3 has no case here, so it ends up in extension data through the default branch.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        PBWorldBossInfoDB newObj = new PBWorldBossInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWorldBossInfoDB) value).id = reader.ReadUInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        PBWorldBossInfoDB newObj = new PBWorldBossInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWorldBossInfoDB) value).timestamp = reader.ReadUInt32();
                    break;
                case 4:
                    if (value == null)
                    {
                        PBWorldBossInfoDB newObj = new PBWorldBossInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // role_hurt entries are added to the list obtained from the object, one per
                    // contiguous field-4 record.
                    List<PBWorldBossRoleHurt> list18 = ((PBWorldBossInfoDB) value).role_hurt;
                    if (list18 == null)
                        list18 = new List<PBWorldBossRoleHurt>();
                    do
                    {
                        List<PBWorldBossRoleHurt> _list18_target = list18;
                        SubItemToken _token19 = ProtoReader.StartSubItem(reader);
                        // Each element is decoded fresh by ReadPBWorldBossRoleHurt within its own
                        // sub-item boundary.
                        PBWorldBossRoleHurt _newItem20 = (PBWorldBossRoleHurt) ReadPBWorldBossRoleHurt(null, reader);
                        ProtoReader.EndSubItem(_token19, reader);
                        _list18_target.Add(_newItem20);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 5:
                    if (value == null)
                    {
                        PBWorldBossInfoDB newObj = new PBWorldBossInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // role_hurt_sort is handled the same way, for a run of field-5 records.
                    List<PBWorldBossRoleHurtSort> list21 = ((PBWorldBossInfoDB) value).role_hurt_sort;
                    if (list21 == null)
                        list21 = new List<PBWorldBossRoleHurtSort>();
                    do
                    {
                        List<PBWorldBossRoleHurtSort> _list21_target = list21;
                        SubItemToken _token22 = ProtoReader.StartSubItem(reader);
                        PBWorldBossRoleHurtSort _newItem23 = (PBWorldBossRoleHurtSort) ReadPBWorldBossRoleHurtSort(null, reader);
                        ProtoReader.EndSubItem(_token22, reader);
                        _list21_target.Add(_newItem23);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 6:
                    if (value == null)
                    {
                        PBWorldBossInfoDB newObj = new PBWorldBossInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // Captures the outer object so the merged reward info is written back to the
                    // correct instance.
                    object _target_value = value;
                    // Passing the current reward_info lets ReadPBWorldBossRewardInfoDB merge into
                    // it when field 6 appears more than once.
                    object _sub_target = ((PBWorldBossInfoDB) value).reward_info;
                    SubItemToken _token24 = ProtoReader.StartSubItem(reader);
                    object _sub_value = ReadPBWorldBossRewardInfoDB(_sub_target, reader);
                    ProtoReader.EndSubItem(_token24, reader);
                    // reward_info is replaced only when the nested reader returned an object.
                    if (_sub_value != null)
                        ((PBWorldBossInfoDB) _target_value).reward_info = (PBWorldBossRewardInfoDB) _sub_value;
                    break;
                case 7:
                    if (value == null)
                    {
                        PBWorldBossInfoDB newObj = new PBWorldBossInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWorldBossInfoDB) value).index = reader.ReadUInt32();
                    break;
                case 8:
                    if (value == null)
                    {
                        PBWorldBossInfoDB newObj = new PBWorldBossInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWorldBossInfoDB) value).is_end = reader.ReadBoolean();
                    break;
                case 9:
                    if (value == null)
                    {
                        PBWorldBossInfoDB newObj = new PBWorldBossInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWorldBossInfoDB) value).cur_hp = reader.ReadUInt32();
                    break;
                case 10:
                    if (value == null)
                    {
                        PBWorldBossInfoDB newObj = new PBWorldBossInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWorldBossInfoDB) value).max_hp = reader.ReadUInt32();
                    break;
                default:
                    if (value == null)
                    {
                        PBWorldBossInfoDB newObj = new PBWorldBossInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    // Unlisted field numbers are retained as extension data.
                    reader.AppendExtensionData((PBWorldBossInfoDB) value);
                    break;
            }
        }
        // Returns a fresh PBWorldBossInfoDB when no fields were present.
        if (value == null)
        {
            PBWorldBossInfoDB newObj = new PBWorldBossInfoDB();
            ProtoReader.NoteObject(newObj, reader);
            value = newObj;
        }
        return value;
    }

    /// <summary>
    /// Writes a PBWorldBossParticipationInfoDB with role_id as field 1 and hurt as field 2, both
    /// unsigned varints skipped at zero.
    /// </summary>
    protected static void WritePBWorldBossParticipationInfoDB(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBWorldBossParticipationInfoDB))
            ThrowUnexpectedSubtype(typeof(PBWorldBossParticipationInfoDB), value.GetType());
        PBWorldBossParticipationInfoDB obj = value as PBWorldBossParticipationInfoDB;

        // obj.role_id
        if ((uint) (obj.role_id) != 0)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.role_id), writer);
        }

        // obj.hurt
        if ((uint) (obj.hurt) != 0)
        {
            // hurt = 1000 encodes as tag 0x10 followed by 0xE8 0x07.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.hurt), writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a PBWorldBossParticipationInfoDB, overwriting role_id and hurt and keeping other
    /// fields as extension data.
    /// </summary>
    protected static object ReadPBWorldBossParticipationInfoDB(object value, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        PBWorldBossParticipationInfoDB newObj = new PBWorldBossParticipationInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWorldBossParticipationInfoDB) value).role_id = reader.ReadUInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        PBWorldBossParticipationInfoDB newObj = new PBWorldBossParticipationInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    ((PBWorldBossParticipationInfoDB) value).hurt = reader.ReadUInt32();
                    break;
                default:
                    if (value == null)
                    {
                        PBWorldBossParticipationInfoDB newObj = new PBWorldBossParticipationInfoDB();
                        ProtoReader.NoteObject(newObj, reader);
                        value = newObj;
                    }
                    reader.AppendExtensionData((PBWorldBossParticipationInfoDB) value);
                    break;
            }
        }
        // Even a zero-length participation record yields a new, registered object.
        if (value == null)
        {
            PBWorldBossParticipationInfoDB newObj = new PBWorldBossParticipationInfoDB();
            ProtoReader.NoteObject(newObj, reader);
            value = newObj;
        }
        return value;
    }

    /// <summary>
    /// Writes a PBWorldBossReward as two optional varint fields: last_hurt_lootid (field 1) and
    /// top_10_reward_lootid (field 2).
    /// </summary>
    protected static void WritePBWorldBossReward(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBWorldBossReward))
            ThrowUnexpectedSubtype(typeof(PBWorldBossReward), value.GetType());
        PBWorldBossReward obj = value as PBWorldBossReward;

        // obj.last_hurt_lootid
        if ((uint) (obj.last_hurt_lootid) != 0)
        {
            // A zero loot id is omitted, so a reader sees absence rather than an explicit zero.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.last_hurt_lootid), writer);
        }

        // obj.top_10_reward_lootid
        if ((uint) (obj.top_10_reward_lootid) != 0)
        {
            // top_10_reward_lootid uses the same skip-at-zero rule, with tag 0x10.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint) (obj.top_10_reward_lootid), writer);
        }
        // Retained unknown fields are appended after field 2, as in the other writers.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
