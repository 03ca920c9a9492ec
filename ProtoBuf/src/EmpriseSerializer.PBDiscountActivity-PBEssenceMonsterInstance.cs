/*
 * Converts several data message classes to and from the protobuf wire format, with one static
 * Write and one Read method per type on this TypeModel subclass. Each writer checks the exact
 * runtime type, writes known fields in ascending field number, skips zero or false scalars, nests
 * child messages inside StartSubItem and EndSubItem, and finally appends any preserved unknown
 * fields. Each reader loops over field headers until ReadFieldHeader returns 0, creates its
 * instance lazily on the first field (or at the end, for an empty message), and routes unknown
 * field numbers into extension data. Nested readers call each other: ReadPBEquipsSlots calls
 * ReadPBEquipSlot, which calls ReadPBEquip, which calls ReadPBUniqueId.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Reads a PBDiscountActivity from the reader's current scope. obj is an existing instance to
    /// read into, or null to have one created. Field 1 is a nested PBBaseActivity, field 11 is a
    /// repeated nested PBDiscountActivityPrimitive, and every other field number goes to extension
    /// data.
    /// </summary>
    protected static object ReadPBDiscountActivity (object obj, ProtoReader reader) {
        int field, fieldNumber;
        // ReadFieldHeader returns 0 at the end of the enclosing sub-item or stream. That is the
        // only way this loop ends normally.
        while ((field = reader.ReadFieldHeader ()) > 0) {
            switch (field) {
                // Field 1 holds a length-delimited PBBaseActivity, tag 0x0A on the wire.
                case 1: {
                        // The instance is created only when a field actually arrives. NoteObject
                        // records it with the reader before any nested read starts, which
                        // protobuf-net uses for its reference tracking.
                        if (obj == null) {
                            data.PBDiscountActivity instance = new data.PBDiscountActivity ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        // The parent is held in target across the nested read. The current
                        // base_activity is passed to ReadPBBaseActivity as its obj argument, so
                        // the nested reader is handed the existing child instead of null.
                        object target = obj;
                        data.PBBaseActivity current = ((data.PBDiscountActivity) obj).base_activity;
                        // StartSubItem consumes the length prefix and limits the reader to that
                        // many bytes. EndSubItem must follow the nested read to restore the outer
                        // limit; without it, the outer loop would read from the wrong position.
                        SubItemToken token = ProtoReader.StartSubItem (reader);
                        data.PBBaseActivity read = (data.PBBaseActivity) EmpriseSerializer.ReadPBBaseActivity (current, reader);
                        ProtoReader.EndSubItem (token, reader);
                        // Only a non-null result is stored, so an existing base_activity stays in
                        // place if the nested reader returns null.
                        if (read != null)
                            ((data.PBDiscountActivity) target).base_activity = read;
                        continue;
                    }
                // Field 11 may appear many times in a row. The do-while reads the whole run in one
                // pass because TryReadFieldHeader advances only when the next header carries the
                // same number. For example, tags 0x5A 0x5A 0x0A read two primitives here, then
                // hand field 1 back to the outer switch.
                case 11: {
                        if (obj == null) {
                            data.PBDiscountActivity instance = new data.PBDiscountActivity ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        List<data.PBDiscountActivityPrimitive> primitives = ((data.PBDiscountActivity) obj).primitives;
                        if (primitives == null)
                            primitives = new List<data.PBDiscountActivityPrimitive> ();
                        // The number is saved so that every TryReadFieldHeader in the run compares
                        // against 11, not against whatever header follows.
                        fieldNumber = reader.FieldNumber;
                        do {
                            List<data.PBDiscountActivityPrimitive> list = primitives;
                            SubItemToken token = ProtoReader.StartSubItem (reader);
                            // Each element is read with null as its target, so every entry becomes
                            // a new PBDiscountActivityPrimitive rather than merging into a
                            // previous one.
                            data.PBDiscountActivityPrimitive item = (data.PBDiscountActivityPrimitive) EmpriseSerializer.ReadPBDiscountActivityPrimitive (null, reader);
                            ProtoReader.EndSubItem (token, reader);
                            list.Add (item);
                        } while (reader.TryReadFieldHeader (fieldNumber));
                        continue;
                    }
                // Unknown field numbers are copied into the object's extension data through
                // IExtensible, which is what lets AppendExtensionData in a writer emit them again.
                // The cast throws if the type does not implement IExtensible.
                default: {
                        if (obj == null) {
                            data.PBDiscountActivity instance = new data.PBDiscountActivity ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        reader.AppendExtensionData ((IExtensible) obj);
                        continue;
                    }
            }
        }
        // Reached when the message had no fields and no obj was supplied. An empty sub-message
        // therefore still yields a new instance, never null.
        if (obj == null) {
            data.PBDiscountActivity instance = new data.PBDiscountActivity ();
            ProtoReader.NoteObject (instance, reader);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBDiscountActivityPrimitive. The exact-type check sends any subclass to
    /// ThrowUnexpectedSubtype, because this writer knows only this class's three fields.
    /// </summary>
    protected static void WritePBDiscountActivityPrimitive (object obj, ProtoWriter writer) {
        if (obj.GetType () != typeof (data.PBDiscountActivityPrimitive))
            TypeModel.ThrowUnexpectedSubtype (typeof (data.PBDiscountActivityPrimitive), obj.GetType ());
        data.PBDiscountActivityPrimitive message = obj as data.PBDiscountActivityPrimitive;
        uint playBehavior = message.play_behavior;
        // Zero is treated as the default and not written, so a reader that never sees the field
        // leaves the property as the new instance holds it. For example, play_behavior 5 writes
        // header 0x08 then varint 5, while 0 writes nothing.
        if (playBehavior != 0u) {
            ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (playBehavior, writer);
        }
        uint rate = message.rate;
        if (rate != 0u) {
            ProtoWriter.WriteFieldHeader (2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (rate, writer);
        }
        uint paramId = message.param_id;
        if (paramId != 0u) {
            ProtoWriter.WriteFieldHeader (3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (paramId, writer);
        }
        // Unknown fields kept from an earlier read are written after all known fields.
        ProtoWriter.AppendExtensionData ((IExtensible) message, writer);
    }
    /// <summary>
    /// Reads a PBDiscountActivityPrimitive, the element type of field 11 above. All three known
    /// fields are varint uints, and a field repeated on the wire is simply assigned again, so the
    /// last value wins.
    /// </summary>
    protected static object ReadPBDiscountActivityPrimitive (object obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader ()) > 0) {
            switch (field) {
                case 1: {
                        if (obj == null) {
                            data.PBDiscountActivityPrimitive instance = new data.PBDiscountActivityPrimitive ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBDiscountActivityPrimitive) obj).play_behavior = reader.ReadUInt32 ();
                        continue;
                    }
                case 2: {
                        if (obj == null) {
                            data.PBDiscountActivityPrimitive instance = new data.PBDiscountActivityPrimitive ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBDiscountActivityPrimitive) obj).rate = reader.ReadUInt32 ();
                        continue;
                    }
                case 3: {
                        if (obj == null) {
                            data.PBDiscountActivityPrimitive instance = new data.PBDiscountActivityPrimitive ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBDiscountActivityPrimitive) obj).param_id = reader.ReadUInt32 ();
                        continue;
                    }
                // Same as in the other readers: anything but 1 to 3 is kept as extension data
                // rather than dropped.
                default: {
                        if (obj == null) {
                            data.PBDiscountActivityPrimitive instance = new data.PBDiscountActivityPrimitive ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        reader.AppendExtensionData ((IExtensible) obj);
                        continue;
                    }
            }
        }
        // An empty primitive block, such as length prefix 0, ends here with a fresh instance.
        if (obj == null) {
            data.PBDiscountActivityPrimitive instance = new data.PBDiscountActivityPrimitive ();
            ProtoReader.NoteObject (instance, reader);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBEnemyInfo as fields 1 to 3 in order, with enemy and timestamp as varint uints and
    /// locked as a varint boolean.
    /// </summary>
    protected static void WritePBEnemyInfo (object obj, ProtoWriter writer) {
        if (obj.GetType () != typeof (data.PBEnemyInfo))
            TypeModel.ThrowUnexpectedSubtype (typeof (data.PBEnemyInfo), obj.GetType ());
        data.PBEnemyInfo message = obj as data.PBEnemyInfo;
        uint enemy = message.enemy;
        if (enemy != 0u) {
            ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (enemy, writer);
        }
        uint timestamp = message.timestamp;
        if (timestamp != 0u) {
            ProtoWriter.WriteFieldHeader (2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (timestamp, writer);
        }
        // locked is written only when true, as header 0x18 followed by varint 1. False is the
        // omitted default, just as zero is for the uint fields.
        bool locked = message.locked;
        if (locked) {
            ProtoWriter.WriteFieldHeader (3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean (locked, writer);
        }
        ProtoWriter.AppendExtensionData ((IExtensible) message, writer);
    }
    /// <summary>
    /// Reads a PBEnemyInfo using the same lazy creation, header loop and extension handling as the
    /// other readers here.
    /// </summary>
    protected static object ReadPBEnemyInfo (object obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader ()) > 0) {
            switch (field) {
                case 1: {
                        if (obj == null) {
                            data.PBEnemyInfo instance = new data.PBEnemyInfo ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEnemyInfo) obj).enemy = reader.ReadUInt32 ();
                        continue;
                    }
                case 2: {
                        if (obj == null) {
                            data.PBEnemyInfo instance = new data.PBEnemyInfo ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEnemyInfo) obj).timestamp = reader.ReadUInt32 ();
                        continue;
                    }
                case 3: {
                        if (obj == null) {
                            data.PBEnemyInfo instance = new data.PBEnemyInfo ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEnemyInfo) obj).locked = reader.ReadBoolean ();
                        continue;
                    }
                default: {
                        if (obj == null) {
                            data.PBEnemyInfo instance = new data.PBEnemyInfo ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        reader.AppendExtensionData ((IExtensible) obj);
                        continue;
                    }
            }
        }
        if (obj == null) {
            data.PBEnemyInfo instance = new data.PBEnemyInfo ();
            ProtoReader.NoteObject (instance, reader);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBEquip. Field 1 is a nested PBUniqueId, field 5 is a repeated uint, and fields 2
    /// to 4 and 6 to 11 are varint uints that are skipped when zero.
    /// </summary>
    protected static void WritePBEquip (object obj, ProtoWriter writer) {
        if (obj.GetType () != typeof (data.PBEquip))
            TypeModel.ThrowUnexpectedSubtype (typeof (data.PBEquip), obj.GetType ());
        data.PBEquip message = obj as data.PBEquip;
        data.PBUniqueId id = message.id;
        if (id != null) {
            // WireType.String marks the length-delimited form. StartSubItem opens the length
            // prefix, WritePBUniqueId writes the body, and EndSubItem completes the prefix, so the
            // three calls must stay in this order.
            ProtoWriter.WriteFieldHeader (1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem (id, writer);
            EmpriseSerializer.WritePBUniqueId (id, writer);
            ProtoWriter.EndSubItem (token, writer);
        }
        uint templateId = message.template_id;
        if (templateId != 0u) {
            ProtoWriter.WriteFieldHeader (2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (templateId, writer);
        }
        uint minorPropId = message.minor_prop_id;
        if (minorPropId != 0u) {
            ProtoWriter.WriteFieldHeader (3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (minorPropId, writer);
        }
        uint minorPropValue = message.minor_prop_value;
        if (minorPropValue != 0u) {
            ProtoWriter.WriteFieldHeader (4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (minorPropValue, writer);
        }
        // Each hole is written unpacked with its own header, so holes {3, 7} become 0x28 3 0x28 7.
        // Unlike the scalar fields, a zero element is still written, and a null list writes
        // nothing.
        List<uint> holes = message.holes;
        if (holes != null) {
            foreach (uint hole in holes) {
                ProtoWriter.WriteFieldHeader (5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32 (hole, writer);
            }
        }
        uint level = message.level;
        if (level != 0u) {
            ProtoWriter.WriteFieldHeader (6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (level, writer);
        }
        uint stars = message.stars;
        if (stars != 0u) {
            ProtoWriter.WriteFieldHeader (7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (stars, writer);
        }
        uint starsExp = message.stars_exp;
        if (starsExp != 0u) {
            ProtoWriter.WriteFieldHeader (8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (starsExp, writer);
        }
        uint cost = message.cost;
        if (cost != 0u) {
            ProtoWriter.WriteFieldHeader (9, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (cost, writer);
        }
        uint socialStatus = message.social_status;
        if (socialStatus != 0u) {
            ProtoWriter.WriteFieldHeader (10, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (socialStatus, writer);
        }
        uint quality = message.quality;
        if (quality != 0u) {
            ProtoWriter.WriteFieldHeader (11, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (quality, writer);
        }
        ProtoWriter.AppendExtensionData ((IExtensible) message, writer);
    }
    /// <summary>
    /// Reads a PBEquip. Field 1 nests ReadPBUniqueId with the current id as target, field 5 accepts
    /// both list layouts, and the other known fields are varint uints.
    /// </summary>
    protected static object ReadPBEquip (object obj, ProtoReader reader) {
        int field, fieldNumber;
        while ((field = reader.ReadFieldHeader ()) > 0) {
            switch (field) {
                case 1: {
                        if (obj == null) {
                            data.PBEquip instance = new data.PBEquip ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        object target = obj;
                        // Same nested pattern as base_activity in ReadPBDiscountActivity: the
                        // existing id is passed in, and only a non-null result replaces it.
                        data.PBUniqueId current = ((data.PBEquip) obj).id;
                        SubItemToken token = ProtoReader.StartSubItem (reader);
                        data.PBUniqueId read = (data.PBUniqueId) EmpriseSerializer.ReadPBUniqueId (current, reader);
                        ProtoReader.EndSubItem (token, reader);
                        if (read != null)
                            ((data.PBEquip) target).id = read;
                        continue;
                    }
                case 2: {
                        if (obj == null) {
                            data.PBEquip instance = new data.PBEquip ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEquip) obj).template_id = reader.ReadUInt32 ();
                        continue;
                    }
                case 3: {
                        if (obj == null) {
                            data.PBEquip instance = new data.PBEquip ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEquip) obj).minor_prop_id = reader.ReadUInt32 ();
                        continue;
                    }
                case 4: {
                        if (obj == null) {
                            data.PBEquip instance = new data.PBEquip ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEquip) obj).minor_prop_value = reader.ReadUInt32 ();
                        continue;
                    }
                case 5: {
                        if (obj == null) {
                            data.PBEquip instance = new data.PBEquip ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        List<uint> holes = ((data.PBEquip) obj).holes;
                        if (holes == null)
                            holes = new List<uint> ();
                        // Field 5 can arrive unpacked, one varint per header, or packed as a
                        // single length-delimited block. Unpacked, holes {3, 7} are 0x28 3 0x28 7
                        // and go through the do-while. Packed, they are 0x2A 2 3 7 and go through
                        // the sub-item branch.
                        if (reader.WireType != WireType.String) {
                            // The unpacked branch reads a run of consecutive field 5 headers,
                            // stopping at the first header with another number.
                            fieldNumber = reader.FieldNumber;
                            do {
                                holes.Add (reader.ReadUInt32 ());
                            } while (reader.TryReadFieldHeader (fieldNumber));
                        } else {
                            SubItemToken token = ProtoReader.StartSubItem (reader);
                            // HasSubValue reports whether bytes remain inside the packed block, so
                            // the loop stops exactly at its end. An empty block, with length 0,
                            // adds nothing.
                            while (ProtoReader.HasSubValue (WireType.Variant, reader))
                                holes.Add (reader.ReadUInt32 ());
                            ProtoReader.EndSubItem (token, reader);
                        }
                        continue;
                    }
                case 6: {
                        if (obj == null) {
                            data.PBEquip instance = new data.PBEquip ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEquip) obj).level = reader.ReadUInt32 ();
                        continue;
                    }
                case 7: {
                        if (obj == null) {
                            data.PBEquip instance = new data.PBEquip ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEquip) obj).stars = reader.ReadUInt32 ();
                        continue;
                    }
                case 8: {
                        if (obj == null) {
                            data.PBEquip instance = new data.PBEquip ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEquip) obj).stars_exp = reader.ReadUInt32 ();
                        continue;
                    }
                case 9: {
                        if (obj == null) {
                            data.PBEquip instance = new data.PBEquip ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEquip) obj).cost = reader.ReadUInt32 ();
                        continue;
                    }
                case 10: {
                        if (obj == null) {
                            data.PBEquip instance = new data.PBEquip ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEquip) obj).social_status = reader.ReadUInt32 ();
                        continue;
                    }
                case 11: {
                        if (obj == null) {
                            data.PBEquip instance = new data.PBEquip ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEquip) obj).quality = reader.ReadUInt32 ();
                        continue;
                    }
                // Unknown numbers, including any above 11, are stored as extension data and
                // written back by WritePBEquip after field 11.
                default: {
                        if (obj == null) {
                            data.PBEquip instance = new data.PBEquip ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        reader.AppendExtensionData ((IExtensible) obj);
                        continue;
                    }
            }
        }
        if (obj == null) {
            data.PBEquip instance = new data.PBEquip ();
            ProtoReader.NoteObject (instance, reader);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBEquipSlot: the slot type as varint field 1, then the equipped PBEquip nested as
    /// field 2. Field 2 is left out when equip is null, and field 1 when type is zero.
    /// </summary>
    protected static void WritePBEquipSlot (object obj, ProtoWriter writer) {
        if (obj.GetType () != typeof (data.PBEquipSlot))
            TypeModel.ThrowUnexpectedSubtype (typeof (data.PBEquipSlot), obj.GetType ());
        data.PBEquipSlot message = obj as data.PBEquipSlot;
        uint slotType = message.type;
        if (slotType != 0u) {
            ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (slotType, writer);
        }
        data.PBEquip equip = message.equip;
        if (equip != null) {
            ProtoWriter.WriteFieldHeader (2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem (equip, writer);
            EmpriseSerializer.WritePBEquip (equip, writer);
            ProtoWriter.EndSubItem (token, writer);
        }
        ProtoWriter.AppendExtensionData ((IExtensible) message, writer);
    }
    /// <summary>
    /// Reads a PBEquipSlot. Field 1 is a varint, and field 2 is read through ReadPBEquip with the
    /// slot's current equip as its target.
    /// </summary>
    protected static object ReadPBEquipSlot (object obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader ()) > 0) {
            switch (field) {
                case 1: {
                        if (obj == null) {
                            data.PBEquipSlot instance = new data.PBEquipSlot ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEquipSlot) obj).type = reader.ReadUInt32 ();
                        continue;
                    }
                case 2: {
                        if (obj == null) {
                            data.PBEquipSlot instance = new data.PBEquipSlot ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        object target = obj;
                        data.PBEquip current = ((data.PBEquipSlot) obj).equip;
                        SubItemToken token = ProtoReader.StartSubItem (reader);
                        data.PBEquip read = (data.PBEquip) EmpriseSerializer.ReadPBEquip (current, reader);
                        ProtoReader.EndSubItem (token, reader);
                        // A non-null result replaces equip; otherwise the existing equip is kept.
                        if (read != null)
                            ((data.PBEquipSlot) target).equip = read;
                        continue;
                    }
                default: {
                        if (obj == null) {
                            data.PBEquipSlot instance = new data.PBEquipSlot ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        reader.AppendExtensionData ((IExtensible) obj);
                        continue;
                    }
            }
        }
        if (obj == null) {
            data.PBEquipSlot instance = new data.PBEquipSlot ();
            ProtoReader.NoteObject (instance, reader);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Writes every slot as its own field 1 entry, in list order, each inside its own
    /// length-delimited block. A null list writes only the extension data.
    /// </summary>
    protected static void WritePBEquipsSlots (object obj, ProtoWriter writer) {
        if (obj.GetType () != typeof (data.PBEquipsSlots))
            TypeModel.ThrowUnexpectedSubtype (typeof (data.PBEquipsSlots), obj.GetType ());
        data.PBEquipsSlots message = obj as data.PBEquipsSlots;
        List<data.PBEquipSlot> slots = message.slots;
        if (slots != null) {
            foreach (data.PBEquipSlot slot in slots) {
                ProtoWriter.WriteFieldHeader (1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem (slot, writer);
                EmpriseSerializer.WritePBEquipSlot (slot, writer);
                ProtoWriter.EndSubItem (token, writer);
            }
        }
        ProtoWriter.AppendExtensionData ((IExtensible) message, writer);
    }
    /// <summary>
    /// Reads PBEquipsSlots, whose only known field is the repeated slot message in field 1. Each
    /// entry is read into a new PBEquipSlot from its own length-delimited block.
    /// </summary>
    protected static object ReadPBEquipsSlots (object obj, ProtoReader reader) {
        int field, fieldNumber;
        while ((field = reader.ReadFieldHeader ()) > 0) {
            switch (field) {
                case 1: {
                        if (obj == null) {
                            data.PBEquipsSlots instance = new data.PBEquipsSlots ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        List<data.PBEquipSlot> slots = ((data.PBEquipsSlots) obj).slots;
                        if (slots == null)
                            slots = new List<data.PBEquipSlot> ();
                        // Same run-reading pattern as field 11 of PBDiscountActivity: consecutive
                        // field 1 entries are read in one do-while, and any other number returns
                        // control to the switch.
                        fieldNumber = reader.FieldNumber;
                        do {
                            List<data.PBEquipSlot> list = slots;
                            SubItemToken token = ProtoReader.StartSubItem (reader);
                            data.PBEquipSlot item = (data.PBEquipSlot) EmpriseSerializer.ReadPBEquipSlot (null, reader);
                            ProtoReader.EndSubItem (token, reader);
                            list.Add (item);
                        } while (reader.TryReadFieldHeader (fieldNumber));
                        continue;
                    }
                default: {
                        if (obj == null) {
                            data.PBEquipsSlots instance = new data.PBEquipsSlots ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        reader.AppendExtensionData ((IExtensible) obj);
                        continue;
                    }
            }
        }
        if (obj == null) {
            data.PBEquipsSlots instance = new data.PBEquipsSlots ();
            ProtoReader.NoteObject (instance, reader);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBEssenceMonster. monster_id is written unpacked, one 0x08 header per element,
    /// followed by kill_time, kill_timestamp and template_id as varints that are skipped when zero.
    /// </summary>
    protected static void WritePBEssenceMonster (object obj, ProtoWriter writer) {
        if (obj.GetType () != typeof (data.PBEssenceMonster))
            TypeModel.ThrowUnexpectedSubtype (typeof (data.PBEssenceMonster), obj.GetType ());
        data.PBEssenceMonster message = obj as data.PBEssenceMonster;
        List<uint> monsterIds = message.monster_id;
        if (monsterIds != null) {
            foreach (uint monsterId in monsterIds) {
                ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32 (monsterId, writer);
            }
        }
        uint killTime = message.kill_time;
        if (killTime != 0u) {
            ProtoWriter.WriteFieldHeader (2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (killTime, writer);
        }
        uint killTimestamp = message.kill_timestamp;
        if (killTimestamp != 0u) {
            ProtoWriter.WriteFieldHeader (3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (killTimestamp, writer);
        }
        uint templateId = message.template_id;
        if (templateId != 0u) {
            ProtoWriter.WriteFieldHeader (4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (templateId, writer);
        }
        ProtoWriter.AppendExtensionData ((IExtensible) message, writer);
    }
    /// <summary>
    /// Reads a PBEssenceMonster. Field 1 accepts packed or unpacked monster ids, in the same way as
    /// holes in ReadPBEquip, and fields 2 to 4 are varint uints.
    /// </summary>
    protected static object ReadPBEssenceMonster (object obj, ProtoReader reader) {
        int field, fieldNumber;
        while ((field = reader.ReadFieldHeader ()) > 0) {
            switch (field) {
                case 1: {
                        if (obj == null) {
                            data.PBEssenceMonster instance = new data.PBEssenceMonster ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        List<uint> monsterIds = ((data.PBEssenceMonster) obj).monster_id;
                        if (monsterIds == null)
                            monsterIds = new List<uint> ();
                        // Example: ids {10, 20} arrive packed as 0x0A 2 10 20 and take the else
                        // branch, or unpacked as 0x08 10 0x08 20 and take the do-while. Both reach
                        // the same two Add calls.
                        if (reader.WireType != WireType.String) {
                            fieldNumber = reader.FieldNumber;
                            do {
                                monsterIds.Add (reader.ReadUInt32 ());
                            } while (reader.TryReadFieldHeader (fieldNumber));
                        } else {
                            SubItemToken token = ProtoReader.StartSubItem (reader);
                            while (ProtoReader.HasSubValue (WireType.Variant, reader))
                                monsterIds.Add (reader.ReadUInt32 ());
                            ProtoReader.EndSubItem (token, reader);
                        }
                        continue;
                    }
                case 2: {
                        if (obj == null) {
                            data.PBEssenceMonster instance = new data.PBEssenceMonster ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEssenceMonster) obj).kill_time = reader.ReadUInt32 ();
                        continue;
                    }
                case 3: {
                        if (obj == null) {
                            data.PBEssenceMonster instance = new data.PBEssenceMonster ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEssenceMonster) obj).kill_timestamp = reader.ReadUInt32 ();
                        continue;
                    }
                // template_id is field 4 here, although it is field 2 in PBEquip. Each message
                // numbers its fields independently.
                case 4: {
                        if (obj == null) {
                            data.PBEssenceMonster instance = new data.PBEssenceMonster ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        ((data.PBEssenceMonster) obj).template_id = reader.ReadUInt32 ();
                        continue;
                    }
                default: {
                        if (obj == null) {
                            data.PBEssenceMonster instance = new data.PBEssenceMonster ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        reader.AppendExtensionData ((IExtensible) obj);
                        continue;
                    }
            }
        }
        if (obj == null) {
            data.PBEssenceMonster instance = new data.PBEssenceMonster ();
            ProtoReader.NoteObject (instance, reader);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBEssenceMonsterInstance as two repeated nested fields: all essence_monsters under
    /// field 1, then all role_cd entries under field 2. Each element goes in its own
    /// length-delimited block, and a null list is skipped.
    /// </summary>
    protected static void WritePBEssenceMonsterInstance (object obj, ProtoWriter writer) {
        if (obj.GetType () != typeof (data.PBEssenceMonsterInstance))
            TypeModel.ThrowUnexpectedSubtype (typeof (data.PBEssenceMonsterInstance), obj.GetType ());
        data.PBEssenceMonsterInstance message = obj as data.PBEssenceMonsterInstance;
        List<data.PBEssenceMonsterMap> essenceMonsters = message.essence_monsters;
        if (essenceMonsters != null) {
            foreach (data.PBEssenceMonsterMap essenceMonster in essenceMonsters) {
                ProtoWriter.WriteFieldHeader (1, WireType.String, writer);
                // The sub-item wraps one PBEssenceMonsterMap, so its length prefix covers exactly
                // what WritePBEssenceMonsterMap writes.
                SubItemToken token = ProtoWriter.StartSubItem (essenceMonster, writer);
                EmpriseSerializer.WritePBEssenceMonsterMap (essenceMonster, writer);
                ProtoWriter.EndSubItem (token, writer);
            }
        }
        List<data.PBEssenceMonsterInstanceChoseRoleCD> roleCds = message.role_cd;
        if (roleCds != null) {
            foreach (data.PBEssenceMonsterInstanceChoseRoleCD roleCd in roleCds) {
                ProtoWriter.WriteFieldHeader (2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem (roleCd, writer);
                EmpriseSerializer.WritePBEssenceMonsterInstanceChoseRoleCD (roleCd, writer);
                ProtoWriter.EndSubItem (token, writer);
            }
        }
        ProtoWriter.AppendExtensionData ((IExtensible) message, writer);
    }
    /// <summary>
    /// Reads a PBEssenceMonsterInstance. Fields 1 and 2 each read a run of consecutive entries, and
    /// every entry is read into a new object by its own nested reader.
    /// </summary>
    protected static object ReadPBEssenceMonsterInstance (object obj, ProtoReader reader) {
        int field, fieldNumber;
        while ((field = reader.ReadFieldHeader ()) > 0) {
            switch (field) {
                case 1: {
                        if (obj == null) {
                            data.PBEssenceMonsterInstance instance = new data.PBEssenceMonsterInstance ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        List<data.PBEssenceMonsterMap> essenceMonsters = ((data.PBEssenceMonsterInstance) obj).essence_monsters;
                        if (essenceMonsters == null)
                            essenceMonsters = new List<data.PBEssenceMonsterMap> ();
                        // fieldNumber is shared by both cases, and each case sets it before its
                        // own do-while, so the run check compares against 1 here and 2 below.
                        // Interleaved tags such as 1, 2, 1 produce three separate runs.
                        fieldNumber = reader.FieldNumber;
                        do {
                            List<data.PBEssenceMonsterMap> list = essenceMonsters;
                            SubItemToken token = ProtoReader.StartSubItem (reader);
                            data.PBEssenceMonsterMap item = (data.PBEssenceMonsterMap) EmpriseSerializer.ReadPBEssenceMonsterMap (null, reader);
                            ProtoReader.EndSubItem (token, reader);
                            list.Add (item);
                        } while (reader.TryReadFieldHeader (fieldNumber));
                        continue;
                    }
                case 2: {
                        if (obj == null) {
                            data.PBEssenceMonsterInstance instance = new data.PBEssenceMonsterInstance ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        List<data.PBEssenceMonsterInstanceChoseRoleCD> roleCds = ((data.PBEssenceMonsterInstance) obj).role_cd;
                        if (roleCds == null)
                            roleCds = new List<data.PBEssenceMonsterInstanceChoseRoleCD> ();
                        // The run for field 2 ends at the first header that is not field 2; that
                        // header is then handled by the outer switch.
                        fieldNumber = reader.FieldNumber;
                        do {
                            List<data.PBEssenceMonsterInstanceChoseRoleCD> list = roleCds;
                            SubItemToken token = ProtoReader.StartSubItem (reader);
                            data.PBEssenceMonsterInstanceChoseRoleCD item = (data.PBEssenceMonsterInstanceChoseRoleCD) EmpriseSerializer.ReadPBEssenceMonsterInstanceChoseRoleCD (null, reader);
                            ProtoReader.EndSubItem (token, reader);
                            list.Add (item);
                        } while (reader.TryReadFieldHeader (fieldNumber));
                        continue;
                    }
                default: {
                        if (obj == null) {
                            data.PBEssenceMonsterInstance instance = new data.PBEssenceMonsterInstance ();
                            ProtoReader.NoteObject (instance, reader);
                            obj = instance;
                        }
                        reader.AppendExtensionData ((IExtensible) obj);
                        continue;
                    }
            }
        }
        // With no fields and no obj supplied, a new empty instance is returned, as in every other
        // reader here.
        if (obj == null) {
            data.PBEssenceMonsterInstance instance = new data.PBEssenceMonsterInstance ();
            ProtoReader.NoteObject (instance, reader);
            obj = instance;
        }
        return obj;
    }
}
