/*
 * Converts a set of request message types to and from the protocol buffers wire format, using
 * protobuf-net's ProtoReader and ProtoWriter. Each Write method first requires the object's
 * runtime type to match its message class exactly. It then writes every non-default field as a
 * field header followed by a value, and finishes by writing back any unrecognised fields kept from
 * an earlier read. Each Read method loops over field headers until the reader returns 0. It
 * creates the message on the first field it sees, or at the end if there were none. Nested
 * messages go through ReadPBHero, WritePBHero, ReadPBUniqueId or WritePBUniqueId, wrapped in
 * StartSubItem/EndSubItem pairs.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class EmpriseSerializer : TypeModel {
	/// <summary>
	/// Decodes a CGSignInRefreshReq, which has no field this reader recognises. Every incoming
	/// field is kept as extension data. If the caller passes an existing object, the fields are
	/// added to that object instead of a new one.
	/// </summary>
	protected static object ReadCGSignInRefreshReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		// ReadFieldHeader returns 0 when the current message or sub-item is used up, which ends
		// the loop. A positive value is a field number whose payload must be consumed before the
		// next header is read.
		while ((field = source.ReadFieldHeader()) > 0) {
			// The instance is created only when the caller passed null, and only once. NoteObject
			// registers the new object with the reader straight away, before any of its fields are
			// consumed.
			if (untyped_value == null) {
				var tmp = new protocol.CGSignInRefreshReq();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				untyped_value = tmp;
			}
			// With no known fields, the whole payload goes to AppendExtensionData. It consumes the
			// field's bytes and stores them on the object through IExtensible, so a later Write
			// can emit them unchanged.
			source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
		}
		// A zero-length payload produces no headers, so the loop body never runs. This block makes
		// sure an empty message still returns an empty instance instead of null.
		if (untyped_value == null) {
			var tmp = new protocol.CGSignInRefreshReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGSignInReq, which has no declared fields. untyped_value must be non-null, because
	/// GetType is called on it first.
	/// </summary>
	protected static void WriteCGSignInReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		// This is an exact type comparison, not an "is" test. An instance of a class derived from
		// CGSignInReq goes to ThrowUnexpectedSubtype, as it does in every writer here.
		if (type != typeof(protocol.CGSignInReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSignInReq), type);
		}
		var value = (protocol.CGSignInReq)untyped_value;
		// Writes only the fields stored during an earlier read. A freshly constructed CGSignInReq
		// has none, so its encoded form is zero bytes.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGSignInReq the same way as ReadCGSignInRefreshReq: each field becomes extension
	/// data, and an empty payload still yields a new instance.
	/// </summary>
	protected static object ReadCGSignInReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (untyped_value == null) {
				var tmp = new protocol.CGSignInReq();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				untyped_value = tmp;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGSignInReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGSlaveDataReq, which has no declared fields, so only the stored extension data
	/// reaches dest.
	/// </summary>
	protected static void WriteCGSlaveDataReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGSlaveDataReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSlaveDataReq), type);
		}
		var value = (protocol.CGSlaveDataReq)untyped_value;
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGSlaveDataReq. Every field number is unknown and is kept as extension data on the
	/// created or supplied instance.
	/// </summary>
	protected static object ReadCGSlaveDataReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (untyped_value == null) {
				var tmp = new protocol.CGSlaveDataReq();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				untyped_value = tmp;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGSlaveDataReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGSlaveMsgReq, whose single known value, id, is written as field 1 with varint
	/// wire type.
	/// </summary>
	protected static void WriteCGSlaveMsgReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGSlaveMsgReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSlaveMsgReq), type);
		}
		var value = (protocol.CGSlaveMsgReq)untyped_value;
		uint tmp_id = value.id;
		// Default-valued scalars are skipped. With id = 0 nothing is written for field 1. With id
		// = 300 the writer emits header byte 0x08 and then varint bytes 0xAC 0x02.
		if (tmp_id != (uint)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(tmp_id, dest);
		}
		// Extension data is appended after the known field, so kept unknown fields follow field 1
		// in the output.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGSlaveMsgReq. Field 1 is read as a uint into id, and every other field number is
	/// kept as extension data.
	/// </summary>
	protected static object ReadCGSlaveMsgReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			// The field is assigned, not accumulated. If field 1 appears twice, with 4 and then 9,
			// id ends up as 9.
			case 1:
				if (untyped_value == null) {
					var tmp = new protocol.CGSlaveMsgReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				((protocol.CGSlaveMsgReq)untyped_value).id = source.ReadUInt32();
				continue;
			// Any field number other than 1 is consumed into extension data. This keeps the reader
			// aligned with the stream, and the field survives a re-encode through
			// WriteCGSlaveMsgReq.
			default:
				if (untyped_value == null) {
					var tmp = new protocol.CGSlaveMsgReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
				continue;
			}
		}
		// If field 1 never arrives, id keeps the value the constructor gave it. Because the writer
		// skips 0, a sent id of 0 and a missing id read back the same way.
		if (untyped_value == null) {
			var tmp = new protocol.CGSlaveMsgReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGSoulRecuitReq. Its template_id is written as field 1, varint, only when it is
	/// non-zero.
	/// </summary>
	protected static void WriteCGSoulRecuitReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGSoulRecuitReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSoulRecuitReq), type);
		}
		var value = (protocol.CGSoulRecuitReq)untyped_value;
		uint tmp_template_id = value.template_id;
		// A template_id of 0 leaves the message body empty apart from extension data. The matching
		// reader then returns an instance whose template_id was never assigned.
		if (tmp_template_id != (uint)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(tmp_template_id, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGSoulRecuitReq. Field 1 goes to template_id, the last occurrence wins, and other
	/// numbers are kept as extension data.
	/// </summary>
	protected static object ReadCGSoulRecuitReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			// The null check is repeated in each case because the first field to arrive, known or
			// not, is the one that must create the instance.
			case 1:
				if (untyped_value == null) {
					var tmp = new protocol.CGSoulRecuitReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				((protocol.CGSoulRecuitReq)untyped_value).template_id = source.ReadUInt32();
				continue;
			default:
				if (untyped_value == null) {
					var tmp = new protocol.CGSoulRecuitReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
				continue;
			}
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGSoulRecuitReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGStarUpgradeReq with the same layout as CGSoulRecuitReq: template_id as varint
	/// field 1, omitted when 0.
	/// </summary>
	protected static void WriteCGStarUpgradeReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGStarUpgradeReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGStarUpgradeReq), type);
		}
		var value = (protocol.CGStarUpgradeReq)untyped_value;
		uint tmp_template_id = value.template_id;
		if (tmp_template_id != (uint)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(tmp_template_id, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGStarUpgradeReq. Field 1 is read into template_id, and all other field numbers go
	/// to extension data.
	/// </summary>
	protected static object ReadCGStarUpgradeReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (untyped_value == null) {
					var tmp = new protocol.CGStarUpgradeReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				((protocol.CGStarUpgradeReq)untyped_value).template_id = source.ReadUInt32();
				continue;
			default:
				if (untyped_value == null) {
					var tmp = new protocol.CGStarUpgradeReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
				continue;
			}
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGStarUpgradeReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGSwordArenaChallengeReq. It has one nested hero message, written as
	/// length-delimited field 1 by WritePBHero.
	/// </summary>
	protected static void WriteCGSwordArenaChallengeReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGSwordArenaChallengeReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSwordArenaChallengeReq), type);
		}
		var value = (protocol.CGSwordArenaChallengeReq)untyped_value;
		var tmp_hero = value.hero;
		// A null hero writes nothing for field 1. A non-null hero gets a header with
		// WireType.String, which protobuf uses for length-delimited payloads.
		if (tmp_hero != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			// StartSubItem returns a token that must be handed back to EndSubItem. Between the two
			// calls, WritePBHero writes the body, and EndSubItem completes the length prefix for
			// it. The two calls must stay paired around the nested write.
			var token = ProtoBuf.ProtoWriter.StartSubItem(tmp_hero, dest);
			WritePBHero(tmp_hero, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGSwordArenaChallengeReq. Field 1 is read as a nested PBHero, and other fields are
	/// kept as extension data.
	/// </summary>
	protected static object ReadCGSwordArenaChallengeReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (untyped_value == null) {
					var tmp = new protocol.CGSwordArenaChallengeReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				// tmp_local keeps a reference to the outer message, and the decoded hero is later
				// stored through it.
				object tmp_local = untyped_value;
				var tmp_hero = ((protocol.CGSwordArenaChallengeReq)untyped_value).hero;
				// StartSubItem confines reading to the length of the nested message. ReadPBHero's
				// own ReadFieldHeader loop therefore returns 0 at the end of the hero, not at the
				// end of the outer message. EndSubItem then returns the reader to the outer
				// message.
				var token = ProtoBuf.ProtoReader.StartSubItem(source);
				// The current hero is passed in as the starting value. If field 1 appears twice,
				// the second call receives the hero produced by the first.
				var tmp_result = (data.PBHero)ReadPBHero(tmp_hero, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				// The field is overwritten only when ReadPBHero returns non-null. A null result
				// leaves any earlier hero in place.
				if (tmp_result != null) {
					((protocol.CGSwordArenaChallengeReq)tmp_local).hero = tmp_result;
				}
				continue;
			default:
				if (untyped_value == null) {
					var tmp = new protocol.CGSwordArenaChallengeReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
				continue;
			}
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGSwordArenaChallengeReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGSwordExchangeInfosReq, which carries no declared fields, so only stored
	/// extension data is written.
	/// </summary>
	protected static void WriteCGSwordExchangeInfosReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGSwordExchangeInfosReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSwordExchangeInfosReq), type);
		}
		var value = (protocol.CGSwordExchangeInfosReq)untyped_value;
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGSwordExchangeInfosReq. Each field is consumed into extension data, and a
	/// zero-length input still returns a new instance.
	/// </summary>
	protected static object ReadCGSwordExchangeInfosReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (untyped_value == null) {
				var tmp = new protocol.CGSwordExchangeInfosReq();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				untyped_value = tmp;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGSwordExchangeInfosReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGSwordExchangeReq, with id as varint field 1, written only when it is non-zero.
	/// </summary>
	protected static void WriteCGSwordExchangeReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGSwordExchangeReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSwordExchangeReq), type);
		}
		var value = (protocol.CGSwordExchangeReq)untyped_value;
		uint tmp_id = value.id;
		if (tmp_id != (uint)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(tmp_id, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGSwordExchangeReq. Field 1 sets id, and any other number goes to extension data,
	/// so the reader never rejects an unfamiliar field.
	/// </summary>
	protected static object ReadCGSwordExchangeReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (untyped_value == null) {
					var tmp = new protocol.CGSwordExchangeReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				((protocol.CGSwordExchangeReq)untyped_value).id = source.ReadUInt32();
				continue;
			default:
				if (untyped_value == null) {
					var tmp = new protocol.CGSwordExchangeReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
				continue;
			}
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGSwordExchangeReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGSyncTimeReq, which has no declared fields. The output is just any retained
	/// extension data.
	/// </summary>
	protected static void WriteCGSyncTimeReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGSyncTimeReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSyncTimeReq), type);
		}
		var value = (protocol.CGSyncTimeReq)untyped_value;
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGSyncTimeReq. It has no known fields, so each header leads straight to
	/// AppendExtensionData.
	/// </summary>
	protected static object ReadCGSyncTimeReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (untyped_value == null) {
				var tmp = new protocol.CGSyncTimeReq();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				untyped_value = tmp;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGSyncTimeReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGSysIconShowReq. It holds a single uint id, sent as field 1 only when it is not
	/// 0.
	/// </summary>
	protected static void WriteCGSysIconShowReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGSysIconShowReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSysIconShowReq), type);
		}
		var value = (protocol.CGSysIconShowReq)untyped_value;
		uint tmp_id = value.id;
		if (tmp_id != (uint)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(tmp_id, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGSysIconShowReq. Field 1 is read with ReadUInt32 into id, and unknown fields are
	/// kept on the object.
	/// </summary>
	protected static object ReadCGSysIconShowReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (untyped_value == null) {
					var tmp = new protocol.CGSysIconShowReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				((protocol.CGSysIconShowReq)untyped_value).id = source.ReadUInt32();
				continue;
			default:
				if (untyped_value == null) {
					var tmp = new protocol.CGSysIconShowReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
				continue;
			}
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGSysIconShowReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGTestMonsterFightReq, whose monster_id is varint field 1, skipped when 0.
	/// </summary>
	protected static void WriteCGTestMonsterFightReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGTestMonsterFightReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGTestMonsterFightReq), type);
		}
		var value = (protocol.CGTestMonsterFightReq)untyped_value;
		uint tmp_monster_id = value.monster_id;
		if (tmp_monster_id != (uint)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(tmp_monster_id, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGTestMonsterFightReq. Field 1 fills monster_id, the last occurrence wins, and
	/// other fields become extension data.
	/// </summary>
	protected static object ReadCGTestMonsterFightReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (untyped_value == null) {
					var tmp = new protocol.CGTestMonsterFightReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				((protocol.CGTestMonsterFightReq)untyped_value).monster_id = source.ReadUInt32();
				continue;
			default:
				if (untyped_value == null) {
					var tmp = new protocol.CGTestMonsterFightReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
				continue;
			}
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGTestMonsterFightReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGThirtyDaySignInCfgReq, which has no declared fields, by writing only its
	/// extension data.
	/// </summary>
	protected static void WriteCGThirtyDaySignInCfgReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGThirtyDaySignInCfgReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGThirtyDaySignInCfgReq), type);
		}
		var value = (protocol.CGThirtyDaySignInCfgReq)untyped_value;
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGThirtyDaySignInCfgReq. Every field is kept as extension data, and an empty
	/// payload creates the instance after the loop.
	/// </summary>
	protected static object ReadCGThirtyDaySignInCfgReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (untyped_value == null) {
				var tmp = new protocol.CGThirtyDaySignInCfgReq();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				untyped_value = tmp;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGThirtyDaySignInCfgReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGThirtyDaySignInGetRewardReq, which has no declared fields, so dest receives only
	/// retained extension data.
	/// </summary>
	protected static void WriteCGThirtyDaySignInGetRewardReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGThirtyDaySignInGetRewardReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGThirtyDaySignInGetRewardReq), type);
		}
		var value = (protocol.CGThirtyDaySignInGetRewardReq)untyped_value;
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGThirtyDaySignInGetRewardReq, storing every incoming field as extension data on
	/// the created or supplied instance.
	/// </summary>
	protected static object ReadCGThirtyDaySignInGetRewardReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (untyped_value == null) {
				var tmp = new protocol.CGThirtyDaySignInGetRewardReq();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				untyped_value = tmp;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGThirtyDaySignInGetRewardReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGThirtyDaySignInInfoReq, which has no declared fields. It writes only extension
	/// data.
	/// </summary>
	protected static void WriteCGThirtyDaySignInInfoReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGThirtyDaySignInInfoReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGThirtyDaySignInInfoReq), type);
		}
		var value = (protocol.CGThirtyDaySignInInfoReq)untyped_value;
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGThirtyDaySignInInfoReq. With no known fields, all payload bytes are kept as
	/// extension data.
	/// </summary>
	protected static object ReadCGThirtyDaySignInInfoReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (untyped_value == null) {
				var tmp = new protocol.CGThirtyDaySignInInfoReq();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				untyped_value = tmp;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGThirtyDaySignInInfoReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGTimingSaleBuyReq. Its goods_id is written as varint field 1 when it is not 0.
	/// </summary>
	protected static void WriteCGTimingSaleBuyReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGTimingSaleBuyReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGTimingSaleBuyReq), type);
		}
		var value = (protocol.CGTimingSaleBuyReq)untyped_value;
		uint tmp_goods_id = value.goods_id;
		if (tmp_goods_id != (uint)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(tmp_goods_id, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGTimingSaleBuyReq. Field 1 is read into goods_id, and other numbers are kept as
	/// extension data.
	/// </summary>
	protected static object ReadCGTimingSaleBuyReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (untyped_value == null) {
					var tmp = new protocol.CGTimingSaleBuyReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				((protocol.CGTimingSaleBuyReq)untyped_value).goods_id = source.ReadUInt32();
				continue;
			default:
				if (untyped_value == null) {
					var tmp = new protocol.CGTimingSaleBuyReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
				continue;
			}
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGTimingSaleBuyReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGUninstallEquipReq as two fields: warrior as varint field 1, then id as a nested
	/// PBUniqueId in length-delimited field 2. Each is omitted when it is 0 or null.
	/// </summary>
	protected static void WriteCGUninstallEquipReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGUninstallEquipReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUninstallEquipReq), type);
		}
		var value = (protocol.CGUninstallEquipReq)untyped_value;
		uint tmp_warrior = value.warrior;
		if (tmp_warrior != (uint)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(tmp_warrior, dest);
		}
		// Field 2 is written only for a non-null id. The StartSubItem/WritePBUniqueId/EndSubItem
		// sequence produces a length-prefixed nested message, the same way the hero is written
		// above.
		var tmp_id = value.id;
		if (tmp_id != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			var token = ProtoBuf.ProtoWriter.StartSubItem(tmp_id, dest);
			WritePBUniqueId(tmp_id, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGUninstallEquipReq. Fields are dispatched by number, so they may arrive in any
	/// order, not only the 1-then-2 order the writer produces.
	/// </summary>
	protected static object ReadCGUninstallEquipReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (untyped_value == null) {
					var tmp = new protocol.CGUninstallEquipReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				((protocol.CGUninstallEquipReq)untyped_value).warrior = source.ReadUInt32();
				continue;
			// Field 2 is a nested PBUniqueId. The reader is limited to its length while
			// ReadPBUniqueId runs, and the existing id is passed in so that a repeated field 2
			// builds on the earlier result.
			case 2:
				if (untyped_value == null) {
					var tmp = new protocol.CGUninstallEquipReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				object tmp_local = untyped_value;
				var tmp_id = ((protocol.CGUninstallEquipReq)untyped_value).id;
				var token = ProtoBuf.ProtoReader.StartSubItem(source);
				var tmp_result = (data.PBUniqueId)ReadPBUniqueId(tmp_id, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				// A null result from ReadPBUniqueId leaves the previous id untouched, rather than
				// clearing it.
				if (tmp_result != null) {
					((protocol.CGUninstallEquipReq)tmp_local).id = tmp_result;
				}
				continue;
			default:
				if (untyped_value == null) {
					var tmp = new protocol.CGUninstallEquipReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
				continue;
			}
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGUninstallEquipReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGUninstallSkillReq with the same layout as CGUninstallEquipReq: a non-zero
	/// warrior as field 1, then a non-null id as nested field 2.
	/// </summary>
	protected static void WriteCGUninstallSkillReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGUninstallSkillReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUninstallSkillReq), type);
		}
		var value = (protocol.CGUninstallSkillReq)untyped_value;
		uint tmp_warrior = value.warrior;
		if (tmp_warrior != (uint)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(tmp_warrior, dest);
		}
		var tmp_id = value.id;
		if (tmp_id != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			var token = ProtoBuf.ProtoWriter.StartSubItem(tmp_id, dest);
			WritePBUniqueId(tmp_id, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes a CGUninstallSkillReq. Field 1 is read into warrior, field 2 into id through
	/// ReadPBUniqueId, and anything else into extension data.
	/// </summary>
	protected static object ReadCGUninstallSkillReq(object untyped_value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if (untyped_value == null) {
					var tmp = new protocol.CGUninstallSkillReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				((protocol.CGUninstallSkillReq)untyped_value).warrior = source.ReadUInt32();
				continue;
			// StartSubItem and EndSubItem must wrap the ReadPBUniqueId call. Without them the
			// nested reader would run on into the outer message's remaining fields.
			case 2:
				if (untyped_value == null) {
					var tmp = new protocol.CGUninstallSkillReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				object tmp_local = untyped_value;
				var tmp_id = ((protocol.CGUninstallSkillReq)untyped_value).id;
				var token = ProtoBuf.ProtoReader.StartSubItem(source);
				var tmp_result = (data.PBUniqueId)ReadPBUniqueId(tmp_id, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (tmp_result != null) {
					((protocol.CGUninstallSkillReq)tmp_local).id = tmp_result;
				}
				continue;
			default:
				if (untyped_value == null) {
					var tmp = new protocol.CGUninstallSkillReq();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					untyped_value = tmp;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)untyped_value);
				continue;
			}
		}
		if (untyped_value == null) {
			var tmp = new protocol.CGUninstallSkillReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			untyped_value = tmp;
		}
		return untyped_value;
	}
	/// <summary>
	/// Encodes a CGUnuseScapegoatBabyReq, which has no declared fields. It requires the exact type
	/// and then writes only the retained extension data.
	/// </summary>
	protected static void WriteCGUnuseScapegoatBabyReq(object untyped_value, ProtoBuf.ProtoWriter dest) {
		Type type = untyped_value.GetType();
		if (type != typeof(protocol.CGUnuseScapegoatBabyReq)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUnuseScapegoatBabyReq), type);
		}
		var value = (protocol.CGUnuseScapegoatBabyReq)untyped_value;
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
}
