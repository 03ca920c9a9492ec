/*
 * Serializes and deserializes a set of protocol message types for this protobuf-net TypeModel,
 * with one Write and one Read method per type. Each Write method checks the exact runtime type and
 * emits only non-default fields, tagged with their field numbers and wire types. Nested messages
 * go to the matching WritePB helper inside a length-delimited block, and stored unknown fields are
 * appended last. Each Read method loops over field headers until ReadFieldHeader returns 0,
 * creates and registers the target object lazily, sends known numbers to typed reads or ReadPB
 * helpers, and keeps unknown numbers as extension data. A type's writer and reader must agree on
 * every field number and wire type, so a change to one side needs the same change on the other.
 */
using System;

using System.Collections.Generic;

using ProtoBuf;

using ProtoBuf.Meta;



public sealed partial class EmpriseSerializer : TypeModel

{

    /// <summary>
    /// Writes a protocol.GCGetActivityInfoAck into b, which must already sit inside the enclosing
    /// message or top-level stream; the only known member is the nested info message at field 1.
    /// </summary>
    protected static void WriteGCGetActivityInfoAck(object a, ProtoWriter b)
    {
        // The comparison is exact, not an is-check, so a derived instance goes to
        // ThrowUnexpectedSubtype instead of being written with only the base fields.
        if (a.GetType() != typeof(protocol.GCGetActivityInfoAck))
        {
            ThrowUnexpectedSubtype(typeof(protocol.GCGetActivityInfoAck), a.GetType());
        }

        {protocol.GCGetActivityInfoAck c = a as protocol.GCGetActivityInfoAck;
            // A null info writes nothing, so the reader never sees field 1 and leaves info as it
            // was.
            if (c.info != null)
            {
                // info
                {
                    // WireType.String marks a length-delimited payload; the tag byte is (1 << 3) |
                    // 2 = 0x0A, followed by the length and then the nested bytes.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                    // StartSubItem opens the length-delimited block and returns a token that must
                    // be passed to the matching EndSubItem; pairing them out of order breaks the
                    // length prefixes.
                    SubItemToken d = ProtoWriter.StartSubItem(c.info, b);
                    // The nested writer appends info's fields into the same b, between the start
                    // and the end of the sub-item.
                    WritePBActivityInfoUnitDB(c.info, b);
                    ProtoWriter.EndSubItem(d, b);
                }
            }
            // Runs after all known fields and re-emits bytes an earlier read kept as extension
            // data, so unknown field numbers survive a read-then-write round trip.
            ProtoWriter.AppendExtensionData(c, b);
        }
    }

