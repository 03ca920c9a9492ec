/*
 * Serializes and deserializes a handful of message types in the protobuf wire format by driving
 * protobuf-net's ProtoReader and ProtoWriter directly, as static members of the partial
 * EmpriseSerializer type model. Each Write method checks the exact runtime type, emits the set
 * fields in ascending field-number order, and writes nested messages and list elements as
 * length-delimited sub-items through the matching Write method. Each Read method loops over field
 * headers until the reader reports none left, creates its object on first need, and hands nested
 * data to the matching Read method between StartSubItem and EndSubItem. Fields with unknown
 * numbers go into the object's extension data on read and are appended again at the end of each
 * write.
 */
using System;
using System.Collections.Generic;
using data;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills or creates a PBAddRewardActivity from the reader; field 1 is a nested message, field 2
	/// repeats one nested entry per occurrence, and every other field number lands in extension
	/// data.
	/// </summary>
	protected static object ReadPBAddRewardActivity(object instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which
		// ends the loop; the field number it returns selects the case.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The object is created lazily, so a caller-supplied instance is filled in place;
				// NoteObject registers the new object with the reader before any nested data is
				// read into it.
				if (instance == null)
				{
					PBAddRewardActivity created = new PBAddRewardActivity();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				object owner = instance;
				// The existing base_activity is passed in, so if field 1 appears more than once
				// the later occurrence is merged into the object already read rather than starting
				// over.
				PBBaseActivity value = ((PBAddRewardActivity)instance).base_activity;
				// StartSubItem consumes the length prefix of the nested message and limits reading
				// to it; the token must be handed back to EndSubItem after the nested read so the
				// outer loop resumes after those bytes.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				PBBaseActivity baseActivity = (PBBaseActivity)ReadPBBaseActivity(value, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				// A null result leaves any existing base_activity in place.
				if (baseActivity != null)
				{
					((PBAddRewardActivity)owner).base_activity = baseActivity;
				}
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					PBAddRewardActivity created = new PBAddRewardActivity();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				List<PBAddRewardActivityPrimitive> list = ((PBAddRewardActivity)instance).primitives;
				if (list == null)
				{
					list = new List<PBAddRewardActivityPrimitive>();
				}
				// Repeated entries that arrive back to back under the same field number are read
				// in one pass: TryReadFieldHeader consumes the next header only if it matches this
				// number, otherwise the outer loop sees it.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<PBAddRewardActivityPrimitive> obj = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each entry is read with a null instance, so the nested Read method builds a
					// fresh object for every element.
					PBAddRewardActivityPrimitive item = (PBAddRewardActivityPrimitive)ReadPBAddRewardActivityPrimitive(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (instance == null)
				{
					PBAddRewardActivity created = new PBAddRewardActivity();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				// Unrecognised fields are stored as raw extension data so the write methods can
				// append them again; this needs the instance to implement IExtensible, or the cast
				// throws.
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
				break;
			}
			}
		}
		// A message with no fields at all, e.g. a zero-length sub-item, still yields a new empty
		// object instead of null.
		if (instance == null)
		{
			PBAddRewardActivity created = new PBAddRewardActivity();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PBAddRewardActivityPrimitive as at most two varint fields plus its extension data.
	/// </summary>
	protected static void WritePBAddRewardActivityPrimitive(object instance, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type passes; a derived type raises ThrowUnexpectedSubtype, since the
		// field layout written here covers this class alone.
		if (instance.GetType() != typeof(PBAddRewardActivityPrimitive))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBAddRewardActivityPrimitive), instance.GetType());
		}
		PBAddRewardActivityPrimitive pBAddRewardActivityPrimitive = instance as PBAddRewardActivityPrimitive;
		uint playBehavior = pBAddRewardActivityPrimitive.play_behavior;
		// Zero is the default and is not written at all; e.g. play_behavior 300 becomes header
		// byte 0x08 (field 1, varint) then 0xAC 0x02, while 0 produces no bytes.
		if (playBehavior != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(playBehavior, writer);
		}
		uint rate = pBAddRewardActivityPrimitive.rate;
		if (rate != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(rate, writer);
		}
		// Extension data collected during a previous read is written after the known fields, so
		// unknown fields survive a read-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(pBAddRewardActivityPrimitive, writer);
	}

	/// <summary>
	/// Reads the two varint fields of a PBAddRewardActivityPrimitive; when a field number repeats,
	/// the last value read replaces earlier ones.
	/// </summary>
	protected static object ReadPBAddRewardActivityPrimitive(object instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// ReadUInt32 decodes the varint value of field 1 into play_behavior.
				if (instance == null)
				{
					PBAddRewardActivityPrimitive created = new PBAddRewardActivityPrimitive();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAddRewardActivityPrimitive)instance).play_behavior = reader.ReadUInt32();
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					PBAddRewardActivityPrimitive created = new PBAddRewardActivityPrimitive();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAddRewardActivityPrimitive)instance).rate = reader.ReadUInt32();
				break;
			}
			default:
			{
				if (instance == null)
				{
					PBAddRewardActivityPrimitive created = new PBAddRewardActivityPrimitive();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
				break;
			}
			}
		}
		// An entry whose bytes hold no fields still becomes an object, so the list in
		// ReadPBAddRewardActivity gets no null elements from here.
		if (instance == null)
		{
			PBAddRewardActivityPrimitive created = new PBAddRewardActivityPrimitive();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes PBAdventureInfos as a repeated nested field 1 followed by the varint field 2.
	/// </summary>
	protected static void WritePBAdventureInfos(object instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBAdventureInfos))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBAdventureInfos), instance.GetType());
		}
		PBAdventureInfos pBAdventureInfos = instance as PBAdventureInfos;
		List<PBInstanceAdventure> adventures = pBAdventureInfos.adventures;
		// A null list writes nothing, and so does an empty one, because the loop has nothing to
		// visit.
		if (adventures != null)
		{
			foreach (PBInstanceAdventure item in adventures)
			{
				// Each element gets its own field-1 header with the length-delimited wire type, so
				// the list is written as one sub-message per element rather than packed.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				// StartSubItem reserves the length prefix for this element and EndSubItem fills it
				// in once WritePBInstanceAdventure has written the body; the two calls must pair
				// for every element.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WritePBInstanceAdventure(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// A zero timestamp is skipped like other default values, so a reader sees field 2 as
		// absent.
		uint resetTimestamp = pBAdventureInfos.daily_adventure_reset_timestamp;
		if (resetTimestamp != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(resetTimestamp, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(pBAdventureInfos, writer);
	}

	/// <summary>
	/// Reads PBAdventureInfos; runs of field 1 are gathered into the adventures list, and field 2
	/// sets the timestamp.
	/// </summary>
	protected static object ReadPBAdventureInfos(object instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					PBAdventureInfos created = new PBAdventureInfos();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				List<PBInstanceAdventure> list = ((PBAdventureInfos)instance).adventures;
				if (list == null)
				{
					list = new List<PBInstanceAdventure>();
				}
				// FieldNumber is the number just read by ReadFieldHeader (here 1), which
				// TryReadFieldHeader then checks for further consecutive elements.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<PBInstanceAdventure> obj = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PBInstanceAdventure item = (PBInstanceAdventure)ReadPBInstanceAdventure(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 2:
			{
				// Field 2 is a plain varint overwritten on each occurrence.
				if (instance == null)
				{
					PBAdventureInfos created = new PBAdventureInfos();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAdventureInfos)instance).daily_adventure_reset_timestamp = reader.ReadUInt32();
				break;
			}
			default:
			{
				if (instance == null)
				{
					PBAdventureInfos created = new PBAdventureInfos();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			PBAdventureInfos created = new PBAdventureInfos();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PBAttacker message of up to ten scalar fields numbered 1, 2, 3, 10, 20, 21, 30, 31,
	/// 40 and 41; the gaps in numbering cost nothing on the wire.
	/// </summary>
	protected static void WritePBAttacker(object instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBAttacker))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBAttacker), instance.GetType());
		}
		PBAttacker pBAttacker = instance as PBAttacker;
		uint camp = pBAttacker.camp;
		// camp and every later uint field follow the same rule: non-zero values get a varint
		// header and value, zero writes nothing.
		if (camp != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(camp, writer);
		}
		uint isFiveElement = pBAttacker.is_five_element;
		if (isFiveElement != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(isFiveElement, writer);
		}
		uint pos = pBAttacker.pos;
		if (pos != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(pos, writer);
		}
		uint skill = pBAttacker.skill;
		if (skill != 0)
		{
			// Numbers up to 15 fit a one-byte header: field 10 as varint is (10 << 3) | 0 = 80,
			// byte 0x50.
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(skill, writer);
		}
		bool hateRelation = pBAttacker.hate_relation;
		// Booleans are only written when true; false stays absent. Field 20 needs a two-byte
		// header, since (20 << 3) | 0 = 160, encoded as 0xA0 0x01.
		if (hateRelation)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(hateRelation, writer);
		}
		bool likeRelation = pBAttacker.like_relation;
		if (likeRelation)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(likeRelation, writer);
		}
		uint majorTargetCamp = pBAttacker.major_target_camp;
		if (majorTargetCamp != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(majorTargetCamp, writer);
		}
		uint majorTargetPos = pBAttacker.major_target_pos;
		if (majorTargetPos != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(majorTargetPos, writer);
		}
		uint hemophagia = pBAttacker.hemophagia;
		if (hemophagia != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(hemophagia, writer);
		}
		uint hurt = pBAttacker.hurt;
		if (hurt != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(41, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(hurt, writer);
		}
		// Extension data goes last, after field 41.
		ProtoBuf.ProtoWriter.AppendExtensionData(pBAttacker, writer);
	}

	/// <summary>
	/// Reads the ten known fields of this message; any other number, e.g. 4 or 11, reaches the
	/// default case and is kept as extension data.
	/// </summary>
	protected static object ReadPBAttacker(object instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			// Cases are independent, so the fields may arrive in any order and the object is still
			// built by whichever case runs first.
			case 1:
			{
				if (instance == null)
				{
					PBAttacker created = new PBAttacker();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAttacker)instance).camp = reader.ReadUInt32();
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					PBAttacker created = new PBAttacker();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAttacker)instance).is_five_element = reader.ReadUInt32();
				break;
			}
			case 3:
			{
				if (instance == null)
				{
					PBAttacker created = new PBAttacker();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAttacker)instance).pos = reader.ReadUInt32();
				break;
			}
			case 10:
			{
				if (instance == null)
				{
					PBAttacker created = new PBAttacker();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAttacker)instance).skill = reader.ReadUInt32();
				break;
			}
			// ReadBoolean decodes the varint as true for non-zero, matching the write side that
			// only emits true.
			case 20:
			{
				if (instance == null)
				{
					PBAttacker created = new PBAttacker();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAttacker)instance).hate_relation = reader.ReadBoolean();
				break;
			}
			case 21:
			{
				if (instance == null)
				{
					PBAttacker created = new PBAttacker();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAttacker)instance).like_relation = reader.ReadBoolean();
				break;
			}
			case 30:
			{
				if (instance == null)
				{
					PBAttacker created = new PBAttacker();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAttacker)instance).major_target_camp = reader.ReadUInt32();
				break;
			}
			case 31:
			{
				if (instance == null)
				{
					PBAttacker created = new PBAttacker();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAttacker)instance).major_target_pos = reader.ReadUInt32();
				break;
			}
			case 40:
			{
				if (instance == null)
				{
					PBAttacker created = new PBAttacker();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAttacker)instance).hemophagia = reader.ReadUInt32();
				break;
			}
			case 41:
			{
				if (instance == null)
				{
					PBAttacker created = new PBAttacker();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAttacker)instance).hurt = reader.ReadUInt32();
				break;
			}
			default:
			{
				if (instance == null)
				{
					PBAttacker created = new PBAttacker();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
				break;
			}
			}
		}
		// An empty sub-item yields a default object, so the lists in ReadPBAttackPrimitive never
		// receive null from this method.
		if (instance == null)
		{
			PBAttacker created = new PBAttacker();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PBAttackPrimitive: two repeated nested lists on fields 1 and 2, then two varint
	/// fields on 10 and 20.
	/// </summary>
	protected static void WritePBAttackPrimitive(object instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBAttackPrimitive))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBAttackPrimitive), instance.GetType());
		}
		PBAttackPrimitive pBAttackPrimitive = instance as PBAttackPrimitive;
		List<PBAttacker> attackers = pBAttackPrimitive.attackers;
		if (attackers != null)
		{
			// Each element is delegated to WritePBAttacker inside its own length-delimited
			// sub-item under field 1.
			foreach (PBAttacker attacker in attackers)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(attacker, writer);
				WritePBAttacker(attacker, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PBDefender> defenders = pBAttackPrimitive.defenders;
		if (defenders != null)
		{
			// Elements of defenders go under field 2, each written by WritePBDefender between a
			// paired StartSubItem and EndSubItem.
			foreach (PBDefender defender in defenders)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(defender, writer);
				WritePBDefender(defender, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// compose_skill_id and fight_reason are omitted when zero.
		uint composeSkillId = pBAttackPrimitive.compose_skill_id;
		if (composeSkillId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(composeSkillId, writer);
		}
		uint fightReason = pBAttackPrimitive.fight_reason;
		if (fightReason != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(fightReason, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(pBAttackPrimitive, writer);
	}

	/// <summary>
	/// Reads a PBAttackPrimitive; each element of both lists is decoded by the matching nested Read
	/// method with a fresh instance.
	/// </summary>
	protected static object ReadPBAttackPrimitive(object instance, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					PBAttackPrimitive created = new PBAttackPrimitive();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				List<PBAttacker> list = ((PBAttackPrimitive)instance).attackers;
				if (list == null)
				{
					list = new List<PBAttacker>();
				}
				// Consecutive field-1 entries are read in one pass; an interleaved field-2 entry
				// ends the pass, and a later field-1 run starts a new pass on the same case.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<PBAttacker> obj = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PBAttacker item = (PBAttacker)ReadPBAttacker(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					PBAttackPrimitive created = new PBAttackPrimitive();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				// The defenders list follows the same pattern as the attackers list above, under
				// field 2.
				List<PBDefender> list = ((PBAttackPrimitive)instance).defenders;
				if (list == null)
				{
					list = new List<PBDefender>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<PBDefender> obj = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PBDefender item = (PBDefender)ReadPBDefender(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 10:
			{
				if (instance == null)
				{
					PBAttackPrimitive created = new PBAttackPrimitive();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAttackPrimitive)instance).compose_skill_id = reader.ReadUInt32();
				break;
			}
			case 20:
			{
				if (instance == null)
				{
					PBAttackPrimitive created = new PBAttackPrimitive();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				((PBAttackPrimitive)instance).fight_reason = reader.ReadUInt32();
				break;
			}
			default:
			{
				if (instance == null)
				{
					PBAttackPrimitive created = new PBAttackPrimitive();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				// Fields other than 1, 2, 10 and 20 are preserved as extension data.
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
				break;
			}
			}
		}
		// Zero fields read still produces an empty object.
		if (instance == null)
		{
			PBAttackPrimitive created = new PBAttackPrimitive();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes PBBags as eight repeated nested lists, on fields 10 through 16 and 100, each element
	/// as its own length-delimited sub-item, followed by extension data.
	/// </summary>
	protected static void WritePBBags(object instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBBags))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBBags), instance.GetType());
		}
		PBBags pBBags = instance as PBBags;
		List<PBEquip> equips = pBBags.equips;
		// Each list is skipped entirely when null, so a bag with only gems set writes field 16
		// entries and nothing else.
		if (equips != null)
		{
			foreach (PBEquip equip in equips)
			{
				// Field 10 with the length-delimited wire type gives the one-byte header (10 << 3)
				// | 2 = 82, byte 0x52, before every equip.
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
				// The token from StartSubItem must reach EndSubItem after WritePBEquip finishes,
				// so the length prefix matches the bytes written for that element.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(equip, writer);
				WritePBEquip(equip, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PBSkill> skills = pBBags.skills;
		if (skills != null)
		{
			foreach (PBSkill skill in skills)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(skill, writer);
				WritePBSkill(skill, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PBCardWarrior> cards = pBBags.cards;
		if (cards != null)
		{
			foreach (PBCardWarrior card in cards)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(card, writer);
				WritePBCardWarrior(card, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PBOrgAir> org_airs = pBBags.org_airs;
		if (org_airs != null)
		{
			foreach (PBOrgAir orgAir in org_airs)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(orgAir, writer);
				WritePBOrgAir(orgAir, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PBFormBook> form_book = pBBags.form_book;
		if (form_book != null)
		{
			foreach (PBFormBook formBook in form_book)
			{
				// Field 14 carries form_book entries, each written by WritePBFormBook.
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(formBook, writer);
				WritePBFormBook(formBook, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PBWords> words = pBBags.words;
		if (words != null)
		{
			foreach (PBWords word in words)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(word, writer);
				WritePBWords(word, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PBGem> gems = pBBags.gems;
		if (gems != null)
		{
			foreach (PBGem gem in gems)
			{
				// Field 16 is the last list with a one-byte header; the template items below use a
				// larger number.
				ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(gem, writer);
				WritePBGem(gem, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PBTemplateItem> template_items = pBBags.template_items;
		if (template_items != null)
		{
			foreach (PBTemplateItem templateItem in template_items)
			{
				// Field 100 needs a two-byte header: (100 << 3) | 2 = 802, encoded as 0xA2 0x06.
				ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(templateItem, writer);
				WritePBTemplateItem(templateItem, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Unknown fields kept from an earlier read are written after all eight lists.
		ProtoBuf.ProtoWriter.AppendExtensionData(pBBags, writer);
	}
}
