/*
 * Static routines that convert protocol message objects to and from protobuf wire format using
 * protobuf-net's ProtoWriter and ProtoReader, with one Write/Read pair per message type. Each
 * writer first checks that the object is exactly the expected type. It then emits each non-zero
 * uint member as a varint field and each non-null nested message as a length-delimited sub-item
 * produced by that message's own writer, and finally appends any stored extension data. Each
 * reader loops over field headers, creates its target object lazily and registers it with
 * NoteObject, and dispatches on the field number. Unknown numbers are kept as extension data, and
 * when no fields arrive the reader returns a new empty object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class EmpriseSerializer : TypeModel {
	
		/// <summary>
		/// The caller passes either an existing instance to fill or null. Only field numbers 1 and
		/// 3 are copied into members. Any other number, including 2, reaches the default branch and
		/// is stored as extension data on the object instead.
		/// </summary>
		protected static object ReadGCGetSwordArenaIntegralAck(object obj, ProtoReader source)
		{
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop. If a scalar field number appears twice, the later value overwrites the
			// earlier one.
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						// The object is created on the first field that arrives and registered
						// with NoteObject so the reader tracks it as the object under
						// construction. Every case repeats this check because any field number may
						// come first.
						if(obj == null)
						{
							obj = new protocol.GCGetSwordArenaIntegralAck();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGetSwordArenaIntegralAck)obj).err_code = source.ReadUInt32();
						continue;
					case 3:
						if(obj == null)
						{
							obj = new protocol.GCGetSwordArenaIntegralAck();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGetSwordArenaIntegralAck)obj).refresh_time = source.ReadUInt32();
						continue;
					default:
						if(obj == null)
						{
							obj = new protocol.GCGetSwordArenaIntegralAck();
							ProtoReader.NoteObject(obj, source);
						}
						// Unread fields are attached to the object through IExtensible. A later
						// write passes the object to ProtoWriter.AppendExtensionData, which can
						// emit them again.
						source.AppendExtensionData((IExtensible)obj);
						continue;
				}
			}
			// For an empty message the loop never runs, so this creates the instance. The caller
			// therefore gets an object with default members rather than null.
			if(obj == null) {
				obj = new protocol.GCGetSwordArenaIntegralAck();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes fields 1 to 4 in ascending order. A member equal to 0 is skipped entirely, so a
		/// reader starting from a new object sees 0 again for it. The field numbers match those in
		/// ReadGCGetSwordArenaRankRewardInfoNtf, so writing and then reading back reproduces all
		/// four values.
		/// </summary>
		protected static void WriteGCGetSwordArenaRankRewardInfoNtf(object obj, ProtoWriter dest)
		{
			// The check is for the exact type, so an instance of a derived class goes to
			// ThrowUnexpectedSubtype rather than being written with a layout that covers only this
			// type's members.
			if(obj.GetType() != typeof(protocol.GCGetSwordArenaRankRewardInfoNtf))
			{
				ThrowUnexpectedSubtype(typeof(protocol.GCGetSwordArenaRankRewardInfoNtf), obj.GetType());
			}
			protocol.GCGetSwordArenaRankRewardInfoNtf typedObj = ((protocol.GCGetSwordArenaRankRewardInfoNtf)obj);
			uint num_history_highest_rank = typedObj.history_highest_rank;
			// Example: history_highest_rank = 0 writes nothing. A value of 150 writes the header
			// for field 1 with varint wire type, which is the byte 0x08, followed by the varint
			// bytes 0x96 0x01.
			if(num_history_highest_rank != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_history_highest_rank, dest);
			}
			uint num_now_rank = typedObj.now_rank;
			if(num_now_rank != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_now_rank, dest);
			}
			uint num_get_next_reward_rank = typedObj.get_next_reward_rank;
			if(num_get_next_reward_rank != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_get_next_reward_rank, dest);
			}
			uint num_gold = typedObj.gold;
			if(num_gold != default(uint))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_gold, dest);
			}
			// Extension data goes out after the known fields, so unknown fields kept from an
			// earlier read follow the fields written above.
			ProtoWriter.AppendExtensionData((IExtensible)typedObj, dest);
		}

		/// <summary>
		/// Reads the four rank and gold values. Each value is read as a uint varint, and any field
		/// number other than 1 to 4 is kept as extension data.
		/// </summary>
		protected static object ReadGCGetSwordArenaRankRewardInfoNtf(object obj, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						if(obj == null)
						{
							obj = new protocol.GCGetSwordArenaRankRewardInfoNtf();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGetSwordArenaRankRewardInfoNtf)obj).history_highest_rank = source.ReadUInt32();
						continue;
					case 2:
						if(obj == null)
						{
							obj = new protocol.GCGetSwordArenaRankRewardInfoNtf();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGetSwordArenaRankRewardInfoNtf)obj).now_rank = source.ReadUInt32();
						continue;
					case 3:
						if(obj == null)
						{
							obj = new protocol.GCGetSwordArenaRankRewardInfoNtf();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGetSwordArenaRankRewardInfoNtf)obj).get_next_reward_rank = source.ReadUInt32();
						continue;
					case 4:
						if(obj == null)
						{
							obj = new protocol.GCGetSwordArenaRankRewardInfoNtf();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGetSwordArenaRankRewardInfoNtf)obj).gold = source.ReadUInt32();
						continue;
					default:
						if(obj == null)
						{
							obj = new protocol.GCGetSwordArenaRankRewardInfoNtf();
							ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData((IExtensible)obj);
						continue;
				}
			}
			if(obj == null) {
				obj = new protocol.GCGetSwordArenaRankRewardInfoNtf();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes two scalar fields and two nested PBLootReward messages, which use field numbers 3
		/// and 4. A null reward is omitted. A non-null reward always produces a field header and a
		/// sub-item, even if WritePBLootReward writes nothing into it.
		/// </summary>
		protected static void WriteGCGetTimingRewardAck(object obj, ProtoWriter dest)
		{
			if(obj.GetType() != typeof(protocol.GCGetTimingRewardAck))
			{
				ThrowUnexpectedSubtype(typeof(protocol.GCGetTimingRewardAck), obj.GetType());
			}
			protocol.GCGetTimingRewardAck typedObj = ((protocol.GCGetTimingRewardAck)obj);
			uint num_err_code = typedObj.err_code;
			if(num_err_code != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_err_code, dest);
			}
			uint num_type = typedObj.type;
			if(num_type != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_type, dest);
			}
			data.PBLootReward rewards = typedObj.rewards;
			if(rewards != null)
			{
				// WireType.String is the length-delimited wire type. StartSubItem begins the
				// nested scope, and EndSubItem, given the returned token, completes the length, so
				// the two calls must pair around the nested write.
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				var token_rewards = ProtoWriter.StartSubItem(rewards, dest);
				WritePBLootReward(rewards, dest);
				ProtoWriter.EndSubItem(token_rewards, dest);
			}
			data.PBLootReward add_rewards = typedObj.add_rewards;
			if(add_rewards != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				var token_add_rewards = ProtoWriter.StartSubItem(add_rewards, dest);
				WritePBLootReward(add_rewards, dest);
				ProtoWriter.EndSubItem(token_add_rewards, dest);
			}
			ProtoWriter.AppendExtensionData((IExtensible)typedObj, dest);
		}

		/// <summary>
		/// Fields 1 and 2 are plain uint reads. Fields 3 and 4 are nested PBLootReward messages,
		/// each read inside its own sub-item scope.
		/// </summary>
		protected static object ReadGCGetTimingRewardAck(object obj, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						if(obj == null)
						{
							obj = new protocol.GCGetTimingRewardAck();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGetTimingRewardAck)obj).err_code = source.ReadUInt32();
						continue;
					case 2:
						if(obj == null)
						{
							obj = new protocol.GCGetTimingRewardAck();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGetTimingRewardAck)obj).type = source.ReadUInt32();
						continue;
					case 3:
						if(obj == null)
						{
							obj = new protocol.GCGetTimingRewardAck();
							ProtoReader.NoteObject(obj, source);
						}
					{
							// ReadPBLootReward receives the member's current value, which may be
							// null. Its result is stored back on the object only when it is
							// non-null.
							object _obj = obj;
							object _rewards = ((protocol.GCGetTimingRewardAck)obj).rewards;
							// StartSubItem reads the length prefix and limits the reader to the
							// nested bytes, so the nested reader's field loop stops at the end of
							// this sub-item. EndSubItem, given the token, returns the reader to
							// the outer message.
							var token = ProtoReader.StartSubItem(source);
							object val = ReadPBLootReward(_rewards, source);
							ProtoReader.EndSubItem(token, source);
							// A null result leaves the existing rewards member as it was.
							if(val != null)
								((protocol.GCGetTimingRewardAck)_obj).rewards = (data.PBLootReward)val;
						}
						continue;
					case 4:
						if(obj == null)
						{
							obj = new protocol.GCGetTimingRewardAck();
							ProtoReader.NoteObject(obj, source);
						}
					{
							object _obj = obj;
							object _add_rewards = ((protocol.GCGetTimingRewardAck)obj).add_rewards;
							// Field 4 uses the same sub-item and store-back steps as field 3,
							// applied to add_rewards.
							var token = ProtoReader.StartSubItem(source);
							object val = ReadPBLootReward(_add_rewards, source);
							ProtoReader.EndSubItem(token, source);
							if(val != null)
								((protocol.GCGetTimingRewardAck)_obj).add_rewards = (data.PBLootReward)val;
						}
						continue;
					default:
						if(obj == null)
						{
							obj = new protocol.GCGetTimingRewardAck();
							ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData((IExtensible)obj);
						continue;
				}
			}
			if(obj == null) {
				obj = new protocol.GCGetTimingRewardAck();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes a repeated nested field. Each list element is written as its own field 1 entry
		/// with its own length-delimited sub-item, in list order. A null list writes nothing for
		/// field 1, and so does an empty list, because the loop body never runs.
		/// </summary>
		protected static void WriteGCGetTimingSaleListAck(object obj, ProtoWriter dest)
		{
			if(obj.GetType() != typeof(protocol.GCGetTimingSaleListAck))
			{
				ThrowUnexpectedSubtype(typeof(protocol.GCGetTimingSaleListAck), obj.GetType());
			}
			protocol.GCGetTimingSaleListAck typedObj = ((protocol.GCGetTimingSaleListAck)obj);
			List<protocol.PBTimingSaleListItem> timing_sales = typedObj.timing_sales;
			if(timing_sales != null)
			{
				var arr_timing_sales = timing_sales;
				for(int i_timing_sales = 0; i_timing_sales < arr_timing_sales.Count; ++i_timing_sales)
				{
					protocol.PBTimingSaleListItem timing_sales_item = arr_timing_sales[i_timing_sales];
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					// Each element gets its own StartSubItem/EndSubItem pair, so every entry
					// carries its own length prefix.
					var token = ProtoWriter.StartSubItem(timing_sales_item, dest);
					WritePBTimingSaleListItem(timing_sales_item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			ProtoWriter.AppendExtensionData((IExtensible)typedObj, dest);
		}

		/// <summary>
		/// Reads the repeated timing_sales entries. A run of consecutive field 1 headers is handled
		/// inside one case, and any other number is kept as extension data.
		/// </summary>
		protected static object ReadGCGetTimingSaleListAck(object obj, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						if(obj == null)
						{
							obj = new protocol.GCGetTimingSaleListAck();
							ProtoReader.NoteObject(obj, source);
						}
					{
							// Starts from the list already on the object. A new list is used when
							// that member is null.
							List<protocol.PBTimingSaleListItem> reminderItems = ((protocol.GCGetTimingSaleListAck)obj).timing_sales;
							if(reminderItems == null)
								reminderItems = new List<protocol.PBTimingSaleListItem>();
							// source.FieldNumber is the number of the header just read, which is 1
							// here. It is kept so that following headers can be matched against
							// it.
							int reminder = source.FieldNumber;
							do {
								List<protocol.PBTimingSaleListItem> list0 = reminderItems;
								var token0 = ProtoReader.StartSubItem(source);
								// Passing null means each entry is read into a new item rather
								// than merged into an earlier one.
								object val = ReadPBTimingSaleListItem(null, source);
								ProtoReader.EndSubItem(token0, source);
								list0.Add((protocol.PBTimingSaleListItem)val);
							} while (source.TryReadFieldHeader(reminder));
						}
						continue;
					default:
						if(obj == null)
						{
							obj = new protocol.GCGetTimingSaleListAck();
							ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData((IExtensible)obj);
						continue;
				}
			}
			if(obj == null) {
				obj = new protocol.GCGetTimingSaleListAck();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes four uint fields in order 1 to 4. As with the other writers, members equal to 0
		/// produce no bytes.
		/// </summary>
		protected static void WriteGCGetWorldBossRoleInfoAck(object obj, ProtoWriter dest)
		{
			if(obj.GetType() != typeof(protocol.GCGetWorldBossRoleInfoAck))
			{
				ThrowUnexpectedSubtype(typeof(protocol.GCGetWorldBossRoleInfoAck), obj.GetType());
			}
			protocol.GCGetWorldBossRoleInfoAck typedObj = ((protocol.GCGetWorldBossRoleInfoAck)obj);
			uint num_err_code = typedObj.err_code;
			if(num_err_code != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_err_code, dest);
			}
			uint num_add_attack_num = typedObj.add_attack_num;
			if(num_add_attack_num != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_add_attack_num, dest);
			}
			uint num_next_attack_time = typedObj.next_attack_time;
			if(num_next_attack_time != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_next_attack_time, dest);
			}
			uint num_role_hurt = typedObj.role_hurt;
			if(num_role_hurt != default(uint))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_role_hurt, dest);
			}
			ProtoWriter.AppendExtensionData((IExtensible)typedObj, dest);
		}

		/// <summary>
		/// Mirrors the writer above: fields 1 to 4 map to err_code, add_attack_num,
		/// next_attack_time and role_hurt, and every other number goes to extension data.
		/// </summary>
		protected static object ReadGCGetWorldBossRoleInfoAck(object obj, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						if(obj == null)
						{
							obj = new protocol.GCGetWorldBossRoleInfoAck();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGetWorldBossRoleInfoAck)obj).err_code = source.ReadUInt32();
						continue;
					case 2:
						if(obj == null)
						{
							obj = new protocol.GCGetWorldBossRoleInfoAck();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGetWorldBossRoleInfoAck)obj).add_attack_num = source.ReadUInt32();
						continue;
					case 3:
						if(obj == null)
						{
							obj = new protocol.GCGetWorldBossRoleInfoAck();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGetWorldBossRoleInfoAck)obj).next_attack_time = source.ReadUInt32();
						continue;
					case 4:
						if(obj == null)
						{
							obj = new protocol.GCGetWorldBossRoleInfoAck();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGetWorldBossRoleInfoAck)obj).role_hurt = source.ReadUInt32();
						continue;
					default:
						if(obj == null)
						{
							obj = new protocol.GCGetWorldBossRoleInfoAck();
							ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData((IExtensible)obj);
						continue;
				}
			}
			if(obj == null) {
				obj = new protocol.GCGetWorldBossRoleInfoAck();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes err_code as field 1, then two optional nested messages. fight_procedure is
		/// written by WritePBFightProcedure as field 2, and loot_reward by WritePBLootReward as
		/// field 3. Each nested message is written only when non-null.
		/// </summary>
		protected static void WriteGCGotoWrestSlotAck(object obj, ProtoWriter dest)
		{
			if(obj.GetType() != typeof(protocol.GCGotoWrestSlotAck))
			{
				ThrowUnexpectedSubtype(typeof(protocol.GCGotoWrestSlotAck), obj.GetType());
			}
			protocol.GCGotoWrestSlotAck typedObj = ((protocol.GCGotoWrestSlotAck)obj);
			uint num_err_code = typedObj.err_code;
			if(num_err_code != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_err_code, dest);
			}
			data.PBFightProcedure fight_procedure = typedObj.fight_procedure;
			if(fight_procedure != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				var token_fight_procedure = ProtoWriter.StartSubItem(fight_procedure, dest);
				WritePBFightProcedure(fight_procedure, dest);
				ProtoWriter.EndSubItem(token_fight_procedure, dest);
			}
			data.PBLootReward loot_reward = typedObj.loot_reward;
			if(loot_reward != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				var token_loot_reward = ProtoWriter.StartSubItem(loot_reward, dest);
				WritePBLootReward(loot_reward, dest);
				ProtoWriter.EndSubItem(token_loot_reward, dest);
			}
			ProtoWriter.AppendExtensionData((IExtensible)typedObj, dest);
		}

		/// <summary>
		/// Field 1 is a uint. Fields 2 and 3 are nested messages, each read through its own reader
		/// inside a sub-item scope, and each stored back only when the nested reader returns
		/// non-null.
		/// </summary>
		protected static object ReadGCGotoWrestSlotAck(object obj, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						if(obj == null)
						{
							obj = new protocol.GCGotoWrestSlotAck();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCGotoWrestSlotAck)obj).err_code = source.ReadUInt32();
						continue;
					case 2:
						if(obj == null)
						{
							obj = new protocol.GCGotoWrestSlotAck();
							ProtoReader.NoteObject(obj, source);
						}
					{
							object _obj = obj;
							object _fight_procedure = ((protocol.GCGotoWrestSlotAck)obj).fight_procedure;
							var token = ProtoReader.StartSubItem(source);
							// The current fight_procedure, possibly null, is handed to
							// ReadPBFightProcedure along with the reader limited to this sub-item.
							object val = ReadPBFightProcedure(_fight_procedure, source);
							ProtoReader.EndSubItem(token, source);
							if(val != null)
								((protocol.GCGotoWrestSlotAck)_obj).fight_procedure = (data.PBFightProcedure)val;
						}
						continue;
					case 3:
						if(obj == null)
						{
							obj = new protocol.GCGotoWrestSlotAck();
							ProtoReader.NoteObject(obj, source);
						}
					{
							object _obj = obj;
							object _loot_reward = ((protocol.GCGotoWrestSlotAck)obj).loot_reward;
							var token = ProtoReader.StartSubItem(source);
							object val = ReadPBLootReward(_loot_reward, source);
							ProtoReader.EndSubItem(token, source);
							if(val != null)
								((protocol.GCGotoWrestSlotAck)_obj).loot_reward = (data.PBLootReward)val;
						}
						continue;
					default:
						if(obj == null)
						{
							obj = new protocol.GCGotoWrestSlotAck();
							ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData((IExtensible)obj);
						continue;
				}
			}
			if(obj == null) {
				obj = new protocol.GCGotoWrestSlotAck();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes a single uint field. When pos is 0, only the extension data, if any, is written,
		/// so the message body can be empty.
		/// </summary>
		protected static void WriteGCHeroWarriorPosChangeNtf(object obj, ProtoWriter dest)
		{
			if(obj.GetType() != typeof(protocol.GCHeroWarriorPosChangeNtf))
			{
				ThrowUnexpectedSubtype(typeof(protocol.GCHeroWarriorPosChangeNtf), obj.GetType());
			}
			protocol.GCHeroWarriorPosChangeNtf typedObj = ((protocol.GCHeroWarriorPosChangeNtf)obj);
			uint num_pos = typedObj.pos;
			if(num_pos != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_pos, dest);
			}
			ProtoWriter.AppendExtensionData((IExtensible)typedObj, dest);
		}

		/// <summary>
		/// An absent field 1 leaves pos at its current value; on a new object that value is 0.
		/// </summary>
		protected static object ReadGCHeroWarriorPosChangeNtf(object obj, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						if(obj == null)
						{
							obj = new protocol.GCHeroWarriorPosChangeNtf();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCHeroWarriorPosChangeNtf)obj).pos = source.ReadUInt32();
						continue;
					default:
						if(obj == null)
						{
							obj = new protocol.GCHeroWarriorPosChangeNtf();
							ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData((IExtensible)obj);
						continue;
				}
			}
			if(obj == null) {
				obj = new protocol.GCHeroWarriorPosChangeNtf();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes one nested PBInnInfos message as field 1 through WritePBInnInfos. It is omitted
		/// when infos is null.
		/// </summary>
		protected static void WriteGCInnSummonTimesInfoChangeNtf(object obj, ProtoWriter dest)
		{
			if(obj.GetType() != typeof(protocol.GCInnSummonTimesInfoChangeNtf))
			{
				ThrowUnexpectedSubtype(typeof(protocol.GCInnSummonTimesInfoChangeNtf), obj.GetType());
			}
			protocol.GCInnSummonTimesInfoChangeNtf typedObj = ((protocol.GCInnSummonTimesInfoChangeNtf)obj);
			data.PBInnInfos infos = typedObj.infos;
			if(infos != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				var token_infos = ProtoWriter.StartSubItem(infos, dest);
				WritePBInnInfos(infos, dest);
				ProtoWriter.EndSubItem(token_infos, dest);
			}
			ProtoWriter.AppendExtensionData((IExtensible)typedObj, dest);
		}

		/// <summary>
		/// Field 1 is read as a nested PBInnInfos inside a sub-item, using the same store-back rule
		/// as the other nested fields.
		/// </summary>
		protected static object ReadGCInnSummonTimesInfoChangeNtf(object obj, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						if(obj == null)
						{
							obj = new protocol.GCInnSummonTimesInfoChangeNtf();
							ProtoReader.NoteObject(obj, source);
						}
					{
							object _obj = obj;
							object _infos = ((protocol.GCInnSummonTimesInfoChangeNtf)obj).infos;
							var token = ProtoReader.StartSubItem(source);
							object val = ReadPBInnInfos(_infos, source);
							ProtoReader.EndSubItem(token, source);
							if(val != null)
								((protocol.GCInnSummonTimesInfoChangeNtf)_obj).infos = (data.PBInnInfos)val;
						}
						continue;
					default:
						if(obj == null)
						{
							obj = new protocol.GCInnSummonTimesInfoChangeNtf();
							ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData((IExtensible)obj);
						continue;
				}
			}
			if(obj == null) {
				obj = new protocol.GCInnSummonTimesInfoChangeNtf();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes err_code as field 1 when it is non-zero, then any extension data.
		/// </summary>
		protected static void WriteGCInstallEquipAck(object obj, ProtoWriter dest)
		{
			if(obj.GetType() != typeof(protocol.GCInstallEquipAck))
			{
				ThrowUnexpectedSubtype(typeof(protocol.GCInstallEquipAck), obj.GetType());
			}
			protocol.GCInstallEquipAck typedObj = ((protocol.GCInstallEquipAck)obj);
			uint num_err_code = typedObj.err_code;
			if(num_err_code != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_err_code, dest);
			}
			ProtoWriter.AppendExtensionData((IExtensible)typedObj, dest);
		}

		/// <summary>
		/// Only field 1 maps to a member. Every other field number is stored as extension data.
		/// </summary>
		protected static object ReadGCInstallEquipAck(object obj, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						if(obj == null)
						{
							obj = new protocol.GCInstallEquipAck();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCInstallEquipAck)obj).err_code = source.ReadUInt32();
						continue;
					default:
						if(obj == null)
						{
							obj = new protocol.GCInstallEquipAck();
							ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData((IExtensible)obj);
						continue;
				}
			}
			if(obj == null) {
				obj = new protocol.GCInstallEquipAck();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes err_code as field 1 when it is non-zero, followed by extension data.
		/// </summary>
		protected static void WriteGCInstallFormBookAck(object obj, ProtoWriter dest)
		{
			if(obj.GetType() != typeof(protocol.GCInstallFormBookAck))
			{
				ThrowUnexpectedSubtype(typeof(protocol.GCInstallFormBookAck), obj.GetType());
			}
			protocol.GCInstallFormBookAck typedObj = ((protocol.GCInstallFormBookAck)obj);
			uint num_err_code = typedObj.err_code;
			if(num_err_code != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_err_code, dest);
			}
			ProtoWriter.AppendExtensionData((IExtensible)typedObj, dest);
		}

		/// <summary>
		/// Reads err_code from field 1 and keeps every other field as extension data.
		/// </summary>
		protected static object ReadGCInstallFormBookAck(object obj, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						if(obj == null)
						{
							obj = new protocol.GCInstallFormBookAck();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCInstallFormBookAck)obj).err_code = source.ReadUInt32();
						continue;
					default:
						if(obj == null)
						{
							obj = new protocol.GCInstallFormBookAck();
							ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData((IExtensible)obj);
						continue;
				}
			}
			if(obj == null) {
				obj = new protocol.GCInstallFormBookAck();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Writes err_code as field 1 when it is non-zero, followed by extension data.
		/// </summary>
		protected static void WriteGCInstallSkillAck(object obj, ProtoWriter dest)
		{
			if(obj.GetType() != typeof(protocol.GCInstallSkillAck))
			{
				ThrowUnexpectedSubtype(typeof(protocol.GCInstallSkillAck), obj.GetType());
			}
			protocol.GCInstallSkillAck typedObj = ((protocol.GCInstallSkillAck)obj);
			uint num_err_code = typedObj.err_code;
			if(num_err_code != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32((uint)num_err_code, dest);
			}
			ProtoWriter.AppendExtensionData((IExtensible)typedObj, dest);
		}

		/// <summary>
		/// Reads err_code from field 1. Other numbers are stored on the object as extension data,
		/// and an empty input still returns a new instance.
		/// </summary>
		protected static object ReadGCInstallSkillAck(object obj, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						if(obj == null)
						{
							obj = new protocol.GCInstallSkillAck();
							ProtoReader.NoteObject(obj, source);
						}
						((protocol.GCInstallSkillAck)obj).err_code = source.ReadUInt32();
						continue;
					default:
						if(obj == null)
						{
							obj = new protocol.GCInstallSkillAck();
							ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData((IExtensible)obj);
						continue;
				}
			}
			if(obj == null) {
				obj = new protocol.GCInstallSkillAck();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

}
