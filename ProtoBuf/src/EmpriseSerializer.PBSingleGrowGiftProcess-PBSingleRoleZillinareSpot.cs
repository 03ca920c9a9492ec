/*
 * Reads and writes a family of message types with protobuf-net's ProtoReader and ProtoWriter, as
 * part of a TypeModel. Each writer emits the scalar fields that are non-zero as varints and the
 * nested messages as length-prefixed sub-items, in field-number order, and then emits any stored
 * extension data. Each reader loops over field headers, creates its target object the first time
 * it needs one, and stores unknown fields as extension data. Nesting passes through the per-type
 * methods: Info calls Spot, FightRoleCD and PBHero, Infos calls RollTimes and Info, and BeatBackDB
 * calls BeatBack. Every reader returns a non-null object, even when the message is empty.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// Fills obj from the reader's current message, or builds a new PBSingleGrowGiftProcess when
	/// obj is null. Field 1 goes to type and field 2 goes to last_template_id. When a field number
	/// repeats, the later value overwrites the earlier one.
	/// </summary>
	protected static object ReadPBSingleGrowGiftProcess(object obj, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, and that ends
		// the loop. Inside a nested message it stops at the sub-item boundary set by the caller's
		// StartSubItem.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The object is created lazily, on the first field, so a caller that passes in an
				// existing instance has its fields merged into that instance rather than replaced.
				if (obj == null)
				{
					data.PBSingleGrowGiftProcess pBSingleGrowGiftProcess = new data.PBSingleGrowGiftProcess();
					// NoteObject registers the new instance with the reader, for protobuf-net's
					// reference tracking. It runs before any field is assigned.
					ProtoReader.NoteObject(pBSingleGrowGiftProcess, reader);
					obj = pBSingleGrowGiftProcess;
				}
				((data.PBSingleGrowGiftProcess)obj).type = reader.ReadUInt32();
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					data.PBSingleGrowGiftProcess pBSingleGrowGiftProcess2 = new data.PBSingleGrowGiftProcess();
					ProtoReader.NoteObject(pBSingleGrowGiftProcess2, reader);
					obj = pBSingleGrowGiftProcess2;
				}
				((data.PBSingleGrowGiftProcess)obj).last_template_id = reader.ReadUInt32();
				continue;
			}
			}
			// Only field numbers that no case handles reach this point. Each case ends with
			// continue, which skips this block.
			if (obj == null)
			{
				data.PBSingleGrowGiftProcess pBSingleGrowGiftProcess3 = new data.PBSingleGrowGiftProcess();
				ProtoReader.NoteObject(pBSingleGrowGiftProcess3, reader);
				obj = pBSingleGrowGiftProcess3;
			}
			// AppendExtensionData reads the unknown field and keeps it on the IExtensible object.
			// The matching writer emits it again after the known fields, so unknown data survives
			// a read followed by a write.
			reader.AppendExtensionData((IExtensible)obj);
		}
		// This covers a message with no fields at all, such as a zero-length sub-item. Without it
		// the method would return null and the callers' casts would hand null to their lists.
		if (obj == null)
		{
			data.PBSingleGrowGiftProcess pBSingleGrowGiftProcess4 = new data.PBSingleGrowGiftProcess();
			ProtoReader.NoteObject(pBSingleGrowGiftProcess4, reader);
			obj = pBSingleGrowGiftProcess4;
		}
		return obj;
	}
	/// <summary>
	/// Writes role_id as field 1 and timestamp as field 2. A value of 0 is skipped entirely, so
	/// reading it back leaves the field at whatever value the new object starts with.
	/// </summary>
	protected static void WritePBSingleRoleZillinareFightRoleCD(object obj, ProtoWriter writer)
	{
		// The type must match exactly. A subclass makes ThrowUnexpectedSubtype throw, so fields
		// the subclass adds are not silently dropped.
		if (obj.GetType() != typeof(data.PBSingleRoleZillinareFightRoleCD))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleRoleZillinareFightRoleCD), obj.GetType());
		}
		data.PBSingleRoleZillinareFightRoleCD pBSingleRoleZillinareFightRoleCD = obj as data.PBSingleRoleZillinareFightRoleCD;
		uint num = pBSingleRoleZillinareFightRoleCD.role_id;
		// Example: role_id 300 is written as the header byte 0x08 (field 1 shifted left 3, wire
		// type 0), followed by the varint bytes 0xAC 0x02.
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num, writer);
		}
		uint num2 = pBSingleRoleZillinareFightRoleCD.timestamp;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num2, writer);
		}
		// Unknown fields kept by the reader are written last, after the known fields.
		ProtoWriter.AppendExtensionData(pBSingleRoleZillinareFightRoleCD, writer);
	}
	/// <summary>
	/// Builds or fills a PBSingleRoleZillinareFightRoleCD. This reader is called once per element
	/// for field 9 of PBSingleRoleZillinareInfo, and each call receives null, so every element is a
	/// fresh object.
	/// </summary>
	protected static object ReadPBSingleRoleZillinareFightRoleCD(object obj, ProtoReader reader)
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
					data.PBSingleRoleZillinareFightRoleCD pBSingleRoleZillinareFightRoleCD = new data.PBSingleRoleZillinareFightRoleCD();
					ProtoReader.NoteObject(pBSingleRoleZillinareFightRoleCD, reader);
					obj = pBSingleRoleZillinareFightRoleCD;
				}
				((data.PBSingleRoleZillinareFightRoleCD)obj).role_id = reader.ReadUInt32();
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareFightRoleCD pBSingleRoleZillinareFightRoleCD2 = new data.PBSingleRoleZillinareFightRoleCD();
					ProtoReader.NoteObject(pBSingleRoleZillinareFightRoleCD2, reader);
					obj = pBSingleRoleZillinareFightRoleCD2;
				}
				((data.PBSingleRoleZillinareFightRoleCD)obj).timestamp = reader.ReadUInt32();
				continue;
			}
			}
			if (obj == null)
			{
				data.PBSingleRoleZillinareFightRoleCD pBSingleRoleZillinareFightRoleCD3 = new data.PBSingleRoleZillinareFightRoleCD();
				ProtoReader.NoteObject(pBSingleRoleZillinareFightRoleCD3, reader);
				obj = pBSingleRoleZillinareFightRoleCD3;
			}
			// A field other than 1 or 2 is kept as extension data rather than skipped.
			reader.AppendExtensionData((IExtensible)obj);
		}
		// When the message is empty, an empty instance is returned, so a list element is never
		// null.
		if (obj == null)
		{
			data.PBSingleRoleZillinareFightRoleCD pBSingleRoleZillinareFightRoleCD4 = new data.PBSingleRoleZillinareFightRoleCD();
			ProtoReader.NoteObject(pBSingleRoleZillinareFightRoleCD4, reader);
			obj = pBSingleRoleZillinareFightRoleCD4;
		}
		return obj;
	}
	/// <summary>
	/// Writes one PBSingleRoleZillinareInfo. Five uint fields, treasure_change_loot and the nested
	/// hero and list fields are interleaved in field-number order 1 to 9.
	/// </summary>
	protected static void WritePBSingleRoleZillinareInfo(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(data.PBSingleRoleZillinareInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleRoleZillinareInfo), obj.GetType());
		}
		data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo = obj as data.PBSingleRoleZillinareInfo;
		uint num = pBSingleRoleZillinareInfo.id;
		// Fields 1 to 5 and field 7 follow the same rule: the header and value are written only
		// when the value is non-zero.
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num, writer);
		}
		uint num2 = pBSingleRoleZillinareInfo.pos;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num2, writer);
		}
		uint num3 = pBSingleRoleZillinareInfo.refresh_timestamp;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num3, writer);
		}
		uint num4 = pBSingleRoleZillinareInfo.status;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num4, writer);
		}
		uint num5 = pBSingleRoleZillinareInfo.change_loot;
		if (num5 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num5, writer);
		}
		// Each spot becomes its own field-6 entry, so the list is encoded as repeated
		// length-delimited records rather than one packed block. A null list writes nothing. An
		// empty list also writes nothing, so on the wire it looks the same as null.
		global::System.Collections.Generic.List<data.PBSingleRoleZillinareSpot> list = pBSingleRoleZillinareInfo.spots;
		if (list != null)
		{
			global::System.Collections.Generic.List<data.PBSingleRoleZillinareSpot> list2 = list;
			foreach (data.PBSingleRoleZillinareSpot item in list2)
			{
				// WireType.String marks a length-delimited field. For example, the field-6 header
				// byte is (6 << 3) | 2 = 0x32.
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested write so that the writer can fill
				// in the length prefix of the sub-message. Each token must be ended in the same
				// order it was started.
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				WritePBSingleRoleZillinareSpot(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		uint num6 = pBSingleRoleZillinareInfo.treasure_change_loot;
		if (num6 != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num6, writer);
		}
		// Hero is written only when present. Its contents come from WritePBHero, which sits
		// elsewhere in this partial class.
		data.PBHero hero = pBSingleRoleZillinareInfo.hero;
		if (hero != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(hero, writer);
			WritePBHero(hero, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
		// Role cooldown entries are written the same way as the spots, as one length-delimited
		// field-9 record per element.
		global::System.Collections.Generic.List<data.PBSingleRoleZillinareFightRoleCD> list3 = pBSingleRoleZillinareInfo.role_cd;
		if (list3 != null)
		{
			global::System.Collections.Generic.List<data.PBSingleRoleZillinareFightRoleCD> list4 = list3;
			foreach (data.PBSingleRoleZillinareFightRoleCD item2 in list4)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				SubItemToken token3 = ProtoWriter.StartSubItem(item2, writer);
				WritePBSingleRoleZillinareFightRoleCD(item2, writer);
				ProtoWriter.EndSubItem(token3, writer);
			}
		}
		ProtoWriter.AppendExtensionData(pBSingleRoleZillinareInfo, writer);
	}
	/// <summary>
	/// Reads a PBSingleRoleZillinareInfo. Scalar fields are assigned directly, list fields are read
	/// element by element, and field 8 merges into the existing hero.
	/// </summary>
	protected static object ReadPBSingleRoleZillinareInfo(object obj, ProtoReader reader)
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
					data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo = new data.PBSingleRoleZillinareInfo();
					ProtoReader.NoteObject(pBSingleRoleZillinareInfo, reader);
					obj = pBSingleRoleZillinareInfo;
				}
				((data.PBSingleRoleZillinareInfo)obj).id = reader.ReadUInt32();
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo2 = new data.PBSingleRoleZillinareInfo();
					ProtoReader.NoteObject(pBSingleRoleZillinareInfo2, reader);
					obj = pBSingleRoleZillinareInfo2;
				}
				((data.PBSingleRoleZillinareInfo)obj).pos = reader.ReadUInt32();
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo3 = new data.PBSingleRoleZillinareInfo();
					ProtoReader.NoteObject(pBSingleRoleZillinareInfo3, reader);
					obj = pBSingleRoleZillinareInfo3;
				}
				((data.PBSingleRoleZillinareInfo)obj).refresh_timestamp = reader.ReadUInt32();
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo4 = new data.PBSingleRoleZillinareInfo();
					ProtoReader.NoteObject(pBSingleRoleZillinareInfo4, reader);
					obj = pBSingleRoleZillinareInfo4;
				}
				((data.PBSingleRoleZillinareInfo)obj).status = reader.ReadUInt32();
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo5 = new data.PBSingleRoleZillinareInfo();
					ProtoReader.NoteObject(pBSingleRoleZillinareInfo5, reader);
					obj = pBSingleRoleZillinareInfo5;
				}
				((data.PBSingleRoleZillinareInfo)obj).change_loot = reader.ReadUInt32();
				continue;
			}
			case 6:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo6 = new data.PBSingleRoleZillinareInfo();
					ProtoReader.NoteObject(pBSingleRoleZillinareInfo6, reader);
					obj = pBSingleRoleZillinareInfo6;
				}
				// Starts from the spots list already on the object. If that list is null, a new
				// local list is created; this code does not assign it back to the field.
				global::System.Collections.Generic.List<data.PBSingleRoleZillinareSpot> list = ((data.PBSingleRoleZillinareInfo)obj).spots;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<data.PBSingleRoleZillinareSpot>();
				}
				// The current field number is saved so that the loop below can consume a run of
				// consecutive field-6 headers in one pass.
				int fieldNumber = reader.FieldNumber;
				// Each pass opens a sub-item, reads one spot with a null target, closes the
				// sub-item and adds the spot. TryReadFieldHeader moves past the next header only
				// if it is field 6 again. Otherwise it leaves that header for the outer loop, and
				// any later field-6 entries re-enter this case.
				do
				{
					global::System.Collections.Generic.List<data.PBSingleRoleZillinareSpot> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					data.PBSingleRoleZillinareSpot item = (data.PBSingleRoleZillinareSpot)ReadPBSingleRoleZillinareSpot(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 7:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo7 = new data.PBSingleRoleZillinareInfo();
					ProtoReader.NoteObject(pBSingleRoleZillinareInfo7, reader);
					obj = pBSingleRoleZillinareInfo7;
				}
				((data.PBSingleRoleZillinareInfo)obj).treasure_change_loot = reader.ReadUInt32();
				continue;
			}
			case 8:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo8 = new data.PBSingleRoleZillinareInfo();
					ProtoReader.NoteObject(pBSingleRoleZillinareInfo8, reader);
					obj = pBSingleRoleZillinareInfo8;
				}
				// obj2 holds the same reference as obj and is used for the assignment after the
				// nested read.
				object obj2 = obj;
				data.PBHero hero = ((data.PBSingleRoleZillinareInfo)obj).hero;
				SubItemToken token2 = ProtoReader.StartSubItem(reader);
				// The current hero, which may be null, is passed in, so ReadPBHero either fills
				// that existing instance or creates one.
				data.PBHero pBHero = (data.PBHero)ReadPBHero(hero, reader);
				ProtoReader.EndSubItem(token2, reader);
				// The result is assigned only when it is non-null, so an existing hero is not
				// cleared by this step.
				if (pBHero != null)
				{
					((data.PBSingleRoleZillinareInfo)obj2).hero = pBHero;
				}
				continue;
			}
			case 9:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo9 = new data.PBSingleRoleZillinareInfo();
					ProtoReader.NoteObject(pBSingleRoleZillinareInfo9, reader);
					obj = pBSingleRoleZillinareInfo9;
				}
				// This uses the same pattern as field 6, but for role cooldown entries. The local
				// list is created only when the object's role_cd field is null.
				global::System.Collections.Generic.List<data.PBSingleRoleZillinareFightRoleCD> list3 = ((data.PBSingleRoleZillinareInfo)obj).role_cd;
				if (list3 == null)
				{
					list3 = new global::System.Collections.Generic.List<data.PBSingleRoleZillinareFightRoleCD>();
				}
				// Consecutive field-9 records are read in this one loop. Each record becomes a
				// separate PBSingleRoleZillinareFightRoleCD built from null.
				int fieldNumber2 = reader.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<data.PBSingleRoleZillinareFightRoleCD> list4 = list3;
					SubItemToken token3 = ProtoReader.StartSubItem(reader);
					data.PBSingleRoleZillinareFightRoleCD item = (data.PBSingleRoleZillinareFightRoleCD)ReadPBSingleRoleZillinareFightRoleCD(null, reader);
					ProtoReader.EndSubItem(token3, reader);
					list4.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber2));
				continue;
			}
			}
			if (obj == null)
			{
				data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo10 = new data.PBSingleRoleZillinareInfo();
				ProtoReader.NoteObject(pBSingleRoleZillinareInfo10, reader);
				obj = pBSingleRoleZillinareInfo10;
			}
			// Unknown fields on an Info are kept as extension data, which
			// WritePBSingleRoleZillinareInfo emits after field 9.
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo11 = new data.PBSingleRoleZillinareInfo();
			ProtoReader.NoteObject(pBSingleRoleZillinareInfo11, reader);
			obj = pBSingleRoleZillinareInfo11;
		}
		return obj;
	}
	/// <summary>
	/// Writes the container message: every roll_times entry as field 1, every info as field 2, then
	/// refresh_timestamp as field 3 when it is non-zero.
	/// </summary>
	protected static void WritePBSingleRoleZillinareInfos(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(data.PBSingleRoleZillinareInfos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleRoleZillinareInfos), obj.GetType());
		}
		data.PBSingleRoleZillinareInfos pBSingleRoleZillinareInfos = obj as data.PBSingleRoleZillinareInfos;
		// The lists are written in field order. Each element is a separate length-delimited
		// record, with its body produced by the per-type writer.
		global::System.Collections.Generic.List<data.PBSingleRoleZillinareRollTimes> list = pBSingleRoleZillinareInfos.roll_times;
		if (list != null)
		{
			global::System.Collections.Generic.List<data.PBSingleRoleZillinareRollTimes> list2 = list;
			foreach (data.PBSingleRoleZillinareRollTimes item in list2)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				WritePBSingleRoleZillinareRollTimes(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Each info is written through WritePBSingleRoleZillinareInfo, so a single entry can nest
		// spots, a hero and cooldown records.
		global::System.Collections.Generic.List<data.PBSingleRoleZillinareInfo> list3 = pBSingleRoleZillinareInfos.infos;
		if (list3 != null)
		{
			global::System.Collections.Generic.List<data.PBSingleRoleZillinareInfo> list4 = list3;
			foreach (data.PBSingleRoleZillinareInfo item2 in list4)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(item2, writer);
				WritePBSingleRoleZillinareInfo(item2, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		// A refresh_timestamp of 0 is omitted, in the same way as the other uint fields.
		uint num = pBSingleRoleZillinareInfos.refresh_timestamp;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num, writer);
		}
		ProtoWriter.AppendExtensionData(pBSingleRoleZillinareInfos, writer);
	}
	/// <summary>
	/// Reads the container message, the outermost level of the nested Info structure in this class.
	/// </summary>
	protected static object ReadPBSingleRoleZillinareInfos(object obj, ProtoReader reader)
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
					data.PBSingleRoleZillinareInfos pBSingleRoleZillinareInfos = new data.PBSingleRoleZillinareInfos();
					ProtoReader.NoteObject(pBSingleRoleZillinareInfos, reader);
					obj = pBSingleRoleZillinareInfos;
				}
				// Reads roll_times entries into the list taken from the object, or into a new
				// local list when that field is null.
				global::System.Collections.Generic.List<data.PBSingleRoleZillinareRollTimes> list = ((data.PBSingleRoleZillinareInfos)obj).roll_times;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<data.PBSingleRoleZillinareRollTimes>();
				}
				// Like field 6 in Info, consecutive field-1 headers are consumed by
				// TryReadFieldHeader inside this loop.
				int fieldNumber = reader.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<data.PBSingleRoleZillinareRollTimes> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					data.PBSingleRoleZillinareRollTimes item = (data.PBSingleRoleZillinareRollTimes)ReadPBSingleRoleZillinareRollTimes(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareInfos pBSingleRoleZillinareInfos2 = new data.PBSingleRoleZillinareInfos();
					ProtoReader.NoteObject(pBSingleRoleZillinareInfos2, reader);
					obj = pBSingleRoleZillinareInfos2;
				}
				// Each info element is read with ReadPBSingleRoleZillinareInfo from a null target,
				// so its own nested lists start from that method's lazily created object.
				global::System.Collections.Generic.List<data.PBSingleRoleZillinareInfo> list3 = ((data.PBSingleRoleZillinareInfos)obj).infos;
				if (list3 == null)
				{
					list3 = new global::System.Collections.Generic.List<data.PBSingleRoleZillinareInfo>();
				}
				// This saves field number 2 so that a run of info records is read in one pass.
				int fieldNumber2 = reader.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<data.PBSingleRoleZillinareInfo> list4 = list3;
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					data.PBSingleRoleZillinareInfo item2 = (data.PBSingleRoleZillinareInfo)ReadPBSingleRoleZillinareInfo(null, reader);
					ProtoReader.EndSubItem(token2, reader);
					list4.Add(item2);
				}
				while (reader.TryReadFieldHeader(fieldNumber2));
				continue;
			}
			// A repeated field 3 overwrites the earlier value, so the last timestamp read is the
			// one kept.
			case 3:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareInfos pBSingleRoleZillinareInfos3 = new data.PBSingleRoleZillinareInfos();
					ProtoReader.NoteObject(pBSingleRoleZillinareInfos3, reader);
					obj = pBSingleRoleZillinareInfos3;
				}
				((data.PBSingleRoleZillinareInfos)obj).refresh_timestamp = reader.ReadUInt32();
				continue;
			}
			}
			if (obj == null)
			{
				data.PBSingleRoleZillinareInfos pBSingleRoleZillinareInfos4 = new data.PBSingleRoleZillinareInfos();
				ProtoReader.NoteObject(pBSingleRoleZillinareInfos4, reader);
				obj = pBSingleRoleZillinareInfos4;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			data.PBSingleRoleZillinareInfos pBSingleRoleZillinareInfos5 = new data.PBSingleRoleZillinareInfos();
			ProtoReader.NoteObject(pBSingleRoleZillinareInfos5, reader);
			obj = pBSingleRoleZillinareInfos5;
		}
		return obj;
	}
	/// <summary>
	/// Writes role_id and timestamp as fields 1 and 2. It has the same shape and zero-skipping rule
	/// as the cooldown writer.
	/// </summary>
	protected static void WritePBSingleRoleZillinareRoleBeatBack(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(data.PBSingleRoleZillinareRoleBeatBack))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleRoleZillinareRoleBeatBack), obj.GetType());
		}
		data.PBSingleRoleZillinareRoleBeatBack pBSingleRoleZillinareRoleBeatBack = obj as data.PBSingleRoleZillinareRoleBeatBack;
		// The order is field 1, then field 2, then extension data. That order is also what the
		// reader expects, though the reader accepts fields in any order.
		uint num = pBSingleRoleZillinareRoleBeatBack.role_id;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num, writer);
		}
		uint num2 = pBSingleRoleZillinareRoleBeatBack.timestamp;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num2, writer);
		}
		ProtoWriter.AppendExtensionData(pBSingleRoleZillinareRoleBeatBack, writer);
	}
	/// <summary>
	/// Builds or fills a PBSingleRoleZillinareRoleBeatBack. Field 1 is role_id, field 2 is
	/// timestamp, and any other field becomes extension data.
	/// </summary>
	protected static object ReadPBSingleRoleZillinareRoleBeatBack(object obj, ProtoReader reader)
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
					data.PBSingleRoleZillinareRoleBeatBack pBSingleRoleZillinareRoleBeatBack = new data.PBSingleRoleZillinareRoleBeatBack();
					ProtoReader.NoteObject(pBSingleRoleZillinareRoleBeatBack, reader);
					obj = pBSingleRoleZillinareRoleBeatBack;
				}
				((data.PBSingleRoleZillinareRoleBeatBack)obj).role_id = reader.ReadUInt32();
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareRoleBeatBack pBSingleRoleZillinareRoleBeatBack2 = new data.PBSingleRoleZillinareRoleBeatBack();
					ProtoReader.NoteObject(pBSingleRoleZillinareRoleBeatBack2, reader);
					obj = pBSingleRoleZillinareRoleBeatBack2;
				}
				((data.PBSingleRoleZillinareRoleBeatBack)obj).timestamp = reader.ReadUInt32();
				continue;
			}
			}
			if (obj == null)
			{
				data.PBSingleRoleZillinareRoleBeatBack pBSingleRoleZillinareRoleBeatBack3 = new data.PBSingleRoleZillinareRoleBeatBack();
				ProtoReader.NoteObject(pBSingleRoleZillinareRoleBeatBack3, reader);
				obj = pBSingleRoleZillinareRoleBeatBack3;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			data.PBSingleRoleZillinareRoleBeatBack pBSingleRoleZillinareRoleBeatBack4 = new data.PBSingleRoleZillinareRoleBeatBack();
			ProtoReader.NoteObject(pBSingleRoleZillinareRoleBeatBack4, reader);
			obj = pBSingleRoleZillinareRoleBeatBack4;
		}
		return obj;
	}
	/// <summary>
	/// Writes a message whose only known field is the repeated beat_back_info list, as field 1.
	/// </summary>
	protected static void WritePBSingleRoleZillinareRoleBeatBackDB(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(data.PBSingleRoleZillinareRoleBeatBackDB))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleRoleZillinareRoleBeatBackDB), obj.GetType());
		}
		data.PBSingleRoleZillinareRoleBeatBackDB pBSingleRoleZillinareRoleBeatBackDB = obj as data.PBSingleRoleZillinareRoleBeatBackDB;
		// A null or empty list writes nothing for field 1, so only extension data, if any, remains
		// in the output.
		global::System.Collections.Generic.List<data.PBSingleRoleZillinareRoleBeatBack> list = pBSingleRoleZillinareRoleBeatBackDB.beat_back_info;
		if (list != null)
		{
			global::System.Collections.Generic.List<data.PBSingleRoleZillinareRoleBeatBack> list2 = list;
			foreach (data.PBSingleRoleZillinareRoleBeatBack item in list2)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				WritePBSingleRoleZillinareRoleBeatBack(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(pBSingleRoleZillinareRoleBeatBackDB, writer);
	}
	/// <summary>
	/// Reads the beat_back_info records. Each consecutive field-1 record is parsed by
	/// ReadPBSingleRoleZillinareRoleBeatBack.
	/// </summary>
	protected static object ReadPBSingleRoleZillinareRoleBeatBackDB(object obj, ProtoReader reader)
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
					data.PBSingleRoleZillinareRoleBeatBackDB pBSingleRoleZillinareRoleBeatBackDB = new data.PBSingleRoleZillinareRoleBeatBackDB();
					ProtoReader.NoteObject(pBSingleRoleZillinareRoleBeatBackDB, reader);
					obj = pBSingleRoleZillinareRoleBeatBackDB;
				}
				// The list comes from the object's field. When that field is null, a new local
				// list is used and is not assigned back here.
				global::System.Collections.Generic.List<data.PBSingleRoleZillinareRoleBeatBack> list = ((data.PBSingleRoleZillinareRoleBeatBackDB)obj).beat_back_info;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<data.PBSingleRoleZillinareRoleBeatBack>();
				}
				// Like the other repeated fields, consecutive field-1 records are read inside this
				// loop, and a non-consecutive record re-enters the case.
				int fieldNumber = reader.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<data.PBSingleRoleZillinareRoleBeatBack> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					data.PBSingleRoleZillinareRoleBeatBack item = (data.PBSingleRoleZillinareRoleBeatBack)ReadPBSingleRoleZillinareRoleBeatBack(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			}
			if (obj == null)
			{
				data.PBSingleRoleZillinareRoleBeatBackDB pBSingleRoleZillinareRoleBeatBackDB2 = new data.PBSingleRoleZillinareRoleBeatBackDB();
				ProtoReader.NoteObject(pBSingleRoleZillinareRoleBeatBackDB2, reader);
				obj = pBSingleRoleZillinareRoleBeatBackDB2;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			data.PBSingleRoleZillinareRoleBeatBackDB pBSingleRoleZillinareRoleBeatBackDB3 = new data.PBSingleRoleZillinareRoleBeatBackDB();
			ProtoReader.NoteObject(pBSingleRoleZillinareRoleBeatBackDB3, reader);
			obj = pBSingleRoleZillinareRoleBeatBackDB3;
		}
		return obj;
	}
	/// <summary>
	/// Writes equaliy_flag as field 1 and roll_times as field 2, both omitted when they are zero.
	/// </summary>
	protected static void WritePBSingleRoleZillinareRollTimes(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(data.PBSingleRoleZillinareRollTimes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleRoleZillinareRollTimes), obj.GetType());
		}
		data.PBSingleRoleZillinareRollTimes pBSingleRoleZillinareRollTimes = obj as data.PBSingleRoleZillinareRollTimes;
		// A flag value of 0 is not written, so the reader sees an absent field 1 and leaves
		// equaliy_flag at the new object's initial value.
		uint num = pBSingleRoleZillinareRollTimes.equaliy_flag;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num, writer);
		}
		uint num2 = pBSingleRoleZillinareRollTimes.roll_times;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num2, writer);
		}
		ProtoWriter.AppendExtensionData(pBSingleRoleZillinareRollTimes, writer);
	}
	/// <summary>
	/// Builds or fills a PBSingleRoleZillinareRollTimes. It is called with null for each field-1
	/// element of PBSingleRoleZillinareInfos.
	/// </summary>
	protected static object ReadPBSingleRoleZillinareRollTimes(object obj, ProtoReader reader)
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
					data.PBSingleRoleZillinareRollTimes pBSingleRoleZillinareRollTimes = new data.PBSingleRoleZillinareRollTimes();
					ProtoReader.NoteObject(pBSingleRoleZillinareRollTimes, reader);
					obj = pBSingleRoleZillinareRollTimes;
				}
				((data.PBSingleRoleZillinareRollTimes)obj).equaliy_flag = reader.ReadUInt32();
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareRollTimes pBSingleRoleZillinareRollTimes2 = new data.PBSingleRoleZillinareRollTimes();
					ProtoReader.NoteObject(pBSingleRoleZillinareRollTimes2, reader);
					obj = pBSingleRoleZillinareRollTimes2;
				}
				((data.PBSingleRoleZillinareRollTimes)obj).roll_times = reader.ReadUInt32();
				continue;
			}
			}
			if (obj == null)
			{
				data.PBSingleRoleZillinareRollTimes pBSingleRoleZillinareRollTimes3 = new data.PBSingleRoleZillinareRollTimes();
				ProtoReader.NoteObject(pBSingleRoleZillinareRollTimes3, reader);
				obj = pBSingleRoleZillinareRollTimes3;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			data.PBSingleRoleZillinareRollTimes pBSingleRoleZillinareRollTimes4 = new data.PBSingleRoleZillinareRollTimes();
			ProtoReader.NoteObject(pBSingleRoleZillinareRollTimes4, reader);
			obj = pBSingleRoleZillinareRollTimes4;
		}
		return obj;
	}
	/// <summary>
	/// Writes type as field 1 and id as field 2. WritePBSingleRoleZillinareInfo calls this inside a
	/// sub-item for each spot.
	/// </summary>
	protected static void WritePBSingleRoleZillinareSpot(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(data.PBSingleRoleZillinareSpot))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleRoleZillinareSpot), obj.GetType());
		}
		data.PBSingleRoleZillinareSpot pBSingleRoleZillinareSpot = obj as data.PBSingleRoleZillinareSpot;
		// Example: with type 0 and id 5, only the header byte 0x10 (field 2, wire type 0) and the
		// byte 0x05 are written.
		uint num = pBSingleRoleZillinareSpot.type;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num, writer);
		}
		uint num2 = pBSingleRoleZillinareSpot.id;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num2, writer);
		}
		ProtoWriter.AppendExtensionData(pBSingleRoleZillinareSpot, writer);
	}
	/// <summary>
	/// Builds or fills a PBSingleRoleZillinareSpot. Field 1 is type, field 2 is id, and anything
	/// else goes to extension data.
	/// </summary>
	protected static object ReadPBSingleRoleZillinareSpot(object obj, ProtoReader reader)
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
					data.PBSingleRoleZillinareSpot pBSingleRoleZillinareSpot = new data.PBSingleRoleZillinareSpot();
					ProtoReader.NoteObject(pBSingleRoleZillinareSpot, reader);
					obj = pBSingleRoleZillinareSpot;
				}
				((data.PBSingleRoleZillinareSpot)obj).type = reader.ReadUInt32();
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					data.PBSingleRoleZillinareSpot pBSingleRoleZillinareSpot2 = new data.PBSingleRoleZillinareSpot();
					ProtoReader.NoteObject(pBSingleRoleZillinareSpot2, reader);
					obj = pBSingleRoleZillinareSpot2;
				}
				((data.PBSingleRoleZillinareSpot)obj).id = reader.ReadUInt32();
				continue;
			}
			}
			if (obj == null)
			{
				data.PBSingleRoleZillinareSpot pBSingleRoleZillinareSpot3 = new data.PBSingleRoleZillinareSpot();
				ProtoReader.NoteObject(pBSingleRoleZillinareSpot3, reader);
				obj = pBSingleRoleZillinareSpot3;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		// A zero-length spot sub-item, such as one written with type and id both 0, produces an
		// empty spot here rather than null.
		if (obj == null)
		{
			data.PBSingleRoleZillinareSpot pBSingleRoleZillinareSpot4 = new data.PBSingleRoleZillinareSpot();
			ProtoReader.NoteObject(pBSingleRoleZillinareSpot4, reader);
			obj = pBSingleRoleZillinareSpot4;
		}
		return obj;
	}
}
