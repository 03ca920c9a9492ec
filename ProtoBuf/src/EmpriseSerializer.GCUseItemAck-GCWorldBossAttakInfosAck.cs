/*
 * Converts eight reply message types to and from the protobuf wire format, as Write and Read
 * method pairs on the EmpriseSerializer type model. Each Write method checks the exact runtime
 * type and writes the non-default fields in ascending field-number order. Nested messages go to
 * the matching Write method inside a length-prefixed sub-item, and unknown fields kept from an
 * earlier read are written last. Each Read method loops over field headers until the message or
 * sub-item ends. It creates the target object on the first field, or at the end if none arrived,
 * and stores unknown field numbers as extension data so they survive a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using data;
using protocol;

public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Serializes a GCUseItemAck. The runtime type must match exactly: a null instance fails at
    /// GetType, and a derived type is rejected by ThrowUnexpectedSubtype before anything is
    /// written. The three uints are varints on fields 1 to 3 and are skipped when zero. For
    /// example, err_code 0, template_id 5 and num 2 produce header 16 then 5, then header 24 then
    /// 2; each header is the field number times 8 plus wire type 0.
    /// </summary>
    protected static void WriteGCUseItemAck(object instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(protocol.GCUseItemAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUseItemAck), instance.GetType());
        protocol.GCUseItemAck oGCUseItemAck = instance as protocol.GCUseItemAck;
        {
            uint errCode = oGCUseItemAck.err_code;
            // Leaving out zero keeps the message shorter. ReadGCUseItemAck never assigns err_code
            // when field 1 is absent, so after a round trip the field holds whatever value a new
            // GCUseItemAck starts with.
            if(errCode != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
            }
        }
        {
            uint templateId = oGCUseItemAck.template_id;
            if(templateId != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(templateId, writer);
            }
        }
        {
            uint count = oGCUseItemAck.num;
            if(count != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(count, writer);
            }
        }
        // Comes after the known fields, so unknown fields captured by the default branch of
        // ReadGCUseItemAck are written back out behind them. The message object is passed as the
        // extensible holder of that data.
        ProtoBuf.ProtoWriter.AppendExtensionData(oGCUseItemAck, writer);
    }
    /// <summary>
    /// Fills the instance passed in, or creates a GCUseItemAck when that argument is null, so
    /// callers must use the returned object. Fields may arrive in any order and may repeat. If a
    /// uint field appears twice, the later ReadUInt32 overwrites the earlier value.
    /// </summary>
    protected static object ReadGCUseItemAck(object instance, ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader returns 0 when the message, or the sub-item window set by a caller's
        // StartSubItem, is used up, and that ends the loop. A positive result also records the
        // wire type that the following ReadUInt32 decodes against.
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    // Each branch creates the object only when needed, so an instance supplied by
                    // the caller is filled in place. NoteObject registers a new object with the
                    // reader right after construction, before any field is assigned to it.
                    if(instance == null) {
                        protocol.GCUseItemAck vGCUseItemAck = new protocol.GCUseItemAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCUseItemAck, reader);
                        instance = vGCUseItemAck;
                    }
                    (instance as protocol.GCUseItemAck).err_code = reader.ReadUInt32();
                    continue;
                }
                case 2: {
                    if(instance == null) {
                        protocol.GCUseItemAck vGCUseItemAck = new protocol.GCUseItemAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCUseItemAck, reader);
                        instance = vGCUseItemAck;
                    }
                    (instance as protocol.GCUseItemAck).template_id = reader.ReadUInt32();
                    continue;
                }
                case 3: {
                    if(instance == null) {
                        protocol.GCUseItemAck vGCUseItemAck = new protocol.GCUseItemAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCUseItemAck, reader);
                        instance = vGCUseItemAck;
                    }
                    (instance as protocol.GCUseItemAck).num = reader.ReadUInt32();
                    continue;
                }
                // Unknown field numbers are not dropped: they are stored through IExtensible so
                // WriteGCUseItemAck can write them again. The cast throws InvalidCastException if
                // GCUseItemAck does not implement IExtensible.
                default: {
                    if(instance == null) {
                        protocol.GCUseItemAck vGCUseItemAck = new protocol.GCUseItemAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCUseItemAck, reader);
                        instance = vGCUseItemAck;
                    }
                    reader.AppendExtensionData((IExtensible)instance);
                    continue;
                }
            }
        }
        // Reached with instance still null only when the input held no fields, such as a
        // zero-length sub-item. A GCUseItemAck with all three uints at zero and no extension data
        // is written as zero bytes, and reading those zero bytes ends here with an all-default
        // object rather than null.
        if(instance == null) {
            protocol.GCUseItemAck oGCUseItemAck = new protocol.GCUseItemAck();
            ProtoBuf.ProtoReader.NoteObject(oGCUseItemAck, reader);
            instance = oGCUseItemAck;
        }
        return instance;
    }
    /// <summary>
    /// Same pattern with a single uint on field 1. An err_code of 0 writes no field bytes, so the
    /// encoded body then holds only any retained extension data.
    /// </summary>
    protected static void WriteGCUseScapegoatBabyAck(object instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(protocol.GCUseScapegoatBabyAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUseScapegoatBabyAck), instance.GetType());
        protocol.GCUseScapegoatBabyAck oGCUseScapegoatBabyAck = instance as protocol.GCUseScapegoatBabyAck;
        {
            uint errCode = oGCUseScapegoatBabyAck.err_code;
            if(errCode != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(oGCUseScapegoatBabyAck, writer);
    }
    /// <summary>
    /// Only field 1 is known here; every other field number goes to the default branch. An existing
    /// GCUseScapegoatBabyAck passed in is updated in place. A null argument yields a new object,
    /// even for empty input.
    /// </summary>
    protected static object ReadGCUseScapegoatBabyAck(object instance, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        protocol.GCUseScapegoatBabyAck vGCUseScapegoatBabyAck = new protocol.GCUseScapegoatBabyAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCUseScapegoatBabyAck, reader);
                        instance = vGCUseScapegoatBabyAck;
                    }
                    (instance as protocol.GCUseScapegoatBabyAck).err_code = reader.ReadUInt32();
                    continue;
                }
                default: {
                    if(instance == null) {
                        protocol.GCUseScapegoatBabyAck vGCUseScapegoatBabyAck = new protocol.GCUseScapegoatBabyAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCUseScapegoatBabyAck, reader);
                        instance = vGCUseScapegoatBabyAck;
                    }
                    reader.AppendExtensionData((IExtensible)instance);
                    continue;
                }
            }
        }
        if(instance == null) {
            protocol.GCUseScapegoatBabyAck oGCUseScapegoatBabyAck = new protocol.GCUseScapegoatBabyAck();
            ProtoBuf.ProtoReader.NoteObject(oGCUseScapegoatBabyAck, reader);
            instance = oGCUseScapegoatBabyAck;
        }
        return instance;
    }
    /// <summary>
    /// Has the same shape as WriteGCUseScapegoatBabyAck but is bound to GCUseScapegoatBabyNtf. The
    /// exact-type check therefore rejects an Ack object here, even though the field layout is the
    /// same.
    /// </summary>
    protected static void WriteGCUseScapegoatBabyNtf(object instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(protocol.GCUseScapegoatBabyNtf)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUseScapegoatBabyNtf), instance.GetType());
        protocol.GCUseScapegoatBabyNtf oGCUseScapegoatBabyNtf = instance as protocol.GCUseScapegoatBabyNtf;
        {
            uint errCode = oGCUseScapegoatBabyNtf.err_code;
            if(errCode != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(oGCUseScapegoatBabyNtf, writer);
    }
    /// <summary>
    /// The instance argument must be null or a GCUseScapegoatBabyNtf, because every as-cast below
    /// yields null for any other type. Field 1 fills err_code, and anything else becomes extension
    /// data.
    /// </summary>
    protected static object ReadGCUseScapegoatBabyNtf(object instance, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        protocol.GCUseScapegoatBabyNtf vGCUseScapegoatBabyNtf = new protocol.GCUseScapegoatBabyNtf();
                        ProtoBuf.ProtoReader.NoteObject(vGCUseScapegoatBabyNtf, reader);
                        instance = vGCUseScapegoatBabyNtf;
                    }
                    (instance as protocol.GCUseScapegoatBabyNtf).err_code = reader.ReadUInt32();
                    continue;
                }
                default: {
                    if(instance == null) {
                        protocol.GCUseScapegoatBabyNtf vGCUseScapegoatBabyNtf = new protocol.GCUseScapegoatBabyNtf();
                        ProtoBuf.ProtoReader.NoteObject(vGCUseScapegoatBabyNtf, reader);
                        instance = vGCUseScapegoatBabyNtf;
                    }
                    reader.AppendExtensionData((IExtensible)instance);
                    continue;
                }
            }
        }
        if(instance == null) {
            protocol.GCUseScapegoatBabyNtf oGCUseScapegoatBabyNtf = new protocol.GCUseScapegoatBabyNtf();
            ProtoBuf.ProtoReader.NoteObject(oGCUseScapegoatBabyNtf, reader);
            instance = oGCUseScapegoatBabyNtf;
        }
        return instance;
    }
    /// <summary>
    /// Writes err_code on field 1 as a varint when it is non-zero, then the retained unknown
    /// fields. The argument must be exactly a GCWarriorDevelopAck.
    /// </summary>
    protected static void WriteGCWarriorDevelopAck(object instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(protocol.GCWarriorDevelopAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCWarriorDevelopAck), instance.GetType());
        protocol.GCWarriorDevelopAck oGCWarriorDevelopAck = instance as protocol.GCWarriorDevelopAck;
        {
            uint errCode = oGCWarriorDevelopAck.err_code;
            if(errCode != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(oGCWarriorDevelopAck, writer);
    }
    /// <summary>
    /// Repeated field-1 entries overwrite err_code, so the last one on the wire wins. Every other
    /// field is appended to the object's extension data through the default branch.
    /// </summary>
    protected static object ReadGCWarriorDevelopAck(object instance, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        protocol.GCWarriorDevelopAck vGCWarriorDevelopAck = new protocol.GCWarriorDevelopAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWarriorDevelopAck, reader);
                        instance = vGCWarriorDevelopAck;
                    }
                    (instance as protocol.GCWarriorDevelopAck).err_code = reader.ReadUInt32();
                    continue;
                }
                default: {
                    if(instance == null) {
                        protocol.GCWarriorDevelopAck vGCWarriorDevelopAck = new protocol.GCWarriorDevelopAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWarriorDevelopAck, reader);
                        instance = vGCWarriorDevelopAck;
                    }
                    reader.AppendExtensionData((IExtensible)instance);
                    continue;
                }
            }
        }
        if(instance == null) {
            protocol.GCWarriorDevelopAck oGCWarriorDevelopAck = new protocol.GCWarriorDevelopAck();
            ProtoBuf.ProtoReader.NoteObject(oGCWarriorDevelopAck, reader);
            instance = oGCWarriorDevelopAck;
        }
        return instance;
    }
    /// <summary>
    /// Writes two varints and one nested PBLootReward. The reward goes on field 3 with wire type
    /// String, which means length-delimited: header 26 (3 times 8 plus 2), then the reward's byte
    /// length, then the bytes from WritePBLootReward.
    /// </summary>
    protected static void WriteGCWarriorEngulfAck(object instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(protocol.GCWarriorEngulfAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCWarriorEngulfAck), instance.GetType());
        protocol.GCWarriorEngulfAck oGCWarriorEngulfAck = instance as protocol.GCWarriorEngulfAck;
        {
            uint errCode = oGCWarriorEngulfAck.err_code;
            if(errCode != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
            }
        }
        {
            uint templateId = oGCWarriorEngulfAck.template_id;
            if(templateId != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(templateId, writer);
            }
        }
        {
            data.PBLootReward reward = oGCWarriorEngulfAck.reward;
            // A null reward is left out entirely. Unlike the uint fields there is no content
            // check, so any non-null reward always gets the header and a length prefix, even if
            // WritePBLootReward writes nothing inside it.
            if(reward != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                // StartSubItem reserves the length prefix and returns a token. EndSubItem, given
                // that same token, fills in the length once the nested bytes are known. The two
                // calls must pair up and bracket exactly the nested write, or the outer message's
                // framing is corrupted.
                SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
                WritePBLootReward(reward, writer);
                ProtoBuf.ProtoWriter.EndSubItem(stoken, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(oGCWarriorEngulfAck, writer);
    }
    /// <summary>
    /// Reads err_code and template_id as uints and reward as a nested PBLootReward. Repeated scalar
    /// fields overwrite each other, but repeated reward fields are merged through the existing
    /// object, as the field-3 branch shows.
    /// </summary>
    protected static object ReadGCWarriorEngulfAck(object instance, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        protocol.GCWarriorEngulfAck vGCWarriorEngulfAck = new protocol.GCWarriorEngulfAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWarriorEngulfAck, reader);
                        instance = vGCWarriorEngulfAck;
                    }
                    (instance as protocol.GCWarriorEngulfAck).err_code = reader.ReadUInt32();
                    continue;
                }
                case 2: {
                    if(instance == null) {
                        protocol.GCWarriorEngulfAck vGCWarriorEngulfAck = new protocol.GCWarriorEngulfAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWarriorEngulfAck, reader);
                        instance = vGCWarriorEngulfAck;
                    }
                    (instance as protocol.GCWarriorEngulfAck).template_id = reader.ReadUInt32();
                    continue;
                }
                case 3: {
                    if(instance == null) {
                        protocol.GCWarriorEngulfAck vGCWarriorEngulfAck = new protocol.GCWarriorEngulfAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWarriorEngulfAck, reader);
                        instance = vGCWarriorEngulfAck;
                    }
                    // The current reward is handed to ReadPBLootReward so that later occurrences
                    // build on it instead of starting over. It may come from an earlier field-3
                    // occurrence or from the caller's instance.
                    object obj = instance;
                    data.PBLootReward local = (instance as protocol.GCWarriorEngulfAck).reward;
                    // StartSubItem reads the length prefix and limits the reader to it, so the
                    // loop inside ReadPBLootReward stops at the end of the reward. EndSubItem then
                    // restores the outer limit, letting the enclosing loop carry on with the next
                    // field.
                    SubItemToken stoken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBLootReward reward = (data.PBLootReward) ReadPBLootReward(local, reader);
                    ProtoBuf.ProtoReader.EndSubItem(stoken, reader);
                    // Assigned only when the nested read returns an object, so a null result
                    // leaves any existing reward untouched. obj and instance refer to the same
                    // message here.
                    if(reward != null) (obj as protocol.GCWarriorEngulfAck).reward = reward;
                    continue;
                }
                default: {
                    if(instance == null) {
                        protocol.GCWarriorEngulfAck vGCWarriorEngulfAck = new protocol.GCWarriorEngulfAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWarriorEngulfAck, reader);
                        instance = vGCWarriorEngulfAck;
                    }
                    reader.AppendExtensionData((IExtensible)instance);
                    continue;
                }
            }
        }
        if(instance == null) {
            protocol.GCWarriorEngulfAck oGCWarriorEngulfAck = new protocol.GCWarriorEngulfAck();
            ProtoBuf.ProtoReader.NoteObject(oGCWarriorEngulfAck, reader);
            instance = oGCWarriorEngulfAck;
        }
        return instance;
    }
    /// <summary>
    /// Writes err_code on field 1 when non-zero, then the extension data. The instance must be
    /// exactly a GCWorldBossAddAttackAck.
    /// </summary>
    protected static void WriteGCWorldBossAddAttackAck(object instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(protocol.GCWorldBossAddAttackAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCWorldBossAddAttackAck), instance.GetType());
        protocol.GCWorldBossAddAttackAck oGCWorldBossAddAttackAck = instance as protocol.GCWorldBossAddAttackAck;
        {
            uint errCode = oGCWorldBossAddAttackAck.err_code;
            if(errCode != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(oGCWorldBossAddAttackAck, writer);
    }
    /// <summary>
    /// Has the same single-field layout as the other err_code-only readers. The object created here
    /// is a GCWorldBossAddAttackAck, and an instance passed in must already be of that type for the
    /// as-casts to succeed.
    /// </summary>
    protected static object ReadGCWorldBossAddAttackAck(object instance, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        protocol.GCWorldBossAddAttackAck vGCWorldBossAddAttackAck = new protocol.GCWorldBossAddAttackAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAddAttackAck, reader);
                        instance = vGCWorldBossAddAttackAck;
                    }
                    (instance as protocol.GCWorldBossAddAttackAck).err_code = reader.ReadUInt32();
                    continue;
                }
                default: {
                    if(instance == null) {
                        protocol.GCWorldBossAddAttackAck vGCWorldBossAddAttackAck = new protocol.GCWorldBossAddAttackAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAddAttackAck, reader);
                        instance = vGCWorldBossAddAttackAck;
                    }
                    reader.AppendExtensionData((IExtensible)instance);
                    continue;
                }
            }
        }
        if(instance == null) {
            protocol.GCWorldBossAddAttackAck oGCWorldBossAddAttackAck = new protocol.GCWorldBossAddAttackAck();
            ProtoBuf.ProtoReader.NoteObject(oGCWorldBossAddAttackAck, reader);
            instance = oGCWorldBossAddAttackAck;
        }
        return instance;
    }
    /// <summary>
    /// Writes seven fields in ascending order: nested messages on fields 2 and 4 between uint
    /// varints on fields 1, 3, 5, 6 and 7. For example, next_timestamp 100 with every other uint
    /// zero and both nested objects null writes only header 24 followed by the one-byte varint 100.
    /// </summary>
    protected static void WriteGCWorldBossAttackAck(object instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(protocol.GCWorldBossAttackAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCWorldBossAttackAck), instance.GetType());
        protocol.GCWorldBossAttackAck oGCWorldBossAttackAck = instance as protocol.GCWorldBossAttackAck;
        {
            uint errCode = oGCWorldBossAttackAck.err_code;
            if(errCode != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
            }
        }
        {
            data.PBFightProcedure fightProcedure = oGCWorldBossAttackAck.fight_procedure;
            // Written as a length-delimited sub-message with header 18 (2 times 8 plus 2). The
            // body comes from WritePBFightProcedure, and EndSubItem fills in its length
            // afterwards.
            if(fightProcedure != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(fightProcedure, writer);
                WritePBFightProcedure(fightProcedure, writer);
                ProtoBuf.ProtoWriter.EndSubItem(stoken, writer);
            }
        }
        {
            uint nextTimestamp = oGCWorldBossAttackAck.next_timestamp;
            if(nextTimestamp != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(nextTimestamp, writer);
            }
        }
        {
            data.PBLootReward lootReward = oGCWorldBossAttackAck.loot_reward;
            if(lootReward != null) {
                // loot_reward uses header 34 (4 times 8 plus 2) and the same reserve-then-fill
                // framing as fight_procedure.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(lootReward, writer);
                WritePBLootReward(lootReward, writer);
                ProtoBuf.ProtoWriter.EndSubItem(stoken, writer);
            }
        }
        {
            // hurted, boss_id and this_hurt follow the same zero-skip rule. A value of 0 on any of
            // them looks on the wire exactly like an absent field.
            uint hurted = oGCWorldBossAttackAck.hurted;
            if(hurted != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(hurted, writer);
            }
        }
        {
            uint bossId = oGCWorldBossAttackAck.boss_id;
            if(bossId != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(bossId, writer);
            }
        }
        {
            uint thisHurt = oGCWorldBossAttackAck.this_hurt;
            if(thisHurt != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(thisHurt, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(oGCWorldBossAttackAck, writer);
    }
    /// <summary>
    /// Handles field numbers 1 to 7, with the two nested messages read through sub-item brackets
    /// and the rest as uints. Any instance passed in must be a GCWorldBossAttackAck, and the
    /// returned object is the one to use.
    /// </summary>
    protected static object ReadGCWorldBossAttackAck(object instance, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        protocol.GCWorldBossAttackAck vGCWorldBossAttackAck = new protocol.GCWorldBossAttackAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttackAck, reader);
                        instance = vGCWorldBossAttackAck;
                    }
                    (instance as protocol.GCWorldBossAttackAck).err_code = reader.ReadUInt32();
                    continue;
                }
                case 2: {
                    if(instance == null) {
                        protocol.GCWorldBossAttackAck vGCWorldBossAttackAck = new protocol.GCWorldBossAttackAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttackAck, reader);
                        instance = vGCWorldBossAttackAck;
                    }
                    // The existing fight_procedure is passed in so that a second field-2
                    // occurrence builds on it. The sub-item bracket confines ReadPBFightProcedure
                    // to this field's bytes, so its loop cannot run into field 3.
                    object obj = instance;
                    data.PBFightProcedure local = (instance as protocol.GCWorldBossAttackAck).fight_procedure;
                    SubItemToken stoken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBFightProcedure fightProcedure = (data.PBFightProcedure) ReadPBFightProcedure(local, reader);
                    ProtoBuf.ProtoReader.EndSubItem(stoken, reader);
                    if(fightProcedure != null) (obj as protocol.GCWorldBossAttackAck).fight_procedure = fightProcedure;
                    continue;
                }
                case 3: {
                    if(instance == null) {
                        protocol.GCWorldBossAttackAck vGCWorldBossAttackAck = new protocol.GCWorldBossAttackAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttackAck, reader);
                        instance = vGCWorldBossAttackAck;
                    }
                    (instance as protocol.GCWorldBossAttackAck).next_timestamp = reader.ReadUInt32();
                    continue;
                }
                case 4: {
                    if(instance == null) {
                        protocol.GCWorldBossAttackAck vGCWorldBossAttackAck = new protocol.GCWorldBossAttackAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttackAck, reader);
                        instance = vGCWorldBossAttackAck;
                    }
                    // Same merge-and-bracket steps as field 2, applied to loot_reward with
                    // ReadPBLootReward.
                    object obj = instance;
                    data.PBLootReward local = (instance as protocol.GCWorldBossAttackAck).loot_reward;
                    SubItemToken stoken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBLootReward lootReward = (data.PBLootReward) ReadPBLootReward(local, reader);
                    ProtoBuf.ProtoReader.EndSubItem(stoken, reader);
                    if(lootReward != null) (obj as protocol.GCWorldBossAttackAck).loot_reward = lootReward;
                    continue;
                }
                case 5: {
                    if(instance == null) {
                        protocol.GCWorldBossAttackAck vGCWorldBossAttackAck = new protocol.GCWorldBossAttackAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttackAck, reader);
                        instance = vGCWorldBossAttackAck;
                    }
                    (instance as protocol.GCWorldBossAttackAck).hurted = reader.ReadUInt32();
                    continue;
                }
                case 6: {
                    if(instance == null) {
                        protocol.GCWorldBossAttackAck vGCWorldBossAttackAck = new protocol.GCWorldBossAttackAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttackAck, reader);
                        instance = vGCWorldBossAttackAck;
                    }
                    (instance as protocol.GCWorldBossAttackAck).boss_id = reader.ReadUInt32();
                    continue;
                }
                case 7: {
                    if(instance == null) {
                        protocol.GCWorldBossAttackAck vGCWorldBossAttackAck = new protocol.GCWorldBossAttackAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttackAck, reader);
                        instance = vGCWorldBossAttackAck;
                    }
                    (instance as protocol.GCWorldBossAttackAck).this_hurt = reader.ReadUInt32();
                    continue;
                }
                default: {
                    if(instance == null) {
                        protocol.GCWorldBossAttackAck vGCWorldBossAttackAck = new protocol.GCWorldBossAttackAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttackAck, reader);
                        instance = vGCWorldBossAttackAck;
                    }
                    reader.AppendExtensionData((IExtensible)instance);
                    continue;
                }
            }
        }
        if(instance == null) {
            protocol.GCWorldBossAttackAck oGCWorldBossAttackAck = new protocol.GCWorldBossAttackAck();
            ProtoBuf.ProtoReader.NoteObject(oGCWorldBossAttackAck, reader);
            instance = oGCWorldBossAttackAck;
        }
        return instance;
    }
    /// <summary>
    /// Writes infos as a repeated, unpacked field. Each element gets its own header 10 (1 times 8
    /// plus 2) and its own length prefix, in list order. A null list and an empty list both write
    /// no field-1 bytes.
    /// </summary>
    protected static void WriteGCWorldBossAttackRolesAck(object instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(protocol.GCWorldBossAttackRolesAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCWorldBossAttackRolesAck), instance.GetType());
        protocol.GCWorldBossAttackRolesAck oGCWorldBossAttackRolesAck = instance as protocol.GCWorldBossAttackRolesAck;
        {
            List<protocol.WorldBossAttackRoleUnit> infos = oGCWorldBossAttackRolesAck.infos;
            if(infos != null) {
                // The List struct enumerator is used directly. The list must not be changed during
                // the write, or MoveNext throws InvalidOperationException.
                List<protocol.WorldBossAttackRoleUnit>.Enumerator enumerator = infos.GetEnumerator();
                while (enumerator.MoveNext()) {
                    protocol.WorldBossAttackRoleUnit info = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                    WriteWorldBossAttackRoleUnit(info, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(stoken, writer);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(oGCWorldBossAttackRolesAck, writer);
    }
    /// <summary>
    /// Field 1 may occur many times, each occurrence being one WorldBossAttackRoleUnit. Other field
    /// numbers become extension data as usual.
    /// </summary>
    protected static object ReadGCWorldBossAttackRolesAck(object instance, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        protocol.GCWorldBossAttackRolesAck vGCWorldBossAttackRolesAck = new protocol.GCWorldBossAttackRolesAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttackRolesAck, reader);
                        instance = vGCWorldBossAttackRolesAck;
                    }
                    // Entries already in infos are kept, for example those of a caller-supplied
                    // instance, and new elements are added after them.
                    List<protocol.WorldBossAttackRoleUnit> infos = (instance as protocol.GCWorldBossAttackRolesAck).infos;
                    if(infos == null) infos = new List<protocol.WorldBossAttackRoleUnit>();
                    // FieldNumber is captured so the do-while can read a run of consecutive
                    // field-1 entries in one pass. TryReadFieldHeader consumes the next header
                    // only when it has this number; otherwise it leaves the header for the outer
                    // ReadFieldHeader. Three back-to-back entries therefore take one outer
                    // iteration and three inner ones.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken stoken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // No existing element is passed in, so each occurrence is read on its own
                        // and added as a separate list item. Two entries with the same content
                        // become two items.
                        protocol.WorldBossAttackRoleUnit info = (protocol.WorldBossAttackRoleUnit) ReadWorldBossAttackRoleUnit(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(stoken, reader);
                        infos.Add(info);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                default: {
                    if(instance == null) {
                        protocol.GCWorldBossAttackRolesAck vGCWorldBossAttackRolesAck = new protocol.GCWorldBossAttackRolesAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttackRolesAck, reader);
                        instance = vGCWorldBossAttackRolesAck;
                    }
                    reader.AppendExtensionData((IExtensible)instance);
                    continue;
                }
            }
        }
        if(instance == null) {
            protocol.GCWorldBossAttackRolesAck oGCWorldBossAttackRolesAck = new protocol.GCWorldBossAttackRolesAck();
            ProtoBuf.ProtoReader.NoteObject(oGCWorldBossAttackRolesAck, reader);
            instance = oGCWorldBossAttackRolesAck;
        }
        return instance;
    }
    /// <summary>
    /// Mixes a repeated nested field with scalars. err_code goes on field 1, each hurt_info entry
    /// on field 2 with header 18 and its own length prefix, then last_hurt_role, last_hurt, my_hurt
    /// and boss_id as varints on fields 3 to 6. Writing the list between the scalars keeps field
    /// numbers ascending.
    /// </summary>
    protected static void WriteGCWorldBossAttakInfosAck(object instance, ProtoBuf.ProtoWriter writer) {
        if(instance.GetType() != typeof(protocol.GCWorldBossAttakInfosAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCWorldBossAttakInfosAck), instance.GetType());
        protocol.GCWorldBossAttakInfosAck oGCWorldBossAttakInfosAck = instance as protocol.GCWorldBossAttakInfosAck;
        {
            uint errCode = oGCWorldBossAttakInfosAck.err_code;
            if(errCode != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
            }
        }
        {
            List<data.PBWorldBossRoleHurt> hurtInfo = oGCWorldBossAttakInfosAck.hurt_info;
            // A null hurt_info is skipped. With three entries, the output has three separate
            // field-2 records in list order, with no shared length for the whole list.
            if(hurtInfo != null) {
                List<data.PBWorldBossRoleHurt>.Enumerator enumerator = hurtInfo.GetEnumerator();
                while (enumerator.MoveNext()) {
                    data.PBWorldBossRoleHurt hurt = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(hurt, writer);
                    WritePBWorldBossRoleHurt(hurt, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(stoken, writer);
                }
            }
        }
        {
            // The four trailing uints are written only when non-zero, each with a varint header:
            // 24, 32, 40 and 48 for fields 3 to 6.
            uint lastHurtRole = oGCWorldBossAttakInfosAck.last_hurt_role;
            if(lastHurtRole != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(lastHurtRole, writer);
            }
        }
        {
            uint lastHurt = oGCWorldBossAttakInfosAck.last_hurt;
            if(lastHurt != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(lastHurt, writer);
            }
        }
        {
            uint myHurt = oGCWorldBossAttakInfosAck.my_hurt;
            if(myHurt != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(myHurt, writer);
            }
        }
        {
            uint bossId = oGCWorldBossAttakInfosAck.boss_id;
            if(bossId != 0 /* default value */) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(bossId, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(oGCWorldBossAttakInfosAck, writer);
    }
    /// <summary>
    /// Scalars on fields 1 and 3 to 6 are overwritten by repeats, so the last value wins. Field-2
    /// entries are added as list elements.
    /// </summary>
    protected static object ReadGCWorldBossAttakInfosAck(object instance, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        protocol.GCWorldBossAttakInfosAck vGCWorldBossAttakInfosAck = new protocol.GCWorldBossAttakInfosAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttakInfosAck, reader);
                        instance = vGCWorldBossAttakInfosAck;
                    }
                    (instance as protocol.GCWorldBossAttakInfosAck).err_code = reader.ReadUInt32();
                    continue;
                }
                case 2: {
                    if(instance == null) {
                        protocol.GCWorldBossAttakInfosAck vGCWorldBossAttakInfosAck = new protocol.GCWorldBossAttakInfosAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttakInfosAck, reader);
                        instance = vGCWorldBossAttakInfosAck;
                    }
                    // Entries already in hurt_info are kept, and the elements read below are added
                    // after them.
                    List<data.PBWorldBossRoleHurt> hurtInfo = (instance as protocol.GCWorldBossAttakInfosAck).hurt_info;
                    if(hurtInfo == null) hurtInfo = new List<data.PBWorldBossRoleHurt>();
                    // Consecutive field-2 headers are consumed by TryReadFieldHeader inside the
                    // do-while. A field-2 run broken by another field is picked up again by the
                    // outer loop on its next pass through this case.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken stoken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A null target means each PBWorldBossRoleHurt is read independently, and
                        // each occurrence adds one list item.
                        data.PBWorldBossRoleHurt hurt = (data.PBWorldBossRoleHurt) ReadPBWorldBossRoleHurt(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(stoken, reader);
                        hurtInfo.Add(hurt);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 3: {
                    if(instance == null) {
                        protocol.GCWorldBossAttakInfosAck vGCWorldBossAttakInfosAck = new protocol.GCWorldBossAttakInfosAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttakInfosAck, reader);
                        instance = vGCWorldBossAttakInfosAck;
                    }
                    (instance as protocol.GCWorldBossAttakInfosAck).last_hurt_role = reader.ReadUInt32();
                    continue;
                }
                case 4: {
                    if(instance == null) {
                        protocol.GCWorldBossAttakInfosAck vGCWorldBossAttakInfosAck = new protocol.GCWorldBossAttakInfosAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttakInfosAck, reader);
                        instance = vGCWorldBossAttakInfosAck;
                    }
                    (instance as protocol.GCWorldBossAttakInfosAck).last_hurt = reader.ReadUInt32();
                    continue;
                }
                case 5: {
                    if(instance == null) {
                        protocol.GCWorldBossAttakInfosAck vGCWorldBossAttakInfosAck = new protocol.GCWorldBossAttakInfosAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttakInfosAck, reader);
                        instance = vGCWorldBossAttakInfosAck;
                    }
                    (instance as protocol.GCWorldBossAttakInfosAck).my_hurt = reader.ReadUInt32();
                    continue;
                }
                case 6: {
                    if(instance == null) {
                        protocol.GCWorldBossAttakInfosAck vGCWorldBossAttakInfosAck = new protocol.GCWorldBossAttakInfosAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttakInfosAck, reader);
                        instance = vGCWorldBossAttakInfosAck;
                    }
                    (instance as protocol.GCWorldBossAttakInfosAck).boss_id = reader.ReadUInt32();
                    continue;
                }
                default: {
                    if(instance == null) {
                        protocol.GCWorldBossAttakInfosAck vGCWorldBossAttakInfosAck = new protocol.GCWorldBossAttakInfosAck();
                        ProtoBuf.ProtoReader.NoteObject(vGCWorldBossAttakInfosAck, reader);
                        instance = vGCWorldBossAttakInfosAck;
                    }
                    reader.AppendExtensionData((IExtensible)instance);
                    continue;
                }
            }
        }
        // With no fields read and no instance supplied, an empty GCWorldBossAttakInfosAck is
        // created and registered, so this method always returns a non-null object.
        if(instance == null) {
            protocol.GCWorldBossAttakInfosAck oGCWorldBossAttakInfosAck = new protocol.GCWorldBossAttakInfosAck();
            ProtoBuf.ProtoReader.NoteObject(oGCWorldBossAttakInfosAck, reader);
            instance = oGCWorldBossAttakInfosAck;
        }
        return instance;
    }
}
