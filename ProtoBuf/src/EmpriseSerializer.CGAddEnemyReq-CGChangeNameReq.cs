/*
 * Encodes and decodes a series of client request messages in the protocol buffers wire format,
 * with one static writer and one static reader for each message type. The pairs use matching field
 * numbers. Each writer checks the exact runtime type, writes nonzero unsigned integers as varints
 * and non-empty strings as length-delimited fields in ascending field order, and then writes any
 * unknown fields stored on the instance. Each reader loops over field headers until the reader
 * reports zero, assigns the fields it knows, and hands every other field to the instance's
 * extension store. Readers create and register the instance only when needed, so an empty payload
 * still yields an object. The methods share no state beyond the writer or reader passed in.
 */
using System;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;
using protocol;

public sealed partial class EmpriseSerializer : TypeModel
{

    /// <summary>
    /// Writes a CGAddEnemyReq as at most one varint field followed by any stored unknown fields.
    /// messageObject must be non-null, because calling GetType on null throws before any byte is
    /// written.
    /// </summary>
    protected static void WriteCGAddEnemyReq(object messageObject, ProtoWriter writer)
    {
        // Compares exact types rather than using "is". An instance of a derived type therefore
        // also fails this test and goes to ThrowUnexpectedSubtype instead of being written with
        // only the base fields.
        if (messageObject.GetType() != typeof(CGAddEnemyReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGAddEnemyReq), messageObject.GetType());
        }
        // After the exact-type check this cast refers to the same instance, and every property
        // read below goes through this typed reference.
        CGAddEnemyReq messageStronglyTyped = messageObject as CGAddEnemyReq;
        uint field_role_id = messageStronglyTyped.role_id;
        // A zero role_id produces no bytes at all. Decoding then leaves role_id as a new
        // CGAddEnemyReq has it, so zero round-trips only when that starting value is zero.
        if (field_role_id != 0)
        {
            // Worked example: role_id 300 produces the header byte 0x08, which is (1 << 3) | 0 for
            // field 1 with the varint wire type, followed by the varint bytes 0xAC 0x02. That is
            // three bytes in all.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_role_id, writer);
        }
        else 
        {
        }
        // Writes again any fields that an earlier read stored through reader.AppendExtensionData.
        // They go after the known fields, so unknown data that was received is passed on when the
        // same instance is written again.
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Reads a CGAddEnemyReq, merging into messageObject when one is supplied and creating a new
    /// instance otherwise. Fields may arrive in any order, and if field 1 appears twice, the last
    /// value read is kept.
    /// </summary>
    protected static object ReadCGAddEnemyReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        // ReadFieldHeader returns the next field number and returns zero at the end of the
        // message, which ends the loop. Each branch below must consume its field's payload before
        // the next call, or the next header would be read from the middle of a value.
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            // Any field number other than 1 skips this if and falls to the extension-data step
            // below. Field 1 is handled in the else branch and leaves through continue.
            if (field_num != 1)
            {
            }
            else
            {
                // The instance is built only once a field actually arrives. NoteObject registers
                // it with the reader right after construction and before any field is assigned, so
                // the reader's object tracking sees it from the start.
                if (messageObject == null)
                {
                    CGAddEnemyReq newMessgeObject = new CGAddEnemyReq();
                    ProtoReader.NoteObject(newMessgeObject, reader);
                    messageObject = newMessgeObject;
                }
                ((CGAddEnemyReq)messageObject).role_id = reader.ReadUInt32();
                // continue skips the unknown-field handling below, so field 1 is not also stored
                // as extension data.
                continue;
            }
            // Reached only for unrecognised field numbers. An instance is still needed here
            // because the unknown field is kept on it.
            if (messageObject == null)
            {
                CGAddEnemyReq newMessgeObject = new CGAddEnemyReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            // Consumes the unrecognised field's payload and stores it in the instance's extension
            // data, where the AppendExtensionData call in WriteCGAddEnemyReq can write it out
            // again. Without this step the payload would stay unread and the loop would misread
            // the stream.
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        // An empty payload never enters the loop body, so the instance is created here. With the
        // branches above, this guarantees the method never returns null.
        if (messageObject == null)
        {
            CGAddEnemyReq newMessgeObject = new CGAddEnemyReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Writes instance_type as field 1 and id as field 2, both as varints, and omits each one when
    /// it is zero.
    /// </summary>
    protected static void WriteCGAddInstanceMonsterKillCountReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGAddInstanceMonsterKillCountReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGAddInstanceMonsterKillCountReq), messageObject.GetType());
        }
        CGAddInstanceMonsterKillCountReq messageStronglyTyped = messageObject as CGAddInstanceMonsterKillCountReq;
        uint field_instance_type = messageStronglyTyped.instance_type;
        if (field_instance_type != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_instance_type, writer);
        }
        else 
        {
        }
        // Worked example: instance_type 0 and id 5 encode as just 0x10 0x05. Field 1 is absent,
        // and field 2's header is (2 << 3) | 0 = 0x10.
        uint field_id = messageStronglyTyped.id;
        if (field_id != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_id, writer);
        }
        else 
        {
        }
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Reads the two known fields through nested ifs. Field 1 sets instance_type, field 2 sets id,
    /// and each leaves through continue. Every other number reaches the extension-data step after
    /// the nesting.
    /// </summary>
    protected static object ReadCGAddInstanceMonsterKillCountReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (field_num != 1)
            {
                // This inner test runs only for numbers that are not 1, so it separates field 2
                // from unknown fields.
                if (field_num != 2)
                {
                }
                else
                {
                    if (messageObject == null)
                    {
                        CGAddInstanceMonsterKillCountReq newMessgeObject = new CGAddInstanceMonsterKillCountReq();
                        ProtoReader.NoteObject(newMessgeObject, reader);
                        messageObject = newMessgeObject;
                    }
                    ((CGAddInstanceMonsterKillCountReq)messageObject).id = reader.ReadUInt32();
                    continue;
                }
            }
            else
            {
                if (messageObject == null)
                {
                    CGAddInstanceMonsterKillCountReq newMessgeObject = new CGAddInstanceMonsterKillCountReq();
                    ProtoReader.NoteObject(newMessgeObject, reader);
                    messageObject = newMessgeObject;
                }
                ((CGAddInstanceMonsterKillCountReq)messageObject).instance_type = reader.ReadUInt32();
                continue;
            }
            // Only field numbers other than 1 and 2 reach this point.
            if (messageObject == null)
            {
                CGAddInstanceMonsterKillCountReq newMessgeObject = new CGAddInstanceMonsterKillCountReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        // Zero-byte input yields a new instance here, with both properties left as constructed.
        if (messageObject == null)
        {
            CGAddInstanceMonsterKillCountReq newMessgeObject = new CGAddInstanceMonsterKillCountReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Same layout as the CGAddEnemyReq writer, with index as the single varint field 1.
    /// </summary>
    protected static void WriteCGBloodFightChooseBuffReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGBloodFightChooseBuffReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGBloodFightChooseBuffReq), messageObject.GetType());
        }
        CGBloodFightChooseBuffReq messageStronglyTyped = messageObject as CGBloodFightChooseBuffReq;
        uint field_index = messageStronglyTyped.index;
        // An index of 0 and an absent index look identical on the wire, because neither produces
        // any bytes for field 1.
        if (field_index != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_index, writer);
        }
        else 
        {
        }
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Mirror of the writer. Example: bytes 08 02 set index to 2, while bytes 08 02 08 03 leave
    /// index at 3, because each occurrence overwrites the one before.
    /// </summary>
    protected static object ReadCGBloodFightChooseBuffReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (field_num != 1)
            {
            }
            else
            {
                if (messageObject == null)
                {
                    CGBloodFightChooseBuffReq newMessgeObject = new CGBloodFightChooseBuffReq();
                    ProtoReader.NoteObject(newMessgeObject, reader);
                    messageObject = newMessgeObject;
                }
                ((CGBloodFightChooseBuffReq)messageObject).index = reader.ReadUInt32();
                continue;
            }
            if (messageObject == null)
            {
                CGBloodFightChooseBuffReq newMessgeObject = new CGBloodFightChooseBuffReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            // Unknown fields are kept on the instance so WriteCGBloodFightChooseBuffReq can emit
            // them again.
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        if (messageObject == null)
        {
            CGBloodFightChooseBuffReq newMessgeObject = new CGBloodFightChooseBuffReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Same single-field shape as the buff writer: index is varint field 1 and is omitted when
    /// zero.
    /// </summary>
    protected static void WriteCGBloodFightChooseMonsterReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGBloodFightChooseMonsterReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGBloodFightChooseMonsterReq), messageObject.GetType());
        }
        CGBloodFightChooseMonsterReq messageStronglyTyped = messageObject as CGBloodFightChooseMonsterReq;
        uint field_index = messageStronglyTyped.index;
        if (field_index != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_index, writer);
        }
        else 
        {
        }
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Reads index from field 1 and routes every other field number into extension data.
    /// </summary>
    protected static object ReadCGBloodFightChooseMonsterReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (field_num != 1)
            {
            }
            else
            {
                if (messageObject == null)
                {
                    CGBloodFightChooseMonsterReq newMessgeObject = new CGBloodFightChooseMonsterReq();
                    ProtoReader.NoteObject(newMessgeObject, reader);
                    messageObject = newMessgeObject;
                }
                ((CGBloodFightChooseMonsterReq)messageObject).index = reader.ReadUInt32();
                continue;
            }
            if (messageObject == null)
            {
                CGBloodFightChooseMonsterReq newMessgeObject = new CGBloodFightChooseMonsterReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        if (messageObject == null)
        {
            CGBloodFightChooseMonsterReq newMessgeObject = new CGBloodFightChooseMonsterReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// CGBloodFightChooseTreasureReq has no known fields in this model. Its output is only its
    /// stored extension data, so an instance with none encodes to zero bytes.
    /// </summary>
    protected static void WriteCGBloodFightChooseTreasureReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGBloodFightChooseTreasureReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGBloodFightChooseTreasureReq), messageObject.GetType());
        }
        CGBloodFightChooseTreasureReq messageStronglyTyped = messageObject as CGBloodFightChooseTreasureReq;
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// There is no field dispatch here. Every header, whatever its number, is stored in the
    /// extension data of a lazily created instance.
    /// </summary>
    protected static object ReadCGBloodFightChooseTreasureReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (messageObject == null)
            {
                CGBloodFightChooseTreasureReq newMessgeObject = new CGBloodFightChooseTreasureReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        // Zero-byte input reaches this step directly and gets a new registered instance.
        if (messageObject == null)
        {
            CGBloodFightChooseTreasureReq newMessgeObject = new CGBloodFightChooseTreasureReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Another fieldless message: the writer only type-checks and writes stored extension data.
    /// </summary>
    protected static void WriteCGBloodFightInfoRefreshReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGBloodFightInfoRefreshReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGBloodFightInfoRefreshReq), messageObject.GetType());
        }
        CGBloodFightInfoRefreshReq messageStronglyTyped = messageObject as CGBloodFightInfoRefreshReq;
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Stores every incoming field as extension data, so the fields round-trip through
    /// WriteCGBloodFightInfoRefreshReq unchanged.
    /// </summary>
    protected static object ReadCGBloodFightInfoRefreshReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (messageObject == null)
            {
                CGBloodFightInfoRefreshReq newMessgeObject = new CGBloodFightInfoRefreshReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        if (messageObject == null)
        {
            CGBloodFightInfoRefreshReq newMessgeObject = new CGBloodFightInfoRefreshReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Fieldless writer of the same shape as the refresh request; only extension data reaches the
    /// stream.
    /// </summary>
    protected static void WriteCGBloodFightMopUpReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGBloodFightMopUpReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGBloodFightMopUpReq), messageObject.GetType());
        }
        CGBloodFightMopUpReq messageStronglyTyped = messageObject as CGBloodFightMopUpReq;
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Keeps all received fields as extension data and always returns a non-null instance.
    /// </summary>
    protected static object ReadCGBloodFightMopUpReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (messageObject == null)
            {
                CGBloodFightMopUpReq newMessgeObject = new CGBloodFightMopUpReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        if (messageObject == null)
        {
            CGBloodFightMopUpReq newMessgeObject = new CGBloodFightMopUpReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Fieldless writer: after the exact-type check, only stored extension data is written.
    /// </summary>
    protected static void WriteCGBloodFightResetReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGBloodFightResetReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGBloodFightResetReq), messageObject.GetType());
        }
        CGBloodFightResetReq messageStronglyTyped = messageObject as CGBloodFightResetReq;
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Same lazy creation and extension handling as the other fieldless readers.
    /// </summary>
    protected static object ReadCGBloodFightResetReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (messageObject == null)
            {
                CGBloodFightResetReq newMessgeObject = new CGBloodFightResetReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        if (messageObject == null)
        {
            CGBloodFightResetReq newMessgeObject = new CGBloodFightResetReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Writes type, index and num as varint fields 1, 2 and 3 in that order, skipping any that are
    /// zero.
    /// </summary>
    protected static void WriteCGBuyNpcShopReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGBuyNpcShopReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGBuyNpcShopReq), messageObject.GetType());
        }
        CGBuyNpcShopReq messageStronglyTyped = messageObject as CGBuyNpcShopReq;
        // Worked example: type 2, index 0 and num 10 encode as 08 02 18 0A. Field 2 is absent, and
        // field 3's header is (3 << 3) | 0 = 0x18.
        uint field_type = messageStronglyTyped.type;
        if (field_type != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_type, writer);
        }
        else 
        {
        }
        uint field_index = messageStronglyTyped.index;
        if (field_index != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_index, writer);
        }
        else 
        {
        }
        // This local named field_num holds the value of the num property. It is not a field number
        // like the loop variable in the readers.
        uint field_num = messageStronglyTyped.num;
        if (field_num != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_num, writer);
        }
        else 
        {
        }
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Uses three levels of nested ifs, each of which handles one field number: 1 sets type, 2 sets
    /// index and 3 sets num.
    /// </summary>
    protected static object ReadCGBuyNpcShopReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (field_num != 1)
            {
                if (field_num != 2)
                {
                    // Numbers other than 1, 2 and 3 fall through this empty branch to the
                    // extension-data step.
                    if (field_num != 3)
                    {
                    }
                    else
                    {
                        if (messageObject == null)
                        {
                            CGBuyNpcShopReq newMessgeObject = new CGBuyNpcShopReq();
                            ProtoReader.NoteObject(newMessgeObject, reader);
                            messageObject = newMessgeObject;
                        }
                        ((CGBuyNpcShopReq)messageObject).num = reader.ReadUInt32();
                        continue;
                    }
                }
                else
                {
                    if (messageObject == null)
                    {
                        CGBuyNpcShopReq newMessgeObject = new CGBuyNpcShopReq();
                        ProtoReader.NoteObject(newMessgeObject, reader);
                        messageObject = newMessgeObject;
                    }
                    ((CGBuyNpcShopReq)messageObject).index = reader.ReadUInt32();
                    continue;
                }
            }
            else
            {
                if (messageObject == null)
                {
                    CGBuyNpcShopReq newMessgeObject = new CGBuyNpcShopReq();
                    ProtoReader.NoteObject(newMessgeObject, reader);
                    messageObject = newMessgeObject;
                }
                ((CGBuyNpcShopReq)messageObject).type = reader.ReadUInt32();
                continue;
            }
            // Reached only for unknown field numbers. Their payloads are kept rather than
            // discarded.
            if (messageObject == null)
            {
                CGBuyNpcShopReq newMessgeObject = new CGBuyNpcShopReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        if (messageObject == null)
        {
            CGBuyNpcShopReq newMessgeObject = new CGBuyNpcShopReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Writes order_id as varint field 1 and num as varint field 2, omitting zeros.
    /// </summary>
    protected static void WriteCGBuyReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGBuyReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGBuyReq), messageObject.GetType());
        }
        CGBuyReq messageStronglyTyped = messageObject as CGBuyReq;
        uint field_order_id = messageStronglyTyped.order_id;
        if (field_order_id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_order_id, writer);
        }
        else 
        {
        }
        // Worked example: order_id 7 and num 1 encode as 08 07 10 01, which is four bytes.
        uint field_num = messageStronglyTyped.num;
        if (field_num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_num, writer);
        }
        else 
        {
        }
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Field 1 sets order_id and field 2 sets num. Anything else is stored as extension data, and
    /// later occurrences overwrite earlier ones.
    /// </summary>
    protected static object ReadCGBuyReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (field_num != 1)
            {
                if (field_num != 2)
                {
                }
                else
                {
                    if (messageObject == null)
                    {
                        CGBuyReq newMessgeObject = new CGBuyReq();
                        ProtoReader.NoteObject(newMessgeObject, reader);
                        messageObject = newMessgeObject;
                    }
                    ((CGBuyReq)messageObject).num = reader.ReadUInt32();
                    continue;
                }
            }
            else
            {
                if (messageObject == null)
                {
                    CGBuyReq newMessgeObject = new CGBuyReq();
                    ProtoReader.NoteObject(newMessgeObject, reader);
                    messageObject = newMessgeObject;
                }
                ((CGBuyReq)messageObject).order_id = reader.ReadUInt32();
                continue;
            }
            if (messageObject == null)
            {
                CGBuyReq newMessgeObject = new CGBuyReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        if (messageObject == null)
        {
            CGBuyReq newMessgeObject = new CGBuyReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Writes the warrior value as varint field 1, omitted when zero, followed by any stored
    /// unknown fields.
    /// </summary>
    protected static void WriteCGCancleWarriorDevelopReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGCancleWarriorDevelopReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGCancleWarriorDevelopReq), messageObject.GetType());
        }
        CGCancleWarriorDevelopReq messageStronglyTyped = messageObject as CGCancleWarriorDevelopReq;
        uint field_warrior = messageStronglyTyped.warrior;
        if (field_warrior != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_warrior, writer);
        }
        else 
        {
        }
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Reads warrior from field 1. All other fields go to extension data.
    /// </summary>
    protected static object ReadCGCancleWarriorDevelopReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (field_num != 1)
            {
            }
            else
            {
                if (messageObject == null)
                {
                    CGCancleWarriorDevelopReq newMessgeObject = new CGCancleWarriorDevelopReq();
                    ProtoReader.NoteObject(newMessgeObject, reader);
                    messageObject = newMessgeObject;
                }
                ((CGCancleWarriorDevelopReq)messageObject).warrior = reader.ReadUInt32();
                continue;
            }
            if (messageObject == null)
            {
                CGCancleWarriorDevelopReq newMessgeObject = new CGCancleWarriorDevelopReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        if (messageObject == null)
        {
            CGCancleWarriorDevelopReq newMessgeObject = new CGCancleWarriorDevelopReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Writes index as field 1 and warrior_template_id as field 2, both as unsigned varints.
    /// </summary>
    protected static void WriteCGChangeAcupointReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGChangeAcupointReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGChangeAcupointReq), messageObject.GetType());
        }
        CGChangeAcupointReq messageStronglyTyped = messageObject as CGChangeAcupointReq;
        uint field_index = messageStronglyTyped.index;
        if (field_index != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_index, writer);
        }
        else 
        {
        }
        // Worked example: index 1 and warrior_template_id 0 encode as 08 01. The template id is
        // absent.
        uint field_warrior_template_id = messageStronglyTyped.warrior_template_id;
        if (field_warrior_template_id != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_warrior_template_id, writer);
        }
        else 
        {
        }
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// The inner branch assigns warrior_template_id for field 2 and the outer else assigns index
    /// for field 1. Other numbers become extension data.
    /// </summary>
    protected static object ReadCGChangeAcupointReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (field_num != 1)
            {
                if (field_num != 2)
                {
                }
                else
                {
                    if (messageObject == null)
                    {
                        CGChangeAcupointReq newMessgeObject = new CGChangeAcupointReq();
                        ProtoReader.NoteObject(newMessgeObject, reader);
                        messageObject = newMessgeObject;
                    }
                    ((CGChangeAcupointReq)messageObject).warrior_template_id = reader.ReadUInt32();
                    continue;
                }
            }
            else
            {
                if (messageObject == null)
                {
                    CGChangeAcupointReq newMessgeObject = new CGChangeAcupointReq();
                    ProtoReader.NoteObject(newMessgeObject, reader);
                    messageObject = newMessgeObject;
                }
                ((CGChangeAcupointReq)messageObject).index = reader.ReadUInt32();
                continue;
            }
            if (messageObject == null)
            {
                CGChangeAcupointReq newMessgeObject = new CGChangeAcupointReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        if (messageObject == null)
        {
            CGChangeAcupointReq newMessgeObject = new CGChangeAcupointReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Writes icon_url as a length-delimited string in field 1, which ProtoWriter.WriteString
    /// encodes as a length prefix followed by UTF-8 bytes.
    /// </summary>
    protected static void WriteCGChangeIconReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGChangeIconReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGChangeIconReq), messageObject.GetType());
        }
        CGChangeIconReq messageStronglyTyped = messageObject as CGChangeIconReq;
        string field_icon_url = messageStronglyTyped.icon_url;
        // Null and empty strings are both skipped, so a reader cannot tell them apart and leaves
        // icon_url as constructed in either case.
        if (field_icon_url != null && field_icon_url != "")
        {
            // Worked example: icon_url "ab" encodes as 0A 02 61 62. The header is (1 << 3) | 2 =
            // 0x0A, then the length 2, then the two UTF-8 bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(field_icon_url, writer);
        }
        else 
        {
        }
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Reads icon_url from field 1 as a string. Other fields are kept as extension data.
    /// </summary>
    protected static object ReadCGChangeIconReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (field_num != 1)
            {
            }
            else
            {
                if (messageObject == null)
                {
                    CGChangeIconReq newMessgeObject = new CGChangeIconReq();
                    ProtoReader.NoteObject(newMessgeObject, reader);
                    messageObject = newMessgeObject;
                }
                // newValue is the same instance as messageObject, and oldValue holds the string
                // just read, which becomes the new icon_url.
                object newValue = (object)messageObject;
                string oldValue = reader.ReadString();
                // A null result leaves icon_url unchanged. An explicit empty string on the wire
                // (0A 00) sets icon_url to "".
                if (oldValue != null)
                {
                    ((CGChangeIconReq)newValue).icon_url = oldValue;
                }
                else
                {
                }
                continue;
            }
            if (messageObject == null)
            {
                CGChangeIconReq newMessgeObject = new CGChangeIconReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        if (messageObject == null)
        {
            CGChangeIconReq newMessgeObject = new CGChangeIconReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Fieldless writer: only the type check and stored extension data.
    /// </summary>
    protected static void WriteCGChangeIconStatusReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGChangeIconStatusReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGChangeIconStatusReq), messageObject.GetType());
        }
        CGChangeIconStatusReq messageStronglyTyped = messageObject as CGChangeIconStatusReq;
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Stores every field as extension data and returns a non-null instance even for zero-byte
    /// input.
    /// </summary>
    protected static object ReadCGChangeIconStatusReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (messageObject == null)
            {
                CGChangeIconStatusReq newMessgeObject = new CGChangeIconStatusReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        if (messageObject == null)
        {
            CGChangeIconStatusReq newMessgeObject = new CGChangeIconStatusReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Writes map, x, y and map_param as varint fields 1 to 4. Each is a uint and is omitted when
    /// zero.
    /// </summary>
    protected static void WriteCGChangeMapReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGChangeMapReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGChangeMapReq), messageObject.GetType());
        }
        CGChangeMapReq messageStronglyTyped = messageObject as CGChangeMapReq;
        uint field_map = messageStronglyTyped.map;
        // Worked example: map 3, x 10, y 0 and map_param 0 encode as 08 03 10 0A. The zero y and
        // map_param produce no bytes.
        if (field_map != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_map, writer);
        }
        else 
        {
        }
        // Because x and y are uint, neither can carry a negative value. A zero coordinate produces
        // no bytes, just like an absent field.
        uint field_x = messageStronglyTyped.x;
        if (field_x != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_x, writer);
        }
        else 
        {
        }
        uint field_y = messageStronglyTyped.y;
        if (field_y != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_y, writer);
        }
        else 
        {
        }
        uint field_map_param = messageStronglyTyped.map_param;
        if (field_map_param != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(field_map_param, writer);
        }
        else 
        {
        }
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Uses four levels of nested ifs: 1 sets map, 2 sets x, 3 sets y and 4 sets map_param, each
    /// leaving through continue.
    /// </summary>
    protected static object ReadCGChangeMapReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (field_num != 1)
            {
                if (field_num != 2)
                {
                    if (field_num != 3)
                    {
                        // Only numbers outside 1 to 4 reach this empty branch and go on to
                        // extension data.
                        if (field_num != 4)
                        {
                        }
                        else
                        {
                            if (messageObject == null)
                            {
                                CGChangeMapReq newMessgeObject = new CGChangeMapReq();
                                ProtoReader.NoteObject(newMessgeObject, reader);
                                messageObject = newMessgeObject;
                            }
                            ((CGChangeMapReq)messageObject).map_param = reader.ReadUInt32();
                            continue;
                        }
                    }
                    else
                    {
                        if (messageObject == null)
                        {
                            CGChangeMapReq newMessgeObject = new CGChangeMapReq();
                            ProtoReader.NoteObject(newMessgeObject, reader);
                            messageObject = newMessgeObject;
                        }
                        ((CGChangeMapReq)messageObject).y = reader.ReadUInt32();
                        continue;
                    }
                }
                else
                {
                    if (messageObject == null)
                    {
                        CGChangeMapReq newMessgeObject = new CGChangeMapReq();
                        ProtoReader.NoteObject(newMessgeObject, reader);
                        messageObject = newMessgeObject;
                    }
                    ((CGChangeMapReq)messageObject).x = reader.ReadUInt32();
                    continue;
                }
            }
            else
            {
                if (messageObject == null)
                {
                    CGChangeMapReq newMessgeObject = new CGChangeMapReq();
                    ProtoReader.NoteObject(newMessgeObject, reader);
                    messageObject = newMessgeObject;
                }
                ((CGChangeMapReq)messageObject).map = reader.ReadUInt32();
                continue;
            }
            // Unknown fields still need an instance, since they are stored on it.
            if (messageObject == null)
            {
                CGChangeMapReq newMessgeObject = new CGChangeMapReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        if (messageObject == null)
        {
            CGChangeMapReq newMessgeObject = new CGChangeMapReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

    /// <summary>
    /// Writes name as a length-delimited string in field 1, skipping null and empty values like the
    /// icon writer does.
    /// </summary>
    protected static void WriteCGChangeNameReq(object messageObject, ProtoWriter writer)
    {
        if (messageObject.GetType() != typeof(CGChangeNameReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CGChangeNameReq), messageObject.GetType());
        }
        CGChangeNameReq messageStronglyTyped = messageObject as CGChangeNameReq;
        string field_name = messageStronglyTyped.name;
        // Worked example: name "abc" encodes as 0A 03 61 62 63, which is the header, the length 3
        // and three UTF-8 bytes.
        if (field_name != null && field_name != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(field_name, writer);
        }
        else 
        {
        }
        ProtoWriter.AppendExtensionData(messageStronglyTyped, writer);
    }

    /// <summary>
    /// Reads name from field 1 as a string. All other field numbers become extension data.
    /// </summary>
    protected static object ReadCGChangeNameReq(object messageObject, ProtoReader reader)
    {
        int field_num = 0;
        while ((field_num = reader.ReadFieldHeader()) > 0)
        {
            if (field_num != 1)
            {
            }
            else
            {
                if (messageObject == null)
                {
                    CGChangeNameReq newMessgeObject = new CGChangeNameReq();
                    ProtoReader.NoteObject(newMessgeObject, reader);
                    messageObject = newMessgeObject;
                }
                // newValue aliases messageObject, and oldValue is the freshly read string that is
                // assigned to name.
                object newValue = (object)messageObject;
                string oldValue = reader.ReadString();
                // A null string leaves name as it was. An encoded empty string sets name to "".
                if (oldValue != null)
                {
                    ((CGChangeNameReq)newValue).name = oldValue;
                }
                else
                {
                }
                continue;
            }
            if (messageObject == null)
            {
                CGChangeNameReq newMessgeObject = new CGChangeNameReq();
                ProtoReader.NoteObject(newMessgeObject, reader);
                messageObject = newMessgeObject;
            }
            reader.AppendExtensionData((IExtensible)messageObject);
        }
        // An empty payload, including one from a name that was written as null or "", produces a
        // new instance here.
        if (messageObject == null)
        {
            CGChangeNameReq newMessgeObject = new CGChangeNameReq();
            ProtoReader.NoteObject(newMessgeObject, reader);
            messageObject = newMessgeObject;
        }
        return messageObject;
    }

}