    /// <summary>
    /// a is either an existing instance to merge into or null; the method always returns the
    /// instance to use, and never returns null.
    /// </summary>
    protected static object ReadGCGetActivityInfoAck(object a, ProtoReader b)
    {
        {int fieldNumber;
        // ReadFieldHeader yields the next field number, or 0 when the current message or sub-item
        // is exhausted, which ends the loop.
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                // Any field number this type does not know lands here; the object is created first
                // because the unknown bytes have to be attached to an instance.
                default:
                    {
                        if (a == null)
                        {
                            protocol.GCGetActivityInfoAck object1 = new protocol.GCGetActivityInfoAck();
                            // NoteObject registers the fresh instance with the reader before any
                            // of its fields are filled, so the reader's object tracking sees it as
                            // the current object.
                            ProtoReader.NoteObject(object1, b);
                            a = object1;
                        }
                        // Stores the raw bytes of the unknown field on the object; the cast relies
                        // on the protocol type implementing IExtensible and throws if it does not.
                        b.AppendExtensionData((IExtensible)a);
                        break;
                    }
                // Every case creates the instance the same way as default does, so whichever field
                // comes first in the stream, the object exists before it is written to.
                case 1:
                {
                    if (a == null)
                    {
                        protocol.GCGetActivityInfoAck object1 = new protocol.GCGetActivityInfoAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // info
                    {
                        // The current info, possibly null, goes to the nested reader, so a second
                        // field 1 in the stream merges into the same object instead of starting a
                        // new one.
                        object oldValue1 = ((protocol.GCGetActivityInfoAck)a).info;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so inside the nested read ReadFieldHeader returns 0 at the end of
                        // info rather than at the end of this message.
                        SubItemToken num1 = ProtoReader.StartSubItem(b);
                        object newValue1 = ReadPBActivityInfoUnitDB((object)oldValue1, b);
                        ProtoReader.EndSubItem(num1, b);
                        // Only a non-null result is assigned, so a null from the nested reader
                        // keeps the previous info.
                        if (newValue1 != null)
                        {
                            data.PBActivityInfoUnitDB object1;
                            ((protocol.GCGetActivityInfoAck)a).info = object1 = (data.PBActivityInfoUnitDB)newValue1;
                        }
                    }
                    break;
                }
            }
        }
        // With a zero-length body the loop never runs; this branch still returns a fresh,
        // registered instance instead of null.
        if (a == null)
        {
            protocol.GCGetActivityInfoAck object1 = new protocol.GCGetActivityInfoAck();
            ProtoReader.NoteObject(object1, b);
            a = object1;
        }
        return a;}
    }

    /// <summary>
    /// Writes a bill-status message: err_code as a varint at field 1 and billno as a string at
    /// field 2.
    /// </summary>
    protected static void WriteGCGetAppStoreBillStatusAck(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.GCGetAppStoreBillStatusAck))
        {
            ThrowUnexpectedSubtype(typeof(protocol.GCGetAppStoreBillStatusAck), a.GetType());
        }

        {protocol.GCGetAppStoreBillStatusAck c = a as protocol.GCGetAppStoreBillStatusAck;
            // A zero err_code is treated as the default and omitted, so on the wire a zero and an
            // absent field look the same.
            if (c.err_code != default(uint))
            {
                // err_code
                {
                    // Variant encodes the uint as a base-128 varint: err_code 5 becomes tag 0x08
                    // then 0x05, and 300 becomes 0x08, 0xAC, 0x02.
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c.err_code, b);
                }
            }
            // Null and the empty string are both skipped, so a reader never receives field 2 for
            // an empty billno.
            if (c.billno != null && c.billno != "")
            {
                // billno
                {
                    // The tag for field 2, length-delimited, is (2 << 3) | 2 = 0x12; WriteString
                    // then writes the UTF-8 byte length followed by the bytes.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    ProtoWriter.WriteString(c.billno, b);
                }
            }
            ProtoWriter.AppendExtensionData(c, b);
        }
    }

    /// <summary>
    /// Same merge-or-create pattern as the reader above, with a varint case and a string case.
    /// </summary>
    protected static object ReadGCGetAppStoreBillStatusAck(object a, ProtoReader b)
    {
        {int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                default:
                    {
                        if (a == null)
                        {
                            protocol.GCGetAppStoreBillStatusAck object1 = new protocol.GCGetAppStoreBillStatusAck();
                            ProtoReader.NoteObject(object1, b);
                            a = object1;
                        }
                        b.AppendExtensionData((IExtensible)a);
                        break;
                    }
                // A repeated field 1 overwrites err_code, so the last value in the stream wins.
                case 1:
                {
                    if (a == null)
                    {
                        protocol.GCGetAppStoreBillStatusAck object1 = new protocol.GCGetAppStoreBillStatusAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // err_code
                    ((protocol.GCGetAppStoreBillStatusAck)a).err_code = b.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (a == null)
                    {
                        protocol.GCGetAppStoreBillStatusAck object1 = new protocol.GCGetAppStoreBillStatusAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    {
                        // billno
                        string newValue1 = b.ReadString();
                        // The assignment only happens for a non-null read; a zero-length field 2
                        // yields an empty string, so billno becomes "" in that case.
                        if (newValue1 != null)
                        {
                            System.String object1;
                            ((protocol.GCGetAppStoreBillStatusAck)a).billno = object1 = (System.String)newValue1;
                        }
                    }
                    break;
                }
            }
        }
        if (a == null)
        {
            protocol.GCGetAppStoreBillStatusAck object1 = new protocol.GCGetAppStoreBillStatusAck();
            ProtoReader.NoteObject(object1, b);
            a = object1;
        }
        return a;}
    }

    /// <summary>
    /// Writes type as a varint at field 1 and rank as a repeated sequence of nested
    /// PBBloodFightRankItem messages at field 2.
    /// </summary>
    protected static void WriteGCGetBloodFightRankAck(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.GCGetBloodFightRankAck))
        {
            ThrowUnexpectedSubtype(typeof(protocol.GCGetBloodFightRankAck), a.GetType());
        }

        {protocol.GCGetBloodFightRankAck c = a as protocol.GCGetBloodFightRankAck;
            if (c.type != default(uint))
            {
                // type
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c.type, b);
                }
            }
            // A null rank writes nothing, and so does an empty one because the loop has no items,
            // so a reader cannot tell the two apart.
            if (c.rank != null)
            {
                // rank
                {
                    List<data.PBBloodFightRankItem> list1 = (List<data.PBBloodFightRankItem>)c.rank;
                    // Each element is its own field 2 record with its own tag and length prefix,
                    // not one packed block; three items produce three 0x12-tagged records in list
                    // order.
                    foreach (data.PBBloodFightRankItem item1 in list1)
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                        // Each element gets its own sub-item token, closed before the next element
                        // starts, so each length prefix covers exactly one item.
                        SubItemToken token1 = ProtoWriter.StartSubItem(item1, b);
                        WritePBBloodFightRankItem(item1, b);
                        ProtoWriter.EndSubItem(token1, b);
                    }
                }
            }
            ProtoWriter.AppendExtensionData(c, b);
        }
    }

    /// <summary>
    /// Reads type and the repeated rank items, sending unknown fields to extension data as the
    /// other readers do.
    /// </summary>
    protected static object ReadGCGetBloodFightRankAck(object a, ProtoReader b)
    {
        {int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                default:
                    {
                        if (a == null)
                        {
                            protocol.GCGetBloodFightRankAck object1 = new protocol.GCGetBloodFightRankAck();
                            ProtoReader.NoteObject(object1, b);
                            a = object1;
                        }
                        b.AppendExtensionData((IExtensible)a);
                        break;
                    }
                case 1:
                {
                    if (a == null)
                    {
                        protocol.GCGetBloodFightRankAck object1 = new protocol.GCGetBloodFightRankAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // type
                    ((protocol.GCGetBloodFightRankAck)a).type = b.ReadUInt32();
                    break;
                }
                // By the time this case runs, the outer loop has already consumed the first field
                // 2 header; the do-while below then reads that record and any that follow directly
                // after it.
                case 2:
                {
                    if (a == null)
                    {
                        protocol.GCGetBloodFightRankAck object1 = new protocol.GCGetBloodFightRankAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // rank
                    {
                        System.Collections.Generic.List<data.PBBloodFightRankItem>
                        oldValue1 = ((protocol.GCGetBloodFightRankAck)a).rank;
                        // When rank is null, oldValue1 gets a new list so the Add calls below
                        // always have a target.
                        if (oldValue1 == null)
                            oldValue1 = new System.Collections.Generic.List<data.PBBloodFightRankItem>();

                        {
                            // b.FieldNumber is the number just read, here 2, and it is what
                            // TryReadFieldHeader compares each following header against.
                            int num1 = b.FieldNumber;
                            // TryReadFieldHeader consumes the next header only if it has the same
                            // number; otherwise it leaves it for the outer ReadFieldHeader, so a
                            // following field 1 still reaches case 1.
                            do
                            {
                                System.Collections.Generic.List<data.PBBloodFightRankItem>
                                object1 = oldValue1;
                                SubItemToken num2 = ProtoReader.StartSubItem(b);
                                // Each item starts from null, so every record builds a new
                                // PBBloodFightRankItem rather than merging into an earlier one.
                                data.PBBloodFightRankItem object2 = (data.PBBloodFightRankItem)ReadPBBloodFightRankItem((object)null, b);
                                ProtoReader.EndSubItem(num2, b);

                                // Items are appended, so entries already in the list stay in place
                                // and new ones follow in stream order; a field 2 run that appears
                                // later in the stream is also appended.
                                object1.Add(object2);
                            } while (b.TryReadFieldHeader(num1));
                        }
                    }
                    break;
                }
            }
        }
        if (a == null)
        {
            protocol.GCGetBloodFightRankAck object1 = new protocol.GCGetBloodFightRankAck();
            ProtoReader.NoteObject(object1, b);
            a = object1;
        }
        return a;}
    }

    /// <summary>
    /// Writes err_code at field 1 and the nested reward message at field 2.
    /// </summary>
    protected static void WriteGCGetCdKeyGiftAck(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.GCGetCdKeyGiftAck))
        {
            ThrowUnexpectedSubtype(typeof(protocol.GCGetCdKeyGiftAck), a.GetType());
        }

        {protocol.GCGetCdKeyGiftAck c = a as protocol.GCGetCdKeyGiftAck;
            if (c.err_code != default(uint))
            {
                // err_code
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c.err_code, b);
                }
            }
            // A null reward is skipped entirely, so no empty sub-message is written for it.
            if (c.reward != null)
            {
                // reward
                {
                    // Field 2 uses the length-delimited tag 0x12, the same tag byte as a string at
                    // field 2; only the member's declared type decides how the bytes are decoded.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    SubItemToken d = ProtoWriter.StartSubItem(c.reward, b);
                    WritePBLootReward(c.reward, b);
                    ProtoWriter.EndSubItem(d, b);
                }
            }
            ProtoWriter.AppendExtensionData(c, b);
        }
    }

    protected static object ReadGCGetCdKeyGiftAck(object a, ProtoReader b)
    {
        {int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                default:
                    {
                        if (a == null)
                        {
                            protocol.GCGetCdKeyGiftAck object1 = new protocol.GCGetCdKeyGiftAck();
                            ProtoReader.NoteObject(object1, b);
                            a = object1;
                        }
                        b.AppendExtensionData((IExtensible)a);
                        break;
                    }
                case 1:
                {
                    if (a == null)
                    {
                        protocol.GCGetCdKeyGiftAck object1 = new protocol.GCGetCdKeyGiftAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // err_code
                    ((protocol.GCGetCdKeyGiftAck)a).err_code = b.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (a == null)
                    {
                        protocol.GCGetCdKeyGiftAck object1 = new protocol.GCGetCdKeyGiftAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // reward
                    {
                        // The existing reward is passed in so a repeated field 2 merges into it,
                        // in the same way info is merged in the first reader.
                        object oldValue1 = ((protocol.GCGetCdKeyGiftAck)a).reward;
                        SubItemToken num1 = ProtoReader.StartSubItem(b);
                        object newValue1 = ReadPBLootReward((object)oldValue1, b);
                        ProtoReader.EndSubItem(num1, b);
                        if (newValue1 != null)
                        {
                            data.PBLootReward object1;
                            ((protocol.GCGetCdKeyGiftAck)a).reward = object1 = (data.PBLootReward)newValue1;
                        }
                    }
                    break;
                }
            }
        }
        if (a == null)
        {
            protocol.GCGetCdKeyGiftAck object1 = new protocol.GCGetCdKeyGiftAck();
            ProtoReader.NoteObject(object1, b);
            a = object1;
        }
        return a;}
    }

    /// <summary>
    /// Uses the same layout as the earlier bill-status writer, err_code at 1 and billno at 2, but
    /// keeps its own exact-type check, so the two message types cannot be swapped at write time.
    /// </summary>
    protected static void WriteGCGetChangyouBillStatusAck(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.GCGetChangyouBillStatusAck))
        {
            ThrowUnexpectedSubtype(typeof(protocol.GCGetChangyouBillStatusAck), a.GetType());
        }

        {protocol.GCGetChangyouBillStatusAck c = a as protocol.GCGetChangyouBillStatusAck;
            if (c.err_code != default(uint))
            {
                // err_code
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c.err_code, b);
                }
            }
            // As before, null and "" both mean no field 2 on the wire.
            if (c.billno != null && c.billno != "")
            {
                // billno
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    ProtoWriter.WriteString(c.billno, b);
                }
            }
            ProtoWriter.AppendExtensionData(c, b);
        }
    }

    /// <summary>
    /// Reads err_code and billno; absent fields leave the members untouched, whether the instance
    /// was passed in or freshly created.
    /// </summary>
    protected static object ReadGCGetChangyouBillStatusAck(object a, ProtoReader b)
    {
        {int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                default:
                    {
                        if (a == null)
                        {
                            protocol.GCGetChangyouBillStatusAck object1 = new protocol.GCGetChangyouBillStatusAck();
                            ProtoReader.NoteObject(object1, b);
                            a = object1;
                        }
                        b.AppendExtensionData((IExtensible)a);
                        break;
                    }
                case 1:
                {
                    if (a == null)
                    {
                        protocol.GCGetChangyouBillStatusAck object1 = new protocol.GCGetChangyouBillStatusAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // err_code
                    ((protocol.GCGetChangyouBillStatusAck)a).err_code = b.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (a == null)
                    {
                        protocol.GCGetChangyouBillStatusAck object1 = new protocol.GCGetChangyouBillStatusAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    {
                        // billno
                        string newValue1 = b.ReadString();
                        if (newValue1 != null)
                        {
                            System.String object1;
                            ((protocol.GCGetChangyouBillStatusAck)a).billno = object1 = (System.String)newValue1;
                        }
                    }
                    break;
                }
            }
        }
        if (a == null)
        {
            protocol.GCGetChangyouBillStatusAck object1 = new protocol.GCGetChangyouBillStatusAck();
            ProtoReader.NoteObject(object1, b);
            a = object1;
        }
        return a;}
    }

    /// <summary>
    /// Writes a single nested PBDailySaleListDB at field 1.
    /// </summary>
    protected static void WriteGCGetDailySaleListAck(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.GCGetDailySaleListAck))
        {
            ThrowUnexpectedSubtype(typeof(protocol.GCGetDailySaleListAck), a.GetType());
        }

        {protocol.GCGetDailySaleListAck c = a as protocol.GCGetDailySaleListAck;
            // The member is one nested message written once, not a repeated field, so no loop is
            // needed.
            if (c.list != null)
            {
                // list
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                    SubItemToken d = ProtoWriter.StartSubItem(c.list, b);
                    WritePBDailySaleListDB(c.list, b);
                    ProtoWriter.EndSubItem(d, b);
                }
            }
            ProtoWriter.AppendExtensionData(c, b);
        }
    }

    protected static object ReadGCGetDailySaleListAck(object a, ProtoReader b)
    {
        {int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                default:
                    {
                        if (a == null)
                        {
                            protocol.GCGetDailySaleListAck object1 = new protocol.GCGetDailySaleListAck();
                            ProtoReader.NoteObject(object1, b);
                            a = object1;
                        }
                        b.AppendExtensionData((IExtensible)a);
                        break;
                    }
                case 1:
                {
                    if (a == null)
                    {
                        protocol.GCGetDailySaleListAck object1 = new protocol.GCGetDailySaleListAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // list
                    {
                        // A repeated field 1 merges into the current list object rather than
                        // replacing it.
                        object oldValue1 = ((protocol.GCGetDailySaleListAck)a).list;
                        SubItemToken num1 = ProtoReader.StartSubItem(b);
                        object newValue1 = ReadPBDailySaleListDB((object)oldValue1, b);
                        ProtoReader.EndSubItem(num1, b);
                        if (newValue1 != null)
                        {
                            data.PBDailySaleListDB object1;
                            ((protocol.GCGetDailySaleListAck)a).list = object1 = (data.PBDailySaleListDB)newValue1;
                        }
                    }
                    break;
                }
            }
        }
        if (a == null)
        {
            protocol.GCGetDailySaleListAck object1 = new protocol.GCGetDailySaleListAck();
            ProtoReader.NoteObject(object1, b);
            a = object1;
        }
        return a;}
    }

    /// <summary>
    /// Writes only err_code at field 1; with err_code 0 and no extension data, the message body is
    /// zero bytes long.
    /// </summary>
    protected static void WriteGCGetDateGiftInfoAck(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.GCGetDateGiftInfoAck))
        {
            ThrowUnexpectedSubtype(typeof(protocol.GCGetDateGiftInfoAck), a.GetType());
        }

        {protocol.GCGetDateGiftInfoAck c = a as protocol.GCGetDateGiftInfoAck;
            if (c.err_code != default(uint))
            {
                // err_code
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c.err_code, b);
                }
            }
            ProtoWriter.AppendExtensionData(c, b);
        }
    }

    /// <summary>
    /// Reading a zero-length body still returns a new registered instance, with err_code left as
    /// constructed.
    /// </summary>
    protected static object ReadGCGetDateGiftInfoAck(object a, ProtoReader b)
    {
        {int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                default:
                    {
                        if (a == null)
                        {
                            protocol.GCGetDateGiftInfoAck object1 = new protocol.GCGetDateGiftInfoAck();
                            ProtoReader.NoteObject(object1, b);
                            a = object1;
                        }
                        b.AppendExtensionData((IExtensible)a);
                        break;
                    }
                case 1:
                {
                    if (a == null)
                    {
                        protocol.GCGetDateGiftInfoAck object1 = new protocol.GCGetDateGiftInfoAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // err_code
                    ((protocol.GCGetDateGiftInfoAck)a).err_code = b.ReadUInt32();
                    break;
                }
            }
        }
        if (a == null)
        {
            protocol.GCGetDateGiftInfoAck object1 = new protocol.GCGetDateGiftInfoAck();
            ProtoReader.NoteObject(object1, b);
            a = object1;
        }
        return a;}
    }

    /// <summary>
    /// Writes only id as a varint at field 1.
    /// </summary>
    protected static void WriteGCGetDateGiftNtf(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.GCGetDateGiftNtf))
        {
            ThrowUnexpectedSubtype(typeof(protocol.GCGetDateGiftNtf), a.GetType());
        }

        {protocol.GCGetDateGiftNtf c = a as protocol.GCGetDateGiftNtf;
            // An id of 0 is omitted, so it cannot be told apart from a missing id on the wire.
            if (c.id != default(uint))
            {
                // id
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c.id, b);
                }
            }
            ProtoWriter.AppendExtensionData(c, b);
        }
    }

    /// <summary>
    /// Reads id; any other field number is kept as extension data and written back by the matching
    /// writer.
    /// </summary>
    protected static object ReadGCGetDateGiftNtf(object a, ProtoReader b)
    {
        {int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                default:
                    {
                        if (a == null)
                        {
                            protocol.GCGetDateGiftNtf object1 = new protocol.GCGetDateGiftNtf();
                            ProtoReader.NoteObject(object1, b);
                            a = object1;
                        }
                        b.AppendExtensionData((IExtensible)a);
                        break;
                    }
                case 1:
                {
                    if (a == null)
                    {
                        protocol.GCGetDateGiftNtf object1 = new protocol.GCGetDateGiftNtf();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // id
                    ((protocol.GCGetDateGiftNtf)a).id = b.ReadUInt32();
                    break;
                }
            }
        }
        if (a == null)
        {
            protocol.GCGetDateGiftNtf object1 = new protocol.GCGetDateGiftNtf();
            ProtoReader.NoteObject(object1, b);
            a = object1;
        }
        return a;}
    }

    /// <summary>
    /// Writes err_code at field 1 and billno at field 2, with the same skipping rules as the other
    /// bill-status writers.
    /// </summary>
    protected static void WriteGCGetGFanBillStatusAck(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.GCGetGFanBillStatusAck))
        {
            ThrowUnexpectedSubtype(typeof(protocol.GCGetGFanBillStatusAck), a.GetType());
        }

        {protocol.GCGetGFanBillStatusAck c = a as protocol.GCGetGFanBillStatusAck;
            if (c.err_code != default(uint))
            {
                // err_code
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c.err_code, b);
                }
            }
            if (c.billno != null && c.billno != "")
            {
                // billno
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    ProtoWriter.WriteString(c.billno, b);
                }
            }
            ProtoWriter.AppendExtensionData(c, b);
        }
    }

    /// <summary>
    /// A repeated field 1 or 2 keeps the last value, since both cases assign directly.
    /// </summary>
    protected static object ReadGCGetGFanBillStatusAck(object a, ProtoReader b)
    {
        {int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                default:
                    {
                        if (a == null)
                        {
                            protocol.GCGetGFanBillStatusAck object1 = new protocol.GCGetGFanBillStatusAck();
                            ProtoReader.NoteObject(object1, b);
                            a = object1;
                        }
                        b.AppendExtensionData((IExtensible)a);
                        break;
                    }
                case 1:
                {
                    if (a == null)
                    {
                        protocol.GCGetGFanBillStatusAck object1 = new protocol.GCGetGFanBillStatusAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // err_code
                    ((protocol.GCGetGFanBillStatusAck)a).err_code = b.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (a == null)
                    {
                        protocol.GCGetGFanBillStatusAck object1 = new protocol.GCGetGFanBillStatusAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    {
                        // billno
                        string newValue1 = b.ReadString();
                        if (newValue1 != null)
                        {
                            System.String object1;
                            ((protocol.GCGetGFanBillStatusAck)a).billno = object1 = (System.String)newValue1;
                        }
                    }
                    break;
                }
            }
        }
        if (a == null)
        {
            protocol.GCGetGFanBillStatusAck object1 = new protocol.GCGetGFanBillStatusAck();
            ProtoReader.NoteObject(object1, b);
            a = object1;
        }
        return a;}
    }

    /// <summary>
    /// Writes err_code at field 1, id at field 2 and the nested loot_reward at field 3.
    /// </summary>
    protected static void WriteGCGetGiftAck(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.GCGetGiftAck))
        {
            ThrowUnexpectedSubtype(typeof(protocol.GCGetGiftAck), a.GetType());
        }

        {protocol.GCGetGiftAck c = a as protocol.GCGetGiftAck;
            if (c.err_code != default(uint))
            {
                // err_code
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c.err_code, b);
                }
            }
            // Like err_code, a zero id is not written.
            if (c.id != default(uint))
            {
                // id
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c.id, b);
                }
            }
            if (c.loot_reward != null)
            {
                // loot_reward
                {
                    // Field 3, length-delimited, has tag (3 << 3) | 2 = 0x1A.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                    SubItemToken d = ProtoWriter.StartSubItem(c.loot_reward, b);
                    WritePBLootReward(c.loot_reward, b);
                    ProtoWriter.EndSubItem(d, b);
                }
            }
            ProtoWriter.AppendExtensionData(c, b);
        }
    }

    /// <summary>
    /// Handles fields 1 to 3; field order in the stream does not matter, because each case assigns
    /// its own member.
    /// </summary>
    protected static object ReadGCGetGiftAck(object a, ProtoReader b)
    {
        {int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                default:
                    {
                        if (a == null)
                        {
                            protocol.GCGetGiftAck object1 = new protocol.GCGetGiftAck();
                            ProtoReader.NoteObject(object1, b);
                            a = object1;
                        }
                        b.AppendExtensionData((IExtensible)a);
                        break;
                    }
                case 1:
                {
                    if (a == null)
                    {
                        protocol.GCGetGiftAck object1 = new protocol.GCGetGiftAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // err_code
                    ((protocol.GCGetGiftAck)a).err_code = b.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (a == null)
                    {
                        protocol.GCGetGiftAck object1 = new protocol.GCGetGiftAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // id
                    ((protocol.GCGetGiftAck)a).id = b.ReadUInt32();
                    break;
                }
                case 3:
                {
                    if (a == null)
                    {
                        protocol.GCGetGiftAck object1 = new protocol.GCGetGiftAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // loot_reward
                    {
                        // The current loot_reward is passed to ReadPBLootReward so that repeated
                        // field 3 records merge into one object.
                        object oldValue1 = ((protocol.GCGetGiftAck)a).loot_reward;
                        SubItemToken num1 = ProtoReader.StartSubItem(b);
                        object newValue1 = ReadPBLootReward((object)oldValue1, b);
                        ProtoReader.EndSubItem(num1, b);
                        if (newValue1 != null)
                        {
                            data.PBLootReward object1;
                            ((protocol.GCGetGiftAck)a).loot_reward = object1 = (data.PBLootReward)newValue1;
                        }
                    }
                    break;
                }
            }
        }
        if (a == null)
        {
            protocol.GCGetGiftAck object1 = new protocol.GCGetGiftAck();
            ProtoReader.NoteObject(object1, b);
            a = object1;
        }
        return a;}
    }

    /// <summary>
    /// Writes err_code at field 1 and loot_reward at field 2; here loot_reward uses field 2, not
    /// field 3 as in the previous writer, because field numbers are set per type.
    /// </summary>
    protected static void WriteGCGetGmMakingUpGiftAck(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.GCGetGmMakingUpGiftAck))
        {
            ThrowUnexpectedSubtype(typeof(protocol.GCGetGmMakingUpGiftAck), a.GetType());
        }

        {protocol.GCGetGmMakingUpGiftAck c = a as protocol.GCGetGmMakingUpGiftAck;
            if (c.err_code != default(uint))
            {
                // err_code
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(c.err_code, b);
                }
            }
            if (c.loot_reward != null)
            {
                // loot_reward
                {
                    // Tag 0x12 here carries a nested PBLootReward; a reader for this type must use
                    // case 2 for it, as the reader below does.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    SubItemToken d = ProtoWriter.StartSubItem(c.loot_reward, b);
                    WritePBLootReward(c.loot_reward, b);
                    ProtoWriter.EndSubItem(d, b);
                }
            }
            ProtoWriter.AppendExtensionData(c, b);
        }
    }

    /// <summary>
    /// Reads err_code and loot_reward and falls back to extension data for every other field
    /// number.
    /// </summary>
    protected static object ReadGCGetGmMakingUpGiftAck(object a, ProtoReader b)
    {
        {int fieldNumber;
        while ((fieldNumber = b.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                default:
                    {
                        if (a == null)
                        {
                            protocol.GCGetGmMakingUpGiftAck object1 = new protocol.GCGetGmMakingUpGiftAck();
                            ProtoReader.NoteObject(object1, b);
                            a = object1;
                        }
                        b.AppendExtensionData((IExtensible)a);
                        break;
                    }
                case 1:
                {
                    if (a == null)
                    {
                        protocol.GCGetGmMakingUpGiftAck object1 = new protocol.GCGetGmMakingUpGiftAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // err_code
                    ((protocol.GCGetGmMakingUpGiftAck)a).err_code = b.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (a == null)
                    {
                        protocol.GCGetGmMakingUpGiftAck object1 = new protocol.GCGetGmMakingUpGiftAck();
                        ProtoReader.NoteObject(object1, b);
                        a = object1;
                    }
                    // loot_reward
                    {
                        // Passing the current loot_reward lets repeated field 2 records merge; the
                        // result replaces it only when non-null.
                        object oldValue1 = ((protocol.GCGetGmMakingUpGiftAck)a).loot_reward;
                        SubItemToken num1 = ProtoReader.StartSubItem(b);
                        object newValue1 = ReadPBLootReward((object)oldValue1, b);
                        ProtoReader.EndSubItem(num1, b);
                        if (newValue1 != null)
                        {
                            data.PBLootReward object1;
                            ((protocol.GCGetGmMakingUpGiftAck)a).loot_reward = object1 = (data.PBLootReward)newValue1;
                        }
                    }
                    break;
                }
            }
        }
        // Ensures the method returns an instance even when the stream held no fields for this
        // message.
        if (a == null)
        {
            protocol.GCGetGmMakingUpGiftAck object1 = new protocol.GCGetGmMakingUpGiftAck();
            ProtoReader.NoteObject(object1, b);
            a = object1;
        }
        return a;}
    }

}
