/*
 * Converts a run of game protocol messages between objects and the protobuf wire format, with one
 * static Write and/or Read routine per message on a protobuf-net TypeModel. Each writer rejects
 * any object whose runtime type is not exactly the message class. It then emits only fields that
 * differ from their default, hands nested messages to the matching WritePB routine inside a
 * length-prefixed sub-item, and finally appends any retained unknown fields. Each reader loops
 * over field headers until the reader reports the end, creating the message lazily and registering
 * it with NoteObject, and routes known field numbers to fields and all others into extension data.
 * Readers and writers share only field numbers and wire types, which must stay in step for data to
 * round-trip.
 */
using data;
using protocol;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Rebuilds a GCExchangeAck from the reader, or fills the one passed in obj. Field 1 is the
    /// error code and field 2 a nested PBLootReward, and any other field number is kept as
    /// extension data.
    /// </summary>
    protected static object ReadGCExchangeAck(object obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns the next field number, or 0 once the current message or sub-item
        // has no more fields, so the loop stops exactly at the message boundary.
        while (0 < (field = reader.ReadFieldHeader())) {
            switch (field) {
                case 1:
                    // The message is created on the first field seen rather than up front, so a
                    // caller-supplied obj is filled in place. NoteObject tells the reader about
                    // the new instance before any of its fields are read.
                    if (obj == null) { global::protocol.GCExchangeAck msg = new global::protocol.GCExchangeAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCExchangeAck)(obj)).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) { global::protocol.GCExchangeAck msg = new global::protocol.GCExchangeAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    // target keeps a reference to the owning message so the nested result can be
                    // stored back after the sub-read.
                    object target = obj;
                    data.PBLootReward existing = ((global::protocol.GCExchangeAck)(obj)).reward;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. This makes the header loop inside ReadPBLootReward stop at the end of
                    // the reward instead of running into later fields of GCExchangeAck.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    data.PBLootReward value;
                    // The current reward is passed in as the starting object, so a second
                    // occurrence of field 2 is read with that instance. The field is overwritten
                    // only when a non-null value comes back.
                    if ((value = (data.PBLootReward)ReadPBLootReward(existing, reader)) != null)
                    {
                         ((global::protocol.GCExchangeAck)(target)).reward = value;
                    } else { }
                    // EndSubItem must get the token from the matching StartSubItem; it restores
                    // the outer message's limit so the while loop can carry on with the next
                    // field.
                    ProtoReader.EndSubItem(token, reader);
                    break;
                default:
                    // Unknown field numbers are copied into the message's extension store rather
                    // than thrown away. The writers re-emit that store through
                    // AppendExtensionData, so fields this code does not know pass through a read
                    // and write unchanged.
                    if (obj == null) { global::protocol.GCExchangeAck msg = new global::protocol.GCExchangeAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        // An empty payload, where the first header read is 0, never enters a case, so the instance
        // is created here. The caller therefore always gets a non-null GCExchangeAck, with every
        // field at its default.
        if (obj == null) { global::protocol.GCExchangeAck msg = new global::protocol.GCExchangeAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
        return (global::protocol.GCExchangeAck)obj;
    }
    /// <summary>
    /// Serialises a GCExpertAdviceGiftAck as three varint fields: 1 for id, 2 for err_code and 3
    /// for exp.
    /// </summary>
    protected static void WriteGCExpertAdviceGiftAck(object obj, ProtoWriter writer)
    {
        // The check compares exact runtime types, so a subclass of the message is rejected through
        // ThrowUnexpectedSubtype rather than written with only the base fields.
        if (obj.GetType() != typeof(global::protocol.GCExpertAdviceGiftAck))
        {
            ThrowUnexpectedSubtype(typeof(global::protocol.GCExpertAdviceGiftAck), obj.GetType());
        }
        global::protocol.GCExpertAdviceGiftAck msg = obj as global::protocol.GCExpertAdviceGiftAck;
        uint id = msg.id;
        // Zero is the default and is left out entirely, and the reader leaves an absent field at
        // its default, so 0 still round-trips. For example, id 5 becomes the tag byte 8 (field 1
        // shifted left three bits, wire type 0 for varint) followed by the byte 5.
        if (id != default(uint))
        {
             // The header must come before the value, and its wire type must match what ReadUInt32
             // expects on the reading side.
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(id, writer);
        } else { }
        uint errCode = msg.err_code;
        if (errCode != default(uint))
        {
             ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(errCode, writer);
        } else { }
        uint exp = msg.exp;
        if (exp != default(uint))
        {
             ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(exp, writer);
        } else { }
        // Extension data that the reader gathered from unrecognised fields is appended after the
        // known fields, so those fields are kept for peers that understand them.
        ProtoWriter.AppendExtensionData((IExtensible)(global::protocol.GCExpertAdviceGiftAck)obj, writer);
    }
    /// <summary>
    /// Mirrors WriteGCExpertAdviceGiftAck, with field numbers 1 to 3 mapping to id, err_code and
    /// exp. Fields may arrive in any order, and a repeated number simply overwrites the earlier
    /// value.
    /// </summary>
    protected static object ReadGCExpertAdviceGiftAck(object obj, ProtoReader reader)
    {
        int field;
        while (0 < (field = reader.ReadFieldHeader())) {
            switch (field) {
                case 1:
                    if (obj == null) { global::protocol.GCExpertAdviceGiftAck msg = new global::protocol.GCExpertAdviceGiftAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCExpertAdviceGiftAck)(obj)).id = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) { global::protocol.GCExpertAdviceGiftAck msg = new global::protocol.GCExpertAdviceGiftAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCExpertAdviceGiftAck)(obj)).err_code = reader.ReadUInt32();
                    break;
                case 3:
                    if (obj == null) { global::protocol.GCExpertAdviceGiftAck msg = new global::protocol.GCExpertAdviceGiftAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCExpertAdviceGiftAck)(obj)).exp = reader.ReadUInt32();
                    break;
                default:
                    if (obj == null) { global::protocol.GCExpertAdviceGiftAck msg = new global::protocol.GCExpertAdviceGiftAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        // Reached with obj still null only when the body held no fields, giving a message with id,
        // err_code and exp all 0.
        if (obj == null) { global::protocol.GCExpertAdviceGiftAck msg = new global::protocol.GCExpertAdviceGiftAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
        return (global::protocol.GCExpertAdviceGiftAck)obj;
    }
    /// <summary>
    /// Writes the single nested PBExpertAdvice as field 1 with wire type String, which is a
    /// length-delimited block. A null advice writes nothing for that field.
    /// </summary>
    protected static void WriteGCExpertAdviceGiftNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::protocol.GCExpertAdviceGiftNtf))
        {
            ThrowUnexpectedSubtype(typeof(global::protocol.GCExpertAdviceGiftNtf), obj.GetType());
        }
        global::protocol.GCExpertAdviceGiftNtf msg = obj as global::protocol.GCExpertAdviceGiftNtf;
        data.PBExpertAdvice advice = msg.advice;
        if (advice != default(data.PBExpertAdvice))
        {
             ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem opens the length-prefixed block, and EndSubItem completes it once
            // WritePBExpertAdvice has written the nested fields. The three calls must stay paired
            // in this order, or the prefix would not cover the nested bytes.
            SubItemToken token = ProtoWriter.StartSubItem((object)advice, writer);
            WritePBExpertAdvice(advice, writer);
            ProtoWriter.EndSubItem(token, writer);
        } else { }
        ProtoWriter.AppendExtensionData((IExtensible)(global::protocol.GCExpertAdviceGiftNtf)obj, writer);
    }
    /// <summary>
    /// Reads field 1 into the advice field through ReadPBExpertAdvice inside a bounded sub-item;
    /// other field numbers become extension data.
    /// </summary>
    protected static object ReadGCExpertAdviceGiftNtf(object obj, ProtoReader reader)
    {
        int field;
        while (0 < (field = reader.ReadFieldHeader())) {
            switch (field) {
                case 1:
                    if (obj == null) { global::protocol.GCExpertAdviceGiftNtf msg = new global::protocol.GCExpertAdviceGiftNtf(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    object target = obj;
                    data.PBExpertAdvice existing = ((global::protocol.GCExpertAdviceGiftNtf)(obj)).advice;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    data.PBExpertAdvice value;
                    // The existing advice is handed over as the starting object, and a null return
                    // leaves the field as it was.
                    if ((value = (data.PBExpertAdvice)ReadPBExpertAdvice(existing, reader)) != null)
                    {
                         ((global::protocol.GCExpertAdviceGiftNtf)(target)).advice = value;
                    } else { }
                    // Closing the sub-item moves the reader past the advice block, even if the
                    // nested reader stopped early, so the next header read belongs to
                    // GCExpertAdviceGiftNtf again.
                    ProtoReader.EndSubItem(token, reader);
                    break;
                default:
                    if (obj == null) { global::protocol.GCExpertAdviceGiftNtf msg = new global::protocol.GCExpertAdviceGiftNtf(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { global::protocol.GCExpertAdviceGiftNtf msg = new global::protocol.GCExpertAdviceGiftNtf(); ProtoReader.NoteObject(msg, reader); obj = msg; }
        return (global::protocol.GCExpertAdviceGiftNtf)obj;
    }
    /// <summary>
    /// Writes two varint fields, err_code as 1 and fast_buy_type as 2, each skipped when zero. An
    /// ack with err_code 300 and type 0 encodes as tag 8 and then the bytes 0xAC 0x02, since a
    /// varint carries seven bits per byte with the high bit marking continuation.
    /// </summary>
    protected static void WriteGCFastBuyAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::protocol.GCFastBuyAck))
        {
            ThrowUnexpectedSubtype(typeof(global::protocol.GCFastBuyAck), obj.GetType());
        }
        global::protocol.GCFastBuyAck msg = obj as global::protocol.GCFastBuyAck;
        uint errCode = msg.err_code;
        if (errCode != default(uint))
        {
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(errCode, writer);
        } else { }
        uint fastBuyType = msg.fast_buy_type;
        if (fastBuyType != default(uint))
        {
             ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(fastBuyType, writer);
        } else { }
        ProtoWriter.AppendExtensionData((IExtensible)(global::protocol.GCFastBuyAck)obj, writer);
    }
    /// <summary>
    /// Reads err_code and fast_buy_type by field number, so their order on the wire does not
    /// matter.
    /// </summary>
    protected static object ReadGCFastBuyAck(object obj, ProtoReader reader)
    {
        int field;
        while (0 < (field = reader.ReadFieldHeader())) {
            switch (field) {
                case 1:
                    if (obj == null) { global::protocol.GCFastBuyAck msg = new global::protocol.GCFastBuyAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFastBuyAck)(obj)).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) { global::protocol.GCFastBuyAck msg = new global::protocol.GCFastBuyAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFastBuyAck)(obj)).fast_buy_type = reader.ReadUInt32();
                    break;
                default:
                    if (obj == null) { global::protocol.GCFastBuyAck msg = new global::protocol.GCFastBuyAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { global::protocol.GCFastBuyAck msg = new global::protocol.GCFastBuyAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
        return (global::protocol.GCFastBuyAck)obj;
    }
    /// <summary>
    /// Writes only err_code, as varint field 1. When the code is zero, the body holds nothing but
    /// any stored extension data.
    /// </summary>
    protected static void WriteGCFastUpgradeEquipAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::protocol.GCFastUpgradeEquipAck))
        {
            ThrowUnexpectedSubtype(typeof(global::protocol.GCFastUpgradeEquipAck), obj.GetType());
        }
        global::protocol.GCFastUpgradeEquipAck msg = obj as global::protocol.GCFastUpgradeEquipAck;
        uint errCode = msg.err_code;
        if (errCode != default(uint))
        {
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(errCode, writer);
        } else { }
        ProtoWriter.AppendExtensionData((IExtensible)(global::protocol.GCFastUpgradeEquipAck)obj, writer);
    }
    /// <summary>
    /// Counterpart of WriteGCFastUpgradeEquipAck; an empty body yields a new message with err_code
    /// 0.
    /// </summary>
    protected static object ReadGCFastUpgradeEquipAck(object obj, ProtoReader reader)
    {
        int field;
        while (0 < (field = reader.ReadFieldHeader())) {
            switch (field) {
                case 1:
                    if (obj == null) { global::protocol.GCFastUpgradeEquipAck msg = new global::protocol.GCFastUpgradeEquipAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFastUpgradeEquipAck)(obj)).err_code = reader.ReadUInt32();
                    break;
                default:
                    if (obj == null) { global::protocol.GCFastUpgradeEquipAck msg = new global::protocol.GCFastUpgradeEquipAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { global::protocol.GCFastUpgradeEquipAck msg = new global::protocol.GCFastUpgradeEquipAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
        return (global::protocol.GCFastUpgradeEquipAck)obj;
    }
    /// <summary>
    /// Writes err_code (1) and camp1_win (2) as varints and loot_reward (3) as a nested
    /// length-delimited PBLootReward. These field numbers must match the cases in
    /// ReadGCFightInterveneAck.
    /// </summary>
    protected static void WriteGCFightInterveneAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::protocol.GCFightInterveneAck))
        {
            ThrowUnexpectedSubtype(typeof(global::protocol.GCFightInterveneAck), obj.GetType());
        }
        global::protocol.GCFightInterveneAck msg = obj as global::protocol.GCFightInterveneAck;
        uint errCode = msg.err_code;
        if (errCode != default(uint))
        {
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(errCode, writer);
        } else { }
        uint camp1Win = msg.camp1_win;
        if (camp1Win != default(uint))
        {
             ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(camp1Win, writer);
        } else { }
        data.PBLootReward lootReward = msg.loot_reward;
        if (lootReward != default(data.PBLootReward))
        {
             // The tag for field 3 with wire type String is (3 << 3) | 2 = 26, which is what case
             // 3 of the reader consumes before it calls StartSubItem.
             ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem((object)lootReward, writer);
            WritePBLootReward(lootReward, writer);
            ProtoWriter.EndSubItem(token, writer);
        } else { }
        ProtoWriter.AppendExtensionData((IExtensible)(global::protocol.GCFightInterveneAck)obj, writer);
    }
    /// <summary>
    /// Reads err_code, camp1_win and the nested loot_reward. Unlisted field numbers go to extension
    /// data, so the message can be written back with them intact.
    /// </summary>
    protected static object ReadGCFightInterveneAck(object obj, ProtoReader reader)
    {
        int field;
        while (0 < (field = reader.ReadFieldHeader())) {
            switch (field) {
                case 1:
                    if (obj == null) { global::protocol.GCFightInterveneAck msg = new global::protocol.GCFightInterveneAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFightInterveneAck)(obj)).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) { global::protocol.GCFightInterveneAck msg = new global::protocol.GCFightInterveneAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFightInterveneAck)(obj)).camp1_win = reader.ReadUInt32();
                    break;
                case 3:
                    if (obj == null) { global::protocol.GCFightInterveneAck msg = new global::protocol.GCFightInterveneAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    // target holds the owning message across the sub-read, so the result of
                    // ReadPBLootReward can be assigned to loot_reward afterwards.
                    object target = obj;
                    data.PBLootReward existing = ((global::protocol.GCFightInterveneAck)(obj)).loot_reward;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    data.PBLootReward value;
                    if ((value = (data.PBLootReward)ReadPBLootReward(existing, reader)) != null)
                    {
                         ((global::protocol.GCFightInterveneAck)(target)).loot_reward = value;
                    } else { }
                    // Restores the outer limit after the loot block so the loop continues with the
                    // remaining fields of GCFightInterveneAck.
                    ProtoReader.EndSubItem(token, reader);
                    break;
                default:
                    if (obj == null) { global::protocol.GCFightInterveneAck msg = new global::protocol.GCFightInterveneAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { global::protocol.GCFightInterveneAck msg = new global::protocol.GCFightInterveneAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
        return (global::protocol.GCFightInterveneAck)obj;
    }
    /// <summary>
    /// Uses the same single varint layout as the fast-upgrade ack: err_code as field 1 when
    /// nonzero, then extension data.
    /// </summary>
    protected static void WriteGCFlogAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::protocol.GCFlogAck))
        {
            ThrowUnexpectedSubtype(typeof(global::protocol.GCFlogAck), obj.GetType());
        }
        global::protocol.GCFlogAck msg = obj as global::protocol.GCFlogAck;
        uint errCode = msg.err_code;
        if (errCode != default(uint))
        {
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(errCode, writer);
        } else { }
        ProtoWriter.AppendExtensionData((IExtensible)(global::protocol.GCFlogAck)obj, writer);
    }
    /// <summary>
    /// Reads err_code from field 1 and keeps every other field number as extension data.
    /// </summary>
    protected static object ReadGCFlogAck(object obj, ProtoReader reader)
    {
        int field;
        while (0 < (field = reader.ReadFieldHeader())) {
            switch (field) {
                case 1:
                    if (obj == null) { global::protocol.GCFlogAck msg = new global::protocol.GCFlogAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFlogAck)(obj)).err_code = reader.ReadUInt32();
                    break;
                default:
                    if (obj == null) { global::protocol.GCFlogAck msg = new global::protocol.GCFlogAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { global::protocol.GCFlogAck msg = new global::protocol.GCFlogAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
        return (global::protocol.GCFlogAck)obj;
    }
    /// <summary>
    /// Writes err_code and equality_id as varint fields 1 and 2, and reward as nested field 3
    /// through WritePBLootReward.
    /// </summary>
    protected static void WriteGCFragmentComposeAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::protocol.GCFragmentComposeAck))
        {
            ThrowUnexpectedSubtype(typeof(global::protocol.GCFragmentComposeAck), obj.GetType());
        }
        global::protocol.GCFragmentComposeAck msg = obj as global::protocol.GCFragmentComposeAck;
        uint errCode = msg.err_code;
        if (errCode != default(uint))
        {
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(errCode, writer);
        } else { }
        uint equalityId = msg.equality_id;
        if (equalityId != default(uint))
        {
             ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(equalityId, writer);
        } else { }
        data.PBLootReward reward = msg.reward;
        if (reward != default(data.PBLootReward))
        {
             ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem((object)reward, writer);
            WritePBLootReward(reward, writer);
            ProtoWriter.EndSubItem(token, writer);
        } else { }
        ProtoWriter.AppendExtensionData((IExtensible)(global::protocol.GCFragmentComposeAck)obj, writer);
    }
    /// <summary>
    /// Reads the fragment compose ack. Field 3 is read with the current reward as its starting
    /// object, and other numbers are kept as extension data.
    /// </summary>
    protected static object ReadGCFragmentComposeAck(object obj, ProtoReader reader)
    {
        int field;
        while (0 < (field = reader.ReadFieldHeader())) {
            switch (field) {
                case 1:
                    if (obj == null) { global::protocol.GCFragmentComposeAck msg = new global::protocol.GCFragmentComposeAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFragmentComposeAck)(obj)).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) { global::protocol.GCFragmentComposeAck msg = new global::protocol.GCFragmentComposeAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFragmentComposeAck)(obj)).equality_id = reader.ReadUInt32();
                    break;
                case 3:
                    if (obj == null) { global::protocol.GCFragmentComposeAck msg = new global::protocol.GCFragmentComposeAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    object target = obj;
                    data.PBLootReward existing = ((global::protocol.GCFragmentComposeAck)(obj)).reward;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    data.PBLootReward value;
                    if ((value = (data.PBLootReward)ReadPBLootReward(existing, reader)) != null)
                    {
                         ((global::protocol.GCFragmentComposeAck)(target)).reward = value;
                    } else { }
                    // Pairs with the StartSubItem above; without it, the outer loop would still be
                    // bounded by the reward's length.
                    ProtoReader.EndSubItem(token, reader);
                    break;
                default:
                    if (obj == null) { global::protocol.GCFragmentComposeAck msg = new global::protocol.GCFragmentComposeAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { global::protocol.GCFragmentComposeAck msg = new global::protocol.GCFragmentComposeAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
        return (global::protocol.GCFragmentComposeAck)obj;
    }
    /// <summary>
    /// Writes five fields in field-number order: err_code (1), id (2), the nested reward (3), a
    /// repeated list of PBUIntPair (4) and pos (5).
    /// </summary>
    protected static void WriteGCFreeInnSummonAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::protocol.GCFreeInnSummonAck))
        {
            ThrowUnexpectedSubtype(typeof(global::protocol.GCFreeInnSummonAck), obj.GetType());
        }
        global::protocol.GCFreeInnSummonAck msg = obj as global::protocol.GCFreeInnSummonAck;
        uint errCode = msg.err_code;
        if (errCode != default(uint))
        {
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(errCode, writer);
        } else { }
        uint id = msg.id;
        if (id != default(uint))
        {
             ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(id, writer);
        } else { }
        data.PBLootReward reward = msg.reward;
        if (reward != default(data.PBLootReward))
        {
             ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem((object)reward, writer);
            WritePBLootReward(reward, writer);
            ProtoWriter.EndSubItem(token, writer);
        } else { }
        List<data.PBUIntPair> candidates = msg.activity_reward_candidents;
        // A null list writes nothing, and so does an empty list, because the loop has no items;
        // the two encode identically.
        if (candidates != default(List<data.PBUIntPair>))
        {
                global::System.Collections.Generic.List<data.PBUIntPair> pairs = candidates;
                // The list is written unpacked, so each element gets its own field 4 header and
                // its own length-delimited block. Three pairs therefore produce three blocks, each
                // starting with tag (4 << 3) | 2 = 34.
                foreach (data.PBUIntPair pair in pairs) {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem((object)pair, writer);
                    WritePBUIntPair(pair, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
        } else { }
        uint pos = msg.pos;
        if (pos != default(uint))
        {
             ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(pos, writer);
        } else { }
        ProtoWriter.AppendExtensionData((IExtensible)(global::protocol.GCFreeInnSummonAck)obj, writer);
    }
    /// <summary>
    /// Reads the summon ack. Case 4 takes a whole run of consecutive field 4 entries in one pass,
    /// and the other cases read single values.
    /// </summary>
    protected static object ReadGCFreeInnSummonAck(object obj, ProtoReader reader)
    {
        int field;
        while (0 < (field = reader.ReadFieldHeader())) {
            switch (field) {
                case 1:
                    if (obj == null) { global::protocol.GCFreeInnSummonAck msg = new global::protocol.GCFreeInnSummonAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFreeInnSummonAck)(obj)).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) { global::protocol.GCFreeInnSummonAck msg = new global::protocol.GCFreeInnSummonAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFreeInnSummonAck)(obj)).id = reader.ReadUInt32();
                    break;
                case 3:
                    if (obj == null) { global::protocol.GCFreeInnSummonAck msg = new global::protocol.GCFreeInnSummonAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    object target = obj;
                    data.PBLootReward existing = ((global::protocol.GCFreeInnSummonAck)(obj)).reward;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    data.PBLootReward value;
                    if ((value = (data.PBLootReward)ReadPBLootReward(existing, reader)) != null)
                    {
                         ((global::protocol.GCFreeInnSummonAck)(target)).reward = value;
                    } else { }
                    ProtoReader.EndSubItem(token, reader);
                    break;
                case 4:
                    if (obj == null) { global::protocol.GCFreeInnSummonAck msg = new global::protocol.GCFreeInnSummonAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    // Entries are added to the list already held in activity_reward_candidents,
                    // after any items it contains.
                    List<data.PBUIntPair> list = ((global::protocol.GCFreeInnSummonAck)(obj)).activity_reward_candidents;
                    if (list == null)
                    {
                        list = new List<data.PBUIntPair>();
                    }
                    // FieldNumber is the number of the header just read (4 here). It is kept so
                    // the loop can look for further entries with the same number.
                    int fieldNumber = reader.FieldNumber;
                    // The first entry's header was already consumed by ReadFieldHeader, so the
                    // body runs once before any check. TryReadFieldHeader then consumes the next
                    // header only when it is another field 4, and otherwise leaves it for the
                    // outer loop. For example, headers 4, 4, 5 give two passes here and then case
                    // 5.
                    do {
                        List<data.PBUIntPair> tmp = list;
                        SubItemToken itemToken = ProtoReader.StartSubItem(reader);
                        data.PBUIntPair item;
                        // Each element is read starting from null, so every entry becomes a fresh
                        // PBUIntPair rather than building on a previous one.
                        item = (data.PBUIntPair)ReadPBUIntPair(null, reader);
                        // Each element has its own length prefix, so every pass opens and closes
                        // its own sub-item.
                        ProtoReader.EndSubItem(itemToken, reader);
                        tmp.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 5:
                    if (obj == null) { global::protocol.GCFreeInnSummonAck msg = new global::protocol.GCFreeInnSummonAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFreeInnSummonAck)(obj)).pos = reader.ReadUInt32();
                    break;
                default:
                    if (obj == null) { global::protocol.GCFreeInnSummonAck msg = new global::protocol.GCFreeInnSummonAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        // Ensures a non-null GCFreeInnSummonAck even for an empty body, with all scalar fields at
        // 0.
        if (obj == null) { global::protocol.GCFreeInnSummonAck msg = new global::protocol.GCFreeInnSummonAck(); ProtoReader.NoteObject(msg, reader); obj = msg; }
        return (global::protocol.GCFreeInnSummonAck)obj;
    }
    /// <summary>
    /// Writes role_id and level as varint fields 1 and 2, each skipped when zero.
    /// </summary>
    protected static void WriteGCFriendLevelNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::protocol.GCFriendLevelNtf))
        {
            ThrowUnexpectedSubtype(typeof(global::protocol.GCFriendLevelNtf), obj.GetType());
        }
        global::protocol.GCFriendLevelNtf msg = obj as global::protocol.GCFriendLevelNtf;
        uint roleId = msg.role_id;
        if (roleId != default(uint))
        {
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(roleId, writer);
        } else { }
        uint level = msg.level;
        if (level != default(uint))
        {
             ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(level, writer);
        } else { }
        ProtoWriter.AppendExtensionData((IExtensible)(global::protocol.GCFriendLevelNtf)obj, writer);
    }
    /// <summary>
    /// Reads role_id and level. A notification with level 0 arrives without field 2 and keeps the
    /// default 0.
    /// </summary>
    protected static object ReadGCFriendLevelNtf(object obj, ProtoReader reader)
    {
        int field;
        while (0 < (field = reader.ReadFieldHeader())) {
            switch (field) {
                case 1:
                    if (obj == null) { global::protocol.GCFriendLevelNtf msg = new global::protocol.GCFriendLevelNtf(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFriendLevelNtf)(obj)).role_id = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) { global::protocol.GCFriendLevelNtf msg = new global::protocol.GCFriendLevelNtf(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    ((global::protocol.GCFriendLevelNtf)(obj)).level = reader.ReadUInt32();
                    break;
                default:
                    if (obj == null) { global::protocol.GCFriendLevelNtf msg = new global::protocol.GCFriendLevelNtf(); ProtoReader.NoteObject(msg, reader); obj = msg; }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { global::protocol.GCFriendLevelNtf msg = new global::protocol.GCFriendLevelNtf(); ProtoReader.NoteObject(msg, reader); obj = msg; }
        return (global::protocol.GCFriendLevelNtf)obj;
    }
    /// <summary>
    /// Writes err_code (1) and result (2) as varints and loot (3) as a nested PBLootReward. The
    /// same exact-type check, default skipping and trailing extension data apply as for the other
    /// writers.
    /// </summary>
    protected static void WriteGCGainstAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::protocol.GCGainstAck))
        {
            ThrowUnexpectedSubtype(typeof(global::protocol.GCGainstAck), obj.GetType());
        }
        global::protocol.GCGainstAck msg = obj as global::protocol.GCGainstAck;
        uint errCode = msg.err_code;
        if (errCode != default(uint))
        {
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(errCode, writer);
        } else { }
        uint result = msg.result;
        if (result != default(uint))
        {
             ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
             ProtoWriter.WriteUInt32(result, writer);
        } else { }
        data.PBLootReward loot = msg.loot;
        // For a reference type the default is null, so this test skips only a missing loot. A
        // non-null PBLootReward is always written as a field 3 header and block, even when it
        // carries no set fields.
        if (loot != default(data.PBLootReward))
        {
             ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem((object)loot, writer);
            WritePBLootReward(loot, writer);
            ProtoWriter.EndSubItem(token, writer);
        } else { }
        // The extension data goes last, after field 3, so any unknown fields that were read come
        // after the known ones on output.
        ProtoWriter.AppendExtensionData((IExtensible)(global::protocol.GCGainstAck)obj, writer);
    }
}
