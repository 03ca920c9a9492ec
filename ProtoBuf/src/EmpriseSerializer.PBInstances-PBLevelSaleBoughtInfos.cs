/*
 * Serializes a set of protobuf message types from the `data` namespace by hand, as one part of a
 * partial `TypeModel` subclass built on protobuf-net's `ProtoWriter` and `ProtoReader`. Each
 * writer checks that the object is exactly the expected type, then emits fields in ascending
 * field-number order. Non-zero `uint` values become varints, sub-messages are wrapped in a
 * `StartSubItem`/`EndSubItem` pair around the nested type's own writer, and each element of a
 * repeated field gets its own header. Retained unknown fields are appended last. Each reader loops
 * over field headers and dispatches on the field number, creating its target object on first need;
 * nested readers and writers such as `ReadPBInviteUnit` or `WritePBHero` are called for
 * sub-messages, so the methods call one another down the message tree.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;
using System.Collections.Generic;

    public sealed partial class EmpriseSerializer : TypeModel {
        
        /// <summary>
        /// Writes the three optional `PBInstance` sub-messages as fields 1, 2 and 3, in that order,
        /// each as a length-delimited record, and skips any that is null. An object with all three
        /// null produces only its extension data, which on read gives back an object whose three
        /// properties are left unset.
        /// </summary>
        protected static void WritePBInstances(object pbInstances, ProtoWriter writer)
        {
            data.PBInstances data= pbInstances as data.PBInstances;
            // Compares the exact runtime type, so a subclass of `PBInstances` makes
            // `ThrowUnexpectedSubtype` throw rather than be written with only the base fields. The
            // same check opens every writer in this class.
            var callbackModelType = pbInstances.GetType();
            if(callbackModelType != typeof(data.PBInstances))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(data.PBInstances), callbackModelType);
            }
            if(data.normal_instance != null)
            {
                // Field 1 with wire type `String` is the length-delimited form, giving the header
                // byte `(1 << 3) | 2 = 0x0A`; the length that follows is produced by the sub-item
                // calls below, not written here.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The token from `StartSubItem` must reach the matching `EndSubItem` after the
                // nested writer returns; that closing call completes the length prefix of the
                // sub-message, so the pair has to stay balanced even when the nested message
                // writes no fields.
                var token = ProtoWriter.StartSubItem(data.normal_instance, writer); 
				WritePBInstance(data.normal_instance, writer); 
				ProtoWriter.EndSubItem(token, writer); 
            }
            if(data.hard_instance != null)
            {
                // Same pattern as field 1 with header byte `0x12`; the three blocks are
                // independent, so any subset of the three may be present.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(data.hard_instance, writer); 
				WritePBInstance(data.hard_instance, writer); 
				ProtoWriter.EndSubItem(token, writer); 
            }
            if(data.hero_instance != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(data.hero_instance, writer); 
				WritePBInstance(data.hero_instance, writer); 
				ProtoWriter.EndSubItem(token, writer); 
            }
                // Re-emits fields that a reader stored in extension data because their numbers
                // were not known. This makes a read-then-write round trip keep them. Running last
                // puts them after all known fields.
                ProtoWriter.AppendExtensionData(data, writer);

        }
        /// <summary>
        /// Reads one `PBInstances` message. `instance` is either an existing object to merge into
        /// or null, in which case one is created. The loop ends when `ReadFieldHeader` returns 0,
        /// which happens at the end of the current sub-item or input.
        /// </summary>
        protected static object ReadPBInstances(object instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Unknown field numbers are not skipped but stored in the object's extension
                    // data, so the cast to `IExtensible` must succeed for this type. This is the
                    // store that `AppendExtensionData` in the writer re-emits.
                    default:
                    {
                        // The lazy creation is repeated in every case because any field may be the
                        // first one seen; `NoteObject` registers the new object with the reader as
                        // soon as it exists.
                        if (instance == null)
                        {
                            instance = new data.PBInstances();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData((IExtensible)instance);
                        break;
                    }
                    case 1:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInstances();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        // The current value is handed to the nested reader, so a second field-1
                        // record merges into the object from the first record instead of replacing
                        // it, following protobuf's merge rule for singular sub-messages.
                        var instance_normal_instance_0 = ((data.PBInstances)instance).normal_instance;
                        // `StartSubItem` limits the reader to the length prefix of this record, so
                        // the nested `ReadPBInstance` loop stops at the end of the sub-message
                        // rather than consuming the rest of the parent.
                        SubItemToken token = ProtoReader.StartSubItem(reader); 
						var obj2 = (data.PBInstance)ReadPBInstance(instance_normal_instance_0, reader); 
						ProtoReader.EndSubItem(token, reader); 
						// Only a non-null result is assigned, so a merge never clears an existing
						// value.
						if(obj2 != null) ((data.PBInstances)instance).normal_instance = obj2; 
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInstances();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        var instance_hard_instance_1 = ((data.PBInstances)instance).hard_instance;
                        SubItemToken token = ProtoReader.StartSubItem(reader); 
						var obj2 = (data.PBInstance)ReadPBInstance(instance_hard_instance_1, reader); 
						ProtoReader.EndSubItem(token, reader); 
						if(obj2 != null) ((data.PBInstances)instance).hard_instance = obj2; 
                        break;
                    }
                    case 3:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInstances();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        var instance_hero_instance_2 = ((data.PBInstances)instance).hero_instance;
                        SubItemToken token = ProtoReader.StartSubItem(reader); 
						var obj2 = (data.PBInstance)ReadPBInstance(instance_hero_instance_2, reader); 
						ProtoReader.EndSubItem(token, reader); 
						if(obj2 != null) ((data.PBInstances)instance).hero_instance = obj2; 
                        break;
                    }
                }
            }

            // Reached when the message had no fields at all, for example a zero-length sub-item;
            // the caller still gets a new object, never null.
            if(instance == null) 
            { 
			    instance = new data.PBInstances(); 
			    ProtoReader.NoteObject(instance, reader); 
			} 
            
            return instance;
        }
        
        /// <summary>
        /// Writes `id` as field 1 and `star` as field 2, both as varints. For `id = 0`, `star = 3`,
        /// only field 2 is written: header `0x10` followed by `0x03`.
        /// </summary>
        protected static void WritePBInstanceStarInfo(object pbInstanceStarInfo, ProtoWriter writer)
        {
            data.PBInstanceStarInfo data= pbInstanceStarInfo as data.PBInstanceStarInfo;
            var callbackModelType = pbInstanceStarInfo.GetType();
            if(callbackModelType != typeof(data.PBInstanceStarInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(data.PBInstanceStarInfo), callbackModelType);
            }
            // Zero is the default and is omitted. The reader leaves an absent field at 0, so
            // omitting it loses nothing.
            if (data.id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(data.id, writer);
            }
            if (data.star != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(data.star, writer);
            }
                ProtoWriter.AppendExtensionData(data, writer);

        }
        /// <summary>
        /// Each `uint` field is read as a varint straight into the property. If a field number
        /// occurs twice, the later value overwrites the earlier one.
        /// </summary>
        protected static object ReadPBInstanceStarInfo(object instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInstanceStarInfo();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData((IExtensible)instance);
                        break;
                    }
                    // A field-1 varint is stored into `id` whatever its size within `uint`;
                    // nothing here checks its range.
                    case 1:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInstanceStarInfo();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        ((data.PBInstanceStarInfo)instance).id = reader.ReadUInt32();
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInstanceStarInfo();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        ((data.PBInstanceStarInfo)instance).star = reader.ReadUInt32();
                        break;
                    }
                }
            }

            if(instance == null) 
            { 
			    instance = new data.PBInstanceStarInfo(); 
			    ProtoReader.NoteObject(instance, reader); 
			} 
            
            return instance;
        }
        
        /// <summary>
        /// Writes `id` as field 1 and `val` as field 2, both as varints, omitting either when it is
        /// 0. `id = 4`, `val = 0` gives just `0x08 0x04`.
        /// </summary>
        protected static void WritePBIntRoleVar(object pbIntRoleVar, ProtoWriter writer)
        {
            data.PBIntRoleVar data= pbIntRoleVar as data.PBIntRoleVar;
            var callbackModelType = pbIntRoleVar.GetType();
            if(callbackModelType != typeof(data.PBIntRoleVar))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(data.PBIntRoleVar), callbackModelType);
            }
            if (data.id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(data.id, writer);
            }
            if (data.val != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(data.val, writer);
            }
                ProtoWriter.AppendExtensionData(data, writer);

        }
        /// <summary>
        /// Reads the two varint fields, keeping the last value when a field repeats; unknown fields
        /// go to extension data and an empty message still yields an object.
        /// </summary>
        protected static object ReadPBIntRoleVar(object instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBIntRoleVar();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData((IExtensible)instance);
                        break;
                    }
                    case 1:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBIntRoleVar();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        ((data.PBIntRoleVar)instance).id = reader.ReadUInt32();
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBIntRoleVar();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        ((data.PBIntRoleVar)instance).val = reader.ReadUInt32();
                        break;
                    }
                }
            }

            if(instance == null) 
            { 
			    instance = new data.PBIntRoleVar(); 
			    ProtoReader.NoteObject(instance, reader); 
			} 
            
            return instance;
        }
        
        /// <summary>
        /// Writes four repeated fields: `level_infos` and `recharge_infos` as lists of
        /// `PBInviteUnit` sub-messages (fields 1 and 2), and `have_reward_id` and `invite_role_ids`
        /// as lists of `uint` (fields 3 and 4). A null or empty list writes nothing, so on read the
        /// two look the same.
        /// </summary>
        protected static void WritePBInviteCode(object pbInviteCode, ProtoWriter writer)
        {
            data.PBInviteCode data= pbInviteCode as data.PBInviteCode;
            var callbackModelType = pbInviteCode.GetType();
            if(callbackModelType != typeof(data.PBInviteCode))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(data.PBInviteCode), callbackModelType);
            }
            if(data.level_infos != null)
            {
                var callbackList_0 = data.level_infos;
                if(callbackList_0 != null)
                {
                    // `j0` holds `Count` from when the loop starts, so the list must not change
                    // size while it is being written.
                    for(int i0 = 0, j0 = callbackList_0.Count; i0 < j0; i0++)
                    {
                        var childbackItem_0_1 = callbackList_0[i0];
                        // One header per element: two units give two separate field-1 records,
                        // each with its own length prefix, rather than one combined record.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(childbackItem_0_1, writer); 
				        WritePBInviteUnit(childbackItem_0_1, writer); 
				        ProtoWriter.EndSubItem(token, writer); 
                    }
                }
            }
            if(data.recharge_infos != null)
            {
                var callbackList_1 = data.recharge_infos;
                if(callbackList_1 != null)
                {
                    for(int i1 = 0, j1 = callbackList_1.Count; i1 < j1; i1++)
                    {
                        var childbackItem_1_2 = callbackList_1[i1];
                        // Same per-element pattern for field 2. A reader tells the two lists apart
                        // only by this field number, since both hold `PBInviteUnit` values.
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(childbackItem_1_2, writer); 
				        WritePBInviteUnit(childbackItem_1_2, writer); 
				        ProtoWriter.EndSubItem(token, writer); 
                    }
                }
            }
            if(data.have_reward_id != null)
            {
                var callbackList_2 = data.have_reward_id;
                if(callbackList_2 != null)
                {
                    for(int i2 = 0, j2 = callbackList_2.Count; i2 < j2; i2++)
                    {
                        var childbackItem_2_3 = callbackList_2[i2];
                        // The list is written unpacked: `[5, 7]` becomes `0x18 0x05 0x18 0x07`,
                        // one varint header per value.
                        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                        ProtoWriter.WriteUInt32(childbackItem_2_3, writer);
                    }
                }
            }
            if(data.invite_role_ids != null)
            {
                var callbackList_3 = data.invite_role_ids;
                if(callbackList_3 != null)
                {
                    for(int i3 = 0, j3 = callbackList_3.Count; i3 < j3; i3++)
                    {
                        var childbackItem_3_4 = callbackList_3[i3];
                        // Same unpacked layout for field 4, header byte `0x20` before each value.
                        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                        ProtoWriter.WriteUInt32(childbackItem_3_4, writer);
                    }
                }
            }
                ProtoWriter.AppendExtensionData(data, writer);

        }
        /// <summary>
        /// Reads the four repeated fields. Sub-message lists and `uint` lists are read in different
        /// ways: the `uint` lists accept both packed and unpacked input, as shown in cases 3 and 4.
        /// </summary>
        protected static object ReadPBInviteCode(object instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInviteCode();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData((IExtensible)instance);
                        break;
                    }
                    case 1:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInviteCode();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        // Elements are appended to the list currently held in `level_infos`;
                        // nothing here clears it, so reading into an object that already has
                        // entries adds to them.
                        var instance_level_infos_0 = ((data.PBInviteCode)instance).level_infos;
                        if(instance_level_infos_0 == null) instance_level_infos_0 = new System.Collections.Generic.List<data.PBInviteUnit>(); 
						SubItemToken token;
						// The field number is kept so the loop below can consume a run of
						// consecutive field-1 records without going back through the outer switch.
						var value = reader.FieldNumber;
						// The header of the first element was already read by the outer loop, so
						// the body runs once before `TryReadFieldHeader` looks for another field-1
						// header. A header with a different number is left for the outer `while`
						// to handle.
						do {
						    token = ProtoReader.StartSubItem(reader); 
						    // Passing null makes each element a new object. This differs from
						    // singular sub-messages, which merge into the existing value.
						    var obj2 = (data.PBInviteUnit)ReadPBInviteUnit(null, reader); 
						    ProtoReader.EndSubItem(token, reader); 
						    instance_level_infos_0.Add(obj2);
						} while(reader.TryReadFieldHeader(value));
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInviteCode();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        var instance_recharge_infos_1 = ((data.PBInviteCode)instance).recharge_infos;
                        if(instance_recharge_infos_1 == null) instance_recharge_infos_1 = new System.Collections.Generic.List<data.PBInviteUnit>(); 
						SubItemToken token;
						var value = reader.FieldNumber;
						do {
						    token = ProtoReader.StartSubItem(reader); 
						    // Same consecutive-run read as case 1. Records of field 2 interleaved
						    // with other fields are handled by re-entering this case from the
						    // outer loop.
						    var obj2 = (data.PBInviteUnit)ReadPBInviteUnit(null, reader); 
						    ProtoReader.EndSubItem(token, reader); 
						    instance_recharge_infos_1.Add(obj2);
						} while(reader.TryReadFieldHeader(value));
                        break;
                    }
                    case 3:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInviteCode();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        var instance_have_reward_id_2 = ((data.PBInviteCode)instance).have_reward_id;
                        if(instance_have_reward_id_2 == null) instance_have_reward_id_2 = new System.Collections.Generic.List<uint>(); 
						// Accepts either encoding. Packed `[5, 7]` arrives as one length-delimited
						// record, `0x1A 0x02 0x05 0x07`. Unpacked, it arrives as separate varint
						// records, `0x18 0x05 0x18 0x07`. Both add 5 and then 7.
						if (reader.WireType == ProtoBuf.WireType.String) 
						{ 
						    // Packed branch: `HasSubValue` returns true while bytes remain inside
						    // the record, and each `ReadUInt32` consumes one varint, so a packed
						    // record of length 0 adds nothing.
						    SubItemToken token = ProtoReader.StartSubItem(reader); 
						    while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant,reader)) instance_have_reward_id_2.Add(reader.ReadUInt32()); 
						    ProtoReader.EndSubItem(token, reader); 
						} 
						else 
						{ 
						    // Unpacked branch: the current header's value is read first, then
						    // further field-3 varints are taken as long as they follow directly.
						    var value = reader.FieldNumber;
						    do {instance_have_reward_id_2.Add(reader.ReadUInt32());} while(reader.TryReadFieldHeader(value));
						} 
                        break;
                    }
                    case 4:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInviteCode();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        var instance_invite_role_ids_3 = ((data.PBInviteCode)instance).invite_role_ids;
                        if(instance_invite_role_ids_3 == null) instance_invite_role_ids_3 = new System.Collections.Generic.List<uint>(); 
						// Same dual handling as case 3, for `invite_role_ids` under field 4, where
						// the packed header byte is `0x22`.
						if (reader.WireType == ProtoBuf.WireType.String) 
						{ 
						    SubItemToken token = ProtoReader.StartSubItem(reader); 
						    while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant,reader)) instance_invite_role_ids_3.Add(reader.ReadUInt32()); 
						    ProtoReader.EndSubItem(token, reader); 
						} 
						else 
						{ 
						    var value = reader.FieldNumber;
						    do {instance_invite_role_ids_3.Add(reader.ReadUInt32());} while(reader.TryReadFieldHeader(value));
						} 
                        break;
                    }
                }
            }

            if(instance == null) 
            { 
			    instance = new data.PBInviteCode(); 
			    ProtoReader.NoteObject(instance, reader); 
			} 
            
            return instance;
        }
        
        /// <summary>
        /// Writes `key` as field 1, omitted when 0, then each `role_ids` entry as its own field-2
        /// varint. `key = 1`, `role_ids = [2, 3]` gives `0x08 0x01 0x10 0x02 0x10 0x03`.
        /// </summary>
        protected static void WritePBInviteUnit(object pbInviteUnit, ProtoWriter writer)
        {
            data.PBInviteUnit data= pbInviteUnit as data.PBInviteUnit;
            var callbackModelType = pbInviteUnit.GetType();
            if(callbackModelType != typeof(data.PBInviteUnit))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(data.PBInviteUnit), callbackModelType);
            }
            if (data.key != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(data.key, writer);
            }
            if(data.role_ids != null)
            {
                var callbackList_0 = data.role_ids;
                if(callbackList_0 != null)
                {
                    for(int i0 = 0, j0 = callbackList_0.Count; i0 < j0; i0++)
                    {
                        var childbackItem_0_1 = callbackList_0[i0];
                        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                        ProtoWriter.WriteUInt32(childbackItem_0_1, writer);
                    }
                }
            }
                ProtoWriter.AppendExtensionData(data, writer);

        }
        /// <summary>
        /// Reads `key` and `role_ids`; both are also read when this unit is nested inside
        /// `PBInviteCode`, where the caller has already bounded the reader to the unit's length
        /// prefix.
        /// </summary>
        protected static object ReadPBInviteUnit(object instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInviteUnit();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData((IExtensible)instance);
                        break;
                    }
                    case 1:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInviteUnit();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        ((data.PBInviteUnit)instance).key = reader.ReadUInt32();
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBInviteUnit();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        var instance_role_ids_0 = ((data.PBInviteUnit)instance).role_ids;
                        if(instance_role_ids_0 == null) instance_role_ids_0 = new System.Collections.Generic.List<uint>(); 
						// `role_ids` accepts the packed form as well as the unpacked form that
						// `WritePBInviteUnit` produces, and appends in input order in either case.
						if (reader.WireType == ProtoBuf.WireType.String) 
						{ 
						    SubItemToken token = ProtoReader.StartSubItem(reader); 
						    while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant,reader)) instance_role_ids_0.Add(reader.ReadUInt32()); 
						    ProtoReader.EndSubItem(token, reader); 
						} 
						else 
						{ 
						    var value = reader.FieldNumber;
						    do {instance_role_ids_0.Add(reader.ReadUInt32());} while(reader.TryReadFieldHeader(value));
						} 
                        break;
                    }
                }
            }

            if(instance == null) 
            { 
			    instance = new data.PBInviteUnit(); 
			    ProtoReader.NoteObject(instance, reader); 
			} 
            
            return instance;
        }
        
        /// <summary>
        /// Writes `prop_id` as field 1 and `prop_value` as field 2 as varints, omitting zeros; an
        /// all-zero property writes only its extension data.
        /// </summary>
        protected static void WritePBItemProp(object pbItemProp, ProtoWriter writer)
        {
            data.PBItemProp data= pbItemProp as data.PBItemProp;
            var callbackModelType = pbItemProp.GetType();
            if(callbackModelType != typeof(data.PBItemProp))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(data.PBItemProp), callbackModelType);
            }
            if (data.prop_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(data.prop_id, writer);
            }
            if (data.prop_value != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(data.prop_value, writer);
            }
                ProtoWriter.AppendExtensionData(data, writer);

        }
        /// <summary>
        /// Reads the two varints into `prop_id` and `prop_value`; an absent field stays at the
        /// type's default.
        /// </summary>
        protected static object ReadPBItemProp(object instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBItemProp();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData((IExtensible)instance);
                        break;
                    }
                    case 1:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBItemProp();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        ((data.PBItemProp)instance).prop_id = reader.ReadUInt32();
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBItemProp();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        ((data.PBItemProp)instance).prop_value = reader.ReadUInt32();
                        break;
                    }
                }
            }

            if(instance == null) 
            { 
			    instance = new data.PBItemProp(); 
			    ProtoReader.NoteObject(instance, reader); 
			} 
            
            return instance;
        }
        
        /// <summary>
        /// Writes the `hero` sub-message as field 1 through `WritePBHero`, skipped when null, then
        /// `num` as a varint in field 2, skipped when 0.
        /// </summary>
        protected static void WritePBJoustInfo(object pbJoustInfo, ProtoWriter writer)
        {
            data.PBJoustInfo data= pbJoustInfo as data.PBJoustInfo;
            var callbackModelType = pbJoustInfo.GetType();
            if(callbackModelType != typeof(data.PBJoustInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(data.PBJoustInfo), callbackModelType);
            }
            if(data.hero != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(data.hero, writer); 
				WritePBHero(data.hero, writer); 
				ProtoWriter.EndSubItem(token, writer); 
            }
            if (data.num != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(data.num, writer);
            }
                ProtoWriter.AppendExtensionData(data, writer);

        }
        /// <summary>
        /// Reads `hero` by merging into any existing value and reads `num` as a varint; unknown
        /// fields are kept in extension data.
        /// </summary>
        protected static object ReadPBJoustInfo(object instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBJoustInfo();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData((IExtensible)instance);
                        break;
                    }
                    case 1:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBJoustInfo();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        // The existing `hero` is passed in, so repeated field-1 records merge into
                        // one `PBHero`.
                        var instance_hero_0 = ((data.PBJoustInfo)instance).hero;
                        SubItemToken token = ProtoReader.StartSubItem(reader); 
						var obj2 = (data.PBHero)ReadPBHero(instance_hero_0, reader); 
						ProtoReader.EndSubItem(token, reader); 
						if(obj2 != null) ((data.PBJoustInfo)instance).hero = obj2; 
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBJoustInfo();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        ((data.PBJoustInfo)instance).num = reader.ReadUInt32();
                        break;
                    }
                }
            }

            if(instance == null) 
            { 
			    instance = new data.PBJoustInfo(); 
			    ProtoReader.NoteObject(instance, reader); 
			} 
            
            return instance;
        }
        
        /// <summary>
        /// Writes the single repeated `uint` field `laud_list` as field 1, one unpacked varint
        /// record per entry, in list order.
        /// </summary>
        protected static void WritePBLaudList(object pbLaudList, ProtoWriter writer)
        {
            data.PBLaudList data= pbLaudList as data.PBLaudList;
            var callbackModelType = pbLaudList.GetType();
            if(callbackModelType != typeof(data.PBLaudList))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(data.PBLaudList), callbackModelType);
            }
            if(data.laud_list != null)
            {
                var callbackList_0 = data.laud_list;
                if(callbackList_0 != null)
                {
                    for(int i0 = 0, j0 = callbackList_0.Count; i0 < j0; i0++)
                    {
                        var childbackItem_0_1 = callbackList_0[i0];
                        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                        ProtoWriter.WriteUInt32(childbackItem_0_1, writer);
                    }
                }
            }
                ProtoWriter.AppendExtensionData(data, writer);

        }
        /// <summary>
        /// Reads `laud_list` in packed or unpacked form, appending to whatever list the property
        /// already holds.
        /// </summary>
        protected static object ReadPBLaudList(object instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBLaudList();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData((IExtensible)instance);
                        break;
                    }
                    case 1:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBLaudList();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        var instance_laud_list_0 = ((data.PBLaudList)instance).laud_list;
                        if(instance_laud_list_0 == null) instance_laud_list_0 = new System.Collections.Generic.List<uint>(); 
						// Packed data for field 1 arrives with header `0x0A`, unpacked with
						// `0x08`; the wire type in the header decides the branch.
						if (reader.WireType == ProtoBuf.WireType.String) 
						{ 
						    SubItemToken token = ProtoReader.StartSubItem(reader); 
						    while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant,reader)) instance_laud_list_0.Add(reader.ReadUInt32()); 
						    ProtoReader.EndSubItem(token, reader); 
						} 
						else 
						{ 
						    var value = reader.FieldNumber;
						    do {instance_laud_list_0.Add(reader.ReadUInt32());} while(reader.TryReadFieldHeader(value));
						} 
                        break;
                    }
                }
            }

            if(instance == null) 
            { 
			    instance = new data.PBLaudList(); 
			    ProtoReader.NoteObject(instance, reader); 
			} 
            
            return instance;
        }
        
        /// <summary>
        /// Writes `level` (1), `goods` (2, a `PBLootReward` sub-message through
        /// `WritePBLootReward`), `fake_price` (3) and `price` (4). Zero numbers and a null `goods`
        /// are omitted.
        /// </summary>
        protected static void WritePBLevelSale(object pbLevelSale, ProtoWriter writer)
        {
            data.PBLevelSale data= pbLevelSale as data.PBLevelSale;
            var callbackModelType = pbLevelSale.GetType();
            if(callbackModelType != typeof(data.PBLevelSale))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(data.PBLevelSale), callbackModelType);
            }
            if (data.level != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(data.level, writer);
            }
            if(data.goods != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(data.goods, writer); 
				WritePBLootReward(data.goods, writer); 
				ProtoWriter.EndSubItem(token, writer); 
            }
            // A price of 0 is not written. Reading leaves it at 0, so "free" and "not set" cannot
            // be told apart on the wire.
            if (data.fake_price != default(uint))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(data.fake_price, writer);
            }
            if (data.price != default(uint))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(data.price, writer);
            }
                ProtoWriter.AppendExtensionData(data, writer);

        }
        /// <summary>
        /// Reads the four fields. `goods` merges into any existing `PBLootReward`; the three
        /// numbers keep the last value seen.
        /// </summary>
        protected static object ReadPBLevelSale(object instance, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBLevelSale();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData((IExtensible)instance);
                        break;
                    }
                    case 1:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBLevelSale();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        ((data.PBLevelSale)instance).level = reader.ReadUInt32();
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBLevelSale();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        var instance_goods_1 = ((data.PBLevelSale)instance).goods;
                        SubItemToken token = ProtoReader.StartSubItem(reader); 
						// Merge read of `goods`, bounded by the sub-item token so the nested
						// reader stops at the end of this record.
						var obj2 = (data.PBLootReward)ReadPBLootReward(instance_goods_1, reader); 
						ProtoReader.EndSubItem(token, reader); 
						if(obj2 != null) ((data.PBLevelSale)instance).goods = obj2; 
                        break;
                    }
                    case 3:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBLevelSale();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        ((data.PBLevelSale)instance).fake_price = reader.ReadUInt32();
                        break;
                    }
                    case 4:
                    {
                        if (instance == null)
                        {
                            instance = new data.PBLevelSale();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        ((data.PBLevelSale)instance).price = reader.ReadUInt32();
                        break;
                    }
                }
            }

            if(instance == null) 
            { 
			    instance = new data.PBLevelSale(); 
			    ProtoReader.NoteObject(instance, reader); 
			} 
            
            return instance;
        }
        
        /// <summary>
        /// Writes the repeated `levels` list as field 1, one unpacked varint per entry, in list
        /// order. `levels = [10, 20]` gives `0x08 0x0A 0x08 0x14`. Duplicates are written as given.
        /// </summary>
        protected static void WritePBLevelSaleBoughtInfos(object pbLevelSaleBoughtInfos, ProtoWriter writer)
        {
            data.PBLevelSaleBoughtInfos data= pbLevelSaleBoughtInfos as data.PBLevelSaleBoughtInfos;
            var callbackModelType = pbLevelSaleBoughtInfos.GetType();
            if(callbackModelType != typeof(data.PBLevelSaleBoughtInfos))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(data.PBLevelSaleBoughtInfos), callbackModelType);
            }
            if(data.levels != null)
            {
                var callbackList_0 = data.levels;
                if(callbackList_0 != null)
                {
                    // The count is taken once at loop start; a null or empty `levels` writes no
                    // field-1 records at all.
                    for(int i0 = 0, j0 = callbackList_0.Count; i0 < j0; i0++)
                    {
                        var childbackItem_0_1 = callbackList_0[i0];
                        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                        ProtoWriter.WriteUInt32(childbackItem_0_1, writer);
                    }
                }
            }
                // Extension data is appended after the list, as in every other writer here.
                ProtoWriter.AppendExtensionData(data, writer);

        }
    }
