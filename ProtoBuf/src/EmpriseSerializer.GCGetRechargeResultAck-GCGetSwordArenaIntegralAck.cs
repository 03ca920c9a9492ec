/*
 * Converts a set of acknowledgement messages to and from the protobuf wire format, with one static
 * Write routine and one Read routine per message type, as part of a TypeModel subclass. Each Write
 * routine first checks the exact runtime type. It then emits only fields that differ from their
 * default (non-zero, true, non-null, non-empty), writes nested messages as length-prefixed
 * sub-items through the matching Write routine for that sub-type, and ends by replaying any
 * unknown fields stored on the message. Each Read routine loops over field headers until the
 * reader reports the end of the message, creates its target object lazily on the first header,
 * dispatches by field number and stores unrecognised numbers as extension data. Nested and
 * repeated fields hand off to the Read or Write routines of their element types, so one shared
 * ProtoReader or ProtoWriter carries position state through all of these calls, and sub-item
 * tokens must be closed in the order they were opened.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serialises fields 1 err_code, 2 billno and 3 gold. With err_code 0, billno non-empty and
    /// gold 50, only fields 2 and 3 go out: tag byte 0x12 followed by a length-prefixed string,
    /// then tag byte 0x18 followed by the varint 50.
    /// </summary>
    protected static void WriteGCGetRechargeResultAck(object obj, ProtoWriter writer)
    {
        // Type objects are compared by reference, so only the exact class passes; an instance of a
        // derived class makes ThrowUnexpectedSubtype throw before any byte is written.
        if ((object)obj.GetType() != (object)typeof(protocol.GCGetRechargeResultAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetRechargeResultAck), obj.GetType());
        protocol.GCGetRechargeResultAck msg = obj as protocol.GCGetRechargeResultAck;
        global::System.UInt32 errCode = msg.err_code;
        // Zero is the protobuf default for uint32, so it is omitted. A reader that receives no
        // field 1 leaves err_code as the receiving instance already holds it.
        if (errCode != (global::System.UInt32)0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(errCode, writer);
        }
        // Both null and the empty string suppress field 2, so a receiver cannot tell the two
        // apart; either way billno is absent from the stream.
        if (msg.billno != null)
        {
            if (msg.billno != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(msg.billno, writer);
            }
        }
        global::System.UInt32 gold = msg.gold;
        if (gold != (global::System.UInt32)0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(gold, writer);
        }
        // Writes back the unknown fields that a Read routine stored on this message, so fields
        // with numbers not handled here survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(msg, writer);
    }
	/// <summary>
	/// When the caller supplies obj, the same object is returned with only the fields present in
	/// the stream updated. With null, a new GCGetRechargeResultAck is built, and an empty stream
	/// still yields an instance rather than null.
	/// </summary>
	protected static object ReadGCGetRechargeResultAck(object obj, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
		// loop. A scalar field that appears twice is simply overwritten, so the last value for
		// err_code or gold wins.
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case 1:
			{
				if (obj == null)
				{
					global::protocol.GCGetRechargeResultAck instance = new protocol.GCGetRechargeResultAck();
					// The new instance is registered with the reader as soon as it exists, before
					// any field value is stored in it.
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetRechargeResultAck).err_code = reader.ReadUInt32();
				break;
			}
		case 2:
			{
				if (obj == null)
				{
					global::protocol.GCGetRechargeResultAck instance = new protocol.GCGetRechargeResultAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				object target = obj;
				global::System.String value = reader.ReadString();
				// Only a non-null string replaces billno; otherwise the previous value stays.
				if (value != null)
				{
					(target as protocol.GCGetRechargeResultAck).billno = value;
				}
				break;
			}
		case 3:
			{
				if (obj == null)
				{
					global::protocol.GCGetRechargeResultAck instance = new protocol.GCGetRechargeResultAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetRechargeResultAck).gold = reader.ReadUInt32();
				break;
			}
		default:
			{
				if (obj == null)
				{
					global::protocol.GCGetRechargeResultAck instance = new protocol.GCGetRechargeResultAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				// Field numbers other than 1 to 3 are copied raw into the message's extension
				// store. The cast requires the message type to implement IExtensible, and these
				// stored bytes are what AppendExtensionData replays on the write side.
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		// Reached when the stream held no fields at all, for example a zero-length message body,
		// so the caller still gets an instance whose fields keep their initial values.
		if (obj == null)
		{
			global::protocol.GCGetRechargeResultAck created = new protocol.GCGetRechargeResultAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
    /// <summary>
    /// Writes the single field 1, role_base, as a length-delimited sub-message, and skips it
    /// entirely when role_base is null.
    /// </summary>
    protected static void WriteGCGetRoleBaseInfoAck(object obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(protocol.GCGetRoleBaseInfoAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetRoleBaseInfoAck), obj.GetType());
        protocol.GCGetRoleBaseInfoAck msg = obj as protocol.GCGetRoleBaseInfoAck;
        data.PBRoleBaseInfo roleBase = msg.role_base;
        if (roleBase != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
#pragma warning disable
            // StartSubItem opens a length-prefixed region, and EndSubItem settles its length once
            // WritePBRoleBaseInfo has written the nested fields; the pair must bracket exactly
            // that call.
            SubItemToken token = ProtoWriter.StartSubItem(roleBase, writer);
#pragma warning restore
            WritePBRoleBaseInfo(roleBase, writer);
            // Closing the token completes the nested message's framing; omitting it or closing
            // tokens out of order would leave the outer message's length prefixes inconsistent.
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(msg, writer);
    }
	/// <summary>
	/// Field 1 is read by handing the current role_base to ReadPBRoleBaseInfo, so repeated
	/// occurrences of field 1 can merge into the object already held instead of starting over.
	/// </summary>
	protected static object ReadGCGetRoleBaseInfoAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case 1:
			{
				if (obj == null)
				{
					global::protocol.GCGetRoleBaseInfoAck instance = new protocol.GCGetRoleBaseInfoAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				object target = obj;
				global::data.PBRoleBaseInfo existing = (obj as protocol.GCGetRoleBaseInfoAck).role_base;
#pragma warning disable
				// The token bounds the nested read to the sub-message's length, and EndSubItem
				// checks that the nested read ended at that boundary before the outer loop reads
				// its next header.
				SubItemToken token = ProtoReader.StartSubItem(reader);
#pragma warning restore
				global::data.PBRoleBaseInfo value = (global::data.PBRoleBaseInfo)ReadPBRoleBaseInfo(existing, reader);
				ProtoReader.EndSubItem(token, reader);
				// Only a non-null result is assigned, so a null return leaves the previous
				// role_base in place.
				if (value != null)
				{
					(target as protocol.GCGetRoleBaseInfoAck).role_base = value;
				}
				break;
			}
		default:
			{
				if (obj == null)
				{
					global::protocol.GCGetRoleBaseInfoAck instance = new protocol.GCGetRoleBaseInfoAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			global::protocol.GCGetRoleBaseInfoAck created = new protocol.GCGetRoleBaseInfoAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
    /// <summary>
    /// Writes role info in field order 1 to 6: role_id, existance, formation as a sub-message, each
    /// props entry under field 4, each str_vars entry under field 5, then price.
    /// </summary>
    protected static void WriteGCGetRoleInfoAck(object obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(protocol.GCGetRoleInfoAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetRoleInfoAck), obj.GetType());
        protocol.GCGetRoleInfoAck msg = obj as protocol.GCGetRoleInfoAck;
        uint roleId = msg.role_id;
        if (roleId != 0U)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(roleId, writer);
        }
        // The bool is written only when true, as varint 1 under field 2; false produces no bytes,
        // so on the receiving side it looks the same as an absent field.
        bool existance = msg.existance;
        if (existance)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(existance, writer);
        }
        data.PBFormation formation = msg.formation;
        if (formation != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
#pragma warning disable
            SubItemToken token = ProtoWriter.StartSubItem(formation, writer);
#pragma warning restore
            WritePBFormation(formation, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Repeated message fields are not packed: a list of three entries emits three separate
        // field-4 headers, each followed by its own length-prefixed PBIntRoleVar. A null or empty
        // list emits nothing.
        List<data.PBIntRoleVar> props = msg.props;
        if (props != null)
        {
            List<data.PBIntRoleVar> items = props;
            global::System.Int32 count = items.Count;
            for (global::System.Int32 index = 0; index < count; ++index)
            {
                data.PBIntRoleVar item = items[index];
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
#pragma warning disable
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
#pragma warning restore
                WritePBIntRoleVar(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<data.PBStringRoleVar> strVars = msg.str_vars;
        if (strVars != null)
        {
            List<data.PBStringRoleVar> items = strVars;
            global::System.Int32 count = items.Count;
            for (global::System.Int32 index = 0; index < count; ++index)
            {
                data.PBStringRoleVar item = items[index];
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
#pragma warning disable
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
#pragma warning restore
                WritePBStringRoleVar(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        uint price = msg.price;
        if (price != 0U)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(price, writer);
        }
        ProtoWriter.AppendExtensionData(msg, writer);
    }
	/// <summary>
	/// Follows the same lazy-create and merge pattern as the other Read routines across six fields.
	/// For fields 4 and 5, entries are added to the list object fetched from props or str_vars, not
	/// written into a replacement.
	/// </summary>
	protected static object ReadGCGetRoleInfoAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case 1:
			{
				if (obj == null)
				{
					global::protocol.GCGetRoleInfoAck instance = new protocol.GCGetRoleInfoAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetRoleInfoAck).role_id = reader.ReadUInt32();
				break;
			}
		case 2:
			{
				if (obj == null)
				{
					global::protocol.GCGetRoleInfoAck instance = new protocol.GCGetRoleInfoAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetRoleInfoAck).existance = reader.ReadBoolean();
				break;
			}
		case 3:
			{
				if (obj == null)
				{
					global::protocol.GCGetRoleInfoAck instance = new protocol.GCGetRoleInfoAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				object target = obj;
				// The existing formation is passed to ReadPBFormation so the nested read can merge
				// into it, and the field is reassigned only with a non-null result.
				global::data.PBFormation existing = (obj as protocol.GCGetRoleInfoAck).formation;
#pragma warning disable
				SubItemToken token = ProtoReader.StartSubItem(reader);
#pragma warning restore
				global::data.PBFormation value = (global::data.PBFormation)ReadPBFormation(existing, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					(target as protocol.GCGetRoleInfoAck).formation = value;
				}
				break;
			}
		case 4:
			{
				if (obj == null)
				{
					global::protocol.GCGetRoleInfoAck instance = new protocol.GCGetRoleInfoAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				List<data.PBIntRoleVar> list = (obj as protocol.GCGetRoleInfoAck).props;
				if (list == null)
				{
					list = new List<data.PBIntRoleVar>();
				}
				// The current field number is captured so the do-while can consume a run of
				// consecutive field-4 headers in one pass. TryReadFieldHeader advances only when
				// the next header carries that same number; otherwise it leaves the header for the
				// outer loop, which sends any later field-4 run back into this case.
				global::System.Int32 fieldNumber = reader.FieldNumber;
				do
				{
					List<data.PBIntRoleVar> items = list;
#pragma warning disable
					SubItemToken token = ProtoReader.StartSubItem(reader);
#pragma warning restore
					// Each element is read with null, so ReadPBIntRoleVar creates a fresh object
					// per occurrence and entries are never merged with one another.
					global::data.PBIntRoleVar item = (global::data.PBIntRoleVar)ReadPBIntRoleVar(null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				} while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
		case 5:
			{
				if (obj == null)
				{
					global::protocol.GCGetRoleInfoAck instance = new protocol.GCGetRoleInfoAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				List<data.PBStringRoleVar> list = (obj as protocol.GCGetRoleInfoAck).str_vars;
				if (list == null)
				{
					list = new List<data.PBStringRoleVar>();
				}
				// Uses the same run-consuming loop as field 4, here for PBStringRoleVar entries
				// under field 5, one new element per occurrence in stream order.
				global::System.Int32 fieldNumber = reader.FieldNumber;
				do
				{
					List<data.PBStringRoleVar> items = list;
#pragma warning disable
					SubItemToken token = ProtoReader.StartSubItem(reader);
#pragma warning restore
					global::data.PBStringRoleVar item = (global::data.PBStringRoleVar)ReadPBStringRoleVar(null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				} while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
		case 6:
			{
				if (obj == null)
				{
					global::protocol.GCGetRoleInfoAck instance = new protocol.GCGetRoleInfoAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetRoleInfoAck).price = reader.ReadUInt32();
				break;
			}
		default:
			{
				if (obj == null)
				{
					global::protocol.GCGetRoleInfoAck instance = new protocol.GCGetRoleInfoAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			global::protocol.GCGetRoleInfoAck created = new protocol.GCGetRoleInfoAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
    /// <summary>
    /// Writes each valid_roles entry as its own field-1 sub-message in list order. This message has
    /// no other field, so a null or empty list produces nothing except any stored extension data.
    /// </summary>
    protected static void WriteGCGetRoleListAck(object obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(protocol.GCGetRoleListAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetRoleListAck), obj.GetType());
        protocol.GCGetRoleListAck msg = obj as protocol.GCGetRoleListAck;
        List<protocol.PBLoginRoleListItemTransfer> validRoles = msg.valid_roles;
        if (validRoles != null)
        {
            List<protocol.PBLoginRoleListItemTransfer> items = validRoles;
            global::System.Int32 count = items.Count;
            for (global::System.Int32 index = 0; index < count; ++index)
            {
                protocol.PBLoginRoleListItemTransfer item = items[index];
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
#pragma warning disable
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
#pragma warning restore
                WritePBLoginRoleListItemTransfer(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(msg, writer);
    }
	/// <summary>
	/// Builds or updates a GCGetRoleListAck from the stream: runs of field 1 become role list
	/// entries and every other number goes to extension data.
	/// </summary>
	protected static object ReadGCGetRoleListAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case 1:
			{
				if (obj == null)
				{
					global::protocol.GCGetRoleListAck instance = new protocol.GCGetRoleListAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				List<protocol.PBLoginRoleListItemTransfer> list = (obj as protocol.GCGetRoleListAck).valid_roles;
				if (list == null)
				{
					list = new List<protocol.PBLoginRoleListItemTransfer>();
				}
				// Reads runs of field 1 in stream order, creating one new
				// PBLoginRoleListItemTransfer per occurrence through
				// ReadPBLoginRoleListItemTransfer called with null.
				global::System.Int32 fieldNumber = reader.FieldNumber;
				do
				{
					List<protocol.PBLoginRoleListItemTransfer> items = list;
#pragma warning disable
					SubItemToken token = ProtoReader.StartSubItem(reader);
#pragma warning restore
					global::protocol.PBLoginRoleListItemTransfer item = (global::protocol.PBLoginRoleListItemTransfer)ReadPBLoginRoleListItemTransfer(null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				} while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
		default:
			{
				if (obj == null)
				{
					global::protocol.GCGetRoleListAck instance = new protocol.GCGetRoleListAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			global::protocol.GCGetRoleListAck created = new protocol.GCGetRoleListAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
    /// <summary>
    /// Writes the sale list as one nested PBSaleListDB under field 1 and skips it when null.
    /// </summary>
    protected static void WriteGCGetSaleListAck(object obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(protocol.GCGetSaleListAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetSaleListAck), obj.GetType());
        protocol.GCGetSaleListAck msg = obj as protocol.GCGetSaleListAck;
        data.PBSaleListDB list = msg.list;
        if (list != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
#pragma warning disable
            SubItemToken token = ProtoWriter.StartSubItem(list, writer);
#pragma warning restore
            WritePBSaleListDB(list, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(msg, writer);
    }
	/// <summary>
	/// Reads field 1 through ReadPBSaleListDB, with the same lazy creation and unknown-field
	/// handling as the other Read routines.
	/// </summary>
	protected static object ReadGCGetSaleListAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case 1:
			{
				if (obj == null)
				{
					global::protocol.GCGetSaleListAck instance = new protocol.GCGetSaleListAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				object target = obj;
				// The current list is passed to ReadPBSaleListDB so a second field-1 occurrence
				// can merge with data already read, and a null result does not clear it.
				global::data.PBSaleListDB existing = (obj as protocol.GCGetSaleListAck).list;
#pragma warning disable
				SubItemToken token = ProtoReader.StartSubItem(reader);
#pragma warning restore
				global::data.PBSaleListDB value = (global::data.PBSaleListDB)ReadPBSaleListDB(existing, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					(target as protocol.GCGetSaleListAck).list = value;
				}
				break;
			}
		default:
			{
				if (obj == null)
				{
					global::protocol.GCGetSaleListAck instance = new protocol.GCGetSaleListAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			global::protocol.GCGetSaleListAck created = new protocol.GCGetSaleListAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
    /// <summary>
    /// Writes two plain uint32 fields, err_code as 1 and result as 2, each omitted when zero. For
    /// err_code 3 and result 0, the output apart from extension data is the two bytes 0x08 0x03.
    /// </summary>
    protected static void WriteGCGetSlaverAck(object obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(protocol.GCGetSlaverAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetSlaverAck), obj.GetType());
        protocol.GCGetSlaverAck msg = obj as protocol.GCGetSlaverAck;
        global::System.UInt32 errCode = msg.err_code;
        if (errCode != (global::System.UInt32)0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(errCode, writer);
        }
        global::System.UInt32 result = msg.result;
        if (result != (global::System.UInt32)0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(result, writer);
        }
        ProtoWriter.AppendExtensionData(msg, writer);
    }
	/// <summary>
	/// Mirrors the writer: fields 1 and 2 overwrite err_code and result, and any other number goes
	/// to extension data.
	/// </summary>
	protected static object ReadGCGetSlaverAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case 1:
			{
				if (obj == null)
				{
					global::protocol.GCGetSlaverAck instance = new protocol.GCGetSlaverAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetSlaverAck).err_code = reader.ReadUInt32();
				break;
			}
		case 2:
			{
				if (obj == null)
				{
					global::protocol.GCGetSlaverAck instance = new protocol.GCGetSlaverAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetSlaverAck).result = reader.ReadUInt32();
				break;
			}
		default:
			{
				if (obj == null)
				{
					global::protocol.GCGetSlaverAck instance = new protocol.GCGetSlaverAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			global::protocol.GCGetSlaverAck created = new protocol.GCGetSlaverAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
    /// <summary>
    /// Writes settings as a nested PBStoreSettiingsDB under field 1 when it is non-null.
    /// </summary>
    protected static void WriteGCGetStoreConfigAck(object obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(protocol.GCGetStoreConfigAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetStoreConfigAck), obj.GetType());
        protocol.GCGetStoreConfigAck msg = obj as protocol.GCGetStoreConfigAck;
        data.PBStoreSettiingsDB settings = msg.settings;
        if (settings != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
#pragma warning disable
            SubItemToken token = ProtoWriter.StartSubItem(settings, writer);
#pragma warning restore
            WritePBStoreSettiingsDB(settings, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(msg, writer);
    }
	protected static object ReadGCGetStoreConfigAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case 1:
			{
				if (obj == null)
				{
					global::protocol.GCGetStoreConfigAck instance = new protocol.GCGetStoreConfigAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				object target = obj;
				// The current settings object is passed to ReadPBStoreSettiingsDB so the nested
				// read can merge into it; a null return leaves settings unchanged.
				global::data.PBStoreSettiingsDB existing = (obj as protocol.GCGetStoreConfigAck).settings;
#pragma warning disable
				SubItemToken token = ProtoReader.StartSubItem(reader);
#pragma warning restore
				global::data.PBStoreSettiingsDB value = (global::data.PBStoreSettiingsDB)ReadPBStoreSettiingsDB(existing, reader);
				ProtoReader.EndSubItem(token, reader);
				if (value != null)
				{
					(target as protocol.GCGetStoreConfigAck).settings = value;
				}
				break;
			}
		default:
			{
				if (obj == null)
				{
					global::protocol.GCGetStoreConfigAck instance = new protocol.GCGetStoreConfigAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			global::protocol.GCGetStoreConfigAck created = new protocol.GCGetStoreConfigAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
    /// <summary>
    /// Writes the challenge list as repeated field-1 sub-messages, followed by six uint32 fields
    /// numbered 2 to 7, each omitted when zero. A rank of 0 is therefore never sent, and the
    /// receiving instance keeps whatever it already held for that field.
    /// </summary>
    protected static void WriteGCGetSwordArenaChallengeListAck(object obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(protocol.GCGetSwordArenaChallengeListAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetSwordArenaChallengeListAck), obj.GetType());
        protocol.GCGetSwordArenaChallengeListAck msg = obj as protocol.GCGetSwordArenaChallengeListAck;
        List<protocol.PBSwordArenaChallengeListItem> challengeList = msg.challenge_list;
        if (challengeList != null)
        {
            List<protocol.PBSwordArenaChallengeListItem> items = challengeList;
            global::System.Int32 count = items.Count;
            for (global::System.Int32 index = 0; index < count; ++index)
            {
                protocol.PBSwordArenaChallengeListItem item = items[index];
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
#pragma warning disable
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
#pragma warning restore
                WritePBSwordArenaChallengeListItem(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // my_rank 150 encodes as tag 0x10 followed by the varint bytes 0x96 0x01, because 150
        // needs more than seven bits.
        uint myRank = msg.my_rank;
        if (myRank != 0U)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(myRank, writer);
        }
        uint historyHighest = msg.history_highest;
        if (historyHighest != 0U)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(historyHighest, writer);
        }
        uint nextRewardRank = msg.next_reward_rank;
        if (nextRewardRank != 0U)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(nextRewardRank, writer);
        }
        uint nextRewardGold = msg.next_reward_gold;
        if (nextRewardGold != 0U)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(nextRewardGold, writer);
        }
        uint lastRank = msg.last_rank;
        if (lastRank != 0U)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(lastRank, writer);
        }
        uint lastBeAttackedById = msg.last_be_attacked_by_id;
        if (lastBeAttackedById != 0U)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(lastBeAttackedById, writer);
        }
        ProtoWriter.AppendExtensionData(msg, writer);
    }
	/// <summary>
	/// Runs of field 1 fill challenge_list with one new item per occurrence. Fields 2 to 7 are
	/// scalar overwrites, so the last occurrence of each wins, and numbers above 7 go to extension
	/// data.
	/// </summary>
	protected static object ReadGCGetSwordArenaChallengeListAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
		case 1:
			{
				if (obj == null)
				{
					global::protocol.GCGetSwordArenaChallengeListAck instance = new protocol.GCGetSwordArenaChallengeListAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				List<protocol.PBSwordArenaChallengeListItem> list = (obj as protocol.GCGetSwordArenaChallengeListAck).challenge_list;
				if (list == null)
				{
					list = new List<protocol.PBSwordArenaChallengeListItem>();
				}
				// Captures the run's field number. Items interleaved with other fields are read in
				// several runs, each of which re-enters this case.
				global::System.Int32 fieldNumber = reader.FieldNumber;
				do
				{
					List<protocol.PBSwordArenaChallengeListItem> items = list;
#pragma warning disable
					SubItemToken token = ProtoReader.StartSubItem(reader);
#pragma warning restore
					global::protocol.PBSwordArenaChallengeListItem item = (global::protocol.PBSwordArenaChallengeListItem)ReadPBSwordArenaChallengeListItem(null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				} while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
		case 2:
			{
				if (obj == null)
				{
					global::protocol.GCGetSwordArenaChallengeListAck instance = new protocol.GCGetSwordArenaChallengeListAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetSwordArenaChallengeListAck).my_rank = reader.ReadUInt32();
				break;
			}
		case 3:
			{
				if (obj == null)
				{
					global::protocol.GCGetSwordArenaChallengeListAck instance = new protocol.GCGetSwordArenaChallengeListAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetSwordArenaChallengeListAck).history_highest = reader.ReadUInt32();
				break;
			}
		case 4:
			{
				if (obj == null)
				{
					global::protocol.GCGetSwordArenaChallengeListAck instance = new protocol.GCGetSwordArenaChallengeListAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetSwordArenaChallengeListAck).next_reward_rank = reader.ReadUInt32();
				break;
			}
		case 5:
			{
				if (obj == null)
				{
					global::protocol.GCGetSwordArenaChallengeListAck instance = new protocol.GCGetSwordArenaChallengeListAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetSwordArenaChallengeListAck).next_reward_gold = reader.ReadUInt32();
				break;
			}
		case 6:
			{
				if (obj == null)
				{
					global::protocol.GCGetSwordArenaChallengeListAck instance = new protocol.GCGetSwordArenaChallengeListAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetSwordArenaChallengeListAck).last_rank = reader.ReadUInt32();
				break;
			}
		case 7:
			{
				if (obj == null)
				{
					global::protocol.GCGetSwordArenaChallengeListAck instance = new protocol.GCGetSwordArenaChallengeListAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				(obj as protocol.GCGetSwordArenaChallengeListAck).last_be_attacked_by_id = reader.ReadUInt32();
				break;
			}
		default:
			{
				if (obj == null)
				{
					global::protocol.GCGetSwordArenaChallengeListAck instance = new protocol.GCGetSwordArenaChallengeListAck();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			global::protocol.GCGetSwordArenaChallengeListAck created = new protocol.GCGetSwordArenaChallengeListAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
    /// <summary>
    /// Writes err_code under field 1 and refresh_time under field 3, each only when non-zero; this
    /// routine writes no field numbered 2.
    /// </summary>
    protected static void WriteGCGetSwordArenaIntegralAck(object obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(protocol.GCGetSwordArenaIntegralAck)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetSwordArenaIntegralAck), obj.GetType());
        protocol.GCGetSwordArenaIntegralAck msg = obj as protocol.GCGetSwordArenaIntegralAck;
        uint errCode = msg.err_code;
        if (errCode != 0U)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(errCode, writer);
        }
        // refresh_time is a varint, so 0 is skipped and values up to 127 take one byte after the
        // 0x18 tag. A value needing all 32 bits takes five bytes.
        uint refreshTime = msg.refresh_time;
        if (refreshTime != 0U)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(refreshTime, writer);
        }
        ProtoWriter.AppendExtensionData(msg, writer);
    }
}
