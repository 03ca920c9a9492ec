/*
 * Encodes and decodes a group of client request messages in the protobuf wire format, with one
 * Write/Read pair per message type inside a partial TypeModel. Each Write method first checks the
 * exact runtime type. It then emits only non-default fields, tagged with their field numbers and
 * wire types, and finishes by appending extension data captured during an earlier read. Each Read
 * method loops over field headers until the reader reports none, creates the target object on the
 * first field and registers it with NoteObject, stores known fields, and routes unknown ones into
 * the object's extension data. Nested messages are handed to the PBUniqueIdPair and PBUIntPair
 * read/write methods, wrapped in sub-item tokens.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;
using data;
using protocol;

public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// Writes every element of ids as field 1 and every element of item_ids as field 2, each as a
	/// length-delimited nested message. A null or empty list contributes no bytes at all.
	/// </summary>
	protected static void WriteCGLianHuaReq(object obj, ProtoWriter writer)
	{
		// The check is for the exact type, so an instance of a derived class is passed to
		// ThrowUnexpectedSubtype instead of being written with only its base fields.
		if (obj.GetType() != typeof(CGLianHuaReq))
		{
			ThrowUnexpectedSubtype(typeof(CGLianHuaReq), obj.GetType());
		}
		CGLianHuaReq cGLianHuaReq = obj as CGLianHuaReq;
		if (cGLianHuaReq.ids != null)
		{
			// List<T>.Enumerator is a struct, so the loop advances the copy held in enumerator2;
			// the first variable is never moved.
			global::System.Collections.Generic.List<PBUniqueIdPair>.Enumerator enumerator = cGLianHuaReq.ids.GetEnumerator();
			global::System.Collections.Generic.List<PBUniqueIdPair>.Enumerator enumerator2 = enumerator;
			while (enumerator2.MoveNext())
			{
				PBUniqueIdPair current = enumerator2.Current;
				// Each element gets its own header, so the repeated field is not packed: three ids
				// produce three separate field-1 records.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem and EndSubItem must be paired with the same token around the nested
				// write so the writer can put the right length prefix in front of the sub-message.
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				WritePBUniqueIdPair(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		if (cGLianHuaReq.item_ids != null)
		{
			global::System.Collections.Generic.List<PBUIntPair>.Enumerator enumerator3 = cGLianHuaReq.item_ids.GetEnumerator();
			global::System.Collections.Generic.List<PBUIntPair>.Enumerator enumerator4 = enumerator3;
			while (enumerator4.MoveNext())
			{
				PBUIntPair current2 = enumerator4.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
				WritePBUIntPair(current2, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		// Extension data holds fields that an earlier read did not recognise. Writing it back lets
		// a read-then-write round trip keep them, and they come after the known fields.
		ProtoWriter.AppendExtensionData(cGLianHuaReq, writer);
	}

	/// <summary>
	/// obj is either an existing instance to merge into or null. In both cases the returned object
	/// is the one that was filled.
	/// </summary>
	protected static object ReadCGLianHuaReq(object obj, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 when the current message or stream has no more fields, which
		// ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				// The object is created only when the first field arrives. NoteObject registers it
				// with the reader before its fields are filled.
				if (obj == null)
				{
					object obj2 = new CGLianHuaReq();
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}
				// Items are added to the list already held by the object, so reading into a
				// populated instance appends to its existing entries instead of replacing them.
				global::System.Collections.Generic.List<PBUniqueIdPair> list = ((CGLianHuaReq)obj).ids;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<PBUniqueIdPair>();
				}
				// The field number is saved so TryReadFieldHeader can consume consecutive records
				// of the same field in the inner loop. For the sequence 1, 1, 2, both field-1
				// items are read here and field 2 goes back to the switch.
				int fieldNumber = reader.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<PBUniqueIdPair> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the nested reader build a fresh PBUniqueIdPair for each
					// element instead of reusing one.
					PBUniqueIdPair item = (PBUniqueIdPair)ReadPBUniqueIdPair(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			case 2:
				if (obj == null)
				{
					object obj3 = new CGLianHuaReq();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				global::System.Collections.Generic.List<PBUIntPair> list3 = ((CGLianHuaReq)obj).item_ids;
				if (list3 == null)
				{
					list3 = new global::System.Collections.Generic.List<PBUIntPair>();
				}
				int fieldNumber2 = reader.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<PBUIntPair> list4 = list3;
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					PBUIntPair item2 = (PBUIntPair)ReadPBUIntPair(null, reader);
					ProtoReader.EndSubItem(token2, reader);
					list4.Add(item2);
				}
				while (reader.TryReadFieldHeader(fieldNumber2));
				break;
			// Any unrecognised field number lands here. The object must implement IExtensible for
			// the cast, and the raw field is kept so the write method can emit it again.
			default:
				if (obj == null)
				{
					object obj4 = new CGLianHuaReq();
					ProtoReader.NoteObject(obj4, reader);
					obj = obj4;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		// An empty payload still yields a new, registered instance, so callers never receive null
		// from this method.
		if (obj == null)
		{
			object obj5 = new CGLianHuaReq();
			ProtoReader.NoteObject(obj5, reader);
			obj = obj5;
		}
		return obj;
	}

	/// <summary>
	/// CGLimitTimeCostInfoReq has no known fields, so only preserved extension data reaches the
	/// stream; a fresh instance encodes to zero bytes.
	/// </summary>
	protected static void WriteCGLimitTimeCostInfoReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGLimitTimeCostInfoReq))
		{
			ThrowUnexpectedSubtype(typeof(CGLimitTimeCostInfoReq), obj.GetType());
		}
		CGLimitTimeCostInfoReq cGLimitTimeCostInfoReq = obj as CGLimitTimeCostInfoReq;
		ProtoWriter.AppendExtensionData(cGLimitTimeCostInfoReq, writer);
	}

	/// <summary>
	/// Without known fields there is no switch: every field read is stored as extension data on the
	/// object.
	/// </summary>
	protected static object ReadCGLimitTimeCostInfoReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				object obj2 = new CGLimitTimeCostInfoReq();
				ProtoReader.NoteObject(obj2, reader);
				obj = obj2;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			object obj3 = new CGLimitTimeCostInfoReq();
			ProtoReader.NoteObject(obj3, reader);
			obj = obj3;
		}
		return obj;
	}

	/// <summary>
	/// Fields equal to 0 are skipped. With timestamp 0 and seq 5, only a field-2 header and the
	/// varint 5 are written, and a reader leaves timestamp at its default.
	/// </summary>
	protected static void WriteCGLoadOfflineMessageReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGLoadOfflineMessageReq))
		{
			ThrowUnexpectedSubtype(typeof(CGLoadOfflineMessageReq), obj.GetType());
		}
		CGLoadOfflineMessageReq cGLoadOfflineMessageReq = obj as CGLoadOfflineMessageReq;
		uint @uint = cGLoadOfflineMessageReq.timestamp;
		if (@uint != 0)
		{
			// Variant means varint encoding: values below 128 take one byte, and larger ones take
			// more, up to five bytes for a uint.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(@uint, writer);
		}
		uint uint2 = cGLoadOfflineMessageReq.seq;
		if (uint2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(uint2, writer);
		}
		ProtoWriter.AppendExtensionData(cGLoadOfflineMessageReq, writer);
	}

	/// <summary>
	/// Fields are assigned directly, so if the same field number appears twice, the later value
	/// overwrites the earlier one.
	/// </summary>
	protected static object ReadCGLoadOfflineMessageReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			// Field 1 carries timestamp and field 2 carries seq, matching the numbers used by the
			// write method above.
			case 1:
				if (obj == null)
				{
					object obj2 = new CGLoadOfflineMessageReq();
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}
				((CGLoadOfflineMessageReq)obj).timestamp = reader.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					object obj3 = new CGLoadOfflineMessageReq();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				((CGLoadOfflineMessageReq)obj).seq = reader.ReadUInt32();
				break;
			default:
				if (obj == null)
				{
					object obj4 = new CGLoadOfflineMessageReq();
					ProtoReader.NoteObject(obj4, reader);
					obj = obj4;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			object obj5 = new CGLoadOfflineMessageReq();
			ProtoReader.NoteObject(obj5, reader);
			obj = obj5;
		}
		return obj;
	}

	/// <summary>
	/// CGLoadRoleDataReq has no fields of its own; only extension data is written.
	/// </summary>
	protected static void WriteCGLoadRoleDataReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGLoadRoleDataReq))
		{
			ThrowUnexpectedSubtype(typeof(CGLoadRoleDataReq), obj.GetType());
		}
		CGLoadRoleDataReq cGLoadRoleDataReq = obj as CGLoadRoleDataReq;
		ProtoWriter.AppendExtensionData(cGLoadRoleDataReq, writer);
	}

	/// <summary>
	/// Like the other field-less readers, this one sends every incoming field into extension data
	/// and always returns an instance.
	/// </summary>
	protected static object ReadCGLoadRoleDataReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				object obj2 = new CGLoadRoleDataReq();
				ProtoReader.NoteObject(obj2, reader);
				obj = obj2;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			object obj3 = new CGLoadRoleDataReq();
			ProtoReader.NoteObject(obj3, reader);
			obj = obj3;
		}
		return obj;
	}

	/// <summary>
	/// Writes role_id as field 1 only when it is non-zero; a zero role_id produces an empty message
	/// apart from any extension data.
	/// </summary>
	protected static void WriteCGLockEnemyReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGLockEnemyReq))
		{
			ThrowUnexpectedSubtype(typeof(CGLockEnemyReq), obj.GetType());
		}
		CGLockEnemyReq cGLockEnemyReq = obj as CGLockEnemyReq;
		uint @uint = cGLockEnemyReq.role_id;
		if (@uint != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(@uint, writer);
		}
		ProtoWriter.AppendExtensionData(cGLockEnemyReq, writer);
	}

	/// <summary>
	/// Reads role_id from field 1, and everything else goes to extension data. A stream without
	/// field 1 leaves role_id at the instance's current value.
	/// </summary>
	protected static object ReadCGLockEnemyReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					object obj2 = new CGLockEnemyReq();
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}
				((CGLockEnemyReq)obj).role_id = reader.ReadUInt32();
				break;
			default:
				if (obj == null)
				{
					object obj3 = new CGLockEnemyReq();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			object obj4 = new CGLockEnemyReq();
			ProtoReader.NoteObject(obj4, reader);
			obj = obj4;
		}
		return obj;
	}

	/// <summary>
	/// CGLoginRaffleInfoReq carries no known fields, so the encoded form is just its preserved
	/// extension data.
	/// </summary>
	protected static void WriteCGLoginRaffleInfoReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGLoginRaffleInfoReq))
		{
			ThrowUnexpectedSubtype(typeof(CGLoginRaffleInfoReq), obj.GetType());
		}
		CGLoginRaffleInfoReq cGLoginRaffleInfoReq = obj as CGLoginRaffleInfoReq;
		ProtoWriter.AppendExtensionData(cGLoginRaffleInfoReq, writer);
	}

	/// <summary>
	/// No field is recognised here; the loop only captures extension data and ensures an object
	/// exists.
	/// </summary>
	protected static object ReadCGLoginRaffleInfoReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				object obj2 = new CGLoginRaffleInfoReq();
				ProtoReader.NoteObject(obj2, reader);
				obj = obj2;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			object obj3 = new CGLoginRaffleInfoReq();
			ProtoReader.NoteObject(obj3, reader);
			obj = obj3;
		}
		return obj;
	}

	/// <summary>
	/// Writes up to seven string fields in ascending tag order: info as field 1 and mac, imei,
	/// device, network, imsi and tc as fields 10 through 15. Tags 2 to 9 are never written by this
	/// method.
	/// </summary>
	protected static void WriteCGLoginReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGLoginReq))
		{
			ThrowUnexpectedSubtype(typeof(CGLoginReq), obj.GetType());
		}
		CGLoginReq cGLoginReq = obj as CGLoginReq;
		string info = cGLoginReq.info;
		// Null and empty strings are both omitted, so after a round trip the reader cannot tell
		// them apart and the field keeps whatever value the target instance already held.
		if (info != null && info != "")
		{
			// WireType.String is length-delimited: the header is followed by a byte length and the
			// string's UTF-8 bytes.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(info, writer);
		}
		string mac = cGLoginReq.mac;
		if (mac != null && mac != "")
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			ProtoWriter.WriteString(mac, writer);
		}
		string imei = cGLoginReq.imei;
		if (imei != null && imei != "")
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			ProtoWriter.WriteString(imei, writer);
		}
		string device = cGLoginReq.device;
		if (device != null && device != "")
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			ProtoWriter.WriteString(device, writer);
		}
		string network = cGLoginReq.network;
		if (network != null && network != "")
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
			ProtoWriter.WriteString(network, writer);
		}
		string imsi = cGLoginReq.imsi;
		if (imsi != null && imsi != "")
		{
			ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
			ProtoWriter.WriteString(imsi, writer);
		}
		string tc = cGLoginReq.tc;
		if (tc != null && tc != "")
		{
			ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
			ProtoWriter.WriteString(tc, writer);
		}
		ProtoWriter.AppendExtensionData(cGLoginReq, writer);
	}

	/// <summary>
	/// Any field numbered 2 to 9, or above 15, falls to the default branch and is kept as extension
	/// data, so write then carries it forward unchanged.
	/// </summary>
	protected static object ReadCGLoginReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			// Each case repeats the lazy-creation step because any field may be the first one in
			// the stream.
			case 1:
				if (obj == null)
				{
					object obj2 = new CGLoginReq();
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}
				((CGLoginReq)obj).info = reader.ReadString();
				break;
			case 10:
				if (obj == null)
				{
					object obj3 = new CGLoginReq();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				((CGLoginReq)obj).mac = reader.ReadString();
				break;
			case 11:
				if (obj == null)
				{
					object obj4 = new CGLoginReq();
					ProtoReader.NoteObject(obj4, reader);
					obj = obj4;
				}
				((CGLoginReq)obj).imei = reader.ReadString();
				break;
			case 12:
				if (obj == null)
				{
					object obj5 = new CGLoginReq();
					ProtoReader.NoteObject(obj5, reader);
					obj = obj5;
				}
				((CGLoginReq)obj).device = reader.ReadString();
				break;
			case 13:
				if (obj == null)
				{
					object obj6 = new CGLoginReq();
					ProtoReader.NoteObject(obj6, reader);
					obj = obj6;
				}
				((CGLoginReq)obj).network = reader.ReadString();
				break;
			case 14:
				if (obj == null)
				{
					object obj7 = new CGLoginReq();
					ProtoReader.NoteObject(obj7, reader);
					obj = obj7;
				}
				((CGLoginReq)obj).imsi = reader.ReadString();
				break;
			case 15:
				if (obj == null)
				{
					object obj8 = new CGLoginReq();
					ProtoReader.NoteObject(obj8, reader);
					obj = obj8;
				}
				((CGLoginReq)obj).tc = reader.ReadString();
				break;
			default:
				if (obj == null)
				{
					object obj9 = new CGLoginReq();
					ProtoReader.NoteObject(obj9, reader);
					obj = obj9;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			object obj10 = new CGLoginReq();
			ProtoReader.NoteObject(obj10, reader);
			obj = obj10;
		}
		return obj;
	}

	/// <summary>
	/// Writes gift_id as varint field 1 when it is non-zero, followed by any preserved extension
	/// data.
	/// </summary>
	protected static void WriteCGMapFightStarGiftReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGMapFightStarGiftReq))
		{
			ThrowUnexpectedSubtype(typeof(CGMapFightStarGiftReq), obj.GetType());
		}
		CGMapFightStarGiftReq cGMapFightStarGiftReq = obj as CGMapFightStarGiftReq;
		uint @uint = cGMapFightStarGiftReq.gift_id;
		if (@uint != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(@uint, writer);
		}
		ProtoWriter.AppendExtensionData(cGMapFightStarGiftReq, writer);
	}

	/// <summary>
	/// Field 1 is read into gift_id; other fields become extension data so they survive a later
	/// write.
	/// </summary>
	protected static object ReadCGMapFightStarGiftReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					object obj2 = new CGMapFightStarGiftReq();
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}
				((CGMapFightStarGiftReq)obj).gift_id = reader.ReadUInt32();
				break;
			default:
				if (obj == null)
				{
					object obj3 = new CGMapFightStarGiftReq();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			object obj4 = new CGMapFightStarGiftReq();
			ProtoReader.NoteObject(obj4, reader);
			obj = obj4;
		}
		return obj;
	}

	/// <summary>
	/// CGNewConsecrateInfoReq has no known fields, so only extension data is emitted.
	/// </summary>
	protected static void WriteCGNewConsecrateInfoReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGNewConsecrateInfoReq))
		{
			ThrowUnexpectedSubtype(typeof(CGNewConsecrateInfoReq), obj.GetType());
		}
		CGNewConsecrateInfoReq cGNewConsecrateInfoReq = obj as CGNewConsecrateInfoReq;
		ProtoWriter.AppendExtensionData(cGNewConsecrateInfoReq, writer);
	}

	protected static object ReadCGNewConsecrateInfoReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				object obj2 = new CGNewConsecrateInfoReq();
				ProtoReader.NoteObject(obj2, reader);
				obj = obj2;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			object obj3 = new CGNewConsecrateInfoReq();
			ProtoReader.NoteObject(obj3, reader);
			obj = obj3;
		}
		return obj;
	}

	/// <summary>
	/// Also field-less on the wire: only extension data captured from an earlier read is written.
	/// </summary>
	protected static void WriteCGNewConsecrateReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGNewConsecrateReq))
		{
			ThrowUnexpectedSubtype(typeof(CGNewConsecrateReq), obj.GetType());
		}
		CGNewConsecrateReq cGNewConsecrateReq = obj as CGNewConsecrateReq;
		ProtoWriter.AppendExtensionData(cGNewConsecrateReq, writer);
	}

	/// <summary>
	/// Every field read goes into extension data, and an empty payload still returns a new
	/// registered instance.
	/// </summary>
	protected static object ReadCGNewConsecrateReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				object obj2 = new CGNewConsecrateReq();
				ProtoReader.NoteObject(obj2, reader);
				obj = obj2;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			object obj3 = new CGNewConsecrateReq();
			ProtoReader.NoteObject(obj3, reader);
			obj = obj3;
		}
		return obj;
	}

	/// <summary>
	/// Writes the type value as field 1 when non-zero. The same layout is used by
	/// CGRefreshNpcShopReq further down.
	/// </summary>
	protected static void WriteCGNpcShopInfoReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGNpcShopInfoReq))
		{
			ThrowUnexpectedSubtype(typeof(CGNpcShopInfoReq), obj.GetType());
		}
		CGNpcShopInfoReq cGNpcShopInfoReq = obj as CGNpcShopInfoReq;
		uint @uint = cGNpcShopInfoReq.type;
		if (@uint != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(@uint, writer);
		}
		ProtoWriter.AppendExtensionData(cGNpcShopInfoReq, writer);
	}

	/// <summary>
	/// Reads type from field 1; a repeated field 1 keeps the last value read.
	/// </summary>
	protected static object ReadCGNpcShopInfoReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					object obj2 = new CGNpcShopInfoReq();
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}
				((CGNpcShopInfoReq)obj).type = reader.ReadUInt32();
				break;
			default:
				if (obj == null)
				{
					object obj3 = new CGNpcShopInfoReq();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			object obj4 = new CGNpcShopInfoReq();
			ProtoReader.NoteObject(obj4, reader);
			obj = obj4;
		}
		return obj;
	}

	/// <summary>
	/// CGOnlineRewardReq has no known fields, so only extension data is written.
	/// </summary>
	protected static void WriteCGOnlineRewardReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGOnlineRewardReq))
		{
			ThrowUnexpectedSubtype(typeof(CGOnlineRewardReq), obj.GetType());
		}
		CGOnlineRewardReq cGOnlineRewardReq = obj as CGOnlineRewardReq;
		ProtoWriter.AppendExtensionData(cGOnlineRewardReq, writer);
	}

	protected static object ReadCGOnlineRewardReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				object obj2 = new CGOnlineRewardReq();
				ProtoReader.NoteObject(obj2, reader);
				obj = obj2;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			object obj3 = new CGOnlineRewardReq();
			ProtoReader.NoteObject(obj3, reader);
			obj = obj3;
		}
		return obj;
	}

	/// <summary>
	/// Writes id as varint field 1 when non-zero; an id of 0 is omitted and reads back as the
	/// instance's default.
	/// </summary>
	protected static void WriteCGPayInnSummonReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGPayInnSummonReq))
		{
			ThrowUnexpectedSubtype(typeof(CGPayInnSummonReq), obj.GetType());
		}
		CGPayInnSummonReq cGPayInnSummonReq = obj as CGPayInnSummonReq;
		uint @uint = cGPayInnSummonReq.id;
		if (@uint != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(@uint, writer);
		}
		ProtoWriter.AppendExtensionData(cGPayInnSummonReq, writer);
	}

	/// <summary>
	/// Field 1 fills id, and all other tags are preserved as extension data.
	/// </summary>
	protected static object ReadCGPayInnSummonReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					object obj2 = new CGPayInnSummonReq();
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}
				((CGPayInnSummonReq)obj).id = reader.ReadUInt32();
				break;
			default:
				if (obj == null)
				{
					object obj3 = new CGPayInnSummonReq();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			object obj4 = new CGPayInnSummonReq();
			ProtoReader.NoteObject(obj4, reader);
			obj = obj4;
		}
		return obj;
	}

	/// <summary>
	/// CGPeekMailGiftReq has no known fields, so the output is its extension data alone.
	/// </summary>
	protected static void WriteCGPeekMailGiftReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGPeekMailGiftReq))
		{
			ThrowUnexpectedSubtype(typeof(CGPeekMailGiftReq), obj.GetType());
		}
		CGPeekMailGiftReq cGPeekMailGiftReq = obj as CGPeekMailGiftReq;
		ProtoWriter.AppendExtensionData(cGPeekMailGiftReq, writer);
	}

	protected static object ReadCGPeekMailGiftReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				object obj2 = new CGPeekMailGiftReq();
				ProtoReader.NoteObject(obj2, reader);
				obj = obj2;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			object obj3 = new CGPeekMailGiftReq();
			ProtoReader.NoteObject(obj3, reader);
			obj = obj3;
		}
		return obj;
	}

	/// <summary>
	/// Same encoding as the NPC shop info request: type as field 1, omitted when 0, then extension
	/// data.
	/// </summary>
	protected static void WriteCGRefreshNpcShopReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGRefreshNpcShopReq))
		{
			ThrowUnexpectedSubtype(typeof(CGRefreshNpcShopReq), obj.GetType());
		}
		CGRefreshNpcShopReq cGRefreshNpcShopReq = obj as CGRefreshNpcShopReq;
		uint @uint = cGRefreshNpcShopReq.type;
		if (@uint != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(@uint, writer);
		}
		ProtoWriter.AppendExtensionData(cGRefreshNpcShopReq, writer);
	}

	/// <summary>
	/// Reads type from field 1 and keeps all other fields as extension data for round-tripping.
	/// </summary>
	protected static object ReadCGRefreshNpcShopReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					object obj2 = new CGRefreshNpcShopReq();
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}
				((CGRefreshNpcShopReq)obj).type = reader.ReadUInt32();
				break;
			default:
				if (obj == null)
				{
					object obj3 = new CGRefreshNpcShopReq();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			object obj4 = new CGRefreshNpcShopReq();
			ProtoReader.NoteObject(obj4, reader);
			obj = obj4;
		}
		return obj;
	}

	/// <summary>
	/// CGRefreshSlaverListReq has no known fields, so only extension data is written.
	/// </summary>
	protected static void WriteCGRefreshSlaverListReq(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(CGRefreshSlaverListReq))
		{
			ThrowUnexpectedSubtype(typeof(CGRefreshSlaverListReq), obj.GetType());
		}
		CGRefreshSlaverListReq cGRefreshSlaverListReq = obj as CGRefreshSlaverListReq;
		ProtoWriter.AppendExtensionData(cGRefreshSlaverListReq, writer);
	}

	/// <summary>
	/// Every field read is captured as extension data, and an empty stream still produces a
	/// registered instance.
	/// </summary>
	protected static object ReadCGRefreshSlaverListReq(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				object obj2 = new CGRefreshSlaverListReq();
				ProtoReader.NoteObject(obj2, reader);
				obj = obj2;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null)
		{
			object obj3 = new CGRefreshSlaverListReq();
			ProtoReader.NoteObject(obj3, reader);
			obj = obj3;
		}
		return obj;
	}
}
