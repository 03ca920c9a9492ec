/*
 * Hand-written protobuf-net serialization for a set of client request messages, as static
 * Write/Read method pairs on the EmpriseSerializer type model. Each writer first insists on the
 * exact runtime type, then emits only fields holding a non-default value, then re-emits any
 * unknown fields the object carried. Each reader loops over field headers until the current
 * message ends, creating the target object lazily on the first field, and routes unrecognised
 * field numbers into the object's extension data so they survive a round trip. Nested PBUniqueId
 * values go through WritePBUniqueId/ReadPBUniqueId inside StartSubItem/EndSubItem brackets, which
 * supply the length prefix and the read boundary.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Decodes a CGSaveWarriorDevelopReq whose only known field is warrior (field 1, varint); value
	/// may be an instance to merge into or null, and the method returns the populated object, which
	/// is a new instance when value was null.
	/// </summary>
	protected static object ReadCGSaveWarriorDevelopReq(object value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader yields 0 once the current message or sub-item is exhausted, which ends
		// the loop; a positive result is the field number, and the reader has already recorded the
		// wire type for the Read call that follows.
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				// The object is created only once a field arrives, and NoteObject registers it
				// with the reader before any field is assigned; later cases and the final check
				// skip creation because value is no longer null.
				if(value == null) { global::protocol.CGSaveWarriorDevelopReq tmp = new global::protocol.CGSaveWarriorDevelopReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSaveWarriorDevelopReq) value).warrior = source.ReadUInt32();
				break;
			// Any field number this type does not know, for example a field 2 sent by a newer
			// peer, is kept as extension data on the object instead of being discarded, so a later
			// write can emit it again.
			default:
				if(value == null) { global::protocol.CGSaveWarriorDevelopReq tmp = new global::protocol.CGSaveWarriorDevelopReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
		}
		// A message with no fields at all (zero bytes) never enters the switch; this line still
		// gives the caller a fresh default instance instead of null.
		if(value == null) { global::protocol.CGSaveWarriorDevelopReq tmp = new global::protocol.CGSaveWarriorDevelopReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Encodes CGScapegoatBabyStateChgReq: state goes out as field 1 varint when non-zero, followed
	/// by any captured extension fields.
	/// </summary>
	protected static void WriteCGScapegoatBabyStateChgReq(object value, global::ProtoBuf.ProtoWriter dest)
	{
		// Compares Type references, so only the exact class passes; a subclass instance is
		// rejected through ThrowUnexpectedSubtype instead of being written with its extra members
		// silently lost.
		if( (object)value.GetType() != (object) typeof(global::protocol.CGScapegoatBabyStateChgReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGScapegoatBabyStateChgReq), value.GetType());
		global::protocol.CGScapegoatBabyStateChgReq writeObj = (global::protocol.CGScapegoatBabyStateChgReq) value;
		// A zero state writes nothing, matching proto3 defaults: the reader then leaves state at
		// 0. A state of 300 becomes header byte 0x08 (field 1 shifted left 3, wire type 0)
		// followed by the varint bytes 0xAC 0x02.
		if (writeObj.state != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.state, dest);
		}
		// Unknown fields picked up when this object was read are written back after the known
		// ones, so data from a newer schema passes through unchanged.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)writeObj, dest);
	}

	/// <summary>
	/// Mirror of the writer above: field 1 is read as an unsigned varint into state, and every
	/// other field number is stored as extension data.
	/// </summary>
	protected static object ReadCGScapegoatBabyStateChgReq(object value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if(value == null) { global::protocol.CGScapegoatBabyStateChgReq tmp = new global::protocol.CGScapegoatBabyStateChgReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGScapegoatBabyStateChgReq) value).state = source.ReadUInt32();
				break;
			default:
				if(value == null) { global::protocol.CGScapegoatBabyStateChgReq tmp = new global::protocol.CGScapegoatBabyStateChgReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
		}
		if(value == null) { global::protocol.CGScapegoatBabyStateChgReq tmp = new global::protocol.CGScapegoatBabyStateChgReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Encodes CGSearchFriendReq with condition as field 1, a length-delimited UTF-8 string.
	/// </summary>
	protected static void WriteCGSearchFriendReq(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if( (object)value.GetType() != (object) typeof(global::protocol.CGSearchFriendReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGSearchFriendReq), value.GetType());
		global::protocol.CGSearchFriendReq writeObj = (global::protocol.CGSearchFriendReq) value;
		// Both null and "" produce no bytes, so the reader cannot tell them apart and leaves
		// condition at whatever the object was constructed with.
		if (writeObj.condition != null)
		{
			if (!System.String.IsNullOrEmpty(writeObj.condition))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(writeObj.condition, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)writeObj, dest);
	}

	/// <summary>
	/// Decodes CGSearchFriendReq, taking field 1 as the condition string and routing any other
	/// field into extension data.
	/// </summary>
	protected static object ReadCGSearchFriendReq(object value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if(value == null) { global::protocol.CGSearchFriendReq tmp = new global::protocol.CGSearchFriendReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				var obj__1=value as global::protocol.CGSearchFriendReq;
				var val__1= source.ReadString();
				// Assignment only happens for a non-null result, so a field read as null cannot
				// clear a condition value that is already present.
				if (val__1!=null)
				obj__1.condition = val__1;
				break;
			default:
				if(value == null) { global::protocol.CGSearchFriendReq tmp = new global::protocol.CGSearchFriendReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
		}
		if(value == null) { global::protocol.CGSearchFriendReq tmp = new global::protocol.CGSearchFriendReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Encodes CGSellItemReq whose only field, id, is a nested PBUniqueId message written as field
	/// 1 with wire type String (length-delimited).
	/// </summary>
	protected static void WriteCGSellItemReq(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if( (object)value.GetType() != (object) typeof(global::protocol.CGSellItemReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGSellItemReq), value.GetType());
		global::protocol.CGSellItemReq writeObj = (global::protocol.CGSellItemReq) value;
		// A null id is skipped entirely; the empty if branch means absence on the wire stands for
		// null.
		object oldId__ = writeObj.id; if (oldId__ == null) { }
		else {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.String, dest);
			// StartSubItem opens a length-delimited region whose length is settled by EndSubItem
			// once WritePBUniqueId has emitted the nested fields, so the token must be passed back
			// unchanged to the matching EndSubItem.
			var token__ = global::ProtoBuf.ProtoWriter.StartSubItem(oldId__, dest);
			WritePBUniqueId(oldId__, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token__, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)writeObj, dest);
	}

	/// <summary>
	/// Decodes CGSellItemReq; field 1 holds a length-delimited PBUniqueId that is merged into any
	/// id already on the object.
	/// </summary>
	protected static object ReadCGSellItemReq(object value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if(value == null) { global::protocol.CGSellItemReq tmp = new global::protocol.CGSellItemReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				var obj__8=value as global::protocol.CGSellItemReq;
				// The existing id is handed to ReadPBUniqueId so a repeated field 1 merges into
				// the same nested object, as protobuf requires for singular message fields, rather
				// than replacing it.
				var oldVal__id9=obj__8.id;
				// StartSubItem bounds the reader to the nested message's length, so
				// ReadPBUniqueId's own header loop stops at the sub-message end and does not
				// consume fields of CGSellItemReq.
				var token__10=global::ProtoBuf.ProtoReader.StartSubItem(source);
				var val__11= (global::data.PBUniqueId)ReadPBUniqueId(oldVal__id9, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token__10, source);
				if (val__11!=null)
				obj__8.id = val__11;
				break;
			default:
				if(value == null) { global::protocol.CGSellItemReq tmp = new global::protocol.CGSellItemReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
		}
		if(value == null) { global::protocol.CGSellItemReq tmp = new global::protocol.CGSellItemReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Encodes CGSendMessageReq in field order 1 to 7: two uint scalars, a message string, two
	/// repeated PBUniqueId lists, a repeated uint list and an extra string.
	/// </summary>
	protected static void WriteCGSendMessageReq(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if( (object)value.GetType() != (object) typeof(global::protocol.CGSendMessageReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGSendMessageReq), value.GetType());
		global::protocol.CGSendMessageReq writeObj = (global::protocol.CGSendMessageReq) value;
		if (writeObj.type != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.type, dest);
		}
		if (writeObj.target != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.target, dest);
		}
		if (writeObj.message != null)
		{
			if (!System.String.IsNullOrEmpty(writeObj.message))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(writeObj.message, dest);
			}
		}
		// Every list element gets its own field-4 header and its own length-delimited sub-item; a
		// null list and an empty list both write nothing, so a list of three ids yields three
		// separate field-4 entries.
		object oldEquip_ids__ = writeObj.equip_ids; if(oldEquip_ids__!=null) { foreach(var oldVal__ in (System.Collections.Generic.List<global::data.PBUniqueId>)oldEquip_ids__) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 4, global::ProtoBuf.WireType.String, dest); var token__ = global::ProtoBuf.ProtoWriter.StartSubItem(oldVal__, dest); WritePBUniqueId(oldVal__, dest); global::ProtoBuf.ProtoWriter.EndSubItem(token__, dest); } }
		object oldWarrior_card_ids__ = writeObj.warrior_card_ids; if(oldWarrior_card_ids__!=null) { foreach(var oldVal__ in (System.Collections.Generic.List<global::data.PBUniqueId>)oldWarrior_card_ids__) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 5, global::ProtoBuf.WireType.String, dest); var token__ = global::ProtoBuf.ProtoWriter.StartSubItem(oldVal__, dest); WritePBUniqueId(oldVal__, dest); global::ProtoBuf.ProtoWriter.EndSubItem(token__, dest); } }
		// template_item_ids is written unpacked, with a field-6 varint header (0x30) before each
		// element rather than a single packed block.
		object oldTemplate_item_ids__ = writeObj.template_item_ids; if(oldTemplate_item_ids__!=null) { foreach(var oldVal__ in (System.Collections.Generic.List<global::System.UInt32>)oldTemplate_item_ids__) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 6, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(oldVal__, dest); } }
		// add_info follows the same rule as message: null or empty strings are left off the wire.
		if (writeObj.add_info != null)
		{
			if (!System.String.IsNullOrEmpty(writeObj.add_info))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(writeObj.add_info, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)writeObj, dest);
	}

	/// <summary>
	/// Decodes CGSendMessageReq; scalar and string fields assign directly, while the three repeated
	/// fields consume runs of consecutive entries with the same field number in one pass through
	/// the switch.
	/// </summary>
	protected static object ReadCGSendMessageReq(object value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if(value == null) { global::protocol.CGSendMessageReq tmp = new global::protocol.CGSendMessageReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSendMessageReq) value).type = source.ReadUInt32();
				break;
			case 2:
				if(value == null) { global::protocol.CGSendMessageReq tmp = new global::protocol.CGSendMessageReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSendMessageReq) value).target = source.ReadUInt32();
				break;
			case 3:
				if(value == null) { global::protocol.CGSendMessageReq tmp = new global::protocol.CGSendMessageReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				var obj__20=value as global::protocol.CGSendMessageReq;
				var val__20= source.ReadString();
				if (val__20!=null)
				obj__20.message = val__20;
				break;
			case 4:
				if(value == null) { global::protocol.CGSendMessageReq tmp = new global::protocol.CGSendMessageReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				var obj__4=value as protocol.CGSendMessageReq;
				// Items decoded below are appended to the list read from equip_ids; when that
				// property is null a local list is created for them.
				var oldobj__equip_ids=obj__4.equip_ids;
				if (oldobj__equip_ids==null)oldobj__equip_ids=new System.Collections.Generic.List<global::data.PBUniqueId>();
				
				// The current field number is captured so TryReadFieldHeader can keep consuming
				// while the very next header repeats it; a different header is left unread for the
				// outer loop.
				var fieldNumber__4 = source.FieldNumber;
				// do-while because the header for the first element has already been read by the
				// outer loop, so at least one element is always decoded here.
				do{
					var __list__=oldobj__equip_ids;
					var token__10=global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes ReadPBUniqueId build a fresh instance for each element,
					// so list entries never merge into one another as the singular id in
					// CGSellItemReq does.
					var val__10= (global::data.PBUniqueId)ReadPBUniqueId(null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token__10, source);
					__list__.Add(val__10);
				}while (source.TryReadFieldHeader(fieldNumber__4)); 
				break;
			case 5:
				if(value == null) { global::protocol.CGSendMessageReq tmp = new global::protocol.CGSendMessageReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				var obj__5=value as protocol.CGSendMessageReq;
				var oldobj__warrior_card_ids=obj__5.warrior_card_ids;
				if (oldobj__warrior_card_ids==null)oldobj__warrior_card_ids=new System.Collections.Generic.List<global::data.PBUniqueId>();
				
				// Same run-consuming pattern as field 4, applied to the warrior_card_ids elements
				// arriving under field 5.
				var fieldNumber__5 = source.FieldNumber;
				do{
					var __list__=oldobj__warrior_card_ids;
					var token__11=global::ProtoBuf.ProtoReader.StartSubItem(source);
					var val__11= (global::data.PBUniqueId)ReadPBUniqueId(null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token__11, source);
					__list__.Add(val__11);
				}while (source.TryReadFieldHeader(fieldNumber__5)); 
				break;
			case 6:
				if(value == null) { global::protocol.CGSendMessageReq tmp = new global::protocol.CGSendMessageReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				var obj__6=value as protocol.CGSendMessageReq;
				var oldobj__template_item_ids=obj__6.template_item_ids;
				if (oldobj__template_item_ids==null)oldobj__template_item_ids=new System.Collections.Generic.List<global::System.UInt32>();
				
				// Repeated varints may arrive unpacked (wire type Variant, one header per value)
				// or packed (wire type String, one length prefix for many values); the reader
				// accepts both even though the writer above only emits the unpacked form.
				if (source.WireType != ProtoBuf.WireType.String)
				{
					var fieldNumber__6 = source.FieldNumber;
					// Unpacked path: for example the bytes 0x30 0x05 0x30 0x07 add 5 and then 7
					// through one iteration each of this loop.
					do {
						oldobj__template_item_ids.Add(source.ReadUInt32());
					} while (source.TryReadFieldHeader(fieldNumber__6));
				}
				else
				{
					// Packed path: for example 0x32 0x02 0x05 0x07 opens a two-byte sub-item
					// holding the varints 5 and 7.
					var token__30 = ProtoReader.StartSubItem(source);
					// HasSubValue reports whether bytes remain inside the packed region, so the
					// loop reads varints until the declared length is used up; EndSubItem then
					// restores the outer message boundary.
					while (ProtoReader.HasSubValue(WireType.Variant, source)) 
						oldobj__template_item_ids.Add(source.ReadUInt32());
					
					ProtoReader.EndSubItem(token__30, source);
				}
				break;
			case 7:
				// add_info is read like message in case 3, assigning only a non-null string.
				if(value == null) { global::protocol.CGSendMessageReq tmp = new global::protocol.CGSendMessageReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				var obj__40=value as global::protocol.CGSendMessageReq;
				var val__40= source.ReadString();
				if (val__40!=null)
				obj__40.add_info = val__40;
				break;
			default:
				if(value == null) { global::protocol.CGSendMessageReq tmp = new global::protocol.CGSendMessageReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
		}
		if(value == null) { global::protocol.CGSendMessageReq tmp = new global::protocol.CGSendMessageReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Encodes CGSeriesInnSummonReq: id as field 1 varint when non-zero, then extension data.
	/// </summary>
	protected static void WriteCGSeriesInnSummonReq(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if( (object)value.GetType() != (object) typeof(global::protocol.CGSeriesInnSummonReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGSeriesInnSummonReq), value.GetType());
		global::protocol.CGSeriesInnSummonReq writeObj = (global::protocol.CGSeriesInnSummonReq) value;
		if (writeObj.id != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.id, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)writeObj, dest);
	}

	/// <summary>
	/// Decodes CGSeriesInnSummonReq; field 1 fills id and other field numbers go to extension data.
	/// </summary>
	protected static object ReadCGSeriesInnSummonReq(object value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if(value == null) { global::protocol.CGSeriesInnSummonReq tmp = new global::protocol.CGSeriesInnSummonReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSeriesInnSummonReq) value).id = source.ReadUInt32();
				break;
			default:
				if(value == null) { global::protocol.CGSeriesInnSummonReq tmp = new global::protocol.CGSeriesInnSummonReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
		}
		if(value == null) { global::protocol.CGSeriesInnSummonReq tmp = new global::protocol.CGSeriesInnSummonReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Encodes CGSetAuthStateReq; a state of 0 is omitted, so a receiver cannot distinguish an
	/// explicit 0 from an absent field.
	/// </summary>
	protected static void WriteCGSetAuthStateReq(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if( (object)value.GetType() != (object) typeof(global::protocol.CGSetAuthStateReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGSetAuthStateReq), value.GetType());
		global::protocol.CGSetAuthStateReq writeObj = (global::protocol.CGSetAuthStateReq) value;
		if (writeObj.state != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.state, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)writeObj, dest);
	}

	/// <summary>
	/// Decodes CGSetAuthStateReq with the same single-uint pattern, field 1 going to state.
	/// </summary>
	protected static object ReadCGSetAuthStateReq(object value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if(value == null) { global::protocol.CGSetAuthStateReq tmp = new global::protocol.CGSetAuthStateReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSetAuthStateReq) value).state = source.ReadUInt32();
				break;
			default:
				if(value == null) { global::protocol.CGSetAuthStateReq tmp = new global::protocol.CGSetAuthStateReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
		}
		if(value == null) { global::protocol.CGSetAuthStateReq tmp = new global::protocol.CGSetAuthStateReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Encodes CGSetFightWarriorReq as two independent optional varints, pos (field 1) and
	/// template_id (field 2); each is skipped on its own when zero.
	/// </summary>
	protected static void WriteCGSetFightWarriorReq(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if( (object)value.GetType() != (object) typeof(global::protocol.CGSetFightWarriorReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGSetFightWarriorReq), value.GetType());
		global::protocol.CGSetFightWarriorReq writeObj = (global::protocol.CGSetFightWarriorReq) value;
		if (writeObj.pos != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.pos, dest);
		}
		// With pos 0 and template_id 9, only the bytes 0x10 0x09 are written, field 2 with wire
		// type 0.
		if (writeObj.template_id != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.template_id, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)writeObj, dest);
	}

	/// <summary>
	/// Decodes CGSetFightWarriorReq; if field 1 appears twice, the later ReadUInt32 overwrites the
	/// earlier value.
	/// </summary>
	protected static object ReadCGSetFightWarriorReq(object value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if(value == null) { global::protocol.CGSetFightWarriorReq tmp = new global::protocol.CGSetFightWarriorReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSetFightWarriorReq) value).pos = source.ReadUInt32();
				break;
			case 2:
				if(value == null) { global::protocol.CGSetFightWarriorReq tmp = new global::protocol.CGSetFightWarriorReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSetFightWarriorReq) value).template_id = source.ReadUInt32();
				break;
			default:
				if(value == null) { global::protocol.CGSetFightWarriorReq tmp = new global::protocol.CGSetFightWarriorReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
		}
		if(value == null) { global::protocol.CGSetFightWarriorReq tmp = new global::protocol.CGSetFightWarriorReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Encodes CGSetFiveElementWarriorReq with the same two-field pos/template_id layout and
	/// zero-skipping as CGSetFightWarriorReq.
	/// </summary>
	protected static void WriteCGSetFiveElementWarriorReq(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if( (object)value.GetType() != (object) typeof(global::protocol.CGSetFiveElementWarriorReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGSetFiveElementWarriorReq), value.GetType());
		global::protocol.CGSetFiveElementWarriorReq writeObj = (global::protocol.CGSetFiveElementWarriorReq) value;
		if (writeObj.pos != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.pos, dest);
		}
		if (writeObj.template_id != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.template_id, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)writeObj, dest);
	}

	/// <summary>
	/// Decodes CGSetFiveElementWarriorReq; fields 1 and 2 fill pos and template_id, and any other
	/// number is kept as extension data.
	/// </summary>
	protected static object ReadCGSetFiveElementWarriorReq(object value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if(value == null) { global::protocol.CGSetFiveElementWarriorReq tmp = new global::protocol.CGSetFiveElementWarriorReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSetFiveElementWarriorReq) value).pos = source.ReadUInt32();
				break;
			case 2:
				if(value == null) { global::protocol.CGSetFiveElementWarriorReq tmp = new global::protocol.CGSetFiveElementWarriorReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSetFiveElementWarriorReq) value).template_id = source.ReadUInt32();
				break;
			default:
				if(value == null) { global::protocol.CGSetFiveElementWarriorReq tmp = new global::protocol.CGSetFiveElementWarriorReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
		}
		if(value == null) { global::protocol.CGSetFiveElementWarriorReq tmp = new global::protocol.CGSetFiveElementWarriorReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Encodes CGSetGameSettingReq: id and int_val as varint fields 1 and 2, str_val as
	/// length-delimited field 3, each present only when non-default.
	/// </summary>
	protected static void WriteCGSetGameSettingReq(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if( (object)value.GetType() != (object) typeof(global::protocol.CGSetGameSettingReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGSetGameSettingReq), value.GetType());
		global::protocol.CGSetGameSettingReq writeObj = (global::protocol.CGSetGameSettingReq) value;
		if (writeObj.id != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.id, dest);
		}
		if (writeObj.int_val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.int_val, dest);
		}
		// str_val is omitted when null or empty, so a setting with id 4 and value "" goes out as
		// id alone.
		if (writeObj.str_val != null)
		{
			if (!System.String.IsNullOrEmpty(writeObj.str_val))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(writeObj.str_val, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)writeObj, dest);
	}

	/// <summary>
	/// Decodes CGSetGameSettingReq; the fields may arrive in any order, since each case assigns
	/// only its own member.
	/// </summary>
	protected static object ReadCGSetGameSettingReq(object value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if(value == null) { global::protocol.CGSetGameSettingReq tmp = new global::protocol.CGSetGameSettingReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSetGameSettingReq) value).id = source.ReadUInt32();
				break;
			case 2:
				if(value == null) { global::protocol.CGSetGameSettingReq tmp = new global::protocol.CGSetGameSettingReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSetGameSettingReq) value).int_val = source.ReadUInt32();
				break;
			case 3:
				if(value == null) { global::protocol.CGSetGameSettingReq tmp = new global::protocol.CGSetGameSettingReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				var obj__12=value as global::protocol.CGSetGameSettingReq;
				var val__12= source.ReadString();
				if (val__12!=null)
				obj__12.str_val = val__12;
				break;
			default:
				if(value == null) { global::protocol.CGSetGameSettingReq tmp = new global::protocol.CGSetGameSettingReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
		}
		if(value == null) { global::protocol.CGSetGameSettingReq tmp = new global::protocol.CGSetGameSettingReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Encodes CGSetHideStateReq, whose member named value goes out as field 1 when non-zero.
	/// </summary>
	protected static void WriteCGSetHideStateReq(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if( (object)value.GetType() != (object) typeof(global::protocol.CGSetHideStateReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGSetHideStateReq), value.GetType());
		global::protocol.CGSetHideStateReq writeObj = (global::protocol.CGSetHideStateReq) value;
		if (writeObj.value != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.value, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)writeObj, dest);
	}

	/// <summary>
	/// Decodes CGSetHideStateReq; the method parameter also named value is the message object, and
	/// the cast reaches the message's own value field.
	/// </summary>
	protected static object ReadCGSetHideStateReq(object value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if(value == null) { global::protocol.CGSetHideStateReq tmp = new global::protocol.CGSetHideStateReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSetHideStateReq) value).value = source.ReadUInt32();
				break;
			default:
				if(value == null) { global::protocol.CGSetHideStateReq tmp = new global::protocol.CGSetHideStateReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
		}
		if(value == null) { global::protocol.CGSetHideStateReq tmp = new global::protocol.CGSetHideStateReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Encodes CGSetRelyOnCardReq: id as field 1 varint when non-zero, then extension data.
	/// </summary>
	protected static void WriteCGSetRelyOnCardReq(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if( (object)value.GetType() != (object) typeof(global::protocol.CGSetRelyOnCardReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGSetRelyOnCardReq), value.GetType());
		global::protocol.CGSetRelyOnCardReq writeObj = (global::protocol.CGSetRelyOnCardReq) value;
		if (writeObj.id != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(writeObj.id, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)writeObj, dest);
	}

	/// <summary>
	/// Decodes CGSetRelyOnCardReq; field 1 fills id, other fields go to extension data.
	/// </summary>
	protected static object ReadCGSetRelyOnCardReq(object value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if(value == null) { global::protocol.CGSetRelyOnCardReq tmp = new global::protocol.CGSetRelyOnCardReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				((global::protocol.CGSetRelyOnCardReq) value).id = source.ReadUInt32();
				break;
			default:
				if(value == null) { global::protocol.CGSetRelyOnCardReq tmp = new global::protocol.CGSetRelyOnCardReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
				break;
		}
		if(value == null) { global::protocol.CGSetRelyOnCardReq tmp = new global::protocol.CGSetRelyOnCardReq(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Encodes CGSignInRefreshReq, which has no known fields: after the exact-type check the output
	/// consists solely of any extension data the object carries, so a freshly constructed instance
	/// produces zero bytes.
	/// </summary>
	protected static void WriteCGSignInRefreshReq(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if( (object)value.GetType() != (object) typeof(global::protocol.CGSignInRefreshReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGSignInRefreshReq), value.GetType());
		global::protocol.CGSignInRefreshReq writeObj = (global::protocol.CGSignInRefreshReq) value;
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)writeObj, dest);
	}
}
