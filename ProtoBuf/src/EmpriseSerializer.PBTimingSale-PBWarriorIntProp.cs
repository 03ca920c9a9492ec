/*
 * Converts several game data message types to and from the protobuf wire format by hand. Each type
 * has a writer and a reader. A writer checks the exact runtime type, emits only non-zero or
 * non-null fields, and writes nested messages and lists by calling the matching writer for the
 * element type. A reader loops over field headers, creates the target object only when the first
 * field arrives, and merges nested messages through the matching reader. Each writer and reader
 * passes field numbers it does not handle through the type's extension data, so unknown fields
 * survive a round trip.
 */
using System;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    
    
/// <summary>
/// Writes the known fields of a PBTimingSale in field-number order (1 to 7, then 100), then appends
/// any stored extension data.
/// </summary>
protected static void WritePBTimingSale(object obj, ProtoBuf.ProtoWriter writer)
{
	// The check compares exact types, so an instance of a subclass is rejected here even though
	// the cast below would succeed.
	if (obj.GetType() != typeof(data.PBTimingSale))
	{
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBTimingSale), obj.GetType());
	}
	data.PBTimingSale value = (data.PBTimingSale)obj;
	// A zero is never written, so on the wire a zero value cannot be told apart from a missing
	// field. The same rule holds for every scalar field in this file.
	if (value.goods_id != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.goods_id, writer);
	}
	// Field 2 is length-delimited. StartSubItem and EndSubItem bracket the nested write so the
	// length prefix matches the bytes WritePBLootReward produces, and each token must go back to
	// EndSubItem on the same writer.
	if (value.goods != null)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value.goods, writer);
		WritePBLootReward(value.goods, writer);
		ProtoBuf.ProtoWriter.EndSubItem(token, writer);
	}
	if (value.begin_timestamp != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.begin_timestamp, writer);
	}
	if (value.end_timestamp != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.end_timestamp, writer);
	}
	if (value.num_limit != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.num_limit, writer);
	}
	if (value.fake_price != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.fake_price, writer);
	}
	if (value.price != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.price, writer);
	}
	// The list is written unpacked, with one header per element. For [7, 9] the output is header,
	// 7, header, 9. The field-100 varint header is (100 << 3) | 0 = 800, which takes two bytes. An
	// empty list writes nothing, the same as null.
	if (value.bought_roles != null)
	{
		System.Collections.Generic.List<uint> boughtRoles = value.bought_roles;
		for (int i = 0; i < boughtRoles.Count; i++)
		{
			uint roleId = boughtRoles[i];
			ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(roleId, writer);
		}
	}
	// Extension data goes last, so fields captured as unknown on read are re-emitted after the
	// known ones.
	ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
}


