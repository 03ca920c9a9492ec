/*
 * Converts a group of protocol messages between objects and the protobuf wire format, with one
 * Write/Read pair per message type inside the EmpriseSerializer type model. Each Write method
 * checks the exact runtime type and emits fields in ascending field-number order. It skips zero
 * numbers, null or empty strings and null sub-messages, then appends any extension data the object
 * carries. Each Read method loops over field headers until the reader reports none left, creates
 * the target object lazily on the first field and registers it with the reader. Unknown field
 * numbers go into the object's extension data, so a later Write can re-emit them. Nested messages
 * and list items go to the matching Write/Read helpers for their types, bracketed by sub-item
 * tokens that must be started and ended in pairs.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel {

	/// <summary>
	/// Serializes a GCGetInviteNtf. The two PBClientInvite lists go out as repeated
	/// length-delimited fields 1 and 2, with one header per element, and the uint list goes out as
	/// unpacked varints under field 3. A null list writes nothing for its field. Example:
	/// have_get_rewards {5, 7} produces two field-3 headers, each followed by one varint.
	/// </summary>
	protected static void WriteGCGetInviteNtf(object obj, ProtoWriter pw) {
		// Compares the exact type, so an instance of a subclass is rejected here rather than
		// written as if it were the base message.
		if (((object)(obj.GetType())) != typeof(protocol.GCGetInviteNtf)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetInviteNtf), obj.GetType());
		protocol.GCGetInviteNtf gCGetInviteNtf = (protocol.GCGetInviteNtf)obj;
					if(gCGetInviteNtf.level_info != null)
						foreach(data.PBClientInvite i in gCGetInviteNtf.level_info) {
							// The header is written before every element because repeated messages
							// are not packed; an empty list emits no bytes for field 1.
							ProtoWriter.WriteFieldHeader(1, WireType.String, pw);
							// StartSubItem and EndSubItem must pair around the nested write so the
							// writer can prefix the element with its length; without EndSubItem
							// that length would never be settled.
							SubItemToken writetoken = ProtoWriter.StartSubItem(i, pw);
							WritePBClientInvite(i, pw);
							ProtoWriter.EndSubItem(writetoken, pw);
						}
					if(gCGetInviteNtf.recharge_info != null)
						foreach(data.PBClientInvite i in gCGetInviteNtf.recharge_info) {
							ProtoWriter.WriteFieldHeader(2, WireType.String, pw);
							SubItemToken writetoken = ProtoWriter.StartSubItem(i, pw);
							WritePBClientInvite(i, pw);
							ProtoWriter.EndSubItem(writetoken, pw);
						}
					if(gCGetInviteNtf.have_get_rewards != null)
						foreach(uint i in gCGetInviteNtf.have_get_rewards) {
							ProtoWriter.WriteFieldHeader(3, WireType.Variant, pw);
							ProtoWriter.WriteUInt32(i, pw);
						}
					// Runs after all known fields, so unknown fields captured during a Read are
					// re-emitted and survive a round trip.
					ProtoWriter.AppendExtensionData(gCGetInviteNtf, pw);
	}

	/// <summary>
	/// Reads a GCGetInviteNtf by dispatching on each field header. obj may be an existing instance
	/// to merge into, or null. When it is null, an instance is created on the first field seen, or
	/// after the loop for an empty payload, so the result is never null.
	/// </summary>
	protected static object ReadGCGetInviteNtf(object obj, ProtoReader pr)  {
		int num;
		// ReadFieldHeader returns zero at the end of the current message or stream, which ends the
		// loop.
		while((num = pr.ReadFieldHeader()) > 0)
			if(num == 1) {
				if(obj == null) {
					obj = new protocol.GCGetInviteNtf();
					// Registers the new instance with the reader as soon as it exists, before any
					// nested read runs.
					ProtoReader.NoteObject(obj, pr);
				}
				System.Collections.Generic.List<data.PBClientInvite> level_info = ((protocol.GCGetInviteNtf)obj).level_info;
				if(level_info == null)
					level_info = new System.Collections.Generic.List<data.PBClientInvite>();
							// Keeps the field number so the do/while can consume consecutive
							// repeats of the same field. A field-1 record that is not adjacent
							// re-enters this branch on a later pass of the outer loop.
							int field = pr.FieldNumber;
							do {
								System.Collections.Generic.List<data.PBClientInvite> level_info_ = level_info;
								SubItemToken token = ProtoReader.StartSubItem(pr);
								data.PBClientInvite entry;
								// Each element is read into a fresh PBClientInvite because null is
								// passed; nothing is merged into an earlier element.
								entry = (data.PBClientInvite)ReadPBClientInvite(null, pr);
								ProtoReader.EndSubItem(token, pr);
								level_info_.Add(entry);
							} while (pr.TryReadFieldHeader(field));
			} else if(num == 2) {
				if(obj == null) {
					obj = new protocol.GCGetInviteNtf();
					ProtoReader.NoteObject(obj, pr);
				}
				System.Collections.Generic.List<data.PBClientInvite> recharge_info = ((protocol.GCGetInviteNtf)obj).recharge_info;
				if(recharge_info == null)
					recharge_info = new System.Collections.Generic.List<data.PBClientInvite>();
							int field = pr.FieldNumber;
							do {
								System.Collections.Generic.List<data.PBClientInvite> recharge_info_ = recharge_info;
								SubItemToken token = ProtoReader.StartSubItem(pr);
								data.PBClientInvite entry;
								entry = (data.PBClientInvite)ReadPBClientInvite(null, pr);
								ProtoReader.EndSubItem(token, pr);
								recharge_info_.Add(entry);
							} while (pr.TryReadFieldHeader(field));
			} else if(num == 3) {
				if(obj == null) {
					obj = new protocol.GCGetInviteNtf();
					ProtoReader.NoteObject(obj, pr);
				}
				System.Collections.Generic.List<uint> have_get_rewards = ((protocol.GCGetInviteNtf)obj).have_get_rewards;
				if(have_get_rewards == null)
					have_get_rewards = new System.Collections.Generic.List<uint>();
				// Accepts both encodings of a repeated uint. A varint header means one value per
				// header, while a length-delimited header means a packed run of varints inside one
				// sub-item. WriteGCGetInviteNtf only produces the unpacked form, but packed input
				// still decodes. Example: a packed run holding 5 and 7 adds 5, then 7, in a single
				// pass.
				if(pr.WireType != WireType.String) {
									int field = pr.FieldNumber;
									do have_get_rewards.Add(pr.ReadUInt32());
									while (pr.TryReadFieldHeader(field));
				} else {
					SubItemToken token = ProtoReader.StartSubItem(pr);
							// HasSubValue keeps returning true until the packed sub-item's
							// declared length is used up.
							while (ProtoReader.HasSubValue(WireType.Variant, pr))
								have_get_rewards.Add(pr.ReadUInt32());
							ProtoReader.EndSubItem(token, pr);
				}
			} else {
				if(obj == null) {
					obj = new protocol.GCGetInviteNtf();
					ProtoReader.NoteObject(obj, pr);
				}
				// Any field number other than 1 to 3 is kept in the object's extension data
				// instead of being dropped.
				pr.AppendExtensionData((IExtensible)obj);
			}
		if(obj == null) {
			obj = new protocol.GCGetInviteNtf();
			ProtoReader.NoteObject(obj, pr);
		}
		return obj;
	}
	/// <summary>
	/// Writes err_code as field 1 only when it is non-zero, then the optional loot sub-message as
	/// field 2. A reader that sees no field 1 keeps err_code at its initial value, so zero and
	/// absent look the same on the wire.
	/// </summary>
	protected static void WriteGCGetInviteRewardAck(object obj, ProtoWriter pw) {
		if (((object)(obj.GetType())) != typeof(protocol.GCGetInviteRewardAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetInviteRewardAck), obj.GetType());
		protocol.GCGetInviteRewardAck gCGetInviteRewardAck = (protocol.GCGetInviteRewardAck)obj;
					{
						uint val = gCGetInviteRewardAck.err_code;
						if (val != 0)
						{
							ProtoWriter.WriteFieldHeader(1, WireType.Variant, pw);
							ProtoWriter.WriteUInt32(val, pw);
						}
					}
					if(gCGetInviteRewardAck.loot != null) {
						ProtoWriter.WriteFieldHeader(2, WireType.String, pw);
						data.PBLootReward pBLootReward = gCGetInviteRewardAck.loot;
						SubItemToken writetoken = ProtoWriter.StartSubItem(pBLootReward, pw);
						WritePBLootReward(pBLootReward, pw);
						ProtoWriter.EndSubItem(writetoken, pw);
					}
					ProtoWriter.AppendExtensionData(gCGetInviteRewardAck, pw);
	}

	/// <summary>
	/// Field 1 is a plain overwrite, so the last err_code on the wire wins; field 2 merges into the
	/// current loot.
	/// </summary>
	protected static object ReadGCGetInviteRewardAck(object obj, ProtoReader pr)  {
		int num;
		while((num = pr.ReadFieldHeader()) > 0)
			if(num == 1) {
				if(obj == null) {
					obj = new protocol.GCGetInviteRewardAck();
					ProtoReader.NoteObject(obj, pr);
				}
				((protocol.GCGetInviteRewardAck)obj).err_code = pr.ReadUInt32();
			} else if(num == 2) {
				if(obj == null) {
					obj = new protocol.GCGetInviteRewardAck();
					ProtoReader.NoteObject(obj, pr);
				}
				protocol.GCGetInviteRewardAck target = ((protocol.GCGetInviteRewardAck)obj);
						// Passes the current loot, possibly null, to the nested reader, so a
						// repeated field 2 merges into the same PBLootReward rather than starting
						// over.
						var item = target.loot;
								SubItemToken token = ProtoReader.StartSubItem(pr);
								data.PBLootReward result;

					result = (data.PBLootReward)ReadPBLootReward(item, pr);
								ProtoReader.EndSubItem(token, pr);
								// Replaces the property only when the nested reader returns
								// non-null, so an earlier loot is kept otherwise.
								if(result!=null) target.loot = result;
			} else {
				if(obj == null) {
					obj = new protocol.GCGetInviteRewardAck();
					ProtoReader.NoteObject(obj, pr);
				}
				pr.AppendExtensionData((IExtensible)obj);
			}
		if(obj == null) {
			obj = new protocol.GCGetInviteRewardAck();
			ProtoReader.NoteObject(obj, pr);
		}
		return obj;
	}
	/// <summary>
	/// GCGetLevelSaleListAck has a single sub-message field. With a null list and no extension
	/// data, the message body is empty.
	/// </summary>
	protected static void WriteGCGetLevelSaleListAck(object obj, ProtoWriter pw) {
		if (((object)(obj.GetType())) != typeof(protocol.GCGetLevelSaleListAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetLevelSaleListAck), obj.GetType());
		protocol.GCGetLevelSaleListAck gCGetLevelSaleListAck = (protocol.GCGetLevelSaleListAck)obj;
					if(gCGetLevelSaleListAck.list != null) {
						ProtoWriter.WriteFieldHeader(1, WireType.String, pw);
						data.PBLevelSaleListDB pBLevelSaleListDB = gCGetLevelSaleListAck.list;
						SubItemToken writetoken = ProtoWriter.StartSubItem(pBLevelSaleListDB, pw);
						WritePBLevelSaleListDB(pBLevelSaleListDB, pw);
						ProtoWriter.EndSubItem(writetoken, pw);
					}
					ProtoWriter.AppendExtensionData(gCGetLevelSaleListAck, pw);
	}

	/// <summary>
	/// Mirrors the write: field 1 merges into the existing PBLevelSaleListDB through the passed-in
	/// item, and every other field goes to extension data.
	/// </summary>
	protected static object ReadGCGetLevelSaleListAck(object obj, ProtoReader pr)  {
		int num;
		while((num = pr.ReadFieldHeader()) > 0)
			if(num == 1) {
				if(obj == null) {
					obj = new protocol.GCGetLevelSaleListAck();
					ProtoReader.NoteObject(obj, pr);
				}
				protocol.GCGetLevelSaleListAck target = ((protocol.GCGetLevelSaleListAck)obj);
						var item = target.list;
								SubItemToken token = ProtoReader.StartSubItem(pr);
								data.PBLevelSaleListDB result;

					result = (data.PBLevelSaleListDB)ReadPBLevelSaleListDB(item, pr);
								ProtoReader.EndSubItem(token, pr);
								if(result!=null) target.list = result;
			} else {
				if(obj == null) {
					obj = new protocol.GCGetLevelSaleListAck();
					ProtoReader.NoteObject(obj, pr);
				}
				pr.AppendExtensionData((IExtensible)obj);
			}
		if(obj == null) {
			obj = new protocol.GCGetLevelSaleListAck();
			ProtoReader.NoteObject(obj, pr);
		}
		return obj;
	}
	/// <summary>
	/// Both uints are omitted when zero. For example, err_code 0 with pos 3 writes only a field-2
	/// header followed by the varint 3.
	/// </summary>
	protected static void WriteGCGetLoginRaffleLootAck(object obj, ProtoWriter pw) {
		if (((object)(obj.GetType())) != typeof(protocol.GCGetLoginRaffleLootAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetLoginRaffleLootAck), obj.GetType());
		protocol.GCGetLoginRaffleLootAck gCGetLoginRaffleLootAck = (protocol.GCGetLoginRaffleLootAck)obj;
					{
						uint val = gCGetLoginRaffleLootAck.err_code;
						if (val != 0)
						{
							ProtoWriter.WriteFieldHeader(1, WireType.Variant, pw);
							ProtoWriter.WriteUInt32(val, pw);
						}
					}
					{
						uint val2 = gCGetLoginRaffleLootAck.pos;
						if (val2 != 0)
						{
							ProtoWriter.WriteFieldHeader(2, WireType.Variant, pw);
							ProtoWriter.WriteUInt32(val2, pw);
						}
					}
					ProtoWriter.AppendExtensionData(gCGetLoginRaffleLootAck, pw);
	}

	/// <summary>
	/// Later occurrences of a field overwrite earlier ones, so the last err_code or pos read is the
	/// one kept.
	/// </summary>
	protected static object ReadGCGetLoginRaffleLootAck(object obj, ProtoReader pr)  {
		int num;
		while((num = pr.ReadFieldHeader()) > 0)
			if(num == 1) {
				if(obj == null) {
					obj = new protocol.GCGetLoginRaffleLootAck();
					ProtoReader.NoteObject(obj, pr);
				}
				((protocol.GCGetLoginRaffleLootAck)obj).err_code = pr.ReadUInt32();
			} else if(num == 2) {
				if(obj == null) {
					obj = new protocol.GCGetLoginRaffleLootAck();
					ProtoReader.NoteObject(obj, pr);
				}
				((protocol.GCGetLoginRaffleLootAck)obj).pos = pr.ReadUInt32();
			} else {
				if(obj == null) {
					obj = new protocol.GCGetLoginRaffleLootAck();
					ProtoReader.NoteObject(obj, pr);
				}
				pr.AppendExtensionData((IExtensible)obj);
			}
		if(obj == null) {
			obj = new protocol.GCGetLoginRaffleLootAck();
			ProtoReader.NoteObject(obj, pr);
		}
		return obj;
	}
	/// <summary>
	/// Emits fields 1 to 4 in order. mail_title is skipped when null or empty, and reward is
	/// skipped when null. An empty title therefore reads back as whatever value a new
	/// GCGetMailGiftAck starts with.
	/// </summary>
	protected static void WriteGCGetMailGiftAck(object obj, ProtoWriter pw) {
		if (((object)(obj.GetType())) != typeof(protocol.GCGetMailGiftAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetMailGiftAck), obj.GetType());
		protocol.GCGetMailGiftAck gCGetMailGiftAck = (protocol.GCGetMailGiftAck)obj;
					{
						uint val = gCGetMailGiftAck.err_code;
						if (val != 0)
						{
							ProtoWriter.WriteFieldHeader(1, WireType.Variant, pw);
							ProtoWriter.WriteUInt32(val, pw);
						}
					}
					{
						string val2 = gCGetMailGiftAck.mail_title;
						if (val2 != null && val2 != string.Empty)
						{
							ProtoWriter.WriteFieldHeader(2, WireType.String, pw);
							ProtoWriter.WriteString(val2, pw);
						}
					}
					if(gCGetMailGiftAck.reward != null) {
						ProtoWriter.WriteFieldHeader(3, WireType.String, pw);
						data.PBLootReward pBLootReward = gCGetMailGiftAck.reward;
						SubItemToken writetoken = ProtoWriter.StartSubItem(pBLootReward, pw);
						WritePBLootReward(pBLootReward, pw);
						ProtoWriter.EndSubItem(writetoken, pw);
					}
					{
						uint val3 = gCGetMailGiftAck.id;
						if (val3 != 0)
						{
							ProtoWriter.WriteFieldHeader(4, WireType.Variant, pw);
							ProtoWriter.WriteUInt32(val3, pw);
						}
					}
					ProtoWriter.AppendExtensionData(gCGetMailGiftAck, pw);
	}

	/// <summary>
	/// Handles the four fields independently, so any subset may appear in any order; unknown
	/// numbers fall to extension data.
	/// </summary>
	protected static object ReadGCGetMailGiftAck(object obj, ProtoReader pr)  {
		int num;
		while((num = pr.ReadFieldHeader()) > 0)
			if(num == 1) {
				if(obj == null) {
					obj = new protocol.GCGetMailGiftAck();
					ProtoReader.NoteObject(obj, pr);
				}
				((protocol.GCGetMailGiftAck)obj).err_code = pr.ReadUInt32();
			} else if(num == 2) {
				if(obj == null) {
					obj = new protocol.GCGetMailGiftAck();
					ProtoReader.NoteObject(obj, pr);
				}
				protocol.GCGetMailGiftAck target = ((protocol.GCGetMailGiftAck)obj);
					string text;
					// Assigns only a non-null string, leaving the current title in place
					// otherwise.
					if((text = pr.ReadString())!=null) target.mail_title =(text);
			} else if(num == 3) {
				if(obj == null) {
					obj = new protocol.GCGetMailGiftAck();
					ProtoReader.NoteObject(obj, pr);
				}
				protocol.GCGetMailGiftAck target = ((protocol.GCGetMailGiftAck)obj);
						var item = target.reward;
								SubItemToken token = ProtoReader.StartSubItem(pr);
								data.PBLootReward result;

					// Merges into the current reward, using the same pattern as the loot field of
					// GCGetInviteRewardAck.
					result = (data.PBLootReward)ReadPBLootReward(item, pr);
								ProtoReader.EndSubItem(token, pr);
								if(result!=null) target.reward = result;
			} else if(num == 4) {
				if(obj == null) {
					obj = new protocol.GCGetMailGiftAck();
					ProtoReader.NoteObject(obj, pr);
				}
				((protocol.GCGetMailGiftAck)obj).id = pr.ReadUInt32();
			} else {
				if(obj == null) {
					obj = new protocol.GCGetMailGiftAck();
					ProtoReader.NoteObject(obj, pr);
				}
				pr.AppendExtensionData((IExtensible)obj);
			}
		if(obj == null) {
			obj = new protocol.GCGetMailGiftAck();
			ProtoReader.NoteObject(obj, pr);
		}
		return obj;
	}
	/// <summary>
	/// Uses the same omission rules as the other acks: a zero err_code and a null or empty billno
	/// are not written.
	/// </summary>
	protected static void WriteGCGetOtherBillStatusAck(object obj, ProtoWriter pw) {
		if (((object)(obj.GetType())) != typeof(protocol.GCGetOtherBillStatusAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetOtherBillStatusAck), obj.GetType());
		protocol.GCGetOtherBillStatusAck gCGetOtherBillStatusAck = (protocol.GCGetOtherBillStatusAck)obj;
					{
						uint val = gCGetOtherBillStatusAck.err_code;
						if (val != 0)
						{
							ProtoWriter.WriteFieldHeader(1, WireType.Variant, pw);
							ProtoWriter.WriteUInt32(val, pw);
						}
					}
					{
						string val2 = gCGetOtherBillStatusAck.billno;
						if (val2 != null && val2 != string.Empty)
						{
							ProtoWriter.WriteFieldHeader(2, WireType.String, pw);
							ProtoWriter.WriteString(val2, pw);
						}
					}
					ProtoWriter.AppendExtensionData(gCGetOtherBillStatusAck, pw);
	}

	/// <summary>
	/// An absent billno leaves the property untouched, and an empty string on the wire is stored as
	/// read.
	/// </summary>
	protected static object ReadGCGetOtherBillStatusAck(object obj, ProtoReader pr)  {
		int num;
		while((num = pr.ReadFieldHeader()) > 0)
			if(num == 1) {
				if(obj == null) {
					obj = new protocol.GCGetOtherBillStatusAck();
					ProtoReader.NoteObject(obj, pr);
				}
				((protocol.GCGetOtherBillStatusAck)obj).err_code = pr.ReadUInt32();
			} else if(num == 2) {
				if(obj == null) {
					obj = new protocol.GCGetOtherBillStatusAck();
					ProtoReader.NoteObject(obj, pr);
				}
				protocol.GCGetOtherBillStatusAck target = ((protocol.GCGetOtherBillStatusAck)obj);
					string text;
					if((text = pr.ReadString())!=null) target.billno =(text);
			} else {
				if(obj == null) {
					obj = new protocol.GCGetOtherBillStatusAck();
					ProtoReader.NoteObject(obj, pr);
				}
				pr.AppendExtensionData((IExtensible)obj);
			}
		if(obj == null) {
			obj = new protocol.GCGetOtherBillStatusAck();
			ProtoReader.NoteObject(obj, pr);
		}
		return obj;
	}
	/// <summary>
	/// On the wire, err_code and self_rank come first, then one length-delimited field-3 record per
	/// rank entry in list order, so the reader rebuilds entries in the same order.
	/// </summary>
	protected static void WriteGCGetRankListAck(object obj, ProtoWriter pw) {
		if (((object)(obj.GetType())) != typeof(protocol.GCGetRankListAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetRankListAck), obj.GetType());
		protocol.GCGetRankListAck gCGetRankListAck = (protocol.GCGetRankListAck)obj;
					{
						uint val = gCGetRankListAck.err_code;
						if (val != 0)
						{
							ProtoWriter.WriteFieldHeader(1, WireType.Variant, pw);
							ProtoWriter.WriteUInt32(val, pw);
						}
					}
					{
						uint val2 = gCGetRankListAck.self_rank;
						if (val2 != 0)
						{
							ProtoWriter.WriteFieldHeader(2, WireType.Variant, pw);
							ProtoWriter.WriteUInt32(val2, pw);
						}
					}
					if(gCGetRankListAck.entries != null)
						foreach(data.PBRankListEntry i in gCGetRankListAck.entries) {
							ProtoWriter.WriteFieldHeader(3, WireType.String, pw);
							SubItemToken writetoken = ProtoWriter.StartSubItem(i, pw);
							WritePBRankListEntry(i, pw);
							ProtoWriter.EndSubItem(writetoken, pw);
						}
					ProtoWriter.AppendExtensionData(gCGetRankListAck, pw);
	}

	/// <summary>
	/// Scalars overwrite on each occurrence, while field-3 records are collected through the list
	/// branch below.
	/// </summary>
	protected static object ReadGCGetRankListAck(object obj, ProtoReader pr)  {
		int num;
		while((num = pr.ReadFieldHeader()) > 0)
			if(num == 1) {
				if(obj == null) {
					obj = new protocol.GCGetRankListAck();
					ProtoReader.NoteObject(obj, pr);
				}
				((protocol.GCGetRankListAck)obj).err_code = pr.ReadUInt32();
			} else if(num == 2) {
				if(obj == null) {
					obj = new protocol.GCGetRankListAck();
					ProtoReader.NoteObject(obj, pr);
				}
				((protocol.GCGetRankListAck)obj).self_rank = pr.ReadUInt32();
			} else if(num == 3) {
				if(obj == null) {
					obj = new protocol.GCGetRankListAck();
					ProtoReader.NoteObject(obj, pr);
				}
				System.Collections.Generic.List<data.PBRankListEntry> entries = ((protocol.GCGetRankListAck)obj).entries;
				if(entries == null)
					entries = new System.Collections.Generic.List<data.PBRankListEntry>();
							// Drains consecutive field-3 records in this loop; each record is read
							// into a fresh PBRankListEntry.
							int field = pr.FieldNumber;
							do {
								System.Collections.Generic.List<data.PBRankListEntry> entries_ = entries;
								SubItemToken token = ProtoReader.StartSubItem(pr);
								data.PBRankListEntry entry;
								entry = (data.PBRankListEntry)ReadPBRankListEntry(null, pr);
								ProtoReader.EndSubItem(token, pr);
								entries_.Add(entry);
							} while (pr.TryReadFieldHeader(field));
			} else {
				if(obj == null) {
					obj = new protocol.GCGetRankListAck();
					ProtoReader.NoteObject(obj, pr);
				}
				pr.AppendExtensionData((IExtensible)obj);
			}
		if(obj == null) {
			obj = new protocol.GCGetRankListAck();
			ProtoReader.NoteObject(obj, pr);
		}
		return obj;
	}
	/// <summary>
	/// pay_id follows billno as field 3. The three scalar fields are written independently, so a
	/// message with only a billno carries a single field-2 record.
	/// </summary>
	protected static void WriteGCGetRechargeBillnoAck(object obj, ProtoWriter pw) {
		if (((object)(obj.GetType())) != typeof(protocol.GCGetRechargeBillnoAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetRechargeBillnoAck), obj.GetType());
		protocol.GCGetRechargeBillnoAck gCGetRechargeBillnoAck = (protocol.GCGetRechargeBillnoAck)obj;
					{
						uint val = gCGetRechargeBillnoAck.err_code;
						if (val != 0)
						{
							ProtoWriter.WriteFieldHeader(1, WireType.Variant, pw);
							ProtoWriter.WriteUInt32(val, pw);
						}
					}
					{
						string val2 = gCGetRechargeBillnoAck.billno;
						if (val2 != null && val2 != string.Empty)
						{
							ProtoWriter.WriteFieldHeader(2, WireType.String, pw);
							ProtoWriter.WriteString(val2, pw);
						}
					}
					{
						uint val3 = gCGetRechargeBillnoAck.pay_id;
						if (val3 != 0)
						{
							ProtoWriter.WriteFieldHeader(3, WireType.Variant, pw);
							ProtoWriter.WriteUInt32(val3, pw);
						}
					}
					ProtoWriter.AppendExtensionData(gCGetRechargeBillnoAck, pw);
	}

	/// <summary>
	/// Reads err_code, billno and pay_id in whatever order they arrive, keeping the last value of
	/// each.
	/// </summary>
	protected static object ReadGCGetRechargeBillnoAck(object obj, ProtoReader pr)  {
		int num;
		while((num = pr.ReadFieldHeader()) > 0)
			if(num == 1) {
				if(obj == null) {
					obj = new protocol.GCGetRechargeBillnoAck();
					ProtoReader.NoteObject(obj, pr);
				}
				((protocol.GCGetRechargeBillnoAck)obj).err_code = pr.ReadUInt32();
			} else if(num == 2) {
				if(obj == null) {
					obj = new protocol.GCGetRechargeBillnoAck();
					ProtoReader.NoteObject(obj, pr);
				}
				protocol.GCGetRechargeBillnoAck target = ((protocol.GCGetRechargeBillnoAck)obj);
					string text;
					if((text = pr.ReadString())!=null) target.billno =(text);
			} else if(num == 3) {
				if(obj == null) {
					obj = new protocol.GCGetRechargeBillnoAck();
					ProtoReader.NoteObject(obj, pr);
				}
				((protocol.GCGetRechargeBillnoAck)obj).pay_id = pr.ReadUInt32();
			} else {
				if(obj == null) {
					obj = new protocol.GCGetRechargeBillnoAck();
					ProtoReader.NoteObject(obj, pr);
				}
				pr.AppendExtensionData((IExtensible)obj);
			}
		if(obj == null) {
			obj = new protocol.GCGetRechargeBillnoAck();
			ProtoReader.NoteObject(obj, pr);
		}
		return obj;
	}
	/// <summary>
	/// Writes each PBRechargeSetting as its own field-1 record in list order; a null list
	/// contributes nothing beyond extension data.
	/// </summary>
	protected static void WriteGCGetRechargeOptionListAck(object obj, ProtoWriter pw) {
		if (((object)(obj.GetType())) != typeof(protocol.GCGetRechargeOptionListAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetRechargeOptionListAck), obj.GetType());
		protocol.GCGetRechargeOptionListAck gCGetRechargeOptionListAck = (protocol.GCGetRechargeOptionListAck)obj;
					if(gCGetRechargeOptionListAck.recharge_option_list != null)
						foreach(data.PBRechargeSetting i in gCGetRechargeOptionListAck.recharge_option_list) {
							ProtoWriter.WriteFieldHeader(1, WireType.String, pw);
							SubItemToken writetoken = ProtoWriter.StartSubItem(i, pw);
							WritePBRechargeSetting(i, pw);
							ProtoWriter.EndSubItem(writetoken, pw);
						}
					ProtoWriter.AppendExtensionData(gCGetRechargeOptionListAck, pw);
	}

	/// <summary>
	/// Only field 1 is known. Runs of field-1 records are gathered by the inner loop, and
	/// everything else is stored as extension data.
	/// </summary>
	protected static object ReadGCGetRechargeOptionListAck(object obj, ProtoReader pr)  {
		int num;
		while((num = pr.ReadFieldHeader()) > 0)
			if(num == 1) {
				if(obj == null) {
					obj = new protocol.GCGetRechargeOptionListAck();
					ProtoReader.NoteObject(obj, pr);
				}
				System.Collections.Generic.List<data.PBRechargeSetting> recharge_option_list = ((protocol.GCGetRechargeOptionListAck)obj).recharge_option_list;
				if(recharge_option_list == null)
					recharge_option_list = new System.Collections.Generic.List<data.PBRechargeSetting>();
							int field = pr.FieldNumber;
							do {
								System.Collections.Generic.List<data.PBRechargeSetting> recharge_option_list_ = recharge_option_list;
								SubItemToken token = ProtoReader.StartSubItem(pr);
								data.PBRechargeSetting entry;
								// Each setting is read into a new object because null is passed,
								// then added once the sub-item has been closed.
								entry = (data.PBRechargeSetting)ReadPBRechargeSetting(null, pr);
								ProtoReader.EndSubItem(token, pr);
								recharge_option_list_.Add(entry);
							} while (pr.TryReadFieldHeader(field));
			} else {
				if(obj == null) {
					obj = new protocol.GCGetRechargeOptionListAck();
					ProtoReader.NoteObject(obj, pr);
				}
				pr.AppendExtensionData((IExtensible)obj);
			}
		// Guarantees a non-null result even when the payload contains no fields at all.
		if(obj == null) {
			obj = new protocol.GCGetRechargeOptionListAck();
			ProtoReader.NoteObject(obj, pr);
		}
		return obj;
	}
}
