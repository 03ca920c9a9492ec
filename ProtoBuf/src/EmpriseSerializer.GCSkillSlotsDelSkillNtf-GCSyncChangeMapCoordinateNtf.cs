/*
 * Converts a set of protocol message classes to and from the protobuf wire format, using static
 * Write and Read pairs on the partial EmpriseSerializer type model. Each Write method checks the
 * exact runtime type, emits the known fields in ascending field-number order, hands nested
 * messages to the matching WritePB method inside a length-delimited sub-item, and ends with any
 * preserved extension data. Each Read method loops over field headers, creates the target object
 * only when it needs one, registers it with the reader, and merges nested messages through ReadPB
 * methods. Unrecognized fields are stored as extension data so a later write emits them again, and
 * an empty stream still yields a default instance.
 */
using ProtoBuf;using ProtoBuf.Meta;using System;using System.Collections;using System.Collections.Generic;using System.ComponentModel;using System.Runtime.CompilerServices;
public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// Serializes the two fields of a GCSkillSlotsDelSkillNtf. obj must be non-null, because
	/// GetType is called on it before anything else.
	/// </summary>
	protected static void WriteGCSkillSlotsDelSkillNtf(Object obj, ProtoWriter writer){
		// The comparison is exact type equality, so a subclass of the message is rejected just
		// like an unrelated type.
		if(obj.GetType() != typeof (protocol.GCSkillSlotsDelSkillNtf)){
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSkillSlotsDelSkillNtf), obj.GetType());
		}
		protocol.GCSkillSlotsDelSkillNtf msg = obj as protocol.GCSkillSlotsDelSkillNtf;
		uint warrior = msg.warrior;
		// Zero is the default and is left out of the stream. For example, warrior = 0 writes
		// nothing, while warrior = 5 writes header byte 0x08 (field 1 shifted left three bits,
		// wire type 0) and then the varint 5.
		if(warrior != 0U){
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(warrior, writer);
		}
		data.PBUniqueId id = msg.id;
		if(id != null){
			// Nested messages use the length-delimited wire type, so the header for field 2 is (2
			// << 3) | 2 = 0x12.
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			// StartSubItem and EndSubItem bracket the nested write so the writer can record the
			// sub-message length. The token returned by StartSubItem must be passed to the
			// matching EndSubItem, and the pairs must not interleave.
			SubItemToken token = ProtoWriter.StartSubItem((object) id, writer);
			WritePBUniqueId(id, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Unknown fields captured by an earlier read are written back last, after every known
		// field.
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)msg, writer);
	}
	/// <summary>
	/// Deserializes a GCSkillSlotsDelSkillNtf. It fills the instance passed as obj, or a new
	/// instance when obj is null, and returns whichever was used.
	/// </summary>
	protected static object ReadGCSkillSlotsDelSkillNtf(object obj, ProtoReader reader){
		int field;
		// ReadFieldHeader returns zero at the end of the stream or of the enclosing sub-item, and
		// that ends the loop.
		while((field = reader.ReadFieldHeader()) > 0){
			if(field == 1){
				// The message is created the first time a field arrives, and NoteObject registers
				// it with the reader before its fields are filled. The same guard is repeated in
				// every branch because any field may come first.
				if(obj == null){
					protocol.GCSkillSlotsDelSkillNtf created = new protocol.GCSkillSlotsDelSkillNtf();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				((protocol.GCSkillSlotsDelSkillNtf)obj).warrior = reader.ReadUInt32();
			}
			else if(field == 2){
				if(obj == null){
					protocol.GCSkillSlotsDelSkillNtf created = new protocol.GCSkillSlotsDelSkillNtf();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				object target = (object) (protocol.GCSkillSlotsDelSkillNtf)obj;
				// The existing id is passed to ReadPBUniqueId, so a second occurrence of field 2
				// merges into the value already read instead of replacing it.
				data.PBUniqueId current = ((protocol.GCSkillSlotsDelSkillNtf)obj).id;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				data.PBUniqueId result = (data.PBUniqueId)ReadPBUniqueId((object) current, reader);
				ProtoReader.EndSubItem(token, reader);
				// When ReadPBUniqueId returns null, the id already on the message stays in place.
				if(result != null){
					((protocol.GCSkillSlotsDelSkillNtf) target).id = result;
				}
			}
			else {
				if(obj == null){
					protocol.GCSkillSlotsDelSkillNtf created = new protocol.GCSkillSlotsDelSkillNtf();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				// Any field number other than 1 or 2 is stored on the message as extension data,
				// and WriteGCSkillSlotsDelSkillNtf writes it back out.
				reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
			}
		}
		// A stream with no fields still produces a registered default instance, so this method
		// never returns null.
		if(obj == null){
			protocol.GCSkillSlotsDelSkillNtf created = new protocol.GCSkillSlotsDelSkillNtf();
			ProtoReader.NoteObject((object) created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes the single nested field 1 of a GCSlaveDataNtf and skips it when data is null, which
	/// leaves only extension data in the output.
	/// </summary>
	protected static void WriteGCSlaveDataNtf(Object obj, ProtoWriter writer){
		if(obj.GetType() != typeof (protocol.GCSlaveDataNtf)){
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSlaveDataNtf), obj.GetType());
		}
		protocol.GCSlaveDataNtf msg = obj as protocol.GCSlaveDataNtf;
		data.PBSlaveDataDB slaveData = msg.data;
		if(slaveData != null){
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem((object) slaveData, writer);
			WritePBSlaveDataDB(slaveData, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)msg, writer);
	}
	/// <summary>
	/// Reads field 1 of a GCSlaveDataNtf by merging into any existing data value. All other field
	/// numbers go to extension data.
	/// </summary>
	protected static object ReadGCSlaveDataNtf(object obj, ProtoReader reader){
		int field;
		while((field = reader.ReadFieldHeader()) > 0){
			if(field == 1){
				if(obj == null){
					protocol.GCSlaveDataNtf created = new protocol.GCSlaveDataNtf();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				object target = (object) (protocol.GCSlaveDataNtf)obj;
				data.PBSlaveDataDB current = ((protocol.GCSlaveDataNtf)obj).data;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// ReadPBSlaveDataDB receives the current data value, so its fields are merged
				// rather than overwritten when field 1 appears more than once.
				data.PBSlaveDataDB result = (data.PBSlaveDataDB)ReadPBSlaveDataDB((object) current, reader);
				ProtoReader.EndSubItem(token, reader);
				if(result != null){
					((protocol.GCSlaveDataNtf) target).data = result;
				}
			}
			else {
				if(obj == null){
					protocol.GCSlaveDataNtf created = new protocol.GCSlaveDataNtf();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
			}
		}
		if(obj == null){
			protocol.GCSlaveDataNtf created = new protocol.GCSlaveDataNtf();
			ProtoReader.NoteObject((object) created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Has the same shape as WriteGCSlaveDataNtf, with the nested msg value written as field 1
	/// under header byte 0x12.
	/// </summary>
	protected static void WriteGCSlaveMsgNtf(Object obj, ProtoWriter writer){
		if(obj.GetType() != typeof (protocol.GCSlaveMsgNtf)){
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSlaveMsgNtf), obj.GetType());
		}
		protocol.GCSlaveMsgNtf msg = obj as protocol.GCSlaveMsgNtf;
		data.PBSlaveMsgDB slaveMsg = msg.msg;
		if(slaveMsg != null){
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem((object) slaveMsg, writer);
			WritePBSlaveMsgDB(slaveMsg, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)msg, writer);
	}
	/// <summary>
	/// Field 1 merges into the existing msg through ReadPBSlaveMsgDB, and a null result keeps the
	/// old value.
	/// </summary>
	protected static object ReadGCSlaveMsgNtf(object obj, ProtoReader reader){
		int field;
		while((field = reader.ReadFieldHeader()) > 0){
			if(field == 1){
				if(obj == null){
					protocol.GCSlaveMsgNtf created = new protocol.GCSlaveMsgNtf();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				object target = (object) (protocol.GCSlaveMsgNtf)obj;
				data.PBSlaveMsgDB current = ((protocol.GCSlaveMsgNtf)obj).msg;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				data.PBSlaveMsgDB result = (data.PBSlaveMsgDB)ReadPBSlaveMsgDB((object) current, reader);
				ProtoReader.EndSubItem(token, reader);
				if(result != null){
					((protocol.GCSlaveMsgNtf) target).msg = result;
				}
			}
			else {
				if(obj == null){
					protocol.GCSlaveMsgNtf created = new protocol.GCSlaveMsgNtf();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
			}
		}
		if(obj == null){
			protocol.GCSlaveMsgNtf created = new protocol.GCSlaveMsgNtf();
			ProtoReader.NoteObject((object) created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// GCSlaveNewMsgNtf has no declared fields here, so the only output is its preserved extension
	/// data, which may be empty.
	/// </summary>
	protected static void WriteGCSlaveNewMsgNtf(Object obj, ProtoWriter writer){
		if(obj.GetType() != typeof (protocol.GCSlaveNewMsgNtf)){
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSlaveNewMsgNtf), obj.GetType());
		}
		protocol.GCSlaveNewMsgNtf msg = obj as protocol.GCSlaveNewMsgNtf;
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)msg, writer);
	}
	/// <summary>
	/// There are no known fields, so every header that is read is stored as extension data on the
	/// message.
	/// </summary>
	protected static object ReadGCSlaveNewMsgNtf(object obj, ProtoReader reader){
		int field;
		while((field = reader.ReadFieldHeader()) > 0){
			// The guard sits directly in the loop because there is no field switch, and the object
			// is still created on the first header.
			if(obj == null){
				protocol.GCSlaveNewMsgNtf created = new protocol.GCSlaveNewMsgNtf();
				ProtoReader.NoteObject((object) created, reader);
				obj = created;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
		}
		// A zero-length message, which is the usual input for a field-less type, takes only this
		// branch.
		if(obj == null){
			protocol.GCSlaveNewMsgNtf created = new protocol.GCSlaveNewMsgNtf();
			ProtoReader.NoteObject((object) created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes err_code as field 1 and warrior_id as field 2, each only when it is nonzero.
	/// </summary>
	protected static void WriteGCSoulRecuitAck(Object obj, ProtoWriter writer){
		if(obj.GetType() != typeof (protocol.GCSoulRecuitAck)){
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSoulRecuitAck), obj.GetType());
		}
		protocol.GCSoulRecuitAck msg = obj as protocol.GCSoulRecuitAck;
		uint errCode = msg.err_code;
		// err_code = 0 is the default and produces no bytes, while err_code = 3 produces 0x08
		// followed by 0x03.
		if(errCode != 0U){
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(errCode, writer);
		}
		uint warriorId = msg.warrior_id;
		// The varint for field 2 uses header (2 << 3) | 0 = 0x10.
		if(warriorId != 0U){
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(warriorId, writer);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)msg, writer);
	}
	/// <summary>
	/// Reads both uint fields of a GCSoulRecuitAck. Scalars are assigned, not merged, so a later
	/// occurrence of the same field overwrites the earlier value.
	/// </summary>
	protected static object ReadGCSoulRecuitAck(object obj, ProtoReader reader){
		int field;
		while((field = reader.ReadFieldHeader()) > 0){
			if(field == 1){
				if(obj == null){
					protocol.GCSoulRecuitAck created = new protocol.GCSoulRecuitAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				((protocol.GCSoulRecuitAck)obj).err_code = reader.ReadUInt32();
			}
			else if(field == 2){
				if(obj == null){
					protocol.GCSoulRecuitAck created = new protocol.GCSoulRecuitAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				((protocol.GCSoulRecuitAck)obj).warrior_id = reader.ReadUInt32();
			}
			else {
				if(obj == null){
					protocol.GCSoulRecuitAck created = new protocol.GCSoulRecuitAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
			}
		}
		if(obj == null){
			protocol.GCSoulRecuitAck created = new protocol.GCSoulRecuitAck();
			ProtoReader.NoteObject((object) created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Uses the same layout as WriteGCSoulRecuitAck: err_code as field 1 and warrior_id as field 2,
	/// both varints left out when zero.
	/// </summary>
	protected static void WriteGCStarUpgradeAck(Object obj, ProtoWriter writer){
		if(obj.GetType() != typeof (protocol.GCStarUpgradeAck)){
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCStarUpgradeAck), obj.GetType());
		}
		protocol.GCStarUpgradeAck msg = obj as protocol.GCStarUpgradeAck;
		uint errCode = msg.err_code;
		if(errCode != 0U){
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(errCode, writer);
		}
		uint warriorId = msg.warrior_id;
		if(warriorId != 0U){
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(warriorId, writer);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)msg, writer);
	}
	/// <summary>
	/// Follows the same read loop as ReadGCSoulRecuitAck for the GCStarUpgradeAck fields, with
	/// unmatched numbers kept as extension data.
	/// </summary>
	protected static object ReadGCStarUpgradeAck(object obj, ProtoReader reader){
		int field;
		while((field = reader.ReadFieldHeader()) > 0){
			if(field == 1){
				if(obj == null){
					protocol.GCStarUpgradeAck created = new protocol.GCStarUpgradeAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				((protocol.GCStarUpgradeAck)obj).err_code = reader.ReadUInt32();
			}
			else if(field == 2){
				if(obj == null){
					protocol.GCStarUpgradeAck created = new protocol.GCStarUpgradeAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				((protocol.GCStarUpgradeAck)obj).warrior_id = reader.ReadUInt32();
			}
			else {
				if(obj == null){
					protocol.GCStarUpgradeAck created = new protocol.GCStarUpgradeAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
			}
		}
		if(obj == null){
			protocol.GCStarUpgradeAck created = new protocol.GCStarUpgradeAck();
			ProtoReader.NoteObject((object) created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes err_code, then the fight procedure as field 2 and the loot reward as field 3. Each
	/// nested message is written only when it is non-null.
	/// </summary>
	protected static void WriteGCSwordArenaChallengeAck(Object obj, ProtoWriter writer){
		if(obj.GetType() != typeof (protocol.GCSwordArenaChallengeAck)){
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSwordArenaChallengeAck), obj.GetType());
		}
		protocol.GCSwordArenaChallengeAck msg = obj as protocol.GCSwordArenaChallengeAck;
		uint errCode = msg.err_code;
		if(errCode != 0U){
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(errCode, writer);
		}
		data.PBFightProcedure fightProcedure = msg.fight_procedure;
		// One token variable serves both nested writes. This works because each sub-item is ended
		// before the next one is started.
		SubItemToken token;
		if(fightProcedure != null){
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			token = ProtoWriter.StartSubItem((object) fightProcedure, writer);
			WritePBFightProcedure(fightProcedure, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		data.PBLootReward lootReward = msg.loot_reward;
		if(lootReward != null){
			// The length-delimited header for field 3 is (3 << 3) | 2 = 0x1A.
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			token = ProtoWriter.StartSubItem((object) lootReward, writer);
			WritePBLootReward(lootReward, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)msg, writer);
	}
	/// <summary>
	/// Reads err_code as a varint and merges fields 2 and 3 into any existing fight_procedure and
	/// loot_reward values.
	/// </summary>
	protected static object ReadGCSwordArenaChallengeAck(object obj, ProtoReader reader){
		int field;
		while((field = reader.ReadFieldHeader()) > 0){
			if(field == 1){
				if(obj == null){
					protocol.GCSwordArenaChallengeAck created = new protocol.GCSwordArenaChallengeAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				((protocol.GCSwordArenaChallengeAck)obj).err_code = reader.ReadUInt32();
			}
			else if(field == 2){
				if(obj == null){
					protocol.GCSwordArenaChallengeAck created = new protocol.GCSwordArenaChallengeAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				object target = (object) (protocol.GCSwordArenaChallengeAck)obj;
				data.PBFightProcedure current = ((protocol.GCSwordArenaChallengeAck)obj).fight_procedure;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				data.PBFightProcedure result = (data.PBFightProcedure)ReadPBFightProcedure((object) current, reader);
				ProtoReader.EndSubItem(token, reader);
				if(result != null){
					((protocol.GCSwordArenaChallengeAck) target).fight_procedure = result;
				}
			}
			else if(field == 3){
				if(obj == null){
					protocol.GCSwordArenaChallengeAck created = new protocol.GCSwordArenaChallengeAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				// Field 3 follows the same merge pattern as field 2, with its own StartSubItem and
				// EndSubItem pair so its length bounds the nested read.
				object target = (object) (protocol.GCSwordArenaChallengeAck)obj;
				data.PBLootReward current = ((protocol.GCSwordArenaChallengeAck)obj).loot_reward;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				data.PBLootReward result = (data.PBLootReward)ReadPBLootReward((object) current, reader);
				ProtoReader.EndSubItem(token, reader);
				if(result != null){
					((protocol.GCSwordArenaChallengeAck) target).loot_reward = result;
				}
			}
			else {
				if(obj == null){
					protocol.GCSwordArenaChallengeAck created = new protocol.GCSwordArenaChallengeAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
			}
		}
		if(obj == null){
			protocol.GCSwordArenaChallengeAck created = new protocol.GCSwordArenaChallengeAck();
			ProtoReader.NoteObject((object) created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes err_code as field 1 and the reward as nested field 2, leaving out each one when it
	/// holds its default.
	/// </summary>
	protected static void WriteGCSwordExchangeAck(Object obj, ProtoWriter writer){
		if(obj.GetType() != typeof (protocol.GCSwordExchangeAck)){
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSwordExchangeAck), obj.GetType());
		}
		protocol.GCSwordExchangeAck msg = obj as protocol.GCSwordExchangeAck;
		uint errCode = msg.err_code;
		if(errCode != 0U){
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(errCode, writer);
		}
		data.PBLootReward reward = msg.reward;
		if(reward != null){
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem((object) reward, writer);
			WritePBLootReward(reward, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)msg, writer);
	}
	/// <summary>
	/// Field 2 merges into the existing reward through ReadPBLootReward, so a reward split across
	/// two occurrences is combined into one object.
	/// </summary>
	protected static object ReadGCSwordExchangeAck(object obj, ProtoReader reader){
		int field;
		while((field = reader.ReadFieldHeader()) > 0){
			if(field == 1){
				if(obj == null){
					protocol.GCSwordExchangeAck created = new protocol.GCSwordExchangeAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				((protocol.GCSwordExchangeAck)obj).err_code = reader.ReadUInt32();
			}
			else if(field == 2){
				if(obj == null){
					protocol.GCSwordExchangeAck created = new protocol.GCSwordExchangeAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				object target = (object) (protocol.GCSwordExchangeAck)obj;
				data.PBLootReward current = ((protocol.GCSwordExchangeAck)obj).reward;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				data.PBLootReward result = (data.PBLootReward)ReadPBLootReward((object) current, reader);
				ProtoReader.EndSubItem(token, reader);
				if(result != null){
					((protocol.GCSwordExchangeAck) target).reward = result;
				}
			}
			else {
				if(obj == null){
					protocol.GCSwordExchangeAck created = new protocol.GCSwordExchangeAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
			}
		}
		if(obj == null){
			protocol.GCSwordExchangeAck created = new protocol.GCSwordExchangeAck();
			ProtoReader.NoteObject((object) created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes each exchange_ids entry as its own field 1 record, not as one packed block. A null
	/// list writes no records.
	/// </summary>
	protected static void WriteGCSwordExchangeInfosAck(Object obj, ProtoWriter writer){
		if(obj.GetType() != typeof (protocol.GCSwordExchangeInfosAck)){
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSwordExchangeInfosAck), obj.GetType());
		}
		protocol.GCSwordExchangeInfosAck msg = obj as protocol.GCSwordExchangeInfosAck;
		List<data.PBUIntPair> exchangeIds = msg.exchange_ids;
		if(exchangeIds != null){
			// A list of three pairs produces three separate 0x12 headers, each followed by its
			// length-prefixed PBUIntPair body. An empty list writes nothing.
			foreach(data.PBUIntPair item in exchangeIds){
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem((object) item, writer);
				WritePBUIntPair(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)msg, writer);
	}
	/// <summary>
	/// Reads the repeated field 1 of a GCSwordExchangeInfosAck. Every other field number goes to
	/// extension data.
	/// </summary>
	protected static object ReadGCSwordExchangeInfosAck(object obj, ProtoReader reader){
		int field;
		while((field = reader.ReadFieldHeader()) > 0){
			if(field == 1){
				if(obj == null){
					protocol.GCSwordExchangeInfosAck created = new protocol.GCSwordExchangeInfosAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				// Items are added to the existing exchange_ids list when there is one; otherwise a
				// new list is created here.
				List<data.PBUIntPair> list = ((protocol.GCSwordExchangeInfosAck)obj).exchange_ids;
				if(list == null){
					list = new List<data.PBUIntPair>();
				}
				// FieldNumber is captured so the inner loop can keep reading consecutive records
				// with the same number without going back through the outer branch chain.
				int fieldNumber = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each element is read with null as its target, so every record becomes a new
					// PBUIntPair instead of being merged into an earlier one.
					data.PBUIntPair item = (data.PBUIntPair)ReadPBUIntPair(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				} while(reader.TryReadFieldHeader(fieldNumber));
			}
			else {
				if(obj == null){
					protocol.GCSwordExchangeInfosAck created = new protocol.GCSwordExchangeInfosAck();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
			}
		}
		if(obj == null){
			protocol.GCSwordExchangeInfosAck created = new protocol.GCSwordExchangeInfosAck();
			ProtoReader.NoteObject((object) created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes up to three nested rewards as fields 2, 3 and 4. No field 1 is written for this
	/// message.
	/// </summary>
	protected static void WriteGCSwordRaffleNtf(Object obj, ProtoWriter writer){
		if(obj.GetType() != typeof (protocol.GCSwordRaffleNtf)){
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSwordRaffleNtf), obj.GetType());
		}
		protocol.GCSwordRaffleNtf msg = obj as protocol.GCSwordRaffleNtf;
		data.PBLootReward showReward1 = msg.show_reward1;
		SubItemToken token;
		if(showReward1 != null){
			// The headers are 0x12, 0x1A and 0x22 for fields 2, 3 and 4 with the length-delimited
			// wire type.
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			token = ProtoWriter.StartSubItem((object) showReward1, writer);
			WritePBLootReward(showReward1, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		data.PBLootReward showReward2 = msg.show_reward2;
		if(showReward2 != null){
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			token = ProtoWriter.StartSubItem((object) showReward2, writer);
			WritePBLootReward(showReward2, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		data.PBLootReward getReward = msg.get_reward;
		if(getReward != null){
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			token = ProtoWriter.StartSubItem((object) getReward, writer);
			WritePBLootReward(getReward, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)msg, writer);
	}
	/// <summary>
	/// Reads the three reward fields by number. A field 1 in the stream matches no branch and ends
	/// up in extension data.
	/// </summary>
	protected static object ReadGCSwordRaffleNtf(object obj, ProtoReader reader){
		int field;
		while((field = reader.ReadFieldHeader()) > 0){
			if(field == 2){
				if(obj == null){
					protocol.GCSwordRaffleNtf created = new protocol.GCSwordRaffleNtf();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				// Each reward field merges into the value already on the message, and a null
				// result leaves that value unchanged.
				object target = (object) (protocol.GCSwordRaffleNtf)obj;
				data.PBLootReward current = ((protocol.GCSwordRaffleNtf)obj).show_reward1;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				data.PBLootReward result = (data.PBLootReward)ReadPBLootReward((object) current, reader);
				ProtoReader.EndSubItem(token, reader);
				if(result != null){
					((protocol.GCSwordRaffleNtf) target).show_reward1 = result;
				}
			}
			else if(field == 3){
				if(obj == null){
					protocol.GCSwordRaffleNtf created = new protocol.GCSwordRaffleNtf();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				object target = (object) (protocol.GCSwordRaffleNtf)obj;
				data.PBLootReward current = ((protocol.GCSwordRaffleNtf)obj).show_reward2;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				data.PBLootReward result = (data.PBLootReward)ReadPBLootReward((object) current, reader);
				ProtoReader.EndSubItem(token, reader);
				if(result != null){
					((protocol.GCSwordRaffleNtf) target).show_reward2 = result;
				}
			}
			else if(field == 4){
				if(obj == null){
					protocol.GCSwordRaffleNtf created = new protocol.GCSwordRaffleNtf();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				object target = (object) (protocol.GCSwordRaffleNtf)obj;
				data.PBLootReward current = ((protocol.GCSwordRaffleNtf)obj).get_reward;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				data.PBLootReward result = (data.PBLootReward)ReadPBLootReward((object) current, reader);
				ProtoReader.EndSubItem(token, reader);
				if(result != null){
					((protocol.GCSwordRaffleNtf) target).get_reward = result;
				}
			}
			else {
				// Field numbers outside 2 to 4 are kept as extension data so they are written out
				// again.
				if(obj == null){
					protocol.GCSwordRaffleNtf created = new protocol.GCSwordRaffleNtf();
					ProtoReader.NoteObject((object) created, reader);
					obj = created;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
			}
		}
		if(obj == null){
			protocol.GCSwordRaffleNtf created = new protocol.GCSwordRaffleNtf();
			ProtoReader.NoteObject((object) created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes each info entry as a separate field 1 record, in list order, and writes no records
	/// when the list is null.
	/// </summary>
	protected static void WriteGCSyncChangeMapCoordinateNtf(Object obj, ProtoWriter writer){
		if(obj.GetType() != typeof (protocol.GCSyncChangeMapCoordinateNtf)){
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSyncChangeMapCoordinateNtf), obj.GetType());
		}
		protocol.GCSyncChangeMapCoordinateNtf msg = obj as protocol.GCSyncChangeMapCoordinateNtf;
		List<data.PBSyncChangeMapCoordinate> info = msg.info;
		if(info != null){
			foreach(data.PBSyncChangeMapCoordinate item in info){
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem((object) item, writer);
				// WritePBSyncChangeMapCoordinate writes the body of each sub-item, and EndSubItem
				// fixes that body's length before the next entry starts.
				WritePBSyncChangeMapCoordinate(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Extension data comes after the last list record, as in every other Write method here.
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)msg, writer);
	}
}
