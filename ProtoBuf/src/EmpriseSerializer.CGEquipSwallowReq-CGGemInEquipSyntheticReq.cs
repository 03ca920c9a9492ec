/*
 * Encodes and decodes a group of request messages in protocol-buffer wire format for a
 * protobuf-net TypeModel, with a static Write and Read method for each message type. Each writer
 * checks the exact runtime type and writes only fields that are non-null or non-zero, each tagged
 * with its field number and wire type. Embedded messages go inside length-prefixed sub-items
 * through the PBUniqueId and PBUIntPair helpers, and any unknown fields kept on the object are
 * appended at the end. Each reader loops over field headers, creates its target only when it first
 * needs one, and stores unrecognized field numbers as extension data. Every reader returns an
 * instance, even for empty input.
 */
using data;
using protocol;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Writes field 1 as one embedded PBUniqueId. It then writes each element of fields 2 and 3 as
    /// its own length-prefixed sub-message with its own header. A null id or a null list writes
    /// nothing for that field.
    /// </summary>
    protected static void WriteCGEquipSwallowReq(object a, ProtoWriter b)
    {
        // The check requires an exact type match, so ThrowUnexpectedSubtype rejects a subclass
        // instance rather than writing it with this layout.
        if (a.GetType() != typeof(CGEquipSwallowReq))
        {
            ThrowUnexpectedSubtype(typeof(CGEquipSwallowReq), a.GetType());
        }
        CGEquipSwallowReq req = a as CGEquipSwallowReq;
        if (req.id != null)
        {
            // Field 1 with WireType.String gives the key byte (1 << 3) | 2 = 0x0A, and a length
            // prefix for the embedded message follows it.
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            // StartSubItem reserves the length prefix and EndSubItem fills it in once the body is
            // written. The same token must come back to EndSubItem, and starts and ends must stay
            // balanced.
            SubItemToken token = ProtoWriter.StartSubItem(req.id, b);
            WritePBUniqueId(req.id, b);
            ProtoWriter.EndSubItem(token, b);
        }
        if (req.swallow_equips != null)
        {
            // Elements are written unpacked: a list of three ids emits three field-2 headers, each
            // followed by its own sub-message. An empty list emits nothing.
            List<PBUniqueId>.Enumerator enumerator = req.swallow_equips.GetEnumerator();
            while (enumerator.MoveNext())
            {
                PBUniqueId current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken token2 = ProtoWriter.StartSubItem(current, b);
                WritePBUniqueId(current, b);
                ProtoWriter.EndSubItem(token2, b);
            }
        }
        if (req.swallow_fragments != null)
        {
            List<PBUIntPair>.Enumerator enumerator2 = req.swallow_fragments.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                PBUIntPair current2 = enumerator2.Current;
                // Field 3 uses key (3 << 3) | 2 = 0x1A. The output order is field 1, then all
                // field-2 entries, then all field-3 entries, then extension data.
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                SubItemToken token3 = ProtoWriter.StartSubItem(current2, b);
                WritePBUIntPair(current2, b);
                ProtoWriter.EndSubItem(token3, b);
            }
        }
        // Unknown fields that were captured on the object when it was read are written again after
        // the known ones, so fields this code does not model survive a round trip.
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Merges into a when the caller passes one; otherwise it creates a CGEquipSwallowReq on the
    /// first header seen. The loop ends when ReadFieldHeader returns 0, which marks the end of the
    /// message or sub-item.
    /// </summary>
    protected static object ReadCGEquipSwallowReq(object a, ProtoReader b)
    {
        int num;
        List<PBUniqueId> swallowEquips;
        int fieldNumber;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // Creation is deferred until a field arrives and repeated in every branch, so
                // whichever field comes first builds the instance. NoteObject registers it with
                // the reader before any child is read.
                if (a == null)
                {
                    CGEquipSwallowReq req = new CGEquipSwallowReq();
                    ProtoReader.NoteObject(req, b);
                    a = req;
                }
                object obj2 = a;
                // The existing id is passed to ReadPBUniqueId, so a second field-1 entry merges
                // into the same object instead of replacing it. The result is stored only when it
                // is non-null.
                PBUniqueId id = ((CGEquipSwallowReq)a).id;
                SubItemToken token = ProtoReader.StartSubItem(b);
                PBUniqueId id2 = (PBUniqueId)ReadPBUniqueId(id, b);
                ProtoReader.EndSubItem(token, b);
                if (id2 != null)
                {
                    ((CGEquipSwallowReq)obj2).id = id2;
                }
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    CGEquipSwallowReq req2 = new CGEquipSwallowReq();
                    ProtoReader.NoteObject(req2, b);
                    a = req2;
                }
                swallowEquips = ((CGEquipSwallowReq)a).swallow_equips;
                if (swallowEquips == null)
                {
                    swallowEquips = new List<PBUniqueId>();
                }
                // TryReadFieldHeader consumes the next header only when it carries the same field
                // number. A run of three field-2 entries is therefore read in this one loop, and
                // the outer loop resumes at the next different field.
                fieldNumber = b.FieldNumber;
                do
                {
                    List<PBUniqueId> list3 = swallowEquips;
                    SubItemToken token2 = ProtoReader.StartSubItem(b);
                    // Each element is read with null passed in, so every entry gets a new
                    // PBUniqueId and entries never merge into one another.
                    PBUniqueId id3 = (PBUniqueId)ReadPBUniqueId(null, b);
                    ProtoReader.EndSubItem(token2, b);
                    list3.Add(id3);
                }
                while (b.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (num == 3)
            {
                if (a == null)
                {
                    CGEquipSwallowReq req3 = new CGEquipSwallowReq();
                    ProtoReader.NoteObject(req3, b);
                    a = req3;
                }
                List<PBUIntPair> swallowFragments = ((CGEquipSwallowReq)a).swallow_fragments;
                if (swallowFragments == null)
                {
                    swallowFragments = new List<PBUIntPair>();
                }
                // Same run-reading pattern as field 2, with each field-3 entry decoded as a new
                // PBUIntPair inside its own sub-item.
                fieldNumber = b.FieldNumber;
                do
                {
                    List<PBUIntPair> list6 = swallowFragments;
                    SubItemToken token3 = ProtoReader.StartSubItem(b);
                    PBUIntPair pair = (PBUIntPair)ReadPBUIntPair(null, b);
                    ProtoReader.EndSubItem(token3, b);
                    list6.Add(pair);
                }
                while (b.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                if (a == null)
                {
                    CGEquipSwallowReq req4 = new CGEquipSwallowReq();
                    ProtoReader.NoteObject(req4, b);
                    a = req4;
                }
                // Any other field number is copied into the object's extension store. The cast
                // requires the type to implement IExtensible and throws InvalidCastException if it
                // does not.
                b.AppendExtensionData((IExtensible)a);
            }
        }
        // Empty input never enters the loop, so this step still creates, registers and returns a
        // new object.
        if (a == null)
        {
            CGEquipSwallowReq req5 = new CGEquipSwallowReq();
            ProtoReader.NoteObject(req5, b);
            a = req5;
        }
        return a;
    }

    /// <summary>
    /// Writes one uint as field 1 with a varint. Zero is skipped, so 0 and an absent field are the
    /// same on the wire. For example, id 300 writes 0x08, then 0xAC 0x02.
    /// </summary>
    protected static void WriteCGExchangeReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGExchangeReq))
        {
            ThrowUnexpectedSubtype(typeof(CGExchangeReq), a.GetType());
        }
        CGExchangeReq req = a as CGExchangeReq;
        if (req.id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(req.id, b);
        }
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Reads field 1 with ReadUInt32. If field 1 appears twice, the later value overwrites the
    /// earlier one, which is protobuf's last-one-wins rule for scalars.
    /// </summary>
    protected static object ReadCGExchangeReq(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    CGExchangeReq req = new CGExchangeReq();
                    ProtoReader.NoteObject(req, b);
                    a = req;
                }
                ((CGExchangeReq)a).id = b.ReadUInt32();
            }
            else
            {
                if (a == null)
                {
                    CGExchangeReq req2 = new CGExchangeReq();
                    ProtoReader.NoteObject(req2, b);
                    a = req2;
                }
                // Unknown fields are kept rather than skipped, so writing the object again
                // reproduces them.
                b.AppendExtensionData((IExtensible)a);
            }
        }
        if (a == null)
        {
            CGExchangeReq req3 = new CGExchangeReq();
            ProtoReader.NoteObject(req3, b);
            a = req3;
        }
        return a;
    }

    /// <summary>
    /// Writes two uint fields as varints, each skipped when zero. For example, id 5 with
    /// choose_type 0 writes only 0x08 0x05.
    /// </summary>
    protected static void WriteCGExpertAdviceGiftReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGExpertAdviceGiftReq))
        {
            ThrowUnexpectedSubtype(typeof(CGExpertAdviceGiftReq), a.GetType());
        }
        CGExpertAdviceGiftReq req = a as CGExpertAdviceGiftReq;
        if (req.id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(req.id, b);
        }
        if (req.choose_type != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(req.choose_type, b);
        }
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Fields may arrive in any order because each header is dispatched on its own. A field missing
    /// from the input leaves that member as the new or passed-in object already has it.
    /// </summary>
    protected static object ReadCGExpertAdviceGiftReq(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    CGExpertAdviceGiftReq req = new CGExpertAdviceGiftReq();
                    ProtoReader.NoteObject(req, b);
                    a = req;
                }
                ((CGExpertAdviceGiftReq)a).id = b.ReadUInt32();
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    CGExpertAdviceGiftReq req2 = new CGExpertAdviceGiftReq();
                    ProtoReader.NoteObject(req2, b);
                    a = req2;
                }
                ((CGExpertAdviceGiftReq)a).choose_type = b.ReadUInt32();
            }
            else
            {
                if (a == null)
                {
                    CGExpertAdviceGiftReq req3 = new CGExpertAdviceGiftReq();
                    ProtoReader.NoteObject(req3, b);
                    a = req3;
                }
                b.AppendExtensionData((IExtensible)a);
            }
        }
        if (a == null)
        {
            CGExpertAdviceGiftReq req4 = new CGExpertAdviceGiftReq();
            ProtoReader.NoteObject(req4, b);
            a = req4;
        }
        return a;
    }

    /// <summary>
    /// Field 1 is a single varint. Each param element gets its own field-2 header, key (2 &lt;&lt;
    /// 3) | 0 = 0x10, so [5, 7] writes 0x10 0x05 0x10 0x07. List elements equal to zero are still
    /// written.
    /// </summary>
    protected static void WriteCGFastBuyReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGFastBuyReq))
        {
            ThrowUnexpectedSubtype(typeof(CGFastBuyReq), a.GetType());
        }
        CGFastBuyReq req = a as CGFastBuyReq;
        if (req.fast_buy_type != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(req.fast_buy_type, b);
        }
        if (req.param != null)
        {
            List<uint>.Enumerator enumerator = req.param.GetEnumerator();
            while (enumerator.MoveNext())
            {
                uint current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                ProtoWriter.WriteUInt32(current, b);
            }
        }
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Decodes fast_buy_type from field 1 and the repeated uint param from field 2. Any other field
    /// goes to extension data.
    /// </summary>
    protected static object ReadCGFastBuyReq(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    CGFastBuyReq req = new CGFastBuyReq();
                    ProtoReader.NoteObject(req, b);
                    a = req;
                }
                ((CGFastBuyReq)a).fast_buy_type = b.ReadUInt32();
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    CGFastBuyReq req2 = new CGFastBuyReq();
                    ProtoReader.NoteObject(req2, b);
                    a = req2;
                }
                List<uint> param = ((CGFastBuyReq)a).param;
                if (param == null)
                {
                    param = new List<uint>();
                }
                // Accepts both encodings of the repeated uint. Unpacked data has a varint header
                // per element; packed data is one WireType.String entry whose body holds varints
                // back to back, such as 0x12 0x02 0x05 0x07 for [5, 7].
                if (b.WireType != WireType.String)
                {
                    // In the unpacked case, consecutive field-2 headers are consumed here, one
                    // value per header.
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        param.Add(b.ReadUInt32());
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    // HasSubValue reports whether bytes remain in the packed block, so the loop
                    // stops exactly at the block's declared length.
                    while (ProtoReader.HasSubValue(WireType.Variant, b))
                    {
                        param.Add(b.ReadUInt32());
                    }
                    ProtoReader.EndSubItem(token, b);
                }
            }
            else
            {
                if (a == null)
                {
                    CGFastBuyReq req3 = new CGFastBuyReq();
                    ProtoReader.NoteObject(req3, b);
                    a = req3;
                }
                b.AppendExtensionData((IExtensible)a);
            }
        }
        if (a == null)
        {
            CGFastBuyReq req4 = new CGFastBuyReq();
            ProtoReader.NoteObject(req4, b);
            a = req4;
        }
        return a;
    }

    /// <summary>
    /// Writes a single embedded PBUniqueId as field 1 inside a length-prefixed sub-item, and skips
    /// it when the id is null.
    /// </summary>
    protected static void WriteCGFastUpgradeEquipReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGFastUpgradeEquipReq))
        {
            ThrowUnexpectedSubtype(typeof(CGFastUpgradeEquipReq), a.GetType());
        }
        CGFastUpgradeEquipReq req = a as CGFastUpgradeEquipReq;
        if (req.id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            SubItemToken token = ProtoWriter.StartSubItem(req.id, b);
            WritePBUniqueId(req.id, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Reads field 1 into the existing id when there is one, so repeated entries merge. Other
    /// fields go to extension data.
    /// </summary>
    protected static object ReadCGFastUpgradeEquipReq(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    CGFastUpgradeEquipReq req = new CGFastUpgradeEquipReq();
                    ProtoReader.NoteObject(req, b);
                    a = req;
                }
                object obj2 = a;
                PBUniqueId id = ((CGFastUpgradeEquipReq)a).id;
                SubItemToken token = ProtoReader.StartSubItem(b);
                // A null result leaves the previous id unchanged.
                PBUniqueId id2 = (PBUniqueId)ReadPBUniqueId(id, b);
                ProtoReader.EndSubItem(token, b);
                if (id2 != null)
                {
                    ((CGFastUpgradeEquipReq)obj2).id = id2;
                }
            }
            else
            {
                if (a == null)
                {
                    CGFastUpgradeEquipReq req2 = new CGFastUpgradeEquipReq();
                    ProtoReader.NoteObject(req2, b);
                    a = req2;
                }
                b.AppendExtensionData((IExtensible)a);
            }
        }
        if (a == null)
        {
            CGFastUpgradeEquipReq req3 = new CGFastUpgradeEquipReq();
            ProtoReader.NoteObject(req3, b);
            a = req3;
        }
        return a;
    }

    /// <summary>
    /// Two uint fields written as varints at field numbers 1 and 2. Either one is skipped when
    /// zero.
    /// </summary>
    protected static void WriteCGFightInterveneReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGFightInterveneReq))
        {
            ThrowUnexpectedSubtype(typeof(CGFightInterveneReq), a.GetType());
        }
        CGFightInterveneReq req = a as CGFightInterveneReq;
        if (req.des_value != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(req.des_value, b);
        }
        if (req.camp1_win != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(req.camp1_win, b);
        }
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Dispatches field 1 to des_value and field 2 to camp1_win. The last occurrence of each wins.
    /// </summary>
    protected static object ReadCGFightInterveneReq(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    CGFightInterveneReq req = new CGFightInterveneReq();
                    ProtoReader.NoteObject(req, b);
                    a = req;
                }
                ((CGFightInterveneReq)a).des_value = b.ReadUInt32();
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    CGFightInterveneReq req2 = new CGFightInterveneReq();
                    ProtoReader.NoteObject(req2, b);
                    a = req2;
                }
                ((CGFightInterveneReq)a).camp1_win = b.ReadUInt32();
            }
            else
            {
                if (a == null)
                {
                    CGFightInterveneReq req3 = new CGFightInterveneReq();
                    ProtoReader.NoteObject(req3, b);
                    a = req3;
                }
                b.AppendExtensionData((IExtensible)a);
            }
        }
        if (a == null)
        {
            CGFightInterveneReq req4 = new CGFightInterveneReq();
            ProtoReader.NoteObject(req4, b);
            a = req4;
        }
        return a;
    }

    /// <summary>
    /// Writes a single uint index as field 1, omitted when zero.
    /// </summary>
    protected static void WriteCGFlogReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGFlogReq))
        {
            ThrowUnexpectedSubtype(typeof(CGFlogReq), a.GetType());
        }
        CGFlogReq req = a as CGFlogReq;
        if (req.index != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(req.index, b);
        }
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Reads index from field 1. A message with no field 1 still yields an object, and its index is
    /// whatever the new object starts with.
    /// </summary>
    protected static object ReadCGFlogReq(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    CGFlogReq req = new CGFlogReq();
                    ProtoReader.NoteObject(req, b);
                    a = req;
                }
                ((CGFlogReq)a).index = b.ReadUInt32();
            }
            else
            {
                if (a == null)
                {
                    CGFlogReq req2 = new CGFlogReq();
                    ProtoReader.NoteObject(req2, b);
                    a = req2;
                }
                b.AppendExtensionData((IExtensible)a);
            }
        }
        if (a == null)
        {
            CGFlogReq req3 = new CGFlogReq();
            ProtoReader.NoteObject(req3, b);
            a = req3;
        }
        return a;
    }

    /// <summary>
    /// Writes type as field 1 and equality_id as field 2, both varints, each skipped when zero.
    /// </summary>
    protected static void WriteCGFragmentComposeReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGFragmentComposeReq))
        {
            ThrowUnexpectedSubtype(typeof(CGFragmentComposeReq), a.GetType());
        }
        CGFragmentComposeReq req = a as CGFragmentComposeReq;
        if (req.type != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(req.type, b);
        }
        if (req.equality_id != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(req.equality_id, b);
        }
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Reads both uint fields by number. Unrecognized numbers are preserved as extension data.
    /// </summary>
    protected static object ReadCGFragmentComposeReq(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    CGFragmentComposeReq req = new CGFragmentComposeReq();
                    ProtoReader.NoteObject(req, b);
                    a = req;
                }
                ((CGFragmentComposeReq)a).type = b.ReadUInt32();
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    CGFragmentComposeReq req2 = new CGFragmentComposeReq();
                    ProtoReader.NoteObject(req2, b);
                    a = req2;
                }
                ((CGFragmentComposeReq)a).equality_id = b.ReadUInt32();
            }
            else
            {
                if (a == null)
                {
                    CGFragmentComposeReq req3 = new CGFragmentComposeReq();
                    ProtoReader.NoteObject(req3, b);
                    a = req3;
                }
                b.AppendExtensionData((IExtensible)a);
            }
        }
        if (a == null)
        {
            CGFragmentComposeReq req4 = new CGFragmentComposeReq();
            ProtoReader.NoteObject(req4, b);
            a = req4;
        }
        return a;
    }

    /// <summary>
    /// Writes a single uint id as field 1, skipped when zero.
    /// </summary>
    protected static void WriteCGFreeInnSummonReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGFreeInnSummonReq))
        {
            ThrowUnexpectedSubtype(typeof(CGFreeInnSummonReq), a.GetType());
        }
        CGFreeInnSummonReq req = a as CGFreeInnSummonReq;
        if (req.id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(req.id, b);
        }
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Same single-field read pattern as ReadCGExchangeReq, targeting CGFreeInnSummonReq.
    /// </summary>
    protected static object ReadCGFreeInnSummonReq(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    CGFreeInnSummonReq req = new CGFreeInnSummonReq();
                    ProtoReader.NoteObject(req, b);
                    a = req;
                }
                ((CGFreeInnSummonReq)a).id = b.ReadUInt32();
            }
            else
            {
                if (a == null)
                {
                    CGFreeInnSummonReq req2 = new CGFreeInnSummonReq();
                    ProtoReader.NoteObject(req2, b);
                    a = req2;
                }
                b.AppendExtensionData((IExtensible)a);
            }
        }
        if (a == null)
        {
            CGFreeInnSummonReq req3 = new CGFreeInnSummonReq();
            ProtoReader.NoteObject(req3, b);
            a = req3;
        }
        return a;
    }

    /// <summary>
    /// This message has no declared fields, so its output is only the stored extension data, which
    /// may be zero bytes.
    /// </summary>
    protected static void WriteCGGainstReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGGainstReq))
        {
            ThrowUnexpectedSubtype(typeof(CGGainstReq), a.GetType());
        }
        CGGainstReq req = a as CGGainstReq;
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Every field header goes to extension data, because no field number is handled directly.
    /// </summary>
    protected static object ReadCGGainstReq(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (a == null)
            {
                CGGainstReq req = new CGGainstReq();
                ProtoReader.NoteObject(req, b);
                a = req;
            }
            b.AppendExtensionData((IExtensible)a);
        }
        if (a == null)
        {
            CGGainstReq req2 = new CGGainstReq();
            ProtoReader.NoteObject(req2, b);
            a = req2;
        }
        return a;
    }

    /// <summary>
    /// Writes show_pos as field 1, a varint, skipped when zero.
    /// </summary>
    protected static void WriteCGGambleRaffleGoReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGGambleRaffleGoReq))
        {
            ThrowUnexpectedSubtype(typeof(CGGambleRaffleGoReq), a.GetType());
        }
        CGGambleRaffleGoReq req = a as CGGambleRaffleGoReq;
        if (req.show_pos != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(req.show_pos, b);
        }
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Reads show_pos from field 1. Other fields are kept as extension data.
    /// </summary>
    protected static object ReadCGGambleRaffleGoReq(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    CGGambleRaffleGoReq req = new CGGambleRaffleGoReq();
                    ProtoReader.NoteObject(req, b);
                    a = req;
                }
                ((CGGambleRaffleGoReq)a).show_pos = b.ReadUInt32();
            }
            else
            {
                if (a == null)
                {
                    CGGambleRaffleGoReq req2 = new CGGambleRaffleGoReq();
                    ProtoReader.NoteObject(req2, b);
                    a = req2;
                }
                b.AppendExtensionData((IExtensible)a);
            }
        }
        if (a == null)
        {
            CGGambleRaffleGoReq req3 = new CGGambleRaffleGoReq();
            ProtoReader.NoteObject(req3, b);
            a = req3;
        }
        return a;
    }

    /// <summary>
    /// No declared fields, so only extension data is written.
    /// </summary>
    protected static void WriteCGGambleRaffleRefreshReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGGambleRaffleRefreshReq))
        {
            ThrowUnexpectedSubtype(typeof(CGGambleRaffleRefreshReq), a.GetType());
        }
        CGGambleRaffleRefreshReq req = a as CGGambleRaffleRefreshReq;
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Each incoming field is stored as extension data. Empty input returns a new, registered
    /// instance.
    /// </summary>
    protected static object ReadCGGambleRaffleRefreshReq(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (a == null)
            {
                CGGambleRaffleRefreshReq req = new CGGambleRaffleRefreshReq();
                ProtoReader.NoteObject(req, b);
                a = req;
            }
            b.AppendExtensionData((IExtensible)a);
        }
        if (a == null)
        {
            CGGambleRaffleRefreshReq req2 = new CGGambleRaffleRefreshReq();
            ProtoReader.NoteObject(req2, b);
            a = req2;
        }
        return a;
    }

    /// <summary>
    /// No declared fields. The output consists only of extension data.
    /// </summary>
    protected static void WriteCGGambleRaffleReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGGambleRaffleReq))
        {
            ThrowUnexpectedSubtype(typeof(CGGambleRaffleReq), a.GetType());
        }
        CGGambleRaffleReq req = a as CGGambleRaffleReq;
        ProtoWriter.AppendExtensionData(req, b);
    }

    /// <summary>
    /// Same all-extension read as ReadCGGambleRaffleRefreshReq, for CGGambleRaffleReq.
    /// </summary>
    protected static object ReadCGGambleRaffleReq(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (a == null)
            {
                CGGambleRaffleReq req = new CGGambleRaffleReq();
                ProtoReader.NoteObject(req, b);
                a = req;
            }
            b.AppendExtensionData((IExtensible)a);
        }
        if (a == null)
        {
            CGGambleRaffleReq req2 = new CGGambleRaffleReq();
            ProtoReader.NoteObject(req2, b);
            a = req2;
        }
        return a;
    }

    /// <summary>
    /// Mixes an embedded message and a scalar. Field 1 is a PBUniqueId in a length-prefixed
    /// sub-item with key 0x0A, and field 2 is a uint varint with key 0x10.
    /// </summary>
    protected static void WriteCGGemInEquipSyntheticReq(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CGGemInEquipSyntheticReq))
        {
            ThrowUnexpectedSubtype(typeof(CGGemInEquipSyntheticReq), a.GetType());
        }
        CGGemInEquipSyntheticReq req = a as CGGemInEquipSyntheticReq;
        // The id is written only when it is non-null.
        if (req.id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            SubItemToken token = ProtoWriter.StartSubItem(req.id, b);
            WritePBUniqueId(req.id, b);
            ProtoWriter.EndSubItem(token, b);
        }
        // The index is written only when it is non-zero, so an index of 0 is not distinguishable
        // from an absent one.
        if (req.index != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(req.index, b);
        }
        // Extension data goes last, after the known fields.
        ProtoWriter.AppendExtensionData(req, b);
    }
}
