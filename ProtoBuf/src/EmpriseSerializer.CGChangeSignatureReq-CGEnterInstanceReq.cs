/*
 * Encodes and decodes a set of client request messages in the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one static Write method and one static Read
 * method per message type. Each Write method insists on the exact runtime type, then emits every
 * field holding a non-default value as a field header plus payload in ascending field-number
 * order, and finally appends any unknown fields the message kept. Each Read method loops over
 * field headers until the reader reports none left, creates the message lazily on the first field,
 * assigns known fields by number and routes any other number into the message's extension data. A
 * Write and Read pair for the same type uses the same field numbers and wire types, so a message
 * written by one is rebuilt by the other, with omitted fields left as the constructed instance
 * holds them.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
//此文件由工具自动生成

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Serializes a CGChangeSignatureReq: fields 1 and 2 as length-delimited strings, field 3 as a
    /// varint, each skipped when it holds its default, so an all-default message writes nothing but
    /// its retained extension data. obj must be non-null, since GetType is called on it before
    /// anything else.
    /// </summary>
    protected static void WriteCGChangeSignatureReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        // GetType compares the concrete runtime type rather than testing assignability, so an
        // instance of a subclass is rejected here as well; ThrowUnexpectedSubtype raises the error
        // before any byte of the message is written, so no partial output is produced.
        if (obj.GetType() != typeof(protocol.CGChangeSignatureReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGChangeSignatureReq), obj.GetType());
        }
        // After the exact type check above, this as-cast cannot yield null, which is why msg is
        // used below without a further test.
        protocol.CGChangeSignatureReq msg = obj as protocol.CGChangeSignatureReq;
        {
            string value = msg.text_signature;
            // Both null and empty strings are left off the wire, so the reader never sees field 1
            // and text_signature keeps whatever the receiving instance already holds.
            if (value != null && value != "")
            {
                // Field 1 with wire type String gives the header byte (1 << 3) | 2 = 0x0A;
                // WriteString then writes a varint length prefix followed by the string's encoded
                // bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = msg.voice_signature;
            if (value != null && value != "")
            {
                // Field 2 with wire type String: header (2 << 3) | 2 = 0x12, then length and bytes
                // as for field 1.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            uint value = msg.voice_signature_length;
            // Zero is omitted, so a length of 0 is never sent and voice_signature_length on the
            // receiving side keeps whatever value the instance it reads into already has.
            if (value != (uint)0)
            {
                // Varint encoding: header (3 << 3) | 0 = 0x18, then the value in 7-bit groups with
                // the high bit marking that more bytes follow, so 300 becomes 0xAC 0x02 and any
                // value below 128 takes a single byte.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        // Fields that were captured as extension data when this message was read are written back
        // last, after the known fields, so a message passed through read and write keeps numbers
        // this code has no case for.
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Fills obj when the caller passes an existing instance, merging wire fields over its current
    /// values, or builds a new CGChangeSignatureReq when obj is null; the instance that was filled
    /// is what is returned.
    /// </summary>
    protected static object ReadCGChangeSignatureReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields 0 once the message's data is exhausted, which ends the loop; any
        // positive value is a field number. Fields may arrive in any order or repeat, and a
        // repeated field overwrites the earlier value.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created on the first field rather than up front, so a
                    // caller-supplied obj is reused as is and only a null obj leads to a new
                    // message.
                    if (obj == null)
                    {
                        protocol.CGChangeSignatureReq created = new protocol.CGChangeSignatureReq();
                        // The new instance is registered with the reader right after construction
                        // and before any field is assigned; every creation branch in these methods
                        // follows the same order.
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    {
                        object target = obj;
                        // target is the same reference as obj; ReadString consumes this field's
                        // length prefix and its bytes, advancing the reader past them.
                        string text = reader.ReadString();
                        // Only a non-null result replaces text_signature; otherwise the instance's
                        // existing value stays.
                        if (text != null)
                        {
                            (target as protocol.CGChangeSignatureReq).text_signature = text;
                        }
                    }
                    continue;
                // Field 2 is handled exactly like field 1 but lands in voice_signature; a message
                // carrying field 2 twice ends with the second string.
                case 2:
                    if (obj == null)
                    {
                        protocol.CGChangeSignatureReq created = new protocol.CGChangeSignatureReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    {
                        object target = obj;
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            (target as protocol.CGChangeSignatureReq).voice_signature = text;
                        }
                    }
                    continue;
                // Field 3 is a varint decoded by ReadUInt32, e.g. bytes 0xAC 0x02 give 44 + 2 *
                // 128 = 300, which replaces voice_signature_length outright rather than adding to
                // it.
                case 3:
                    if (obj == null)
                    {
                        protocol.CGChangeSignatureReq created = new protocol.CGChangeSignatureReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGChangeSignatureReq).voice_signature_length = reader.ReadUInt32();
                    continue;
                // A field number other than 1, 2 or 3 is not dropped: AppendExtensionData copies
                // the field into the message's extension data, which the Write method above emits
                // again at the end of its output.
                default:
                    if (obj == null)
                    {
                        protocol.CGChangeSignatureReq created = new protocol.CGChangeSignatureReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj as protocol.CGChangeSignatureReq);
                    continue;
            }
        }
        // obj can still be null here only when no field header was read at all, as for an empty
        // payload; a fresh message is returned then instead of null, so callers always receive an
        // instance.
        if (obj == null)
        {
            protocol.CGChangeSignatureReq created = new protocol.CGChangeSignatureReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// CGCheckCurrentGmMakingUpGiftReq has no known fields, so after the exact type check the only
    /// output is its retained extension data, which may be nothing at all.
    /// </summary>
    protected static void WriteCGCheckCurrentGmMakingUpGiftReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGCheckCurrentGmMakingUpGiftReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGCheckCurrentGmMakingUpGiftReq), obj.GetType());
        }
        protocol.CGCheckCurrentGmMakingUpGiftReq msg = obj as protocol.CGCheckCurrentGmMakingUpGiftReq;
        // An instance with no extension data produces zero bytes, which the Read method below
        // turns back into a new default instance.
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// With no known field numbers there is no switch: every field read is stored as extension
    /// data, and an empty payload still yields a new instance.
    /// </summary>
    protected static object ReadCGCheckCurrentGmMakingUpGiftReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Created on the first field only; later iterations find obj set and go straight to
            // storing the field.
            if (obj == null)
            {
                protocol.CGCheckCurrentGmMakingUpGiftReq created = new protocol.CGCheckCurrentGmMakingUpGiftReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj as protocol.CGCheckCurrentGmMakingUpGiftReq);
        }
        if (obj == null)
        {
            protocol.CGCheckCurrentGmMakingUpGiftReq created = new protocol.CGCheckCurrentGmMakingUpGiftReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes role_id as varint field 1 and device as string field 2, skipping a zero role_id and a
    /// null or empty device.
    /// </summary>
    protected static void WriteCGChooseRoleReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGChooseRoleReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGChooseRoleReq), obj.GetType());
        }
        protocol.CGChooseRoleReq msg = obj as protocol.CGChooseRoleReq;
        {
            uint value = msg.role_id;
            // A role_id of 0 is not written, so on the wire it looks the same as a message with no
            // role_id at all.
            if (value != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            string value = msg.device;
            if (value != null && value != "")
            {
                // Header (2 << 3) | 2 = 0x12; a device of "pc" is written as 0x12 0x02 followed by
                // its two bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Retained unknown fields follow field 2, keeping known fields first in the output.
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Reads role_id from field 1 and device from field 2 into obj or a new CGChooseRoleReq; any
    /// other number goes to extension data.
    /// </summary>
    protected static object ReadCGChooseRoleReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // ReadUInt32 replaces role_id with the decoded varint; a payload 0x08 0x07 sets
                // role_id to 7.
                case 1:
                    if (obj == null)
                    {
                        protocol.CGChooseRoleReq created = new protocol.CGChooseRoleReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGChooseRoleReq).role_id = reader.ReadUInt32();
                    continue;
                // device is assigned only when ReadString returns a non-null string, leaving the
                // current value otherwise.
                case 2:
                    if (obj == null)
                    {
                        protocol.CGChooseRoleReq created = new protocol.CGChooseRoleReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    {
                        object target = obj;
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            (target as protocol.CGChooseRoleReq).device = text;
                        }
                    }
                    continue;
                // Unrecognized numbers are kept on the message so they survive a later write.
                default:
                    if (obj == null)
                    {
                        protocol.CGChooseRoleReq created = new protocol.CGChooseRoleReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj as protocol.CGChooseRoleReq);
                    continue;
            }
        }
        // An empty payload reaches this point with obj null and returns a freshly constructed
        // CGChooseRoleReq.
        if (obj == null)
        {
            protocol.CGChooseRoleReq created = new protocol.CGChooseRoleReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Single-field message: id goes out as varint field 1 and is omitted when 0, so a zero id
    /// produces only extension data.
    /// </summary>
    protected static void WriteCGClearInstanceAdventureCDReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGClearInstanceAdventureCDReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGClearInstanceAdventureCDReq), obj.GetType());
        }
        protocol.CGClearInstanceAdventureCDReq msg = obj as protocol.CGClearInstanceAdventureCDReq;
        {
            uint value = msg.id;
            if (value != (uint)0)
            {
                // Header (1 << 3) | 0 = 0x08; an id of 5 is written as the two bytes 0x08 0x05.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Reads id from field 1; every other field number is kept as extension data.
    /// </summary>
    protected static object ReadCGClearInstanceAdventureCDReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // A repeated field 1 leaves id at the last value decoded.
                case 1:
                    if (obj == null)
                    {
                        protocol.CGClearInstanceAdventureCDReq created = new protocol.CGClearInstanceAdventureCDReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGClearInstanceAdventureCDReq).id = reader.ReadUInt32();
                    continue;
                default:
                    if (obj == null)
                    {
                        protocol.CGClearInstanceAdventureCDReq created = new protocol.CGClearInstanceAdventureCDReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj as protocol.CGClearInstanceAdventureCDReq);
                    continue;
            }
        }
        // Returns a new default CGClearInstanceAdventureCDReq when the payload held no fields.
        if (obj == null)
        {
            protocol.CGClearInstanceAdventureCDReq created = new protocol.CGClearInstanceAdventureCDReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Like the other field-less message: exact type check, then only retained extension data is
    /// written.
    /// </summary>
    protected static void WriteCGCollectReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGCollectReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGCollectReq), obj.GetType());
        }
        protocol.CGCollectReq msg = obj as protocol.CGCollectReq;
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Every field in the payload, whatever its number, is stored as extension data; an empty
    /// payload gives a new default CGCollectReq.
    /// </summary>
    protected static object ReadCGCollectReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                protocol.CGCollectReq created = new protocol.CGCollectReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Because there is no known field, this line runs once per field header read.
            reader.AppendExtensionData(obj as protocol.CGCollectReq);
        }
        if (obj == null)
        {
            protocol.CGCollectReq created = new protocol.CGCollectReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes CGCreateRoleReq's six known fields in order 1, 2, 3, 10, 11, 12, leaving numbers 4
    /// through 9 unused; strings are length-delimited, uints are varints, and each is omitted at
    /// its default.
    /// </summary>
    protected static void WriteCGCreateRoleReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGCreateRoleReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGCreateRoleReq), obj.GetType());
        }
        protocol.CGCreateRoleReq msg = obj as protocol.CGCreateRoleReq;
        {
            string value = msg.nick;
            // An empty nick is treated the same as null and never sent.
            if (value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            uint value = msg.gender;
            // A gender of 0 is omitted, so the reader cannot tell it from a missing gender.
            if (value != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = msg.role;
            if (value != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = msg.platform_gender;
            if (value != (uint)0)
            {
                // Field 10 still fits in a one-byte header, (10 << 3) | 0 = 0x50, since headers
                // stay under 128 up to field 15.
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            string value = msg.province;
            if (value != null && value != "")
            {
                // Field 11, String wire type: header (11 << 3) | 2 = 0x5A.
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = msg.inviter_platform_id;
            if (value != null && value != "")
            {
                // Field 12, String wire type: header (12 << 3) | 2 = 0x62.
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// The case labels match the Write method's field numbers, including the jump from 3 to 10; a
    /// field 4 through 9 arriving on the wire falls to default and is kept as extension data.
    /// </summary>
    protected static object ReadCGCreateRoleReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // nick is set only when ReadString returns a non-null string.
                case 1:
                    if (obj == null)
                    {
                        protocol.CGCreateRoleReq created = new protocol.CGCreateRoleReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    {
                        object target = obj;
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            (target as protocol.CGCreateRoleReq).nick = text;
                        }
                    }
                    continue;
                // gender and role are separate varint fields 2 and 3; each is read independently
                // and either may be absent.
                case 2:
                    if (obj == null)
                    {
                        protocol.CGCreateRoleReq created = new protocol.CGCreateRoleReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGCreateRoleReq).gender = reader.ReadUInt32();
                    continue;
                case 3:
                    if (obj == null)
                    {
                        protocol.CGCreateRoleReq created = new protocol.CGCreateRoleReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGCreateRoleReq).role = reader.ReadUInt32();
                    continue;
                // platform_gender at field 10 is distinct from gender at field 2; a payload may
                // carry one, both or neither.
                case 10:
                    if (obj == null)
                    {
                        protocol.CGCreateRoleReq created = new protocol.CGCreateRoleReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGCreateRoleReq).platform_gender = reader.ReadUInt32();
                    continue;
                // province and inviter_platform_id follow the same rule as nick: assigned only for
                // a non-null string, overwritten by a repeat.
                case 11:
                    if (obj == null)
                    {
                        protocol.CGCreateRoleReq created = new protocol.CGCreateRoleReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    {
                        object target = obj;
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            (target as protocol.CGCreateRoleReq).province = text;
                        }
                    }
                    continue;
                case 12:
                    if (obj == null)
                    {
                        protocol.CGCreateRoleReq created = new protocol.CGCreateRoleReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    {
                        object target = obj;
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            (target as protocol.CGCreateRoleReq).inviter_platform_id = text;
                        }
                    }
                    continue;
                // Numbers outside 1–3 and 10–12 land here and are kept on the message.
                default:
                    if (obj == null)
                    {
                        protocol.CGCreateRoleReq created = new protocol.CGCreateRoleReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj as protocol.CGCreateRoleReq);
                    continue;
            }
        }
        // An empty payload returns a fresh CGCreateRoleReq rather than null.
        if (obj == null)
        {
            protocol.CGCreateRoleReq created = new protocol.CGCreateRoleReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// goods_id is the only known field, written as varint field 1 and omitted when 0.
    /// </summary>
    protected static void WriteCGDailySaleBuyReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGDailySaleBuyReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGDailySaleBuyReq), obj.GetType());
        }
        protocol.CGDailySaleBuyReq msg = obj as protocol.CGDailySaleBuyReq;
        {
            uint value = msg.goods_id;
            if (value != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Reads goods_id from field 1; a payload 0x08 0x2A sets it to 42, and other numbers go to
    /// extension data.
    /// </summary>
    protected static object ReadCGDailySaleBuyReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        protocol.CGDailySaleBuyReq created = new protocol.CGDailySaleBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGDailySaleBuyReq).goods_id = reader.ReadUInt32();
                    continue;
                default:
                    if (obj == null)
                    {
                        protocol.CGDailySaleBuyReq created = new protocol.CGDailySaleBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj as protocol.CGDailySaleBuyReq);
                    continue;
            }
        }
        // Returns a new default CGDailySaleBuyReq when no field was present.
        if (obj == null)
        {
            protocol.CGDailySaleBuyReq created = new protocol.CGDailySaleBuyReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// type is written as varint field 1 when non-zero, followed by retained extension data.
    /// </summary>
    protected static void WriteCGDailyTargetRewardReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGDailyTargetRewardReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGDailyTargetRewardReq), obj.GetType());
        }
        protocol.CGDailyTargetRewardReq msg = obj as protocol.CGDailyTargetRewardReq;
        {
            uint value = msg.type;
            if (value != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Reads type from field 1 and keeps any other field as extension data.
    /// </summary>
    protected static object ReadCGDailyTargetRewardReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        protocol.CGDailyTargetRewardReq created = new protocol.CGDailyTargetRewardReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGDailyTargetRewardReq).type = reader.ReadUInt32();
                    continue;
                default:
                    if (obj == null)
                    {
                        protocol.CGDailyTargetRewardReq created = new protocol.CGDailyTargetRewardReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj as protocol.CGDailyTargetRewardReq);
                    continue;
            }
        }
        // An empty payload produces a new CGDailyTargetRewardReq instead of null.
        if (obj == null)
        {
            protocol.CGDailyTargetRewardReq created = new protocol.CGDailyTargetRewardReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// state is written as varint field 1 when non-zero; a state of 0 yields only extension data.
    /// </summary>
    protected static void WriteCGDeamonReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGDeamonReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGDeamonReq), obj.GetType());
        }
        protocol.CGDeamonReq msg = obj as protocol.CGDeamonReq;
        {
            uint value = msg.state;
            if (value != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Reads state from field 1; a repeated field 1 leaves the last value.
    /// </summary>
    protected static object ReadCGDeamonReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        protocol.CGDeamonReq created = new protocol.CGDeamonReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGDeamonReq).state = reader.ReadUInt32();
                    continue;
                default:
                    if (obj == null)
                    {
                        protocol.CGDeamonReq created = new protocol.CGDeamonReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj as protocol.CGDeamonReq);
                    continue;
            }
        }
        if (obj == null)
        {
            protocol.CGDeamonReq created = new protocol.CGDeamonReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// role_id is the only known field, varint field 1, omitted at 0.
    /// </summary>
    protected static void WriteCGDelEnemyReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGDelEnemyReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGDelEnemyReq), obj.GetType());
        }
        protocol.CGDelEnemyReq msg = obj as protocol.CGDelEnemyReq;
        {
            uint value = msg.role_id;
            if (value != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Reads role_id from field 1; unknown numbers are kept for rewriting.
    /// </summary>
    protected static object ReadCGDelEnemyReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        protocol.CGDelEnemyReq created = new protocol.CGDelEnemyReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGDelEnemyReq).role_id = reader.ReadUInt32();
                    continue;
                default:
                    if (obj == null)
                    {
                        protocol.CGDelEnemyReq created = new protocol.CGDelEnemyReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj as protocol.CGDelEnemyReq);
                    continue;
            }
        }
        if (obj == null)
        {
            protocol.CGDelEnemyReq created = new protocol.CGDelEnemyReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// id is written as varint field 1 when non-zero.
    /// </summary>
    protected static void WriteCGDelGameSettingReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGDelGameSettingReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGDelGameSettingReq), obj.GetType());
        }
        protocol.CGDelGameSettingReq msg = obj as protocol.CGDelGameSettingReq;
        {
            uint value = msg.id;
            if (value != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Reads id from field 1 into obj or a new CGDelGameSettingReq.
    /// </summary>
    protected static object ReadCGDelGameSettingReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        protocol.CGDelGameSettingReq created = new protocol.CGDelGameSettingReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGDelGameSettingReq).id = reader.ReadUInt32();
                    continue;
                default:
                    if (obj == null)
                    {
                        protocol.CGDelGameSettingReq created = new protocol.CGDelGameSettingReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj as protocol.CGDelGameSettingReq);
                    continue;
            }
        }
        if (obj == null)
        {
            protocol.CGDelGameSettingReq created = new protocol.CGDelGameSettingReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// role_id goes out as varint field 1, skipped when 0.
    /// </summary>
    protected static void WriteCGDespiseReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGDespiseReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGDespiseReq), obj.GetType());
        }
        protocol.CGDespiseReq msg = obj as protocol.CGDespiseReq;
        {
            uint value = msg.role_id;
            if (value != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Reads role_id from field 1; other numbers become extension data.
    /// </summary>
    protected static object ReadCGDespiseReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        protocol.CGDespiseReq created = new protocol.CGDespiseReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGDespiseReq).role_id = reader.ReadUInt32();
                    continue;
                default:
                    if (obj == null)
                    {
                        protocol.CGDespiseReq created = new protocol.CGDespiseReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj as protocol.CGDespiseReq);
                    continue;
            }
        }
        if (obj == null)
        {
            protocol.CGDespiseReq created = new protocol.CGDespiseReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// device_token is written as string field 1, header 0x0A, unless it is null or empty.
    /// </summary>
    protected static void WriteCGDeviceTokenChangeReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGDeviceTokenChangeReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGDeviceTokenChangeReq), obj.GetType());
        }
        protocol.CGDeviceTokenChangeReq msg = obj as protocol.CGDeviceTokenChangeReq;
        {
            string value = msg.device_token;
            if (value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Reads device_token from field 1, assigning it only for a non-null string.
    /// </summary>
    protected static object ReadCGDeviceTokenChangeReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        protocol.CGDeviceTokenChangeReq created = new protocol.CGDeviceTokenChangeReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    {
                        object target = obj;
                        string text = reader.ReadString();
                        // A null result leaves device_token as the instance already holds it.
                        if (text != null)
                        {
                            (target as protocol.CGDeviceTokenChangeReq).device_token = text;
                        }
                    }
                    continue;
                default:
                    if (obj == null)
                    {
                        protocol.CGDeviceTokenChangeReq created = new protocol.CGDeviceTokenChangeReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj as protocol.CGDeviceTokenChangeReq);
                    continue;
            }
        }
        if (obj == null)
        {
            protocol.CGDeviceTokenChangeReq created = new protocol.CGDeviceTokenChangeReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes type as varint field 1 and id as varint field 2, each omitted when 0, then the
    /// retained extension data.
    /// </summary>
    protected static void WriteCGEnterInstanceReq(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.CGEnterInstanceReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGEnterInstanceReq), obj.GetType());
        }
        protocol.CGEnterInstanceReq msg = obj as protocol.CGEnterInstanceReq;
        {
            uint value = msg.type;
            if (value != (uint)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = msg.id;
            if (value != (uint)0)
            {
                // Header (2 << 3) | 0 = 0x10; type 1 and id 3 together encode as 0x08 0x01 0x10
                // 0x03.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Reads type from field 1 and id from field 2 in whatever order they arrive; the bytes 0x10
    /// 0x03 0x08 0x01 give the same result as 0x08 0x01 0x10 0x03.
    /// </summary>
    protected static object ReadCGEnterInstanceReq(object obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        protocol.CGEnterInstanceReq created = new protocol.CGEnterInstanceReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGEnterInstanceReq).type = reader.ReadUInt32();
                    continue;
                case 2:
                    if (obj == null)
                    {
                        protocol.CGEnterInstanceReq created = new protocol.CGEnterInstanceReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as protocol.CGEnterInstanceReq).id = reader.ReadUInt32();
                    continue;
                // Field numbers other than 1 and 2 are kept as extension data and written again by
                // the Write method.
                default:
                    if (obj == null)
                    {
                        protocol.CGEnterInstanceReq created = new protocol.CGEnterInstanceReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj as protocol.CGEnterInstanceReq);
                    continue;
            }
        }
        // No field header was read, so a new CGEnterInstanceReq is returned with type and id as
        // its constructor leaves them.
        if (obj == null)
        {
            protocol.CGEnterInstanceReq created = new protocol.CGEnterInstanceReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
}
