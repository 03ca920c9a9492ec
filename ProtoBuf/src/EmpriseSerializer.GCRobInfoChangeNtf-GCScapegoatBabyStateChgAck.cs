/*
 * Converts a set of protocol message types between objects and the protobuf wire format by hand,
 * inside a TypeModel subclass split across partial files. Each Write method checks the exact
 * runtime type and emits each set field as a numbered header plus a value. Nested messages go to
 * the matching WritePB method inside a length-prefixed sub-item, and every writer ends by
 * appending unknown fields kept from earlier reads. Each Read method loops over field headers
 * until the current message or sub-item ends. It creates the instance on first need, merges into
 * any instance passed in, and routes unrecognised field numbers into extension data.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Writes a GCRobInfoChangeNtf as two optional varint fields followed by any retained unknown
    /// fields, into a writer already positioned inside the message body.
    /// </summary>
    protected static void WriteGCRobInfoChangeNtf(object obj, ProtoWriter writer)
    {
        // The exact-type comparison rejects derived classes as well as unrelated types, because
        // the field layout below fits only this one class; the cast on the next line relies on it.
        if (obj.GetType() != typeof(protocol.GCRobInfoChangeNtf)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRobInfoChangeNtf), obj.GetType());
        protocol.GCRobInfoChangeNtf instance = (protocol.GCRobInfoChangeNtf)obj;
        // Zero counts as the default and is omitted, so a reader sees no field and keeps its
        // default; with template_id 0 and timestamp 0 nothing is written besides extension data.
        if (instance.template_id != 0u)
        {
            // Field 1 with varint wire type encodes as the single key byte 0x08, from (1 << 3) |
            // 0, and a value of 300 then follows as the varint bytes 0xAC 0x02.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint)instance.template_id, writer);
        }
        if (instance.timestamp != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint)instance.timestamp, writer);
        }
        // Written last so that fields this code does not know, kept by AppendExtensionData during
        // an earlier read, are sent back out with the message.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads GCRobInfoChangeNtf fields until ReadFieldHeader returns zero, which marks the end of
    /// the message or of the enclosing sub-item. When obj is non-null, values are stored into that
    /// existing instance, and a scalar field seen twice keeps its last value.
    /// </summary>
    protected static object ReadGCRobInfoChangeNtf(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    // The instance is created lazily and registered with NoteObject before any
                    // value is stored on it, so the reader knows the object it is building.
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobInfoChangeNtf(), reader);
                    ((protocol.GCRobInfoChangeNtf)obj).template_id = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobInfoChangeNtf(), reader);
                    ((protocol.GCRobInfoChangeNtf)obj).timestamp = reader.ReadUInt32();
                    break;
                // Any other field number is stored as extension data instead of being dropped,
                // which lets the matching writer emit it again through AppendExtensionData.
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobInfoChangeNtf(), reader);
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        // An input with no fields at all still yields a new default instance rather than null, so
        // callers can cast the result without a null check.
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobInfoChangeNtf(), reader);
        return obj;
    }

    /// <summary>
    /// Writes template_id, then each hero as its own length-delimited field 2 entry; the list is
    /// not packed, so three heroes produce three separate headers and sub-items.
    /// </summary>
    protected static void WriteGCRobListAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCRobListAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRobListAck), obj.GetType());
        protocol.GCRobListAck instance = (protocol.GCRobListAck)obj;
        if (instance.template_id != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint)instance.template_id, writer);
        }
        // A null list writes nothing, and an empty list also writes nothing because the loop runs
        // zero times, so the two cannot be told apart on the wire.
        if (instance.heros != null)
        {
            List<data.PBHero> heros = instance.heros;
            {
                foreach (data.PBHero serviceobj in heros)
                {
                    // Field 2 with the length-delimited wire type has the key byte 0x12, from (2
                    // << 3) | 2.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // StartSubItem opens a length-prefixed region and returns a token that must be
                    // handed to EndSubItem after the nested body, which completes the length;
                    // start and end calls must pair up in nested order.
                    SubItemToken token = ProtoWriter.StartSubItem(serviceobj, writer);
                    WritePBHero(serviceobj, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads template_id and the repeated hero entries into a GCRobListAck, building each hero
    /// through ReadPBHero inside its own sub-item.
    /// </summary>
    protected static object ReadGCRobListAck(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobListAck(), reader);
                    ((protocol.GCRobListAck)obj).template_id = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobListAck(), reader);
                    // Items are added to the list already on the instance when it has one, so
                    // heroes from separate runs of field 2 are kept together rather than only the
                    // last run.
                    List<data.PBHero> heros = ((protocol.GCRobListAck)obj).heros;
                    if (heros == null) heros = new List<data.PBHero>();
                    // The current field number is saved so the loop below keeps going only while
                    // the following header repeats that same number.
                    int nextFieldNumber = reader.FieldNumber;
                    // A do-while is used because the outer loop has already consumed the first
                    // field 2 header. For two consecutive heroes, the body runs for that header,
                    // TryReadFieldHeader(2) consumes the second header and the body runs again,
                    // and a header with another number ends the loop and is left for the outer
                    // loop.
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes ReadPBHero build a fresh hero for each entry rather
                        // than merging into an earlier one.
                        heros.Add((data.PBHero)ReadPBHero(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    while (reader.TryReadFieldHeader(nextFieldNumber));
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobListAck(), reader);
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobListAck(), reader);
        return obj;
    }

    /// <summary>
    /// Writes three optional nested loot rewards as fields 2, 3 and 4; this writer never produces
    /// field number 1.
    /// </summary>
    protected static void WriteGCRobRaffleNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCRobRaffleNtf)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRobRaffleNtf), obj.GetType());
        protocol.GCRobRaffleNtf instance = (protocol.GCRobRaffleNtf)obj;
        // Each reward is emitted only when non-null, nested in its own length-prefixed sub-item
        // and serialized by WritePBLootReward.
        if (instance.show_reward1 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.show_reward1, writer);
            WritePBLootReward(instance.show_reward1, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (instance.show_reward2 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.show_reward2, writer);
            WritePBLootReward(instance.show_reward2, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (instance.get_reward != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.get_reward, writer);
            WritePBLootReward(instance.get_reward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Field numbers 2 to 4 fill the three reward slots; any other number, including 1, falls to
    /// the default branch and is kept as extension data.
    /// </summary>
    protected static object ReadGCRobRaffleNtf(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobRaffleNtf(), reader);
                    
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The current show_reward1 is passed in so that a repeated field 2 merges
                        // into the reward already read instead of replacing it; on a fresh
                        // instance it is null and a new reward is built.
                        var tmp_reward1 = (data.PBLootReward)ReadPBLootReward(((protocol.GCRobRaffleNtf)obj).show_reward1, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // The slot is assigned only when the nested read produced a value, so an
                        // existing reward is not replaced with null.
                        if (tmp_reward1 != null) ((protocol.GCRobRaffleNtf)obj).show_reward1 = tmp_reward1;
                    }
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobRaffleNtf(), reader);
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Same merge-then-assign pattern as show_reward1, applied to the second
                        // shown reward under field 3.
                        var tmp_reward2 = (data.PBLootReward)ReadPBLootReward(((protocol.GCRobRaffleNtf)obj).show_reward2, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (tmp_reward2 != null) ((protocol.GCRobRaffleNtf)obj).show_reward2 = tmp_reward2;
                    }
                    break;
                case 4:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobRaffleNtf(), reader);
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Same merge-then-assign pattern again for get_reward under field 4.
                        var tmp_get = (data.PBLootReward)ReadPBLootReward(((protocol.GCRobRaffleNtf)obj).get_reward, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (tmp_get != null) ((protocol.GCRobRaffleNtf)obj).get_reward = tmp_get;
                    }
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobRaffleNtf(), reader);
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRobRaffleNtf(), reader);
        return obj;
    }

    /// <summary>
    /// Writes an error code, a fight procedure and a loot reward as fields 1, 2 and 3; an err_code
    /// of 0 is omitted like the other zero scalars in this file.
    /// </summary>
    protected static void WriteGCRoleCounterAttackAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCRoleCounterAttackAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRoleCounterAttackAck), obj.GetType());
        protocol.GCRoleCounterAttackAck instance = (protocol.GCRoleCounterAttackAck)obj;
        if (instance.err_code != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint)instance.err_code, writer);
        }
        if (instance.procedure != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.procedure, writer);
            // The procedure body is produced by WritePBFightProcedure between the sub-item calls,
            // so the length prefix covers only that nested message.
            WritePBFightProcedure(instance.procedure, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (instance.loot_reward != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.loot_reward, writer);
            WritePBLootReward(instance.loot_reward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the same three fields the writer above emits, merging nested procedure and loot values
    /// into any that the instance already holds.
    /// </summary>
    protected static object ReadGCRoleCounterAttackAck(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRoleCounterAttackAck(), reader);
                    ((protocol.GCRoleCounterAttackAck)obj).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRoleCounterAttackAck(), reader);

                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        var tmp_procedure = (data.PBFightProcedure)ReadPBFightProcedure(((protocol.GCRoleCounterAttackAck)obj).procedure, reader);
                        // EndSubItem must run before the result is stored and before the next
                        // header is read, since it moves the reader back to the parent message's
                        // remaining bytes.
                        ProtoReader.EndSubItem(token, reader);
                        if (tmp_procedure != null) ((protocol.GCRoleCounterAttackAck)obj).procedure = tmp_procedure;
                    }
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRoleCounterAttackAck(), reader);
                    
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        var tmp_loot_reward = (data.PBLootReward)ReadPBLootReward(((protocol.GCRoleCounterAttackAck)obj).loot_reward, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (tmp_loot_reward != null) ((protocol.GCRoleCounterAttackAck)obj).loot_reward = tmp_loot_reward;
                    }
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRoleCounterAttackAck(), reader);
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRoleCounterAttackAck(), reader);
        return obj;
    }

    /// <summary>
    /// Uses the same field numbers and wire types as the counter-attack acknowledgement, err_code
    /// as 1, procedure as 2 and loot_reward as 3, so equal values encode to the same bytes.
    /// </summary>
    protected static void WriteGCRoleJoustAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCRoleJoustAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRoleJoustAck), obj.GetType());
        protocol.GCRoleJoustAck instance = (protocol.GCRoleJoustAck)obj;
        if (instance.err_code != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint)instance.err_code, writer);
        }
        if (instance.procedure != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.procedure, writer);
            WritePBFightProcedure(instance.procedure, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (instance.loot_reward != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.loot_reward, writer);
            WritePBLootReward(instance.loot_reward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a GCRoleJoustAck with the same field handling as the counter-attack reader, including
    /// merging into existing procedure and loot values.
    /// </summary>
    protected static object ReadGCRoleJoustAck(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRoleJoustAck(), reader);
                    ((protocol.GCRoleJoustAck)obj).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRoleJoustAck(), reader);
                    
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        var tmp_procedure = (data.PBFightProcedure)ReadPBFightProcedure(((protocol.GCRoleJoustAck)obj).procedure, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (tmp_procedure != null) ((protocol.GCRoleJoustAck)obj).procedure = tmp_procedure;
                    }
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRoleJoustAck(), reader);
                    
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        var tmp_loot_reward = (data.PBLootReward)ReadPBLootReward(((protocol.GCRoleJoustAck)obj).loot_reward, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (tmp_loot_reward != null) ((protocol.GCRoleJoustAck)obj).loot_reward = tmp_loot_reward;
                    }
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRoleJoustAck(), reader);
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRoleJoustAck(), reader);
        return obj;
    }

    /// <summary>
    /// Writes each activity unit as a separate length-delimited field 1 entry followed by extension
    /// data; the message has no scalar fields.
    /// </summary>
    protected static void WriteGCRunActivityAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCRunActivityAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRunActivityAck), obj.GetType());
        protocol.GCRunActivityAck instance = (protocol.GCRunActivityAck)obj;
        if (instance.activities != null)
        {
            List<data.PBRunActivityUnit> activities = instance.activities;
            {
                foreach (data.PBRunActivityUnit serviceobj in activities)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(serviceobj, writer);
                    WritePBRunActivityUnit(serviceobj, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads runs of field 1 into the activities list with the same consecutive-header loop used
    /// for heroes; each unit is built fresh by ReadPBRunActivityUnit.
    /// </summary>
    protected static object ReadGCRunActivityAck(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRunActivityAck(), reader);
                    List<data.PBRunActivityUnit> activities = ((protocol.GCRunActivityAck)obj).activities;
                    if (activities == null) activities = new List<data.PBRunActivityUnit>();
                    // Saved so TryReadFieldHeader below continues only for further field 1
                    // entries; for example three units in a row are read in one pass of the
                    // do-while.
                    int nextFieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        activities.Add((data.PBRunActivityUnit)ReadPBRunActivityUnit(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    while (reader.TryReadFieldHeader(nextFieldNumber));
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRunActivityAck(), reader);
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCRunActivityAck(), reader);
        return obj;
    }


	/// <summary>
	/// Writes the single nested infos message as field 1 when it is set; a null infos leaves only
	/// extension data in the output.
	/// </summary>
	protected static void WriteGCSaleBoughtInfosChangeNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCSaleBoughtInfosChangeNtf)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSaleBoughtInfosChangeNtf), obj.GetType());
        protocol.GCSaleBoughtInfosChangeNtf instance = (protocol.GCSaleBoughtInfosChangeNtf)obj;
		if (instance.infos != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(instance.infos, writer);
			WritePBSaleBoughtInfos(instance.infos, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// A repeated field 1 merges into the infos already on the instance, and the field is replaced
    /// only when the nested read returns a value.
    /// </summary>
    protected static object ReadGCSaleBoughtInfosChangeNtf(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
			case 1:
                if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCSaleBoughtInfosChangeNtf(), reader);
				
                {
                	SubItemToken token = ProtoReader.StartSubItem(reader);
					var tmp_infos = (data.PBSaleBoughtInfos)ReadPBSaleBoughtInfos(((protocol.GCSaleBoughtInfosChangeNtf)obj).infos, reader);
					ProtoReader.EndSubItem(token, reader);
                	if (tmp_infos != null) ((protocol.GCSaleBoughtInfosChangeNtf)obj).infos = tmp_infos;
				}
                break;
            default:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCSaleBoughtInfosChangeNtf(), reader);
                reader.AppendExtensionData((IExtensible)obj);
                break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCSaleBoughtInfosChangeNtf(), reader);
        return obj;
    }

    /// <summary>
    /// Writes err_code as field 1 when non-zero and the loot reward as nested field 2 when
    /// non-null; an err_code of 0 with no loot yields a body of extension data only.
    /// </summary>
    protected static void WriteGCSaleBuyAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCSaleBuyAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSaleBuyAck), obj.GetType());
        protocol.GCSaleBuyAck instance = (protocol.GCSaleBuyAck)obj;
        if (instance.err_code != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint)instance.err_code, writer);
        }
		if (instance.loot != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(instance.loot, writer);
			WritePBLootReward(instance.loot, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads err_code as a varint and merges the nested loot reward into any existing one, keeping
    /// unknown fields as extension data.
    /// </summary>
    protected static object ReadGCSaleBuyAck(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
			case 1:
                if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCSaleBuyAck(), reader);
                ((protocol.GCSaleBuyAck)obj).err_code = reader.ReadUInt32();
                break;
			case 2:
                if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCSaleBuyAck(), reader);
				
                {
                	SubItemToken token = ProtoReader.StartSubItem(reader);
					var tmp_loot = (data.PBLootReward)ReadPBLootReward(((protocol.GCSaleBuyAck)obj).loot, reader);
					ProtoReader.EndSubItem(token, reader);
                	if (tmp_loot != null) ((protocol.GCSaleBuyAck)obj).loot = tmp_loot;
				}
                break;
            default:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCSaleBuyAck(), reader);
                reader.AppendExtensionData((IExtensible)obj);
                break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCSaleBuyAck(), reader);
        return obj;
    }

    /// <summary>
    /// Writes only err_code as varint field 1; with err_code 0 the body holds nothing but extension
    /// data.
    /// </summary>
    protected static void WriteGCSaveWarriorDevelopAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCSaveWarriorDevelopAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSaveWarriorDevelopAck), obj.GetType());
        protocol.GCSaveWarriorDevelopAck instance = (protocol.GCSaveWarriorDevelopAck)obj;
        if (instance.err_code != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint)instance.err_code, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the single err_code field; every other field number goes into extension data on the
    /// instance.
    /// </summary>
    protected static object ReadGCSaveWarriorDevelopAck(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCSaveWarriorDevelopAck(), reader);
                    ((protocol.GCSaveWarriorDevelopAck)obj).err_code = reader.ReadUInt32();
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCSaveWarriorDevelopAck(), reader);
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new protocol.GCSaveWarriorDevelopAck(), reader);
        return obj;
    }

    /// <summary>
    /// Writes err_code, state and next_attack_time as varint fields 1, 2 and 3, each omitted when
    /// zero; state 2 with the other two at 0 encodes as the bytes 0x10 0x02 plus any extension
    /// data.
    /// </summary>
    protected static void WriteGCScapegoatBabyStateChgAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCScapegoatBabyStateChgAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCScapegoatBabyStateChgAck), obj.GetType());
        protocol.GCScapegoatBabyStateChgAck instance = (protocol.GCScapegoatBabyStateChgAck)obj;
        if (instance.err_code != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint)instance.err_code, writer);
        }
        if (instance.state != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint)instance.state, writer);
        }
        if (instance.next_attack_time != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32((uint)instance.next_attack_time, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
}
