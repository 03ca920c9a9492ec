/*
 * Encodes and decodes a set of request messages in the protobuf wire format as static writer and
 * reader pairs on the partial type model. Each writer first demands the exact runtime type, then
 * emits scalar fields only when they differ from their defaults, nests PBUniqueId members as
 * length-delimited sub-items through WritePBUniqueId, and ends by appending stored extension data.
 * Each reader loops over field headers until ReadFieldHeader returns zero or less. It creates the
 * message lazily and registers it with NoteObject, sends known field numbers to members and keeps
 * unknown ones as extension data. A writer and its reader must agree on every field number and
 * wire type, or round trips lose or misplace values.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Serializes a message that has no members of its own, so the only possible output is
	/// extension data kept from an earlier read.
	/// </summary>
	protected static void WriteCGGetSwordArenaIntegralReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		// GetType requires a non-null value. The comparison is exact, so a subclass is rejected as
		// firmly as an unrelated type, and the later "as" cast can never produce null.
		if(value.GetType() != typeof(global::protocol.CGGetSwordArenaIntegralReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetSwordArenaIntegralReq), value.GetType()); }
		global::protocol.CGGetSwordArenaIntegralReq message = value as global::protocol.CGGetSwordArenaIntegralReq;
		// Writes back raw fields captured by the reader's default branch. With none stored, the
		// message occupies zero bytes inside its parent.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Accepts either an existing instance to merge into or null, and returns the instance that
	/// received the data.
	/// </summary>
	protected static object ReadCGGetSwordArenaIntegralReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		// A header of zero signals the end of the current message or sub-item, which ends the
		// loop.
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			default:
				// Every header here is unknown, so this branch is the one that creates the
				// instance on first use.
				if(value == null) { value = new global::protocol.CGGetSwordArenaIntegralReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				// Keeps the unrecognised field's bytes attached to the message so that the writer
				// can emit them again unchanged.
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// An empty payload never enters the loop, and this line guarantees a fresh default
		// instance instead of a null result.
		if(value == null) { value = new global::protocol.CGGetSwordArenaIntegralReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Writes one unsigned field, number 1, holding the member type.
	/// </summary>
	protected static void WriteCGGetTimingRewardReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGGetTimingRewardReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetTimingRewardReq), value.GetType()); }
		global::protocol.CGGetTimingRewardReq message = value as global::protocol.CGGetTimingRewardReq;
		uint type = message.type;
		// Zero is skipped because an absent field reads back as the uint default. Value 0
		// therefore round-trips as no bytes, while value 3 becomes the header byte 0x08 followed
		// by 0x03.
		if(type != default(uint))
		{
			// Field 1 with wire type Variant packs into the single header byte (1 << 3) | 0 =
			// 0x08.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)type, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Reads the member type from field 1 and keeps anything else as extension data.
	/// </summary>
	protected static object ReadCGGetTimingRewardReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			// Given bytes 08 05, ReadFieldHeader returns 1 and ReadUInt32 yields 5. The next
			// header is 0 and the loop exits.
			case 1:
				// Every case repeats the null check because any field may arrive first, and the
				// instance has to exist before a member can be set.
				if(value == null) { value = new global::protocol.CGGetTimingRewardReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGGetTimingRewardReq)value).type = reader.ReadUInt32();
				break;
			default:
				if(value == null) { value = new global::protocol.CGGetTimingRewardReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// Ensures a non-null result even when the payload carried no fields.
		if(value == null) { value = new global::protocol.CGGetTimingRewardReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Carries no members, so only extension data is written.
	/// </summary>
	protected static void WriteCGGetTimingSaleListReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGGetTimingSaleListReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetTimingSaleListReq), value.GetType()); }
		global::protocol.CGGetTimingSaleListReq message = value as global::protocol.CGGetTimingSaleListReq;
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Has no known field numbers, so every field goes to the default branch.
	/// </summary>
	protected static object ReadCGGetTimingSaleListReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			default:
				if(value == null) { value = new global::protocol.CGGetTimingSaleListReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// An empty body still yields a new instance here.
		if(value == null) { value = new global::protocol.CGGetTimingSaleListReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Same shape as the other memberless writers: type check, cast, then extension data only.
	/// </summary>
	protected static void WriteCGGetWorldBossRoleInfoReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGGetWorldBossRoleInfoReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetWorldBossRoleInfoReq), value.GetType()); }
		global::protocol.CGGetWorldBossRoleInfoReq message = value as global::protocol.CGGetWorldBossRoleInfoReq;
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Reads only extension data, because the message declares no fields.
	/// </summary>
	protected static object ReadCGGetWorldBossRoleInfoReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			default:
				if(value == null) { value = new global::protocol.CGGetWorldBossRoleInfoReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// Guarantees the caller receives an instance even with zero fields read.
		if(value == null) { value = new global::protocol.CGGetWorldBossRoleInfoReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Writes the single string member command as field 1.
	/// </summary>
	protected static void WriteCGGmCommandReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGGmCommandReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGmCommandReq), value.GetType()); }
		global::protocol.CGGmCommandReq message = value as global::protocol.CGGmCommandReq;
		string command = message.command;
		// Both null and "" are skipped, so on the wire an empty command cannot be told apart from
		// an unset one. The reader then leaves the member at its initial value.
		if(command != default(string) && command != "")
		{
			// String is the length-delimited wire type, giving the header byte (1 << 3) | 2 =
			// 0x0A, followed by a length prefix and the string's bytes.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString((string)command, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Reads command from field 1, and a later occurrence of the field overwrites an earlier one.
	/// </summary>
	protected static object ReadCGGmCommandReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			case 1:
				if(value == null) { value = new global::protocol.CGGmCommandReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				object target = value;
				// The member is assigned only when ReadString returns a non-null string, so a null
				// result leaves any previous command in place.
				string command = reader.ReadString();
				if(command != null) {
					((global::protocol.CGGmCommandReq)target).command = command;
				}
				break;
			default:
				if(value == null) { value = new global::protocol.CGGmCommandReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// Covers input that has no fields at all.
		if(value == null) { value = new global::protocol.CGGmCommandReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Writes id as field 1 and type as field 2, both as varints.
	/// </summary>
	protected static void WriteCGGotoWrestSlotReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGGotoWrestSlotReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGotoWrestSlotReq), value.GetType()); }
		global::protocol.CGGotoWrestSlotReq message = value as global::protocol.CGGotoWrestSlotReq;
		uint id = message.id;
		// Like every scalar here, a zero id is omitted and reads back as zero.
		if(id != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)id, writer);
		}
		// Field 2 follows field 1 in the output, although the reader accepts the two fields in
		// either order.
		uint type = message.type;
		if(type != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)type, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Maps field 1 to id and field 2 to type. This is the reverse of the leave-slot message
	/// further down, where type is field 1.
	/// </summary>
	protected static object ReadCGGotoWrestSlotReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			// Repeated occurrences of a field overwrite the member, so the last value on the wire
			// wins.
			case 1:
				if(value == null) { value = new global::protocol.CGGotoWrestSlotReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGGotoWrestSlotReq)value).id = reader.ReadUInt32();
				break;
			case 2:
				if(value == null) { value = new global::protocol.CGGotoWrestSlotReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGGotoWrestSlotReq)value).type = reader.ReadUInt32();
				break;
			default:
				// Any field number other than 1 or 2 lands here and is preserved rather than
				// dropped.
				if(value == null) { value = new global::protocol.CGGotoWrestSlotReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		if(value == null) { value = new global::protocol.CGGotoWrestSlotReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Combines a varint warrior field with a nested PBUniqueId in field 2.
	/// </summary>
	protected static void WriteCGInstallEquipReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGInstallEquipReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGInstallEquipReq), value.GetType()); }
		global::protocol.CGInstallEquipReq message = value as global::protocol.CGInstallEquipReq;
		uint warrior = message.warrior;
		// A zero warrior is left out of the output and reads back as its default of zero.
		if(warrior != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)warrior, writer);
		}
		global::data.PBUniqueId id = message.id;
		// A null id produces no bytes, and the reader then leaves id unset.
		if(id != null)
		{
			// Field 2 with the length-delimited type gives the header byte (2 << 3) | 2 = 0x12.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			// StartSubItem returns a token for the nested body. EndSubItem must receive that same
			// token after WritePBUniqueId, so that the body is framed with its length within the
			// outer message.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)id, writer);
			WritePBUniqueId(id, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Reads warrior as a varint and id as a nested message, merging into an existing id when one
	/// is present.
	/// </summary>
	protected static object ReadCGInstallEquipReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			case 1:
				if(value == null) { value = new global::protocol.CGInstallEquipReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGInstallEquipReq)value).warrior = reader.ReadUInt32();
				break;
			case 2:
				if(value == null) { value = new global::protocol.CGInstallEquipReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				object target = value;
				// Passing the current id to ReadPBUniqueId lets a repeated field 2 merge into the
				// same object, where otherwise it would replace it.
				global::data.PBUniqueId existing = ((global::protocol.CGInstallEquipReq)value).id;
				// Confines the reader to the sub-item's length, so the header loop inside
				// ReadPBUniqueId ends at the nested message's end instead of consuming outer
				// fields.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				global::data.PBUniqueId id = (global::data.PBUniqueId)ReadPBUniqueId(existing, reader);
				// Closes the nested window so that the outer loop continues with the bytes after
				// the sub-item. It must pair with the StartSubItem above.
				global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				// Assigns the result only when it is non-null, so a null result keeps any previous
				// id.
				if(id != null) {
					((global::protocol.CGInstallEquipReq)target).id = id;
				}
				break;
			default:
				if(value == null) { value = new global::protocol.CGInstallEquipReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// A payload with neither field still returns a default instance whose id is not set.
		if(value == null) { value = new global::protocol.CGInstallEquipReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Writes only the nested id, here as field 1, with header byte (1 &lt;&lt; 3) | 2 = 0x0A.
	/// </summary>
	protected static void WriteCGInstallFormBookReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGInstallFormBookReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGInstallFormBookReq), value.GetType()); }
		global::protocol.CGInstallFormBookReq message = value as global::protocol.CGInstallFormBookReq;
		global::data.PBUniqueId id = message.id;
		if(id != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			// The token ties this StartSubItem to the EndSubItem two lines below, and the pair
			// frames the PBUniqueId body.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)id, writer);
			WritePBUniqueId(id, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Decodes field 1 as a nested PBUniqueId and preserves all other fields as extension data.
	/// </summary>
	protected static object ReadCGInstallFormBookReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			case 1:
				if(value == null) { value = new global::protocol.CGInstallFormBookReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				object target = value;
				// Reuses the existing id as the merge target, so several occurrences of field 1
				// accumulate into one object.
				global::data.PBUniqueId existing = ((global::protocol.CGInstallFormBookReq)value).id;
				// Scopes reading to the nested body, so ReadPBUniqueId stops at the sub-item's
				// end.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				global::data.PBUniqueId id = (global::data.PBUniqueId)ReadPBUniqueId(existing, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				// A null result leaves the member unchanged.
				if(id != null) {
					((global::protocol.CGInstallFormBookReq)target).id = id;
				}
				break;
			default:
				if(value == null) { value = new global::protocol.CGInstallFormBookReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// Returns a default instance when the body had no fields.
		if(value == null) { value = new global::protocol.CGInstallFormBookReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Writes three fields in order: warrior as 1, pos as 2, both varints, and the nested id as 3.
	/// </summary>
	protected static void WriteCGInstallSkillReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGInstallSkillReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGInstallSkillReq), value.GetType()); }
		global::protocol.CGInstallSkillReq message = value as global::protocol.CGInstallSkillReq;
		uint warrior = message.warrior;
		if(warrior != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)warrior, writer);
		}
		uint pos = message.pos;
		// A pos of 0 is not written, so slot zero and an unset position are the same on the wire.
		if(pos != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)pos, writer);
		}
		global::data.PBUniqueId id = message.id;
		if(id != null)
		{
			// Field 3 with the length-delimited type gives the header byte (3 << 3) | 2 = 0x1A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)id, writer);
			WritePBUniqueId(id, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Reads the two varints and the nested id in whatever order they arrive.
	/// </summary>
	protected static object ReadCGInstallSkillReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			case 1:
				if(value == null) { value = new global::protocol.CGInstallSkillReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGInstallSkillReq)value).warrior = reader.ReadUInt32();
				break;
			case 2:
				if(value == null) { value = new global::protocol.CGInstallSkillReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGInstallSkillReq)value).pos = reader.ReadUInt32();
				break;
			case 3:
				if(value == null) { value = new global::protocol.CGInstallSkillReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				object target = value;
				// As in the other nested reads, the current id becomes the merge target for
				// ReadPBUniqueId.
				global::data.PBUniqueId existing = ((global::protocol.CGInstallSkillReq)value).id;
				// StartSubItem and EndSubItem must stay paired around ReadPBUniqueId, or the outer
				// field loop would read from the wrong position.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				global::data.PBUniqueId id = (global::data.PBUniqueId)ReadPBUniqueId(existing, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				if(id != null) {
					((global::protocol.CGInstallSkillReq)target).id = id;
				}
				break;
			default:
				if(value == null) { value = new global::protocol.CGInstallSkillReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// Ensures a result even when all three fields are absent.
		if(value == null) { value = new global::protocol.CGInstallSkillReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Writes a single varint id in field 1.
	/// </summary>
	protected static void WriteCGInstanceAdventureReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGInstanceAdventureReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGInstanceAdventureReq), value.GetType()); }
		global::protocol.CGInstanceAdventureReq message = value as global::protocol.CGInstanceAdventureReq;
		uint id = message.id;
		if(id != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)id, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Reads field 1 into id and keeps the rest as extension data.
	/// </summary>
	protected static object ReadCGInstanceAdventureReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			case 1:
				if(value == null) { value = new global::protocol.CGInstanceAdventureReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGInstanceAdventureReq)value).id = reader.ReadUInt32();
				break;
			default:
				if(value == null) { value = new global::protocol.CGInstanceAdventureReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// A body with no fields gives an instance whose id is zero.
		if(value == null) { value = new global::protocol.CGInstanceAdventureReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Writes instance_type as field 1 and id as field 2, the same layout as the monster request
	/// that follows.
	/// </summary>
	protected static void WriteCGInstanceMonsterMopUpReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGInstanceMonsterMopUpReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGInstanceMonsterMopUpReq), value.GetType()); }
		global::protocol.CGInstanceMonsterMopUpReq message = value as global::protocol.CGInstanceMonsterMopUpReq;
		uint instanceType = message.instance_type;
		// A zero instance_type is omitted, so it cannot be told apart from an unset value.
		if(instanceType != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)instanceType, writer);
		}
		uint id = message.id;
		if(id != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)id, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Decodes instance_type from field 1 and id from field 2.
	/// </summary>
	protected static object ReadCGInstanceMonsterMopUpReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			case 1:
				if(value == null) { value = new global::protocol.CGInstanceMonsterMopUpReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGInstanceMonsterMopUpReq)value).instance_type = reader.ReadUInt32();
				break;
			case 2:
				if(value == null) { value = new global::protocol.CGInstanceMonsterMopUpReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGInstanceMonsterMopUpReq)value).id = reader.ReadUInt32();
				break;
			default:
				if(value == null) { value = new global::protocol.CGInstanceMonsterMopUpReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// Covers the empty-body case with a default instance.
		if(value == null) { value = new global::protocol.CGInstanceMonsterMopUpReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Shares its field numbering with the mop-up request, so the same bytes decode correctly as
	/// either type.
	/// </summary>
	protected static void WriteCGInstanceMonsterReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGInstanceMonsterReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGInstanceMonsterReq), value.GetType()); }
		global::protocol.CGInstanceMonsterReq message = value as global::protocol.CGInstanceMonsterReq;
		uint instanceType = message.instance_type;
		if(instanceType != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)instanceType, writer);
		}
		uint id = message.id;
		if(id != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)id, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Field 1 fills instance_type and field 2 fills id; other numbers become extension data.
	/// </summary>
	protected static object ReadCGInstanceMonsterReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			case 1:
				if(value == null) { value = new global::protocol.CGInstanceMonsterReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGInstanceMonsterReq)value).instance_type = reader.ReadUInt32();
				break;
			case 2:
				if(value == null) { value = new global::protocol.CGInstanceMonsterReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGInstanceMonsterReq)value).id = reader.ReadUInt32();
				break;
			default:
				if(value == null) { value = new global::protocol.CGInstanceMonsterReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// Returns a default instance when no field was present.
		if(value == null) { value = new global::protocol.CGInstanceMonsterReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Writes type as field 1 and id as field 2, the reverse of the goto-slot request's numbering.
	/// </summary>
	protected static void WriteCGLeaveWrestSlotReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGLeaveWrestSlotReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGLeaveWrestSlotReq), value.GetType()); }
		global::protocol.CGLeaveWrestSlotReq message = value as global::protocol.CGLeaveWrestSlotReq;
		uint type = message.type;
		// A zero type is omitted and reads back as zero.
		if(type != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)type, writer);
		}
		uint id = message.id;
		if(id != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)id, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Field numbers here must stay 1 for type and 2 for id to match the writer above.
	/// </summary>
	protected static object ReadCGLeaveWrestSlotReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			case 1:
				if(value == null) { value = new global::protocol.CGLeaveWrestSlotReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGLeaveWrestSlotReq)value).type = reader.ReadUInt32();
				break;
			case 2:
				if(value == null) { value = new global::protocol.CGLeaveWrestSlotReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGLeaveWrestSlotReq)value).id = reader.ReadUInt32();
				break;
			default:
				if(value == null) { value = new global::protocol.CGLeaveWrestSlotReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// An empty payload still yields a usable instance.
		if(value == null) { value = new global::protocol.CGLeaveWrestSlotReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
	/// <summary>
	/// Writes the single level member as varint field 1.
	/// </summary>
	protected static void WriteCGLevelSaleBuyReq(object value, global::ProtoBuf.ProtoWriter writer)
	{
		if(value.GetType() != typeof(global::protocol.CGLevelSaleBuyReq)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGLevelSaleBuyReq), value.GetType()); }
		global::protocol.CGLevelSaleBuyReq message = value as global::protocol.CGLevelSaleBuyReq;
		uint level = message.level;
		// For example, level 300 encodes as 08 AC 02. The low seven bits 0x2C gain the
		// continuation bit to become 0xAC, and 300 >> 7 = 2 follows.
		if(level != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32((uint)level, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
	}
	/// <summary>
	/// Reads level from field 1. Given bytes 08 AC 02, the varint decodes back to 300.
	/// </summary>
	protected static object ReadCGLevelSaleBuyReq(object value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
			case 1:
				if(value == null) { value = new global::protocol.CGLevelSaleBuyReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				((global::protocol.CGLevelSaleBuyReq)value).level = reader.ReadUInt32();
				break;
			default:
				if(value == null) { value = new global::protocol.CGLevelSaleBuyReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
				// Unknown fields are kept as extension data so that they survive a later write.
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
			}
		}
		// Without this line, a body with no fields would return null to the caller.
		if(value == null) { value = new global::protocol.CGLevelSaleBuyReq(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
		return value;
	}
}
