using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// Fills a GCScapegoatBabyStateChgAck from the reader, merging into a when a caller passes an
	/// existing instance and creating one otherwise. Fields 1 to 3 are unsigned varints. If a
	/// number appears twice, the later value overwrites the earlier, so bytes for field 2 with
	/// value 3 and then value 5 leave state at 5.
	/// </summary>
	protected static object ReadGCScapegoatBabyStateChgAck(object a, ProtoReader b)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or current sub-item, which ends the
		// loop; any positive value is the field number of the next entry.
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					// The object is only created once a field actually arrives. It is registered
					// with NoteObject before any member is set, so the reader knows about the new
					// instance before further reading.
					if (a == null)
					{
						protocol.GCScapegoatBabyStateChgAck item = new protocol.GCScapegoatBabyStateChgAck();
						ProtoReader.NoteObject(item, b);
						a = item;
					}
					((protocol.GCScapegoatBabyStateChgAck)a).err_code = b.ReadUInt32();
					break;
				case 2:
					if (a == null)
					{
						protocol.GCScapegoatBabyStateChgAck item2 = new protocol.GCScapegoatBabyStateChgAck();
						ProtoReader.NoteObject(item2, b);
						a = item2;
					}
					((protocol.GCScapegoatBabyStateChgAck)a).state = b.ReadUInt32();
					break;
				case 3:
					if (a == null)
					{
						protocol.GCScapegoatBabyStateChgAck item3 = new protocol.GCScapegoatBabyStateChgAck();
						ProtoReader.NoteObject(item3, b);
						a = item3;
					}
					((protocol.GCScapegoatBabyStateChgAck)a).next_attack_time = b.ReadUInt32();
					break;
				// Field numbers this reader does not know, such as a field 4 sent by a newer peer,
				// are not thrown away.
				default:
					{
						if (a == null)
						{
							protocol.GCScapegoatBabyStateChgAck item4 = new protocol.GCScapegoatBabyStateChgAck();
							ProtoReader.NoteObject(item4, b);
							a = item4;
						}
						// AppendExtensionData consumes the unknown field's payload and stores it
						// on the object through IExtensible, which keeps the stream position
						// correct and lets the matching writer emit the field again later.
						b.AppendExtensionData((IExtensible)a);
					}
					break;
			}
		}
		// A zero-length payload never enters the loop, so this guarantees a non-null result: empty
		// input yields a fresh instance whose fields all hold their defaults.
		if (a == null)
		{
			protocol.GCScapegoatBabyStateChgAck item5 = new protocol.GCScapegoatBabyStateChgAck();
			ProtoReader.NoteObject(item5, b);
			a = item5;
		}
		return a;
	}

	/// <summary>
	/// Writes GCSearchFriendAck, whose only known field is the repeated uint list roles, as field
	/// 1.
	/// </summary>
	protected static void WriteGCSearchFriendAck(object a, ProtoWriter b)
	{
		// The comparison uses exact runtime type rather than "is", so a subclass instance is
		// rejected through ThrowUnexpectedSubtype instead of being written as if it were the base
		// type.
		if (a.GetType() != typeof(protocol.GCSearchFriendAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSearchFriendAck), a.GetType());
		}
		protocol.GCSearchFriendAck gCSearchFriendAck = a as protocol.GCSearchFriendAck;
		List<uint> roles = gCSearchFriendAck.roles;
		// A null list writes nothing for field 1, and so does an empty one, because the foreach
		// body never runs.
		if (roles != null)
		{
			List<uint> list = roles;
			// Elements are written unpacked, each with its own header. Roles [5, 7] become
			// header(1, Variant), 5, header(1, Variant), 7, in list order.
			foreach (uint item in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteUInt32(item, b);
			}
		}
		// Unknown fields captured by the reader are written after all known fields, so a message
		// that is read and then written again keeps fields this code does not model.
		ProtoWriter.AppendExtensionData(gCSearchFriendAck, b);
	}

	/// <summary>
	/// Reads GCSearchFriendAck and accepts field 1 in both repeated-uint encodings: unpacked, as
	/// this class's writer produces it, or packed inside one length-delimited block.
	/// </summary>
	protected static object ReadGCSearchFriendAck(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					{
						if (a == null)
						{
							protocol.GCSearchFriendAck item = new protocol.GCSearchFriendAck();
							ProtoReader.NoteObject(item, b);
							a = item;
						}
						List<uint> list = ((protocol.GCSearchFriendAck)a).roles;
						if (list == null)
						{
							list = new List<uint>();
						}
						// The wire type of the current header selects the encoding. Variant means
						// unpacked elements, and String means a packed block of varints.
						if (b.WireType != WireType.String)
						{
							int num2 = b.FieldNumber;
							// The first value belongs to the header already read.
							// TryReadFieldHeader(num2) then consumes the next header only if it
							// has the same field number. For the bytes written above, 5 is added,
							// the header before 7 matches and 7 is added, and the loop stops at
							// the next different field or at the end.
							do
							{
								list.Add(b.ReadUInt32());
							}
							while (b.TryReadFieldHeader(num2));
						}
						else
						{
							// In the packed form all values share one header. StartSubItem reads
							// the block's length, HasSubValue keeps returning true until that many
							// bytes are used, and EndSubItem checks that the block was consumed
							// exactly.
							SubItemToken fSub = ProtoReader.StartSubItem(b);
							while (ProtoReader.HasSubValue(WireType.Variant, b))
							{
								list.Add(b.ReadUInt32());
							}
							ProtoReader.EndSubItem(fSub, b);
						}
						break;
					}
				// Any field other than 1 goes to extension data, so a mismatched field cannot
				// corrupt the roles list.
				default:
					{
						if (a == null)
						{
							protocol.GCSearchFriendAck item2 = new protocol.GCSearchFriendAck();
							ProtoReader.NoteObject(item2, b);
							a = item2;
						}
						b.AppendExtensionData((IExtensible)a);
						break;
					}
			}
		}
		if (a == null)
		{
			protocol.GCSearchFriendAck item3 = new protocol.GCSearchFriendAck();
			ProtoReader.NoteObject(item3, b);
			a = item3;
		}
		return a;
	}

	/// <summary>
	/// Writes GCSelltemAck. A field equal to 0 is left out entirely: err_code 0 with coin 120 emits
	/// only field 2, and the reader then leaves err_code at its constructor default.
	/// </summary>
	protected static void WriteGCSelltemAck(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.GCSelltemAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSelltemAck), a.GetType());
		}
		protocol.GCSelltemAck gCSelltemAck = a as protocol.GCSelltemAck;
		uint err_code = gCSelltemAck.err_code;
		// Leaving out zero values means 0 and "absent" cannot be told apart on the wire. Merging
		// into an existing object therefore keeps its old non-zero value when the sender had 0.
		if (err_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(err_code, b);
		}
		uint coin = gCSelltemAck.coin;
		if (coin != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteUInt32(coin, b);
		}
		ProtoWriter.AppendExtensionData(gCSelltemAck, b);
	}

	/// <summary>
	/// Reads GCSelltemAck using the same lazy-create, switch and extension-data pattern as the
	/// other readers. Field 1 sets err_code and field 2 sets coin.
	/// </summary>
	protected static object ReadGCSelltemAck(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if (a == null)
					{
						protocol.GCSelltemAck item = new protocol.GCSelltemAck();
						ProtoReader.NoteObject(item, b);
						a = item;
					}
					((protocol.GCSelltemAck)a).err_code = b.ReadUInt32();
					break;
				case 2:
					if (a == null)
					{
						protocol.GCSelltemAck item2 = new protocol.GCSelltemAck();
						ProtoReader.NoteObject(item2, b);
						a = item2;
					}
					((protocol.GCSelltemAck)a).coin = b.ReadUInt32();
					break;
				default:
					{
						if (a == null)
						{
							protocol.GCSelltemAck item3 = new protocol.GCSelltemAck();
							ProtoReader.NoteObject(item3, b);
							a = item3;
						}
						b.AppendExtensionData((IExtensible)a);
						break;
					}
			}
		}
		if (a == null)
		{
			protocol.GCSelltemAck item4 = new protocol.GCSelltemAck();
			ProtoReader.NoteObject(item4, b);
			a = item4;
		}
		return a;
	}

	/// <summary>
	/// Writes GCSendMessageAck, which carries only err_code as field 1 and is omitted when 0,
	/// followed by any stored unknown fields.
	/// </summary>
	protected static void WriteGCSendMessageAck(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.GCSendMessageAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSendMessageAck), a.GetType());
		}
		protocol.GCSendMessageAck gCSendMessageAck = a as protocol.GCSendMessageAck;
		uint err_code = gCSendMessageAck.err_code;
		if (err_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(err_code, b);
		}
		ProtoWriter.AppendExtensionData(gCSendMessageAck, b);
	}

	/// <summary>
	/// Reads GCSendMessageAck. Only field 1 is known, and every other number is kept as extension
	/// data.
	/// </summary>
	protected static object ReadGCSendMessageAck(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if (a == null)
					{
						protocol.GCSendMessageAck item = new protocol.GCSendMessageAck();
						ProtoReader.NoteObject(item, b);
						a = item;
					}
					((protocol.GCSendMessageAck)a).err_code = b.ReadUInt32();
					break;
				default:
					{
						if (a == null)
						{
							protocol.GCSendMessageAck item2 = new protocol.GCSendMessageAck();
							ProtoReader.NoteObject(item2, b);
							a = item2;
						}
						b.AppendExtensionData((IExtensible)a);
						break;
					}
			}
		}
		if (a == null)
		{
			protocol.GCSendMessageAck item3 = new protocol.GCSendMessageAck();
			ProtoReader.NoteObject(item3, b);
			a = item3;
		}
		return a;
	}

	/// <summary>
	/// Writes GCSeriesInnsummonAck: err_code as field 1 and id as field 2, both skipped when 0,
	/// then each entry of reward as its own field 3 sub-message.
	/// </summary>
	protected static void WriteGCSeriesInnsummonAck(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.GCSeriesInnsummonAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSeriesInnsummonAck), a.GetType());
		}
		protocol.GCSeriesInnsummonAck gCSeriesInnsummonAck = a as protocol.GCSeriesInnsummonAck;
		uint err_code = gCSeriesInnsummonAck.err_code;
		if (err_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(err_code, b);
		}
		uint id = gCSeriesInnsummonAck.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteUInt32(id, b);
		}
		List<data.PBLootReward> reward = gCSeriesInnsummonAck.reward;
		if (reward != null)
		{
			List<data.PBLootReward> list = reward;
			foreach (data.PBLootReward item in list)
			{
				// For a nested message the order is fixed. The header with wire type String comes
				// first, StartSubItem opens a length-prefixed region, WritePBLootReward writes the
				// body, and EndSubItem completes the length, so the length must not be written
				// separately.
				ProtoWriter.WriteFieldHeader(3, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem(item, b);
				WritePBLootReward(item, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoWriter.AppendExtensionData(gCSeriesInnsummonAck, b);
	}

	/// <summary>
	/// Reads GCSeriesInnsummonAck, in which field 3 is a repeated PBLootReward. Consecutive field 3
	/// entries are collected in one pass of the do/while loop.
	/// </summary>
	protected static object ReadGCSeriesInnsummonAck(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if (a == null)
					{
						protocol.GCSeriesInnsummonAck item = new protocol.GCSeriesInnsummonAck();
						ProtoReader.NoteObject(item, b);
						a = item;
					}
					((protocol.GCSeriesInnsummonAck)a).err_code = b.ReadUInt32();
					break;
				case 2:
					if (a == null)
					{
						protocol.GCSeriesInnsummonAck item2 = new protocol.GCSeriesInnsummonAck();
						ProtoReader.NoteObject(item2, b);
						a = item2;
					}
					((protocol.GCSeriesInnsummonAck)a).id = b.ReadUInt32();
					break;
				case 3:
					{
						if (a == null)
						{
							protocol.GCSeriesInnsummonAck item3 = new protocol.GCSeriesInnsummonAck();
							ProtoReader.NoteObject(item3, b);
							a = item3;
						}
						List<data.PBLootReward> list = ((protocol.GCSeriesInnsummonAck)a).reward;
						if (list == null)
						{
							list = new List<data.PBLootReward>();
						}
						// num2 keeps the current field number so that TryReadFieldHeader continues
						// only while the following entries are also field 3.
						int num2 = b.FieldNumber;
						do
						{
							List<data.PBLootReward> rewards = list;
							SubItemToken token = ProtoReader.StartSubItem(b);
							// null is passed rather than an existing element, so each occurrence
							// of field 3 becomes a separate new PBLootReward instead of merging
							// into an earlier one.
							data.PBLootReward reward = (data.PBLootReward)ReadPBLootReward(null, b);
							ProtoReader.EndSubItem(token, b);
							rewards.Add(reward);
						}
						while (b.TryReadFieldHeader(num2));
						break;
					}
				default:
					{
						if (a == null)
						{
							protocol.GCSeriesInnsummonAck item4 = new protocol.GCSeriesInnsummonAck();
							ProtoReader.NoteObject(item4, b);
							a = item4;
						}
						b.AppendExtensionData((IExtensible)a);
						break;
					}
			}
		}
		if (a == null)
		{
			protocol.GCSeriesInnsummonAck item5 = new protocol.GCSeriesInnsummonAck();
			ProtoReader.NoteObject(item5, b);
			a = item5;
		}
		return a;
	}

	/// <summary>
	/// Writes GCSetFightWarriorAck, whose single known field is err_code as field 1, omitted when
	/// 0.
	/// </summary>
	protected static void WriteGCSetFightWarriorAck(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.GCSetFightWarriorAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSetFightWarriorAck), a.GetType());
		}
		protocol.GCSetFightWarriorAck gCSetFightWarriorAck = a as protocol.GCSetFightWarriorAck;
		uint err_code = gCSetFightWarriorAck.err_code;
		if (err_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(err_code, b);
		}
		ProtoWriter.AppendExtensionData(gCSetFightWarriorAck, b);
	}

	/// <summary>
	/// Reads GCSetFightWarriorAck. Field 1 sets err_code and anything else is stored as extension
	/// data.
	/// </summary>
	protected static object ReadGCSetFightWarriorAck(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if (a == null)
					{
						protocol.GCSetFightWarriorAck item = new protocol.GCSetFightWarriorAck();
						ProtoReader.NoteObject(item, b);
						a = item;
					}
					((protocol.GCSetFightWarriorAck)a).err_code = b.ReadUInt32();
					break;
				default:
					{
						if (a == null)
						{
							protocol.GCSetFightWarriorAck item2 = new protocol.GCSetFightWarriorAck();
							ProtoReader.NoteObject(item2, b);
							a = item2;
						}
						b.AppendExtensionData((IExtensible)a);
						break;
					}
			}
		}
		if (a == null)
		{
			protocol.GCSetFightWarriorAck item3 = new protocol.GCSetFightWarriorAck();
			ProtoReader.NoteObject(item3, b);
			a = item3;
		}
		return a;
	}

	/// <summary>
	/// Writes GCSetFiveElementWarriorAck in the same single-field form: err_code as field 1,
	/// skipped when 0, then the extension data.
	/// </summary>
	protected static void WriteGCSetFiveElementWarriorAck(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.GCSetFiveElementWarriorAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSetFiveElementWarriorAck), a.GetType());
		}
		protocol.GCSetFiveElementWarriorAck gCSetFiveElementWarriorAck = a as protocol.GCSetFiveElementWarriorAck;
		uint err_code = gCSetFiveElementWarriorAck.err_code;
		if (err_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(err_code, b);
		}
		ProtoWriter.AppendExtensionData(gCSetFiveElementWarriorAck, b);
	}

	/// <summary>
	/// Reads GCSetFiveElementWarriorAck with one known field, err_code as field 1.
	/// </summary>
	protected static object ReadGCSetFiveElementWarriorAck(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if (a == null)
					{
						protocol.GCSetFiveElementWarriorAck item = new protocol.GCSetFiveElementWarriorAck();
						ProtoReader.NoteObject(item, b);
						a = item;
					}
					((protocol.GCSetFiveElementWarriorAck)a).err_code = b.ReadUInt32();
					break;
				default:
					{
						if (a == null)
						{
							protocol.GCSetFiveElementWarriorAck item2 = new protocol.GCSetFiveElementWarriorAck();
							ProtoReader.NoteObject(item2, b);
							a = item2;
						}
						b.AppendExtensionData((IExtensible)a);
						break;
					}
			}
		}
		if (a == null)
		{
			protocol.GCSetFiveElementWarriorAck item3 = new protocol.GCSetFiveElementWarriorAck();
			ProtoReader.NoteObject(item3, b);
			a = item3;
		}
		return a;
	}

	/// <summary>
	/// Writes GCSetGameSettingAck with err_code as field 1, skipped when 0, then the extension
	/// data.
	/// </summary>
	protected static void WriteGCSetGameSettingAck(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.GCSetGameSettingAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSetGameSettingAck), a.GetType());
		}
		protocol.GCSetGameSettingAck gCSetGameSettingAck = a as protocol.GCSetGameSettingAck;
		uint err_code = gCSetGameSettingAck.err_code;
		if (err_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(err_code, b);
		}
		ProtoWriter.AppendExtensionData(gCSetGameSettingAck, b);
	}

	protected static object ReadGCSetGameSettingAck(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			// An if/else is used here instead of a switch, with the same meaning: field 1 is
			// err_code and every other number is kept as extension data.
			if (num != 1)
			{
				if (a == null)
				{
					protocol.GCSetGameSettingAck item = new protocol.GCSetGameSettingAck();
					ProtoReader.NoteObject(item, b);
					a = item;
				}
				b.AppendExtensionData((IExtensible)a);
			}
			else
			{
				if (a == null)
				{
					protocol.GCSetGameSettingAck item2 = new protocol.GCSetGameSettingAck();
					ProtoReader.NoteObject(item2, b);
					a = item2;
				}
				((protocol.GCSetGameSettingAck)a).err_code = b.ReadUInt32();
			}
		}
		if (a == null)
		{
			protocol.GCSetGameSettingAck item3 = new protocol.GCSetGameSettingAck();
			ProtoReader.NoteObject(item3, b);
			a = item3;
		}
		return a;
	}

	/// <summary>
	/// Writes GCSetRelyOnCardAck: err_code as field 1 and pos as field 2, each left out when 0.
	/// </summary>
	protected static void WriteGCSetRelyOnCardAck(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.GCSetRelyOnCardAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSetRelyOnCardAck), a.GetType());
		}
		protocol.GCSetRelyOnCardAck gCSetRelyOnCardAck = a as protocol.GCSetRelyOnCardAck;
		uint err_code = gCSetRelyOnCardAck.err_code;
		if (err_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(err_code, b);
		}
		// A pos of 0 is never sent, so a receiver sees 0 only through the field's default value.
		uint pos = gCSetRelyOnCardAck.pos;
		if (pos != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteUInt32(pos, b);
		}
		ProtoWriter.AppendExtensionData(gCSetRelyOnCardAck, b);
	}

	/// <summary>
	/// Reads GCSetRelyOnCardAck. Field 1 sets err_code, field 2 sets pos, and unknown fields go to
	/// extension data.
	/// </summary>
	protected static object ReadGCSetRelyOnCardAck(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if (a == null)
					{
						protocol.GCSetRelyOnCardAck item = new protocol.GCSetRelyOnCardAck();
						ProtoReader.NoteObject(item, b);
						a = item;
					}
					((protocol.GCSetRelyOnCardAck)a).err_code = b.ReadUInt32();
					break;
				case 2:
					if (a == null)
					{
						protocol.GCSetRelyOnCardAck item2 = new protocol.GCSetRelyOnCardAck();
						ProtoReader.NoteObject(item2, b);
						a = item2;
					}
					((protocol.GCSetRelyOnCardAck)a).pos = b.ReadUInt32();
					break;
				default:
					{
						if (a == null)
						{
							protocol.GCSetRelyOnCardAck item3 = new protocol.GCSetRelyOnCardAck();
							ProtoReader.NoteObject(item3, b);
							a = item3;
						}
						b.AppendExtensionData((IExtensible)a);
						break;
					}
			}
		}
		if (a == null)
		{
			protocol.GCSetRelyOnCardAck item4 = new protocol.GCSetRelyOnCardAck();
			ProtoReader.NoteObject(item4, b);
			a = item4;
		}
		return a;
	}

	/// <summary>
	/// Writes GCSignInAck: err_code as a varint, then two optional nested messages, consecrate as
	/// field 2 and loot_reward as field 3, each written only when non-null.
	/// </summary>
	protected static void WriteGCSignInAck(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.GCSignInAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSignInAck), a.GetType());
		}
		protocol.GCSignInAck gCSignInAck = a as protocol.GCSignInAck;
		uint err_code = gCSignInAck.err_code;
		if (err_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(err_code, b);
		}
		data.PBConsecrate consecrate = gCSignInAck.consecrate;
		if (consecrate != null)
		{
			// A null sub-message produces no header at all, so the reader leaves the target member
			// untouched and does not create an empty object.
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(consecrate, b);
			WritePBConsecrate(consecrate, b);
			ProtoWriter.EndSubItem(token, b);
		}
		data.PBLootReward loot_reward = gCSignInAck.loot_reward;
		if (loot_reward != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			SubItemToken token2 = ProtoWriter.StartSubItem(loot_reward, b);
			WritePBLootReward(loot_reward, b);
			ProtoWriter.EndSubItem(token2, b);
		}
		ProtoWriter.AppendExtensionData(gCSignInAck, b);
	}

	/// <summary>
	/// Reads GCSignInAck. Nested fields are decoded by ReadPBConsecrate and ReadPBLootReward inside
	/// sub-item boundaries that match the writer's length prefixes.
	/// </summary>
	protected static object ReadGCSignInAck(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if (a == null)
					{
						protocol.GCSignInAck item = new protocol.GCSignInAck();
						ProtoReader.NoteObject(item, b);
						a = item;
					}
					((protocol.GCSignInAck)a).err_code = b.ReadUInt32();
					break;
				case 2:
					{
						if (a == null)
						{
							protocol.GCSignInAck item2 = new protocol.GCSignInAck();
							ProtoReader.NoteObject(item2, b);
							a = item2;
						}
						protocol.GCSignInAck target = (protocol.GCSignInAck)a;
						// The current consecrate is passed in, so a second field 2 in the same
						// stream merges into the object built from the first instead of replacing
						// it.
						data.PBConsecrate existing = ((protocol.GCSignInAck)a).consecrate;
						SubItemToken token = ProtoReader.StartSubItem(b);
						data.PBConsecrate pBConsecrate = (data.PBConsecrate)ReadPBConsecrate(existing, b);
						ProtoReader.EndSubItem(token, b);
						// The result is assigned only when non-null, so an existing consecrate is
						// never cleared by a read.
						if (pBConsecrate != null)
						{
							target.consecrate = pBConsecrate;
						}
						break;
					}
				case 3:
					{
						if (a == null)
						{
							protocol.GCSignInAck item3 = new protocol.GCSignInAck();
							ProtoReader.NoteObject(item3, b);
							a = item3;
						}
						protocol.GCSignInAck target2 = (protocol.GCSignInAck)a;
						// loot_reward follows the same merge rule as consecrate: the existing
						// instance is passed to ReadPBLootReward and is replaced only by a
						// non-null result.
						data.PBLootReward existing2 = ((protocol.GCSignInAck)a).loot_reward;
						SubItemToken token2 = ProtoReader.StartSubItem(b);
						data.PBLootReward pBLootReward = (data.PBLootReward)ReadPBLootReward(existing2, b);
						ProtoReader.EndSubItem(token2, b);
						if (pBLootReward != null)
						{
							target2.loot_reward = pBLootReward;
						}
						break;
					}
				default:
					{
						if (a == null)
						{
							protocol.GCSignInAck item4 = new protocol.GCSignInAck();
							ProtoReader.NoteObject(item4, b);
							a = item4;
						}
						b.AppendExtensionData((IExtensible)a);
						break;
					}
			}
		}
		if (a == null)
		{
			protocol.GCSignInAck item5 = new protocol.GCSignInAck();
			ProtoReader.NoteObject(item5, b);
			a = item5;
		}
		return a;
	}

	/// <summary>
	/// Writes GCSignInRefreshAck: err_code as field 1, skipped when 0, and consecrate as a nested
	/// field 2 when non-null.
	/// </summary>
	protected static void WriteGCSignInRefreshAck(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.GCSignInRefreshAck))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSignInRefreshAck), a.GetType());
		}
		protocol.GCSignInRefreshAck gCSignInRefreshAck = a as protocol.GCSignInRefreshAck;
		uint err_code = gCSignInRefreshAck.err_code;
		if (err_code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(err_code, b);
		}
		data.PBConsecrate consecrate = gCSignInRefreshAck.consecrate;
		if (consecrate != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(consecrate, b);
			WritePBConsecrate(consecrate, b);
			ProtoWriter.EndSubItem(token, b);
		}
		ProtoWriter.AppendExtensionData(gCSignInRefreshAck, b);
	}

	/// <summary>
	/// Reads GCSignInRefreshAck, merging a repeated field 2 into the existing consecrate in the
	/// same way as ReadGCSignInAck.
	/// </summary>
	protected static object ReadGCSignInRefreshAck(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if (a == null)
					{
						protocol.GCSignInRefreshAck item = new protocol.GCSignInRefreshAck();
						ProtoReader.NoteObject(item, b);
						a = item;
					}
					((protocol.GCSignInRefreshAck)a).err_code = b.ReadUInt32();
					break;
				case 2:
					{
						if (a == null)
						{
							protocol.GCSignInRefreshAck item2 = new protocol.GCSignInRefreshAck();
							ProtoReader.NoteObject(item2, b);
							a = item2;
						}
						protocol.GCSignInRefreshAck target = (protocol.GCSignInRefreshAck)a;
						data.PBConsecrate existing = ((protocol.GCSignInRefreshAck)a).consecrate;
						SubItemToken token = ProtoReader.StartSubItem(b);
						data.PBConsecrate pBConsecrate = (data.PBConsecrate)ReadPBConsecrate(existing, b);
						ProtoReader.EndSubItem(token, b);
						if (pBConsecrate != null)
						{
							target.consecrate = pBConsecrate;
						}
						break;
					}
				default:
					{
						if (a == null)
						{
							protocol.GCSignInRefreshAck item3 = new protocol.GCSignInRefreshAck();
							ProtoReader.NoteObject(item3, b);
							a = item3;
						}
						b.AppendExtensionData((IExtensible)a);
						break;
					}
			}
		}
		if (a == null)
		{
			protocol.GCSignInRefreshAck item4 = new protocol.GCSignInRefreshAck();
			ProtoReader.NoteObject(item4, b);
			a = item4;
		}
		return a;
	}

	/// <summary>
	/// Writes GCSkillSlotsAddSkillNtf: warrior as field 1, skill as nested field 2, and pos as
	/// field 3, with zero values and a null skill left out.
	/// </summary>
	protected static void WriteGCSkillSlotsAddSkillNtf(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.GCSkillSlotsAddSkillNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSkillSlotsAddSkillNtf), a.GetType());
		}
		protocol.GCSkillSlotsAddSkillNtf gCSkillSlotsAddSkillNtf = a as protocol.GCSkillSlotsAddSkillNtf;
		uint warrior = gCSkillSlotsAddSkillNtf.warrior;
		if (warrior != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(warrior, b);
		}
		data.PBSkill skill = gCSkillSlotsAddSkillNtf.skill;
		if (skill != null)
		{
			// The skill body is written by WritePBSkill between StartSubItem and EndSubItem, so
			// its length prefix covers exactly the bytes that WritePBSkill emits.
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(skill, b);
			WritePBSkill(skill, b);
			ProtoWriter.EndSubItem(token, b);
		}
		// pos is written after the nested skill so the fields stay in ascending number order. A
		// reader would also accept them in any order, because it dispatches on each header.
		uint pos = gCSkillSlotsAddSkillNtf.pos;
		if (pos != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteUInt32(pos, b);
		}
		ProtoWriter.AppendExtensionData(gCSkillSlotsAddSkillNtf, b);
	}

	/// <summary>
	/// Reads GCSkillSlotsAddSkillNtf. Varint fields 1 and 3 overwrite on each occurrence, while
	/// field 2 merges into any existing skill through ReadPBSkill.
	/// </summary>
	protected static object ReadGCSkillSlotsAddSkillNtf(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if (a == null)
					{
						protocol.GCSkillSlotsAddSkillNtf item = new protocol.GCSkillSlotsAddSkillNtf();
						ProtoReader.NoteObject(item, b);
						a = item;
					}
					((protocol.GCSkillSlotsAddSkillNtf)a).warrior = b.ReadUInt32();
					break;
				case 2:
					{
						if (a == null)
						{
							protocol.GCSkillSlotsAddSkillNtf item2 = new protocol.GCSkillSlotsAddSkillNtf();
							ProtoReader.NoteObject(item2, b);
							a = item2;
						}
						protocol.GCSkillSlotsAddSkillNtf target = (protocol.GCSkillSlotsAddSkillNtf)a;
						data.PBSkill existing = ((protocol.GCSkillSlotsAddSkillNtf)a).skill;
						SubItemToken token = ProtoReader.StartSubItem(b);
						// EndSubItem must follow ReadPBSkill before the outer loop reads its next
						// header; otherwise the outer reader would still be positioned inside the
						// skill's bytes.
						data.PBSkill pBSkill = (data.PBSkill)ReadPBSkill(existing, b);
						ProtoReader.EndSubItem(token, b);
						if (pBSkill != null)
						{
							target.skill = pBSkill;
						}
						break;
					}
				case 3:
					if (a == null)
					{
						protocol.GCSkillSlotsAddSkillNtf item3 = new protocol.GCSkillSlotsAddSkillNtf();
						ProtoReader.NoteObject(item3, b);
						a = item3;
					}
					((protocol.GCSkillSlotsAddSkillNtf)a).pos = b.ReadUInt32();
					break;
				default:
					{
						if (a == null)
						{
							protocol.GCSkillSlotsAddSkillNtf item4 = new protocol.GCSkillSlotsAddSkillNtf();
							ProtoReader.NoteObject(item4, b);
							a = item4;
						}
						b.AppendExtensionData((IExtensible)a);
						break;
					}
			}
		}
		// As in every reader here, a message with no fields still returns a new registered
		// instance rather than null.
		if (a == null)
		{
			protocol.GCSkillSlotsAddSkillNtf item5 = new protocol.GCSkillSlotsAddSkillNtf();
			ProtoReader.NoteObject(item5, b);
			a = item5;
		}
		return a;
	}
}
