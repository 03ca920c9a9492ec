/*
 * Converts a group of protocol messages to and from the protobuf wire format for the
 * EmpriseSerializer type model, with one Write and one Read method per message type. Each Write
 * method first rejects any object whose runtime type is not exactly the expected class. It then
 * writes each non-zero uint field as a varint and each non-null nested message as a
 * length-delimited sub-item, and it appends stored extension data last. Each Read method loops
 * over field headers, creates and registers its target only when the first field arrives or when
 * the input turns out to be empty, and keeps unknown field numbers as extension data. Nested
 * messages are read through the matching ReadPB* method, which receives the current field value,
 * so that repeated occurrences merge.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class EmpriseSerializer : TypeModel
{

	/// <summary>
	/// Field 1 is boss_id (uint32) and field 2 is the nested loot_reward. A non-null value passed
	/// in is filled in place rather than replaced.
	/// </summary>
	protected static object ReadCGWorldBossLastHurtNtf(object value, ProtoReader source)
	{
		int key;
		// ReadFieldHeader returns 0 or less at the end of the message or of the enclosing
		// sub-item, which ends the loop.
		while ((key = source.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
				case 1:
					// The instance is created lazily so that a caller-supplied object is merged
					// into. NoteObject registers the new object with the reader before any of its
					// fields are set.
					if (value == null)
					{
						value = new protocol.CGWorldBossLastHurtNtf();
						ProtoReader.NoteObject(value, source);
					}
					((protocol.CGWorldBossLastHurtNtf)value).boss_id = source.ReadUInt32();
					break;
				case 2:
					if (value == null)
					{
						value = new protocol.CGWorldBossLastHurtNtf();
						ProtoReader.NoteObject(value, source);
					}
					// Keeps a reference to the owning message so the nested result can be assigned
					// back after the sub-read finishes.
					object propertyObject = value;
					// The current loot_reward is handed to ReadPBLootReward, so a second field-2
					// block merges into the object produced by the first instead of starting over.
					data.PBLootReward pBLootReward = ((protocol.CGWorldBossLastHurtNtf)value).loot_reward;
					// StartSubItem limits the reader to the length-prefixed nested block. The
					// matching EndSubItem with the same token restores the outer limit; without
					// it, the outer loop would stay bounded by the nested length.
					SubItemToken token = ProtoReader.StartSubItem(source);
					data.PBLootReward pBLootReward2 = (data.PBLootReward)ReadPBLootReward(pBLootReward, source);
					ProtoReader.EndSubItem(token, source);
					// Only a non-null result is stored, so a null return leaves the existing
					// loot_reward unchanged.
					if (pBLootReward2 != null)
					{
						((protocol.CGWorldBossLastHurtNtf)propertyObject).loot_reward = pBLootReward2;
					}
					break;
				default:
					if (value == null)
					{
						value = new protocol.CGWorldBossLastHurtNtf();
						ProtoReader.NoteObject(value, source);
					}
					// Any field number other than 1 or 2 is stored on the object through
					// IExtensible and written back later by ProtoWriter.AppendExtensionData. The
					// cast throws InvalidCastException if the type does not implement IExtensible.
					source.AppendExtensionData((IExtensible)value);
					break;
			}
		}
		// An input with no fields still yields a new registered instance, so this method never
		// returns null.
		if (value == null)
		{
			value = new protocol.CGWorldBossLastHurtNtf();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// CGWorldBossReviveReq has no declared fields, so only its extension data is written. The
	/// exact-type check means a derived class is rejected rather than partly written.
	/// </summary>
	protected static void WriteCGWorldBossReviveReq(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.CGWorldBossReviveReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossReviveReq), value.GetType());
		}
		protocol.CGWorldBossReviveReq cGWorldBossReviveReq = value as protocol.CGWorldBossReviveReq;
		ProtoWriter.AppendExtensionData((IExtensible)cGWorldBossReviveReq, source);
	}

	/// <summary>
	/// With no known fields there is no switch. Every field header, whatever its number, is kept as
	/// extension data, and key is read only to drive the loop.
	/// </summary>
	protected static object ReadCGWorldBossReviveReq(object value, ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new protocol.CGWorldBossReviveReq();
				ProtoReader.NoteObject(value, source);
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			value = new protocol.CGWorldBossReviveReq();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes id as field 1. A zero id is skipped, so the reader sees no field 1 and keeps the
	/// value the constructor set. For example, id = 300 produces header byte 0x08 (field 1 shifted
	/// left 3, wire type 0) followed by the varint bytes 0xAC 0x02.
	/// </summary>
	protected static void WriteCGWorldBossRewardInfoReq(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.CGWorldBossRewardInfoReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossRewardInfoReq), value.GetType());
		}
		protocol.CGWorldBossRewardInfoReq cGWorldBossRewardInfoReq = value as protocol.CGWorldBossRewardInfoReq;
		uint id = cGWorldBossRewardInfoReq.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
			ProtoWriter.WriteUInt32(id, source);
		}
		// Extension data goes after the known fields, so unknown fields read earlier are
		// re-emitted behind field 1.
		ProtoWriter.AppendExtensionData((IExtensible)cGWorldBossRewardInfoReq, source);
	}

	/// <summary>
	/// Field 1 sets id. If field 1 appears twice, the last value read wins because each occurrence
	/// simply overwrites the field.
	/// </summary>
	protected static object ReadCGWorldBossRewardInfoReq(object value, ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
				case 1:
					if (value == null)
					{
						value = new protocol.CGWorldBossRewardInfoReq();
						ProtoReader.NoteObject(value, source);
					}
					((protocol.CGWorldBossRewardInfoReq)value).id = source.ReadUInt32();
					break;
				default:
					if (value == null)
					{
						value = new protocol.CGWorldBossRewardInfoReq();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)value);
					break;
			}
		}
		if (value == null)
		{
			value = new protocol.CGWorldBossRewardInfoReq();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// CGWorldGambleRaffleInfoReq has no declared fields, so the output consists only of its
	/// extension data and is empty when there is none.
	/// </summary>
	protected static void WriteCGWorldGambleRaffleInfoReq(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.CGWorldGambleRaffleInfoReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGWorldGambleRaffleInfoReq), value.GetType());
		}
		protocol.CGWorldGambleRaffleInfoReq cGWorldGambleRaffleInfoReq = value as protocol.CGWorldGambleRaffleInfoReq;
		ProtoWriter.AppendExtensionData((IExtensible)cGWorldGambleRaffleInfoReq, source);
	}

	/// <summary>
	/// Every incoming field lands in extension data. An empty input still returns a fresh
	/// registered instance.
	/// </summary>
	protected static object ReadCGWorldGambleRaffleInfoReq(object value, ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			if (value == null)
			{
				value = new protocol.CGWorldGambleRaffleInfoReq();
				ProtoReader.NoteObject(value, source);
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			value = new protocol.CGWorldGambleRaffleInfoReq();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes type as field 1 with varint encoding, omitting it when zero. For example, type = 5 is
	/// encoded as bytes 0x08 0x05.
	/// </summary>
	protected static void WriteCGWrestSlotReq(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.CGWrestSlotReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGWrestSlotReq), value.GetType());
		}
		protocol.CGWrestSlotReq cGWrestSlotReq = value as protocol.CGWrestSlotReq;
		uint type = cGWrestSlotReq.type;
		if (type != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
			ProtoWriter.WriteUInt32(type, source);
		}
		ProtoWriter.AppendExtensionData((IExtensible)cGWrestSlotReq, source);
	}

	/// <summary>
	/// Field 1 fills type and all other field numbers become extension data. The object is created
	/// on the first field of either kind.
	/// </summary>
	protected static object ReadCGWrestSlotReq(object value, ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
				case 1:
					if (value == null)
					{
						value = new protocol.CGWrestSlotReq();
						ProtoReader.NoteObject(value, source);
					}
					((protocol.CGWrestSlotReq)value).type = source.ReadUInt32();
					break;
				default:
					if (value == null)
					{
						value = new protocol.CGWrestSlotReq();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)value);
					break;
			}
		}
		if (value == null)
		{
			value = new protocol.CGWrestSlotReq();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Field 1 is err_code (a varint, omitted when 0) and field 2 is reward, a length-delimited
	/// PBLootReward. For field 2 the header byte is 0x12 ((2 &lt;&lt; 3) | 2).
	/// </summary>
	protected static void WriteGCAcupointEngulfAck(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.GCAcupointEngulfAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAcupointEngulfAck), value.GetType());
		}
		protocol.GCAcupointEngulfAck gCAcupointEngulfAck = value as protocol.GCAcupointEngulfAck;
		uint err_code = gCAcupointEngulfAck.err_code;
		if (err_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
			ProtoWriter.WriteUInt32(err_code, source);
		}
		data.PBLootReward reward = gCAcupointEngulfAck.reward;
		if (reward != null)
		{
			// The field header must be written before StartSubItem. EndSubItem then closes the
			// length-delimited block that WritePBLootReward filled, so the three calls must stay
			// in this order and stay paired.
			ProtoWriter.WriteFieldHeader(2, WireType.String, source);
			SubItemToken token = ProtoWriter.StartSubItem(reward, source);
			WritePBLootReward(reward, source);
			ProtoWriter.EndSubItem(token, source);
		}
		ProtoWriter.AppendExtensionData((IExtensible)gCAcupointEngulfAck, source);
	}

	/// <summary>
	/// Same layout as the CGWorldBossLastHurtNtf reader, except that field 1 is err_code and the
	/// nested reward is merged from field 2.
	/// </summary>
	protected static object ReadGCAcupointEngulfAck(object value, ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
				case 1:
					if (value == null)
					{
						value = new protocol.GCAcupointEngulfAck();
						ProtoReader.NoteObject(value, source);
					}
					((protocol.GCAcupointEngulfAck)value).err_code = source.ReadUInt32();
					break;
				case 2:
					if (value == null)
					{
						value = new protocol.GCAcupointEngulfAck();
						ProtoReader.NoteObject(value, source);
					}
					object propertyObject = value;
					data.PBLootReward pBLootReward = ((protocol.GCAcupointEngulfAck)value).reward;
					SubItemToken token = ProtoReader.StartSubItem(source);
					data.PBLootReward pBLootReward2 = (data.PBLootReward)ReadPBLootReward(pBLootReward, source);
					ProtoReader.EndSubItem(token, source);
					if (pBLootReward2 != null)
					{
						((protocol.GCAcupointEngulfAck)propertyObject).reward = pBLootReward2;
					}
					break;
				default:
					if (value == null)
					{
						value = new protocol.GCAcupointEngulfAck();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)value);
					break;
			}
		}
		if (value == null)
		{
			value = new protocol.GCAcupointEngulfAck();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes only err_code as field 1, skipping it when zero, so a success value of 0 produces
	/// just the extension data.
	/// </summary>
	protected static void WriteGCAcupointSaveAck(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.GCAcupointSaveAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAcupointSaveAck), value.GetType());
		}
		protocol.GCAcupointSaveAck gCAcupointSaveAck = value as protocol.GCAcupointSaveAck;
		uint err_code = gCAcupointSaveAck.err_code;
		if (err_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
			ProtoWriter.WriteUInt32(err_code, source);
		}
		ProtoWriter.AppendExtensionData((IExtensible)gCAcupointSaveAck, source);
	}

	/// <summary>
	/// The default branch is listed first, but C# switch matching does not depend on case order, so
	/// field 1 still reaches its own case.
	/// </summary>
	protected static object ReadGCAcupointSaveAck(object value, ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
				default:
					if (value == null)
					{
						value = new protocol.GCAcupointSaveAck();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				case 1:
					if (value == null)
					{
						value = new protocol.GCAcupointSaveAck();
						ProtoReader.NoteObject(value, source);
					}
					((protocol.GCAcupointSaveAck)value).err_code = source.ReadUInt32();
					break;
			}
		}
		if (value == null)
		{
			value = new protocol.GCAcupointSaveAck();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Same single-field layout as GCAcupointSaveAck: err_code is written as field 1 only when
	/// non-zero, followed by the extension data.
	/// </summary>
	protected static void WriteGCAddEnemyAck(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.GCAddEnemyAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddEnemyAck), value.GetType());
		}
		protocol.GCAddEnemyAck gCAddEnemyAck = value as protocol.GCAddEnemyAck;
		uint err_code = gCAddEnemyAck.err_code;
		if (err_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
			ProtoWriter.WriteUInt32(err_code, source);
		}
		ProtoWriter.AppendExtensionData((IExtensible)gCAddEnemyAck, source);
	}

	/// <summary>
	/// Field 1 sets err_code and every other field number is preserved as extension data. Empty
	/// input returns a new instance with err_code untouched.
	/// </summary>
	protected static object ReadGCAddEnemyAck(object value, ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
				default:
					if (value == null)
					{
						value = new protocol.GCAddEnemyAck();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				case 1:
					if (value == null)
					{
						value = new protocol.GCAddEnemyAck();
						ProtoReader.NoteObject(value, source);
					}
					((protocol.GCAddEnemyAck)value).err_code = source.ReadUInt32();
					break;
			}
		}
		if (value == null)
		{
			value = new protocol.GCAddEnemyAck();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// The only declared field is enemy, written as length-delimited field 1 (header byte 0x0A)
	/// through WritePBEnemyInfo. A null enemy is left out entirely.
	/// </summary>
	protected static void WriteGCAddEnemyNtf(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.GCAddEnemyNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddEnemyNtf), value.GetType());
		}
		protocol.GCAddEnemyNtf gCAddEnemyNtf = value as protocol.GCAddEnemyNtf;
		data.PBEnemyInfo enemy = gCAddEnemyNtf.enemy;
		if (enemy != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, source);
			SubItemToken token = ProtoWriter.StartSubItem(enemy, source);
			WritePBEnemyInfo(enemy, source);
			ProtoWriter.EndSubItem(token, source);
		}
		ProtoWriter.AppendExtensionData((IExtensible)gCAddEnemyNtf, source);
	}

	/// <summary>
	/// Field 1 is read as a nested PBEnemyInfo. The current enemy value is passed in so that
	/// multiple field-1 blocks merge into one object.
	/// </summary>
	protected static object ReadGCAddEnemyNtf(object value, ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
				case 1:
					if (value == null)
					{
						value = new protocol.GCAddEnemyNtf();
						ProtoReader.NoteObject(value, source);
					}
					object propertyObject = value;
					data.PBEnemyInfo pBEnemyInfo = ((protocol.GCAddEnemyNtf)value).enemy;
					SubItemToken token = ProtoReader.StartSubItem(source);
					// ReadPBEnemyInfo reads only within the bounds set by StartSubItem. The cast
					// assumes that method returns a PBEnemyInfo or null.
					data.PBEnemyInfo pBEnemyInfo2 = (data.PBEnemyInfo)ReadPBEnemyInfo(pBEnemyInfo, source);
					ProtoReader.EndSubItem(token, source);
					if (pBEnemyInfo2 != null)
					{
						((protocol.GCAddEnemyNtf)propertyObject).enemy = pBEnemyInfo2;
					}
					break;
				default:
					if (value == null)
					{
						value = new protocol.GCAddEnemyNtf();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)value);
					break;
			}
		}
		if (value == null)
		{
			value = new protocol.GCAddEnemyNtf();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes role_id as varint field 1 when non-zero. For example, role_id = 1 becomes the bytes
	/// 0x08 0x01.
	/// </summary>
	protected static void WriteGCAddFanNtf(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.GCAddFanNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddFanNtf), value.GetType());
		}
		protocol.GCAddFanNtf gCAddFanNtf = value as protocol.GCAddFanNtf;
		uint role_id = gCAddFanNtf.role_id;
		if (role_id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
			ProtoWriter.WriteUInt32(role_id, source);
		}
		ProtoWriter.AppendExtensionData((IExtensible)gCAddFanNtf, source);
	}

	/// <summary>
	/// Field 1 sets role_id and all other fields go to extension data. The object is created only
	/// once, on whichever field arrives first.
	/// </summary>
	protected static object ReadGCAddFanNtf(object value, ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
				default:
					if (value == null)
					{
						value = new protocol.GCAddFanNtf();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				case 1:
					if (value == null)
					{
						value = new protocol.GCAddFanNtf();
						ProtoReader.NoteObject(value, source);
					}
					((protocol.GCAddFanNtf)value).role_id = source.ReadUInt32();
					break;
			}
		}
		if (value == null)
		{
			value = new protocol.GCAddFanNtf();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Field 1 is pos (omitted when zero) and field 2 is the nested card, written through
	/// WritePBCardWarrior only when non-null.
	/// </summary>
	protected static void WriteGCAddFightCardWarriorNtf(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.GCAddFightCardWarriorNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddFightCardWarriorNtf), value.GetType());
		}
		protocol.GCAddFightCardWarriorNtf gCAddFightCardWarriorNtf = value as protocol.GCAddFightCardWarriorNtf;
		uint pos = gCAddFightCardWarriorNtf.pos;
		if (pos != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
			ProtoWriter.WriteUInt32(pos, source);
		}
		data.PBCardWarrior card = gCAddFightCardWarriorNtf.card;
		if (card != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, source);
			SubItemToken token = ProtoWriter.StartSubItem(card, source);
			WritePBCardWarrior(card, source);
			ProtoWriter.EndSubItem(token, source);
		}
		ProtoWriter.AppendExtensionData((IExtensible)gCAddFightCardWarriorNtf, source);
	}

	/// <summary>
	/// pos is read directly from field 1. card is merged from field 2 using the PBCardWarrior
	/// reader and the sub-item token pair.
	/// </summary>
	protected static object ReadGCAddFightCardWarriorNtf(object value, ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
				case 1:
					if (value == null)
					{
						value = new protocol.GCAddFightCardWarriorNtf();
						ProtoReader.NoteObject(value, source);
					}
					((protocol.GCAddFightCardWarriorNtf)value).pos = source.ReadUInt32();
					break;
				case 2:
					if (value == null)
					{
						value = new protocol.GCAddFightCardWarriorNtf();
						ProtoReader.NoteObject(value, source);
					}
					object propertyObject = value;
					data.PBCardWarrior pBCardWarrior = ((protocol.GCAddFightCardWarriorNtf)value).card;
					SubItemToken token = ProtoReader.StartSubItem(source);
					data.PBCardWarrior pBCardWarrior2 = (data.PBCardWarrior)ReadPBCardWarrior(pBCardWarrior, source);
					ProtoReader.EndSubItem(token, source);
					if (pBCardWarrior2 != null)
					{
						((protocol.GCAddFightCardWarriorNtf)propertyObject).card = pBCardWarrior2;
					}
					break;
				default:
					if (value == null)
					{
						value = new protocol.GCAddFightCardWarriorNtf();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)value);
					break;
			}
		}
		if (value == null)
		{
			value = new protocol.GCAddFightCardWarriorNtf();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// The wire layout matches GCAddFightCardWarriorNtf field for field, but the exact-type check
	/// keeps the two message classes from being written through each other's method.
	/// </summary>
	protected static void WriteGCAddFiveElementWarriorNtf(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.GCAddFiveElementWarriorNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddFiveElementWarriorNtf), value.GetType());
		}
		protocol.GCAddFiveElementWarriorNtf gCAddFiveElementWarriorNtf = value as protocol.GCAddFiveElementWarriorNtf;
		uint pos = gCAddFiveElementWarriorNtf.pos;
		if (pos != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
			ProtoWriter.WriteUInt32(pos, source);
		}
		data.PBCardWarrior card = gCAddFiveElementWarriorNtf.card;
		if (card != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, source);
			SubItemToken token = ProtoWriter.StartSubItem(card, source);
			WritePBCardWarrior(card, source);
			ProtoWriter.EndSubItem(token, source);
		}
		ProtoWriter.AppendExtensionData((IExtensible)gCAddFiveElementWarriorNtf, source);
	}

	/// <summary>
	/// Reads pos from field 1 and merges a nested PBCardWarrior from field 2 into card, keeping
	/// unknown fields as extension data.
	/// </summary>
	protected static object ReadGCAddFiveElementWarriorNtf(object value, ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
				case 1:
					if (value == null)
					{
						value = new protocol.GCAddFiveElementWarriorNtf();
						ProtoReader.NoteObject(value, source);
					}
					((protocol.GCAddFiveElementWarriorNtf)value).pos = source.ReadUInt32();
					break;
				case 2:
					if (value == null)
					{
						value = new protocol.GCAddFiveElementWarriorNtf();
						ProtoReader.NoteObject(value, source);
					}
					object propertyObject = value;
					data.PBCardWarrior pBCardWarrior = ((protocol.GCAddFiveElementWarriorNtf)value).card;
					SubItemToken token = ProtoReader.StartSubItem(source);
					data.PBCardWarrior pBCardWarrior2 = (data.PBCardWarrior)ReadPBCardWarrior(pBCardWarrior, source);
					ProtoReader.EndSubItem(token, source);
					if (pBCardWarrior2 != null)
					{
						((protocol.GCAddFiveElementWarriorNtf)propertyObject).card = pBCardWarrior2;
					}
					break;
				default:
					if (value == null)
					{
						value = new protocol.GCAddFiveElementWarriorNtf();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)value);
					break;
			}
		}
		if (value == null)
		{
			value = new protocol.GCAddFiveElementWarriorNtf();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// gift is the only declared field, written as length-delimited field 1 through WritePBMailGift
	/// and skipped when null.
	/// </summary>
	protected static void WriteGCAddGiftNtf(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.GCAddGiftNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddGiftNtf), value.GetType());
		}
		protocol.GCAddGiftNtf gCAddGiftNtf = value as protocol.GCAddGiftNtf;
		data.PBMailGift gift = gCAddGiftNtf.gift;
		if (gift != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, source);
			SubItemToken token = ProtoWriter.StartSubItem(gift, source);
			WritePBMailGift(gift, source);
			ProtoWriter.EndSubItem(token, source);
		}
		ProtoWriter.AppendExtensionData((IExtensible)gCAddGiftNtf, source);
	}

	/// <summary>
	/// Field 1 holds a nested PBMailGift. A null result from ReadPBMailGift leaves any existing
	/// gift in place.
	/// </summary>
	protected static object ReadGCAddGiftNtf(object value, ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
				case 1:
					if (value == null)
					{
						value = new protocol.GCAddGiftNtf();
						ProtoReader.NoteObject(value, source);
					}
					object propertyObject = value;
					data.PBMailGift pBMailGift = ((protocol.GCAddGiftNtf)value).gift;
					SubItemToken token = ProtoReader.StartSubItem(source);
					data.PBMailGift pBMailGift2 = (data.PBMailGift)ReadPBMailGift(pBMailGift, source);
					ProtoReader.EndSubItem(token, source);
					if (pBMailGift2 != null)
					{
						((protocol.GCAddGiftNtf)propertyObject).gift = pBMailGift2;
					}
					break;
				default:
					if (value == null)
					{
						value = new protocol.GCAddGiftNtf();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)value);
					break;
			}
		}
		if (value == null)
		{
			value = new protocol.GCAddGiftNtf();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes two varint fields: error_code as field 1 and instance_type as field 2, each omitted
	/// when zero. For example, error_code = 0 and instance_type = 3 produce only the bytes 0x10
	/// 0x03.
	/// </summary>
	protected static void WriteGCAddInstanceMonsterKillCountAck(object value, ProtoWriter source)
	{
		if (value.GetType() != typeof(protocol.GCAddInstanceMonsterKillCountAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddInstanceMonsterKillCountAck), value.GetType());
		}
		protocol.GCAddInstanceMonsterKillCountAck gCAddInstanceMonsterKillCountAck = value as protocol.GCAddInstanceMonsterKillCountAck;
		uint error_code = gCAddInstanceMonsterKillCountAck.error_code;
		if (error_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
			ProtoWriter.WriteUInt32(error_code, source);
		}
		uint instance_type = gCAddInstanceMonsterKillCountAck.instance_type;
		if (instance_type != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
			ProtoWriter.WriteUInt32(instance_type, source);
		}
		// Extension data is written last, after both known fields.
		ProtoWriter.AppendExtensionData((IExtensible)gCAddInstanceMonsterKillCountAck, source);
	}

	/// <summary>
	/// Fields 1 and 2 set error_code and instance_type independently, so either may be absent. The
	/// fields may arrive in any order, because each header is dispatched as it is read.
	/// </summary>
	protected static object ReadGCAddInstanceMonsterKillCountAck(object value, ProtoReader source)
	{ 
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
				case 1:
					if (value == null)
					{
						value = new protocol.GCAddInstanceMonsterKillCountAck();
						ProtoReader.NoteObject(value, source);
					}
					((protocol.GCAddInstanceMonsterKillCountAck)value).error_code = source.ReadUInt32();
					break;
				case 2:
					if (value == null)
					{
						value = new protocol.GCAddInstanceMonsterKillCountAck();
						ProtoReader.NoteObject(value, source);
					}
					((protocol.GCAddInstanceMonsterKillCountAck)value).instance_type = source.ReadUInt32();
					break;
				default:
					if (value == null)
					{
						value = new protocol.GCAddInstanceMonsterKillCountAck();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)value);
					break;
			}
		}
		// When both fields were zero on the writing side, the input may have no fields at all, and
		// this branch still supplies a new registered instance.
		if (value == null)
		{
			value = new protocol.GCAddInstanceMonsterKillCountAck();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
}