/// <summary>
/// Reads a PBTimingSale into obj, or into a new instance when obj is null, and returns it. The loop
/// ends when ReadFieldHeader returns 0, which marks the end of the stream or of the enclosing
/// sub-item. A repeated scalar field overwrites the previous value.
/// </summary>
protected static object ReadPBTimingSale(object obj, ProtoBuf.ProtoReader reader)
{
	int field;
	while ((field = reader.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			// The object is created lazily, on whichever field arrives first. NoteObject registers
			// the new instance with the reader before any of its fields are set. Every case
			// repeats this step, because field order on the wire is not fixed.
			if (obj == null)
			{
				obj = new data.PBTimingSale();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBTimingSale)obj).goods_id = reader.ReadUInt32();
			continue;
		case 2:
			if (obj == null)
			{
				obj = new data.PBTimingSale();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			// The existing goods value, which may be null, is passed in so the reader can merge
			// into it. The field is replaced only when the nested read returns a non-null object.
			object target = obj;
			data.PBLootReward goods = ((data.PBTimingSale)obj).goods;
			// StartSubItem consumes the length prefix and limits the reader to that many bytes.
			// EndSubItem then checks the nested read stopped exactly at that limit.
			ProtoBuf.SubItemToken goodsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
			data.PBLootReward readGoods = (data.PBLootReward)ReadPBLootReward(goods, reader);
			ProtoBuf.ProtoReader.EndSubItem(goodsToken, reader);
			if (readGoods != null)
			{
				((data.PBTimingSale)target).goods = readGoods;
			}
			continue;
		case 3:
			if (obj == null)
			{
				obj = new data.PBTimingSale();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBTimingSale)obj).begin_timestamp = reader.ReadUInt32();
			continue;
		case 4:
			if (obj == null)
			{
				obj = new data.PBTimingSale();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBTimingSale)obj).end_timestamp = reader.ReadUInt32();
			continue;
		case 5:
			if (obj == null)
			{
				obj = new data.PBTimingSale();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBTimingSale)obj).num_limit = reader.ReadUInt32();
			continue;
		case 6:
			if (obj == null)
			{
				obj = new data.PBTimingSale();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBTimingSale)obj).fake_price = reader.ReadUInt32();
			continue;
		case 7:
			if (obj == null)
			{
				obj = new data.PBTimingSale();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBTimingSale)obj).price = reader.ReadUInt32();
			continue;
		case 100:
			if (obj == null)
			{
				obj = new data.PBTimingSale();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			System.Collections.Generic.List<uint> roles = ((data.PBTimingSale)obj).bought_roles;
			if (roles == null)
			{
				roles = new System.Collections.Generic.List<uint>();
			}
			// Both encodings of a repeated scalar are accepted. Unpacked values each carry their
			// own header, and TryReadFieldHeader consumes the next header only if it is also field
			// 100, so a run of consecutive entries is read in one pass. A packed block arrives
			// with wire type String and holds varints until HasSubValue reports the block is used
			// up.
			if (reader.WireType != ProtoBuf.WireType.String)
			{
				int fieldNumber = reader.FieldNumber;
				do
				{
					roles.Add(reader.ReadUInt32());
				} while (reader.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				ProtoBuf.SubItemToken rolesToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
				{
					roles.Add(reader.ReadUInt32());
				}
				ProtoBuf.ProtoReader.EndSubItem(rolesToken, reader);
			}
			continue;
		}
		// Field numbers that match no case fall out of the switch. Their raw value is kept as
		// extension data, and the cast requires the type to implement IExtensible.
		if (obj == null)
		{
			obj = new data.PBTimingSale();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	// A message with no fields, such as a zero-length sub-item, still yields a fresh instance, so
	// this method never returns null.
	if (obj == null)
	{
		obj = new data.PBTimingSale();
		ProtoBuf.ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}


/// <summary>
/// Writes each element of timing_sales as its own length-delimited field 1, nesting a full
/// PBTimingSale encoding inside each one.
/// </summary>
protected static void WritePBTimingSaleListDB(object obj, ProtoBuf.ProtoWriter writer)
{
	if (obj.GetType() != typeof(data.PBTimingSaleListDB))
	{
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBTimingSaleListDB), obj.GetType());
	}
	data.PBTimingSaleListDB value = (data.PBTimingSaleListDB)obj;
	if (value.timing_sales != null)
	{
		System.Collections.Generic.List<data.PBTimingSale> sales = value.timing_sales;
		for (int i = 0; i < sales.Count; i++)
		{
			data.PBTimingSale sale = sales[i];
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(sale, writer);
			WritePBTimingSale(sale, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
	}
	ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
}


/// <summary>
/// Reads a PBTimingSaleListDB, collecting every field-1 sub-message as a PBTimingSale.
/// </summary>
protected static object ReadPBTimingSaleListDB(object obj, ProtoBuf.ProtoReader reader)
{
	int field;
	while ((field = reader.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (obj == null)
			{
				obj = new data.PBTimingSaleListDB();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			System.Collections.Generic.List<data.PBTimingSale> sales = ((data.PBTimingSaleListDB)obj).timing_sales;
			if (sales == null)
			{
				sales = new System.Collections.Generic.List<data.PBTimingSale>();
			}
			// Repeated message fields come only in the unpacked form, so each element is its own
			// length-delimited entry. The do-while reads the first entry, whose header was already
			// consumed, and then any further entries that directly follow with field number 1.
			int fieldNumber = reader.FieldNumber;
			do
			{
				System.Collections.Generic.List<data.PBTimingSale> target = sales;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				// Passing null makes ReadPBTimingSale build a new instance for each element. That
				// method always returns a non-null object, so no null is added to the list.
				data.PBTimingSale item = (data.PBTimingSale)ReadPBTimingSale(null, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				target.Add(item);
			} while (reader.TryReadFieldHeader(fieldNumber));
			continue;
		}
		if (obj == null)
		{
			obj = new data.PBTimingSaleListDB();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if (obj == null)
	{
		obj = new data.PBTimingSaleListDB();
		ProtoBuf.ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}


/// <summary>
/// Writes the title_id list as unpacked field 1 varints, one header per id, then the extension
/// data.
/// </summary>
protected static void WritePBTitles(object obj, ProtoBuf.ProtoWriter writer)
{
	if (obj.GetType() != typeof(data.PBTitles))
	{
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBTitles), obj.GetType());
	}
	data.PBTitles value = (data.PBTitles)obj;
	if (value.title_id != null)
	{
		System.Collections.Generic.List<uint> titleIds = value.title_id;
		for (int i = 0; i < titleIds.Count; i++)
		{
			uint titleId = titleIds[i];
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(titleId, writer);
		}
	}
	ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
}


/// <summary>
/// Reads a PBTitles, gathering field 1 ids in either packed or unpacked form.
/// </summary>
protected static object ReadPBTitles(object obj, ProtoBuf.ProtoReader reader)
{
	int field;
	while ((field = reader.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (obj == null)
			{
				obj = new data.PBTitles();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			System.Collections.Generic.List<uint> titleIds = ((data.PBTitles)obj).title_id;
			if (titleIds == null)
			{
				titleIds = new System.Collections.Generic.List<uint>();
			}
			// As with bought_roles, a non-String wire type means one header per value, while
			// String means a single length-prefixed block of varints.
			if (reader.WireType != ProtoBuf.WireType.String)
			{
				int fieldNumber = reader.FieldNumber;
				do
				{
					titleIds.Add(reader.ReadUInt32());
				} while (reader.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
				{
					titleIds.Add(reader.ReadUInt32());
				}
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
			}
			continue;
		}
		if (obj == null)
		{
			obj = new data.PBTitles();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if (obj == null)
	{
		obj = new data.PBTitles();
		ProtoBuf.ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}


/// <summary>
/// Writes the type as field 1, then each rank entry as a length-delimited field 2 encoded by
/// WritePBRankListEntry.
/// </summary>
protected static void WritePBTypedRankList(object obj, ProtoBuf.ProtoWriter writer)
{
	if (obj.GetType() != typeof(data.PBTypedRankList))
	{
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBTypedRankList), obj.GetType());
	}
	data.PBTypedRankList value = (data.PBTypedRankList)obj;
	if (value.type != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.type, writer);
	}
	if (value.entries != null)
	{
		System.Collections.Generic.List<data.PBRankListEntry> entries = value.entries;
		for (int i = 0; i < entries.Count; i++)
		{
			data.PBRankListEntry entry = entries[i];
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
			WritePBRankListEntry(entry, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
	}
	ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
}


/// <summary>
/// Reads a PBTypedRankList. Field 1 is the type and each field 2 sub-message becomes one rank
/// entry.
/// </summary>
protected static object ReadPBTypedRankList(object obj, ProtoBuf.ProtoReader reader)
{
	int field;
	while ((field = reader.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (obj == null)
			{
				obj = new data.PBTypedRankList();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBTypedRankList)obj).type = reader.ReadUInt32();
			continue;
		case 2:
			if (obj == null)
			{
				obj = new data.PBTypedRankList();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			System.Collections.Generic.List<data.PBRankListEntry> entries = ((data.PBTypedRankList)obj).entries;
			if (entries == null)
			{
				entries = new System.Collections.Generic.List<data.PBRankListEntry>();
			}
			// Consecutive field-2 entries are read in one do-while. A later field-2 run, separated
			// by another field, reaches this case again and continues into the same list variable.
			int fieldNumber = reader.FieldNumber;
			do
			{
				System.Collections.Generic.List<data.PBRankListEntry> target = entries;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				// Each entry is read with a null target, so ReadPBRankListEntry creates a new
				// object for it rather than merging into an earlier one.
				data.PBRankListEntry item = (data.PBRankListEntry)ReadPBRankListEntry(null, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				target.Add(item);
			} while (reader.TryReadFieldHeader(fieldNumber));
			continue;
		}
		if (obj == null)
		{
			obj = new data.PBTypedRankList();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if (obj == null)
	{
		obj = new data.PBTypedRankList();
		ProtoBuf.ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}


/// <summary>
/// Writes the two values as fields 1 and 2. For first = 3 and second = 0, only field 1 is emitted:
/// tag 8 (1 &lt;&lt; 3 | 0) followed by 3.
/// </summary>
protected static void WritePBUIntPair(object obj, ProtoBuf.ProtoWriter writer)
{
	if (obj.GetType() != typeof(data.PBUIntPair))
	{
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBUIntPair), obj.GetType());
	}
	data.PBUIntPair value = (data.PBUIntPair)obj;
	if (value.first != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.first, writer);
	}
	if (value.second != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.second, writer);
	}
	ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
}


/// <summary>
/// Reads a PBUIntPair. A field missing from the input leaves that member as the object already
/// holds it.
/// </summary>
protected static object ReadPBUIntPair(object obj, ProtoBuf.ProtoReader reader)
{
	int field;
	while ((field = reader.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (obj == null)
			{
				obj = new data.PBUIntPair();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBUIntPair)obj).first = reader.ReadUInt32();
			continue;
		case 2:
			if (obj == null)
			{
				obj = new data.PBUIntPair();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBUIntPair)obj).second = reader.ReadUInt32();
			continue;
		}
		if (obj == null)
		{
			obj = new data.PBUIntPair();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if (obj == null)
	{
		obj = new data.PBUIntPair();
		ProtoBuf.ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}


/// <summary>
/// Writes server_id, server_init_time and id as fields 1 to 3, omitting any that are zero.
/// </summary>
protected static void WritePBUniqueId(object obj, ProtoBuf.ProtoWriter writer)
{
	if (obj.GetType() != typeof(data.PBUniqueId))
	{
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBUniqueId), obj.GetType());
	}
	data.PBUniqueId value = (data.PBUniqueId)obj;
	if (value.server_id != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.server_id, writer);
	}
	if (value.server_init_time != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.server_init_time, writer);
	}
	if (value.id != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.id, writer);
	}
	ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
}


/// <summary>
/// Reads a PBUniqueId from fields 1 to 3. If obj is supplied, the fields are merged into that
/// existing instance.
/// </summary>
protected static object ReadPBUniqueId(object obj, ProtoBuf.ProtoReader reader)
{
	int field;
	while ((field = reader.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (obj == null)
			{
				obj = new data.PBUniqueId();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBUniqueId)obj).server_id = reader.ReadUInt32();
			continue;
		case 2:
			if (obj == null)
			{
				obj = new data.PBUniqueId();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBUniqueId)obj).server_init_time = reader.ReadUInt32();
			continue;
		case 3:
			if (obj == null)
			{
				obj = new data.PBUniqueId();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBUniqueId)obj).id = reader.ReadUInt32();
			continue;
		}
		if (obj == null)
		{
			obj = new data.PBUniqueId();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if (obj == null)
	{
		obj = new data.PBUniqueId();
		ProtoBuf.ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}


/// <summary>
/// Writes the type as field 1 and the nested PBUniqueId as a length-delimited field 2.
/// </summary>
protected static void WritePBUniqueIdPair(object obj, ProtoBuf.ProtoWriter writer)
{
	if (obj.GetType() != typeof(data.PBUniqueIdPair))
	{
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBUniqueIdPair), obj.GetType());
	}
	data.PBUniqueIdPair value = (data.PBUniqueIdPair)obj;
	if (value.type != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.type, writer);
	}
	if (value.id != null)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value.id, writer);
		WritePBUniqueId(value.id, writer);
		ProtoBuf.ProtoWriter.EndSubItem(token, writer);
	}
	ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
}


