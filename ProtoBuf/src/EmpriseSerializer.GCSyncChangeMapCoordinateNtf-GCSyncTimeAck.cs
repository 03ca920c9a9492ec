/*
 * Converts a group of protocol notification messages to and from the protobuf wire format by hand,
 * as static helpers of a custom protobuf-net type model. Each writer first rejects any object
 * whose runtime type is not exactly the expected message, then emits every non-zero unsigned or
 * signed field as a varint under its field number. Nested messages and list elements are written
 * as length-delimited sub-items that delegate to other Write helpers, and any stored extension
 * data is appended last. Each reader loops over field headers until the current message ends,
 * creating its target object lazily. It assigns known fields, keeps unknown ones as extension
 * data, and never returns null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads field 1 as a repeated sequence of nested coordinate records; every other field number
	/// is stored as extension data. When obj is non-null the fields are merged into that instance;
	/// otherwise one is created on the first field or at the end.
	/// </summary>
	protected static object ReadGCSyncChangeMapCoordinateNtf(object obj, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 when the current message or sub-item has no more bytes, so the
		// loop stops at the message boundary rather than at the end of the whole stream.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// An unknown field is kept rather than skipped, so a later write through
			// AppendExtensionData can reproduce it unchanged.
			if (num != 1)
			{
				if (obj == null)
				{
					protocol.GCSyncChangeMapCoordinateNtf created = new protocol.GCSyncChangeMapCoordinateNtf();
					// The new object is registered with the reader immediately after construction,
					// before any nested data is read, so reference tracking can see it while its
					// children are parsed.
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					protocol.GCSyncChangeMapCoordinateNtf created = new protocol.GCSyncChangeMapCoordinateNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// Starts from whatever list the message already holds, so reading into an existing
				// message continues that list instead of replacing it.
				List<data.PBSyncChangeMapCoordinate> list = ((protocol.GCSyncChangeMapCoordinateNtf)obj).info;
				if (list == null)
				{
					list = new System.Collections.Generic.List<data.PBSyncChangeMapCoordinate>();
				}
				// The field number is captured so the do-while can keep consuming consecutive
				// elements with the same tag without going back through the outer dispatch loop.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<data.PBSyncChangeMapCoordinate> target = list;
					// StartSubItem reads the element's length prefix and limits the reader to that
					// many bytes, so the nested reader's own header loop ends at the element
					// boundary; EndSubItem then restores the outer limit.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes the nested reader build a fresh element each time, so no
					// two list entries share an instance.
					data.PBSyncChangeMapCoordinate item = (data.PBSyncChangeMapCoordinate)EmpriseSerializer.ReadPBSyncChangeMapCoordinate((object)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
		}
		// A message with no fields at all, which is zero bytes on the wire, still yields a new
		// registered instance instead of null.
		if (obj == null)
		{
			protocol.GCSyncChangeMapCoordinateNtf created = new protocol.GCSyncChangeMapCoordinateNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes two unsigned fields, 1 and 2, each only when non-zero, and then any extension data.
	/// </summary>
	protected static void WriteGCSyncCurrentInstanceObjectIdNtf(object obj, ProtoBuf.ProtoWriter dest)
	{
		// The comparison is exact, so a subclass instance is rejected just as an unrelated type
		// is.
		if (obj.GetType() != typeof(protocol.GCSyncCurrentInstanceObjectIdNtf))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSyncCurrentInstanceObjectIdNtf), obj.GetType());
		}
		protocol.GCSyncCurrentInstanceObjectIdNtf message = obj as protocol.GCSyncCurrentInstanceObjectIdNtf;
		uint instance_type = message.instance_type;
		// A zero value is left out entirely, which is the protobuf default for scalars. Field 1 as
		// a varint gets the single tag byte (1<<3)|0 = 0x08.
		if (instance_type != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// Varints use seven bits per byte with a continuation bit. For example, 300 is written
			// as the bytes 0xAC 0x02, and any value below 128 takes one byte.
			ProtoBuf.ProtoWriter.WriteUInt32((uint)instance_type, dest);
		}
		uint current_instance_object_id = message.current_instance_object_id;
		if (current_instance_object_id != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)current_instance_object_id, dest);
		}
		// Extension data goes after the known fields, so unknown fields captured on read come out
		// at the end of the message.
		ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
	}

	/// <summary>
	/// Reads fields 1 and 2 into the instance; any other field number is stored as extension data.
	/// If a field number appears more than once, the later value overwrites the earlier one.
	/// </summary>
	protected static object ReadGCSyncCurrentInstanceObjectIdNtf(object obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// Dispatch is by field number alone, so fields may arrive in any order. A field absent
			// from the stream leaves the member at whatever value the instance already holds.
			if (num == 1)
			{
				if (obj == null)
				{
					protocol.GCSyncCurrentInstanceObjectIdNtf created = new protocol.GCSyncCurrentInstanceObjectIdNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncCurrentInstanceObjectIdNtf)obj).instance_type = source.ReadUInt32();
			}
			else if (num == 2)
			{
				if (obj == null)
				{
					protocol.GCSyncCurrentInstanceObjectIdNtf created = new protocol.GCSyncCurrentInstanceObjectIdNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncCurrentInstanceObjectIdNtf)obj).current_instance_object_id = source.ReadUInt32();
			}
			else
			{
				if (obj == null)
				{
					protocol.GCSyncCurrentInstanceObjectIdNtf created = new protocol.GCSyncCurrentInstanceObjectIdNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// AppendExtensionData consumes the unknown field's payload whatever its wire type,
				// which keeps the reader aligned for the next header.
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		if (obj == null)
		{
			protocol.GCSyncCurrentInstanceObjectIdNtf created = new protocol.GCSyncCurrentInstanceObjectIdNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes each list element as its own field 1 entry. A null list and an empty list both
	/// produce no bytes, so a reader cannot tell them apart.
	/// </summary>
	protected static void WriteGCSyncDeleteFromMapNtf(object obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCSyncDeleteFromMapNtf))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSyncDeleteFromMapNtf), obj.GetType());
		}
		protocol.GCSyncDeleteFromMapNtf message = obj as protocol.GCSyncDeleteFromMapNtf;
		List<data.PBSyncDeleteFromMap> info = message.info;
		if (info != null)
		{
			List<data.PBSyncDeleteFromMap> list = info;
			foreach (data.PBSyncDeleteFromMap item in list)
			{
				// Elements are not packed: every item repeats the tag, which is (1<<3)|2 = 0x0A
				// for a length-delimited field 1.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				// StartSubItem reserves room for the element's length prefix, and EndSubItem fills
				// it in once the nested writer has finished, so the prefix matches the bytes
				// actually written.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				EmpriseSerializer.WritePBSyncDeleteFromMap(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Appended after all list entries, so any unknown fields follow the repeated field in the
		// output.
		ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
	}

	/// <summary>
	/// Mirrors the coordinate reader above: field 1 is a repeated nested record and all other field
	/// numbers go to extension data.
	/// </summary>
	protected static object ReadGCSyncDeleteFromMapNtf(object obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					protocol.GCSyncDeleteFromMapNtf created = new protocol.GCSyncDeleteFromMapNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					protocol.GCSyncDeleteFromMapNtf created = new protocol.GCSyncDeleteFromMapNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				List<data.PBSyncDeleteFromMap> list = ((protocol.GCSyncDeleteFromMapNtf)obj).info;
				if (list == null)
				{
					list = new System.Collections.Generic.List<data.PBSyncDeleteFromMap>();
				}
				// If two runs of field 1 are separated by another field, the outer loop re-enters
				// this branch and starts again from the message's current list.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<data.PBSyncDeleteFromMap> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Each element is decoded within the bounds set by StartSubItem, so a short or
					// empty element body yields a new instance holding only the fields actually
					// present.
					data.PBSyncDeleteFromMap item = (data.PBSyncDeleteFromMap)EmpriseSerializer.ReadPBSyncDeleteFromMap((object)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			protocol.GCSyncDeleteFromMapNtf created = new protocol.GCSyncDeleteFromMapNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes three unsigned fields under numbers 1, 2 and 3, skipping any that are zero, then
	/// appends extension data.
	/// </summary>
	protected static void WriteGCSyncInstanceAdventureResetTimestampNtf(object obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCSyncInstanceAdventureResetTimestampNtf))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSyncInstanceAdventureResetTimestampNtf), obj.GetType());
		}
		protocol.GCSyncInstanceAdventureResetTimestampNtf message = obj as protocol.GCSyncInstanceAdventureResetTimestampNtf;
		uint instance_type = message.instance_type;
		if (instance_type != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)instance_type, dest);
		}
		uint id = message.id;
		if (id != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)id, dest);
		}
		uint reset_timestamp = message.reset_timestamp;
		// A zero reset_timestamp is not written, so the receiver cannot distinguish zero from an
		// absent field.
		if (reset_timestamp != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)reset_timestamp, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
	}

	/// <summary>
	/// Reads fields 1 to 3 by number and sends every other field number to extension data. The lazy
	/// creation in each branch means whichever field arrives first creates the instance.
	/// </summary>
	protected static object ReadGCSyncInstanceAdventureResetTimestampNtf(object obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceAdventureResetTimestampNtf created = new protocol.GCSyncInstanceAdventureResetTimestampNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncInstanceAdventureResetTimestampNtf)obj).instance_type = source.ReadUInt32();
			}
			else if (num == 2)
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceAdventureResetTimestampNtf created = new protocol.GCSyncInstanceAdventureResetTimestampNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncInstanceAdventureResetTimestampNtf)obj).id = source.ReadUInt32();
			}
			else if (num == 3)
			{
				// Field 3 is read with ReadUInt32, matching the writer's WriteUInt32 for the same
				// number.
				if (obj == null)
				{
					protocol.GCSyncInstanceAdventureResetTimestampNtf created = new protocol.GCSyncInstanceAdventureResetTimestampNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncInstanceAdventureResetTimestampNtf)obj).reset_timestamp = source.ReadUInt32();
			}
			else
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceAdventureResetTimestampNtf created = new protocol.GCSyncInstanceAdventureResetTimestampNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		if (obj == null)
		{
			protocol.GCSyncInstanceAdventureResetTimestampNtf created = new protocol.GCSyncInstanceAdventureResetTimestampNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes field 1 and field 2 as varints, with tag bytes 0x08 and 0x10, and omits either field
	/// when it is zero.
	/// </summary>
	protected static void WriteGCSyncInstanceDailyResetNtf(object obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCSyncInstanceDailyResetNtf))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSyncInstanceDailyResetNtf), obj.GetType());
		}
		protocol.GCSyncInstanceDailyResetNtf message = obj as protocol.GCSyncInstanceDailyResetNtf;
		uint instance_type = message.instance_type;
		if (instance_type != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)instance_type, dest);
		}
		uint next_reset_timestamp = message.next_reset_timestamp;
		if (next_reset_timestamp != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)next_reset_timestamp, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
	}

	/// <summary>
	/// Reads the two unsigned fields written above. Any other field number becomes extension data,
	/// and an empty body still returns a new instance.
	/// </summary>
	protected static object ReadGCSyncInstanceDailyResetNtf(object obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceDailyResetNtf created = new protocol.GCSyncInstanceDailyResetNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncInstanceDailyResetNtf)obj).instance_type = source.ReadUInt32();
			}
			else if (num == 2)
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceDailyResetNtf created = new protocol.GCSyncInstanceDailyResetNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncInstanceDailyResetNtf)obj).next_reset_timestamp = source.ReadUInt32();
			}
			else
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceDailyResetNtf created = new protocol.GCSyncInstanceDailyResetNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		if (obj == null)
		{
			protocol.GCSyncInstanceDailyResetNtf created = new protocol.GCSyncInstanceDailyResetNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes four unsigned fields under numbers 1 to 4. Field 4 gets the tag byte (4&lt;&lt;3)|0 =
	/// 0x20, and zero values are skipped as elsewhere.
	/// </summary>
	protected static void WriteGCSyncInstanceMonsterAdditionalKillCountNtf(object obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCSyncInstanceMonsterAdditionalKillCountNtf))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSyncInstanceMonsterAdditionalKillCountNtf), obj.GetType());
		}
		protocol.GCSyncInstanceMonsterAdditionalKillCountNtf message = obj as protocol.GCSyncInstanceMonsterAdditionalKillCountNtf;
		uint instance_type = message.instance_type;
		if (instance_type != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)instance_type, dest);
		}
		uint id = message.id;
		if (id != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)id, dest);
		}
		uint addtional_kill_count = message.addtional_kill_count;
		if (addtional_kill_count != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)addtional_kill_count, dest);
		}
		uint buy_times = message.buy_times;
		if (buy_times != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)buy_times, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
	}

	/// <summary>
	/// Reads fields 1 to 4 into the matching members and keeps every other field number as
	/// extension data. Each branch repeats the lazy creation, so the first field seen builds the
	/// object.
	/// </summary>
	protected static object ReadGCSyncInstanceMonsterAdditionalKillCountNtf(object obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceMonsterAdditionalKillCountNtf created = new protocol.GCSyncInstanceMonsterAdditionalKillCountNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncInstanceMonsterAdditionalKillCountNtf)obj).instance_type = source.ReadUInt32();
			}
			else if (num == 2)
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceMonsterAdditionalKillCountNtf created = new protocol.GCSyncInstanceMonsterAdditionalKillCountNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncInstanceMonsterAdditionalKillCountNtf)obj).id = source.ReadUInt32();
			}
			else if (num == 3)
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceMonsterAdditionalKillCountNtf created = new protocol.GCSyncInstanceMonsterAdditionalKillCountNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncInstanceMonsterAdditionalKillCountNtf)obj).addtional_kill_count = source.ReadUInt32();
			}
			else if (num == 4)
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceMonsterAdditionalKillCountNtf created = new protocol.GCSyncInstanceMonsterAdditionalKillCountNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncInstanceMonsterAdditionalKillCountNtf)obj).buy_times = source.ReadUInt32();
			}
			else
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceMonsterAdditionalKillCountNtf created = new protocol.GCSyncInstanceMonsterAdditionalKillCountNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		if (obj == null)
		{
			protocol.GCSyncInstanceMonsterAdditionalKillCountNtf created = new protocol.GCSyncInstanceMonsterAdditionalKillCountNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes fields 1, 2 and 3 as unsigned varints, omitting zeros, then appends extension data.
	/// </summary>
	protected static void WriteGCSyncInstanceStarInfoNtf(object obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCSyncInstanceStarInfoNtf))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSyncInstanceStarInfoNtf), obj.GetType());
		}
		protocol.GCSyncInstanceStarInfoNtf message = obj as protocol.GCSyncInstanceStarInfoNtf;
		uint instance_type = message.instance_type;
		if (instance_type != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)instance_type, dest);
		}
		uint id = message.id;
		if (id != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)id, dest);
		}
		uint star = message.star;
		if (star != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)star, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
	}

	/// <summary>
	/// Reads the three unsigned fields by number and routes any other field number to extension
	/// data.
	/// </summary>
	protected static object ReadGCSyncInstanceStarInfoNtf(object obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceStarInfoNtf created = new protocol.GCSyncInstanceStarInfoNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncInstanceStarInfoNtf)obj).instance_type = source.ReadUInt32();
			}
			else if (num == 2)
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceStarInfoNtf created = new protocol.GCSyncInstanceStarInfoNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncInstanceStarInfoNtf)obj).id = source.ReadUInt32();
			}
			else if (num == 3)
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceStarInfoNtf created = new protocol.GCSyncInstanceStarInfoNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncInstanceStarInfoNtf)obj).star = source.ReadUInt32();
			}
			else
			{
				if (obj == null)
				{
					protocol.GCSyncInstanceStarInfoNtf created = new protocol.GCSyncInstanceStarInfoNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		if (obj == null)
		{
			protocol.GCSyncInstanceStarInfoNtf created = new protocol.GCSyncInstanceStarInfoNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Same layout as the star-info writer: three unsigned varints under numbers 1 to 3, where a
	/// zero kill_times produces no bytes.
	/// </summary>
	protected static void WriteGCSyncMonsterKillTimesNtf(object obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCSyncMonsterKillTimesNtf))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSyncMonsterKillTimesNtf), obj.GetType());
		}
		protocol.GCSyncMonsterKillTimesNtf message = obj as protocol.GCSyncMonsterKillTimesNtf;
		uint instance_type = message.instance_type;
		if (instance_type != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)instance_type, dest);
		}
		uint id = message.id;
		if (id != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)id, dest);
		}
		uint kill_times = message.kill_times;
		if (kill_times != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)kill_times, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
	}

	/// <summary>
	/// Reads fields 1 to 3. Because each assignment overwrites the member, a repeated kill_times
	/// field leaves the last value read.
	/// </summary>
	protected static object ReadGCSyncMonsterKillTimesNtf(object obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (obj == null)
				{
					protocol.GCSyncMonsterKillTimesNtf created = new protocol.GCSyncMonsterKillTimesNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncMonsterKillTimesNtf)obj).instance_type = source.ReadUInt32();
			}
			else if (num == 2)
			{
				if (obj == null)
				{
					protocol.GCSyncMonsterKillTimesNtf created = new protocol.GCSyncMonsterKillTimesNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncMonsterKillTimesNtf)obj).id = source.ReadUInt32();
			}
			else if (num == 3)
			{
				if (obj == null)
				{
					protocol.GCSyncMonsterKillTimesNtf created = new protocol.GCSyncMonsterKillTimesNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncMonsterKillTimesNtf)obj).kill_times = source.ReadUInt32();
			}
			else
			{
				if (obj == null)
				{
					protocol.GCSyncMonsterKillTimesNtf created = new protocol.GCSyncMonsterKillTimesNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		if (obj == null)
		{
			protocol.GCSyncMonsterKillTimesNtf created = new protocol.GCSyncMonsterKillTimesNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes a single nested message as field 1 and omits it when props is null, so the receiver
	/// gets no field 1 at all in that case.
	/// </summary>
	protected static void WriteGCSyncPropNtf(object obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCSyncPropNtf))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSyncPropNtf), obj.GetType());
		}
		protocol.GCSyncPropNtf message = obj as protocol.GCSyncPropNtf;
		protocol.PBRolePropertiesTransfer props = message.props;
		if (props != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			// The nested properties are framed as a length-delimited sub-item, with tag byte 0x0A,
			// and their body is produced by the properties writer.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(props, dest);
			EmpriseSerializer.WritePBRolePropertiesTransfer(props, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
	}

	/// <summary>
	/// Reads field 1 as a nested properties message and stores every other field number as
	/// extension data.
	/// </summary>
	protected static object ReadGCSyncPropNtf(object obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					protocol.GCSyncPropNtf created = new protocol.GCSyncPropNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					protocol.GCSyncPropNtf created = new protocol.GCSyncPropNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				protocol.GCSyncPropNtf message = obj as protocol.GCSyncPropNtf;
				// The existing props, possibly null, are handed to the nested reader, so a second
				// field 1 occurrence merges into the object from the first instead of replacing
				// it, as protobuf requires for repeated singular messages.
				protocol.PBRolePropertiesTransfer currentProps = message.props;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
				protocol.PBRolePropertiesTransfer readProps = (protocol.PBRolePropertiesTransfer)EmpriseSerializer.ReadPBRolePropertiesTransfer((object)currentProps, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				// The result is assigned back only when non-null, which covers the case where the
				// nested reader created a fresh object because props was null.
				if (readProps != null)
				{
					message.props = readProps;
				}
			}
		}
		// Also reached when the stream had only unknown fields or nothing at all; props then keeps
		// whatever value the new instance holds.
		if (obj == null)
		{
			protocol.GCSyncPropNtf created = new protocol.GCSyncPropNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes two unsigned fields, instance_type as field 1 and map_id as field 2, each only when
	/// non-zero.
	/// </summary>
	protected static void WriteGCSyncStarMapRewardedNtf(object obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCSyncStarMapRewardedNtf))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSyncStarMapRewardedNtf), obj.GetType());
		}
		protocol.GCSyncStarMapRewardedNtf message = obj as protocol.GCSyncStarMapRewardedNtf;
		uint instance_type = message.instance_type;
		if (instance_type != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)instance_type, dest);
		}
		uint map_id = message.map_id;
		if (map_id != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)map_id, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
	}

	/// <summary>
	/// Reads fields 1 and 2 into the instance and keeps all other field numbers as extension data.
	/// </summary>
	protected static object ReadGCSyncStarMapRewardedNtf(object obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (obj == null)
				{
					protocol.GCSyncStarMapRewardedNtf created = new protocol.GCSyncStarMapRewardedNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncStarMapRewardedNtf)obj).instance_type = source.ReadUInt32();
			}
			else if (num == 2)
			{
				if (obj == null)
				{
					protocol.GCSyncStarMapRewardedNtf created = new protocol.GCSyncStarMapRewardedNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				((protocol.GCSyncStarMapRewardedNtf)obj).map_id = source.ReadUInt32();
			}
			else
			{
				if (obj == null)
				{
					protocol.GCSyncStarMapRewardedNtf created = new protocol.GCSyncStarMapRewardedNtf();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		if (obj == null)
		{
			protocol.GCSyncStarMapRewardedNtf created = new protocol.GCSyncStarMapRewardedNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes an unsigned field 1 and a signed field 2, each only when non-zero, then any extension
	/// data.
	/// </summary>
	protected static void WriteGCSyncTimeAck(object obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCSyncTimeAck))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSyncTimeAck), obj.GetType());
		}
		protocol.GCSyncTimeAck message = obj as protocol.GCSyncTimeAck;
		uint server_time = message.server_time;
		if (server_time != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)server_time, dest);
		}
		// time_zone is signed, so negative values are allowed and are still skipped only when
		// exactly zero.
		int time_zone = message.time_zone;
		if (time_zone != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			// WriteInt32 uses plain varint encoding, not zigzag. A negative value is sign-extended
			// to 64 bits and takes ten bytes; for example, -8 becomes 0xF8 followed by eight 0xFF
			// bytes and 0x01, while a positive 480 takes two bytes.
			ProtoBuf.ProtoWriter.WriteInt32((int)time_zone, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
	}
}
