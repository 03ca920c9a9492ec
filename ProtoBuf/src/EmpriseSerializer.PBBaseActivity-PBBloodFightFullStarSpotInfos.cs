/*
 * Hand-written protobuf-net read and write routines for four message classes, held as members of a
 * TypeModel subclass. Each Write method first checks the object's exact type. It then writes only
 * the fields that hold non-default values, as header and payload pairs, and wraps each nested
 * message in a StartSubItem/EndSubItem pair around the child's own Write method. It ends by
 * writing out any stored extension data. Each Read method loops over field headers until the
 * reader returns zero and dispatches on the field number. It creates and registers its target
 * instance on the first field that arrives and routes unknown numbers into extension data, so each
 * Write/Read pair must agree on every field number and wire type.
 */
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes only the body of a PBBaseActivity, in ascending field-number order; the nested writes
	/// in WritePBBaseWarrior show that the caller supplies the enclosing header and sub-item
	/// framing.
	/// </summary>
	protected static void WritePBBaseActivity(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		// This compares the exact runtime type rather than using an is-check, so a derived
		// instance goes to ThrowUnexpectedSubtype instead of being written with only the base
		// fields; a null obj fails at GetType with a NullReferenceException.
		if (obj.GetType() != typeof(global::data.PBBaseActivity))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBaseActivity), obj.GetType());
		}
		global::data.PBBaseActivity pBBaseActivity = obj as global::data.PBBaseActivity;
		string name = pBBaseActivity.name;
		// Null and empty strings are both omitted, so the wire cannot tell them apart, and a
		// reader leaves the field as a new PBBaseActivity initialises it.
		if (name != null && !(name == ""))
		{
			// Wire type String is the length-delimited type, so WriteString puts the UTF-8 byte
			// count before the bytes; "abc" costs the header, one length byte and three data
			// bytes.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(name, writer);
		}
		string desc = pBBaseActivity.desc;
		if (desc != null && !(desc == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(desc, writer);
		}
		string relocate = pBBaseActivity.relocate;
		if (relocate != null && !(relocate == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(relocate, writer);
		}
		uint begin_timestamp = pBBaseActivity.begin_timestamp;
		// Zero is treated as unset and not written, so a begin_timestamp of 0 and a missing field
		// 11 read back the same way.
		if (begin_timestamp != 0u)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(begin_timestamp, writer);
		}
		uint end_timestamp = pBBaseActivity.end_timestamp;
		if (end_timestamp != 0u)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(end_timestamp, writer);
		}
		uint close_timestamp = pBBaseActivity.close_timestamp;
		if (close_timestamp != 0u)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(close_timestamp, writer);
		}
		string begin_notice = pBBaseActivity.begin_notice;
		if (begin_notice != null && !(begin_notice == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(begin_notice, writer);
		}
		string end_notice = pBBaseActivity.end_notice;
		if (end_notice != null && !(end_notice == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(end_notice, writer);
		}
		bool begin_noticed = pBBaseActivity.begin_noticed;
		// Booleans are written only when true, so false never appears on the wire for field 31.
		if (begin_noticed)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(begin_noticed, writer);
		}
		bool end_noticed = pBBaseActivity.end_noticed;
		if (end_noticed)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(end_noticed, writer);
		}
		string mail_title = pBBaseActivity.mail_title;
		if (mail_title != null && !(mail_title == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(mail_title, writer);
		}
		// Fields that an earlier read stored as extension data are written after the known ones,
		// so unknown fields survive a read and write round trip through this class.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)pBBaseActivity, writer);
	}

	/// <summary>
	/// Reads until ReadFieldHeader returns zero, which marks the end of the input or of the current
	/// sub-item. obj may be an existing instance to fill; when it is null, one is created on the
	/// first field or after the loop, so every path returns a non-null PBBaseActivity.
	/// </summary>
	protected static object ReadPBBaseActivity(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The null check is repeated in every case, so whichever field arrives first
				// allocates the object, and NoteObject records it with the reader immediately
				// after creation.
				if (obj == null)
				{
					obj = new global::data.PBBaseActivity();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				object obj2 = obj;
				string text = reader.ReadString();
				// A null result from ReadString leaves any value already on the object unchanged
				// instead of overwriting it with null.
				if (text != null)
				{
					((global::data.PBBaseActivity)obj2).name = text;
				}
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseActivity();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				object obj3 = obj;
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					((global::data.PBBaseActivity)obj3).desc = text2;
				}
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseActivity();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				object obj4 = obj;
				string text3 = reader.ReadString();
				if (text3 != null)
				{
					((global::data.PBBaseActivity)obj4).relocate = text3;
				}
				break;
			}
			// Scalar cases assign without any check, so if field 11 appears twice the later value
			// overwrites the earlier one and the last occurrence wins.
			case 11:
				if (obj == null)
				{
					obj = new global::data.PBBaseActivity();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBBaseActivity)obj).begin_timestamp = reader.ReadUInt32();
				break;
			case 12:
				if (obj == null)
				{
					obj = new global::data.PBBaseActivity();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBBaseActivity)obj).end_timestamp = reader.ReadUInt32();
				break;
			case 13:
				if (obj == null)
				{
					obj = new global::data.PBBaseActivity();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBBaseActivity)obj).close_timestamp = reader.ReadUInt32();
				break;
			case 21:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseActivity();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				object obj5 = obj;
				string text4 = reader.ReadString();
				if (text4 != null)
				{
					((global::data.PBBaseActivity)obj5).begin_notice = text4;
				}
				break;
			}
			case 22:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseActivity();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				object obj6 = obj;
				string text5 = reader.ReadString();
				if (text5 != null)
				{
					((global::data.PBBaseActivity)obj6).end_notice = text5;
				}
				break;
			}
			// ReadBoolean decodes a varint; because the writer skips false, a field-31 header
			// normally arrives only with true.
			case 31:
				if (obj == null)
				{
					obj = new global::data.PBBaseActivity();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBBaseActivity)obj).begin_noticed = reader.ReadBoolean();
				break;
			case 32:
				if (obj == null)
				{
					obj = new global::data.PBBaseActivity();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBBaseActivity)obj).end_noticed = reader.ReadBoolean();
				break;
			case 41:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseActivity();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				object obj7 = obj;
				string text6 = reader.ReadString();
				if (text6 != null)
				{
					((global::data.PBBaseActivity)obj7).mail_title = text6;
				}
				break;
			}
			// Field numbers with no case, such as 4 or 14, are passed to AppendExtensionData,
			// which keeps them on the object so that WritePBBaseActivity can write them back out.
			default:
				if (obj == null)
				{
					obj = new global::data.PBBaseActivity();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				break;
			}
		}
		// An empty message yields no headers, so the loop body never runs; this block still
		// returns a fresh instance instead of null.
		if (obj == null)
		{
			obj = new global::data.PBBaseActivity();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes a PBBaseWarrior, whose fields mix scalars, repeated nested messages, single nested
	/// messages and a repeated uint list. A repeated field writes one header per element, so a null
	/// list and an empty list both write nothing.
	/// </summary>
	protected static void WritePBBaseWarrior(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::data.PBBaseWarrior))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBaseWarrior), obj.GetType());
		}
		global::data.PBBaseWarrior pBBaseWarrior = obj as global::data.PBBaseWarrior;
		uint template_id = pBBaseWarrior.template_id;
		if (template_id != 0u)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(template_id, writer);
		}
		List<global::data.PBWarriorStringProp> list = pBBaseWarrior.string_props;
		if (list != null)
		{
			List<global::data.PBWarriorStringProp> list2 = list;
			foreach (global::data.PBWarriorStringProp pBWarriorStringProp in list2)
			{
				// Each element is framed as a length-delimited sub-message. The header announces
				// wire type String, StartSubItem opens the length-prefixed region, the element's
				// Write method fills it, and EndSubItem closes it using the token from the
				// matching StartSubItem. Without EndSubItem, every later field would be written
				// inside that element.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(pBWarriorStringProp, writer);
				global::EmpriseSerializer.WritePBWarriorStringProp(pBWarriorStringProp, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<global::data.PBWarriorIntProp> list3 = pBBaseWarrior.int_props;
		if (list3 != null)
		{
			List<global::data.PBWarriorIntProp> list4 = list3;
			foreach (global::data.PBWarriorIntProp pBWarriorIntProp in list4)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(pBWarriorIntProp, writer);
				global::EmpriseSerializer.WritePBWarriorIntProp(pBWarriorIntProp, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
			}
		}
		// A single nested message is written once, and only when present; a null equip_slots
		// writes no field 200 at all.
		global::data.PBEquipsSlots equip_slots = pBBaseWarrior.equip_slots;
		if (equip_slots != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(200, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(equip_slots, writer);
			global::EmpriseSerializer.WritePBEquipsSlots(equip_slots, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
		}
		global::data.PBSkillSlots skill_slots = pBBaseWarrior.skill_slots;
		if (skill_slots != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(300, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(skill_slots, writer);
			global::EmpriseSerializer.WritePBSkillSlots(skill_slots, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
		}
		// like_relations and hate_relations share an element type and a Write method, and only
		// their field numbers (400 and 501) tell them apart on the wire; the read switch uses the
		// same two numbers.
		List<global::data.PBWarriorRelation> like_relations = pBBaseWarrior.like_relations;
		if (like_relations != null)
		{
			List<global::data.PBWarriorRelation> list5 = like_relations;
			foreach (global::data.PBWarriorRelation pBWarriorRelation in list5)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(400, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(pBWarriorRelation, writer);
				global::EmpriseSerializer.WritePBWarriorRelation(pBWarriorRelation, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
			}
		}
		List<global::data.PBWarriorRelation> hate_relations = pBBaseWarrior.hate_relations;
		if (hate_relations != null)
		{
			List<global::data.PBWarriorRelation> list6 = hate_relations;
			foreach (global::data.PBWarriorRelation pBWarriorRelation2 in list6)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(501, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoWriter.StartSubItem(pBWarriorRelation2, writer);
				global::EmpriseSerializer.WritePBWarriorRelation(pBWarriorRelation2, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token6, writer);
			}
		}
		List<uint> karma = pBBaseWarrior.karma;
		if (karma != null)
		{
			// karma is written unpacked, with a field-600 varint header before each value, so [5,
			// 7] becomes two header and value pairs rather than one length-prefixed block.
			foreach (uint num in karma)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(600, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
			}
		}
		List<global::data.PBSkill> strategy_skills = pBBaseWarrior.strategy_skills;
		if (strategy_skills != null)
		{
			List<global::data.PBSkill> list7 = strategy_skills;
			foreach (global::data.PBSkill pBSkill in list7)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(700, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoWriter.StartSubItem(pBSkill, writer);
				global::EmpriseSerializer.WritePBSkill(pBSkill, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token7, writer);
			}
		}
		global::data.PBMeridians meridians = pBBaseWarrior.meridians;
		if (meridians != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(800, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoWriter.StartSubItem(meridians, writer);
			global::EmpriseSerializer.WritePBMeridians(meridians, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token8, writer);
		}
		// Zero is the omitted default for social_status and quality, in the same way as for
		// template_id.
		uint social_status = pBBaseWarrior.social_status;
		if (social_status != 0u)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(900, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(social_status, writer);
		}
		uint quality = pBBaseWarrior.quality;
		if (quality != 0u)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(901, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(quality, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)pBBaseWarrior, writer);
	}

	/// <summary>
	/// Repeated-field cases consume all consecutive occurrences of their field number in one visit.
	/// Nested-message cases place the child read between StartSubItem and EndSubItem so the child
	/// stops at its own length prefix and control returns to this loop.
	/// </summary>
	protected static object ReadPBBaseWarrior(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBBaseWarrior)obj).template_id = reader.ReadUInt32();
				break;
			case 100:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				List<global::data.PBWarriorStringProp> list = ((global::data.PBBaseWarrior)obj).string_props;
				if (list == null)
				{
					list = new List<global::data.PBWarriorStringProp>();
				}
				// The field number is saved so that TryReadFieldHeader continues only while the
				// next header has that number; any other header is left for the outer
				// ReadFieldHeader. Three adjacent field-100 entries are therefore read in a single
				// pass through this case.
				int field = reader.FieldNumber;
				do
				{
					List<global::data.PBWarriorStringProp> list2 = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each element is read with a null target, so every entry gets its own
					// PBWarriorStringProp instead of being merged into the previous one.
					global::data.PBWarriorStringProp pBWarriorStringProp = (global::data.PBWarriorStringProp)global::EmpriseSerializer.ReadPBWarriorStringProp(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list2.Add(pBWarriorStringProp);
				}
				while (reader.TryReadFieldHeader(field));
				break;
			}
			case 101:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				List<global::data.PBWarriorIntProp> list3 = ((global::data.PBBaseWarrior)obj).int_props;
				if (list3 == null)
				{
					list3 = new List<global::data.PBWarriorIntProp>();
				}
				int field2 = reader.FieldNumber;
				do
				{
					List<global::data.PBWarriorIntProp> list4 = list3;
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::data.PBWarriorIntProp pBWarriorIntProp = (global::data.PBWarriorIntProp)global::EmpriseSerializer.ReadPBWarriorIntProp(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
					list4.Add(pBWarriorIntProp);
				}
				while (reader.TryReadFieldHeader(field2));
				break;
			}
			case 200:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				object obj2 = obj;
				// Unlike list elements, the existing equip_slots is passed as the target instance
				// rather than null.
				global::data.PBEquipsSlots pBEquipsSlots = ((global::data.PBBaseWarrior)obj).equip_slots;
				global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				global::data.PBEquipsSlots pBEquipsSlots2 = (global::data.PBEquipsSlots)global::EmpriseSerializer.ReadPBEquipsSlots(pBEquipsSlots, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
				// Only a non-null result is stored, so the field is never cleared here.
				if (pBEquipsSlots2 != null)
				{
					((global::data.PBBaseWarrior)obj2).equip_slots = pBEquipsSlots2;
				}
				break;
			}
			case 300:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				object obj3 = obj;
				global::data.PBSkillSlots pBSkillSlots = ((global::data.PBBaseWarrior)obj).skill_slots;
				global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				global::data.PBSkillSlots pBSkillSlots2 = (global::data.PBSkillSlots)global::EmpriseSerializer.ReadPBSkillSlots(pBSkillSlots, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
				if (pBSkillSlots2 != null)
				{
					((global::data.PBBaseWarrior)obj3).skill_slots = pBSkillSlots2;
				}
				break;
			}
			case 400:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				List<global::data.PBWarriorRelation> list5 = ((global::data.PBBaseWarrior)obj).like_relations;
				if (list5 == null)
				{
					list5 = new List<global::data.PBWarriorRelation>();
				}
				int field3 = reader.FieldNumber;
				do
				{
					List<global::data.PBWarriorRelation> list6 = list5;
					global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::data.PBWarriorRelation pBWarriorRelation = (global::data.PBWarriorRelation)global::EmpriseSerializer.ReadPBWarriorRelation(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token5, reader);
					list6.Add(pBWarriorRelation);
				}
				while (reader.TryReadFieldHeader(field3));
				break;
			}
			case 501:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				List<global::data.PBWarriorRelation> list7 = ((global::data.PBBaseWarrior)obj).hate_relations;
				if (list7 == null)
				{
					list7 = new List<global::data.PBWarriorRelation>();
				}
				int field4 = reader.FieldNumber;
				do
				{
					List<global::data.PBWarriorRelation> list8 = list7;
					global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::data.PBWarriorRelation pBWarriorRelation2 = (global::data.PBWarriorRelation)global::EmpriseSerializer.ReadPBWarriorRelation(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token6, reader);
					list8.Add(pBWarriorRelation2);
				}
				while (reader.TryReadFieldHeader(field4));
				break;
			}
			case 600:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				List<uint> list9 = ((global::data.PBBaseWarrior)obj).karma;
				if (list9 == null)
				{
					list9 = new List<uint>();
				}
				// Repeated uints are accepted in two layouts. Unpacked means one varint per
				// header. Packed means one length-delimited block of back-to-back varints. The
				// wire type of the current header selects the layout, so input in either form is
				// read even though the writer above produces only the unpacked form.
				if (reader.WireType != global::ProtoBuf.WireType.String)
				{
					int field5 = reader.FieldNumber;
					do
					{
						list9.Add(reader.ReadUInt32());
					}
					while (reader.TryReadFieldHeader(field5));
				}
				else
				{
					// StartSubItem reads the block length, and HasSubValue keeps returning true
					// until that many bytes have been consumed. For a two-byte block holding 5 and
					// 7 the loop runs twice, and EndSubItem then returns the reader to the
					// enclosing message.
					global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
					{
						list9.Add(reader.ReadUInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token7, reader);
				}
				break;
			}
			case 700:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				List<global::data.PBSkill> list10 = ((global::data.PBBaseWarrior)obj).strategy_skills;
				if (list10 == null)
				{
					list10 = new List<global::data.PBSkill>();
				}
				int field6 = reader.FieldNumber;
				do
				{
					List<global::data.PBSkill> list11 = list10;
					global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::data.PBSkill pBSkill = (global::data.PBSkill)global::EmpriseSerializer.ReadPBSkill(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token8, reader);
					list11.Add(pBSkill);
				}
				while (reader.TryReadFieldHeader(field6));
				break;
			}
			case 800:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				object obj4 = obj;
				global::data.PBMeridians pBMeridians = ((global::data.PBBaseWarrior)obj).meridians;
				global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				global::data.PBMeridians pBMeridians2 = (global::data.PBMeridians)global::EmpriseSerializer.ReadPBMeridians(pBMeridians, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(token9, reader);
				if (pBMeridians2 != null)
				{
					((global::data.PBBaseWarrior)obj4).meridians = pBMeridians2;
				}
				break;
			}
			case 900:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBBaseWarrior)obj).social_status = reader.ReadUInt32();
				break;
			}
			case 901:
			{
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBBaseWarrior)obj).quality = reader.ReadUInt32();
				break;
			}
			// This also handles numbers that fall between known fields, such as 500, which is not
			// one of the relation fields (400 and 501).
			default:
				if (obj == null)
				{
					obj = new global::data.PBBaseWarrior();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			obj = new global::data.PBBaseWarrior();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes the buff record: two scalar varints, then the buffs list unpacked under field 3, then
	/// any stored extension data.
	/// </summary>
	protected static void WritePBBloodFightBuffInfos(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::data.PBBloodFightBuffInfos))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBloodFightBuffInfos), obj.GetType());
		}
		global::data.PBBloodFightBuffInfos pBBloodFightBuffInfos = obj as global::data.PBBloodFightBuffInfos;
		uint init_buff_prop_id = pBBloodFightBuffInfos.init_buff_prop_id;
		if (init_buff_prop_id != 0u)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(init_buff_prop_id, writer);
		}
		uint init_buff_value = pBBloodFightBuffInfos.init_buff_value;
		if (init_buff_value != 0u)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(init_buff_value, writer);
		}
		// A null buffs list and an empty one both write no field 3, so the two cannot be told
		// apart on the wire.
		List<uint> buffs = pBBloodFightBuffInfos.buffs;
		if (buffs != null)
		{
			foreach (uint num in buffs)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)pBBloodFightBuffInfos, writer);
	}

	/// <summary>
	/// Mirrors WritePBBloodFightBuffInfos. Fields 1 and 2 overwrite their uints, field 3 goes
	/// through the packed-or-unpacked list reader, and any other number becomes extension data.
	/// </summary>
	protected static object ReadPBBloodFightBuffInfos(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					obj = new global::data.PBBloodFightBuffInfos();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBBloodFightBuffInfos)obj).init_buff_prop_id = reader.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					obj = new global::data.PBBloodFightBuffInfos();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBBloodFightBuffInfos)obj).init_buff_value = reader.ReadUInt32();
				break;
			case 3:
			{
				if (obj == null)
				{
					obj = new global::data.PBBloodFightBuffInfos();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				List<uint> list = ((global::data.PBBloodFightBuffInfos)obj).buffs;
				if (list == null)
				{
					list = new List<uint>();
				}
				// Example: unpacked input with three field-3 headers holding 4, 9 and 9 stays in
				// the do-while for all three, and the duplicate 9 is added as a separate entry.
				if (reader.WireType != global::ProtoBuf.WireType.String)
				{
					int field = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadUInt32());
					}
					while (reader.TryReadFieldHeader(field));
				}
				else
				{
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
					{
						list.Add(reader.ReadUInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
				break;
			}
			default:
				if (obj == null)
				{
					obj = new global::data.PBBloodFightBuffInfos();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			obj = new global::data.PBBloodFightBuffInfos();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes the full-star spot record: spot values unpacked under field 1, then is_four_card
	/// under field 2 only when it is true.
	/// </summary>
	protected static void WritePBBloodFightFullStarSpotInfos(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::data.PBBloodFightFullStarSpotInfos))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBloodFightFullStarSpotInfos), obj.GetType());
		}
		global::data.PBBloodFightFullStarSpotInfos pBBloodFightFullStarSpotInfos = obj as global::data.PBBloodFightFullStarSpotInfos;
		List<uint> list = pBBloodFightFullStarSpotInfos.spot;
		if (list != null)
		{
			foreach (uint num in list)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
			}
		}
		bool is_four_card = pBBloodFightFullStarSpotInfos.is_four_card;
		if (is_four_card)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(is_four_card, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)pBBloodFightFullStarSpotInfos, writer);
	}

	/// <summary>
	/// Uses the same dispatch as the other Read methods, written as nested ifs instead of a switch:
	/// field 1 takes the list branch, field 2 the boolean, and any other number the extension-data
	/// branch.
	/// </summary>
	protected static object ReadPBBloodFightFullStarSpotInfos(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						obj = new global::data.PBBloodFightFullStarSpotInfos();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new global::data.PBBloodFightFullStarSpotInfos();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((global::data.PBBloodFightFullStarSpotInfos)obj).is_four_card = reader.ReadBoolean();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new global::data.PBBloodFightFullStarSpotInfos();
					global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				List<uint> list = ((global::data.PBBloodFightFullStarSpotInfos)obj).spot;
				if (list == null)
				{
					list = new List<uint>();
				}
				// Uses the same packed-or-unpacked split as the karma and buffs cases, keyed on
				// whether the current header carries wire type String.
				if (reader.WireType != global::ProtoBuf.WireType.String)
				{
					int field = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadUInt32());
					}
					while (reader.TryReadFieldHeader(field));
				}
				else
				{
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
					{
						list.Add(reader.ReadUInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
			}
		}
		// obj is still null here only when no field at all was read, or when the caller passed
		// none and the message was empty.
		if (obj == null)
		{
			obj = new global::data.PBBloodFightFullStarSpotInfos();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
}
