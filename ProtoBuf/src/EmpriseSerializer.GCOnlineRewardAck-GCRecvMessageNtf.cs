/*
 * Converts several protocol message types to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as part of the EmpriseSerializer type model. Each
 * Write method checks the exact runtime type and emits each non-default field as a header plus
 * value, in ascending field-number order. It hands nested messages to the matching WritePB method
 * inside a length-delimited sub-item, then re-emits any unknown fields kept from an earlier read.
 * Each Read method loops over field headers until the reader reports none left, creates the target
 * object on the first field, merges nested messages into any instance already present, and keeps
 * unrecognized fields as extension data. Every sub-item opened on a reader or writer is closed
 * with its returned token before the outer message continues.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// Fills a GCOnlineRewardAck from the current message or sub-item, merging into obj when the
	/// caller passes an existing instance. Field 1 is a varint, fields 2 and 3 are nested messages,
	/// and any other number is kept as extension data.
	/// </summary>
	protected static object ReadGCOnlineRewardAck(object obj, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns zero once the enclosing message or sub-item has no more bytes,
		// which ends the loop, so field number 0 is never handled as data.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				// The object is built only when the first field arrives; NoteObject registers the
				// new instance with the reader before any nested read runs.
				if (obj == null)
				{
					object tmp = new global::protocol.GCOnlineRewardAck();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				((global::protocol.GCOnlineRewardAck) obj).err_code = source.ReadUInt32();
			}
			else if (fieldNumber == 2)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOnlineRewardAck();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				// tmpObj holds the owning message so the nested result can be stored back after
				// ReadPBConsecrate, which only sees the sub-message bytes.
				object tmpObj = obj;
				// The current value is passed in, so a second occurrence of field 2 merges into
				// the existing PBConsecrate instead of replacing it, as protobuf does for singular
				// nested messages.
				global::data.PBConsecrate orgValue = ((global::protocol.GCOnlineRewardAck) obj).consecrate;
				// StartSubItem reads the length prefix and confines the reader to the nested
				// bytes; EndSubItem with the same token must follow before the outer loop reads
				// its next header.
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::data.PBConsecrate newValue = (global::data.PBConsecrate)EmpriseSerializer.ReadPBConsecrate(orgValue, source);
				ProtoReader.EndSubItem(token, source);
				// The field is assigned only when the nested read yields an instance, so a null
				// result never clears a value already held.
				if (newValue != null)
				{
					((global::protocol.GCOnlineRewardAck) tmpObj).consecrate = newValue;
				}
			}
			else if (fieldNumber == 3)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOnlineRewardAck();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				object tmpObj = obj;
				// Same merge pattern as field 2, applied to the loot_reward sub-message.
				global::data.PBLootReward orgValue = ((global::protocol.GCOnlineRewardAck) obj).loot_reward;
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::data.PBLootReward newValue = (global::data.PBLootReward)EmpriseSerializer.ReadPBLootReward(orgValue, source);
				ProtoReader.EndSubItem(token, source);
				if (newValue != null)
				{
					((global::protocol.GCOnlineRewardAck) tmpObj).loot_reward = newValue;
				}
			}
			else
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOnlineRewardAck();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				// Field numbers other than 1 to 3 are copied into the object's extension data
				// rather than dropped, so a writer that calls AppendExtensionData can emit them
				// again; the cast requires the type to implement IExtensible.
				source.AppendExtensionData((IExtensible) obj);
			}
		}
		// obj is still null here only when the caller passed null and the scope held no fields; an
		// empty message still yields a new instance, never null.
		if (obj == null)
		{
			object tmp = new global::protocol.GCOnlineRewardAck();
			ProtoReader.NoteObject(tmp, source);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Writes a GCOpenCardBoxNtf as field 1 (varint template_id) and field 2 (length-delimited
	/// rewards), skipping fields at their default, so an all-default message writes only its
	/// extension data.
	/// </summary>
	protected static void WriteGCOpenCardBoxNtf(object obj, ProtoWriter dest)
	{
		// The comparison is by exact type, so a subclass of GCOpenCardBoxNtf is rejected through
		// ThrowUnexpectedSubtype instead of being written with this layout.
		if (obj.GetType() != typeof(global::protocol.GCOpenCardBoxNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCOpenCardBoxNtf), obj.GetType());
		}
		global::protocol.GCOpenCardBoxNtf obj2 = obj as global::protocol.GCOpenCardBoxNtf;
		uint value = obj2.template_id;
		// Zero is the default and is not written; a reader leaves an absent field untouched. For
		// template_id 5 the bytes are 0x08, the header for field 1 with varint wire type 0, then
		// 0x05.
		if (value != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value, dest);
		}
		global::data.PBLootReward value2 = obj2.rewards;
		if (value2 != null)
		{
			// WireType.String marks a length-delimited field, used here for a nested message;
			// field 2 with wire type 2 gives header byte 0x12.
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			// The length prefix for the nested message is settled by EndSubItem after
			// WritePBLootReward has written the nested fields, so the token must be passed back
			// unchanged.
			SubItemToken token = ProtoWriter.StartSubItem(value2, dest);
			EmpriseSerializer.WritePBLootReward(value2, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		// Unknown fields captured by an earlier read are written last, after all known fields.
		ProtoWriter.AppendExtensionData((IExtensible) obj2, dest);
	}

	/// <summary>
	/// Mirrors WriteGCOpenCardBoxNtf: field 1 sets template_id, field 2 merges into rewards, and
	/// other numbers go to extension data.
	/// </summary>
	protected static object ReadGCOpenCardBoxNtf(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOpenCardBoxNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				((global::protocol.GCOpenCardBoxNtf) obj).template_id = source.ReadUInt32();
			}
			else if (fieldNumber == 2)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOpenCardBoxNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				object tmpObj = obj;
				global::data.PBLootReward orgValue = ((global::protocol.GCOpenCardBoxNtf) obj).rewards;
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::data.PBLootReward newValue = (global::data.PBLootReward)EmpriseSerializer.ReadPBLootReward(orgValue, source);
				ProtoReader.EndSubItem(token, source);
				if (newValue != null)
				{
					((global::protocol.GCOpenCardBoxNtf) tmpObj).rewards = newValue;
				}
			}
			else
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOpenCardBoxNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				source.AppendExtensionData((IExtensible) obj);
			}
		}
		if (obj == null)
		{
			object tmp = new global::protocol.GCOpenCardBoxNtf();
			ProtoReader.NoteObject(tmp, source);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Same layout as the card box notification plus field 3, a boolean written only when true.
	/// </summary>
	protected static void WriteGCOpenTreasureBoxNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::protocol.GCOpenTreasureBoxNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCOpenTreasureBoxNtf), obj.GetType());
		}
		global::protocol.GCOpenTreasureBoxNtf obj2 = obj as global::protocol.GCOpenTreasureBoxNtf;
		uint value = obj2.template_id;
		if (value != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value, dest);
		}
		global::data.PBLootReward value2 = obj2.rewards;
		if (value2 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value2, dest);
			EmpriseSerializer.WritePBLootReward(value2, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		bool value3 = obj2.show_box;
		// False is the default and is omitted; true is written as header 0x18 (field 3, varint)
		// followed by the byte 0x01.
		if (value3)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(value3, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible) obj2, dest);
	}

	/// <summary>
	/// Inverse of WriteGCOpenTreasureBoxNtf; when field 3 is absent, show_box keeps whatever value
	/// obj already held.
	/// </summary>
	protected static object ReadGCOpenTreasureBoxNtf(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOpenTreasureBoxNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				((global::protocol.GCOpenTreasureBoxNtf) obj).template_id = source.ReadUInt32();
			}
			else if (fieldNumber == 2)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOpenTreasureBoxNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				object tmpObj = obj;
				global::data.PBLootReward orgValue = ((global::protocol.GCOpenTreasureBoxNtf) obj).rewards;
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::data.PBLootReward newValue = (global::data.PBLootReward)EmpriseSerializer.ReadPBLootReward(orgValue, source);
				ProtoReader.EndSubItem(token, source);
				if (newValue != null)
				{
					((global::protocol.GCOpenTreasureBoxNtf) tmpObj).rewards = newValue;
				}
			}
			else if (fieldNumber == 3)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOpenTreasureBoxNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				((global::protocol.GCOpenTreasureBoxNtf) obj).show_box = source.ReadBoolean();
			}
			else
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOpenTreasureBoxNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				source.AppendExtensionData((IExtensible) obj);
			}
		}
		if (obj == null)
		{
			object tmp = new global::protocol.GCOpenTreasureBoxNtf();
			ProtoReader.NoteObject(tmp, source);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Writes warrior as varint field 1 and the PBOrgAir as nested field 2; each is skipped when it
	/// is 0 or null.
	/// </summary>
	protected static void WriteGCOrgAirSlotsAddOrgAirNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::protocol.GCOrgAirSlotsAddOrgAirNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCOrgAirSlotsAddOrgAirNtf), obj.GetType());
		}
		global::protocol.GCOrgAirSlotsAddOrgAirNtf obj2 = obj as global::protocol.GCOrgAirSlotsAddOrgAirNtf;
		uint value = obj2.warrior;
		if (value != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value, dest);
		}
		global::data.PBOrgAir value2 = obj2.org_air;
		if (value2 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value2, dest);
			EmpriseSerializer.WritePBOrgAir(value2, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible) obj2, dest);
	}

	/// <summary>
	/// Reads the same two fields back; a second occurrence of field 2 in the input merges into the
	/// org_air read first.
	/// </summary>
	protected static object ReadGCOrgAirSlotsAddOrgAirNtf(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOrgAirSlotsAddOrgAirNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				((global::protocol.GCOrgAirSlotsAddOrgAirNtf) obj).warrior = source.ReadUInt32();
			}
			else if (fieldNumber == 2)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOrgAirSlotsAddOrgAirNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				object tmpObj = obj;
				global::data.PBOrgAir orgValue = ((global::protocol.GCOrgAirSlotsAddOrgAirNtf) obj).org_air;
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::data.PBOrgAir newValue = (global::data.PBOrgAir)EmpriseSerializer.ReadPBOrgAir(orgValue, source);
				ProtoReader.EndSubItem(token, source);
				if (newValue != null)
				{
					((global::protocol.GCOrgAirSlotsAddOrgAirNtf) tmpObj).org_air = newValue;
				}
			}
			else
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOrgAirSlotsAddOrgAirNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				source.AppendExtensionData((IExtensible) obj);
			}
		}
		if (obj == null)
		{
			object tmp = new global::protocol.GCOrgAirSlotsAddOrgAirNtf();
			ProtoReader.NoteObject(tmp, source);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Same shape as the add notification, but field 2 carries a PBUniqueId in the id field rather
	/// than a PBOrgAir.
	/// </summary>
	protected static void WriteGCOrgAirSlotsDelOrgAirNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::protocol.GCOrgAirSlotsDelOrgAirNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCOrgAirSlotsDelOrgAirNtf), obj.GetType());
		}
		global::protocol.GCOrgAirSlotsDelOrgAirNtf obj2 = obj as global::protocol.GCOrgAirSlotsDelOrgAirNtf;
		uint value = obj2.warrior;
		if (value != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value, dest);
		}
		global::data.PBUniqueId value2 = obj2.id;
		if (value2 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value2, dest);
			EmpriseSerializer.WritePBUniqueId(value2, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible) obj2, dest);
	}

	/// <summary>
	/// Inverse of WriteGCOrgAirSlotsDelOrgAirNtf, merging a repeated field 2 into the id already
	/// present.
	/// </summary>
	protected static object ReadGCOrgAirSlotsDelOrgAirNtf(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOrgAirSlotsDelOrgAirNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				((global::protocol.GCOrgAirSlotsDelOrgAirNtf) obj).warrior = source.ReadUInt32();
			}
			else if (fieldNumber == 2)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOrgAirSlotsDelOrgAirNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				object tmpObj = obj;
				global::data.PBUniqueId orgValue = ((global::protocol.GCOrgAirSlotsDelOrgAirNtf) obj).id;
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::data.PBUniqueId newValue = (global::data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(orgValue, source);
				ProtoReader.EndSubItem(token, source);
				if (newValue != null)
				{
					((global::protocol.GCOrgAirSlotsDelOrgAirNtf) tmpObj).id = newValue;
				}
			}
			else
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCOrgAirSlotsDelOrgAirNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				source.AppendExtensionData((IExtensible) obj);
			}
		}
		if (obj == null)
		{
			object tmp = new global::protocol.GCOrgAirSlotsDelOrgAirNtf();
			ProtoReader.NoteObject(tmp, source);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Writes five fields in number order: uint values 1, 2 and 5 only when non-zero, the nested
	/// reward as field 3, and the PBUIntPair list as repeated field 4.
	/// </summary>
	protected static void WriteGCPayInnSummonAck(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::protocol.GCPayInnSummonAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCPayInnSummonAck), obj.GetType());
		}
		global::protocol.GCPayInnSummonAck obj2 = obj as global::protocol.GCPayInnSummonAck;
		uint value = obj2.err_code;
		if (value != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value, dest);
		}
		uint value2 = obj2.id;
		if (value2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value2, dest);
		}
		global::data.PBLootReward value3 = obj2.reward;
		if (value3 != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value3, dest);
			EmpriseSerializer.WritePBLootReward(value3, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		// A null list and an empty list both produce no output for field 4, so a reader cannot
		// tell the two apart.
		List<global::data.PBUIntPair> value4 = obj2.activity_reward_candidents;
		if (value4 != null)
		{
			// Each element gets its own field-4 header and length-delimited body; the list is not
			// packed into a single field, and element order is kept.
			foreach (global::data.PBUIntPair item in value4)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				SubItemToken token2 = ProtoWriter.StartSubItem(item, dest);
				EmpriseSerializer.WritePBUIntPair(item, dest);
				ProtoWriter.EndSubItem(token2, dest);
			}
		}
		uint value5 = obj2.pos;
		if (value5 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value5, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible) obj2, dest);
	}

	/// <summary>
	/// Reads the five fields written by WriteGCPayInnSummonAck; fields may arrive in any order,
	/// since each header is dispatched on its own.
	/// </summary>
	protected static object ReadGCPayInnSummonAck(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCPayInnSummonAck();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				((global::protocol.GCPayInnSummonAck) obj).err_code = source.ReadUInt32();
			}
			else if (fieldNumber == 2)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCPayInnSummonAck();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				((global::protocol.GCPayInnSummonAck) obj).id = source.ReadUInt32();
			}
			else if (fieldNumber == 3)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCPayInnSummonAck();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				object tmpObj = obj;
				global::data.PBLootReward orgValue = ((global::protocol.GCPayInnSummonAck) obj).reward;
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::data.PBLootReward newValue = (global::data.PBLootReward)EmpriseSerializer.ReadPBLootReward(orgValue, source);
				ProtoReader.EndSubItem(token, source);
				if (newValue != null)
				{
					((global::protocol.GCPayInnSummonAck) tmpObj).reward = newValue;
				}
			}
			else if (fieldNumber == 4)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCPayInnSummonAck();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				List<global::data.PBUIntPair> lst = ((global::protocol.GCPayInnSummonAck) obj).activity_reward_candidents;
				if (lst == null)
				{
					lst = new List<global::data.PBUIntPair>();
				}
				// num keeps the current field number so the do-while can consume consecutive
				// elements of the same field. TryReadFieldHeader advances only when the next
				// header matches num, otherwise it leaves that header for the outer loop; three
				// back-to-back field-4 entries are read in one pass of this branch.
				int num = source.FieldNumber;
				do
				{
					List<global::data.PBUIntPair> ieee = lst;
					SubItemToken token = ProtoReader.StartSubItem(source);
					// null is passed so each element is built as a new PBUIntPair rather than
					// merged into an earlier one.
					global::data.PBUIntPair newItem = (global::data.PBUIntPair)EmpriseSerializer.ReadPBUIntPair(null, source);
					ProtoReader.EndSubItem(token, source);
					ieee.Add(newItem);
				}
				while (source.TryReadFieldHeader(num));
			}
			else if (fieldNumber == 5)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCPayInnSummonAck();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				((global::protocol.GCPayInnSummonAck) obj).pos = source.ReadUInt32();
			}
			else
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCPayInnSummonAck();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				source.AppendExtensionData((IExtensible) obj);
			}
		}
		if (obj == null)
		{
			object tmp = new global::protocol.GCPayInnSummonAck();
			ProtoReader.NoteObject(tmp, source);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Writes the single nested gifts message as field 1 when present; a message without gifts
	/// writes only its extension data.
	/// </summary>
	protected static void WriteGCPeekMailGiftAck(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::protocol.GCPeekMailGiftAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCPeekMailGiftAck), obj.GetType());
		}
		global::protocol.GCPeekMailGiftAck obj2 = obj as global::protocol.GCPeekMailGiftAck;
		global::data.PBMailGifts value = obj2.gifts;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value, dest);
			EmpriseSerializer.WritePBMailGifts(value, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible) obj2, dest);
	}

	/// <summary>
	/// Reads field 1 by merging into any gifts value already on obj, so split occurrences of the
	/// field combine.
	/// </summary>
	protected static object ReadGCPeekMailGiftAck(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCPeekMailGiftAck();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				object tmpObj = obj;
				global::data.PBMailGifts orgValue = ((global::protocol.GCPeekMailGiftAck) obj).gifts;
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::data.PBMailGifts newValue = (global::data.PBMailGifts)EmpriseSerializer.ReadPBMailGifts(orgValue, source);
				ProtoReader.EndSubItem(token, source);
				if (newValue != null)
				{
					((global::protocol.GCPeekMailGiftAck) tmpObj).gifts = newValue;
				}
			}
			else
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCPeekMailGiftAck();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				source.AppendExtensionData((IExtensible) obj);
			}
		}
		if (obj == null)
		{
			object tmp = new global::protocol.GCPeekMailGiftAck();
			ProtoReader.NoteObject(tmp, source);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Writes only field 1, one length-delimited PBGambleRaffleWinInfo per list element in list
	/// order, then any extension data.
	/// </summary>
	protected static void WriteGCPersonalGambleRaffleInfoNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::protocol.GCPersonalGambleRaffleInfoNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCPersonalGambleRaffleInfoNtf), obj.GetType());
		}
		global::protocol.GCPersonalGambleRaffleInfoNtf obj2 = obj as global::protocol.GCPersonalGambleRaffleInfoNtf;
		List<global::data.PBGambleRaffleWinInfo> value = obj2.infos;
		if (value != null)
		{
			foreach (global::data.PBGambleRaffleWinInfo item in value)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				EmpriseSerializer.WritePBGambleRaffleWinInfo(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible) obj2, dest);
	}

	/// <summary>
	/// Reads the repeated field 1 in runs of consecutive headers, using the same TryReadFieldHeader
	/// loop as the field-4 list in ReadGCPayInnSummonAck.
	/// </summary>
	protected static object ReadGCPersonalGambleRaffleInfoNtf(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCPersonalGambleRaffleInfoNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				List<global::data.PBGambleRaffleWinInfo> lst = ((global::protocol.GCPersonalGambleRaffleInfoNtf) obj).infos;
				if (lst == null)
				{
					lst = new List<global::data.PBGambleRaffleWinInfo>();
				}
				int num = source.FieldNumber;
				do
				{
					List<global::data.PBGambleRaffleWinInfo> ieee = lst;
					SubItemToken token = ProtoReader.StartSubItem(source);
					global::data.PBGambleRaffleWinInfo newItem = (global::data.PBGambleRaffleWinInfo)EmpriseSerializer.ReadPBGambleRaffleWinInfo(null, source);
					ProtoReader.EndSubItem(token, source);
					ieee.Add(newItem);
				}
				while (source.TryReadFieldHeader(num));
			}
			else
			{
				if (obj == null)
				{
					object tmp = new global::protocol.GCPersonalGambleRaffleInfoNtf();
					ProtoReader.NoteObject(tmp, source);
					obj = tmp;
				}
				source.AppendExtensionData((IExtensible) obj);
			}
		}
		if (obj == null)
		{
			object tmp = new global::protocol.GCPersonalGambleRaffleInfoNtf();
			ProtoReader.NoteObject(tmp, source);
			obj = tmp;
		}
		return obj;
	}

	/// <summary>
	/// Writes nine fields in number order: uint values 1 to 6 and 9 as varints, the nested message
	/// as field 7 and nick as field 8, each omitted at its default.
	/// </summary>
	protected static void WriteGCRecvMessageNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::protocol.GCRecvMessageNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCRecvMessageNtf), obj.GetType());
		}
		global::protocol.GCRecvMessageNtf obj2 = obj as global::protocol.GCRecvMessageNtf;
		uint value = obj2.type;
		if (value != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value, dest);
		}
		uint value2 = obj2.sub_type;
		if (value2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value2, dest);
		}
		uint value3 = obj2.sender;
		if (value3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value3, dest);
		}
		uint value4 = obj2.target;
		if (value4 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value4, dest);
		}
		uint value5 = obj2.timestamp;
		if (value5 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value5, dest);
		}
		uint value6 = obj2.seq;
		if (value6 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value6, dest);
		}
		global::data.PBMessageDB value7 = obj2.message;
		if (value7 != null)
		{
			// Field 7 with length-delimited wire type gives header byte 0x3A, that is 7 shifted
			// left by three plus wire type 2.
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value7, dest);
			EmpriseSerializer.WritePBMessageDB(value7, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		string value8 = obj2.nick;
		// Both null and the empty string count as the default and are skipped; a non-empty nick is
		// written as a length-prefixed string under header 0x42.
		if (value8 != null && !(value8 == ""))
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(value8, dest);
		}
		uint value9 = obj2.vip;
		if (value9 != 0)
		{
			// Field 9 uses header 0x48, 9 shifted left by three with varint wire type 0; vip
			// values of 128 or more take more than one byte.
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(value9, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible) obj2, dest);
	}
}
