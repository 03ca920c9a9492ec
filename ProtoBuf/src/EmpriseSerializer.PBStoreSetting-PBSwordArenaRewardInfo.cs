/*
 * Converts eight message classes to and from the protocol buffers wire format, as static methods
 * of a protobuf-net TypeModel subclass. Each WriteX checks the exact runtime type and emits every
 * non-default field as a numbered header plus value. It wraps child messages and list items in a
 * length-prefixed sub-item written by the matching WriteX, then appends any retained unknown
 * fields. Each ReadX loops over field headers until the message ends, creates and registers the
 * target object on first use, and dispatches on field number. Nested reads call back into sibling
 * ReadX methods, for example ReadPBSwordArenaLastRank from ReadPBSwordArenaDB.
 */
using data;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// Serialises a PBStoreSetting as fields 1 to 4 in ascending order. obj must be non-null,
	/// because GetType is called on it. Example: goods_id 5, goods null, cost_type 0 and money 100
	/// give tag 0x08, byte 0x05, tag 0x20, byte 0x64. A tag is the field number shifted left three
	/// bits and ORed with the wire type, which is 0 for Variant and 2 for String.
	/// </summary>
	protected static void WritePBStoreSetting(object obj, ProtoWriter writer)
	{
		// The check is an exact type match, so a subclass of PBStoreSetting is also handed to
		// ThrowUnexpectedSubtype rather than written with the base layout.
		if (obj.GetType() != typeof(PBStoreSetting))
		{
			ThrowUnexpectedSubtype(typeof(PBStoreSetting), obj.GetType());
		}
		PBStoreSetting pBStoreSetting = obj as PBStoreSetting;
		uint goods_id = pBStoreSetting.goods_id;
		// Zero is the default and is skipped, so a reader sees the field as simply absent.
		if (goods_id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(goods_id, writer);
		}
		else
		{
		}
		PBLootReward goods = pBStoreSetting.goods;
		// A null goods writes nothing. A non-null goods always gets the field 2 header and a
		// length, even when WritePBLootReward emits no bytes, which gives a zero length.
		if (goods == null)
		{
		}
		else
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			// StartSubItem reserves the length prefix and EndSubItem fills it in once the nested
			// bytes are known, so the two calls must bracket the nested write.
			SubItemToken token = ProtoWriter.StartSubItem(goods, writer);
			WritePBLootReward(goods, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		uint cost_type = pBStoreSetting.cost_type;
		if (cost_type != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(cost_type, writer);
		}
		else
		{
		}
		uint money = pBStoreSetting.money;
		if (money != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(money, writer);
		}
		else
		{
		}
		// Re-emits fields that an earlier read kept as extension data, after the known fields, so
		// unknown fields survive a read and write round trip.
		ProtoWriter.AppendExtensionData(pBStoreSetting, writer);
	}

	/// <summary>
	/// Deserialises PBStoreSetting fields into obj, or into a new instance when obj is null, and
	/// returns a non-null PBStoreSetting on every path. Fields may arrive in any order. A repeated
	/// scalar field overwrites the earlier value, so the last one wins.
	/// </summary>
	protected static object ReadPBStoreSetting(object obj, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns the field number, or 0 at the end of the current message or
		// sub-item, which ends the loop.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// The object is created lazily on the first field and registered with NoteObject
				// for the reader's object tracking. Every case repeats this block, so whichever
				// field arrives first does the creation.
				if (obj == null)
				{
					PBStoreSetting pBStoreSetting = new PBStoreSetting();
					ProtoReader.NoteObject(pBStoreSetting, reader);
					obj = pBStoreSetting;
				}
				((PBStoreSetting)obj).goods_id = reader.ReadUInt32();
				break;
			case 2:
			{
				if (obj == null)
				{
					PBStoreSetting pBStoreSetting2 = new PBStoreSetting();
					ProtoReader.NoteObject(pBStoreSetting2, reader);
					obj = pBStoreSetting2;
				}
				object obj2 = obj;
				// The existing goods is passed in, so a second field 2 record merges into the same
				// PBLootReward instead of starting a new one.
				PBLootReward goods = ((PBStoreSetting)obj).goods;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				PBLootReward lootReward = (PBLootReward)ReadPBLootReward(goods, reader);
				ProtoReader.EndSubItem(token, reader);
				// Only a non-null result is stored, so a null return leaves the earlier goods in
				// place.
				if (lootReward != null)
				{
					((PBStoreSetting)obj2).goods = lootReward;
				}
				else
				{
				}
				break;
			}
			case 3:
				if (obj == null)
				{
					PBStoreSetting pBStoreSetting3 = new PBStoreSetting();
					ProtoReader.NoteObject(pBStoreSetting3, reader);
					obj = pBStoreSetting3;
				}
				((PBStoreSetting)obj).cost_type = reader.ReadUInt32();
				break;
			case 4:
				if (obj == null)
				{
					PBStoreSetting pBStoreSetting4 = new PBStoreSetting();
					ProtoReader.NoteObject(pBStoreSetting4, reader);
					obj = pBStoreSetting4;
				}
				((PBStoreSetting)obj).money = reader.ReadUInt32();
				break;
			// Unknown field numbers, for example field 6, are kept as extension data rather than
			// dropped, and WritePBStoreSetting re-emits them.
			default:
			{
				if (obj == null)
				{
					PBStoreSetting pBStoreSetting5 = new PBStoreSetting();
					ProtoReader.NoteObject(pBStoreSetting5, reader);
					obj = pBStoreSetting5;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
			}
		}
		// An empty payload yields no headers at all, so this path still returns a fresh,
		// registered instance.
		if (obj == null)
		{
			PBStoreSetting pBStoreSetting6 = new PBStoreSetting();
			ProtoReader.NoteObject(pBStoreSetting6, reader);
			obj = pBStoreSetting6;
		}
		return obj;
	}

	/// <summary>
	/// Writes pos as field 1 and id as field 2. When both are zero, only extension data (if any) is
	/// emitted, so the message can be zero bytes long.
	/// </summary>
	protected static void WritePBStrategySkills(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBStrategySkills))
		{
			ThrowUnexpectedSubtype(typeof(PBStrategySkills), obj.GetType());
		}
		PBStrategySkills pBStrategySkills = obj as PBStrategySkills;
		uint pos = pBStrategySkills.pos;
		if (pos != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(pos, writer);
		}
		else
		{
		}
		uint id = pBStrategySkills.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(id, writer);
		}
		else
		{
		}
		ProtoWriter.AppendExtensionData(pBStrategySkills, writer);
	}

	/// <summary>
	/// Uses the same lazy-create pattern as ReadPBStoreSetting. An absent pos or id is not reset,
	/// so a passed-in obj keeps its earlier value for that field.
	/// </summary>
	protected static object ReadPBStrategySkills(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					PBStrategySkills pBStrategySkills = new PBStrategySkills();
					ProtoReader.NoteObject(pBStrategySkills, reader);
					obj = pBStrategySkills;
				}
				((PBStrategySkills)obj).pos = reader.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					PBStrategySkills pBStrategySkills2 = new PBStrategySkills();
					ProtoReader.NoteObject(pBStrategySkills2, reader);
					obj = pBStrategySkills2;
				}
				((PBStrategySkills)obj).id = reader.ReadUInt32();
				break;
			default:
			{
				if (obj == null)
				{
					PBStrategySkills pBStrategySkills3 = new PBStrategySkills();
					ProtoReader.NoteObject(pBStrategySkills3, reader);
					obj = pBStrategySkills3;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
			}
		}
		if (obj == null)
		{
			PBStrategySkills pBStrategySkills4 = new PBStrategySkills();
			ProtoReader.NoteObject(pBStrategySkills4, reader);
			obj = pBStrategySkills4;
		}
		return obj;
	}

	/// <summary>
	/// Writes id as varint field 1 and val as the length-delimited string field 2.
	/// </summary>
	protected static void WritePBStringRoleVar(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBStringRoleVar))
		{
			ThrowUnexpectedSubtype(typeof(PBStringRoleVar), obj.GetType());
		}
		PBStringRoleVar pBStringRoleVar = obj as PBStringRoleVar;
		uint id = pBStringRoleVar.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(id, writer);
		}
		else
		{
		}
		string val = pBStringRoleVar.val;
		// Both null and the empty string count as default and are omitted, so the two cannot be
		// told apart on the wire.
		if (val == null)
		{
		}
		else if (!(val == ""))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(val, writer);
		}
		else
		{
		}
		ProtoWriter.AppendExtensionData(pBStringRoleVar, writer);
	}

	protected static object ReadPBStringRoleVar(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					PBStringRoleVar pBStringRoleVar = new PBStringRoleVar();
					ProtoReader.NoteObject(pBStringRoleVar, reader);
					obj = pBStringRoleVar;
				}
				((PBStringRoleVar)obj).id = reader.ReadUInt32();
				break;
			case 2:
			{
				if (obj == null)
				{
					PBStringRoleVar pBStringRoleVar2 = new PBStringRoleVar();
					ProtoReader.NoteObject(pBStringRoleVar2, reader);
					obj = pBStringRoleVar2;
				}
				object obj2 = obj;
				string text = reader.ReadString();
				// The value is assigned only when ReadString returns non-null; otherwise any
				// existing val is kept.
				if (text != null)
				{
					((PBStringRoleVar)obj2).val = text;
				}
				else
				{
				}
				break;
			}
			default:
			{
				if (obj == null)
				{
					PBStringRoleVar pBStringRoleVar3 = new PBStringRoleVar();
					ProtoReader.NoteObject(pBStringRoleVar3, reader);
					obj = pBStringRoleVar3;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
			}
		}
		if (obj == null)
		{
			PBStringRoleVar pBStringRoleVar4 = new PBStringRoleVar();
			ProtoReader.NoteObject(pBStringRoleVar4, reader);
			obj = pBStringRoleVar4;
		}
		return obj;
	}

	/// <summary>
	/// Writes each list as repeated length-delimited entries: heros under field 1, integrals under
	/// 2 and last_ranks under 3. A list of three heroes produces three separate field 1 records,
	/// not one packed block.
	/// </summary>
	protected static void WritePBSwordArenaDB(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBSwordArenaDB))
		{
			ThrowUnexpectedSubtype(typeof(PBSwordArenaDB), obj.GetType());
		}
		PBSwordArenaDB pBSwordArenaDB = obj as PBSwordArenaDB;
		List<PBHero> heros = pBSwordArenaDB.heros;
		List<PBHero> list;
		SubItemToken token;
		// A null list and an empty list both write nothing, so the wire format does not
		// distinguish them.
		if (heros == null)
		{
		}
		else
		{
			list = heros;
			foreach (PBHero item in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// Each element gets its own length prefix. The token variable is shared by all
				// three loops, but each StartSubItem result is consumed by its EndSubItem before
				// the next one starts.
				token = ProtoWriter.StartSubItem(item, writer);
				WritePBHero(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PBUIntPair> integrals = pBSwordArenaDB.integrals;
		if (integrals == null)
		{
		}
		else
		{
			List<PBUIntPair> list2 = integrals;
			foreach (PBUIntPair item2 in list2)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				token = ProtoWriter.StartSubItem(item2, writer);
				WritePBUIntPair(item2, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PBSwordArenaLastRank> last_ranks = pBSwordArenaDB.last_ranks;
		if (last_ranks == null)
		{
		}
		else
		{
			List<PBSwordArenaLastRank> list3 = last_ranks;
			foreach (PBSwordArenaLastRank item3 in list3)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				token = ProtoWriter.StartSubItem(item3, writer);
				WritePBSwordArenaLastRank(item3, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(pBSwordArenaDB, writer);
	}

	/// <summary>
	/// Reads the three repeated fields. Entries for one list may arrive as several runs interleaved
	/// with other fields, and each run is handled by one visit to the matching case.
	/// </summary>
	protected static object ReadPBSwordArenaDB(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					PBSwordArenaDB pBSwordArenaDB = new PBSwordArenaDB();
					ProtoReader.NoteObject(pBSwordArenaDB, reader);
					obj = pBSwordArenaDB;
				}
				List<PBHero> list = ((PBSwordArenaDB)obj).heros;
				if (list == null)
				{
					list = new List<PBHero>();
				}
				// The current field number is captured so the do-while keeps consuming consecutive
				// records of that field. TryReadFieldHeader advances only when the next header
				// matches; otherwise it leaves the header for the outer ReadFieldHeader. For
				// records 1, 1, 2, 1 this case runs twice: once for the first two heroes and once
				// more for the last one.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<PBHero> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// null is passed so each element is decoded into a fresh PBHero rather than
					// merged into an existing one.
					PBHero item = (PBHero)ReadPBHero(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					PBSwordArenaDB pBSwordArenaDB2 = new PBSwordArenaDB();
					ProtoReader.NoteObject(pBSwordArenaDB2, reader);
					obj = pBSwordArenaDB2;
				}
				List<PBUIntPair> list3 = ((PBSwordArenaDB)obj).integrals;
				if (list3 == null)
				{
					list3 = new List<PBUIntPair>();
				}
				// Uses the same run-based loop as field 1, here for consecutive PBUIntPair records
				// of field 2.
				int fieldNumber2 = reader.FieldNumber;
				do
				{
					List<PBUIntPair> list4 = list3;
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					PBUIntPair item2 = (PBUIntPair)ReadPBUIntPair(null, reader);
					ProtoReader.EndSubItem(token2, reader);
					list4.Add(item2);
				}
				while (reader.TryReadFieldHeader(fieldNumber2));
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					PBSwordArenaDB pBSwordArenaDB3 = new PBSwordArenaDB();
					ProtoReader.NoteObject(pBSwordArenaDB3, reader);
					obj = pBSwordArenaDB3;
				}
				List<PBSwordArenaLastRank> list5 = ((PBSwordArenaDB)obj).last_ranks;
				if (list5 == null)
				{
					list5 = new List<PBSwordArenaLastRank>();
				}
				int fieldNumber3 = reader.FieldNumber;
				do
				{
					List<PBSwordArenaLastRank> list6 = list5;
					SubItemToken token3 = ProtoReader.StartSubItem(reader);
					// Each element is decoded by ReadPBSwordArenaLastRank, the same method used
					// for standalone last-rank messages, so a change to that layout affects both.
					PBSwordArenaLastRank item3 = (PBSwordArenaLastRank)ReadPBSwordArenaLastRank(null, reader);
					ProtoReader.EndSubItem(token3, reader);
					list6.Add(item3);
				}
				while (reader.TryReadFieldHeader(fieldNumber3));
				break;
			}
			default:
			{
				if (obj == null)
				{
					PBSwordArenaDB pBSwordArenaDB4 = new PBSwordArenaDB();
					ProtoReader.NoteObject(pBSwordArenaDB4, reader);
					obj = pBSwordArenaDB4;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
			}
		}
		// Input with no headers still produces an empty, registered PBSwordArenaDB.
		if (obj == null)
		{
			PBSwordArenaDB pBSwordArenaDB5 = new PBSwordArenaDB();
			ProtoReader.NoteObject(pBSwordArenaDB5, reader);
			obj = pBSwordArenaDB5;
		}
		return obj;
	}

	/// <summary>
	/// Writes time (field 1) and challenger (field 2) as varints when non-zero, then the nested
	/// fight_procedure as field 3 when non-null. A uint32 varint takes one to five bytes; for
	/// example, 300 encodes as 0xAC 0x02.
	/// </summary>
	protected static void WritePBSwordArenaHistory(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBSwordArenaHistory))
		{
			ThrowUnexpectedSubtype(typeof(PBSwordArenaHistory), obj.GetType());
		}
		PBSwordArenaHistory pBSwordArenaHistory = obj as PBSwordArenaHistory;
		uint time = pBSwordArenaHistory.time;
		if (time != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(time, writer);
		}
		else
		{
		}
		uint challenger = pBSwordArenaHistory.challenger;
		if (challenger != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(challenger, writer);
		}
		else
		{
		}
		PBFightProcedure fight_procedure = pBSwordArenaHistory.fight_procedure;
		if (fight_procedure == null)
		{
		}
		else
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(fight_procedure, writer);
			WritePBFightProcedure(fight_procedure, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(pBSwordArenaHistory, writer);
	}

	protected static object ReadPBSwordArenaHistory(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					PBSwordArenaHistory pBSwordArenaHistory = new PBSwordArenaHistory();
					ProtoReader.NoteObject(pBSwordArenaHistory, reader);
					obj = pBSwordArenaHistory;
				}
				((PBSwordArenaHistory)obj).time = reader.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					PBSwordArenaHistory pBSwordArenaHistory2 = new PBSwordArenaHistory();
					ProtoReader.NoteObject(pBSwordArenaHistory2, reader);
					obj = pBSwordArenaHistory2;
				}
				((PBSwordArenaHistory)obj).challenger = reader.ReadUInt32();
				break;
			case 3:
			{
				if (obj == null)
				{
					PBSwordArenaHistory pBSwordArenaHistory3 = new PBSwordArenaHistory();
					ProtoReader.NoteObject(pBSwordArenaHistory3, reader);
					obj = pBSwordArenaHistory3;
				}
				object obj2 = obj;
				// The current fight_procedure is handed to ReadPBFightProcedure, so repeated field
				// 3 records merge into one object. The result is stored only when it is non-null.
				PBFightProcedure fight_procedure = ((PBSwordArenaHistory)obj).fight_procedure;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				PBFightProcedure pBFightProcedure = (PBFightProcedure)ReadPBFightProcedure(fight_procedure, reader);
				ProtoReader.EndSubItem(token, reader);
				if (pBFightProcedure != null)
				{
					((PBSwordArenaHistory)obj2).fight_procedure = pBFightProcedure;
				}
				else
				{
				}
				break;
			}
			default:
			{
				if (obj == null)
				{
					PBSwordArenaHistory pBSwordArenaHistory4 = new PBSwordArenaHistory();
					ProtoReader.NoteObject(pBSwordArenaHistory4, reader);
					obj = pBSwordArenaHistory4;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
			}
		}
		if (obj == null)
		{
			PBSwordArenaHistory pBSwordArenaHistory5 = new PBSwordArenaHistory();
			ProtoReader.NoteObject(pBSwordArenaHistory5, reader);
			obj = pBSwordArenaHistory5;
		}
		return obj;
	}

	/// <summary>
	/// Writes op_time (1), today_exchange_ids (2), exchange_ids (3) and history_highest_rank (4).
	/// The two PBUIntPair lists share an element type and encoder and differ on the wire only by
	/// field number, so swapping 2 and 3 would exchange their contents.
	/// </summary>
	protected static void WritePBSwordArenaInfos(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBSwordArenaInfos))
		{
			ThrowUnexpectedSubtype(typeof(PBSwordArenaInfos), obj.GetType());
		}
		PBSwordArenaInfos pBSwordArenaInfos = obj as PBSwordArenaInfos;
		uint op_time = pBSwordArenaInfos.op_time;
		if (op_time != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(op_time, writer);
		}
		else
		{
		}
		List<PBUIntPair> today_exchange_ids = pBSwordArenaInfos.today_exchange_ids;
		List<PBUIntPair> list;
		SubItemToken token;
		if (today_exchange_ids == null)
		{
		}
		else
		{
			// list and token are reused by both PBUIntPair loops, and each loop assigns them
			// before use.
			list = today_exchange_ids;
			foreach (PBUIntPair item in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				token = ProtoWriter.StartSubItem(item, writer);
				WritePBUIntPair(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PBUIntPair> exchange_ids = pBSwordArenaInfos.exchange_ids;
		if (exchange_ids == null)
		{
		}
		else
		{
			list = exchange_ids;
			foreach (PBUIntPair item2 in list)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				token = ProtoWriter.StartSubItem(item2, writer);
				WritePBUIntPair(item2, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		uint history_highest_rank = pBSwordArenaInfos.history_highest_rank;
		if (history_highest_rank != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(history_highest_rank, writer);
		}
		else
		{
		}
		ProtoWriter.AppendExtensionData(pBSwordArenaInfos, writer);
	}

	/// <summary>
	/// Reads the four fields in any order. The two PBUIntPair lists use the same run-based do-while
	/// as ReadPBSwordArenaDB, so field numbers 2 and 3 alone decide which list an entry belongs to.
	/// </summary>
	protected static object ReadPBSwordArenaInfos(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					PBSwordArenaInfos pBSwordArenaInfos = new PBSwordArenaInfos();
					ProtoReader.NoteObject(pBSwordArenaInfos, reader);
					obj = pBSwordArenaInfos;
				}
				((PBSwordArenaInfos)obj).op_time = reader.ReadUInt32();
				break;
			case 2:
			{
				if (obj == null)
				{
					PBSwordArenaInfos pBSwordArenaInfos2 = new PBSwordArenaInfos();
					ProtoReader.NoteObject(pBSwordArenaInfos2, reader);
					obj = pBSwordArenaInfos2;
				}
				List<PBUIntPair> list = ((PBSwordArenaInfos)obj).today_exchange_ids;
				if (list == null)
				{
					list = new List<PBUIntPair>();
				}
				// Captured so that TryReadFieldHeader continues only while the next record is also
				// field 2.
				int fieldNumber = reader.FieldNumber;
				SubItemToken token;
				do
				{
					List<PBUIntPair> list2 = list;
					token = ProtoReader.StartSubItem(reader);
					PBUIntPair item = (PBUIntPair)ReadPBUIntPair(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					PBSwordArenaInfos pBSwordArenaInfos3 = new PBSwordArenaInfos();
					ProtoReader.NoteObject(pBSwordArenaInfos3, reader);
					obj = pBSwordArenaInfos3;
				}
				List<PBUIntPair> list3 = ((PBSwordArenaInfos)obj).exchange_ids;
				if (list3 == null)
				{
					list3 = new List<PBUIntPair>();
				}
				// Same capture for field 3. A run of field 2 records that is directly followed by
				// field 3 ends here and returns to the outer switch.
				int fieldNumber2 = reader.FieldNumber;
				SubItemToken token2;
				do
				{
					List<PBUIntPair> list4 = list3;
					token2 = ProtoReader.StartSubItem(reader);
					PBUIntPair item2 = (PBUIntPair)ReadPBUIntPair(null, reader);
					ProtoReader.EndSubItem(token2, reader);
					list4.Add(item2);
				}
				while (reader.TryReadFieldHeader(fieldNumber2));
				break;
			}
			case 4:
				if (obj == null)
				{
					PBSwordArenaInfos pBSwordArenaInfos4 = new PBSwordArenaInfos();
					ProtoReader.NoteObject(pBSwordArenaInfos4, reader);
					obj = pBSwordArenaInfos4;
				}
				((PBSwordArenaInfos)obj).history_highest_rank = reader.ReadUInt32();
				break;
			default:
			{
				if (obj == null)
				{
					PBSwordArenaInfos pBSwordArenaInfos5 = new PBSwordArenaInfos();
					ProtoReader.NoteObject(pBSwordArenaInfos5, reader);
					obj = pBSwordArenaInfos5;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
			}
		}
		if (obj == null)
		{
			PBSwordArenaInfos pBSwordArenaInfos6 = new PBSwordArenaInfos();
			ProtoReader.NoteObject(pBSwordArenaInfos6, reader);
			obj = pBSwordArenaInfos6;
		}
		return obj;
	}

	/// <summary>
	/// Writes id, last_rank and attacked_by_id as fields 1 to 3, each only when non-zero. An
	/// all-zero record with no extension data is zero bytes long, yet WritePBSwordArenaDB still
	/// wraps it in a field 3 header with a zero length.
	/// </summary>
	protected static void WritePBSwordArenaLastRank(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBSwordArenaLastRank))
		{
			ThrowUnexpectedSubtype(typeof(PBSwordArenaLastRank), obj.GetType());
		}
		PBSwordArenaLastRank pBSwordArenaLastRank = obj as PBSwordArenaLastRank;
		uint id = pBSwordArenaLastRank.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(id, writer);
		}
		else
		{
		}
		uint last_rank = pBSwordArenaLastRank.last_rank;
		if (last_rank != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(last_rank, writer);
		}
		else
		{
		}
		uint attacked_by_id = pBSwordArenaLastRank.attacked_by_id;
		if (attacked_by_id != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(attacked_by_id, writer);
		}
		else
		{
		}
		ProtoWriter.AppendExtensionData(pBSwordArenaLastRank, writer);
	}

	/// <summary>
	/// A plain three-scalar read, used both for top-level messages and, with a null obj, for each
	/// element of a PBSwordArenaDB last_ranks run.
	/// </summary>
	protected static object ReadPBSwordArenaLastRank(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					PBSwordArenaLastRank pBSwordArenaLastRank = new PBSwordArenaLastRank();
					ProtoReader.NoteObject(pBSwordArenaLastRank, reader);
					obj = pBSwordArenaLastRank;
				}
				((PBSwordArenaLastRank)obj).id = reader.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					PBSwordArenaLastRank pBSwordArenaLastRank2 = new PBSwordArenaLastRank();
					ProtoReader.NoteObject(pBSwordArenaLastRank2, reader);
					obj = pBSwordArenaLastRank2;
				}
				((PBSwordArenaLastRank)obj).last_rank = reader.ReadUInt32();
				break;
			case 3:
				if (obj == null)
				{
					PBSwordArenaLastRank pBSwordArenaLastRank3 = new PBSwordArenaLastRank();
					ProtoReader.NoteObject(pBSwordArenaLastRank3, reader);
					obj = pBSwordArenaLastRank3;
				}
				((PBSwordArenaLastRank)obj).attacked_by_id = reader.ReadUInt32();
				break;
			default:
			{
				if (obj == null)
				{
					PBSwordArenaLastRank pBSwordArenaLastRank4 = new PBSwordArenaLastRank();
					ProtoReader.NoteObject(pBSwordArenaLastRank4, reader);
					obj = pBSwordArenaLastRank4;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
			}
		}
		if (obj == null)
		{
			PBSwordArenaLastRank pBSwordArenaLastRank5 = new PBSwordArenaLastRank();
			ProtoReader.NoteObject(pBSwordArenaLastRank5, reader);
			obj = pBSwordArenaLastRank5;
		}
		return obj;
	}

	/// <summary>
	/// Writes has_rank as field 1, then current_rank, last_balance_timestamp, current_credits and
	/// best_rank as fields 2 to 5, each only when non-zero.
	/// </summary>
	protected static void WritePBSwordArenaRewardInfo(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBSwordArenaRewardInfo))
		{
			ThrowUnexpectedSubtype(typeof(PBSwordArenaRewardInfo), obj.GetType());
		}
		PBSwordArenaRewardInfo pBSwordArenaRewardInfo = obj as PBSwordArenaRewardInfo;
		bool has_rank = pBSwordArenaRewardInfo.has_rank;
		// Only true is written, as tag byte 0x08 followed by varint 1. false is the default and is
		// omitted.
		if (has_rank)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(has_rank, writer);
		}
		else
		{
		}
		uint current_rank = pBSwordArenaRewardInfo.current_rank;
		if (current_rank != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(current_rank, writer);
		}
		else
		{
		}
		uint last_balance_timestamp = pBSwordArenaRewardInfo.last_balance_timestamp;
		if (last_balance_timestamp != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(last_balance_timestamp, writer);
		}
		else
		{
		}
		uint current_credits = pBSwordArenaRewardInfo.current_credits;
		if (current_credits != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(current_credits, writer);
		}
		else
		{
		}
		uint best_rank = pBSwordArenaRewardInfo.best_rank;
		if (best_rank != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(best_rank, writer);
		}
		else
		{
		}
		ProtoWriter.AppendExtensionData(pBSwordArenaRewardInfo, writer);
	}

	/// <summary>
	/// Reads the five reward fields; field 1 goes through ReadBoolean and fields 2 to 5 are uint32
	/// varints.
	/// </summary>
	protected static object ReadPBSwordArenaRewardInfo(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					PBSwordArenaRewardInfo pBSwordArenaRewardInfo = new PBSwordArenaRewardInfo();
					ProtoReader.NoteObject(pBSwordArenaRewardInfo, reader);
					obj = pBSwordArenaRewardInfo;
				}
				((PBSwordArenaRewardInfo)obj).has_rank = reader.ReadBoolean();
				break;
			case 2:
				if (obj == null)
				{
					PBSwordArenaRewardInfo pBSwordArenaRewardInfo2 = new PBSwordArenaRewardInfo();
					ProtoReader.NoteObject(pBSwordArenaRewardInfo2, reader);
					obj = pBSwordArenaRewardInfo2;
				}
				((PBSwordArenaRewardInfo)obj).current_rank = reader.ReadUInt32();
				break;
			case 3:
				if (obj == null)
				{
					PBSwordArenaRewardInfo pBSwordArenaRewardInfo3 = new PBSwordArenaRewardInfo();
					ProtoReader.NoteObject(pBSwordArenaRewardInfo3, reader);
					obj = pBSwordArenaRewardInfo3;
				}
				((PBSwordArenaRewardInfo)obj).last_balance_timestamp = reader.ReadUInt32();
				break;
			case 4:
				if (obj == null)
				{
					PBSwordArenaRewardInfo pBSwordArenaRewardInfo4 = new PBSwordArenaRewardInfo();
					ProtoReader.NoteObject(pBSwordArenaRewardInfo4, reader);
					obj = pBSwordArenaRewardInfo4;
				}
				((PBSwordArenaRewardInfo)obj).current_credits = reader.ReadUInt32();
				break;
			case 5:
				if (obj == null)
				{
					PBSwordArenaRewardInfo pBSwordArenaRewardInfo5 = new PBSwordArenaRewardInfo();
					ProtoReader.NoteObject(pBSwordArenaRewardInfo5, reader);
					obj = pBSwordArenaRewardInfo5;
				}
				((PBSwordArenaRewardInfo)obj).best_rank = reader.ReadUInt32();
				break;
			default:
			{
				if (obj == null)
				{
					PBSwordArenaRewardInfo pBSwordArenaRewardInfo6 = new PBSwordArenaRewardInfo();
					ProtoReader.NoteObject(pBSwordArenaRewardInfo6, reader);
					obj = pBSwordArenaRewardInfo6;
				}
				// Field numbers outside 1 to 5 are stored as extension data and written back by
				// WritePBSwordArenaRewardInfo.
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
			}
		}
		// With no fields at all, a default PBSwordArenaRewardInfo is still created, registered and
		// returned.
		if (obj == null)
		{
			PBSwordArenaRewardInfo pBSwordArenaRewardInfo7 = new PBSwordArenaRewardInfo();
			ProtoReader.NoteObject(pBSwordArenaRewardInfo7, reader);
			obj = pBSwordArenaRewardInfo7;
		}
		return obj;
	}
}
