/*
 * Converts a group of game protocol messages between the protobuf wire format and the protocol.*
 * classes, using static Write and Read methods for each message type. Each writer first checks the
 * object's exact runtime type. It then emits non-zero scalars and non-null nested messages in
 * field-number order, handing each nested message to the matching WritePB... method inside a
 * sub-item, and finishes by re-emitting any preserved unknown fields. Each reader loops over field
 * headers until the reader reports none. It creates the target object lazily and registers it with
 * the reader, assigns the known fields and stores unknown ones as extension data. Because the
 * readers accept an existing instance, decoding can merge into an object instead of always
 * building a new one.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Decodes a GCSyncTimeAck. Field 1 becomes server_time as an unsigned varint, and field 2
    /// becomes time_zone as a signed 32-bit value, so a negative offset such as -8 is kept. If obj
    /// is already a GCSyncTimeAck, fields found in the stream overwrite its values and absent
    /// fields keep what it held. If obj is null, a new instance is made. When a field number
    /// repeats, the later assignment overwrites the earlier one, so the last occurrence wins.
    /// </summary>
    protected static object ReadGCSyncTimeAck(object obj, ProtoReader source) {
        int num;
        // ReadFieldHeader gives the next field number and gives 0 once the message, or the current
        // sub-item, is used up, which ends the loop. The reader keeps the wire type from that
        // header, and the following ReadUInt32, ReadInt32 or AppendExtensionData call uses it.
        while ((num = source.ReadFieldHeader()) > 0) {
            // Field numbers are tested with nested checks: 1 first, then 2 in the else branch. Any
            // number other than 1 or 2 reaches the innermost branch and is treated as unknown
            // data.
            if (num != 1) {
                if (num == 2) {
                    // The instance is only built when the first field arrives. Every branch
                    // repeats the same null check, so whichever field comes first creates it and
                    // later fields reuse it.
                    if (obj == null) {
                        protocol.GCSyncTimeAck gCSyncTimeAck = new protocol.GCSyncTimeAck();
                        // NoteObject informs the reader of the new instance right after
                        // construction and before any field is stored. Every creation site in
                        // these readers keeps that order.
                        ProtoReader.NoteObject(gCSyncTimeAck, source);
                        obj = gCSyncTimeAck;
                    }
                    ((protocol.GCSyncTimeAck)obj).time_zone = source.ReadInt32();
                } else {
                    if (obj == null) {
                        protocol.GCSyncTimeAck gCSyncTimeAck2 = new protocol.GCSyncTimeAck();
                        ProtoReader.NoteObject(gCSyncTimeAck2, source);
                        obj = gCSyncTimeAck2;
                    }
                    // Unknown fields are kept rather than dropped: AppendExtensionData copies the
                    // raw field into the object's extension storage. This is why the IExtensible
                    // cast must succeed for every message type handled here, and why a writer can
                    // later put the data back with ProtoWriter.AppendExtensionData.
                    source.AppendExtensionData((IExtensible)obj);
                }
            } else {
                if (obj == null) {
                    protocol.GCSyncTimeAck gCSyncTimeAck3 = new protocol.GCSyncTimeAck();
                    ProtoReader.NoteObject(gCSyncTimeAck3, source);
                    obj = gCSyncTimeAck3;
                }
                ((protocol.GCSyncTimeAck)obj).server_time = source.ReadUInt32();
            }
        }
        // For an empty payload (ReadFieldHeader returns 0 at once) with a null obj, the result is
        // a fresh GCSyncTimeAck with server_time and time_zone both 0. The method therefore
        // returns either the caller's object or a new one, never null.
        if (obj == null) {
            protocol.GCSyncTimeAck gCSyncTimeAck4 = new protocol.GCSyncTimeAck();
            ProtoReader.NoteObject(gCSyncTimeAck4, source);
            obj = gCSyncTimeAck4;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GCSynFakeRandomInfosNtf, whose only known field is the nested fake_random_infos
    /// message at field number 1. If the nested value is null, nothing is written for that field,
    /// so reading the bytes into a new instance leaves fake_random_infos null.
    /// </summary>
    protected static void WriteGCSynFakeRandomInfosNtf(object obj, ProtoWriter dest) {
        // The check compares exact runtime types, so even a subclass is rejected, and the cast
        // below relies on ThrowUnexpectedSubtype raising an exception. A null obj already fails at
        // GetType with a NullReferenceException.
        if (obj.GetType() != typeof(protocol.GCSynFakeRandomInfosNtf)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSynFakeRandomInfosNtf), obj.GetType());
        }
        protocol.GCSynFakeRandomInfosNtf gCSynFakeRandomInfosNtf = obj as protocol.GCSynFakeRandomInfosNtf;
        data.PBFakeRandomInfos fake_random_infos = gCSynFakeRandomInfosNtf.fake_random_infos;
        if (fake_random_infos != null) {
            // Nested messages use the length-delimited wire type. For field 1 the key on the wire
            // is (1 << 3) | 2 = 10, followed by the body's length and then the body.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // StartSubItem and EndSubItem wrap the nested write so the writer can produce the
            // sub-message's length prefix once the body is known. The token must go back to
            // EndSubItem at the same level, and no other field write may come between the pair.
            SubItemToken token = ProtoWriter.StartSubItem(fake_random_infos, dest);
            WritePBFakeRandomInfos(fake_random_infos, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Unknown fields captured when this object was read are written after the known fields. A
        // message that is read and then written again therefore keeps data from field numbers this
        // code does not handle.
        ProtoWriter.AppendExtensionData(gCSynFakeRandomInfosNtf, dest);
    }

    /// <summary>
    /// Decodes a GCSynFakeRandomInfosNtf. Field 1 is read as a nested PBFakeRandomInfos through
    /// ReadPBFakeRandomInfos, and every other field number is kept as extension data.
    /// </summary>
    protected static object ReadGCSynFakeRandomInfosNtf(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (obj == null) {
                    protocol.GCSynFakeRandomInfosNtf gCSynFakeRandomInfosNtf = new protocol.GCSynFakeRandomInfosNtf();
                    ProtoReader.NoteObject(gCSynFakeRandomInfosNtf, source);
                    obj = gCSynFakeRandomInfosNtf;
                }
                source.AppendExtensionData((IExtensible)obj);
            } else {
                if (obj == null) {
                    protocol.GCSynFakeRandomInfosNtf gCSynFakeRandomInfosNtf2 = new protocol.GCSynFakeRandomInfosNtf();
                    ProtoReader.NoteObject(gCSynFakeRandomInfosNtf2, source);
                    obj = gCSynFakeRandomInfosNtf2;
                }
                // instance holds the target across the nested read so the result can be stored
                // back through it. value is the nested object already on the target (null on a
                // fresh instance), and it is passed to ReadPBFakeRandomInfos as the object to read
                // into.
                object instance = obj;
                protocol.GCSynFakeRandomInfosNtf gCSynFakeRandomInfosNtf3 = (protocol.GCSynFakeRandomInfosNtf)obj;
                data.PBFakeRandomInfos value = gCSynFakeRandomInfosNtf3.fake_random_infos;
                // StartSubItem reads the length prefix and limits the reader to the nested bytes.
                // This makes ReadFieldHeader inside ReadPBFakeRandomInfos return 0 at the nested
                // end instead of running on into the outer message. EndSubItem then returns to the
                // outer level, and every StartSubItem must be matched by it.
                SubItemToken token = ProtoReader.StartSubItem(source);
                data.PBFakeRandomInfos pBFakeRandomInfos = (data.PBFakeRandomInfos)ReadPBFakeRandomInfos(value, source);
                ProtoReader.EndSubItem(token, source);
                // fake_random_infos is only replaced by a non-null result; a null result leaves
                // the field as it was.
                if (pBFakeRandomInfos != null) {
                    ((protocol.GCSynFakeRandomInfosNtf)instance).fake_random_infos = pBFakeRandomInfos;
                }
            }
        }
        // With no fields at all and a null obj, a new GCSynFakeRandomInfosNtf is returned with
        // fake_random_infos still null.
        if (obj == null) {
            protocol.GCSynFakeRandomInfosNtf gCSynFakeRandomInfosNtf4 = new protocol.GCSynFakeRandomInfosNtf();
            ProtoReader.NoteObject(gCSynFakeRandomInfosNtf4, source);
            obj = gCSynFakeRandomInfosNtf4;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GCSysIconShowAck as two unsigned varint fields, id as field 1 and type as field 2,
    /// each written only when it is non-zero.
    /// </summary>
    protected static void WriteGCSysIconShowAck(object obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.GCSysIconShowAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSysIconShowAck), obj.GetType());
        }
        protocol.GCSysIconShowAck gCSysIconShowAck = obj as protocol.GCSysIconShowAck;
        uint id = gCSysIconShowAck.id;
        // Zero is the reading side's default, so skipping it loses nothing when decoding into a
        // fresh instance. Decoding into an existing object whose id is non-zero keeps that old id,
        // because no field 1 arrives. For example, id 0 and type 3 write only the key 16 and the
        // byte 3, while id 300 writes key 8 followed by the varint bytes 0xAC 0x02.
        if (id != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(id, dest);
        }
        uint type = gCSysIconShowAck.type;
        // type follows the same zero rule with key (2 << 3) | 0 = 16. A type of 0 and a missing
        // type are indistinguishable on the wire.
        if (type != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(type, dest);
        }
        ProtoWriter.AppendExtensionData(gCSysIconShowAck, dest);
    }

    /// <summary>
    /// Decodes a GCSysIconShowAck. Field 1 sets id and field 2 sets type, both as unsigned 32-bit
    /// varints. Other field numbers are kept as extension data, and a repeated field number keeps
    /// its last value.
    /// </summary>
    protected static object ReadGCSysIconShowAck(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            // The innermost branch, reached when the number is neither 1 nor 2, is the catch-all
            // for unknown fields.
            if (num != 1) {
                if (num != 2) {
                    if (obj == null) {
                        protocol.GCSysIconShowAck gCSysIconShowAck = new protocol.GCSysIconShowAck();
                        ProtoReader.NoteObject(gCSysIconShowAck, source);
                        obj = gCSysIconShowAck;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                } else {
                    if (obj == null) {
                        protocol.GCSysIconShowAck gCSysIconShowAck2 = new protocol.GCSysIconShowAck();
                        ProtoReader.NoteObject(gCSysIconShowAck2, source);
                        obj = gCSysIconShowAck2;
                    }
                    ((protocol.GCSysIconShowAck)obj).type = source.ReadUInt32();
                }
            } else {
                if (obj == null) {
                    protocol.GCSysIconShowAck gCSysIconShowAck3 = new protocol.GCSysIconShowAck();
                    ProtoReader.NoteObject(gCSysIconShowAck3, source);
                    obj = gCSysIconShowAck3;
                }
                ((protocol.GCSysIconShowAck)obj).id = source.ReadUInt32();
            }
        }
        if (obj == null) {
            protocol.GCSysIconShowAck gCSysIconShowAck4 = new protocol.GCSysIconShowAck();
            ProtoReader.NoteObject(gCSysIconShowAck4, source);
            obj = gCSysIconShowAck4;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GCTestMonsterFightAck. err_code is written as varint field 1 when non-zero, then
    /// the nested procedure as length-delimited field 2 through WritePBFightProcedure when
    /// non-null. An ack with err_code 0 and no procedure writes only its extension data, if there
    /// is any.
    /// </summary>
    protected static void WriteGCTestMonsterFightAck(object obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.GCTestMonsterFightAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCTestMonsterFightAck), obj.GetType());
        }
        protocol.GCTestMonsterFightAck gCTestMonsterFightAck = obj as protocol.GCTestMonsterFightAck;
        uint err_code = gCTestMonsterFightAck.err_code;
        // err_code 0 is left off the wire, so a reader cannot tell an explicit 0 from an absent
        // field; both decode to 0 on a new instance.
        if (err_code != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(err_code, dest);
        }
        // The wire order follows the order of these blocks, 1 then 2. The readers here accept
        // fields in any order, so reordering the blocks would still decode but would change the
        // bytes produced.
        data.PBFightProcedure procedure = gCTestMonsterFightAck.procedure;
        if (procedure != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(procedure, dest);
            WritePBFightProcedure(procedure, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(gCTestMonsterFightAck, dest);
    }

    /// <summary>
    /// Decodes a GCTestMonsterFightAck. Field 1 goes into err_code, and field 2 is read as a nested
    /// PBFightProcedure through ReadPBFightProcedure inside its own sub-item.
    /// </summary>
    protected static object ReadGCTestMonsterFightAck(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (obj == null) {
                        protocol.GCTestMonsterFightAck gCTestMonsterFightAck = new protocol.GCTestMonsterFightAck();
                        ProtoReader.NoteObject(gCTestMonsterFightAck, source);
                        obj = gCTestMonsterFightAck;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                } else {
                    if (obj == null) {
                        protocol.GCTestMonsterFightAck gCTestMonsterFightAck2 = new protocol.GCTestMonsterFightAck();
                        ProtoReader.NoteObject(gCTestMonsterFightAck2, source);
                        obj = gCTestMonsterFightAck2;
                    }
                    // This is the same merge step as the other nested fields. The current
                    // procedure is passed to ReadPBFightProcedure, and a non-null result is stored
                    // back on the ack through instance.
                    object instance = obj;
                    protocol.GCTestMonsterFightAck gCTestMonsterFightAck3 = (protocol.GCTestMonsterFightAck)obj;
                    data.PBFightProcedure value = gCTestMonsterFightAck3.procedure;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    data.PBFightProcedure pBFightProcedure = (data.PBFightProcedure)ReadPBFightProcedure(value, source);
                    // If ReadPBFightProcedure throws, EndSubItem is not reached and the exception
                    // leaves this method. Any fields already assigned stay on an instance the
                    // caller passed in.
                    ProtoReader.EndSubItem(token, source);
                    if (pBFightProcedure != null) {
                        ((protocol.GCTestMonsterFightAck)instance).procedure = pBFightProcedure;
                    }
                }
            } else {
                if (obj == null) {
                    protocol.GCTestMonsterFightAck gCTestMonsterFightAck4 = new protocol.GCTestMonsterFightAck();
                    ProtoReader.NoteObject(gCTestMonsterFightAck4, source);
                    obj = gCTestMonsterFightAck4;
                }
                ((protocol.GCTestMonsterFightAck)obj).err_code = source.ReadUInt32();
            }
        }
        if (obj == null) {
            protocol.GCTestMonsterFightAck gCTestMonsterFightAck5 = new protocol.GCTestMonsterFightAck();
            ProtoReader.NoteObject(gCTestMonsterFightAck5, source);
            obj = gCTestMonsterFightAck5;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GCThirtyDaySignInCfgAck, whose single known field is the nested cfg_db message at
    /// field 1, written by WritePBThirtyDaySignInCfgDB.
    /// </summary>
    protected static void WriteGCThirtyDaySignInCfgAck(object obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.GCThirtyDaySignInCfgAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCThirtyDaySignInCfgAck), obj.GetType());
        }
        protocol.GCThirtyDaySignInCfgAck gCThirtyDaySignInCfgAck = obj as protocol.GCThirtyDaySignInCfgAck;
        // A null cfg_db writes nothing for field 1, so the receiver sees no field at all. A
        // non-null cfg_db whose writer emits no bytes still produces key 10 and a length of 0.
        data.PBThirtyDaySignInCfgDB cfg_db = gCThirtyDaySignInCfgAck.cfg_db;
        if (cfg_db != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(cfg_db, dest);
            WritePBThirtyDaySignInCfgDB(cfg_db, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(gCThirtyDaySignInCfgAck, dest);
    }

    /// <summary>
    /// Decodes a GCThirtyDaySignInCfgAck. Field 1 is read into cfg_db through
    /// ReadPBThirtyDaySignInCfgDB, and every other number goes to extension data.
    /// </summary>
    protected static object ReadGCThirtyDaySignInCfgAck(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (obj == null) {
                    protocol.GCThirtyDaySignInCfgAck gCThirtyDaySignInCfgAck = new protocol.GCThirtyDaySignInCfgAck();
                    ProtoReader.NoteObject(gCThirtyDaySignInCfgAck, source);
                    obj = gCThirtyDaySignInCfgAck;
                }
                source.AppendExtensionData((IExtensible)obj);
            } else {
                if (obj == null) {
                    protocol.GCThirtyDaySignInCfgAck gCThirtyDaySignInCfgAck2 = new protocol.GCThirtyDaySignInCfgAck();
                    ProtoReader.NoteObject(gCThirtyDaySignInCfgAck2, source);
                    obj = gCThirtyDaySignInCfgAck2;
                }
                // The existing cfg_db is handed to the nested reader, and the returned object is
                // written back through instance only when it is not null, so a null result leaves
                // cfg_db unchanged.
                object instance = obj;
                protocol.GCThirtyDaySignInCfgAck gCThirtyDaySignInCfgAck3 = (protocol.GCThirtyDaySignInCfgAck)obj;
                data.PBThirtyDaySignInCfgDB value = gCThirtyDaySignInCfgAck3.cfg_db;
                SubItemToken token = ProtoReader.StartSubItem(source);
                data.PBThirtyDaySignInCfgDB pBThirtyDaySignInCfgDB = (data.PBThirtyDaySignInCfgDB)ReadPBThirtyDaySignInCfgDB(value, source);
                ProtoReader.EndSubItem(token, source);
                if (pBThirtyDaySignInCfgDB != null) {
                    ((protocol.GCThirtyDaySignInCfgAck)instance).cfg_db = pBThirtyDaySignInCfgDB;
                }
            }
        }
        if (obj == null) {
            protocol.GCThirtyDaySignInCfgAck gCThirtyDaySignInCfgAck4 = new protocol.GCThirtyDaySignInCfgAck();
            ProtoReader.NoteObject(gCThirtyDaySignInCfgAck4, source);
            obj = gCThirtyDaySignInCfgAck4;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GCThirtyDaySignInGetRewardAck as up to three fields in number order: err_code
    /// (field 1, varint), loot (field 2, a nested PBLootReward written by WritePBLootReward) and
    /// today_get_flag (field 3, varint). Zero scalars and a null loot are left out.
    /// </summary>
    protected static void WriteGCThirtyDaySignInGetRewardAck(object obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.GCThirtyDaySignInGetRewardAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCThirtyDaySignInGetRewardAck), obj.GetType());
        }
        protocol.GCThirtyDaySignInGetRewardAck gCThirtyDaySignInGetRewardAck = obj as protocol.GCThirtyDaySignInGetRewardAck;
        uint err_code = gCThirtyDaySignInGetRewardAck.err_code;
        // err_code uses key 8. For example, err_code 2 produces the two bytes 8, 2 before any loot
        // bytes.
        if (err_code != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(err_code, dest);
        }
        data.PBLootReward loot = gCThirtyDaySignInGetRewardAck.loot;
        if (loot != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(loot, dest);
            WritePBLootReward(loot, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // today_get_flag uses key (3 << 3) | 0 = 24. A value of 1 is written as the bytes 24, 1,
        // and a value of 0 writes nothing.
        uint today_get_flag = gCThirtyDaySignInGetRewardAck.today_get_flag;
        if (today_get_flag != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(today_get_flag, dest);
        }
        ProtoWriter.AppendExtensionData(gCThirtyDaySignInGetRewardAck, dest);
    }

    /// <summary>
    /// Decodes a GCThirtyDaySignInGetRewardAck by nesting the tests for fields 1, 2 and 3, with
    /// unknown numbers in the innermost branch. loot is read as a sub-item through
    /// ReadPBLootReward, the same routine used for GCTimingSaleBuyAck.
    /// </summary>
    protected static object ReadGCThirtyDaySignInGetRewardAck(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (obj == null) {
                            protocol.GCThirtyDaySignInGetRewardAck gCThirtyDaySignInGetRewardAck = new protocol.GCThirtyDaySignInGetRewardAck();
                            ProtoReader.NoteObject(gCThirtyDaySignInGetRewardAck, source);
                            obj = gCThirtyDaySignInGetRewardAck;
                        }
                        source.AppendExtensionData((IExtensible)obj);
                    } else {
                        if (obj == null) {
                            protocol.GCThirtyDaySignInGetRewardAck gCThirtyDaySignInGetRewardAck2 = new protocol.GCThirtyDaySignInGetRewardAck();
                            ProtoReader.NoteObject(gCThirtyDaySignInGetRewardAck2, source);
                            obj = gCThirtyDaySignInGetRewardAck2;
                        }
                        ((protocol.GCThirtyDaySignInGetRewardAck)obj).today_get_flag = source.ReadUInt32();
                    }
                } else {
                    if (obj == null) {
                        protocol.GCThirtyDaySignInGetRewardAck gCThirtyDaySignInGetRewardAck3 = new protocol.GCThirtyDaySignInGetRewardAck();
                        ProtoReader.NoteObject(gCThirtyDaySignInGetRewardAck3, source);
                        obj = gCThirtyDaySignInGetRewardAck3;
                    }
                    // For loot, the existing value goes into ReadPBLootReward, and the returned
                    // object is stored only when it is not null.
                    object instance = obj;
                    protocol.GCThirtyDaySignInGetRewardAck gCThirtyDaySignInGetRewardAck4 = (protocol.GCThirtyDaySignInGetRewardAck)obj;
                    data.PBLootReward value = gCThirtyDaySignInGetRewardAck4.loot;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    data.PBLootReward pBLootReward = (data.PBLootReward)ReadPBLootReward(value, source);
                    ProtoReader.EndSubItem(token, source);
                    if (pBLootReward != null) {
                        ((protocol.GCThirtyDaySignInGetRewardAck)instance).loot = pBLootReward;
                    }
                }
            } else {
                if (obj == null) {
                    protocol.GCThirtyDaySignInGetRewardAck gCThirtyDaySignInGetRewardAck5 = new protocol.GCThirtyDaySignInGetRewardAck();
                    ProtoReader.NoteObject(gCThirtyDaySignInGetRewardAck5, source);
                    obj = gCThirtyDaySignInGetRewardAck5;
                }
                ((protocol.GCThirtyDaySignInGetRewardAck)obj).err_code = source.ReadUInt32();
            }
        }
        // An empty payload with a null obj yields a new ack with err_code 0, loot null and
        // today_get_flag 0.
        if (obj == null) {
            protocol.GCThirtyDaySignInGetRewardAck gCThirtyDaySignInGetRewardAck6 = new protocol.GCThirtyDaySignInGetRewardAck();
            ProtoReader.NoteObject(gCThirtyDaySignInGetRewardAck6, source);
            obj = gCThirtyDaySignInGetRewardAck6;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GCThirtyDaySignInInfoAck as three unsigned varints: have_get_num (field 1),
    /// today_get_flag (field 2) and refresh_time (field 3), each skipped when zero. For example,
    /// have_get_num 5 with the other two at 0 produces only the bytes 8, 5. Here today_get_flag is
    /// field 2, while in GCThirtyDaySignInGetRewardAck it is field 3, so field numbers must be
    /// matched per message.
    /// </summary>
    protected static void WriteGCThirtyDaySignInInfoAck(object obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.GCThirtyDaySignInInfoAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCThirtyDaySignInInfoAck), obj.GetType());
        }
        protocol.GCThirtyDaySignInInfoAck gCThirtyDaySignInInfoAck = obj as protocol.GCThirtyDaySignInInfoAck;
        uint have_get_num = gCThirtyDaySignInInfoAck.have_get_num;
        if (have_get_num != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(have_get_num, dest);
        }
        uint today_get_flag = gCThirtyDaySignInInfoAck.today_get_flag;
        if (today_get_flag != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(today_get_flag, dest);
        }
        // refresh_time is a uint, so any value up to 4294967295 fits. As a varint it takes one to
        // five bytes, and values of 2^28 or more need all five.
        uint refresh_time = gCThirtyDaySignInInfoAck.refresh_time;
        if (refresh_time != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(refresh_time, dest);
        }
        ProtoWriter.AppendExtensionData(gCThirtyDaySignInInfoAck, dest);
    }

    /// <summary>
    /// Decodes a GCThirtyDaySignInInfoAck. Fields 1, 2 and 3 map to have_get_num, today_get_flag
    /// and refresh_time as unsigned varints, and any other number is kept as extension data.
    /// </summary>
    protected static object ReadGCThirtyDaySignInInfoAck(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (obj == null) {
                            protocol.GCThirtyDaySignInInfoAck gCThirtyDaySignInInfoAck = new protocol.GCThirtyDaySignInInfoAck();
                            ProtoReader.NoteObject(gCThirtyDaySignInInfoAck, source);
                            obj = gCThirtyDaySignInInfoAck;
                        }
                        source.AppendExtensionData((IExtensible)obj);
                    } else {
                        if (obj == null) {
                            protocol.GCThirtyDaySignInInfoAck gCThirtyDaySignInInfoAck2 = new protocol.GCThirtyDaySignInInfoAck();
                            ProtoReader.NoteObject(gCThirtyDaySignInInfoAck2, source);
                            obj = gCThirtyDaySignInInfoAck2;
                        }
                        ((protocol.GCThirtyDaySignInInfoAck)obj).refresh_time = source.ReadUInt32();
                    }
                } else {
                    if (obj == null) {
                        protocol.GCThirtyDaySignInInfoAck gCThirtyDaySignInInfoAck3 = new protocol.GCThirtyDaySignInInfoAck();
                        ProtoReader.NoteObject(gCThirtyDaySignInInfoAck3, source);
                        obj = gCThirtyDaySignInInfoAck3;
                    }
                    ((protocol.GCThirtyDaySignInInfoAck)obj).today_get_flag = source.ReadUInt32();
                }
            } else {
                if (obj == null) {
                    protocol.GCThirtyDaySignInInfoAck gCThirtyDaySignInInfoAck4 = new protocol.GCThirtyDaySignInInfoAck();
                    ProtoReader.NoteObject(gCThirtyDaySignInInfoAck4, source);
                    obj = gCThirtyDaySignInInfoAck4;
                }
                ((protocol.GCThirtyDaySignInInfoAck)obj).have_get_num = source.ReadUInt32();
            }
        }
        // With no fields and a null obj, a new ack is returned with all three counters at 0.
        if (obj == null) {
            protocol.GCThirtyDaySignInInfoAck gCThirtyDaySignInInfoAck5 = new protocol.GCThirtyDaySignInInfoAck();
            ProtoReader.NoteObject(gCThirtyDaySignInInfoAck5, source);
            obj = gCThirtyDaySignInInfoAck5;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GCTimingRewardChangeNft. Its infos field holds a single PBTimingRewardInfo object,
    /// which is written once as field 1 through WritePBTimingRewardInfo when non-null.
    /// </summary>
    protected static void WriteGCTimingRewardChangeNft(object obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.GCTimingRewardChangeNft)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCTimingRewardChangeNft), obj.GetType());
        }
        protocol.GCTimingRewardChangeNft gCTimingRewardChangeNft = obj as protocol.GCTimingRewardChangeNft;
        data.PBTimingRewardInfo infos = gCTimingRewardChangeNft.infos;
        if (infos != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(infos, dest);
            WritePBTimingRewardInfo(infos, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(gCTimingRewardChangeNft, dest);
    }

    /// <summary>
    /// Decodes a GCTimingRewardChangeNft. Field 1 is read into infos through ReadPBTimingRewardInfo
    /// inside a sub-item, and other numbers become extension data.
    /// </summary>
    protected static object ReadGCTimingRewardChangeNft(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (obj == null) {
                    protocol.GCTimingRewardChangeNft gCTimingRewardChangeNft = new protocol.GCTimingRewardChangeNft();
                    ProtoReader.NoteObject(gCTimingRewardChangeNft, source);
                    obj = gCTimingRewardChangeNft;
                }
                source.AppendExtensionData((IExtensible)obj);
            } else {
                if (obj == null) {
                    protocol.GCTimingRewardChangeNft gCTimingRewardChangeNft2 = new protocol.GCTimingRewardChangeNft();
                    ProtoReader.NoteObject(gCTimingRewardChangeNft2, source);
                    obj = gCTimingRewardChangeNft2;
                }
                // If field 1 appears more than once, each occurrence passes the infos obtained so
                // far back into ReadPBTimingRewardInfo, so that reader decides how later
                // occurrences combine with it.
                object instance = obj;
                protocol.GCTimingRewardChangeNft gCTimingRewardChangeNft3 = (protocol.GCTimingRewardChangeNft)obj;
                data.PBTimingRewardInfo value = gCTimingRewardChangeNft3.infos;
                SubItemToken token = ProtoReader.StartSubItem(source);
                data.PBTimingRewardInfo pBTimingRewardInfo = (data.PBTimingRewardInfo)ReadPBTimingRewardInfo(value, source);
                ProtoReader.EndSubItem(token, source);
                if (pBTimingRewardInfo != null) {
                    ((protocol.GCTimingRewardChangeNft)instance).infos = pBTimingRewardInfo;
                }
            }
        }
        if (obj == null) {
            protocol.GCTimingRewardChangeNft gCTimingRewardChangeNft4 = new protocol.GCTimingRewardChangeNft();
            ProtoReader.NoteObject(gCTimingRewardChangeNft4, source);
            obj = gCTimingRewardChangeNft4;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GCTimingSaleBuyAck: err_code as varint field 1 when non-zero, then loot as nested
    /// field 2 through WritePBLootReward when non-null. This is the same layout as the first two
    /// fields of GCThirtyDaySignInGetRewardAck.
    /// </summary>
    protected static void WriteGCTimingSaleBuyAck(object obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.GCTimingSaleBuyAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCTimingSaleBuyAck), obj.GetType());
        }
        protocol.GCTimingSaleBuyAck gCTimingSaleBuyAck = obj as protocol.GCTimingSaleBuyAck;
        uint err_code = gCTimingSaleBuyAck.err_code;
        if (err_code != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(err_code, dest);
        }
        data.PBLootReward loot = gCTimingSaleBuyAck.loot;
        if (loot != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(loot, dest);
            WritePBLootReward(loot, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(gCTimingSaleBuyAck, dest);
    }

    /// <summary>
    /// Decodes a GCTimingSaleBuyAck. Field 1 goes into err_code, field 2 into loot through
    /// ReadPBLootReward, and anything else into extension data.
    /// </summary>
    protected static object ReadGCTimingSaleBuyAck(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (obj == null) {
                        protocol.GCTimingSaleBuyAck gCTimingSaleBuyAck = new protocol.GCTimingSaleBuyAck();
                        ProtoReader.NoteObject(gCTimingSaleBuyAck, source);
                        obj = gCTimingSaleBuyAck;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                } else {
                    if (obj == null) {
                        protocol.GCTimingSaleBuyAck gCTimingSaleBuyAck2 = new protocol.GCTimingSaleBuyAck();
                        ProtoReader.NoteObject(gCTimingSaleBuyAck2, source);
                        obj = gCTimingSaleBuyAck2;
                    }
                    // The loot merge here matches the other nested fields: the current loot is
                    // read into, and only a non-null result is stored.
                    object instance = obj;
                    protocol.GCTimingSaleBuyAck gCTimingSaleBuyAck3 = (protocol.GCTimingSaleBuyAck)obj;
                    data.PBLootReward value = gCTimingSaleBuyAck3.loot;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    data.PBLootReward pBLootReward = (data.PBLootReward)ReadPBLootReward(value, source);
                    ProtoReader.EndSubItem(token, source);
                    if (pBLootReward != null) {
                        ((protocol.GCTimingSaleBuyAck)instance).loot = pBLootReward;
                    }
                }
            } else {
                if (obj == null) {
                    protocol.GCTimingSaleBuyAck gCTimingSaleBuyAck4 = new protocol.GCTimingSaleBuyAck();
                    ProtoReader.NoteObject(gCTimingSaleBuyAck4, source);
                    obj = gCTimingSaleBuyAck4;
                }
                ((protocol.GCTimingSaleBuyAck)obj).err_code = source.ReadUInt32();
            }
        }
        // An empty payload with a null obj yields err_code 0 and loot null on a new instance.
        if (obj == null) {
            protocol.GCTimingSaleBuyAck gCTimingSaleBuyAck5 = new protocol.GCTimingSaleBuyAck();
            ProtoReader.NoteObject(gCTimingSaleBuyAck5, source);
            obj = gCTimingSaleBuyAck5;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GCUninstallEquipAck, whose only known field is err_code (field 1, unsigned
    /// varint). err_code 7 becomes the bytes 8, 7, and err_code 0 leaves only any extension data.
    /// </summary>
    protected static void WriteGCUninstallEquipAck(object obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.GCUninstallEquipAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUninstallEquipAck), obj.GetType());
        }
        protocol.GCUninstallEquipAck gCUninstallEquipAck = obj as protocol.GCUninstallEquipAck;
        uint err_code = gCUninstallEquipAck.err_code;
        if (err_code != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(err_code, dest);
        }
        ProtoWriter.AppendExtensionData(gCUninstallEquipAck, dest);
    }

    /// <summary>
    /// Decodes a GCUninstallEquipAck. Field 1 goes into err_code, and every other number is kept as
    /// extension data. When field 1 repeats, the last value remains.
    /// </summary>
    protected static object ReadGCUninstallEquipAck(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (obj == null) {
                    protocol.GCUninstallEquipAck gCUninstallEquipAck = new protocol.GCUninstallEquipAck();
                    ProtoReader.NoteObject(gCUninstallEquipAck, source);
                    obj = gCUninstallEquipAck;
                }
                source.AppendExtensionData((IExtensible)obj);
            } else {
                if (obj == null) {
                    protocol.GCUninstallEquipAck gCUninstallEquipAck2 = new protocol.GCUninstallEquipAck();
                    ProtoReader.NoteObject(gCUninstallEquipAck2, source);
                    obj = gCUninstallEquipAck2;
                }
                ((protocol.GCUninstallEquipAck)obj).err_code = source.ReadUInt32();
            }
        }
        if (obj == null) {
            protocol.GCUninstallEquipAck gCUninstallEquipAck3 = new protocol.GCUninstallEquipAck();
            ProtoReader.NoteObject(gCUninstallEquipAck3, source);
            obj = gCUninstallEquipAck3;
        }
        return obj;
    }

    /// <summary>
    /// GCUninstallSkillAck has the same layout as GCUninstallEquipAck and differs only in its
    /// class. The exact-type check stops one from being written through the other's method.
    /// </summary>
    protected static void WriteGCUninstallSkillAck(object obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.GCUninstallSkillAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUninstallSkillAck), obj.GetType());
        }
        protocol.GCUninstallSkillAck gCUninstallSkillAck = obj as protocol.GCUninstallSkillAck;
        uint err_code = gCUninstallSkillAck.err_code;
        if (err_code != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(err_code, dest);
        }
        ProtoWriter.AppendExtensionData(gCUninstallSkillAck, dest);
    }

    /// <summary>
    /// Decodes a GCUninstallSkillAck with field 1 as err_code and all other fields kept as
    /// extension data.
    /// </summary>
    protected static object ReadGCUninstallSkillAck(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (obj == null) {
                    protocol.GCUninstallSkillAck gCUninstallSkillAck = new protocol.GCUninstallSkillAck();
                    ProtoReader.NoteObject(gCUninstallSkillAck, source);
                    obj = gCUninstallSkillAck;
                }
                source.AppendExtensionData((IExtensible)obj);
            } else {
                if (obj == null) {
                    protocol.GCUninstallSkillAck gCUninstallSkillAck2 = new protocol.GCUninstallSkillAck();
                    ProtoReader.NoteObject(gCUninstallSkillAck2, source);
                    obj = gCUninstallSkillAck2;
                }
                ((protocol.GCUninstallSkillAck)obj).err_code = source.ReadUInt32();
            }
        }
        if (obj == null) {
            protocol.GCUninstallSkillAck gCUninstallSkillAck3 = new protocol.GCUninstallSkillAck();
            ProtoReader.NoteObject(gCUninstallSkillAck3, source);
            obj = gCUninstallSkillAck3;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GCUnuseScapegoatBabyAck with the same single err_code field at number 1, written
    /// only when non-zero, followed by any extension data.
    /// </summary>
    protected static void WriteGCUnuseScapegoatBabyAck(object obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.GCUnuseScapegoatBabyAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUnuseScapegoatBabyAck), obj.GetType());
        }
        protocol.GCUnuseScapegoatBabyAck gCUnuseScapegoatBabyAck = obj as protocol.GCUnuseScapegoatBabyAck;
        uint err_code = gCUnuseScapegoatBabyAck.err_code;
        if (err_code != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(err_code, dest);
        }
        ProtoWriter.AppendExtensionData(gCUnuseScapegoatBabyAck, dest);
    }

    /// <summary>
    /// Decodes a GCUnuseScapegoatBabyAck. Field 1 sets err_code, unknown numbers go to extension
    /// data, and a null obj is replaced by a new registered instance.
    /// </summary>
    protected static object ReadGCUnuseScapegoatBabyAck(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (obj == null) {
                    protocol.GCUnuseScapegoatBabyAck gCUnuseScapegoatBabyAck = new protocol.GCUnuseScapegoatBabyAck();
                    ProtoReader.NoteObject(gCUnuseScapegoatBabyAck, source);
                    obj = gCUnuseScapegoatBabyAck;
                }
                source.AppendExtensionData((IExtensible)obj);
            } else {
                if (obj == null) {
                    protocol.GCUnuseScapegoatBabyAck gCUnuseScapegoatBabyAck2 = new protocol.GCUnuseScapegoatBabyAck();
                    ProtoReader.NoteObject(gCUnuseScapegoatBabyAck2, source);
                    obj = gCUnuseScapegoatBabyAck2;
                }
                ((protocol.GCUnuseScapegoatBabyAck)obj).err_code = source.ReadUInt32();
            }
        }
        // Even with no bytes to read, a new instance with err_code 0 is created, so the caller
        // always gets a usable object.
        if (obj == null) {
            protocol.GCUnuseScapegoatBabyAck gCUnuseScapegoatBabyAck3 = new protocol.GCUnuseScapegoatBabyAck();
            ProtoReader.NoteObject(gCUnuseScapegoatBabyAck3, source);
            obj = gCUnuseScapegoatBabyAck3;
        }
        return obj;
    }
}