/// <summary>
/// Reads a PBUniqueIdPair. The nested id is read through ReadPBUniqueId inside its own sub-item
/// bounds.
/// </summary>
protected static object ReadPBUniqueIdPair(object obj, ProtoBuf.ProtoReader reader)
{
	int field;
	while ((field = reader.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (obj == null)
			{
				obj = new data.PBUniqueIdPair();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBUniqueIdPair)obj).type = reader.ReadUInt32();
			continue;
		case 2:
			if (obj == null)
			{
				obj = new data.PBUniqueIdPair();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			// The current id is handed to ReadPBUniqueId, so fields present in this sub-message
			// overwrite only their own members of an existing id. The field is reassigned only
			// when the read returns a non-null result.
			object target = obj;
			data.PBUniqueId uniqueId = ((data.PBUniqueIdPair)obj).id;
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
			data.PBUniqueId readId = (data.PBUniqueId)ReadPBUniqueId(uniqueId, reader);
			ProtoBuf.ProtoReader.EndSubItem(token, reader);
			if (readId != null)
			{
				((data.PBUniqueIdPair)target).id = readId;
			}
			continue;
		}
		if (obj == null)
		{
			obj = new data.PBUniqueIdPair();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if (obj == null)
	{
		obj = new data.PBUniqueIdPair();
		ProtoBuf.ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}


/// <summary>
/// Writes role_id and last_timestamp as fields 1 and 2, skipping zeros.
/// </summary>
protected static void WritePBUseScapegoatBabyInfo(object obj, ProtoBuf.ProtoWriter writer)
{
	if (obj.GetType() != typeof(data.PBUseScapegoatBabyInfo))
	{
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBUseScapegoatBabyInfo), obj.GetType());
	}
	data.PBUseScapegoatBabyInfo value = (data.PBUseScapegoatBabyInfo)obj;
	if (value.role_id != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.role_id, writer);
	}
	if (value.last_timestamp != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.last_timestamp, writer);
	}
	ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
}


