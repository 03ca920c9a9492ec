/*
 * Converts a set of protocol message classes to and from the protobuf wire format, with one static
 * Write and one static Read routine per message shape. Each writer emits fields in ascending
 * field-number order: non-zero uint fields as varints and non-null nested messages as
 * length-delimited sub-items. It then re-emits any unknown fields the object holds. Each reader
 * loops over field headers and creates the target object on first need, registering it with the
 * reader. Known fields are assigned, and unknown fields are kept on the object so a later write
 * can put them back. Nested messages are read by delegating to the matching ReadPB… routine
 * between StartSubItem and EndSubItem, so each nested read stops at its own length boundary.
 */
using ProtoBuf.Meta;
public sealed partial class EmpriseSerializer : TypeModel {
		/// <summary>
		/// Reads a GCDailyTargetRewardAck from the current message or sub-item. If the caller
		/// passes an existing instance, fields are merged into it; if it passes null, a new
		/// instance is created. The result is never null, even when the stream holds no fields for
		/// this message.
		/// </summary>
		protected static object ReadGCDailyTargetRewardAck(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item. That value
			// ends the loop, so a nested call cannot read past its own length boundary.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					// The instance is created lazily, inside every branch, so an instance passed
					// in by the caller is reused and only a null start allocates.
					if (value == null)
					{
						// NoteObject registers the freshly created instance with the reader before
						// any field is stored on it. The same pattern is repeated in every branch
						// and after the loop.
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDailyTargetRewardAck)(value = new global::protocol.GCDailyTargetRewardAck()), source);
					}
					((global::protocol.GCDailyTargetRewardAck)value).err_code = source.ReadUInt32();
					// A repeated field 1 simply overwrites err_code, so the last occurrence in the
					// stream wins.
					continue;
				case 2:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDailyTargetRewardAck)(value = new global::protocol.GCDailyTargetRewardAck()), source);
					}
					((global::protocol.GCDailyTargetRewardAck)value).type = source.ReadUInt32();
					continue;
				// Field 3 holds a nested PBLootReward written as a length-delimited sub-item. Its
				// wire header byte is (3<<3)|2 = 0x1A.
				case 3:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDailyTargetRewardAck)(value = new global::protocol.GCDailyTargetRewardAck()), source);
					}
					{
						object obj0 = value;
						// The existing rewards object, possibly null, is handed to the nested
						// reader. Because of this, a second occurrence of field 3 merges into the
						// same PBLootReward instead of replacing it.
						global::data.PBLootReward obj1 = ((global::protocol.GCDailyTargetRewardAck)value).rewards;
						// StartSubItem reads the length prefix and limits the reader to that many
						// bytes. EndSubItem must be called with the same token after the nested
						// read, or the outer loop would continue inside the sub-item's bounds.
						global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::data.PBLootReward val0 = (global::data.PBLootReward)ReadPBLootReward((global::data.PBLootReward)obj1, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
						// The property is only assigned when the nested reader produced an object.
						// A null result leaves any earlier value untouched.
						if(val0 != null) ((global::protocol.GCDailyTargetRewardAck)obj0).rewards = val0; else {}
					}
					continue;
				// Any field number not listed above, including one this code does not know yet,
				// lands here rather than raising an error.
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDailyTargetRewardAck)(value = new global::protocol.GCDailyTargetRewardAck()), source);
					}
					// AppendExtensionData stores the unread field's raw bytes on the object
					// through IExtensible. A later write then puts them back, so unknown fields
					// survive a read-write round trip.
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			// A message with zero fields still needs an object to return. An empty sub-item
			// therefore yields a new instance whose fields keep their initial values.
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDailyTargetRewardAck)(value = new global::protocol.GCDailyTargetRewardAck()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes a GCDelEnemyAck as its single err_code field plus any preserved unknown fields.
		/// </summary>
		protected static void WriteGCDelEnemyAck(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				// The check demands the exact runtime type, so an instance of a derived class
				// throws through ThrowUnexpectedSubtype instead of being written as its base
				// shape. A null argument fails earlier, because GetType is called on it.
				if (_value.GetType() != typeof(global::protocol.GCDelEnemyAck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCDelEnemyAck), _value.GetType());
				// After the exact type check this cast cannot produce null for a non-null
				// argument.
				global::protocol.GCDelEnemyAck value = _value as global::protocol.GCDelEnemyAck;
				uint num0 = value.err_code;
				// Zero is the protobuf default for uint, so it is not written at all. A reader
				// that sees no field 1 leaves err_code at whatever the new instance holds.
				if(num0 != ((uint)0))  {
					// Wire type 0 is varint. For field 1 the header byte is (1<<3)|0 = 0x08, so
					// err_code = 5 goes out as the two bytes 0x08 0x05.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				// Unknown fields captured by an earlier read are appended after the known ones.
				// This keeps them in the output even though this code does not interpret them.
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Mirror of WriteGCDelEnemyAck. Field 1 fills err_code, other fields are retained as
		/// extension data, and an empty message still returns a new instance.
		/// </summary>
		protected static object ReadGCDelEnemyAck(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// The loop ends on the 0 returned at the end of the message; there is no fixed field
			// count.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelEnemyAck)(value = new global::protocol.GCDelEnemyAck()), source);
					}
					((global::protocol.GCDelEnemyAck)value).err_code = source.ReadUInt32();
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelEnemyAck)(value = new global::protocol.GCDelEnemyAck()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelEnemyAck)(value = new global::protocol.GCDelEnemyAck()), source);
			}
			return value;
		}
		/// <summary>
		/// Same single-varint layout as the previous writer, but field 1 carries role_id. A role_id
		/// of 0 produces only the extension data, which may be nothing.
		/// </summary>
		protected static void WriteGCDelEnemyNtf(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCDelEnemyNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCDelEnemyNtf), _value.GetType());
				global::protocol.GCDelEnemyNtf value = _value as global::protocol.GCDelEnemyNtf;
				// The uint is copied once into a local so it is checked for zero and written from
				// the same value.
				uint num0 = value.role_id;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Reads field 1 into role_id. Repeats overwrite, so the last one wins, and unrecognized
		/// fields are kept through AppendExtensionData.
		/// </summary>
		protected static object ReadGCDelEnemyNtf(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelEnemyNtf)(value = new global::protocol.GCDelEnemyNtf()), source);
					}
					((global::protocol.GCDelEnemyNtf)value).role_id = source.ReadUInt32();
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelEnemyNtf)(value = new global::protocol.GCDelEnemyNtf()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelEnemyNtf)(value = new global::protocol.GCDelEnemyNtf()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes GCDelFanNtf with role_id as varint field 1, skipped when 0, followed by preserved
		/// unknown fields.
		/// </summary>
		protected static void WriteGCDelFanNtf(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCDelFanNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCDelFanNtf), _value.GetType());
				global::protocol.GCDelFanNtf value = _value as global::protocol.GCDelFanNtf;
				uint num0 = value.role_id;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Inverse of WriteGCDelFanNtf. It returns the passed instance when one is given, otherwise
		/// a new registered one.
		/// </summary>
		protected static object ReadGCDelFanNtf(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelFanNtf)(value = new global::protocol.GCDelFanNtf()), source);
					}
					((global::protocol.GCDelFanNtf)value).role_id = source.ReadUInt32();
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelFanNtf)(value = new global::protocol.GCDelFanNtf()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelFanNtf)(value = new global::protocol.GCDelFanNtf()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes GCDelFightCardWarriorNtf with template_id as varint field 1. A template_id of 0
		/// is left out of the stream entirely.
		/// </summary>
		protected static void WriteGCDelFightCardWarriorNtf(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCDelFightCardWarriorNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCDelFightCardWarriorNtf), _value.GetType());
				global::protocol.GCDelFightCardWarriorNtf value = _value as global::protocol.GCDelFightCardWarriorNtf;
				uint num0 = value.template_id;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Reads template_id from field 1. Because 0 is never written, an absent field and a zero
		/// value read back the same.
		/// </summary>
		protected static object ReadGCDelFightCardWarriorNtf(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelFightCardWarriorNtf)(value = new global::protocol.GCDelFightCardWarriorNtf()), source);
					}
					((global::protocol.GCDelFightCardWarriorNtf)value).template_id = source.ReadUInt32();
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelFightCardWarriorNtf)(value = new global::protocol.GCDelFightCardWarriorNtf()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelFightCardWarriorNtf)(value = new global::protocol.GCDelFightCardWarriorNtf()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes GCDelFiveElementWarriorNtf with template_id as field 1 under the same zero-skip
		/// rule.
		/// </summary>
		protected static void WriteGCDelFiveElementWarriorNtf(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCDelFiveElementWarriorNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCDelFiveElementWarriorNtf), _value.GetType());
				global::protocol.GCDelFiveElementWarriorNtf value = _value as global::protocol.GCDelFiveElementWarriorNtf;
				uint num0 = value.template_id;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Inverse of the writer above. The object is created lazily and registered with NoteObject
		/// before the first assignment.
		/// </summary>
		protected static object ReadGCDelFiveElementWarriorNtf(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelFiveElementWarriorNtf)(value = new global::protocol.GCDelFiveElementWarriorNtf()), source);
					}
					((global::protocol.GCDelFiveElementWarriorNtf)value).template_id = source.ReadUInt32();
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelFiveElementWarriorNtf)(value = new global::protocol.GCDelFiveElementWarriorNtf()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelFiveElementWarriorNtf)(value = new global::protocol.GCDelFiveElementWarriorNtf()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes GCDelGameSettingAck as err_code in field 1, omitted when 0, plus extension data.
		/// </summary>
		protected static void WriteGCDelGameSettingAck(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCDelGameSettingAck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCDelGameSettingAck), _value.GetType());
				global::protocol.GCDelGameSettingAck value = _value as global::protocol.GCDelGameSettingAck;
				uint num0 = value.err_code;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Reads err_code from field 1 and keeps unknown fields for round-tripping.
		/// </summary>
		protected static object ReadGCDelGameSettingAck(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelGameSettingAck)(value = new global::protocol.GCDelGameSettingAck()), source);
					}
					((global::protocol.GCDelGameSettingAck)value).err_code = source.ReadUInt32();
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelGameSettingAck)(value = new global::protocol.GCDelGameSettingAck()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelGameSettingAck)(value = new global::protocol.GCDelGameSettingAck()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes GCDelGameSettingNtf with its id as varint field 1. An id of 0 is
		/// indistinguishable on the wire from no id.
		/// </summary>
		protected static void WriteGCDelGameSettingNtf(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCDelGameSettingNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCDelGameSettingNtf), _value.GetType());
				global::protocol.GCDelGameSettingNtf value = _value as global::protocol.GCDelGameSettingNtf;
				uint num0 = value.id;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Reads id from field 1. A stream carrying field 1 twice keeps the second value.
		/// </summary>
		protected static object ReadGCDelGameSettingNtf(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelGameSettingNtf)(value = new global::protocol.GCDelGameSettingNtf()), source);
					}
					((global::protocol.GCDelGameSettingNtf)value).id = source.ReadUInt32();
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelGameSettingNtf)(value = new global::protocol.GCDelGameSettingNtf()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelGameSettingNtf)(value = new global::protocol.GCDelGameSettingNtf()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes GCDelRespectNtf with role_id in field 1, skipped when 0.
		/// </summary>
		protected static void WriteGCDelRespectNtf(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCDelRespectNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCDelRespectNtf), _value.GetType());
				global::protocol.GCDelRespectNtf value = _value as global::protocol.GCDelRespectNtf;
				uint num0 = value.role_id;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Inverse of WriteGCDelRespectNtf. An empty sub-item still yields a non-null instance.
		/// </summary>
		protected static object ReadGCDelRespectNtf(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelRespectNtf)(value = new global::protocol.GCDelRespectNtf()), source);
					}
					((global::protocol.GCDelRespectNtf)value).role_id = source.ReadUInt32();
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelRespectNtf)(value = new global::protocol.GCDelRespectNtf()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDelRespectNtf)(value = new global::protocol.GCDelRespectNtf()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes GCDespiseAck as err_code in field 1, omitted when 0, followed by extension data.
		/// </summary>
		protected static void WriteGCDespiseAck(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCDespiseAck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCDespiseAck), _value.GetType());
				global::protocol.GCDespiseAck value = _value as global::protocol.GCDespiseAck;
				uint num0 = value.err_code;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Reads err_code from field 1 into GCDespiseAck. Every other field number goes through
		/// AppendExtensionData.
		/// </summary>
		protected static object ReadGCDespiseAck(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDespiseAck)(value = new global::protocol.GCDespiseAck()), source);
					}
					((global::protocol.GCDespiseAck)value).err_code = source.ReadUInt32();
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDespiseAck)(value = new global::protocol.GCDespiseAck()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDespiseAck)(value = new global::protocol.GCDespiseAck()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes GCDeviceTokenChangeAck with err_code as field 1 and the usual zero-skip.
		/// </summary>
		protected static void WriteGCDeviceTokenChangeAck(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCDeviceTokenChangeAck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCDeviceTokenChangeAck), _value.GetType());
				global::protocol.GCDeviceTokenChangeAck value = _value as global::protocol.GCDeviceTokenChangeAck;
				uint num0 = value.err_code;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Reads GCDeviceTokenChangeAck's field 1 into err_code and preserves all other fields.
		/// </summary>
		protected static object ReadGCDeviceTokenChangeAck(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDeviceTokenChangeAck)(value = new global::protocol.GCDeviceTokenChangeAck()), source);
					}
					((global::protocol.GCDeviceTokenChangeAck)value).err_code = source.ReadUInt32();
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDeviceTokenChangeAck)(value = new global::protocol.GCDeviceTokenChangeAck()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCDeviceTokenChangeAck)(value = new global::protocol.GCDeviceTokenChangeAck()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes GCEquipSlotsAddEquipNtf with two fields: warrior as varint field 1 when non-zero,
		/// then equip as a nested PBEquip in field 2 when non-null.
		/// </summary>
		protected static void WriteGCEquipSlotsAddEquipNtf(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCEquipSlotsAddEquipNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCEquipSlotsAddEquipNtf), _value.GetType());
				global::protocol.GCEquipSlotsAddEquipNtf value = _value as global::protocol.GCEquipSlotsAddEquipNtf;
				uint num0 = value.warrior;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				{
					global::data.PBEquip sub0 = value.equip;
					// A null equip writes nothing for field 2, so the reader leaves equip as the
					// new instance has it.
					if(sub0 == null) {}
					else
					{
						// Wire type 2 is length-delimited. For field 2 the header byte is (2<<3)|2
						// = 0x12.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, (global::ProtoBuf.WireType)2, dest);
						// StartSubItem and EndSubItem wrap the nested write so its byte length is
						// known and prefixed before the PBEquip bytes. The token ties the two
						// calls together, and they must stay paired around WritePBEquip.
						global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(sub0, dest);
						WritePBEquip(sub0, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
					}
				}
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Reads GCEquipSlotsAddEquipNtf: field 1 into warrior, field 2 as a nested PBEquip
		/// sub-item, and anything else as extension data.
		/// </summary>
		protected static object ReadGCEquipSlotsAddEquipNtf(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCEquipSlotsAddEquipNtf)(value = new global::protocol.GCEquipSlotsAddEquipNtf()), source);
					}
					((global::protocol.GCEquipSlotsAddEquipNtf)value).warrior = source.ReadUInt32();
					continue;
				case 2:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCEquipSlotsAddEquipNtf)(value = new global::protocol.GCEquipSlotsAddEquipNtf()), source);
					}
					{
						object obj0 = value;
						// Passing the current equip lets a repeated field 2 merge into one PBEquip
						// instead of creating a fresh one each time.
						global::data.PBEquip obj1 = ((global::protocol.GCEquipSlotsAddEquipNtf)value).equip;
						global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::data.PBEquip val0 = (global::data.PBEquip)ReadPBEquip((global::data.PBEquip)obj1, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
						// equip is replaced only by a non-null result from ReadPBEquip.
						if(val0 != null) ((global::protocol.GCEquipSlotsAddEquipNtf)obj0).equip = val0; else {}
					}
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCEquipSlotsAddEquipNtf)(value = new global::protocol.GCEquipSlotsAddEquipNtf()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCEquipSlotsAddEquipNtf)(value = new global::protocol.GCEquipSlotsAddEquipNtf()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes GCEquipSlotsDelEquipNtf: warrior as field 1 when non-zero, and the id as a nested
		/// PBUniqueId in field 2 when non-null.
		/// </summary>
		protected static void WriteGCEquipSlotsDelEquipNtf(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCEquipSlotsDelEquipNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCEquipSlotsDelEquipNtf), _value.GetType());
				global::protocol.GCEquipSlotsDelEquipNtf value = _value as global::protocol.GCEquipSlotsDelEquipNtf;
				uint num0 = value.warrior;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				{
					global::data.PBUniqueId sub0 = value.id;
					// A null id skips field 2 entirely, including its header and length prefix.
					if(sub0 == null) {}
					else
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, (global::ProtoBuf.WireType)2, dest);
						global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(sub0, dest);
						// WritePBUniqueId runs inside the sub-item bracket, so everything it
						// writes counts toward field 2's length prefix.
						WritePBUniqueId(sub0, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
					}
				}
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Inverse of the writer above. Field 2 is decoded by ReadPBUniqueId within the bounds set
		/// by StartSubItem.
		/// </summary>
		protected static object ReadGCEquipSlotsDelEquipNtf(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCEquipSlotsDelEquipNtf)(value = new global::protocol.GCEquipSlotsDelEquipNtf()), source);
					}
					((global::protocol.GCEquipSlotsDelEquipNtf)value).warrior = source.ReadUInt32();
					continue;
				case 2:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCEquipSlotsDelEquipNtf)(value = new global::protocol.GCEquipSlotsDelEquipNtf()), source);
					}
					{
						object obj0 = value;
						// The current id, possibly null, is passed in so that repeated field 2
						// occurrences merge into the same PBUniqueId.
						global::data.PBUniqueId obj1 = ((global::protocol.GCEquipSlotsDelEquipNtf)value).id;
						global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::data.PBUniqueId val0 = (global::data.PBUniqueId)ReadPBUniqueId((global::data.PBUniqueId)obj1, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
						// Only a non-null nested result replaces id.
						if(val0 != null) ((global::protocol.GCEquipSlotsDelEquipNtf)obj0).id = val0; else {}
					}
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCEquipSlotsDelEquipNtf)(value = new global::protocol.GCEquipSlotsDelEquipNtf()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCEquipSlotsDelEquipNtf)(value = new global::protocol.GCEquipSlotsDelEquipNtf()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes GCEquipSwallowAck with two varint fields: err_code as field 1 and gain_coin as
		/// field 2. Each is written only when non-zero, in field-number order.
		/// </summary>
		protected static void WriteGCEquipSwallowAck(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCEquipSwallowAck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCEquipSwallowAck), _value.GetType());
				global::protocol.GCEquipSwallowAck value = _value as global::protocol.GCEquipSwallowAck;
				uint num0 = value.err_code;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				// gain_coin is checked independently of err_code. For example, err_code 0 with
				// gain_coin 30 emits only 0x10 0x1E, the field 2 header followed by 30 as a
				// varint.
				uint num1 = value.gain_coin;
				if(num1 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num1, dest);
				}  else {}
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}
		/// <summary>
		/// Reads GCEquipSwallowAck. Fields 1 and 2 may arrive in any order because the switch
		/// handles each header as it comes.
		/// </summary>
		protected static object ReadGCEquipSwallowAck(object value, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCEquipSwallowAck)(value = new global::protocol.GCEquipSwallowAck()), source);
					}
					((global::protocol.GCEquipSwallowAck)value).err_code = source.ReadUInt32();
					continue;
				case 2:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCEquipSwallowAck)(value = new global::protocol.GCEquipSwallowAck()), source);
					}
					((global::protocol.GCEquipSwallowAck)value).gain_coin = source.ReadUInt32();
					continue;
				default:
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCEquipSwallowAck)(value = new global::protocol.GCEquipSwallowAck()), source);
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					continue;
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject((object)(global::protocol.GCEquipSwallowAck)(value = new global::protocol.GCEquipSwallowAck()), source);
			}
			return value;
		}
		/// <summary>
		/// Writes GCExchangeAck: err_code as varint field 1 when non-zero, then reward as a nested
		/// PBLootReward in field 2 when non-null.
		/// </summary>
		protected static void WriteGCExchangeAck(object _value, global::ProtoBuf.ProtoWriter dest)
		{
				if (_value.GetType() != typeof(global::protocol.GCExchangeAck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCExchangeAck), _value.GetType());
				global::protocol.GCExchangeAck value = _value as global::protocol.GCExchangeAck;
				uint num0 = value.err_code;
				if(num0 != ((uint)0))  {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32((uint)num0, dest);
				}  else {}
				{
					global::data.PBLootReward sub0 = value.reward;
					// A null reward emits nothing for field 2.
					if(sub0 == null) {}
					else
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, (global::ProtoBuf.WireType)2, dest);
						global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(sub0, dest);
						// WritePBLootReward writes the nested reward inside the length-delimited
						// bracket opened just above.
						WritePBLootReward(sub0, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
					}
				}
				// Unknown fields retained from an earlier read of this object are written last,
				// after fields 1 and 2.
				global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
		}

}
