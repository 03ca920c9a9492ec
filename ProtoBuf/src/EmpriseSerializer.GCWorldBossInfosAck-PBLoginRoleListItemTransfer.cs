/*
 * Converts game protocol messages to and from the protobuf wire format by hand, one Write and one
 * Read method per message type, with no reflection. A Write method checks that the object is
 * exactly the expected type. It then emits each scalar field only when it differs from its
 * default, and frames nested messages with StartSubItem/EndSubItem. It finishes by replaying
 * unknown fields kept on the message. A Read method loops over field headers until the reader
 * reports none left, creating the message the first time it is needed. Headers it does not
 * recognise go into the message's extension data, so they survive a later write.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Serializes a world boss status message as ten optional varint fields numbered 1 to 6 and 10
    /// to 13, in ascending field order. The caller must pass a non-null object, because the type
    /// check calls GetType on it before anything else runs.
    /// </summary>
    protected static void WriteGCWorldBossInfosAck(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The comparison is exact, so a subclass of the message is rejected and never silently
        // written with only the base fields.
        if (obj.GetType()!= typeof(global::protocol.GCWorldBossInfosAck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCWorldBossInfosAck), obj.GetType());
        // After the exact type check this cast cannot yield null, so the field reads below need no
        // null guard.
        global::protocol.GCWorldBossInfosAck message = obj as global::protocol.GCWorldBossInfosAck;

        // A zero value produces no bytes at all. A reader that sees nothing for field 1 leaves
        // boss_id at whatever the new instance holds, so zero and absent are indistinguishable on
        // the wire.
        uint bossId = message.boss_id;
        if (bossId != default(uint))
        {
            // The header is the varint of (field << 3) | wire type, and Variant is 0. For field 1
            // this is the single byte 0x08, and a boss_id of 300 then follows as the two varint
            // bytes AC 02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(bossId, writer);
        }
        else
        {
        }

        uint lastHurtRole = message.last_hurt_role;
        if (lastHurtRole != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(lastHurtRole, writer);
        }
        else
        {
        }

        // For a bool the default is false, so field 3 appears on the wire only when the flag is
        // true, as header 0x18 followed by byte 01.
        bool isScapegoatBaby = message.is_scapegoat_baby;
        if (isScapegoatBaby != default(bool))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isScapegoatBaby, writer);
        }
        else
        {
        }

        uint blood = message.blood;
        if (blood != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(blood, writer);
        }
        else
        {
        }

        uint count = message.count;
        if (count != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(count, writer);
        }
        else
        {
        }

        uint lastRole = message.last_role;
        if (lastRole != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(lastRole, writer);
        }
        else
        {
        }

        // The numbering jumps from 6 to 10, so fields 7 to 9 are never written here. If they are
        // received, the reader keeps them only as extension data.
        uint errCode = message.err_code;
        if (errCode != default(uint))
        {
            // Field 10 still fits in a one-byte header: (10 << 3) | 0 = 80, or 0x50. Field numbers
            // up to 15 stay at one byte.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
        }
        else
        {
        }

        uint diffHurt = message.diff_hurt;
        if (diffHurt != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(diffHurt, writer);
        }
        else
        {
        }

        uint maxBlood = message.max_blood;
        if (maxBlood != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(maxBlood, writer);
        }
        else
        {
        }

        uint scapegoatBabyState = message.scapegoat_baby_state;
        if (scapegoatBabyState != default(uint))
        {
            // Field 13 gives header (13 << 3) | 0 = 104, or 0x68, the last field this message
            // writes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(scapegoatBabyState, writer);
        }
        else
        {
        }

        // Unknown fields collected when this instance was read are written back after the known
        // ones, so a read followed by a write keeps data this code has no case for.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Deserializes a world boss status message. A non-null obj is filled in place, which merges
    /// the incoming fields over its current values, and a null obj makes the method allocate one.
    /// It never returns null.
    /// </summary>
    protected static object ReadGCWorldBossInfosAck(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns the field number of the next entry, or zero when the current
        // message or sub-item is exhausted, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                {
                    // The instance is created lazily inside each case, so the first field of any
                    // kind allocates it and later fields reuse it.
                    if (obj == null) {
                        global::protocol.GCWorldBossInfosAck created = new global::protocol.GCWorldBossInfosAck();

                        // The new instance is registered with the reader before any field is
                        // stored, so the reader tracks the object that is being filled.
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossInfosAck)obj).boss_id = reader.ReadUInt32();

                }
            // Continue skips the unknown-field handling after the switch. Only headers that match
            // no case reach that code.
            continue;
            case 2:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossInfosAck created = new global::protocol.GCWorldBossInfosAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossInfosAck)obj).last_hurt_role = reader.ReadUInt32();

                }
            continue;
            case 3:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossInfosAck created = new global::protocol.GCWorldBossInfosAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossInfosAck)obj).is_scapegoat_baby = reader.ReadBoolean();

                }
            continue;
            case 4:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossInfosAck created = new global::protocol.GCWorldBossInfosAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossInfosAck)obj).blood = reader.ReadUInt32();

                }
            continue;
            case 5:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossInfosAck created = new global::protocol.GCWorldBossInfosAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossInfosAck)obj).count = reader.ReadUInt32();

                }
            continue;
            case 6:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossInfosAck created = new global::protocol.GCWorldBossInfosAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossInfosAck)obj).last_role = reader.ReadUInt32();

                }
            continue;
            // Case 10 follows case 6 to mirror the writer's numbering. Headers 7, 8 and 9 match no
            // case and fall through to the extension path.
            case 10:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossInfosAck created = new global::protocol.GCWorldBossInfosAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossInfosAck)obj).err_code = reader.ReadUInt32();

                }
            continue;
            case 11:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossInfosAck created = new global::protocol.GCWorldBossInfosAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossInfosAck)obj).diff_hurt = reader.ReadUInt32();

                }
            continue;
            case 12:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossInfosAck created = new global::protocol.GCWorldBossInfosAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossInfosAck)obj).max_blood = reader.ReadUInt32();

                }
            continue;
            case 13:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossInfosAck created = new global::protocol.GCWorldBossInfosAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossInfosAck)obj).scapegoat_baby_state = reader.ReadUInt32();

                }
            continue;
            }
            // Reached only for field numbers without a case. The object may still be null if an
            // unknown field is the first entry in the stream, hence the same lazy creation.
            if (obj == null) {
                global::protocol.GCWorldBossInfosAck created = new global::protocol.GCWorldBossInfosAck();

                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // The reader consumes the unrecognised field and stores it on the message, which is
            // what lets AppendExtensionData write it back later.
            reader.AppendExtensionData((global::protocol.GCWorldBossInfosAck)obj);

        }
        // An empty stream never enters the loop, so this creates a default instance. The method
        // therefore returns an object even for zero bytes of input.
        if (obj == null) {
            global::protocol.GCWorldBossInfosAck created = new global::protocol.GCWorldBossInfosAck();

            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }


    /// <summary>
    /// Writes a revive reply whose only known field is err_code at field 1. A zero code emits
    /// nothing, so a successful reply can serialize to no bytes beyond any kept extension data.
    /// </summary>
    protected static void WriteGCWorldBossReviveAck(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType()!= typeof(global::protocol.GCWorldBossReviveAck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCWorldBossReviveAck), obj.GetType());
        global::protocol.GCWorldBossReviveAck message = obj as global::protocol.GCWorldBossReviveAck;

        uint errCode = message.err_code;
        if (errCode != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
        }
        else
        {
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads the revive reply with the same lazy-creation loop. Every field other than 1 is kept as
    /// extension data, and empty input yields a new instance.
    /// </summary>
    protected static object ReadGCWorldBossReviveAck(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossReviveAck created = new global::protocol.GCWorldBossReviveAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossReviveAck)obj).err_code = reader.ReadUInt32();

                }
            continue;
            }
            if (obj == null) {
                global::protocol.GCWorldBossReviveAck created = new global::protocol.GCWorldBossReviveAck();

                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((global::protocol.GCWorldBossReviveAck)obj);

        }
        if (obj == null) {
            global::protocol.GCWorldBossReviveAck created = new global::protocol.GCWorldBossReviveAck();

            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }


    /// <summary>
    /// Writes a reward info reply made of a varint error code, one nested reward message at field
    /// 2, and a varint hurt value at field 3.
    /// </summary>
    protected static void WriteGCWorldBossRewardInfoAck(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType()!= typeof(global::protocol.GCWorldBossRewardInfoAck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCWorldBossRewardInfoAck), obj.GetType());
        global::protocol.GCWorldBossRewardInfoAck message = obj as global::protocol.GCWorldBossRewardInfoAck;

        uint errCode = message.err_code;
        if (errCode != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
        }
        else
        {
        }

        global::data.PBWorldBossRewardInfosToClient info = message.info;
        // A null nested message is skipped entirely. Unlike the scalar fields there is no
        // default-value test, so a non-null but empty reward still writes a header and a
        // zero-length body.
        if (null == info) {
        } else {
            // Nested messages use the String wire type (2), which means length-delimited. Field 2
            // therefore gives header (2 << 3) | 2 = 18, or 0x12.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            // StartSubItem opens the length-prefixed frame. The token it returns must be passed to
            // the matching EndSubItem so the writer can settle the length of the nested bytes.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(info, writer);
            // The nested message writes its own fields into the open frame, including its own
            // extension data.
            WritePBWorldBossRewardInfosToClient(info, writer);
            // Closing the frame must happen before the next field is written, or the following
            // field would be counted inside the nested message.
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }

        uint hurt = message.hurt;
        if (hurt != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(hurt, writer);
        }
        else
        {
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads the reward info reply. Field 2 is merged into any reward object the message already
    /// holds instead of replacing it outright.
    /// </summary>
    protected static object ReadGCWorldBossRewardInfoAck(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossRewardInfoAck created = new global::protocol.GCWorldBossRewardInfoAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossRewardInfoAck)obj).err_code = reader.ReadUInt32();

                }
            continue;
            case 2:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossRewardInfoAck created = new global::protocol.GCWorldBossRewardInfoAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Keeps a reference to the outer message so the nested result can be stored on
                    // it after the sub-item has been read.
                    object target = obj;
                    // The current nested value is handed to the nested reader. In the Read methods
                    // shown here a non-null starting object is filled in place, so a second field
                    // 2 in the stream adds to the first.
                    global::data.PBWorldBossRewardInfosToClient existing = ((global::protocol.GCWorldBossRewardInfoAck)obj).info;
                    // StartSubItem reads the length prefix and limits the reader to those bytes.
                    // This makes the nested ReadFieldHeader return zero at the end of the sub-item
                    // instead of running into the outer fields.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBWorldBossRewardInfosToClient info = (global::data.PBWorldBossRewardInfosToClient)ReadPBWorldBossRewardInfosToClient(existing, reader);
                    // EndSubItem restores the outer limit. It must follow the nested read exactly
                    // once for each StartSubItem.
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // The result is stored only when non-null, so an existing reward is never
                    // cleared by this path.
                    if (null != info) {
                        ((global::protocol.GCWorldBossRewardInfoAck)target).info = info;
                    } else {
                    }

                }
            continue;
            case 3:
                {
                    if (obj == null) {
                        global::protocol.GCWorldBossRewardInfoAck created = new global::protocol.GCWorldBossRewardInfoAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWorldBossRewardInfoAck)obj).hurt = reader.ReadUInt32();

                }
            continue;
            }
            if (obj == null) {
                global::protocol.GCWorldBossRewardInfoAck created = new global::protocol.GCWorldBossRewardInfoAck();

                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((global::protocol.GCWorldBossRewardInfoAck)obj);

        }
        if (obj == null) {
            global::protocol.GCWorldBossRewardInfoAck created = new global::protocol.GCWorldBossRewardInfoAck();

            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }


    /// <summary>
    /// Writes a raffle info reply whose only known field is a list of win records at field 1. Each
    /// record is written as its own length-delimited entry.
    /// </summary>
    protected static void WriteGCWorldGambleRaffleInfoAck(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType()!= typeof(global::protocol.GCWorldGambleRaffleInfoAck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCWorldGambleRaffleInfoAck), obj.GetType());
        global::protocol.GCWorldGambleRaffleInfoAck message = obj as global::protocol.GCWorldGambleRaffleInfoAck;

        global::System.Collections.Generic.List<global::data.PBGambleRaffleWinInfo> infos = message.infos;
        // A null list writes nothing, and an empty list also writes nothing because the loop body
        // never runs. The reader cannot tell the two apart.
        if (null == infos) {
        } else {
            global::System.Collections.Generic.List<global::data.PBGambleRaffleWinInfo> list = infos;
            // Items are written in list order, and the reader adds them back in the order it meets
            // them.
            foreach (global::data.PBGambleRaffleWinInfo item in list)
            {
                // Every element repeats header 0x0A, that is (1 << 3) | 2, because nested messages
                // are always sent as separate length-delimited entries.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WritePBGambleRaffleWinInfo(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads the raffle info reply. Each run of consecutive field 1 entries is handled inside a
    /// single case visit.
    /// </summary>
    protected static object ReadGCWorldGambleRaffleInfoAck(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                {
                    if (obj == null) {
                        global::protocol.GCWorldGambleRaffleInfoAck created = new global::protocol.GCWorldGambleRaffleInfoAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Fetches the message's current list, or creates a local one when the message
                    // has none yet.
                    global::System.Collections.Generic.List<global::data.PBGambleRaffleWinInfo> list = ((global::protocol.GCWorldGambleRaffleInfoAck)obj).infos;
                    if (list == null) list = new global::System.Collections.Generic.List<global::data.PBGambleRaffleWinInfo>();
                    // Remembers the field number that started this run, so the inner loop can
                    // consume further entries of the same number without returning to the outer
                    // switch.
                    int fieldNumber = reader.FieldNumber;
                    // The do-while reads at least one item, since a header for field 1 has already
                    // been consumed. TryReadFieldHeader then consumes the next header only when it
                    // has the same number, so the first header for a different field is left for
                    // the outer loop.
                    do
                    {
                        global::System.Collections.Generic.List<global::data.PBGambleRaffleWinInfo> target = list;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read with a null starting object, so a new record is
                        // created for every entry and entries are never merged together.
                        global::data.PBGambleRaffleWinInfo item = (global::data.PBGambleRaffleWinInfo)ReadPBGambleRaffleWinInfo(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // A sub-item with no fields still produces an item, because the nested
                        // reader creates an instance for empty input.
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
            continue;
            }
            if (obj == null) {
                global::protocol.GCWorldGambleRaffleInfoAck created = new global::protocol.GCWorldGambleRaffleInfoAck();

                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((global::protocol.GCWorldGambleRaffleInfoAck)obj);

        }
        if (obj == null) {
            global::protocol.GCWorldGambleRaffleInfoAck created = new global::protocol.GCWorldGambleRaffleInfoAck();

            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }


    /// <summary>
    /// Writes a slot reply made of a varint error code, a repeated slot entry list at field 2, and
    /// an optional loot reward message at field 3.
    /// </summary>
    protected static void WriteGCWrestSlotAck(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType()!= typeof(global::protocol.GCWrestSlotAck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCWrestSlotAck), obj.GetType());
        global::protocol.GCWrestSlotAck message = obj as global::protocol.GCWrestSlotAck;

        uint errCode = message.err_code;
        if (errCode != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
        }
        else
        {
        }

        // Each list element gets its own field 2 header, 0x12, followed by its length-delimited
        // body. A null or empty list writes nothing.
        global::System.Collections.Generic.List<global::data.PBWrestSlotUnitInfo> info = message.info;
        if (null == info) {
        } else {
            global::System.Collections.Generic.List<global::data.PBWrestSlotUnitInfo> list = info;
            foreach (global::data.PBWrestSlotUnitInfo item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WritePBWrestSlotUnitInfo(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        // The reward is written only when present, under header 0x1A, that is (3 << 3) | 2.
        global::data.PBLootReward lootReward = message.loot_reward;
        if (null == lootReward) {
        } else {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(lootReward, writer);
            WritePBLootReward(lootReward, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads the slot reply. Field 2 runs are collected into a list, and field 3 merges into any
    /// existing reward object.
    /// </summary>
    protected static object ReadGCWrestSlotAck(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                {
                    if (obj == null) {
                        global::protocol.GCWrestSlotAck created = new global::protocol.GCWrestSlotAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWrestSlotAck)obj).err_code = reader.ReadUInt32();

                }
            continue;
            case 2:
                {
                    if (obj == null) {
                        global::protocol.GCWrestSlotAck created = new global::protocol.GCWrestSlotAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Repeated entries follow the same pattern as the raffle list: the current
                    // list is fetched, or a local one is made when the message has none.
                    global::System.Collections.Generic.List<global::data.PBWrestSlotUnitInfo> list = ((global::protocol.GCWrestSlotAck)obj).info;
                    if (list == null) list = new global::System.Collections.Generic.List<global::data.PBWrestSlotUnitInfo>();
                    // The captured number lets TryReadFieldHeader gather adjacent field 2 entries
                    // in one pass. A field 2 that reappears after another field starts a new pass.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::data.PBWrestSlotUnitInfo> target = list;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The item is read from a null starting object, so each entry becomes a
                        // separate instance.
                        global::data.PBWrestSlotUnitInfo item = (global::data.PBWrestSlotUnitInfo)ReadPBWrestSlotUnitInfo(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
            continue;
            case 3:
                {
                    if (obj == null) {
                        global::protocol.GCWrestSlotAck created = new global::protocol.GCWrestSlotAck();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The outer message is captured before the nested read, and the reward is
                    // stored back on it afterwards.
                    object target = obj;
                    global::data.PBLootReward existing = ((global::protocol.GCWrestSlotAck)obj).loot_reward;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing reward is passed in so that repeated field 3 entries fill the
                    // same object in place.
                    global::data.PBLootReward lootReward = (global::data.PBLootReward)ReadPBLootReward(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // A null result leaves loot_reward untouched rather than clearing it.
                    if (null != lootReward) {
                        ((global::protocol.GCWrestSlotAck)target).loot_reward = lootReward;
                    } else {
                    }

                }
            continue;
            }
            if (obj == null) {
                global::protocol.GCWrestSlotAck created = new global::protocol.GCWrestSlotAck();

                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((global::protocol.GCWrestSlotAck)obj);

        }
        if (obj == null) {
            global::protocol.GCWrestSlotAck created = new global::protocol.GCWrestSlotAck();

            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }


    /// <summary>
    /// Writes a reward notice made of three varint fields (id, role_id, active_time) and an
    /// optional nested reward at field 4.
    /// </summary>
    protected static void WriteGCWrestSlotRewardNtf(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType()!= typeof(global::protocol.GCWrestSlotRewardNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCWrestSlotRewardNtf), obj.GetType());
        global::protocol.GCWrestSlotRewardNtf message = obj as global::protocol.GCWrestSlotRewardNtf;

        uint id = message.id;
        if (id != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
        }
        else
        {
        }

        uint roleId = message.role_id;
        if (roleId != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(roleId, writer);
        }
        else
        {
        }

        // active_time is sent as a plain unsigned varint, and zero is not written, so a reader
        // sees zero and absent alike.
        uint activeTime = message.active_time;
        if (activeTime != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(activeTime, writer);
        }
        else
        {
        }

        // The nested reward at field 4 is framed under header 0x22, that is (4 << 3) | 2, and is
        // skipped when null.
        global::data.PBLootReward lootReward = message.loot_reward;
        if (null == lootReward) {
        } else {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(lootReward, writer);
            WritePBLootReward(lootReward, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads the reward notice. The three scalar fields overwrite on repeats, and the reward merges
    /// into the current one.
    /// </summary>
    protected static object ReadGCWrestSlotRewardNtf(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                {
                    if (obj == null) {
                        global::protocol.GCWrestSlotRewardNtf created = new global::protocol.GCWrestSlotRewardNtf();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWrestSlotRewardNtf)obj).id = reader.ReadUInt32();

                }
            continue;
            case 2:
                {
                    if (obj == null) {
                        global::protocol.GCWrestSlotRewardNtf created = new global::protocol.GCWrestSlotRewardNtf();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWrestSlotRewardNtf)obj).role_id = reader.ReadUInt32();

                }
            continue;
            case 3:
                {
                    if (obj == null) {
                        global::protocol.GCWrestSlotRewardNtf created = new global::protocol.GCWrestSlotRewardNtf();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.GCWrestSlotRewardNtf)obj).active_time = reader.ReadUInt32();

                }
            continue;
            case 4:
                {
                    if (obj == null) {
                        global::protocol.GCWrestSlotRewardNtf created = new global::protocol.GCWrestSlotRewardNtf();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Same capture, merge and conditional store as the other nested reads, so a
                    // missing or null result never clears an existing reward.
                    object target = obj;
                    global::data.PBLootReward existing = ((global::protocol.GCWrestSlotRewardNtf)obj).loot_reward;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward lootReward = (global::data.PBLootReward)ReadPBLootReward(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (null != lootReward) {
                        ((global::protocol.GCWrestSlotRewardNtf)target).loot_reward = lootReward;
                    } else {
                    }

                }
            continue;
            }
            if (obj == null) {
                global::protocol.GCWrestSlotRewardNtf created = new global::protocol.GCWrestSlotRewardNtf();

                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((global::protocol.GCWrestSlotRewardNtf)obj);

        }
        if (obj == null) {
            global::protocol.GCWrestSlotRewardNtf created = new global::protocol.GCWrestSlotRewardNtf();

            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }


    /// <summary>
    /// Writes an item id and count pair as varint fields 1 and 2. Both are omitted when zero, so a
    /// default pair writes only extension data.
    /// </summary>
    protected static void WriteItemAcupointEngulf(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType()!= typeof(global::protocol.ItemAcupointEngulf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.ItemAcupointEngulf), obj.GetType());
        global::protocol.ItemAcupointEngulf message = obj as global::protocol.ItemAcupointEngulf;

        uint itemId = message.item_id;
        if (itemId != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(itemId, writer);
        }
        else
        {
        }

        uint num = message.num;
        if (num != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        else
        {
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads the item id and count pair. Any other field is kept as extension data, and empty input
    /// returns a new instance.
    /// </summary>
    protected static object ReadItemAcupointEngulf(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                {
                    if (obj == null) {
                        global::protocol.ItemAcupointEngulf created = new global::protocol.ItemAcupointEngulf();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.ItemAcupointEngulf)obj).item_id = reader.ReadUInt32();

                }
            continue;
            case 2:
                {
                    if (obj == null) {
                        global::protocol.ItemAcupointEngulf created = new global::protocol.ItemAcupointEngulf();

                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::protocol.ItemAcupointEngulf)obj).num = reader.ReadUInt32();

                }
            continue;
            }
            if (obj == null) {
                global::protocol.ItemAcupointEngulf created = new global::protocol.ItemAcupointEngulf();

                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((global::protocol.ItemAcupointEngulf)obj);

        }
        if (obj == null) {
            global::protocol.ItemAcupointEngulf created = new global::protocol.ItemAcupointEngulf();

            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }


    /// <summary>
    /// Writes a role list entry of five varint fields and two text fields, each in field order 1 to
    /// 7. This file has no matching reader for this type.
    /// </summary>
    protected static void WritePBLoginRoleListItemTransfer(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType()!= typeof(global::protocol.PBLoginRoleListItemTransfer)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.PBLoginRoleListItemTransfer), obj.GetType());
        global::protocol.PBLoginRoleListItemTransfer message = obj as global::protocol.PBLoginRoleListItemTransfer;

        uint roleId = message.role_id;
        if (roleId != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(roleId, writer);
        }
        else
        {
        }

        uint gender = message.gender;
        if (gender != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(gender, writer);
        }
        else
        {
        }

        // Strings are skipped when null and also when empty, so both give an absent field 3 and a
        // reader cannot distinguish them.
        string nick = message.nick;
        if (null == nick) {
        } else if (nick == "") {
        } else {
            // Text uses the length-delimited wire type, giving header (3 << 3) | 2 = 26, or 0x1A.
            // The length prefix and the encoded bytes follow.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(nick, writer);
        }

        uint level = message.level;
        if (level != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
        }
        else
        {
        }

        // The icon string follows the same null-or-empty rule as nick.
        string icon = message.icon;
        if (null == icon) {
        } else if (icon == "") {
        } else {
            // Field 5 as a string gives header (5 << 3) | 2 = 42, or 0x2A.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(icon, writer);
        }

        // gold is an unsigned 32-bit varint. A value of 100000 takes three bytes on the wire, A0
        // 8D 06, and zero takes none.
        uint gold = message.gold;
        if (gold != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(gold, writer);
        }
        else
        {
        }

        uint job = message.job;
        if (job != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(job, writer);
        }
        else
        {
        }

        // Unknown fields held on the entry are written after field 7 so that they are kept on the
        // next write.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }
}