/// <summary>
/// Reads a PBUseScapegoatBabyInfo, creating it on the first field or at the end if the message is
/// empty.
/// </summary>
protected static object ReadPBUseScapegoatBabyInfo(object obj, ProtoBuf.ProtoReader reader)
{
	int field;
	while ((field = reader.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (obj == null)
			{
				obj = new data.PBUseScapegoatBabyInfo();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBUseScapegoatBabyInfo)obj).role_id = reader.ReadUInt32();
			continue;
		case 2:
			if (obj == null)
			{
				obj = new data.PBUseScapegoatBabyInfo();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBUseScapegoatBabyInfo)obj).last_timestamp = reader.ReadUInt32();
			continue;
		}
		if (obj == null)
		{
			obj = new data.PBUseScapegoatBabyInfo();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if (obj == null)
	{
		obj = new data.PBUseScapegoatBabyInfo();
		ProtoBuf.ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}


/// <summary>
/// Writes role_id as field 1 and the loot reward as a length-delimited field 2, using the same
/// WritePBLootReward encoding as the goods field of a timing sale.
/// </summary>
protected static void WritePBUseScapegoatBabyRewardInfo(object obj, ProtoBuf.ProtoWriter writer)
{
	if (obj.GetType() != typeof(data.PBUseScapegoatBabyRewardInfo))
	{
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBUseScapegoatBabyRewardInfo), obj.GetType());
	}
	data.PBUseScapegoatBabyRewardInfo value = (data.PBUseScapegoatBabyRewardInfo)obj;
	if (value.role_id != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.role_id, writer);
	}
	if (value.loot_reward != null)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value.loot_reward, writer);
		WritePBLootReward(value.loot_reward, writer);
		ProtoBuf.ProtoWriter.EndSubItem(token, writer);
	}
	ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
}


