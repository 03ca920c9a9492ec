/*
 * Converts a group of protocol message objects to and from the protobuf wire format, with one
 * static Write and one static Read routine per message type on a TypeModel-derived serializer.
 * Each Write routine checks the exact runtime type, emits only fields holding non-default values
 * in ascending field order, and hands nested messages to the matching Write routine inside a
 * length-prefixed sub-item. It then re-emits any stored unknown fields. Each Read routine loops
 * over field headers, creates its target object lazily, merges nested messages into any existing
 * instance, and stores unrecognised fields as extension data. The field numbers and wire types a
 * writer emits must match the cases its reader switches on, so any change must be made on both
 * sides.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// Serializes a GCInstanceAdventureAck as error_code (field 1, varint) and rewards (field 2,
	/// nested message). The object arrives typed as object, so the exact-type test below is the
	/// only check before the cast.
	/// </summary>
	protected static void WriteGCInstanceAdventureAck(object obj, ProtoWriter writer)
	{
		Type type = typeof(protocol.GCInstanceAdventureAck);
		// Compares the exact runtime type, so a subclass instance is rejected here instead of
		// being written with only the base type's fields.
		if (obj.GetType() != type) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCInstanceAdventureAck), obj.GetType());
		protocol.GCInstanceAdventureAck entity = obj as protocol.GCInstanceAdventureAck;
		{
		uint val = entity.error_code;
		// Zero is the default and is left off the wire, so a reader that never sees field 1 keeps
		// whatever error_code the object already had. For example, error_code 5 becomes bytes 0x08
		// 0x05: tag (1<<3)|0, then the varint.
		if (val != (uint)0)
		{
			ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		data.PBLootReward val = entity.rewards;
		if (val != null)
		{
			// WireType.String means length-delimited, which nested messages need. Here the tag
			// byte is (2<<3)|2 = 0x12.
			ProtoWriter.WriteFieldHeader((int)2, WireType.String, writer);
			// StartSubItem and EndSubItem must bracket the nested write so the writer can fill in
			// the nested message's length prefix. The token pairs the two calls, so they cannot be
			// split or reordered.
			SubItemToken token = ProtoWriter.StartSubItem(val, writer);
			WritePBLootReward(val, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		// Re-emits unknown fields captured when the object was read, so a read-then-write round
		// trip keeps data this serializer does not model.
		ProtoWriter.AppendExtensionData(entity, writer);
	}

	/// <summary>
	/// Deserializes a GCInstanceAdventureAck, merging into obj if one is supplied and creating one
	/// otherwise. The loop ends when ReadFieldHeader returns zero or less, which marks the end of
	/// the current message or sub-item.
	/// </summary>
	protected static object ReadGCInstanceAdventureAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case (int)1:
		{
			// The instance is created only when the first field arrives. NoteObject registers it
			// with the reader before any field is assigned, so the registered object is the same
			// one that gets filled and returned.
			if (obj == null)
			{
				protocol.GCInstanceAdventureAck tmp0 = new protocol.GCInstanceAdventureAck();
				ProtoReader.NoteObject(tmp0, reader);
				obj = tmp0;
			}
			((protocol.GCInstanceAdventureAck)obj).error_code = reader.ReadUInt32();
		}
		break;
		case (int)2:
		{
			if (obj == null)
			{
				protocol.GCInstanceAdventureAck tmp2 = new protocol.GCInstanceAdventureAck();
				ProtoReader.NoteObject(tmp2, reader);
				obj = tmp2;
			}
			// Keeps a reference to the target so the nested result can be assigned once the
			// sub-item read has finished.
			object tmp0 = obj;
			// The current rewards value is passed into ReadPBLootReward, so a repeated field 2
			// merges into the same nested object instead of replacing it.
			data.PBLootReward fieldValueTmp0 = ((protocol.GCInstanceAdventureAck)obj).rewards;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBLootReward tmp1 = (data.PBLootReward)ReadPBLootReward(fieldValueTmp0, reader);
			ProtoReader.EndSubItem(token, reader);
			// Only a non-null result is stored, so a null return never clears rewards already
			// present on the object.
			if (tmp1 != null)
			{
				((protocol.GCInstanceAdventureAck)tmp0).rewards = tmp1;
			}
		}
		break;
		// Every field number other than 1 and 2 lands here and is kept as extension data, which
		// AppendExtensionData writes again later.
		default:
		{
			if (obj == null)
			{
				protocol.GCInstanceAdventureAck tmp4 = new protocol.GCInstanceAdventureAck();
				ProtoReader.NoteObject(tmp4, reader);
				obj = tmp4;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		break;
		}
		// A message with no fields at all still returns a new instance rather than null.
		if (obj == null)
		{
			protocol.GCInstanceAdventureAck tmp6 = new protocol.GCInstanceAdventureAck();
			ProtoReader.NoteObject(tmp6, reader);
			obj = tmp6;
		}
		return obj;
	}

	/// <summary>
	/// Serializes a GCInstanceMonsterAck with six fields numbered 1 to 6. Two of them,
	/// fight_procedure (3) and rewards (4), are nested messages written through their own Write
	/// routines.
	/// </summary>
	protected static void WriteGCInstanceMonsterAck(object obj, ProtoWriter writer)
	{
		Type type = typeof(protocol.GCInstanceMonsterAck);
		if (obj.GetType() != type) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCInstanceMonsterAck), obj.GetType());
		protocol.GCInstanceMonsterAck entity = obj as protocol.GCInstanceMonsterAck;
		{
		uint val = entity.error_code;
		if (val != (uint)0)
		{
			ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		// instance_type goes out as field 2 with tag byte 0x10. Zero is omitted, as with
		// error_code.
		uint val = entity.instance_type;
		if (val != (uint)0)
		{
			ProtoWriter.WriteFieldHeader((int)2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		data.PBFightProcedure val = entity.fight_procedure;
		if (val != null)
		{
			// Field 3 as length-delimited gives tag byte (3<<3)|2 = 0x1A.
			ProtoWriter.WriteFieldHeader((int)3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(val, writer);
			WritePBFightProcedure(val, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		{
		data.PBLootReward val = entity.rewards;
		if (val != null)
		{
			ProtoWriter.WriteFieldHeader((int)4, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(val, writer);
			WritePBLootReward(val, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		{
		bool val = entity.is_first;
		// Only true is written, because false is the default. A true is_first becomes bytes 0x28
		// 0x01.
		if (val) 
		{
			ProtoWriter.WriteFieldHeader((int)5, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(val, writer);
		}
		}
		{
		uint val = entity.monster_id;
		// monster_id is field 6 with tag byte 0x30. Zero is skipped.
		if (val != (uint)0)
		{
			ProtoWriter.WriteFieldHeader((int)6, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(val, writer);
		}
		}
		ProtoWriter.AppendExtensionData(entity, writer);
	}

	/// <summary>
	/// Reads a GCInstanceMonsterAck. Fields may arrive in any order, and every case creates the
	/// object if it does not exist yet, so the first field to arrive decides nothing about the
	/// result.
	/// </summary>
	protected static object ReadGCInstanceMonsterAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case (int)1:
		{
			if (obj == null)
			{
				protocol.GCInstanceMonsterAck tmp0 = new protocol.GCInstanceMonsterAck();
				ProtoReader.NoteObject(tmp0, reader);
				obj = tmp0;
			}
			((protocol.GCInstanceMonsterAck)obj).error_code = reader.ReadUInt32();
		}
		break;
		// A repeated field 2 overwrites the earlier instance_type. Only nested-message fields
		// merge.
		case (int)2:
		{
			if (obj == null)
			{
				protocol.GCInstanceMonsterAck tmp2 = new protocol.GCInstanceMonsterAck();
				ProtoReader.NoteObject(tmp2, reader);
				obj = tmp2;
			}
			((protocol.GCInstanceMonsterAck)obj).instance_type = reader.ReadUInt32();
		}
		break;
		case (int)3:
		{
			if (obj == null)
			{
				protocol.GCInstanceMonsterAck tmp4 = new protocol.GCInstanceMonsterAck();
				ProtoReader.NoteObject(tmp4, reader);
				obj = tmp4;
			}
			// Uses the same merge pattern as rewards: the existing fight_procedure is passed to
			// ReadPBFightProcedure and replaced only by a non-null result.
			object tmp0 = obj;
			data.PBFightProcedure fieldValueTmp0 = ((protocol.GCInstanceMonsterAck)obj).fight_procedure;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBFightProcedure tmp1 = (data.PBFightProcedure)ReadPBFightProcedure(fieldValueTmp0, reader);
			ProtoReader.EndSubItem(token, reader);
			if (tmp1 != null)
			{
				((protocol.GCInstanceMonsterAck)tmp0).fight_procedure = tmp1;
			}
		}
		break;
		case (int)4:
		{
			if (obj == null)
			{
				protocol.GCInstanceMonsterAck tmp6 = new protocol.GCInstanceMonsterAck();
				ProtoReader.NoteObject(tmp6, reader);
				obj = tmp6;
			}
			// The temporaries are numbered differently from case 3 but do the same work for
			// rewards at field 4.
			object tmp2 = obj;
			data.PBLootReward fieldValueTmp2 = ((protocol.GCInstanceMonsterAck)obj).rewards;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBLootReward tmp3 = (data.PBLootReward)ReadPBLootReward(fieldValueTmp2, reader);
			ProtoReader.EndSubItem(token, reader);
			if (tmp3 != null)
			{
				((protocol.GCInstanceMonsterAck)tmp2).rewards = tmp3;
			}
		}
		break;
		// Any field 5 header sets is_first from the wire. If the field is absent, the object keeps
		// its prior value.
		case (int)5:
		{
			if (obj == null)
			{
				protocol.GCInstanceMonsterAck tmp8 = new protocol.GCInstanceMonsterAck();
				ProtoReader.NoteObject(tmp8, reader);
				obj = tmp8;
			}
			((protocol.GCInstanceMonsterAck)obj).is_first = reader.ReadBoolean();
		}
		break;
		case (int)6:
		{
			if (obj == null)
			{
				protocol.GCInstanceMonsterAck tmp10 = new protocol.GCInstanceMonsterAck();
				ProtoReader.NoteObject(tmp10, reader);
				obj = tmp10;
			}
			((protocol.GCInstanceMonsterAck)obj).monster_id = reader.ReadUInt32();
		}
		break;
		// Any field number from 7 upward, or any number below 1 that ReadFieldHeader returns as
		// positive, is kept as extension data.
		default:
		{
			if (obj == null)
			{
				protocol.GCInstanceMonsterAck tmp12 = new protocol.GCInstanceMonsterAck();
				ProtoReader.NoteObject(tmp12, reader);
				obj = tmp12;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		break;
		}
		// Covers an empty message body, for which the switch never runs.
		if (obj == null)
		{
			protocol.GCInstanceMonsterAck tmp14 = new protocol.GCInstanceMonsterAck();
			ProtoReader.NoteObject(tmp14, reader);
			obj = tmp14;
		}
		return obj;
	}

	/// <summary>
	/// Serializes a GCInstanceMonsterMopUpAck: error_code 1, instance_type 2, win 3 and rewards 4.
	/// Only rewards is a nested message.
	/// </summary>
	protected static void WriteGCInstanceMonsterMopUpAck(object obj, ProtoWriter writer)
	{
		Type type = typeof(protocol.GCInstanceMonsterMopUpAck);
		if (obj.GetType() != type) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCInstanceMonsterMopUpAck), obj.GetType());
		protocol.GCInstanceMonsterMopUpAck entity = obj as protocol.GCInstanceMonsterMopUpAck;
		{
		uint val = entity.error_code;
		if (val != (uint)0)
		{
			ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = entity.instance_type;
		if (val != (uint)0)
		{
			ProtoWriter.WriteFieldHeader((int)2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		bool val = entity.win;
		// win is written only when true. Tag (3<<3)|0 = 0x18 makes true become 0x18 0x01.
		if (val) 
		{
			ProtoWriter.WriteFieldHeader((int)3, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(val, writer);
		}
		}
		{
		data.PBLootReward val = entity.rewards;
		if (val != null)
		{
			ProtoWriter.WriteFieldHeader((int)4, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(val, writer);
			WritePBLootReward(val, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		ProtoWriter.AppendExtensionData(entity, writer);
	}

	/// <summary>
	/// Reads a GCInstanceMonsterMopUpAck with the same lazy-creation and merge rules as the other
	/// readers.
	/// </summary>
	protected static object ReadGCInstanceMonsterMopUpAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case (int)1:
		{
			if (obj == null)
			{
				protocol.GCInstanceMonsterMopUpAck tmp0 = new protocol.GCInstanceMonsterMopUpAck();
				ProtoReader.NoteObject(tmp0, reader);
				obj = tmp0;
			}
			((protocol.GCInstanceMonsterMopUpAck)obj).error_code = reader.ReadUInt32();
		}
		break;
		case (int)2:
		{
			if (obj == null)
			{
				protocol.GCInstanceMonsterMopUpAck tmp2 = new protocol.GCInstanceMonsterMopUpAck();
				ProtoReader.NoteObject(tmp2, reader);
				obj = tmp2;
			}
			((protocol.GCInstanceMonsterMopUpAck)obj).instance_type = reader.ReadUInt32();
		}
		break;
		// Here field 3 is a bool read as a varint, while field 3 of GCInstanceMonsterAck is a
		// nested message. Field numbers only have meaning within one message type.
		case (int)3:
		{
			if (obj == null)
			{
				protocol.GCInstanceMonsterMopUpAck tmp4 = new protocol.GCInstanceMonsterMopUpAck();
				ProtoReader.NoteObject(tmp4, reader);
				obj = tmp4;
			}
			((protocol.GCInstanceMonsterMopUpAck)obj).win = reader.ReadBoolean();
		}
		break;
		case (int)4:
		{
			if (obj == null)
			{
				protocol.GCInstanceMonsterMopUpAck tmp6 = new protocol.GCInstanceMonsterMopUpAck();
				ProtoReader.NoteObject(tmp6, reader);
				obj = tmp6;
			}
			// Keeps the target so rewards can be assigned after the nested read, merging any
			// earlier field 4 data.
			object tmp0 = obj;
			data.PBLootReward fieldValueTmp0 = ((protocol.GCInstanceMonsterMopUpAck)obj).rewards;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBLootReward tmp1 = (data.PBLootReward)ReadPBLootReward(fieldValueTmp0, reader);
			ProtoReader.EndSubItem(token, reader);
			if (tmp1 != null)
			{
				((protocol.GCInstanceMonsterMopUpAck)tmp0).rewards = tmp1;
			}
		}
		break;
		// Unrecognised fields go to extension data.
		default:
		{
			if (obj == null)
			{
				protocol.GCInstanceMonsterMopUpAck tmp8 = new protocol.GCInstanceMonsterMopUpAck();
				ProtoReader.NoteObject(tmp8, reader);
				obj = tmp8;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		break;
		}
		if (obj == null)
		{
			protocol.GCInstanceMonsterMopUpAck tmp10 = new protocol.GCInstanceMonsterMopUpAck();
			ProtoReader.NoteObject(tmp10, reader);
			obj = tmp10;
		}
		return obj;
	}

	/// <summary>
	/// GCLeaveWrestSlotAck has only err_code at field 1. When err_code is zero and no extension
	/// data is stored, the message body is empty.
	/// </summary>
	protected static void WriteGCLeaveWrestSlotAck(object obj, ProtoWriter writer)
	{
		Type type = typeof(protocol.GCLeaveWrestSlotAck);
		if (obj.GetType() != type) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLeaveWrestSlotAck), obj.GetType());
		protocol.GCLeaveWrestSlotAck entity = obj as protocol.GCLeaveWrestSlotAck;
		{
		uint val = entity.err_code;
		if (val != (uint)0)
		{
			ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(val, writer);
		}
		}
		ProtoWriter.AppendExtensionData(entity, writer);
	}

	/// <summary>
	/// Reads a GCLeaveWrestSlotAck. When the stream holds no fields, the loop body never runs and
	/// the check after the loop supplies a fresh instance.
	/// </summary>
	protected static object ReadGCLeaveWrestSlotAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case (int)1:
		{
			if (obj == null)
			{
				protocol.GCLeaveWrestSlotAck tmp0 = new protocol.GCLeaveWrestSlotAck();
				ProtoReader.NoteObject(tmp0, reader);
				obj = tmp0;
			}
			((protocol.GCLeaveWrestSlotAck)obj).err_code = reader.ReadUInt32();
		}
		break;
		default:
		{
			if (obj == null)
			{
				protocol.GCLeaveWrestSlotAck tmp2 = new protocol.GCLeaveWrestSlotAck();
				ProtoReader.NoteObject(tmp2, reader);
				obj = tmp2;
			}
			// Fields other than 1 are stored, not discarded, so writing the object again re-emits
			// them.
			reader.AppendExtensionData((IExtensible)obj);
		}
		break;
		}
		if (obj == null)
		{
			protocol.GCLeaveWrestSlotAck tmp4 = new protocol.GCLeaveWrestSlotAck();
			ProtoReader.NoteObject(tmp4, reader);
			obj = tmp4;
		}
		return obj;
	}

	/// <summary>
	/// GCLevelSaleBoughtInfosChangeNtf wraps one nested infos message at field 1. A null infos
	/// produces no field.
	/// </summary>
	protected static void WriteGCLevelSaleBoughtInfosChangeNtf(object obj, ProtoWriter writer)
	{
		Type type = typeof(protocol.GCLevelSaleBoughtInfosChangeNtf);
		if (obj.GetType() != type) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLevelSaleBoughtInfosChangeNtf), obj.GetType());
		protocol.GCLevelSaleBoughtInfosChangeNtf entity = obj as protocol.GCLevelSaleBoughtInfosChangeNtf;
		{
		data.PBLevelSaleBoughtInfos val = entity.infos;
		if (val != null)
		{
			ProtoWriter.WriteFieldHeader((int)1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(val, writer);
			// The nested content comes entirely from WritePBLevelSaleBoughtInfos. This routine
			// only adds the field header and length framing.
			WritePBLevelSaleBoughtInfos(val, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		ProtoWriter.AppendExtensionData(entity, writer);
	}

	/// <summary>
	/// Reads a GCLevelSaleBoughtInfosChangeNtf, merging infos into any existing nested object.
	/// </summary>
	protected static object ReadGCLevelSaleBoughtInfosChangeNtf(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case (int)1:
		{
			if (obj == null)
			{
				protocol.GCLevelSaleBoughtInfosChangeNtf tmp2 = new protocol.GCLevelSaleBoughtInfosChangeNtf();
				ProtoReader.NoteObject(tmp2, reader);
				obj = tmp2;
			}
			object tmp0 = obj;
			data.PBLevelSaleBoughtInfos fieldValueTmp0 = ((protocol.GCLevelSaleBoughtInfosChangeNtf)obj).infos;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBLevelSaleBoughtInfos tmp1 = (data.PBLevelSaleBoughtInfos)ReadPBLevelSaleBoughtInfos(fieldValueTmp0, reader);
			ProtoReader.EndSubItem(token, reader);
			// A null result from the nested reader leaves infos unchanged.
			if (tmp1 != null)
			{
				((protocol.GCLevelSaleBoughtInfosChangeNtf)tmp0).infos = tmp1;
			}
		}
		break;
		default:
		{
			if (obj == null)
			{
				protocol.GCLevelSaleBoughtInfosChangeNtf tmp2 = new protocol.GCLevelSaleBoughtInfosChangeNtf();
				ProtoReader.NoteObject(tmp2, reader);
				obj = tmp2;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		break;
		}
		if (obj == null)
		{
			protocol.GCLevelSaleBoughtInfosChangeNtf tmp4 = new protocol.GCLevelSaleBoughtInfosChangeNtf();
			ProtoReader.NoteObject(tmp4, reader);
			obj = tmp4;
		}
		return obj;
	}

	/// <summary>
	/// GCLevelSaleBuyAck has the same layout as the adventure ack: err_code at field 1 and a
	/// loot-reward message, here named loot, at field 2.
	/// </summary>
	protected static void WriteGCLevelSaleBuyAck(object obj, ProtoWriter writer)
	{
		Type type = typeof(protocol.GCLevelSaleBuyAck);
		if (obj.GetType() != type) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLevelSaleBuyAck), obj.GetType());
		protocol.GCLevelSaleBuyAck entity = obj as protocol.GCLevelSaleBuyAck;
		{
		uint val = entity.err_code;
		if (val != (uint)0)
		{
			ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		data.PBLootReward val = entity.loot;
		if (val != null)
		{
			ProtoWriter.WriteFieldHeader((int)2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(val, writer);
			WritePBLootReward(val, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		ProtoWriter.AppendExtensionData(entity, writer);
	}

	/// <summary>
	/// Reads a GCLevelSaleBuyAck. Repeated field 2 data merges into the existing loot object.
	/// </summary>
	protected static object ReadGCLevelSaleBuyAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case (int)1:
		{
			if (obj == null)
			{
				protocol.GCLevelSaleBuyAck tmp0 = new protocol.GCLevelSaleBuyAck();
				ProtoReader.NoteObject(tmp0, reader);
				obj = tmp0;
			}
			((protocol.GCLevelSaleBuyAck)obj).err_code = reader.ReadUInt32();
		}
		break;
		case (int)2:
		{
			if (obj == null)
			{
				protocol.GCLevelSaleBuyAck tmp2 = new protocol.GCLevelSaleBuyAck();
				ProtoReader.NoteObject(tmp2, reader);
				obj = tmp2;
			}
			object tmp0 = obj;
			data.PBLootReward fieldValueTmp0 = ((protocol.GCLevelSaleBuyAck)obj).loot;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBLootReward tmp1 = (data.PBLootReward)ReadPBLootReward(fieldValueTmp0, reader);
			ProtoReader.EndSubItem(token, reader);
			if (tmp1 != null)
			{
				((protocol.GCLevelSaleBuyAck)tmp0).loot = tmp1;
			}
		}
		break;
		default:
		{
			if (obj == null)
			{
				protocol.GCLevelSaleBuyAck tmp4 = new protocol.GCLevelSaleBuyAck();
				ProtoReader.NoteObject(tmp4, reader);
				obj = tmp4;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		break;
		}
		if (obj == null)
		{
			protocol.GCLevelSaleBuyAck tmp6 = new protocol.GCLevelSaleBuyAck();
			ProtoReader.NoteObject(tmp6, reader);
			obj = tmp6;
		}
		return obj;
	}

	/// <summary>
	/// GCLianHuaAck writes err_code as field 1 and oLootReward as field 3. This writer uses no
	/// field 2.
	/// </summary>
	protected static void WriteGCLianHuaAck(object obj, ProtoWriter writer)
	{
		Type type = typeof(protocol.GCLianHuaAck);
		if (obj.GetType() != type) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLianHuaAck), obj.GetType());
		protocol.GCLianHuaAck entity = obj as protocol.GCLianHuaAck;
		{
		uint val = entity.err_code;
		if (val != (uint)0)
		{
			ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		data.PBLootReward val = entity.oLootReward;
		if (val != null)
		{
			// Tag byte for field 3, length-delimited, is 0x1A.
			ProtoWriter.WriteFieldHeader((int)3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(val, writer);
			WritePBLootReward(val, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		ProtoWriter.AppendExtensionData(entity, writer);
	}

	/// <summary>
	/// Reads a GCLianHuaAck. Only field numbers 1 and 3 are assigned to members.
	/// </summary>
	protected static object ReadGCLianHuaAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case (int)1:
		{
			if (obj == null)
			{
				protocol.GCLianHuaAck tmp0 = new protocol.GCLianHuaAck();
				ProtoReader.NoteObject(tmp0, reader);
				obj = tmp0;
			}
			((protocol.GCLianHuaAck)obj).err_code = reader.ReadUInt32();
		}
		break;
		case (int)3:
		{
			if (obj == null)
			{
				protocol.GCLianHuaAck tmp2 = new protocol.GCLianHuaAck();
				ProtoReader.NoteObject(tmp2, reader);
				obj = tmp2;
			}
			object tmp0 = obj;
			data.PBLootReward fieldValueTmp0 = ((protocol.GCLianHuaAck)obj).oLootReward;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBLootReward tmp1 = (data.PBLootReward)ReadPBLootReward(fieldValueTmp0, reader);
			ProtoReader.EndSubItem(token, reader);
			if (tmp1 != null)
			{
				((protocol.GCLianHuaAck)tmp0).oLootReward = tmp1;
			}
		}
		break;
		// A field 2 arriving for this type falls through to here and is kept as extension data
		// instead of being assigned.
		default:
		{
			if (obj == null)
			{
				protocol.GCLianHuaAck tmp4 = new protocol.GCLianHuaAck();
				ProtoReader.NoteObject(tmp4, reader);
				obj = tmp4;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		break;
		}
		if (obj == null)
		{
			protocol.GCLianHuaAck tmp6 = new protocol.GCLianHuaAck();
			ProtoReader.NoteObject(tmp6, reader);
			obj = tmp6;
		}
		return obj;
	}

	/// <summary>
	/// GCLimitTimeCostInfoNtf carries two nested messages, person_data (field 1) and cfg_data
	/// (field 2). Each is written only when it is non-null.
	/// </summary>
	protected static void WriteGCLimitTimeCostInfoNtf(object obj, ProtoWriter writer)
	{
		Type type = typeof(protocol.GCLimitTimeCostInfoNtf);
		if (obj.GetType() != type) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLimitTimeCostInfoNtf), obj.GetType());
		protocol.GCLimitTimeCostInfoNtf entity = obj as protocol.GCLimitTimeCostInfoNtf;
		{
		data.PBLimitTimePersonDB val = entity.person_data;
		if (val != null)
		{
			ProtoWriter.WriteFieldHeader((int)1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(val, writer);
			WritePBLimitTimePersonDB(val, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		{
		data.PBLimitTimeCostCfgDB val = entity.cfg_data;
		if (val != null)
		{
			ProtoWriter.WriteFieldHeader((int)2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(val, writer);
			WritePBLimitTimeCostCfgDB(val, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		ProtoWriter.AppendExtensionData(entity, writer);
	}

	/// <summary>
	/// Reads a GCLimitTimeCostInfoNtf. Each nested field merges into its existing value and is
	/// replaced only by a non-null result.
	/// </summary>
	protected static object ReadGCLimitTimeCostInfoNtf(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case (int)1:
		{
			if (obj == null)
			{
				protocol.GCLimitTimeCostInfoNtf tmp2 = new protocol.GCLimitTimeCostInfoNtf();
				ProtoReader.NoteObject(tmp2, reader);
				obj = tmp2;
			}
			object tmp0 = obj;
			data.PBLimitTimePersonDB fieldValueTmp0 = ((protocol.GCLimitTimeCostInfoNtf)obj).person_data;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBLimitTimePersonDB tmp1 = (data.PBLimitTimePersonDB)ReadPBLimitTimePersonDB(fieldValueTmp0, reader);
			ProtoReader.EndSubItem(token, reader);
			if (tmp1 != null)
			{
				((protocol.GCLimitTimeCostInfoNtf)tmp0).person_data = tmp1;
			}
		}
		break;
		case (int)2:
		{
			if (obj == null)
			{
				protocol.GCLimitTimeCostInfoNtf tmp2 = new protocol.GCLimitTimeCostInfoNtf();
				ProtoReader.NoteObject(tmp2, reader);
				obj = tmp2;
			}
			// Same pattern as case 1, applied to cfg_data through ReadPBLimitTimeCostCfgDB.
			object tmp0 = obj;
			data.PBLimitTimeCostCfgDB fieldValueTmp0 = ((protocol.GCLimitTimeCostInfoNtf)obj).cfg_data;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBLimitTimeCostCfgDB tmp1 = (data.PBLimitTimeCostCfgDB)ReadPBLimitTimeCostCfgDB(fieldValueTmp0, reader);
			ProtoReader.EndSubItem(token, reader);
			if (tmp1 != null)
			{
				((protocol.GCLimitTimeCostInfoNtf)tmp0).cfg_data = tmp1;
			}
		}
		break;
		default:
		{
			if (obj == null)
			{
				protocol.GCLimitTimeCostInfoNtf tmp4 = new protocol.GCLimitTimeCostInfoNtf();
				ProtoReader.NoteObject(tmp4, reader);
				obj = tmp4;
			}
			// Unknown fields are preserved for the next write.
			reader.AppendExtensionData((IExtensible)obj);
		}
		break;
		}
		if (obj == null)
		{
			protocol.GCLimitTimeCostInfoNtf tmp6 = new protocol.GCLimitTimeCostInfoNtf();
			ProtoReader.NoteObject(tmp6, reader);
			obj = tmp6;
		}
		return obj;
	}

	/// <summary>
	/// GCLoadRoleDataAck holds a single nested role message at field 1. All role content is written
	/// by WritePBRole.
	/// </summary>
	protected static void WriteGCLoadRoleDataAck(object obj, ProtoWriter writer)
	{
		Type type = typeof(protocol.GCLoadRoleDataAck);
		if (obj.GetType() != type) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLoadRoleDataAck), obj.GetType());
		protocol.GCLoadRoleDataAck entity = obj as protocol.GCLoadRoleDataAck;
		{
		data.PBRole val = entity.role;
		if (val != null)
		{
			ProtoWriter.WriteFieldHeader((int)1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(val, writer);
			WritePBRole(val, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		ProtoWriter.AppendExtensionData(entity, writer);
	}

	/// <summary>
	/// Reads a GCLoadRoleDataAck, merging any repeated field 1 into the existing role object.
	/// </summary>
	protected static object ReadGCLoadRoleDataAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case (int)1:
		{
			if (obj == null)
			{
				protocol.GCLoadRoleDataAck tmp2 = new protocol.GCLoadRoleDataAck();
				ProtoReader.NoteObject(tmp2, reader);
				obj = tmp2;
			}
			object tmp0 = obj;
			data.PBRole fieldValueTmp0 = ((protocol.GCLoadRoleDataAck)obj).role;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBRole tmp1 = (data.PBRole)ReadPBRole(fieldValueTmp0, reader);
			ProtoReader.EndSubItem(token, reader);
			// Keeps any role already present when the nested reader returns null.
			if (tmp1 != null)
			{
				((protocol.GCLoadRoleDataAck)tmp0).role = tmp1;
			}
		}
		break;
		default:
		{
			if (obj == null)
			{
				protocol.GCLoadRoleDataAck tmp2 = new protocol.GCLoadRoleDataAck();
				ProtoReader.NoteObject(tmp2, reader);
				obj = tmp2;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		break;
		}
		if (obj == null)
		{
			protocol.GCLoadRoleDataAck tmp4 = new protocol.GCLoadRoleDataAck();
			ProtoReader.NoteObject(tmp4, reader);
			obj = tmp4;
		}
		return obj;
	}

	/// <summary>
	/// Serializes a GCLockEnemyAck: err_code at field 1 when it is non-zero, followed by any stored
	/// extension data.
	/// </summary>
	protected static void WriteGCLockEnemyAck(object obj, ProtoWriter writer)
	{
		Type type = typeof(protocol.GCLockEnemyAck);
		if (obj.GetType() != type) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLockEnemyAck), obj.GetType());
		protocol.GCLockEnemyAck entity = obj as protocol.GCLockEnemyAck;
		{
		uint val = entity.err_code;
		if (val != (uint)0)
		{
			ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(val, writer);
		}
		}
		// Writes captured unknown fields last, after the modelled field.
		ProtoWriter.AppendExtensionData(entity, writer);
	}

}
