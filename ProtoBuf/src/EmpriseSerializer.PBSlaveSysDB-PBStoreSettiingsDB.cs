/*
 * Serializes and deserializes seven message types with protobuf-net's low-level ProtoWriter and
 * ProtoReader: PBSlaveSysDB, PBSnatchActivity, PBStates, PBStatisitics, PBStatusBalance,
 * PBStatusBalances and PBStoreSettiingsDB. Each type has a Write method that emits its non-default
 * fields in ascending field-number order, and a Read method that loops over incoming field headers
 * and assigns them by number. Nested messages are written by the matching Write/Read method for
 * that type, wrapped in a length-delimited sub-item. Fields the reader does not recognise are kept
 * as extension data and written back out after the known fields, so they survive a read-then-write
 * round trip.
 */
using System;
using data;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes a PBSlaveSysDB as fields 1 to 5: two nested messages, then three uint values. A field
	/// holding null or zero is left out of the output.
	/// </summary>
	protected static void WritePBSlaveSysDB(object obj, ProtoBuf.ProtoWriter writer)
	{
		// The check compares exact runtime types, so a subclass of PBSlaveSysDB is rejected here
		// rather than being written with only the base fields.
		if (obj.GetType() != typeof(PBSlaveSysDB)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBSlaveSysDB), obj.GetType());
		PBSlaveSysDB item = obj as PBSlaveSysDB;
		{
			PBSlaveDataDB value = item.data;
			// A null nested message writes nothing. On read the property then keeps whatever value
			// the target object already had.
			if (value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem enclose the nested write so the writer can add the
				// length prefix that wire type String needs. Each token must be closed by the
				// EndSubItem that matches it.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
				WritePBSlaveDataDB(value, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			PBSlaveMsgDB value = item.msg;
			if (value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
				WritePBSlaveMsgDB(value, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			uint value = item.msg_id;
			// Zero is the proto3-style default and is not written. For example, msg_id 300 becomes
			// tag byte 24 ((3 << 3) | Variant 0) followed by the varint bytes 0xAC 0x02, while
			// msg_id 0 writes no bytes at all.
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			uint value = item.next_op_time;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			uint value = item.slave_op_flag;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		// Re-emits any unknown fields that ReadPBSlaveSysDB stored on the object. They come after
		// the known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
	}
	/// <summary>
	/// Reads a PBSlaveSysDB. If obj is non-null, incoming fields are merged into it; otherwise an
	/// instance is created as soon as any field arrives. The merged or created object is returned.
	/// </summary>
	protected static object ReadPBSlaveSysDB(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. A field number that appears more than once is handled again each time it appears.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					// NoteObject registers the new instance with the reader before any nested
					// content is read. This is the same pattern used by every case below.
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSlaveSysDB(), reader);
					object target = obj;
					// The current nested value is passed to ReadPBSlaveDataDB, so a second
					// occurrence of field 1 merges into the first instead of replacing it.
					PBSlaveDataDB existing = (obj as PBSlaveSysDB).data;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PBSlaveDataDB result = (PBSlaveDataDB)ReadPBSlaveDataDB(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// The result is assigned only when it is non-null, so a present value is never
					// cleared.
					if (result != null)
						(target as PBSlaveSysDB).data = result;
					break;
				}
				case 2:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSlaveSysDB(), reader);
					object target = obj;
					PBSlaveMsgDB existing = (obj as PBSlaveSysDB).msg;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PBSlaveMsgDB result = (PBSlaveMsgDB)ReadPBSlaveMsgDB(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (result != null)
						(target as PBSlaveSysDB).msg = result;
					break;
				}
				case 3:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSlaveSysDB(), reader);
					(obj as PBSlaveSysDB).msg_id = reader.ReadUInt32();
					break;
				}
				case 4:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSlaveSysDB(), reader);
					(obj as PBSlaveSysDB).next_op_time = reader.ReadUInt32();
					break;
				}
				case 5:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSlaveSysDB(), reader);
					(obj as PBSlaveSysDB).slave_op_flag = reader.ReadUInt32();
					break;
				}
				// For an unrecognised field number, the raw field is stored on the object through
				// its IExtensible interface instead of being discarded.
				default:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSlaveSysDB(), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		// An empty message, such as a zero-length sub-item, still produces a fresh PBSlaveSysDB
		// rather than null.
		if (obj == null)
			ProtoBuf.ProtoReader.NoteObject(obj = new PBSlaveSysDB(), reader);
		return obj;
	}
	/// <summary>
	/// Writes a PBSnatchActivity using the field numbers 1, 11–12, 21–28 and 31–32. The gaps
	/// between them are simply not written.
	/// </summary>
	protected static void WritePBSnatchActivity(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBSnatchActivity)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBSnatchActivity), obj.GetType());
		PBSnatchActivity item = obj as PBSnatchActivity;
		{
			PBBaseActivity value = item.base_activity;
			if (value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
				WritePBBaseActivity(value, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			uint value = item.type;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			uint value = item.snatch_id;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			PBLootReward value = item.first_reward;
			if (value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
				WritePBLootReward(value, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			PBLootReward value = item.second_reward;
			if (value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
				WritePBLootReward(value, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			PBLootReward value = item.third_reward;
			if (value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
				WritePBLootReward(value, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			PBLootReward value = item.other_reward;
			if (value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
				WritePBLootReward(value, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			string value = item.first_reward_desc;
			// Strings are left out when they are null or empty. On read, an absent field therefore
			// leaves the property at whatever it held before.
			if (value != default(string) && value != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = item.second_reward_desc;
			if (value != default(string) && value != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = item.third_reward_desc;
			if (value != default(string) && value != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = item.other_reward_desc;
			if (value != default(string) && value != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			List<uint> value = item.rank;
			if (value != null)
			{
				List<uint> list = value;
				// Each rank entry gets its own header (unpacked encoding). Zero entries are still
				// written, because the default-skipping applies only to single values. Field 31
				// with Variant wire type gives tag 248, encoded as the two bytes 0xF8 0x01, and
				// this tag is repeated before every entry.
				foreach (uint entry in list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(entry, writer);
				}
			}
		}
		{
			// Only true is written, so false and an absent field both read back as the default.
			bool value = item.rewarded;
			if (value != default(bool))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
	}
	/// <summary>
	/// Reads a PBSnatchActivity by merging into obj when it is non-null, or into a newly created
	/// instance otherwise. Nested rewards and base_activity merge into their existing values,
	/// scalars and strings overwrite them, and rank entries are appended.
	/// </summary>
	protected static object ReadPBSnatchActivity(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					object target = obj;
					PBBaseActivity existing = (obj as PBSnatchActivity).base_activity;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PBBaseActivity result = (PBBaseActivity)ReadPBBaseActivity(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (result != null)
						(target as PBSnatchActivity).base_activity = result;
					break;
				}
				case 11:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					(obj as PBSnatchActivity).type = reader.ReadUInt32();
					break;
				}
				case 12:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					(obj as PBSnatchActivity).snatch_id = reader.ReadUInt32();
					break;
				}
				case 21:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					object target = obj;
					PBLootReward existing = (obj as PBSnatchActivity).first_reward;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PBLootReward result = (PBLootReward)ReadPBLootReward(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (result != null)
						(target as PBSnatchActivity).first_reward = result;
					break;
				}
				case 22:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					object target = obj;
					PBLootReward existing = (obj as PBSnatchActivity).second_reward;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PBLootReward result = (PBLootReward)ReadPBLootReward(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (result != null)
						(target as PBSnatchActivity).second_reward = result;
					break;
				}
				case 23:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					object target = obj;
					PBLootReward existing = (obj as PBSnatchActivity).third_reward;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PBLootReward result = (PBLootReward)ReadPBLootReward(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (result != null)
						(target as PBSnatchActivity).third_reward = result;
					break;
				}
				case 24:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					object target = obj;
					PBLootReward existing = (obj as PBSnatchActivity).other_reward;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PBLootReward result = (PBLootReward)ReadPBLootReward(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (result != null)
						(target as PBSnatchActivity).other_reward = result;
					break;
				}
				case 25:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					object target = obj;
					// ReadString consumes the length-delimited payload. The null check means only
					// a non-null result replaces the current text.
					string text = reader.ReadString();
					if (text != null)
						(target as PBSnatchActivity).first_reward_desc = text;
					break;
				}
				case 26:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					object target = obj;
					string text = reader.ReadString();
					if (text != null)
						(target as PBSnatchActivity).second_reward_desc = text;
					break;
				}
				case 27:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					object target = obj;
					string text = reader.ReadString();
					if (text != null)
						(target as PBSnatchActivity).third_reward_desc = text;
					break;
				}
				case 28:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					object target = obj;
					string text = reader.ReadString();
					if (text != null)
						(target as PBSnatchActivity).other_reward_desc = text;
					break;
				}
				case 31:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					// Incoming rank entries are appended after any entries already in the list,
					// not substituted for them.
					List<uint> list = (obj as PBSnatchActivity).rank;
					if (list == null) list = new List<uint>();
					// Two encodings are accepted. A Variant header carries one value per header,
					// the form that WritePBSnatchActivity produces. A String header carries a
					// packed, length-prefixed run of varints.
					if (reader.WireType != ProtoBuf.WireType.String)
					{
						int fieldNumber = reader.FieldNumber;
						// After the first value, TryReadFieldHeader consumes the next header only
						// if it is field 31 again. This lets consecutive entries be read in one
						// pass, and any other header is left for the outer loop.
						do
						{
							list.Add(reader.ReadUInt32());
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// In the packed form, HasSubValue keeps reading varints until the
						// sub-item's length is exhausted, and then EndSubItem restores the outer
						// message bounds.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) list.Add(reader.ReadUInt32());
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					break;
				}
				case 32:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					(obj as PBSnatchActivity).rewarded = reader.ReadBoolean();
					break;
				}
				default:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		if (obj == null)
			ProtoBuf.ProtoReader.NoteObject(obj = new PBSnatchActivity(), reader);
		return obj;
	}
	/// <summary>
	/// Writes a PBStates as two uint fields, template_id at 1 and round at 2. Either one is left
	/// out when it is zero.
	/// </summary>
	protected static void WritePBStates(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBStates)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBStates), obj.GetType());
		PBStates item = obj as PBStates;
		{
			uint value = item.template_id;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			uint value = item.round;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
	}
	/// <summary>
	/// Reads a PBStates. If a scalar field repeats, the last occurrence wins because each read
	/// simply overwrites the property.
	/// </summary>
	protected static object ReadPBStates(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStates(), reader);
					(obj as PBStates).template_id = reader.ReadUInt32();
					break;
				}
				case 2:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStates(), reader);
					(obj as PBStates).round = reader.ReadUInt32();
					break;
				}
				default:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStates(), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		if (obj == null)
			ProtoBuf.ProtoReader.NoteObject(obj = new PBStates(), reader);
		return obj;
	}
	/// <summary>
	/// Writes a PBStatisitics as role_id at field 1 and value at field 2. Each is left out when it
	/// is zero.
	/// </summary>
	protected static void WritePBStatisitics(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBStatisitics)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBStatisitics), obj.GetType());
		PBStatisitics item = obj as PBStatisitics;
		{
			uint value = item.role_id;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			uint value = item.value;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
	}
	/// <summary>
	/// Reads a PBStatisitics, using the same pattern of creating the instance lazily, overwriting
	/// scalars and keeping unknown fields.
	/// </summary>
	protected static object ReadPBStatisitics(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStatisitics(), reader);
					(obj as PBStatisitics).role_id = reader.ReadUInt32();
					break;
				}
				case 2:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStatisitics(), reader);
					(obj as PBStatisitics).value = reader.ReadUInt32();
					break;
				}
				default:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStatisitics(), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		if (obj == null)
			ProtoBuf.ProtoReader.NoteObject(obj = new PBStatisitics(), reader);
		return obj;
	}
	/// <summary>
	/// Writes a PBStatusBalance as five uint fields numbered 1, 2, 10, 20 and 21. Any field that is
	/// zero is left out.
	/// </summary>
	protected static void WritePBStatusBalance(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBStatusBalance)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBStatusBalance), obj.GetType());
		PBStatusBalance item = obj as PBStatusBalance;
		{
			uint value = item.camp;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			uint value = item.pos;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			uint value = item.status;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			uint value = item.hurt;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			uint value = item.recover;
			if (value != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
	}
	/// <summary>
	/// Reads a PBStatusBalance. Fields that are absent keep the value they had in obj, or the
	/// type's default when a new instance is created.
	/// </summary>
	protected static object ReadPBStatusBalance(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStatusBalance(), reader);
					(obj as PBStatusBalance).camp = reader.ReadUInt32();
					break;
				}
				case 2:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStatusBalance(), reader);
					(obj as PBStatusBalance).pos = reader.ReadUInt32();
					break;
				}
				case 10:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStatusBalance(), reader);
					(obj as PBStatusBalance).status = reader.ReadUInt32();
					break;
				}
				case 20:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStatusBalance(), reader);
					(obj as PBStatusBalance).hurt = reader.ReadUInt32();
					break;
				}
				case 21:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStatusBalance(), reader);
					(obj as PBStatusBalance).recover = reader.ReadUInt32();
					break;
				}
				default:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStatusBalance(), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		if (obj == null)
			ProtoBuf.ProtoReader.NoteObject(obj = new PBStatusBalance(), reader);
		return obj;
	}
	/// <summary>
	/// Writes each status_balances entry as its own field-1 sub-message, which keeps the list
	/// order. A null list writes nothing, and so does an empty list.
	/// </summary>
	protected static void WritePBStatusBalances(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBStatusBalances)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBStatusBalances), obj.GetType());
		PBStatusBalances item = obj as PBStatusBalances;
		{
			List<PBStatusBalance> value = item.status_balances;
			if (value != null)
			{
				List<PBStatusBalance> list = value;
				foreach (PBStatusBalance entry in list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
					WritePBStatusBalance(entry, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
	}
	/// <summary>
	/// Reads PBStatusBalances. Each occurrence of field 1 becomes one new PBStatusBalance, appended
	/// in the order it arrives.
	/// </summary>
	protected static object ReadPBStatusBalances(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStatusBalances(), reader);
					List<PBStatusBalance> existing = (obj as PBStatusBalances).status_balances;
					if (existing == null) existing = new List<PBStatusBalance>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<PBStatusBalance> list = existing;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Null is passed here so that every element is read into a fresh instance
						// rather than being merged with a previous element.
						PBStatusBalance entry = (PBStatusBalance)ReadPBStatusBalance(null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(entry);
					} while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStatusBalances(), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		if (obj == null)
			ProtoBuf.ProtoReader.NoteObject(obj = new PBStatusBalances(), reader);
		return obj;
	}
	/// <summary>
	/// Writes each PBStoreSetting in settings as a length-delimited field-1 entry through
	/// WritePBStoreSetting, and then writes any retained unknown fields.
	/// </summary>
	protected static void WritePBStoreSettiingsDB(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBStoreSettiingsDB)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBStoreSettiingsDB), obj.GetType());
		PBStoreSettiingsDB item = obj as PBStoreSettiingsDB;
		{
			List<PBStoreSetting> value = item.settings;
			if (value != null)
			{
				List<PBStoreSetting> list = value;
				foreach (PBStoreSetting entry in list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
					WritePBStoreSetting(entry, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
	}
	/// <summary>
	/// Reads PBStoreSettiingsDB by building each field-1 entry from a null starting object through
	/// ReadPBStoreSetting and appending it to the list, in the same way as ReadPBStatusBalances.
	/// </summary>
	protected static object ReadPBStoreSettiingsDB(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStoreSettiingsDB(), reader);
					List<PBStoreSetting> existing = (obj as PBStoreSettiingsDB).settings;
					if (existing == null) existing = new List<PBStoreSetting>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<PBStoreSetting> list = existing;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						PBStoreSetting entry = (PBStoreSetting)ReadPBStoreSetting(null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(entry);
					} while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
				{
					if (obj == null)
						ProtoBuf.ProtoReader.NoteObject(obj = new PBStoreSettiingsDB(), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		if (obj == null)
			ProtoBuf.ProtoReader.NoteObject(obj = new PBStoreSettiingsDB(), reader);
		return obj;
	}
}
