/*
 * Converts a set of client request messages to and from the protocol buffer wire format, as part
 * of the EmpriseSerializer type model, with a static Write and Read method per message type. Each
 * Write method first checks the exact runtime type of obj. It then emits only fields holding
 * non-default values, under fixed field numbers, and ends by appending any unknown fields kept on
 * the instance. Each Read method loops over field headers until the reader reports none left,
 * creating the target object lazily and registering it with the reader, and keeps unmatched fields
 * as extension data. Nested PBHero values go through WritePBHero and ReadPBHero between paired
 * sub-item start and end calls.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using data;
using protocol; 

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel 
{
    
    /// <summary>
    /// Serializes a CGReleaseSlaverReq. obj must not be null, because GetType is called on it
    /// before anything else. No length prefix or message framing is written here; callers supply
    /// that, the way WriteCGRobReq does with StartSubItem for its nested hero.
    /// </summary>
    protected static void WriteCGReleaseSlaverReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        // The comparison is exact, so even a subclass of CGReleaseSlaverReq is rejected rather
        // than written with this field layout.
        if(obj.GetType() != typeof(protocol.CGReleaseSlaverReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGReleaseSlaverReq), obj.GetType()); 
        } 
        // After the exact-type check this cast is expected to succeed, so instance is used below
        // without a null test.
        protocol.CGReleaseSlaverReq instance = obj as protocol.CGReleaseSlaverReq; 
        uint role_id = instance.role_id;
        // Zero is the default and is omitted, so a reader cannot tell an explicit 0 from an absent
        // field. For role_id 5 the output is the tag byte 0x08 (field 1 shifted left three bits,
        // wire type 0) followed by the varint 0x05.
        if(role_id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(role_id, writer);
        }
        else
        {
        }

        // Re-emits fields that an earlier read did not recognise and kept on the instance, so
        // unknown data survives a read-then-write round trip. Because this comes last, the output
        // is the known fields in number order, then the extensions.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Deserializes a CGReleaseSlaverReq and returns the object it filled. It fills obj when the
    /// caller passes one in and otherwise creates a new instance.
    /// </summary>
    protected static object ReadCGReleaseSlaverReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns the next field number. A value of zero or less ends the loop, at
        // the end of the message or of the current sub-item.
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // Any field number without its own case, here anything but 1, is stored as raw
                // extension data instead of being dropped or raising an error. Placing default
                // before the cases has no effect on which label matches.
                default:
                    // The instance is created only when the first field arrives, so an object
                    // passed in by the caller is reused. NoteObject registers a new object with
                    // the reader before any data is stored in it.
                    if(obj == null) { obj = new protocol.CGReleaseSlaverReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                // If field 1 appears more than once, each read overwrites the previous one, so the
                // last value in the input wins.
                case 1:
                    if(obj == null) { obj = new protocol.CGReleaseSlaverReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    (obj as protocol.CGReleaseSlaverReq).role_id = reader.ReadUInt32();
                    break;
            }
        }
        // With no fields in the input the loop body never runs, so this still returns a fresh
        // default instance rather than null.
        if(obj == null) { obj = new protocol.CGReleaseSlaverReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes the relogin request's ten known fields in ascending field-number order, 1 to 4 and
    /// then 10 to 15. Strings use the length-delimited wire type and unsigned numbers use the
    /// varint type.
    /// </summary>
    protected static void WriteCGReloginReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGReloginReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGReloginReq), obj.GetType()); 
        } 
        protocol.CGReloginReq instance = obj as protocol.CGReloginReq; 
        string platform_id = instance.platform_id;
        // Both null and the empty string are skipped, so an empty platform_id is sent exactly like
        // a missing one and reads back as whatever the receiving instance already holds.
        if(platform_id != null && platform_id != "")
        {
            // For platform_id "ab" this emits tag 0x0A (field 1, wire type 2), then a length byte
            // of 2, then the two UTF-8 bytes of the text.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(platform_id, writer);
        }
        else
        {
        }

        uint platform = instance.platform;
        // platform and, further down, client follow the same rule as role_id above: zero is
        // omitted, and any other value is written as a varint.
        if(platform != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(platform, writer);
        }
        else
        {
        }

        string relogin_session = instance.relogin_session;
        if(relogin_session != null && relogin_session != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(relogin_session, writer);
        }
        else
        {
        }

        uint client = instance.client;
        if(client != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(client, writer);
        }
        else
        {
        }

        string mac = instance.mac;
        if(mac != null && mac != "")
        {
            // Field numbers jump from 4 to 10 here. The tag for field 10 with wire type 2 is (10
            // << 3) | 2 = 82. The reader's case labels must use the same numbers, or these values
            // end up as extension data on the receiving side.
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(mac, writer);
        }
        else
        {
        }

        string imei = instance.imei;
        if(imei != null && imei != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(imei, writer);
        }
        else
        {
        }

        string device = instance.device;
        if(device != null && device != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(device, writer);
        }
        else
        {
        }

        string network = instance.network;
        if(network != null && network != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(network, writer);
        }
        else
        {
        }

        string imsi = instance.imsi;
        if(imsi != null && imsi != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(imsi, writer);
        }
        else
        {
        }

        string tc = instance.tc;
        if(tc != null && tc != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tc, writer);
        }
        else
        {
        }

        // Unknown fields kept from an earlier read go after field 15, so a relogin request read
        // and rewritten keeps the extra data it arrived with.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a relogin request. Each string case reads the value and assigns it only when it is
    /// non-null, and each number case assigns directly. Fields may arrive in any order, because
    /// each case sets only its own property.
    /// </summary>
    protected static object ReadCGReloginReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // Field numbers 5 to 9, any number above 15, and any number the writer never uses
                // all land here and are kept as extension data on the instance.
                default:
                    if(obj == null) { obj = new protocol.CGReloginReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                case 1:
                    if(obj == null) { obj = new protocol.CGReloginReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val_1 = reader.ReadString();
                    // The null check keeps the value already on a reused obj, or the one set by
                    // the constructor, when the reader yields no string.
                    if(val_1 != null) (obj as protocol.CGReloginReq).platform_id = val_1;
                    break;
                case 2:
                    if(obj == null) { obj = new protocol.CGReloginReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    (obj as protocol.CGReloginReq).platform = reader.ReadUInt32();
                    break;
                case 3:
                    if(obj == null) { obj = new protocol.CGReloginReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val_3 = reader.ReadString();
                    if(val_3 != null) (obj as protocol.CGReloginReq).relogin_session = val_3;
                    break;
                case 4:
                    if(obj == null) { obj = new protocol.CGReloginReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    (obj as protocol.CGReloginReq).client = reader.ReadUInt32();
                    break;
                // The case labels must match the writer's numbers exactly. Field 10 here pairs
                // with the mac header written with number 10 in WriteCGReloginReq.
                case 10:
                    if(obj == null) { obj = new protocol.CGReloginReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val_10 = reader.ReadString();
                    if(val_10 != null) (obj as protocol.CGReloginReq).mac = val_10;
                    break;
                case 11:
                    if(obj == null) { obj = new protocol.CGReloginReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val_11 = reader.ReadString();
                    if(val_11 != null) (obj as protocol.CGReloginReq).imei = val_11;
                    break;
                case 12:
                    if(obj == null) { obj = new protocol.CGReloginReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val_12 = reader.ReadString();
                    if(val_12 != null) (obj as protocol.CGReloginReq).device = val_12;
                    break;
                case 13:
                    if(obj == null) { obj = new protocol.CGReloginReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val_13 = reader.ReadString();
                    if(val_13 != null) (obj as protocol.CGReloginReq).network = val_13;
                    break;
                case 14:
                    if(obj == null) { obj = new protocol.CGReloginReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val_14 = reader.ReadString();
                    if(val_14 != null) (obj as protocol.CGReloginReq).imsi = val_14;
                    break;
                case 15:
                    if(obj == null) { obj = new protocol.CGReloginReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val_15 = reader.ReadString();
                    if(val_15 != null) (obj as protocol.CGReloginReq).tc = val_15;
                    break;
            }
        }
        // An empty input still produces a new CGReloginReq whose fields all keep their constructor
        // values.
        if(obj == null) { obj = new protocol.CGReloginReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// CGRelyOnCardListReq has no known fields, so the only output is whatever extension data the
    /// instance holds. With none, the message body is empty.
    /// </summary>
    protected static void WriteCGRelyOnCardListReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGRelyOnCardListReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGRelyOnCardListReq), obj.GetType()); 
        } 
        protocol.CGRelyOnCardListReq instance = obj as protocol.CGRelyOnCardListReq; 

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    protected static object ReadCGRelyOnCardListReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // With no case labels, every field in the input reaches default and is stored as extension
        // data on the new or reused object.
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null) { obj = new protocol.CGRelyOnCardListReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        // An empty body, the usual case for this message, yields a default instance here rather
        // than null.
        if(obj == null) { obj = new protocol.CGRelyOnCardListReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes pos as field 1 and templateid as field 2, each only when non-zero. For pos 3 and
    /// templateid 0 the output is 0x08 0x03 followed by any extension data.
    /// </summary>
    protected static void WriteCGRelyOnSetFormationReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGRelyOnSetFormationReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGRelyOnSetFormationReq), obj.GetType()); 
        } 
        protocol.CGRelyOnSetFormationReq instance = obj as protocol.CGRelyOnSetFormationReq; 
        uint pos = instance.pos;
        if(pos != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(pos, writer);
        }
        else
        {
        }

        uint templateid = instance.templateid;
        if(templateid != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(templateid, writer);
        }
        else
        {
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads pos and templateid independently of the order they appear in. A field that is missing
    /// leaves its property at the value the object already holds.
    /// </summary>
    protected static object ReadCGRelyOnSetFormationReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null) { obj = new protocol.CGRelyOnSetFormationReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                case 1:
                    if(obj == null) { obj = new protocol.CGRelyOnSetFormationReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    (obj as protocol.CGRelyOnSetFormationReq).pos = reader.ReadUInt32();
                    break;
                case 2:
                    if(obj == null) { obj = new protocol.CGRelyOnSetFormationReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    (obj as protocol.CGRelyOnSetFormationReq).templateid = reader.ReadUInt32();
                    break;
            }
        }
        // Guarantees a non-null result even when neither field was present in the input.
        if(obj == null) { obj = new protocol.CGRelyOnSetFormationReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes warrior as varint field 1, omitted when 0, then any extension data.
    /// WriteCGSaveWarriorDevelopReq at the end of the class uses the same layout.
    /// </summary>
    protected static void WriteCGResetWarriorDevelopReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGResetWarriorDevelopReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGResetWarriorDevelopReq), obj.GetType()); 
        } 
        protocol.CGResetWarriorDevelopReq instance = obj as protocol.CGResetWarriorDevelopReq; 
        uint warrior = instance.warrior;
        if(warrior != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(warrior, writer);
        }
        else
        {
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads field 1 into warrior. Every other field number is kept as extension data, and an empty
    /// input yields a default instance.
    /// </summary>
    protected static object ReadCGResetWarriorDevelopReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null) { obj = new protocol.CGResetWarriorDevelopReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                case 1:
                    if(obj == null) { obj = new protocol.CGResetWarriorDevelopReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    (obj as protocol.CGResetWarriorDevelopReq).warrior = reader.ReadUInt32();
                    break;
            }
        }
        if(obj == null) { obj = new protocol.CGResetWarriorDevelopReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Uses the same single-field layout as CGReleaseSlaverReq: role_id as varint field 1, omitted
    /// when 0, then extension data.
    /// </summary>
    protected static void WriteCGRespectReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGRespectReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGRespectReq), obj.GetType()); 
        } 
        protocol.CGRespectReq instance = obj as protocol.CGRespectReq; 
        uint role_id = instance.role_id;
        if(role_id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(role_id, writer);
        }
        else
        {
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Mirrors ReadCGReleaseSlaverReq, reading role_id from field 1 and keeping anything else as
    /// extension data.
    /// </summary>
    protected static object ReadCGRespectReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null) { obj = new protocol.CGRespectReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                case 1:
                    if(obj == null) { obj = new protocol.CGRespectReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    (obj as protocol.CGRespectReq).role_id = reader.ReadUInt32();
                    break;
            }
        }
        if(obj == null) { obj = new protocol.CGRespectReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Also writes only role_id as field 1, so the bytes alone do not show which of these request
    /// types a message was encoded from.
    /// </summary>
    protected static void WriteCGRevengeReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGRevengeReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGRevengeReq), obj.GetType()); 
        } 
        protocol.CGRevengeReq instance = obj as protocol.CGRevengeReq; 
        uint role_id = instance.role_id;
        if(role_id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(role_id, writer);
        }
        else
        {
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    protected static object ReadCGRevengeReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null) { obj = new protocol.CGRevengeReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                case 1:
                    if(obj == null) { obj = new protocol.CGRevengeReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    (obj as protocol.CGRevengeReq).role_id = reader.ReadUInt32();
                    break;
            }
        }
        if(obj == null) { obj = new protocol.CGRevengeReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes template_id as varint field 1, omitted when 0, then extension data.
    /// </summary>
    protected static void WriteCGRobListReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGRobListReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGRobListReq), obj.GetType()); 
        } 
        protocol.CGRobListReq instance = obj as protocol.CGRobListReq; 
        uint template_id = instance.template_id;
        if(template_id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(template_id, writer);
        }
        else
        {
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    protected static object ReadCGRobListReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null) { obj = new protocol.CGRobListReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                case 1:
                    if(obj == null) { obj = new protocol.CGRobListReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    (obj as protocol.CGRobListReq).template_id = reader.ReadUInt32();
                    break;
            }
        }
        if(obj == null) { obj = new protocol.CGRobListReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes template_id as field 1 and the nested hero as field 2, a length-delimited sub-message
    /// produced by WritePBHero.
    /// </summary>
    protected static void WriteCGRobReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGRobReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGRobReq), obj.GetType()); 
        } 
        protocol.CGRobReq instance = obj as protocol.CGRobReq; 
        uint template_id = instance.template_id;
        if(template_id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(template_id, writer);
        }
        else
        {
        }
 
        data.PBHero hero = instance.hero;
        // A null hero writes nothing for field 2, so on reading, hero keeps whatever value the
        // receiving object already has.
        if(hero != null)
        {
            // WireType.String is the length-delimited type that protocol buffers use for embedded
            // messages as well as text.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem must bracket WritePBHero once each. The token returned
            // here ties the end call to this start, so the writer can complete the length of field
            // 2 once the hero's bytes are known.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(hero, writer);
            EmpriseSerializer.WritePBHero(hero, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        else
        {
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads template_id from field 1 and a nested hero from field 2. Every other field number is
    /// kept as extension data.
    /// </summary>
    protected static object ReadCGRobReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null) { obj = new protocol.CGRobReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                case 1:
                    if(obj == null) { obj = new protocol.CGRobReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    (obj as protocol.CGRobReq).template_id = reader.ReadUInt32();
                    break;
                case 2:
                    if(obj == null) { obj = new protocol.CGRobReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // The current hero is handed to ReadPBHero as the object to read into, the
                    // same way obj is passed to the Read methods in this class.
                    data.PBHero prop_2 = (obj as protocol.CGRobReq).hero;
                    // Opening the sub-item before reading limits the nested read to the hero's own
                    // bytes, so the field loop inside stops there instead of running on into the
                    // remaining CGRobReq fields.
                    SubItemToken token_2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBHero val_2 = (data.PBHero)EmpriseSerializer.ReadPBHero(prop_2, reader);
                    // This must be called with the matching token once the hero is read, to return
                    // the reader to the outer message before the next field header.
                    ProtoBuf.ProtoReader.EndSubItem(token_2, reader);
                    // Only a non-null result replaces hero, so a null from ReadPBHero leaves the
                    // existing hero in place.
                    if(val_2 != null) (obj as protocol.CGRobReq).hero = val_2; 
                    break;
            }
        }
        if(obj == null) { obj = new protocol.CGRobReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes the hero as field 1, a length-delimited sub-message produced by WritePBHero between
    /// StartSubItem and EndSubItem. A null hero writes nothing.
    /// </summary>
    protected static void WriteCGRoleCounterAttackReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGRoleCounterAttackReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGRoleCounterAttackReq), obj.GetType()); 
        } 
        protocol.CGRoleCounterAttackReq instance = obj as protocol.CGRoleCounterAttackReq; 
        data.PBHero hero = instance.hero;
        if(hero != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(hero, writer);
            EmpriseSerializer.WritePBHero(hero, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        else
        {
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    protected static object ReadCGRoleCounterAttackReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null) { obj = new protocol.CGRoleCounterAttackReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                case 1:
                    if(obj == null) { obj = new protocol.CGRoleCounterAttackReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // As in ReadCGRobReq, the existing hero is passed in as the read target, and
                    // the sub-item must be opened before and closed after ReadPBHero.
                    data.PBHero prop_1 = (obj as protocol.CGRoleCounterAttackReq).hero;
                    SubItemToken token_1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBHero val_1 = (data.PBHero)EmpriseSerializer.ReadPBHero(prop_1, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token_1, reader);
                    if(val_1 != null) (obj as protocol.CGRoleCounterAttackReq).hero = val_1; 
                    break;
            }
        }
        if(obj == null) { obj = new protocol.CGRoleCounterAttackReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes add_attack_rate as varint field 1, then extension data.
    /// </summary>
    protected static void WriteCGRoleJoustReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGRoleJoustReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGRoleJoustReq), obj.GetType()); 
        } 
        protocol.CGRoleJoustReq instance = obj as protocol.CGRoleJoustReq; 
        bool add_attack_rate = instance.add_attack_rate;
        // Only true is written, and false, the default, is omitted. For true the output is 0x08
        // 0x01.
        if(add_attack_rate)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(add_attack_rate, writer);
        }
        else
        {
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    protected static object ReadCGRoleJoustReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null) { obj = new protocol.CGRoleJoustReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                // ReadBoolean turns the varint into the flag. If the field is missing,
                // add_attack_rate keeps whatever value the instance already holds.
                case 1:
                    if(obj == null) { obj = new protocol.CGRoleJoustReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    (obj as protocol.CGRoleJoustReq).add_attack_rate = reader.ReadBoolean();
                    break;
            }
        }
        if(obj == null) { obj = new protocol.CGRoleJoustReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Like CGRelyOnCardListReq, this message has no known fields, so only the instance's extension
    /// data is written.
    /// </summary>
    protected static void WriteCGRunActivityReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGRunActivityReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGRunActivityReq), obj.GetType()); 
        } 
        protocol.CGRunActivityReq instance = obj as protocol.CGRunActivityReq; 

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    protected static object ReadCGRunActivityReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Every incoming field has no case label and is kept as extension data.
            switch (fieldNumber)
            {
                default:
                    if(obj == null) { obj = new protocol.CGRunActivityReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if(obj == null) { obj = new protocol.CGRunActivityReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes goods_id as varint field 1, omitted when 0. For goods_id 300 the varint is the two
    /// bytes 0xAC 0x02, seven bits per byte with the low group first.
    /// </summary>
    protected static void WriteCGSaleBuyReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGSaleBuyReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSaleBuyReq), obj.GetType()); 
        } 
        protocol.CGSaleBuyReq instance = obj as protocol.CGSaleBuyReq; 
        uint goods_id = instance.goods_id;
        if(goods_id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(goods_id, writer);
        }
        else
        {
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads goods_id from field 1, keeps other fields as extension data, and returns a default
    /// instance for an empty input.
    /// </summary>
    protected static object ReadCGSaleBuyReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null) { obj = new protocol.CGSaleBuyReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                case 1:
                    if(obj == null) { obj = new protocol.CGSaleBuyReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    (obj as protocol.CGSaleBuyReq).goods_id = reader.ReadUInt32();
                    break;
            }
        }
        if(obj == null) { obj = new protocol.CGSaleBuyReq(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes warrior as varint field 1, omitted when 0, then any extension data. This is the same
    /// layout WriteCGResetWarriorDevelopReq uses.
    /// </summary>
    protected static void WriteCGSaveWarriorDevelopReq(object obj, ProtoBuf.ProtoWriter writer)
    { 
        if(obj.GetType() != typeof(protocol.CGSaveWarriorDevelopReq))
        { 
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSaveWarriorDevelopReq), obj.GetType()); 
        } 
        protocol.CGSaveWarriorDevelopReq instance = obj as protocol.CGSaveWarriorDevelopReq; 
        uint warrior = instance.warrior;
        if(warrior != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(warrior, writer);
        }
        else
        {
        }

        // The kept unknown fields are appended last, after warrior, matching the order used by
        // every other Write method in this class.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
}
