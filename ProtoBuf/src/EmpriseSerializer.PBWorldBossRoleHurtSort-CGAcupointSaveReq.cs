/*
 * Reads and writes a set of world boss, wrest slot and acupoint request messages in protobuf wire
 * format, using protobuf-net's low-level ProtoReader and ProtoWriter calls. Each writer checks the
 * object's exact type, emits every nonzero scalar or non-null sub-message under a fixed field
 * number, and then appends any stored extension data so that unknown fields survive a round trip.
 * Each reader loops over field headers until none remain, creates and registers its target object
 * the first time it needs one, and passes any unrecognized field to that object's extension data.
 * Nested messages are framed by StartSubItem and EndSubItem tokens, and a parent's routine calls
 * the matching child routine between those two calls.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


/// <summary>
/// 序列化管理器
/// </summary>
public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel 
{    
	/// <summary>
	/// Reads a PBWorldBossRoleHurtSort, merging into obj when the caller passes an existing
	/// instance and otherwise building one. Field 1 sets hurt, field 2 collects role_id values, and
	/// any other field goes to extension data. The loop ends when ReadFieldHeader returns zero or
	/// less, which happens at the end of the current message or sub-item window.
	/// </summary>
	protected static object ReadPBWorldBossRoleHurtSort(object obj, ProtoBuf.ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num == 1){
				// The object is created only when the first field arrives, so an instance the
				// caller passes in is reused. NoteObject registers a new instance with the reader
				// before any field is set on it.
				if(obj == null){
					data.PBWorldBossRoleHurtSort t = new data.PBWorldBossRoleHurtSort();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((data.PBWorldBossRoleHurtSort)obj).hurt = reader.ReadUInt32();
			} else if(num == 2){
				if(obj == null){
					data.PBWorldBossRoleHurtSort t = new data.PBWorldBossRoleHurtSort();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				List<uint> list1 = ((data.PBWorldBossRoleHurtSort)obj).role_id;
				if(list1 == null){
					list1 = new List<uint>();
				}
				// role_id can arrive in either encoding. In the unpacked form each value carries
				// its own Variant header; in the packed form one length-delimited
				// (WireType.String) block holds all the values. Example: values 5 and 7 unpacked
				// are header 16, 5, header 16, 7; packed they are header 18, length 2, 5, 7.
				if(reader.WireType != ProtoBuf.WireType.String){
					// TryReadFieldHeader consumes the next header only if it has this same field
					// number. Consecutive unpacked entries are therefore read in one pass, and a
					// header for a different field is left for the outer loop.
					int t = reader.FieldNumber;
					do{
						list1.Add(reader.ReadUInt32());
					}while(reader.TryReadFieldHeader(t));
				} else{
					// StartSubItem limits the reader to the packed block's length. HasSubValue
					// turns false once that length is used up, and EndSubItem returns the reader
					// to the enclosing message.
					ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
					while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)){
						list1.Add(reader.ReadUInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(token1, reader);
				}
			} else{
				if(obj == null){
					data.PBWorldBossRoleHurtSort t = new data.PBWorldBossRoleHurtSort();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				// Unknown field numbers are stored on the object instead of being dropped, so the
				// matching writer's AppendExtensionData can emit them again. The type must
				// implement IExtensible, or the cast throws.
				reader.AppendExtensionData((IExtensible)obj);
			}
		}
		// An empty message still yields an instance, so this method never returns null.
		if(obj == null){
			data.PBWorldBossRoleHurtSort t = new data.PBWorldBossRoleHurtSort();
			ProtoBuf.ProtoReader.NoteObject(t, reader);
			obj = t;
		}
		return obj;
	}
	/// <summary>
	/// Writes index as field 1 and each role_id entry as field 2, followed by any extension data.
	/// </summary>
	protected static void WritePBWorldBossTop10RankingInfo(object obj, ProtoBuf.ProtoWriter writer){
		// The type comparison is exact. A subclass instance goes to ThrowUnexpectedSubtype instead
		// of being written as its base type.
		if(obj.GetType() != typeof(data.PBWorldBossTop10RankingInfo)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWorldBossTop10RankingInfo), obj.GetType());
		}
		data.PBWorldBossTop10RankingInfo m1 = obj as data.PBWorldBossTop10RankingInfo;
		uint num2 = m1.index;
		// A zero index is omitted, so on the wire an index of 0 looks the same as an absent one.
		if(num2 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
		}
		List<uint> list1 = m1.role_id;
		// A null list writes nothing, the same as an empty list.
		if(list1 == null){
		} else{
			List<uint>.Enumerator enumerator1 = list1.GetEnumerator();
			while(enumerator1.MoveNext()){
				uint num3 = enumerator1.Current;
				// Each value gets its own Variant header, which is the unpacked form; the reader
				// accepts this form and the packed form. Example: role_id [3, 9] is written as
				// header 16, 3, header 16, 9.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(num3, writer);
			}
		}
		// Extension data is written last, after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)m1, writer);
	}
	/// <summary>
	/// Inverse of WritePBWorldBossTop10RankingInfo. Field 1 sets index, field 2 gathers role_id
	/// values in packed or unpacked form, and other fields go to extension data, following the same
	/// pattern as ReadPBWorldBossRoleHurtSort.
	/// </summary>
	protected static object ReadPBWorldBossTop10RankingInfo(object obj, ProtoBuf.ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num == 1){
				if(obj == null){
					data.PBWorldBossTop10RankingInfo t = new data.PBWorldBossTop10RankingInfo();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((data.PBWorldBossTop10RankingInfo)obj).index = reader.ReadUInt32();
			} else if(num == 2){
				if(obj == null){
					data.PBWorldBossTop10RankingInfo t = new data.PBWorldBossTop10RankingInfo();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				List<uint> list1 = ((data.PBWorldBossTop10RankingInfo)obj).role_id;
				if(list1 == null){
					list1 = new List<uint>();
				}
				// Any wire type other than WireType.String is treated as the unpacked form; a
				// length-delimited header means a packed block.
				if(reader.WireType != ProtoBuf.WireType.String){
					int t = reader.FieldNumber;
					do{
						list1.Add(reader.ReadUInt32());
					}while(reader.TryReadFieldHeader(t));
				} else{
					ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
					while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)){
						list1.Add(reader.ReadUInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(token1, reader);
				}
			} else{
				if(obj == null){
					data.PBWorldBossTop10RankingInfo t = new data.PBWorldBossTop10RankingInfo();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				reader.AppendExtensionData((IExtensible)obj);
			}
		}
		// With no fields read, the result is still an instance and never null.
		if(obj == null){
			data.PBWorldBossTop10RankingInfo t = new data.PBWorldBossTop10RankingInfo();
			ProtoBuf.ProtoReader.NoteObject(t, reader);
			obj = t;
		}
		return obj;
	}
	/// <summary>
	/// Writes role_id as field 1 and loot_id as field 2, each only when nonzero, followed by
	/// extension data.
	/// </summary>
	protected static void WritePBWorldBossTop10RewardInfoDB(object obj, ProtoBuf.ProtoWriter writer){
		if(obj.GetType() != typeof(data.PBWorldBossTop10RewardInfoDB)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWorldBossTop10RewardInfoDB), obj.GetType());
		}
		data.PBWorldBossTop10RewardInfoDB m1 = obj as data.PBWorldBossTop10RewardInfoDB;
		uint num2 = m1.role_id;
		if(num2 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
		}
		uint num3 = m1.loot_id;
		if(num3 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num3, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)m1, writer);
	}
	/// <summary>
	/// Reads the two scalar fields. If a field number repeats in the input, the later value
	/// overwrites the earlier one, so the last occurrence wins.
	/// </summary>
	protected static object ReadPBWorldBossTop10RewardInfoDB(object obj, ProtoBuf.ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num == 1){
				if(obj == null){
					data.PBWorldBossTop10RewardInfoDB t = new data.PBWorldBossTop10RewardInfoDB();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((data.PBWorldBossTop10RewardInfoDB)obj).role_id = reader.ReadUInt32();
			} else if(num == 2){
				if(obj == null){
					data.PBWorldBossTop10RewardInfoDB t = new data.PBWorldBossTop10RewardInfoDB();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((data.PBWorldBossTop10RewardInfoDB)obj).loot_id = reader.ReadUInt32();
			} else{
				if(obj == null){
					data.PBWorldBossTop10RewardInfoDB t = new data.PBWorldBossTop10RewardInfoDB();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				reader.AppendExtensionData((IExtensible)obj);
			}
		}
		if(obj == null){
			data.PBWorldBossTop10RewardInfoDB t = new data.PBWorldBossTop10RewardInfoDB();
			ProtoBuf.ProtoReader.NoteObject(t, reader);
			obj = t;
		}
		return obj;
	}
	/// <summary>
	/// Writes the reward sub-message as field 1 and the info sub-message as field 2, skipping
	/// either one when it is null.
	/// </summary>
	protected static void WritePBWrestSlotDB(object obj, ProtoBuf.ProtoWriter writer){
		if(obj.GetType() != typeof(data.PBWrestSlotDB)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWrestSlotDB), obj.GetType());
		}
		data.PBWrestSlotDB m1 = obj as data.PBWrestSlotDB;
		// One token variable serves both sub-messages. Each StartSubItem has to be closed by its
		// own EndSubItem before the next one opens.
		ProtoBuf.SubItemToken token1;
		data.PBWrestSlotReward m2 = m1.reward;
		if(m2 != null){
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			// StartSubItem opens a length-prefixed region and WritePBWrestSlotReward fills it.
			// EndSubItem completes the region, so the nested write must sit between the two calls.
			token1 = ProtoBuf.ProtoWriter.StartSubItem(m2, writer);
			WritePBWrestSlotReward(m2, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
		}
		data.PBWrestSlotInfo m3 = m1.info;
		if(m3 != null){
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			token1 = ProtoBuf.ProtoWriter.StartSubItem(m3, writer);
			WritePBWrestSlotInfo(m3, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)m1, writer);
	}
	/// <summary>
	/// Reads the two nested messages, each one inside its own sub-item window that limits how far
	/// the child reader can consume.
	/// </summary>
	protected static object ReadPBWrestSlotDB(object obj, ProtoBuf.ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			ProtoBuf.SubItemToken token1;
			if(num == 1){
				if(obj == null){
					data.PBWrestSlotDB t = new data.PBWrestSlotDB();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				data.PBWrestSlotDB t1 = (data.PBWrestSlotDB)obj;
				// The current reward, which may be null, is passed to ReadPBWrestSlotReward. A
				// second field 1 therefore merges into the existing object instead of replacing
				// it. When reward is null, the child creates a new instance.
				data.PBWrestSlotReward t2 = ((data.PBWrestSlotDB)obj).reward;
				token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
				data.PBWrestSlotReward t3 = (data.PBWrestSlotReward)EmpriseSerializer.ReadPBWrestSlotReward(t2, reader);
				ProtoBuf.ProtoReader.EndSubItem(token1, reader);
				data.PBWrestSlotReward t4 = t3;
				// The child reader always returns an instance, so reward is set whenever field 1
				// appears.
				if(t4 != null){
					t1.reward = t4;
				}
			} else if(num == 2){
				if(obj == null){
					data.PBWrestSlotDB t = new data.PBWrestSlotDB();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				data.PBWrestSlotDB t5 = (data.PBWrestSlotDB)obj;
				// info follows the same merge pattern as reward: the existing object is handed to
				// ReadPBWrestSlotInfo and the result is stored back.
				data.PBWrestSlotInfo t6 = ((data.PBWrestSlotDB)obj).info;
				token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
				data.PBWrestSlotInfo t7 = (data.PBWrestSlotInfo)EmpriseSerializer.ReadPBWrestSlotInfo(t6, reader);
				ProtoBuf.ProtoReader.EndSubItem(token1, reader);
				data.PBWrestSlotInfo t8 = t7;
				if(t8 != null){
					t5.info = t8;
				}
			} else{
				if(obj == null){
					data.PBWrestSlotDB t = new data.PBWrestSlotDB();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				reader.AppendExtensionData((IExtensible)obj);
			}
		}
		if(obj == null){
			data.PBWrestSlotDB t = new data.PBWrestSlotDB();
			ProtoBuf.ProtoReader.NoteObject(t, reader);
			obj = t;
		}
		return obj;
	}
	/// <summary>
	/// Writes each element of units as a separate length-delimited field 1 entry, in list order.
	/// Repeated messages are written one entry at a time, never packed.
	/// </summary>
	protected static void WritePBWrestSlotInfo(object obj, ProtoBuf.ProtoWriter writer){
		if(obj.GetType() != typeof(data.PBWrestSlotInfo)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWrestSlotInfo), obj.GetType());
		}
		data.PBWrestSlotInfo m1 = obj as data.PBWrestSlotInfo;
		List<data.PBWrestSlotInfoUnit> list1 = m1.units;
		if(list1 == null){
		} else{
			List<data.PBWrestSlotInfoUnit>.Enumerator enumerator1 = list1.GetEnumerator();
			while(enumerator1.MoveNext()){
				data.PBWrestSlotInfoUnit m2 = enumerator1.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(m2, writer);
				WritePBWrestSlotInfoUnit(m2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)m1, writer);
	}
	/// <summary>
	/// Reads units entries, with each wire entry handled inside its own sub-item window, and sends
	/// other fields to extension data.
	/// </summary>
	protected static object ReadPBWrestSlotInfo(object obj, ProtoBuf.ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num == 1){
				if(obj == null){
					data.PBWrestSlotInfo t = new data.PBWrestSlotInfo();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				List<data.PBWrestSlotInfoUnit> list1 = ((data.PBWrestSlotInfo)obj).units;
				if(list1 == null){
					list1 = new List<data.PBWrestSlotInfoUnit>();
				}
				// Consecutive field 1 entries are read in one do-while through TryReadFieldHeader.
				// Entries separated by other fields are handled on later passes of the outer loop.
				int field = reader.FieldNumber;
				do{
					List<data.PBWrestSlotInfoUnit> t1 = list1;
					ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes every element a new object instead of merging into an
					// earlier one, so each entry on the wire adds exactly one list item.
					data.PBWrestSlotInfoUnit t2 = (data.PBWrestSlotInfoUnit)EmpriseSerializer.ReadPBWrestSlotInfoUnit(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token1, reader);
					t1.Add(t2);
				}while(reader.TryReadFieldHeader(field));
			} else{
				if(obj == null){
					data.PBWrestSlotInfo t = new data.PBWrestSlotInfo();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				reader.AppendExtensionData((IExtensible)obj);
			}
		}
		if(obj == null){
			data.PBWrestSlotInfo t = new data.PBWrestSlotInfo();
			ProtoBuf.ProtoReader.NoteObject(t, reader);
			obj = t;
		}
		return obj;
	}
	/// <summary>
	/// Writes id, roleid and activetime as fields 1, 2 and 3, each only when nonzero, followed by
	/// extension data.
	/// </summary>
	protected static void WritePBWrestSlotInfoUnit(object obj, ProtoBuf.ProtoWriter writer){
		if(obj.GetType() != typeof(data.PBWrestSlotInfoUnit)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWrestSlotInfoUnit), obj.GetType());
		}
		data.PBWrestSlotInfoUnit m1 = obj as data.PBWrestSlotInfoUnit;
		uint num2 = m1.id;
		if(num2 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
		}
		uint num3 = m1.roleid;
		if(num3 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num3, writer);
		}
		uint num4 = m1.activetime;
		if(num4 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num4, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)m1, writer);
	}
	/// <summary>
	/// Reads the three scalar fields. Any other field number, for example 4, goes to extension
	/// data, and a repeated field keeps its last value.
	/// </summary>
	protected static object ReadPBWrestSlotInfoUnit(object obj, ProtoBuf.ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num == 1){
				if(obj == null){
					data.PBWrestSlotInfoUnit t = new data.PBWrestSlotInfoUnit();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((data.PBWrestSlotInfoUnit)obj).id = reader.ReadUInt32();
			} else if(num == 2){
				if(obj == null){
					data.PBWrestSlotInfoUnit t = new data.PBWrestSlotInfoUnit();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((data.PBWrestSlotInfoUnit)obj).roleid = reader.ReadUInt32();
			} else if(num == 3){
				if(obj == null){
					data.PBWrestSlotInfoUnit t = new data.PBWrestSlotInfoUnit();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((data.PBWrestSlotInfoUnit)obj).activetime = reader.ReadUInt32();
			} else{
				if(obj == null){
					data.PBWrestSlotInfoUnit t = new data.PBWrestSlotInfoUnit();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				reader.AppendExtensionData((IExtensible)obj);
			}
		}
		if(obj == null){
			data.PBWrestSlotInfoUnit t = new data.PBWrestSlotInfoUnit();
			ProtoBuf.ProtoReader.NoteObject(t, reader);
			obj = t;
		}
		return obj;
	}
	/// <summary>
	/// Writes each units element as its own length-delimited field 1 entry by calling
	/// WritePBWrestSlotRewardUnit inside a sub-item, in list order.
	/// </summary>
	protected static void WritePBWrestSlotReward(object obj, ProtoBuf.ProtoWriter writer){
		if(obj.GetType() != typeof(data.PBWrestSlotReward)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWrestSlotReward), obj.GetType());
		}
		data.PBWrestSlotReward m1 = obj as data.PBWrestSlotReward;
		List<data.PBWrestSlotRewardUnit> list1 = m1.units;
		if(list1 == null){
		} else{
			List<data.PBWrestSlotRewardUnit>.Enumerator enumerator1 = list1.GetEnumerator();
			while(enumerator1.MoveNext()){
				data.PBWrestSlotRewardUnit m2 = enumerator1.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(m2, writer);
				WritePBWrestSlotRewardUnit(m2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)m1, writer);
	}
	/// <summary>
	/// Reads the repeated units field. Each entry is decoded inside its own sub-item window and
	/// appended; other fields go to extension data.
	/// </summary>
	protected static object ReadPBWrestSlotReward(object obj, ProtoBuf.ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num == 1){
				if(obj == null){
					data.PBWrestSlotReward t = new data.PBWrestSlotReward();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				List<data.PBWrestSlotRewardUnit> list1 = ((data.PBWrestSlotReward)obj).units;
				if(list1 == null){
					list1 = new List<data.PBWrestSlotRewardUnit>();
				}
				int field = reader.FieldNumber;
				do{
					List<data.PBWrestSlotRewardUnit> t1 = list1;
					ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
					// null gives a new PBWrestSlotRewardUnit for every entry, so two entries with
					// the same id still become two list items.
					data.PBWrestSlotRewardUnit t2 = (data.PBWrestSlotRewardUnit)EmpriseSerializer.ReadPBWrestSlotRewardUnit(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token1, reader);
					t1.Add(t2);
				}while(reader.TryReadFieldHeader(field));
			} else{
				if(obj == null){
					data.PBWrestSlotReward t = new data.PBWrestSlotReward();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				reader.AppendExtensionData((IExtensible)obj);
			}
		}
		if(obj == null){
			data.PBWrestSlotReward t = new data.PBWrestSlotReward();
			ProtoBuf.ProtoReader.NoteObject(t, reader);
			obj = t;
		}
		return obj;
	}
	/// <summary>
	/// Writes id as field 1 and value as field 2, omitting zeros, followed by extension data.
	/// </summary>
	protected static void WritePBWrestSlotRewardUnit(object obj, ProtoBuf.ProtoWriter writer){
		if(obj.GetType() != typeof(data.PBWrestSlotRewardUnit)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWrestSlotRewardUnit), obj.GetType());
		}
		data.PBWrestSlotRewardUnit m1 = obj as data.PBWrestSlotRewardUnit;
		uint num2 = m1.id;
		if(num2 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
		}
		uint num3 = m1.value;
		if(num3 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num3, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)m1, writer);
	}
	/// <summary>
	/// Reads id and value. The last occurrence of each field wins, and unknown fields are kept as
	/// extension data.
	/// </summary>
	protected static object ReadPBWrestSlotRewardUnit(object obj, ProtoBuf.ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num == 1){
				if(obj == null){
					data.PBWrestSlotRewardUnit t = new data.PBWrestSlotRewardUnit();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((data.PBWrestSlotRewardUnit)obj).id = reader.ReadUInt32();
			} else if(num == 2){
				if(obj == null){
					data.PBWrestSlotRewardUnit t = new data.PBWrestSlotRewardUnit();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((data.PBWrestSlotRewardUnit)obj).value = reader.ReadUInt32();
			} else{
				if(obj == null){
					data.PBWrestSlotRewardUnit t = new data.PBWrestSlotRewardUnit();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				reader.AppendExtensionData((IExtensible)obj);
			}
		}
		if(obj == null){
			data.PBWrestSlotRewardUnit t = new data.PBWrestSlotRewardUnit();
			ProtoBuf.ProtoReader.NoteObject(t, reader);
			obj = t;
		}
		return obj;
	}
	/// <summary>
	/// Writes id as field 1 and role_id as field 2, each only when nonzero.
	/// </summary>
	protected static void WritePBWrestSlotUnitInfo(object obj, ProtoBuf.ProtoWriter writer){
		if(obj.GetType() != typeof(data.PBWrestSlotUnitInfo)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWrestSlotUnitInfo), obj.GetType());
		}
		data.PBWrestSlotUnitInfo m1 = obj as data.PBWrestSlotUnitInfo;
		uint num2 = m1.id;
		if(num2 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
		}
		uint num3 = m1.role_id;
		if(num3 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num3, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)m1, writer);
	}
	/// <summary>
	/// Reads id and role_id with the same lazy creation and extension handling as the other scalar
	/// readers.
	/// </summary>
	protected static object ReadPBWrestSlotUnitInfo(object obj, ProtoBuf.ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num == 1){
				if(obj == null){
					data.PBWrestSlotUnitInfo t = new data.PBWrestSlotUnitInfo();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((data.PBWrestSlotUnitInfo)obj).id = reader.ReadUInt32();
			} else if(num == 2){
				if(obj == null){
					data.PBWrestSlotUnitInfo t = new data.PBWrestSlotUnitInfo();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((data.PBWrestSlotUnitInfo)obj).role_id = reader.ReadUInt32();
			} else{
				if(obj == null){
					data.PBWrestSlotUnitInfo t = new data.PBWrestSlotUnitInfo();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				reader.AppendExtensionData((IExtensible)obj);
			}
		}
		if(obj == null){
			data.PBWrestSlotUnitInfo t = new data.PBWrestSlotUnitInfo();
			ProtoBuf.ProtoReader.NoteObject(t, reader);
			obj = t;
		}
		return obj;
	}
	/// <summary>
	/// Writes the items list first as field 1 entries, then template_id as field 2 and index as
	/// field 3 when they are nonzero. The reader accepts these fields in any order.
	/// </summary>
	protected static void WriteCGAcupointEngulfReq(object obj, ProtoBuf.ProtoWriter writer){
		if(obj.GetType() != typeof(protocol.CGAcupointEngulfReq)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGAcupointEngulfReq), obj.GetType());
		}
		protocol.CGAcupointEngulfReq m1 = obj as protocol.CGAcupointEngulfReq;
		List<protocol.ItemAcupointEngulf> list1 = m1.items;
		if(list1 == null){
		} else{
			List<protocol.ItemAcupointEngulf>.Enumerator enumerator1 = list1.GetEnumerator();
			while(enumerator1.MoveNext()){
				protocol.ItemAcupointEngulf m2 = enumerator1.Current;
				// Each item becomes header 10 (field 1, length-delimited), then a length, then the
				// bytes that WriteItemAcupointEngulf produces. Example: two items give two such
				// entries.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(m2, writer);
				WriteItemAcupointEngulf(m2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
			}
		}
		uint num2 = m1.template_id;
		if(num2 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
		}
		uint num3 = m1.index;
		if(num3 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num3, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)m1, writer);
	}
	/// <summary>
	/// Reads items as repeated nested messages, template_id and index as scalars, and everything
	/// else as extension data.
	/// </summary>
	protected static object ReadCGAcupointEngulfReq(object obj, ProtoBuf.ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num == 1){
				if(obj == null){
					protocol.CGAcupointEngulfReq t = new protocol.CGAcupointEngulfReq();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				List<protocol.ItemAcupointEngulf> list1 = ((protocol.CGAcupointEngulfReq)obj).items;
				if(list1 == null){
					list1 = new List<protocol.ItemAcupointEngulf>();
				}
				int field = reader.FieldNumber;
				do{
					List<protocol.ItemAcupointEngulf> t1 = list1;
					ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each entry starts from null, so the child reader creates a new
					// ItemAcupointEngulf for it.
					protocol.ItemAcupointEngulf t2 = (protocol.ItemAcupointEngulf)EmpriseSerializer.ReadItemAcupointEngulf(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token1, reader);
					t1.Add(t2);
				}while(reader.TryReadFieldHeader(field));
			} else if(num == 2){
				if(obj == null){
					protocol.CGAcupointEngulfReq t = new protocol.CGAcupointEngulfReq();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((protocol.CGAcupointEngulfReq)obj).template_id = reader.ReadUInt32();
			} else if(num == 3){
				if(obj == null){
					protocol.CGAcupointEngulfReq t = new protocol.CGAcupointEngulfReq();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((protocol.CGAcupointEngulfReq)obj).index = reader.ReadUInt32();
			} else{
				if(obj == null){
					protocol.CGAcupointEngulfReq t = new protocol.CGAcupointEngulfReq();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				reader.AppendExtensionData((IExtensible)obj);
			}
		}
		if(obj == null){
			protocol.CGAcupointEngulfReq t = new protocol.CGAcupointEngulfReq();
			ProtoBuf.ProtoReader.NoteObject(t, reader);
			obj = t;
		}
		return obj;
	}
	/// <summary>
	/// Writes index as field 1 and warrior_template_id as field 2, omitting either one when it is
	/// zero.
	/// </summary>
	protected static void WriteCGAcupointSaveReq(object obj, ProtoBuf.ProtoWriter writer){
		if(obj.GetType() != typeof(protocol.CGAcupointSaveReq)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGAcupointSaveReq), obj.GetType());
		}
		protocol.CGAcupointSaveReq m1 = obj as protocol.CGAcupointSaveReq;
		uint num2 = m1.index;
		if(num2 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
		}
		uint num3 = m1.warrior_template_id;
		if(num3 != 0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num3, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)m1, writer);
	}
	/// <summary>
	/// Reads index and warrior_template_id. If a field repeats, the later value overwrites the
	/// earlier one.
	/// </summary>
	protected static object ReadCGAcupointSaveReq(object obj, ProtoBuf.ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num == 1){
				if(obj == null){
					protocol.CGAcupointSaveReq t = new protocol.CGAcupointSaveReq();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((protocol.CGAcupointSaveReq)obj).index = reader.ReadUInt32();
			} else if(num == 2){
				if(obj == null){
					protocol.CGAcupointSaveReq t = new protocol.CGAcupointSaveReq();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				((protocol.CGAcupointSaveReq)obj).warrior_template_id = reader.ReadUInt32();
			} else{
				if(obj == null){
					protocol.CGAcupointSaveReq t = new protocol.CGAcupointSaveReq();
					ProtoBuf.ProtoReader.NoteObject(t, reader);
					obj = t;
				}
				reader.AppendExtensionData((IExtensible)obj);
			}
		}
		// A request with no fields, such as a zero-length body, still decodes to an instance with
		// no fields set by this reader.
		if(obj == null){
			protocol.CGAcupointSaveReq t = new protocol.CGAcupointSaveReq();
			ProtoBuf.ProtoReader.NoteObject(t, reader);
			obj = t;
		}
		return obj;
	}
}