/// <summary>
/// Reads a PBUseScapegoatBabyRewardInfo, merging field 2 into any existing loot_reward.
/// </summary>
protected static object ReadPBUseScapegoatBabyRewardInfo(object obj, ProtoBuf.ProtoReader reader)
{
	int field;
	while ((field = reader.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (obj == null)
			{
				obj = new data.PBUseScapegoatBabyRewardInfo();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBUseScapegoatBabyRewardInfo)obj).role_id = reader.ReadUInt32();
			continue;
		case 2:
			if (obj == null)
			{
				obj = new data.PBUseScapegoatBabyRewardInfo();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			// Merge-then-assign: the nested reader receives the current reward, and the field is
			// updated only with a non-null result.
			object target = obj;
			data.PBLootReward lootReward = ((data.PBUseScapegoatBabyRewardInfo)obj).loot_reward;
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
			data.PBLootReward readReward = (data.PBLootReward)ReadPBLootReward(lootReward, reader);
			ProtoBuf.ProtoReader.EndSubItem(token, reader);
			if (readReward != null)
			{
				((data.PBUseScapegoatBabyRewardInfo)target).loot_reward = readReward;
			}
			continue;
		}
		if (obj == null)
		{
			obj = new data.PBUseScapegoatBabyRewardInfo();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if (obj == null)
	{
		obj = new data.PBUseScapegoatBabyRewardInfo();
		ProtoBuf.ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}


/// <summary>
/// Writes prop_id and value as fields 1 and 2, both as unsigned varints.
/// </summary>
protected static void WritePBWarriorIntProp(object obj, ProtoBuf.ProtoWriter writer)
{
	if (obj.GetType() != typeof(data.PBWarriorIntProp))
	{
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWarriorIntProp), obj.GetType());
	}
	data.PBWarriorIntProp value = (data.PBWarriorIntProp)obj;
	if (value.prop_id != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.prop_id, writer);
	}
	// The member named value is a field of the message, unrelated to the local variable of the
	// same name that holds the message itself.
	if (value.value != 0)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(value.value, writer);
	}
	ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
}


/// <summary>
/// Reads a PBWarriorIntProp from fields 1 and 2. Any other field number is kept as extension data.
/// </summary>
protected static object ReadPBWarriorIntProp(object obj, ProtoBuf.ProtoReader reader)
{
	int field;
	while ((field = reader.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (obj == null)
			{
				obj = new data.PBWarriorIntProp();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBWarriorIntProp)obj).prop_id = reader.ReadUInt32();
			continue;
		case 2:
			if (obj == null)
			{
				obj = new data.PBWarriorIntProp();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((data.PBWarriorIntProp)obj).value = reader.ReadUInt32();
			continue;
		}
		if (obj == null)
		{
			obj = new data.PBWarriorIntProp();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
	}
	if (obj == null)
	{
		obj = new data.PBWarriorIntProp();
		ProtoBuf.ProtoReader.NoteObject(obj, reader);
	}
	return obj;
}

}
