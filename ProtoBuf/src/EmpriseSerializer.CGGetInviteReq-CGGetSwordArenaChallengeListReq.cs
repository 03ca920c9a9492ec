/*
 * Serializes and deserializes a run of client request messages for a protobuf-net type model. Each
 * Write method first checks the object's exact runtime type. It then emits every nonzero number or
 * non-empty string with its field number and wire type, in ascending field order, and finally
 * appends any stored extension data. Each Read method loops over field headers until the reader
 * reports 0. It creates and registers the instance on the first field, assigns known fields, and
 * keeps unknown ones as extension data. Messages with no known fields round-trip only their
 * extension data, and every Read returns a non-null object, even for an empty message.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// Reads a message type with no known fields: every field header, whatever its number, is
	/// stored as extension data, so those fields survive and can be written out again later. When a
	/// non-null obj is passed in, the data is merged into that instance instead of a new one.
	/// </summary>
	protected static object ReadCGGetInviteReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns the next field number and returns 0 at the end of the message,
		// which ends the loop; num itself is unused here because no field number is treated
		// specially.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// The instance is created only once a field arrives, and NoteObject registers it with
			// the reader straight after construction, before any data is stored in it.
			if (obj == null)
			{
				protocol.CGGetInviteReq instance = new protocol.CGGetInviteReq();
				ProtoBuf.ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			// The cast requires the message type to implement IExtensible; the reader takes the
			// current field into the object's extension data here, so the loop can continue with
			// the next header.
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		// An empty message with no field headers at all still yields a new, registered instance,
		// so callers never receive null.
		if (obj == null)
		{
			protocol.CGGetInviteReq instance = new protocol.CGGetInviteReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// Writes templ_id as field 1 and type as field 2, both as varints, and skips either one when
	/// it is 0. For templ_id 5 and type 0 the output is header 0x08 (field 1 shifted left by 3,
	/// wire type 0) and then 0x05, with nothing for type, so a reader sees 0 and an absent field
	/// alike.
	/// </summary>
	protected static void WriteCGGetInviteRewardReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		// The exact-type test rejects subclasses as well as unrelated types; obj must be non-null,
		// since GetType is called on it.
		if (obj.GetType() != typeof(protocol.CGGetInviteRewardReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetInviteRewardReq), obj.GetType());
		}
		// The as-cast cannot give null at this point, because the type check above has already
		// thrown on any mismatch.
		protocol.CGGetInviteRewardReq cGGetInviteRewardReq = obj as protocol.CGGetInviteRewardReq;
		uint num = cGGetInviteRewardReq.templ_id;
		if (num != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		}
		// num is reused for the second field; the order of these blocks is what puts the fields on
		// the wire in ascending order, with type's header being 0x10.
		num = cGGetInviteRewardReq.type;
		if (num != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		}
		// Extension data kept from an earlier read goes out after the known fields, so fields this
		// model does not know still round-trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetInviteRewardReq, writer);
	}

	/// <summary>
	/// Dispatches on field number: 1 sets templ_id, 2 sets type, and any other number goes to
	/// extension data. A field that appears twice in the stream is simply assigned again, so its
	/// last occurrence wins.
	/// </summary>
	protected static object ReadCGGetInviteRewardReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// The nested not-equal tests work as a switch on num; each branch creates the instance
			// itself if it is still null, so whichever field arrives first triggers creation.
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						protocol.CGGetInviteRewardReq instance = new protocol.CGGetInviteRewardReq();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
				}
				else
				{
					if (obj == null)
					{
						protocol.CGGetInviteRewardReq instance = new protocol.CGGetInviteRewardReq();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					((protocol.CGGetInviteRewardReq)obj).type = reader.ReadUInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					protocol.CGGetInviteRewardReq instance = new protocol.CGGetInviteRewardReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.CGGetInviteRewardReq)obj).templ_id = reader.ReadUInt32();
			}
		}
		// Reached with obj still null only when no field headers were read, for example an empty
		// payload with no object passed in.
		if (obj == null)
		{
			protocol.CGGetInviteRewardReq instance = new protocol.CGGetInviteRewardReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// This message has no known fields, so after the exact-type check only stored extension data
	/// is written; an instance without any produces zero bytes.
	/// </summary>
	protected static void WriteCGGetLevelSaleListReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetLevelSaleListReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetLevelSaleListReq), obj.GetType());
		}
		protocol.CGGetLevelSaleListReq cGGetLevelSaleListReq = obj as protocol.CGGetLevelSaleListReq;
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetLevelSaleListReq, writer);
	}

	/// <summary>
	/// Mirrors the writer above: every incoming field is kept as extension data, and the result is
	/// never null.
	/// </summary>
	protected static object ReadCGGetLevelSaleListReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				protocol.CGGetLevelSaleListReq instance = new protocol.CGGetLevelSaleListReq();
				ProtoBuf.ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null)
		{
			protocol.CGGetLevelSaleListReq instance = new protocol.CGGetLevelSaleListReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// Writes pos as varint field 1 only when it is nonzero; with pos 0 only extension data, if
	/// any, reaches the writer.
	/// </summary>
	protected static void WriteCGGetLoginRaffleLootReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetLoginRaffleLootReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetLoginRaffleLootReq), obj.GetType());
		}
		protocol.CGGetLoginRaffleLootReq cGGetLoginRaffleLootReq = obj as protocol.CGGetLoginRaffleLootReq;
		uint num = cGGetLoginRaffleLootReq.pos;
		if (num != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetLoginRaffleLootReq, writer);
	}

	/// <summary>
	/// Field 1 fills pos through ReadUInt32; every other field number is kept as extension data for
	/// later writing.
	/// </summary>
	protected static object ReadCGGetLoginRaffleLootReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					protocol.CGGetLoginRaffleLootReq instance = new protocol.CGGetLoginRaffleLootReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					protocol.CGGetLoginRaffleLootReq instance = new protocol.CGGetLoginRaffleLootReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.CGGetLoginRaffleLootReq)obj).pos = reader.ReadUInt32();
			}
		}
		// Fallback for an empty message, giving a registered instance whose pos is whatever the
		// type's constructor leaves.
		if (obj == null)
		{
			protocol.CGGetLoginRaffleLootReq instance = new protocol.CGGetLoginRaffleLootReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// id goes out as varint field 1 when nonzero; for id 300 the bytes are 0x08, then 0xAC 0x02,
	/// since the varint carries the low seven bits first with the continuation bit set.
	/// </summary>
	protected static void WriteCGGetMailGiftReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetMailGiftReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetMailGiftReq), obj.GetType());
		}
		protocol.CGGetMailGiftReq cGGetMailGiftReq = obj as protocol.CGGetMailGiftReq;
		uint num = cGGetMailGiftReq.id;
		if (num != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetMailGiftReq, writer);
	}

	/// <summary>
	/// Field 1 sets id and other fields are kept as extension data; the loop stops when
	/// ReadFieldHeader returns 0.
	/// </summary>
	protected static object ReadCGGetMailGiftReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					protocol.CGGetMailGiftReq instance = new protocol.CGGetMailGiftReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					protocol.CGGetMailGiftReq instance = new protocol.CGGetMailGiftReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.CGGetMailGiftReq)obj).id = reader.ReadUInt32();
			}
		}
		if (obj == null)
		{
			protocol.CGGetMailGiftReq instance = new protocol.CGGetMailGiftReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// map_id is written as varint field 1 and skipped at 0, so a request for map 0 carries no
	/// field at all.
	/// </summary>
	protected static void WriteCGGetMapRolesCoordinateReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetMapRolesCoordinateReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetMapRolesCoordinateReq), obj.GetType());
		}
		protocol.CGGetMapRolesCoordinateReq cGGetMapRolesCoordinateReq = obj as protocol.CGGetMapRolesCoordinateReq;
		uint num = cGGetMapRolesCoordinateReq.map_id;
		if (num != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetMapRolesCoordinateReq, writer);
	}

	/// <summary>
	/// Reads map_id from field 1. When a non-null obj is passed in, map_id is overwritten only if
	/// field 1 is present and keeps its earlier value otherwise.
	/// </summary>
	protected static object ReadCGGetMapRolesCoordinateReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					protocol.CGGetMapRolesCoordinateReq instance = new protocol.CGGetMapRolesCoordinateReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					protocol.CGGetMapRolesCoordinateReq instance = new protocol.CGGetMapRolesCoordinateReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.CGGetMapRolesCoordinateReq)obj).map_id = reader.ReadUInt32();
			}
		}
		if (obj == null)
		{
			protocol.CGGetMapRolesCoordinateReq instance = new protocol.CGGetMapRolesCoordinateReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// billno is written as field 1 with the length-delimited String wire type. For "ab" the bytes
	/// are 0x0A (field 1, wire type 2), the length 0x02 and then the two UTF-8 bytes.
	/// </summary>
	protected static void WriteCGGetOtherBillStatusReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetOtherBillStatusReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetOtherBillStatusReq), obj.GetType());
		}
		protocol.CGGetOtherBillStatusReq cGGetOtherBillStatusReq = obj as protocol.CGGetOtherBillStatusReq;
		string text = cGGetOtherBillStatusReq.billno;
		// Null and the empty string are both left out, so a reader sees either case as an absent
		// field.
		if (text != null && text != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetOtherBillStatusReq, writer);
	}

	/// <summary>
	/// Field 1 is read as a string into billno, and anything else is kept as extension data.
	/// </summary>
	protected static object ReadCGGetOtherBillStatusReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					protocol.CGGetOtherBillStatusReq instance = new protocol.CGGetOtherBillStatusReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					protocol.CGGetOtherBillStatusReq instance = new protocol.CGGetOtherBillStatusReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				// The null test means billno is assigned only when ReadString returns a value; an
				// empty string read from the wire is still assigned.
				string text = reader.ReadString();
				if (text != null)
				{
					((protocol.CGGetOtherBillStatusReq)obj).billno = text;
				}
			}
		}
		if (obj == null)
		{
			protocol.CGGetOtherBillStatusReq instance = new protocol.CGGetOtherBillStatusReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// Writes type, offset and limit as varint fields 1, 2 and 3, in that order, each skipped at 0.
	/// For type 3, offset 0 and limit 20 the bytes are 0x08 0x03 0x18 0x14: field 2 is absent, so
	/// an offset of 0 arrives as no field.
	/// </summary>
	protected static void WriteCGGetRankListReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetRankListReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetRankListReq), obj.GetType());
		}
		protocol.CGGetRankListReq cGGetRankListReq = obj as protocol.CGGetRankListReq;
		uint num = cGGetRankListReq.type;
		if (num != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		}
		num = cGGetRankListReq.offset;
		if (num != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		}
		num = cGGetRankListReq.limit;
		if (num != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetRankListReq, writer);
	}

	/// <summary>
	/// Field 1 sets type, field 2 sets offset and field 3 sets limit. Fields may arrive in any
	/// order, because each header is dispatched on its own.
	/// </summary>
	protected static object ReadCGGetRankListReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					// The innermost branch catches every field number other than 1 to 3 and stores
					// it as extension data.
					if (num != 3)
					{
						if (obj == null)
						{
							protocol.CGGetRankListReq instance = new protocol.CGGetRankListReq();
							ProtoBuf.ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					}
					else
					{
						if (obj == null)
						{
							protocol.CGGetRankListReq instance = new protocol.CGGetRankListReq();
							ProtoBuf.ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						((protocol.CGGetRankListReq)obj).limit = reader.ReadUInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						protocol.CGGetRankListReq instance = new protocol.CGGetRankListReq();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					((protocol.CGGetRankListReq)obj).offset = reader.ReadUInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					protocol.CGGetRankListReq instance = new protocol.CGGetRankListReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.CGGetRankListReq)obj).type = reader.ReadUInt32();
			}
		}
		// Reached for an empty message; type, offset and limit then keep their initial values.
		if (obj == null)
		{
			protocol.CGGetRankListReq instance = new protocol.CGGetRankListReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// pay_id goes out as varint field 1 and is skipped when 0, followed by any stored extension
	/// data.
	/// </summary>
	protected static void WriteCGGetRechargeBillnoReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetRechargeBillnoReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetRechargeBillnoReq), obj.GetType());
		}
		protocol.CGGetRechargeBillnoReq cGGetRechargeBillnoReq = obj as protocol.CGGetRechargeBillnoReq;
		uint num = cGGetRechargeBillnoReq.pay_id;
		if (num != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetRechargeBillnoReq, writer);
	}

	/// <summary>
	/// Field 1 is read into pay_id; unknown fields are kept so that a later write can reproduce
	/// them.
	/// </summary>
	protected static object ReadCGGetRechargeBillnoReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					protocol.CGGetRechargeBillnoReq instance = new protocol.CGGetRechargeBillnoReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					protocol.CGGetRechargeBillnoReq instance = new protocol.CGGetRechargeBillnoReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.CGGetRechargeBillnoReq)obj).pay_id = reader.ReadUInt32();
			}
		}
		if (obj == null)
		{
			protocol.CGGetRechargeBillnoReq instance = new protocol.CGGetRechargeBillnoReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// No known fields: only the exact-type check and the stored extension data are handled.
	/// </summary>
	protected static void WriteCGGetRechargeOptionListReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetRechargeOptionListReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetRechargeOptionListReq), obj.GetType());
		}
		protocol.CGGetRechargeOptionListReq cGGetRechargeOptionListReq = obj as protocol.CGGetRechargeOptionListReq;
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetRechargeOptionListReq, writer);
	}

	/// <summary>
	/// Every field becomes extension data; an empty payload still returns a fresh registered
	/// instance.
	/// </summary>
	protected static object ReadCGGetRechargeOptionListReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				protocol.CGGetRechargeOptionListReq instance = new protocol.CGGetRechargeOptionListReq();
				ProtoBuf.ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null)
		{
			protocol.CGGetRechargeOptionListReq instance = new protocol.CGGetRechargeOptionListReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// Same string pattern as the other billno writer: field 1, wire type String, omitted when null
	/// or empty.
	/// </summary>
	protected static void WriteCGGetRechargeResultReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetRechargeResultReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetRechargeResultReq), obj.GetType());
		}
		protocol.CGGetRechargeResultReq cGGetRechargeResultReq = obj as protocol.CGGetRechargeResultReq;
		string text = cGGetRechargeResultReq.billno;
		if (text != null && text != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetRechargeResultReq, writer);
	}

	/// <summary>
	/// Reads billno from field 1 and keeps other fields as extension data.
	/// </summary>
	protected static object ReadCGGetRechargeResultReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					protocol.CGGetRechargeResultReq instance = new protocol.CGGetRechargeResultReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					protocol.CGGetRechargeResultReq instance = new protocol.CGGetRechargeResultReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				// A null result from ReadString leaves any existing billno untouched.
				string text = reader.ReadString();
				if (text != null)
				{
					((protocol.CGGetRechargeResultReq)obj).billno = text;
				}
			}
		}
		if (obj == null)
		{
			protocol.CGGetRechargeResultReq instance = new protocol.CGGetRechargeResultReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// role_id is held in a local named after the field and is written as varint field 1 only when
	/// it is nonzero.
	/// </summary>
	protected static void WriteCGGetRoleBaseInfoReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetRoleBaseInfoReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetRoleBaseInfoReq), obj.GetType());
		}
		protocol.CGGetRoleBaseInfoReq cGGetRoleBaseInfoReq = obj as protocol.CGGetRoleBaseInfoReq;
		uint role_id = cGGetRoleBaseInfoReq.role_id;
		if (role_id != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(role_id, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetRoleBaseInfoReq, writer);
	}

	/// <summary>
	/// Field 1 is read into role_id; a repeated field 1 overwrites the earlier value.
	/// </summary>
	protected static object ReadCGGetRoleBaseInfoReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					protocol.CGGetRoleBaseInfoReq instance = new protocol.CGGetRoleBaseInfoReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					protocol.CGGetRoleBaseInfoReq instance = new protocol.CGGetRoleBaseInfoReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.CGGetRoleBaseInfoReq)obj).role_id = reader.ReadUInt32();
			}
		}
		if (obj == null)
		{
			protocol.CGGetRoleBaseInfoReq instance = new protocol.CGGetRoleBaseInfoReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// Same layout as the role base-info writer: role_id as varint field 1, skipped at 0, then
	/// extension data.
	/// </summary>
	protected static void WriteCGGetRoleInfoReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetRoleInfoReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetRoleInfoReq), obj.GetType());
		}
		protocol.CGGetRoleInfoReq cGGetRoleInfoReq = obj as protocol.CGGetRoleInfoReq;
		uint role_id = cGGetRoleInfoReq.role_id;
		if (role_id != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(role_id, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetRoleInfoReq, writer);
	}

	/// <summary>
	/// Field 1 sets role_id, and other numbers are stored as extension data.
	/// </summary>
	protected static object ReadCGGetRoleInfoReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					protocol.CGGetRoleInfoReq instance = new protocol.CGGetRoleInfoReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					protocol.CGGetRoleInfoReq instance = new protocol.CGGetRoleInfoReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.CGGetRoleInfoReq)obj).role_id = reader.ReadUInt32();
			}
		}
		if (obj == null)
		{
			protocol.CGGetRoleInfoReq instance = new protocol.CGGetRoleInfoReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// No known fields, so an instance without extension data serializes to an empty message.
	/// </summary>
	protected static void WriteCGGetRoleListReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetRoleListReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetRoleListReq), obj.GetType());
		}
		protocol.CGGetRoleListReq cGGetRoleListReq = obj as protocol.CGGetRoleListReq;
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetRoleListReq, writer);
	}

	/// <summary>
	/// Every header is handed to extension data, and the instance is created lazily on the first
	/// one.
	/// </summary>
	protected static object ReadCGGetRoleListReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				protocol.CGGetRoleListReq instance = new protocol.CGGetRoleListReq();
				ProtoBuf.ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null)
		{
			protocol.CGGetRoleListReq instance = new protocol.CGGetRoleListReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// Only the exact-type check and extension data; nothing else is written.
	/// </summary>
	protected static void WriteCGGetSaleListReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetSaleListReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetSaleListReq), obj.GetType());
		}
		protocol.CGGetSaleListReq cGGetSaleListReq = obj as protocol.CGGetSaleListReq;
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetSaleListReq, writer);
	}

	/// <summary>
	/// All fields are kept as extension data, and the result is non-null even for zero bytes of
	/// input.
	/// </summary>
	protected static object ReadCGGetSaleListReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				protocol.CGGetSaleListReq instance = new protocol.CGGetSaleListReq();
				ProtoBuf.ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null)
		{
			protocol.CGGetSaleListReq instance = new protocol.CGGetSaleListReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// Writes index as varint field 1 and role_id as varint field 2, each skipped at 0. For index 0
	/// and role_id 7 the output is only 0x10 0x07.
	/// </summary>
	protected static void WriteCGGetSlaverReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetSlaverReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetSlaverReq), obj.GetType());
		}
		protocol.CGGetSlaverReq cGGetSlaverReq = obj as protocol.CGGetSlaverReq;
		uint num = cGGetSlaverReq.index;
		if (num != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		}
		num = cGGetSlaverReq.role_id;
		if (num != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetSlaverReq, writer);
	}

	/// <summary>
	/// Field 1 sets index and field 2 sets role_id; other numbers go to extension data.
	/// </summary>
	protected static object ReadCGGetSlaverReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						protocol.CGGetSlaverReq instance = new protocol.CGGetSlaverReq();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
				}
				else
				{
					if (obj == null)
					{
						protocol.CGGetSlaverReq instance = new protocol.CGGetSlaverReq();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					((protocol.CGGetSlaverReq)obj).role_id = reader.ReadUInt32();
				}
			}
			else
			{
				// Field 1 path: creates the instance if this is the first field seen, then stores
				// index.
				if (obj == null)
				{
					protocol.CGGetSlaverReq instance = new protocol.CGGetSlaverReq();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.CGGetSlaverReq)obj).index = reader.ReadUInt32();
			}
		}
		if (obj == null)
		{
			protocol.CGGetSlaverReq instance = new protocol.CGGetSlaverReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// No known fields, so only stored extension data follows the exact-type check.
	/// </summary>
	protected static void WriteCGGetStoreConfigReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetStoreConfigReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetStoreConfigReq), obj.GetType());
		}
		protocol.CGGetStoreConfigReq cGGetStoreConfigReq = obj as protocol.CGGetStoreConfigReq;
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetStoreConfigReq, writer);
	}

	/// <summary>
	/// Every incoming field is preserved as extension data on a lazily created instance.
	/// </summary>
	protected static object ReadCGGetStoreConfigReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				protocol.CGGetStoreConfigReq instance = new protocol.CGGetStoreConfigReq();
				ProtoBuf.ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null)
		{
			protocol.CGGetStoreConfigReq instance = new protocol.CGGetStoreConfigReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}

	/// <summary>
	/// Writes nothing besides stored extension data, after rejecting any type other than exactly
	/// this one.
	/// </summary>
	protected static void WriteCGGetSwordArenaChallengeListReq(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.CGGetSwordArenaChallengeListReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetSwordArenaChallengeListReq), obj.GetType());
		}
		protocol.CGGetSwordArenaChallengeListReq cGGetSwordArenaChallengeListReq = obj as protocol.CGGetSwordArenaChallengeListReq;
		ProtoBuf.ProtoWriter.AppendExtensionData(cGGetSwordArenaChallengeListReq, writer);
	}

	/// <summary>
	/// Like the other field-less readers: all fields become extension data, and the loop ends when
	/// the field header is 0.
	/// </summary>
	protected static object ReadCGGetSwordArenaChallengeListReq(object obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				protocol.CGGetSwordArenaChallengeListReq instance = new protocol.CGGetSwordArenaChallengeListReq();
				ProtoBuf.ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		// An empty message still produces a new instance registered with the reader.
		if (obj == null)
		{
			protocol.CGGetSwordArenaChallengeListReq instance = new protocol.CGGetSwordArenaChallengeListReq();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		object result = obj;
		return result;
	}
}
