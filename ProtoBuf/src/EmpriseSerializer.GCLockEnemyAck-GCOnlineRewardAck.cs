/*
 * Converts a set of protocol message classes to and from the protobuf wire format, with one static
 * write routine and one static read routine per message type on the serializer model. Each write
 * routine refuses any object whose runtime type is not exactly the expected class. It then emits
 * the non-empty fields in field-number order, nests child messages as length-prefixed sub-items
 * through sibling write routines, and ends by re-emitting any unknown fields stored on the object.
 * Each read routine loops over field headers until the current message ends and creates and
 * registers the target object on the first field. It merges nested messages through sibling read
 * routines and keeps unrecognised fields as extension data, so a later write can reproduce them.
 */
using System;

public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel {
    #pragma warning disable CS0162
    /// <summary>
    /// Decodes a GCLockEnemyAck whose only known field is err_code under field number 1. The obj
    /// argument is either an instance to fill or null, and the filled instance is returned.
    /// </summary>
    protected static object ReadGCLockEnemyAck(object obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, or 0 once the message or the enclosing
        // sub-item is used up, which ends the loop. If field 1 appears twice, err_code is simply
        // overwritten, so the last value wins.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
            case 1:
                // The instance is built only when the first field arrives, so a caller-supplied
                // object is reused as is. NoteObject registers the new instance with the reader
                // before any field is assigned to it.
                if(obj == null) {
                    global::protocol.GCLockEnemyAck newObj = new global::protocol.GCLockEnemyAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                ((global::protocol.GCLockEnemyAck)obj).err_code = source.ReadUInt32();
                break;
            default:
                // Unknown field numbers are not thrown away. AppendExtensionData copies the raw
                // field into the object's extension store, which needs the message type to
                // implement IExtensible or the cast fails.
                if (obj == null) {
                    global::protocol.GCLockEnemyAck newObj = new global::protocol.GCLockEnemyAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        // Reached only when the input held no fields at all, for example a zero-length payload.
        // Callers therefore get a registered empty instance instead of null.
        if (obj == null) {
            global::protocol.GCLockEnemyAck newObj = new global::protocol.GCLockEnemyAck();
            global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GCLoginAck: err_code as a varint in field 1, then relogin_session and data as
    /// length-delimited strings in fields 2 and 3.
    /// </summary>
    protected static void WriteGCLoginAck(object obj, global::ProtoBuf.ProtoWriter dest) {
        // The check compares exact type identity, so a subclass of GCLoginAck is refused through
        // ThrowUnexpectedSubtype instead of being written with only its base fields.
        if (!Object.ReferenceEquals(obj.GetType(), typeof(global::protocol.GCLoginAck)))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCLoginAck), obj.GetType());
        global::protocol.GCLoginAck writeObj = (global::protocol.GCLoginAck)obj;
        {
            uint value = writeObj.err_code;
            // A zero err_code is left out entirely. For example, err_code 7 writes the tag byte
            // 0x08 (field 1 shifted left by 3, with varint wire type 0) followed by 0x07, while 0
            // writes no bytes and the reader leaves the field as constructed.
            if (value != (uint)0U) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
            }
        }
        {
            string value = writeObj.relogin_session;
            // Null and empty strings are both skipped, so the receiving side cannot tell them
            // apart. Reading such a payload back gives whatever relogin_session the new object
            // holds.
            if (value != null)
            {
                if (value != (string)"")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
        }
        {
            string value = writeObj.data;
            if (value != null)
            {
                if (value != (string)"")
                {
                    // Field 3 with wire type String gives the tag byte 0x1A, followed by a length
                    // prefix and the string bytes.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
        }
        // Unknown fields captured by an earlier read are written after the known ones. This lets
        // them survive a read-modify-write cycle, although their contents are never inspected
        // here.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObj, dest);
    }
    /// <summary>
    /// Decodes a GCLoginAck from fields 1 to 3, in any order. A repeated field overwrites the
    /// earlier value.
    /// </summary>
    protected static object ReadGCLoginAck(object obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
            case 1:
                if(obj == null) {
                    global::protocol.GCLoginAck newObj = new global::protocol.GCLoginAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                ((global::protocol.GCLoginAck)obj).err_code = source.ReadUInt32();
                break;
            case 2:
                if(obj == null) {
                    global::protocol.GCLoginAck newObj = new global::protocol.GCLoginAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    global::protocol.GCLoginAck typedObj = (global::protocol.GCLoginAck)obj;
                    // ReadString consumes the length prefix and the bytes. The following null
                    // check means relogin_session is assigned only when a string value is
                    // produced.
                    string value = source.ReadString();
                    if (value != (string)null) {
                        typedObj.relogin_session = value;
                    } 
                }
                break;
            case 3:
                if(obj == null) {
                    global::protocol.GCLoginAck newObj = new global::protocol.GCLoginAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    global::protocol.GCLoginAck typedObj = (global::protocol.GCLoginAck)obj;
                    string value = source.ReadString();
                    if (value != (string)null) {
                        typedObj.data = value;
                    } 
                }
                break;
            default:
                if (obj == null) {
                    global::protocol.GCLoginAck newObj = new global::protocol.GCLoginAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if (obj == null) {
            global::protocol.GCLoginAck newObj = new global::protocol.GCLoginAck();
            global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GCLoginRaffleInfoAck with err_code in field 1, a list of unsigned pos values in
    /// field 2 and a list of nested loot rewards in field 3.
    /// </summary>
    protected static void WriteGCLoginRaffleInfoAck(object obj, global::ProtoBuf.ProtoWriter dest) {
        // The exact-type guard runs before the cast, so a mismatched object fails with the
        // library's subtype error instead of an InvalidCastException.
        if (!Object.ReferenceEquals(obj.GetType(), typeof(global::protocol.GCLoginRaffleInfoAck)))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCLoginRaffleInfoAck), obj.GetType());
        global::protocol.GCLoginRaffleInfoAck writeObj = (global::protocol.GCLoginRaffleInfoAck)obj;
        {
            uint value = writeObj.err_code;
            if (value != (uint)0U) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
            }
        }
        {
            System.Collections.Generic.List<uint> value = writeObj.pos;
            if (value != null) {
                // The pos list is written unpacked, with its own field-2 header before every
                // element. For example, [3, 300] becomes 0x10 0x03 0x10 0xAC 0x02, and a null or
                // empty list writes nothing.
                foreach (uint val in value) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
                }
            }
        }
        {
            System.Collections.Generic.List<data.PBLootReward> value = writeObj.reward;
            if (value != null) {
                // Each reward becomes a separate field-3 entry. StartSubItem and EndSubItem
                // bracket the nested message so it carries its own length prefix, and each token
                // is closed before the next element starts.
                foreach (data.PBLootReward val in value) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    {
                    WritePBLootReward(val, dest);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObj, dest);
    }
    /// <summary>
    /// Decodes a GCLoginRaffleInfoAck. Scalar field 1 overwrites err_code, while repeated fields 2
    /// and 3 add elements to their lists.
    /// </summary>
    protected static object ReadGCLoginRaffleInfoAck(object obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // Each pass of this loop handles one header, or a run of same-numbered headers in the
        // repeated cases, before going back for the next field.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
            case 1:
                if(obj == null) {
                    global::protocol.GCLoginRaffleInfoAck newObj = new global::protocol.GCLoginRaffleInfoAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                ((global::protocol.GCLoginRaffleInfoAck)obj).err_code = source.ReadUInt32();
                break;
            case 2:
                if(obj == null) {
                    global::protocol.GCLoginRaffleInfoAck newObj = new global::protocol.GCLoginRaffleInfoAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    // New elements are appended after any already in the list taken from pos, so
                    // separate occurrences of field 2 add up instead of replacing each other.
                    System.Collections.Generic.List<uint> list = ((global::protocol.GCLoginRaffleInfoAck)obj).pos;
                    if (list == null) {
                        list = new System.Collections.Generic.List<uint>();
                    }
                    // Field 2 accepts both encodings. Wire type String marks a packed block, and
                    // varints are read until the sub-item's length is used up; for example, 0x12
                    // 0x03 0x03 0xAC 0x02 yields 3 and then 300.
                    if (source.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                            list.Add(source.ReadUInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    } else {
                        // In the unpacked form, the value under the current header is read first.
                        // TryReadFieldHeader then takes the next header only if it has the same
                        // field number, so the run 0x10 0x03 0x10 0xAC 0x02 is read in one pass
                        // and any other field is left for the outer loop.
                        int field = source.FieldNumber;
                        do {
                            list.Add(source.ReadUInt32());
                        } while (source.TryReadFieldHeader(field));
                    }
                }
                break;
            case 3:
                if(obj == null) {
                    global::protocol.GCLoginRaffleInfoAck newObj = new global::protocol.GCLoginRaffleInfoAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    // Each reward occurrence is decoded into a new object, because null is passed
                    // to ReadPBLootReward; the single nested fields elsewhere instead merge into
                    // their existing value. Consecutive field-3 entries are collected in one
                    // do-while loop, as in the unpacked pos case.
                    System.Collections.Generic.List<data.PBLootReward> list = ((global::protocol.GCLoginRaffleInfoAck)obj).reward;
                    if (list == null) {
                        list = new System.Collections.Generic.List<data.PBLootReward>();
                    }
                    int field = source.FieldNumber;
                    do {
                        global::data.PBLootReward val;
                        {
                            // StartSubItem limits the reader to this entry's length prefix, so the
                            // header loop inside ReadPBLootReward stops at the end of this reward.
                            // EndSubItem then restores the outer limit.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            val = (data.PBLootReward)ReadPBLootReward(null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        list.Add(val);
                    } while (source.TryReadFieldHeader(field));
                }
                break;
            default:
                if (obj == null) {
                    global::protocol.GCLoginRaffleInfoAck newObj = new global::protocol.GCLoginRaffleInfoAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if (obj == null) {
            global::protocol.GCLoginRaffleInfoAck newObj = new global::protocol.GCLoginRaffleInfoAck();
            global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GCMapFightStarGiftAck: err_code and gift_id as varints in fields 1 and 2, each
    /// skipped when zero, and loot_reward as a nested field 3.
    /// </summary>
    protected static void WriteGCMapFightStarGiftAck(object obj, global::ProtoBuf.ProtoWriter dest) {
        if (!Object.ReferenceEquals(obj.GetType(), typeof(global::protocol.GCMapFightStarGiftAck)))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCMapFightStarGiftAck), obj.GetType());
        global::protocol.GCMapFightStarGiftAck writeObj = (global::protocol.GCMapFightStarGiftAck)obj;
        {
            uint value = writeObj.err_code;
            if (value != (uint)0U) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
            }
        }
        {
            uint value = writeObj.gift_id;
            if (value != (uint)0U) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
            }
        }
        {
            data.PBLootReward value = writeObj.loot_reward;
            // A null loot_reward writes nothing. A non-null reward always writes its field-3
            // header and length, even when none of its own fields are set.
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                {
                WritePBLootReward(value, dest);
                }
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObj, dest);
    }
    /// <summary>
    /// Decodes a GCMapFightStarGiftAck. The two scalar fields take the last value seen, and the
    /// nested reward is merged as it arrives.
    /// </summary>
    protected static object ReadGCMapFightStarGiftAck(object obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
            case 1:
                if(obj == null) {
                    global::protocol.GCMapFightStarGiftAck newObj = new global::protocol.GCMapFightStarGiftAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                ((global::protocol.GCMapFightStarGiftAck)obj).err_code = source.ReadUInt32();
                break;
            case 2:
                if(obj == null) {
                    global::protocol.GCMapFightStarGiftAck newObj = new global::protocol.GCMapFightStarGiftAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                ((global::protocol.GCMapFightStarGiftAck)obj).gift_id = source.ReadUInt32();
                break;
            case 3:
                if(obj == null) {
                    global::protocol.GCMapFightStarGiftAck newObj = new global::protocol.GCMapFightStarGiftAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    global::protocol.GCMapFightStarGiftAck typedObj = (global::protocol.GCMapFightStarGiftAck)obj;
                    // The current loot_reward is passed to the reader, so a repeated field 3
                    // merges into the same object instead of replacing it. The returned value is
                    // stored only when it is non-null.
                    data.PBLootReward value = typedObj.loot_reward;
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        value = (data.PBLootReward)ReadPBLootReward(value, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    if (value != null) {
                        typedObj.loot_reward = value;
                    } 
                }
                break;
            default:
                if (obj == null) {
                    global::protocol.GCMapFightStarGiftAck newObj = new global::protocol.GCMapFightStarGiftAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if (obj == null) {
            global::protocol.GCMapFightStarGiftAck newObj = new global::protocol.GCMapFightStarGiftAck();
            global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GCMapFightStarGiftNtf. A zero gift_id is omitted, so such a notification writes
    /// only whatever extension data it carries, possibly nothing.
    /// </summary>
    protected static void WriteGCMapFightStarGiftNtf(object obj, global::ProtoBuf.ProtoWriter dest) {
        if (!Object.ReferenceEquals(obj.GetType(), typeof(global::protocol.GCMapFightStarGiftNtf)))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCMapFightStarGiftNtf), obj.GetType());
        global::protocol.GCMapFightStarGiftNtf writeObj = (global::protocol.GCMapFightStarGiftNtf)obj;
        {
            uint value = writeObj.gift_id;
            if (value != (uint)0U) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObj, dest);
    }
    /// <summary>
    /// Decodes a GCMapFightStarGiftNtf from field 1. An empty payload returns a new instance with
    /// gift_id as constructed.
    /// </summary>
    protected static object ReadGCMapFightStarGiftNtf(object obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
            case 1:
                if(obj == null) {
                    global::protocol.GCMapFightStarGiftNtf newObj = new global::protocol.GCMapFightStarGiftNtf();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                ((global::protocol.GCMapFightStarGiftNtf)obj).gift_id = source.ReadUInt32();
                break;
            default:
                if (obj == null) {
                    global::protocol.GCMapFightStarGiftNtf newObj = new global::protocol.GCMapFightStarGiftNtf();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if (obj == null) {
            global::protocol.GCMapFightStarGiftNtf newObj = new global::protocol.GCMapFightStarGiftNtf();
            global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// The nested meridians message comes first as field 1, and warrior_template_id follows as
    /// field 2. The writer keeps to field-number order.
    /// </summary>
    protected static void WriteGCMeridiansChangeNtf(object obj, global::ProtoBuf.ProtoWriter dest) {
        if (!Object.ReferenceEquals(obj.GetType(), typeof(global::protocol.GCMeridiansChangeNtf)))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCMeridiansChangeNtf), obj.GetType());
        global::protocol.GCMeridiansChangeNtf writeObj = (global::protocol.GCMeridiansChangeNtf)obj;
        {
            // A null meridians value writes no field-1 entry at all. The warrior id is still
            // written when it is nonzero.
            data.PBMeridians value = writeObj.meridians;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                {
                WritePBMeridians(value, dest);
                }
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            uint value = writeObj.warrior_template_id;
            if (value != (uint)0U) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObj, dest);
    }
    /// <summary>
    /// Decodes a GCMeridiansChangeNtf. Fields can arrive in either order, because each case looks
    /// only at its own field number.
    /// </summary>
    protected static object ReadGCMeridiansChangeNtf(object obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
            case 1:
                if(obj == null) {
                    global::protocol.GCMeridiansChangeNtf newObj = new global::protocol.GCMeridiansChangeNtf();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    global::protocol.GCMeridiansChangeNtf typedObj = (global::protocol.GCMeridiansChangeNtf)obj;
                    // Passing the current meridians value to ReadPBMeridians makes a second
                    // field-1 entry merge into the first. This follows protobuf's rule that a
                    // repeated embedded message is merged.
                    data.PBMeridians value = typedObj.meridians;
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        value = (data.PBMeridians)ReadPBMeridians(value, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    if (value != null) {
                        typedObj.meridians = value;
                    } 
                }
                break;
            case 2:
                if(obj == null) {
                    global::protocol.GCMeridiansChangeNtf newObj = new global::protocol.GCMeridiansChangeNtf();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                ((global::protocol.GCMeridiansChangeNtf)obj).warrior_template_id = source.ReadUInt32();
                break;
            default:
                if (obj == null) {
                    global::protocol.GCMeridiansChangeNtf newObj = new global::protocol.GCMeridiansChangeNtf();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if (obj == null) {
            global::protocol.GCMeridiansChangeNtf newObj = new global::protocol.GCMeridiansChangeNtf();
            global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GCModEnemyNtf whose only field is the nested enemy under field 1 (tag byte 0x0A),
    /// written through WritePBEnemyInfo. With enemy null, only extension data can appear.
    /// </summary>
    protected static void WriteGCModEnemyNtf(object obj, global::ProtoBuf.ProtoWriter dest) {
        if (!Object.ReferenceEquals(obj.GetType(), typeof(global::protocol.GCModEnemyNtf)))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCModEnemyNtf), obj.GetType());
        global::protocol.GCModEnemyNtf writeObj = (global::protocol.GCModEnemyNtf)obj;
        {
            data.PBEnemyInfo value = writeObj.enemy;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                {
                WritePBEnemyInfo(value, dest);
                }
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObj, dest);
    }
    /// <summary>
    /// Decodes a GCModEnemyNtf, filling enemy through ReadPBEnemyInfo inside a length-limited
    /// sub-item.
    /// </summary>
    protected static object ReadGCModEnemyNtf(object obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
            case 1:
                if(obj == null) {
                    global::protocol.GCModEnemyNtf newObj = new global::protocol.GCModEnemyNtf();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    global::protocol.GCModEnemyNtf typedObj = (global::protocol.GCModEnemyNtf)obj;
                    // The existing enemy is handed to ReadPBEnemyInfo, so two field-1 entries in
                    // one payload combine into one object instead of the second discarding the
                    // first.
                    data.PBEnemyInfo value = typedObj.enemy;
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        value = (data.PBEnemyInfo)ReadPBEnemyInfo(value, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    if (value != null) {
                        typedObj.enemy = value;
                    } 
                }
                break;
            default:
                if (obj == null) {
                    global::protocol.GCModEnemyNtf newObj = new global::protocol.GCModEnemyNtf();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if (obj == null) {
            global::protocol.GCModEnemyNtf newObj = new global::protocol.GCModEnemyNtf();
            global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GCNewConsecrateAck: err_code in field 1 and a single nested PBLootReward, held in
    /// rewards, as field 2.
    /// </summary>
    protected static void WriteGCNewConsecrateAck(object obj, global::ProtoBuf.ProtoWriter dest) {
        if (!Object.ReferenceEquals(obj.GetType(), typeof(global::protocol.GCNewConsecrateAck)))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCNewConsecrateAck), obj.GetType());
        global::protocol.GCNewConsecrateAck writeObj = (global::protocol.GCNewConsecrateAck)obj;
        {
            uint value = writeObj.err_code;
            if (value != (uint)0U) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
            }
        }
        {
            // The rewards field holds one PBLootReward rather than a list, so at most one field-2
            // sub-item is written here.
            data.PBLootReward value = writeObj.rewards;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                {
                WritePBLootReward(value, dest);
                }
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObj, dest);
    }
    /// <summary>
    /// Decodes a GCNewConsecrateAck, merging field 2 into the existing rewards value through
    /// ReadPBLootReward.
    /// </summary>
    protected static object ReadGCNewConsecrateAck(object obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
            case 1:
                if(obj == null) {
                    global::protocol.GCNewConsecrateAck newObj = new global::protocol.GCNewConsecrateAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                ((global::protocol.GCNewConsecrateAck)obj).err_code = source.ReadUInt32();
                break;
            case 2:
                if(obj == null) {
                    global::protocol.GCNewConsecrateAck newObj = new global::protocol.GCNewConsecrateAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    global::protocol.GCNewConsecrateAck typedObj = (global::protocol.GCNewConsecrateAck)obj;
                    // When obj was just created, rewards starts as whatever the constructor set,
                    // and ReadPBLootReward receives that value to fill or replace.
                    data.PBLootReward value = typedObj.rewards;
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        value = (data.PBLootReward)ReadPBLootReward(value, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    if (value != null) {
                        typedObj.rewards = value;
                    } 
                }
                break;
            default:
                if (obj == null) {
                    global::protocol.GCNewConsecrateAck newObj = new global::protocol.GCNewConsecrateAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if (obj == null) {
            global::protocol.GCNewConsecrateAck newObj = new global::protocol.GCNewConsecrateAck();
            global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GCNewConsecrateInfoAck with err_code as its only known field. With err_code 0 and
    /// no extension data, the output is zero bytes long.
    /// </summary>
    protected static void WriteGCNewConsecrateInfoAck(object obj, global::ProtoBuf.ProtoWriter dest) {
        if (!Object.ReferenceEquals(obj.GetType(), typeof(global::protocol.GCNewConsecrateInfoAck)))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCNewConsecrateInfoAck), obj.GetType());
        global::protocol.GCNewConsecrateInfoAck writeObj = (global::protocol.GCNewConsecrateInfoAck)obj;
        {
            uint value = writeObj.err_code;
            if (value != (uint)0U) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObj, dest);
    }
    /// <summary>
    /// Decodes a GCNewConsecrateInfoAck. A zero-length input still yields a new registered instance
    /// through the final null check.
    /// </summary>
    protected static object ReadGCNewConsecrateInfoAck(object obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
            case 1:
                if(obj == null) {
                    global::protocol.GCNewConsecrateInfoAck newObj = new global::protocol.GCNewConsecrateInfoAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                ((global::protocol.GCNewConsecrateInfoAck)obj).err_code = source.ReadUInt32();
                break;
            default:
                if (obj == null) {
                    global::protocol.GCNewConsecrateInfoAck newObj = new global::protocol.GCNewConsecrateInfoAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if (obj == null) {
            global::protocol.GCNewConsecrateInfoAck newObj = new global::protocol.GCNewConsecrateInfoAck();
            global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GCNpcShopInfoAck: type as an unsigned varint in field 1, left out when zero, and
    /// info nested under field 2 through WritePBNpcShopInfoDB.
    /// </summary>
    protected static void WriteGCNpcShopInfoAck(object obj, global::ProtoBuf.ProtoWriter dest) {
        if (!Object.ReferenceEquals(obj.GetType(), typeof(global::protocol.GCNpcShopInfoAck)))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCNpcShopInfoAck), obj.GetType());
        global::protocol.GCNpcShopInfoAck writeObj = (global::protocol.GCNpcShopInfoAck)obj;
        {
            uint value = writeObj.type;
            if (value != (uint)0U) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
            }
        }
        {
            data.PBNpcShopInfoDB value = writeObj.info;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                {
                WritePBNpcShopInfoDB(value, dest);
                }
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObj, dest);
    }
    /// <summary>
    /// Decodes a GCNpcShopInfoAck. The type value is overwritten by each field-1 occurrence, and
    /// info is merged across field-2 occurrences.
    /// </summary>
    protected static object ReadGCNpcShopInfoAck(object obj, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
            case 1:
                if(obj == null) {
                    global::protocol.GCNpcShopInfoAck newObj = new global::protocol.GCNpcShopInfoAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                ((global::protocol.GCNpcShopInfoAck)obj).type = source.ReadUInt32();
                break;
            case 2:
                if(obj == null) {
                    global::protocol.GCNpcShopInfoAck newObj = new global::protocol.GCNpcShopInfoAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    global::protocol.GCNpcShopInfoAck typedObj = (global::protocol.GCNpcShopInfoAck)obj;
                    // The current info object is reused as the merge target. The null check after
                    // the sub-item keeps an existing value if nothing is returned.
                    data.PBNpcShopInfoDB value = typedObj.info;
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        value = (data.PBNpcShopInfoDB)ReadPBNpcShopInfoDB(value, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    if (value != null) {
                        typedObj.info = value;
                    } 
                }
                break;
            default:
                if (obj == null) {
                    global::protocol.GCNpcShopInfoAck newObj = new global::protocol.GCNpcShopInfoAck();
                    global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if (obj == null) {
            global::protocol.GCNpcShopInfoAck newObj = new global::protocol.GCNpcShopInfoAck();
            global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GCOnlineRewardAck: err_code in field 1, then two nested messages, consecrate
    /// through WritePBConsecrate as field 2 and loot_reward through WritePBLootReward as field 3,
    /// each written only when non-null.
    /// </summary>
    protected static void WriteGCOnlineRewardAck(object obj, global::ProtoBuf.ProtoWriter dest) {
        if (!Object.ReferenceEquals(obj.GetType(), typeof(global::protocol.GCOnlineRewardAck)))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCOnlineRewardAck), obj.GetType());
        global::protocol.GCOnlineRewardAck writeObj = (global::protocol.GCOnlineRewardAck)obj;
        {
            uint value = writeObj.err_code;
            if (value != (uint)0U) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
            }
        }
        {
            data.PBConsecrate value = writeObj.consecrate;
            if (value != null) {
                // The field-2 sub-item is closed with EndSubItem before field 3 begins, so each
                // nested message's length prefix covers only its own bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                {
                WritePBConsecrate(value, dest);
                }
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            data.PBLootReward value = writeObj.loot_reward;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                {
                WritePBLootReward(value, dest);
                }
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Extension data goes last, after both nested messages.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObj, dest);
    }
}
