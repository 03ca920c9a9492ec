/*
 * Serializes and deserializes three protobuf messages for a protobuf-net TypeModel: a role's basic
 * info of scalar and string fields, a role's properties made of six repeated sub-message lists,
 * and a server-side role record made of eight optional nested sub-messages. Each Write method
 * checks the exact runtime type, emits known fields in ascending field-number order while skipping
 * default or null values, and ends by replaying unknown fields kept on the object. Each Read
 * method loops over field headers in any order, creates its target object lazily, stores unknown
 * field numbers as extension data, and returns a non-null instance. Nested values are bracketed by
 * StartSubItem/EndSubItem pairs and handed to sibling Write/Read methods of this partial class.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel {
	/// <summary>
	/// Encodes a PBRoleBaseInfo as sixteen optional fields; any field equal to its default (0,
	/// false, null or empty string) is left out, so a reader of the output sees the default for it.
	/// </summary>
	protected static void WritePBRoleBaseInfo(object pbrole_rolebaseinfo, global::ProtoBuf.ProtoWriter writer) {
		// The check uses exact type equality, so a subclass of PBRoleBaseInfo is rejected by
		// ThrowUnexpectedSubtype rather than written with this layout; a null argument fails on
		// GetType before any check.
		if (pbrole_rolebaseinfo.GetType() != typeof(global::data.PBRoleBaseInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRoleBaseInfo), pbrole_rolebaseinfo.GetType());
		global::data.PBRoleBaseInfo derived = pbrole_rolebaseinfo as global::data.PBRoleBaseInfo;
		// Field 1 as a varint has tag (1 << 3) | 0 = 8, so role_id = 5 adds the two bytes 8, 5,
		// while role_id = 0 adds nothing.
		if (derived.role_id != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(derived.role_id, writer);
		}
		// A bool is written only when true, so false and absent decode the same way.
		if (derived.existance) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(derived.existance, writer);
		}
		// Null and empty are both omitted; field 3 with the length-delimited wire type gets tag (3
		// << 3) | 2 = 26, followed by the byte length and the UTF-8 bytes of the string.
		if (derived.nick != null && derived.nick != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(derived.nick, writer);
		}
		// gender, job and the other unsigned fields below follow the same rule: written only when
		// non-zero, always with the varint wire type.
		if (derived.gender != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(derived.gender, writer);
		}
		if (derived.job != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(derived.job, writer);
		}
		if (derived.icon != null && derived.icon != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(derived.icon, writer);
		}
		if (derived.level != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(derived.level, writer);
		}
		if (derived.laud_times != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(derived.laud_times, writer);
		}
		if (derived.laud_points != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(derived.laud_points, writer);
		}
		if (derived.vip_level != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(derived.vip_level, writer);
		}
		if (derived.title_id != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(derived.title_id, writer);
		}
		if (derived.price != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(derived.price, writer);
		}
		if (derived.template_id != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(derived.template_id, writer);
		}
		if (derived.gm_type != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(derived.gm_type, writer);
		}
		// slaveholder_name uses the same null-or-empty omission as nick and icon.
		if (derived.slaveholder_name != null && derived.slaveholder_name != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(derived.slaveholder_name, writer);
		}
		// Field 16 is the first whose tag exceeds 127: 16 << 3 = 128 encodes as a two-byte varint,
		// so this header costs one byte more than those of fields 1 to 15.
		if (derived.slavernum != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(derived.slavernum, writer);
		}
		// Replays the unknown fields that ReadPBRoleBaseInfo stored on the object, after all known
		// fields, so values this code does not recognise survive a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(derived, writer);
	}

	/// <summary>
	/// Decodes into the passed object, or into a new one when it is null, and returns that object;
	/// a passed object keeps its current values for any field the stream does not carry.
	/// </summary>
	protected static object ReadPBRoleBaseInfo(object pbrole_rolebaseinfo, global::ProtoBuf.ProtoReader reader) {
		int num;
		// ReadFieldHeader yields the next field number, or zero or less at the end of the message
		// or current sub-item, which ends the loop; fields may come in any order, and when a
		// scalar field repeats the later value wins.
		while ((num = reader.ReadFieldHeader()) > 0) {
			// The nested inequality chain dispatches by field number: each else branch handles one
			// of fields 1 to 16, and only a number outside that range reaches the innermost block.
			if (num != 1) { 
				if (num != 2) { 
					if (num != 3) { 
						if (num != 4) { 
							if (num != 5) { 
								if (num != 6) { 
									if (num != 7) { 
										if (num != 8) { 
											if (num != 9) { 
												if (num != 10) { 
													if (num != 11) { 
														if (num != 12) { 
															if (num != 13) { 
																if (num != 14) { 
																	if (num != 15) { 
																		if (num != 16) { 
																			// Every branch repeats this lazy creation so the
																			// object exists before its first assignment;
																			// NoteObject registers the fresh instance with the
																			// reader, and it runs at most once per call because
																			// later branches find the variable non-null.
																			if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
																			// An unrecognised field number such as 17 is not
																			// discarded but stored through AppendExtensionData,
																			// which needs the object to implement IExtensible;
																			// WritePBRoleBaseInfo writes these fields back out.
																			reader.AppendExtensionData((global::ProtoBuf.IExtensible)pbrole_rolebaseinfo);
																		} else {
																			if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
																			(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).slavernum = reader.ReadUInt32();
																		}
																	} else {
																		if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
																		object info3 = pbrole_rolebaseinfo;
																		string text3 = reader.ReadString();
																		// A null result from ReadString leaves the current
																		// slaveholder_name unchanged instead of clearing it.
																		if (text3 != null) {
																			(info3 as global::data.PBRoleBaseInfo).slaveholder_name = text3;
																		}
																	}
																} else {
																	if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
																	(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).gm_type = reader.ReadUInt32();
																}
															} else {
																if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
																(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).template_id = reader.ReadUInt32();
															}
														} else {
															if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
															(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).price = reader.ReadUInt32();
														}
													} else {
														if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
														(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).title_id = reader.ReadUInt32();
													}
												} else {
													if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
													(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).vip_level = reader.ReadUInt32();
												}
											} else {
												if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
												(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).laud_points = reader.ReadUInt32();
											}
										} else {
											if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
											(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).laud_times = reader.ReadUInt32();
										}
									} else {
										if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
										(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).level = reader.ReadUInt32();
									}
								} else {
									if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
									object info2 = pbrole_rolebaseinfo;
									string text2 = reader.ReadString();
									// Same null guard as field 15: icon keeps its previous value
									// if ReadString yields null.
									if (text2 != null) {
										(info2 as global::data.PBRoleBaseInfo).icon = text2;
									}
								}
							} else {
								if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
								(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).job = reader.ReadUInt32();
							}
						} else {
							if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
							(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).gender = reader.ReadUInt32();
						}
					} else {
						if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
						object info = pbrole_rolebaseinfo;
						// nick, field 3, uses the same guarded string assignment.
						string text = reader.ReadString();
						if (text != null) {
							(info as global::data.PBRoleBaseInfo).nick = text;
						}
					}
				} else {
					// WritePBRoleBaseInfo only emits field 2 when existance is true, but whatever
					// value is decoded here is assigned, including false from other writers.
					if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
					(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).existance = reader.ReadBoolean();
				}
			} else {
				// Field 1 sits in the outermost else; a stream holding only the bytes 8, 5 takes
				// this branch once, sets role_id to 5, and then ReadFieldHeader returns 0 and the
				// loop ends.
				if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
				(pbrole_rolebaseinfo as global::data.PBRoleBaseInfo).role_id = reader.ReadUInt32();
			}
		}
		// Also reached for an empty message, so the method never returns null and an empty payload
		// decodes to an instance holding only defaults.
		if (pbrole_rolebaseinfo == null) { pbrole_rolebaseinfo = new global::data.PBRoleBaseInfo(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_rolebaseinfo, reader); }
		return pbrole_rolebaseinfo;
	}

	/// <summary>
	/// Encodes PBRoleProperties as six repeated sub-message fields; every list element gets its own
	/// field header and length-prefixed body, so a str_vars list of three items yields three
	/// field-1 entries in list order.
	/// </summary>
	protected static void WritePBRoleProperties(object pbrole_roleproperties, global::ProtoBuf.ProtoWriter writer) {
		if (pbrole_roleproperties.GetType() != typeof(global::data.PBRoleProperties)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRoleProperties), pbrole_roleproperties.GetType());
		global::data.PBRoleProperties derived = pbrole_roleproperties as global::data.PBRoleProperties;
		List<global::data.PBStringRoleVar> str_vars_ = derived.str_vars;
		// A null list and an empty list both write nothing, so a reader cannot tell them apart.
		if (null != str_vars_) {
			List<global::data.PBStringRoleVar>.Enumerator enumerator;
			// The List<T> struct enumerator is used directly; changing the list while this loop
			// runs makes MoveNext throw InvalidOperationException.
			for (enumerator = str_vars_.GetEnumerator(); enumerator.MoveNext(); ) {
				var current = enumerator.Current;
				// Wire type String marks a length-delimited payload; StartSubItem and EndSubItem
				// bracket the element's body so its length prefix can be written, and each token
				// must go to its matching EndSubItem before the next element starts.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				WritePBStringRoleVar(current, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<global::data.PBIntRoleVar> int_vars_ = derived.int_vars;
		if (null != int_vars_) {
			List<global::data.PBIntRoleVar>.Enumerator enumerator2;
			for (enumerator2 = int_vars_.GetEnumerator(); enumerator2.MoveNext(); ) {
				var current = enumerator2.Current;
				// int_vars is written as field 2 with the same per-element framing.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				WritePBIntRoleVar(current, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
			}
		}
		// Fields 3 to 6 repeat this pattern for limited_int_vars, timed_vars, daily_vars and
		// daily_timing_recover_vars, each passing the element body to the Write method for its own
		// type.
		List<global::data.PBLimitedIntRoleVar> limited_int_vars_ = derived.limited_int_vars;
		if (null != limited_int_vars_) {
			List<global::data.PBLimitedIntRoleVar>.Enumerator enumerator3;
			for (enumerator3 = limited_int_vars_.GetEnumerator(); enumerator3.MoveNext(); ) {
				var current = enumerator3.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				WritePBLimitedIntRoleVar(current, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
			}
		}
		List<global::data.PBTimedRoleVar> timed_vars_ = derived.timed_vars;
		if (null != timed_vars_) {
			List<global::data.PBTimedRoleVar>.Enumerator enumerator4;
			for (enumerator4 = timed_vars_.GetEnumerator(); enumerator4.MoveNext(); ) {
				var current = enumerator4.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				WritePBTimedRoleVar(current, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
			}
		}
		List<global::data.PBDailyRoleVar> daily_vars_ = derived.daily_vars;
		if (null != daily_vars_) {
			List<global::data.PBDailyRoleVar>.Enumerator enumerator5;
			for (enumerator5 = daily_vars_.GetEnumerator(); enumerator5.MoveNext(); ) {
				var current = enumerator5.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				WritePBDailyRoleVar(current, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
			}
		}
		List<global::data.PBDailyTimingRecoverVar> daily_timing_recover_vars_ = derived.daily_timing_recover_vars;
		if (null != daily_timing_recover_vars_) {
			List<global::data.PBDailyTimingRecoverVar>.Enumerator enumerator6;
			for (enumerator6 = daily_timing_recover_vars_.GetEnumerator(); enumerator6.MoveNext(); ) {
				var current = enumerator6.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				WritePBDailyTimingRecoverVar(current, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token6, writer);
			}
		}
		// Unknown fields stored on the object by ReadPBRoleProperties are appended after the six
		// lists.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(derived, writer);
	}

	/// <summary>
	/// Decodes into the passed object or a new one; reading into an object whose lists already hold
	/// items adds new items to them rather than replacing them.
	/// </summary>
	protected static object ReadPBRoleProperties(object pbrole_roleproperties, global::ProtoBuf.ProtoReader reader) {
		int num;
		// The outer loop ends when ReadFieldHeader reports no further field in the current
		// message.
		while ((num = reader.ReadFieldHeader()) > 0) {
			// Field numbers 1 to 6 select one of the six lists; any other number reaches the
			// innermost block.
			if (num != 1) { 
				if (num != 2) { 
					if (num != 3) { 
						if (num != 4) { 
							if (num != 5) { 
								if (num != 6) { 
									if (pbrole_roleproperties == null) { pbrole_roleproperties = new global::data.PBRoleProperties(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleproperties, reader); }
									// Unknown fields are kept on the object through IExtensible so
									// WritePBRoleProperties can write them back.
									reader.AppendExtensionData((global::ProtoBuf.IExtensible)pbrole_roleproperties);
								} else {
									if (pbrole_roleproperties == null) { pbrole_roleproperties = new global::data.PBRoleProperties(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleproperties, reader); }
									List<global::data.PBDailyTimingRecoverVar> daily_timing_recover_vars_ = (pbrole_roleproperties as global::data.PBRoleProperties).daily_timing_recover_vars;
									if (null == daily_timing_recover_vars_) daily_timing_recover_vars_ = new List<global::data.PBDailyTimingRecoverVar>();
									// FieldNumber is captured because TryReadFieldHeader below
									// consumes the next header only when it carries this same
									// number; a run of consecutive field-6 entries is read inside
									// this do-while, while an entry after some other field
									// re-enters through the outer loop.
									int fieldNumber = reader.FieldNumber;
									do {
										List<global::data.PBDailyTimingRecoverVar> list = daily_timing_recover_vars_;
										// StartSubItem limits the reader to this entry's
										// length-prefixed bytes, so the element reader's own
										// header loop stops at the entry boundary; EndSubItem then
										// returns the reader to the enclosing message.
										global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
										// Passing null makes the element reader build a fresh
										// object for every entry, so separate entries never merge
										// into one object.
										global::data.PBDailyTimingRecoverVar item = (global::data.PBDailyTimingRecoverVar)ReadPBDailyTimingRecoverVar(null, reader);
										global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
										// The element is added only after EndSubItem returns, so
										// an exception partway through an entry leaves no partial
										// item in the list.
										list.Add(item);
									} while (reader.TryReadFieldHeader(fieldNumber));
								}
							} else {
								if (pbrole_roleproperties == null) { pbrole_roleproperties = new global::data.PBRoleProperties(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleproperties, reader); }
								// daily_vars, field 5, is collected with the same do-while over
								// consecutive headers.
								List<global::data.PBDailyRoleVar> daily_vars_ = (pbrole_roleproperties as global::data.PBRoleProperties).daily_vars;
								if (null == daily_vars_) daily_vars_ = new List<global::data.PBDailyRoleVar>();
								int fieldNumber2 = reader.FieldNumber;
								do {
									List<global::data.PBDailyRoleVar> list2 = daily_vars_;
									global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
									global::data.PBDailyRoleVar item2 = (global::data.PBDailyRoleVar)ReadPBDailyRoleVar(null, reader);
									global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
									list2.Add(item2);
								} while (reader.TryReadFieldHeader(fieldNumber2));
							}
						} else {
							if (pbrole_roleproperties == null) { pbrole_roleproperties = new global::data.PBRoleProperties(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleproperties, reader); }
							// timed_vars, field 4, follows the same steps.
							List<global::data.PBTimedRoleVar> timed_vars_ = (pbrole_roleproperties as global::data.PBRoleProperties).timed_vars;
							if (null == timed_vars_) timed_vars_ = new List<global::data.PBTimedRoleVar>();
							int fieldNumber3 = reader.FieldNumber;
							do {
								List<global::data.PBTimedRoleVar> list3 = timed_vars_;
								global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
								global::data.PBTimedRoleVar item3 = (global::data.PBTimedRoleVar)ReadPBTimedRoleVar(null, reader);
								global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
								list3.Add(item3);
							} while (reader.TryReadFieldHeader(fieldNumber3));
						}
					} else {
						if (pbrole_roleproperties == null) { pbrole_roleproperties = new global::data.PBRoleProperties(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleproperties, reader); }
						// limited_int_vars, field 3, follows the same steps.
						List<global::data.PBLimitedIntRoleVar> limited_int_vars_ = (pbrole_roleproperties as global::data.PBRoleProperties).limited_int_vars;
						if (null == limited_int_vars_) limited_int_vars_ = new List<global::data.PBLimitedIntRoleVar>();
						int fieldNumber4 = reader.FieldNumber;
						do {
							List<global::data.PBLimitedIntRoleVar> list4 = limited_int_vars_;
							global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							global::data.PBLimitedIntRoleVar item4 = (global::data.PBLimitedIntRoleVar)ReadPBLimitedIntRoleVar(null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
							list4.Add(item4);
						} while (reader.TryReadFieldHeader(fieldNumber4));
					}
				} else {
					if (pbrole_roleproperties == null) { pbrole_roleproperties = new global::data.PBRoleProperties(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleproperties, reader); }
					// int_vars, field 2, follows the same steps.
					List<global::data.PBIntRoleVar> int_vars_ = (pbrole_roleproperties as global::data.PBRoleProperties).int_vars;
					if (null == int_vars_) int_vars_ = new List<global::data.PBIntRoleVar>();
					int fieldNumber5 = reader.FieldNumber;
					do {
						List<global::data.PBIntRoleVar> list5 = int_vars_;
						global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::data.PBIntRoleVar item5 = (global::data.PBIntRoleVar)ReadPBIntRoleVar(null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token5, reader);
						list5.Add(item5);
					} while (reader.TryReadFieldHeader(fieldNumber5));
				}
			} else {
				if (pbrole_roleproperties == null) { pbrole_roleproperties = new global::data.PBRoleProperties(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleproperties, reader); }
				// str_vars is field 1, the outermost else; for two field-1 entries followed by one
				// field-2 entry, this loop reads two items, then TryReadFieldHeader(1) does not
				// match the field-2 header and leaves it for the outer loop.
				List<global::data.PBStringRoleVar> str_vars_ = (pbrole_roleproperties as global::data.PBRoleProperties).str_vars;
				if (null == str_vars_) str_vars_ = new List<global::data.PBStringRoleVar>();
				int fieldNumber6 = reader.FieldNumber;
				do {
					List<global::data.PBStringRoleVar> list6 = str_vars_;
					global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::data.PBStringRoleVar item6 = (global::data.PBStringRoleVar)ReadPBStringRoleVar(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token6, reader);
					list6.Add(item6);
				} while (reader.TryReadFieldHeader(fieldNumber6));
			}
		}
		// An empty message still produces a new PBRoleProperties, so callers never receive null.
		if (pbrole_roleproperties == null) { pbrole_roleproperties = new global::data.PBRoleProperties(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleproperties, reader); }
		return pbrole_roleproperties;
	}

	/// <summary>
	/// Encodes PBRoleServer as eight optional nested messages, fields 1 to 8, each written only
	/// when its reference is non-null and each passed to the Write method for its own type.
	/// </summary>
	protected static void WritePBRoleServer(object pbrole_roleserver, global::ProtoBuf.ProtoWriter writer) {
		// As with the other writers, only the exact type PBRoleServer is accepted; subclasses go
		// to ThrowUnexpectedSubtype.
		if (pbrole_roleserver.GetType() != typeof(global::data.PBRoleServer)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRoleServer), pbrole_roleserver.GetType());
		global::data.PBRoleServer derived = pbrole_roleserver as global::data.PBRoleServer;
		global::data.PBGambleRaffleRoleDB gamble_ = derived.gamble;
		// A null gamble omits field 1 entirely; a non-null gamble always writes a header and a
		// length prefix, even if its own body turns out empty.
		if (null != gamble_) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			// The token from StartSubItem must be passed to the matching EndSubItem, which
			// completes the length prefix for the bytes written between the two calls.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(gamble_, writer);
			WritePBGambleRaffleRoleDB(gamble_, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// Fields 2 to 8 (rely_on, slave, npc_shop, sword_arena_info, thiry_day_role, invite_code,
		// limit_time) repeat this null check, header and sub-item framing in ascending field
		// order.
		global::data.PBRelyOnRole rely_on_ = derived.rely_on;
		if (null != rely_on_) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(rely_on_, writer);
			WritePBRelyOnRole(rely_on_, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
		}
		global::data.PBSlaveSysDB slave_ = derived.slave;
		if (null != slave_) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(slave_, writer);
			WritePBSlaveSysDB(slave_, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
		}
		global::data.PBNpcShopRole npc_shop_ = derived.npc_shop;
		if (null != npc_shop_) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(npc_shop_, writer);
			WritePBNpcShopRole(npc_shop_, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
		}
		global::data.PBSwordArenaInfos sword_arena_info_ = derived.sword_arena_info;
		if (null != sword_arena_info_) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(sword_arena_info_, writer);
			WritePBSwordArenaInfos(sword_arena_info_, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
		}
		global::data.PBThirtyDayRoleDB thiry_day_role_ = derived.thiry_day_role;
		if (null != thiry_day_role_) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoWriter.StartSubItem(thiry_day_role_, writer);
			WritePBThirtyDayRoleDB(thiry_day_role_, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token6, writer);
		}
		global::data.PBInviteCode invite_code_ = derived.invite_code;
		if (null != invite_code_) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoWriter.StartSubItem(invite_code_, writer);
			WritePBInviteCode(invite_code_, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token7, writer);
		}
		global::data.PBLimitTimePersonDB limit_time_ = derived.limit_time;
		if (null != limit_time_) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoWriter.StartSubItem(limit_time_, writer);
			WritePBLimitTimePersonDB(limit_time_, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token8, writer);
		}
		// Unknown fields kept on the object by ReadPBRoleServer are written last, after all eight
		// nested messages.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(derived, writer);
	}

	/// <summary>
	/// Decodes into the passed object or a new one; for each nested field it hands the object's
	/// current sub-object to the nested reader instead of null, so a repeated field or a read into
	/// a populated object starts from the existing sub-object.
	/// </summary>
	protected static object ReadPBRoleServer(object pbrole_roleserver, global::ProtoBuf.ProtoReader reader) {
		int num;
		// Loops until ReadFieldHeader reports the end of this message or sub-item.
		while ((num = reader.ReadFieldHeader()) > 0) {
			// Numbers 1 to 8 pick one nested field each; anything else reaches the innermost
			// block.
			if (num != 1) { 
				if (num != 2) { 
					if (num != 3) { 
						if (num != 4) { 
							if (num != 5) { 
								if (num != 6) { 
									if (num != 7) { 
										if (num != 8) { 
											if (pbrole_roleserver == null) { pbrole_roleserver = new global::data.PBRoleServer(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleserver, reader); }
											// Unrecognised field numbers are stored through
											// IExtensible rather than skipped, so
											// WritePBRoleServer can emit them again.
											reader.AppendExtensionData((global::ProtoBuf.IExtensible)pbrole_roleserver);
										} else {
											if (pbrole_roleserver == null) { pbrole_roleserver = new global::data.PBRoleServer(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleserver, reader); }
											// role8 holds the same reference as pbrole_roleserver
											// and is cast back to PBRoleServer only for the final
											// assignment.
											object role8 = pbrole_roleserver;
											// The current limit_time, which may be null, is passed
											// to ReadPBLimitTimePersonDB as the starting object
											// for this read.
											global::data.PBLimitTimePersonDB pb = (pbrole_roleserver as global::data.PBRoleServer).limit_time;
											global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
											global::data.PBLimitTimePersonDB read8 = (global::data.PBLimitTimePersonDB)ReadPBLimitTimePersonDB(pb, reader);
											global::ProtoBuf.ProtoReader.EndSubItem(token8, reader);
											global::data.PBLimitTimePersonDB limitTime = read8;
											// Assignment happens only for a non-null result, so a
											// null from the nested reader keeps whatever
											// limit_time was already set.
											if (null != limitTime) {
												(role8 as global::data.PBRoleServer).limit_time = limitTime;
											}
										}
									} else {
										if (pbrole_roleserver == null) { pbrole_roleserver = new global::data.PBRoleServer(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleserver, reader); }
										object role7 = pbrole_roleserver;
										// invite_code, field 7, follows the same
										// read-into-existing, assign-if-non-null steps.
										global::data.PBInviteCode pb2 = (pbrole_roleserver as global::data.PBRoleServer).invite_code;
										global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
										global::data.PBInviteCode read7 = (global::data.PBInviteCode)ReadPBInviteCode(pb2, reader);
										global::ProtoBuf.ProtoReader.EndSubItem(token9, reader);
										global::data.PBInviteCode inviteCode = read7;
										if (null != inviteCode) {
											(role7 as global::data.PBRoleServer).invite_code = inviteCode;
										}
									}
								} else {
									if (pbrole_roleserver == null) { pbrole_roleserver = new global::data.PBRoleServer(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleserver, reader); }
									object role6 = pbrole_roleserver;
									// thiry_day_role, field 6, follows the same steps.
									global::data.PBThirtyDayRoleDB pb3 = (pbrole_roleserver as global::data.PBRoleServer).thiry_day_role;
									global::ProtoBuf.SubItemToken token10 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
									global::data.PBThirtyDayRoleDB read6 = (global::data.PBThirtyDayRoleDB)ReadPBThirtyDayRoleDB(pb3, reader);
									global::ProtoBuf.ProtoReader.EndSubItem(token10, reader);
									global::data.PBThirtyDayRoleDB thirtyDayRole = read6;
									if (null != thirtyDayRole) {
										(role6 as global::data.PBRoleServer).thiry_day_role = thirtyDayRole;
									}
								}
							} else {
								if (pbrole_roleserver == null) { pbrole_roleserver = new global::data.PBRoleServer(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleserver, reader); }
								object role5 = pbrole_roleserver;
								// sword_arena_info, field 5, follows the same steps.
								global::data.PBSwordArenaInfos pb4 = (pbrole_roleserver as global::data.PBRoleServer).sword_arena_info;
								global::ProtoBuf.SubItemToken token11 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
								global::data.PBSwordArenaInfos read5 = (global::data.PBSwordArenaInfos)ReadPBSwordArenaInfos(pb4, reader);
								global::ProtoBuf.ProtoReader.EndSubItem(token11, reader);
								global::data.PBSwordArenaInfos swordArenaInfo = read5;
								if (null != swordArenaInfo) {
									(role5 as global::data.PBRoleServer).sword_arena_info = swordArenaInfo;
								}
							}
						} else {
							if (pbrole_roleserver == null) { pbrole_roleserver = new global::data.PBRoleServer(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleserver, reader); }
							object role4 = pbrole_roleserver;
							// npc_shop, field 4, follows the same steps.
							global::data.PBNpcShopRole pb5 = (pbrole_roleserver as global::data.PBRoleServer).npc_shop;
							global::ProtoBuf.SubItemToken token12 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							global::data.PBNpcShopRole read4 = (global::data.PBNpcShopRole)ReadPBNpcShopRole(pb5, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token12, reader);
							global::data.PBNpcShopRole npcShop = read4;
							if (null != npcShop) {
								(role4 as global::data.PBRoleServer).npc_shop = npcShop;
							}
						}
					} else {
						if (pbrole_roleserver == null) { pbrole_roleserver = new global::data.PBRoleServer(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleserver, reader); }
						object role3 = pbrole_roleserver;
						// slave, field 3, follows the same steps.
						global::data.PBSlaveSysDB pb6 = (pbrole_roleserver as global::data.PBRoleServer).slave;
						global::ProtoBuf.SubItemToken token13 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::data.PBSlaveSysDB read3 = (global::data.PBSlaveSysDB)ReadPBSlaveSysDB(pb6, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token13, reader);
						global::data.PBSlaveSysDB slaveSys = read3;
						if (null != slaveSys) {
							(role3 as global::data.PBRoleServer).slave = slaveSys;
						}
					}
				} else {
					if (pbrole_roleserver == null) { pbrole_roleserver = new global::data.PBRoleServer(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleserver, reader); }
					object role2 = pbrole_roleserver;
					// rely_on, field 2, follows the same steps.
					global::data.PBRelyOnRole pb7 = (pbrole_roleserver as global::data.PBRoleServer).rely_on;
					global::ProtoBuf.SubItemToken token14 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::data.PBRelyOnRole read2 = (global::data.PBRelyOnRole)ReadPBRelyOnRole(pb7, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token14, reader);
					global::data.PBRelyOnRole relyOn = read2;
					if (null != relyOn) {
						(role2 as global::data.PBRoleServer).rely_on = relyOn;
					}
				}
			} else {
				if (pbrole_roleserver == null) { pbrole_roleserver = new global::data.PBRoleServer(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleserver, reader); }
				object role = pbrole_roleserver;
				// gamble, field 1, sits in the outermost else of the chain.
				global::data.PBGambleRaffleRoleDB pb8 = (pbrole_roleserver as global::data.PBRoleServer).gamble;
				global::ProtoBuf.SubItemToken token15 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				// If field 1 appears twice in a stream, the second pass hands the gamble from the
				// first pass to ReadPBGambleRaffleRoleDB rather than null.
				global::data.PBGambleRaffleRoleDB read = (global::data.PBGambleRaffleRoleDB)ReadPBGambleRaffleRoleDB(pb8, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(token15, reader);
				global::data.PBGambleRaffleRoleDB gamble = read;
				if (null != gamble) {
					(role as global::data.PBRoleServer).gamble = gamble;
				}
			}
		}
		// An empty message still yields a new PBRoleServer with all eight nested fields unset, so
		// the method never returns null.
		if (pbrole_roleserver == null) { pbrole_roleserver = new global::data.PBRoleServer(); global::ProtoBuf.ProtoReader.NoteObject(pbrole_roleserver, reader); }
		return pbrole_roleserver;
	}

}
