/*
 * Encodes and decodes a set of data message classes to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader. Each Write method checks the exact runtime type and
 * emits the known fields in ascending field-number order. It skips zero numbers, null or empty
 * strings and null sub-messages, then appends any stored unknown-field data. Each Read method
 * loops over field headers until the reader reports none left, creates its target on the first
 * field it meets, and picks a field by number through nested if statements. Nested messages are
 * written and read by wrapping the matching Write or Read call between StartSubItem and
 * EndSubItem, so the methods call one another: a rank DB holds ranks, which hold rank items.
 * Unknown field numbers are kept as extension data, so a read followed by a write carries them
 * through.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using data;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Writes statistics as repeated field 1 and last_day_top_rank as repeated field 2, each
    /// element being its own length-delimited entry. For example, two statistics items and one
    /// last-day item produce three entries on the wire, numbered 1, 1, 2, in that order.
    /// </summary>
    protected static void WritePBBloodFightRank(object _pbReference, global::ProtoBuf.ProtoWriter writer)
    {
        // The comparison is on the exact Type, so an instance of a subclass does not pass. It is
        // reported through ThrowUnexpectedSubtype instead of being written as the base type.
        if ((_pbReference.GetType() == typeof (global::data.PBBloodFightRank)) == false)
            TypeModel.ThrowUnexpectedSubtype(typeof (global::data.PBBloodFightRank), _pbReference.GetType());
        data.PBBloodFightRank _pb = _pbReference as global::data.PBBloodFightRank;
        // A null list and an empty list both write nothing for field 1, so a reader cannot tell
        // the two apart.
        List<PBBloodFightRankItem> _pbsource0 = _pb.statistics;
        if (_pbsource0 != null)
        {
            foreach (global::data.PBBloodFightRankItem _current in _pbsource0)
            {
                // Every element gets its own field header; the String wire type here means
                // length-delimited, which is how protobuf carries nested messages.
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region and EndSubItem closes it with the
                // final length. The nested WritePBBloodFightRankItem call must run between the
                // two, and each token must be ended exactly once.
                global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoWriter.StartSubItem((object) _current, writer);
                WritePBBloodFightRankItem(_current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(_pbtoken, writer);
            }
        }
        List<PBBloodFightRankItem> _pbsource1 = _pb.last_day_top_rank;
        if (_pbsource1 != null)
        {
            foreach (global::data.PBBloodFightRankItem _current in _pbsource1)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoWriter.StartSubItem((object) _current, writer);
                WritePBBloodFightRankItem(_current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(_pbtoken, writer);
            }
        }
        // Runs after all known fields, so any unknown fields kept by an earlier read are
        // re-emitted at the end of this message.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) _pb, writer);
    }

    /// <summary>
    /// Reads fields into the given PBBloodFightRank, or into a new one when _pbReference is null,
    /// and returns that instance. Both list fields are decoded item by item through
    /// ReadPBBloodFightRankItem.
    /// </summary>
    protected static object ReadPBBloodFightRank(object _pbReference,
        global::ProtoBuf.ProtoReader reader)
    {
        int _pbNum;
        // ReadFieldHeader returns zero once the input or the current length-limited sub-item is
        // used up, which ends the loop.
        while ((_pbNum = ((ProtoReader) reader).ReadFieldHeader()) > 0)
        {
            // Field 1 is handled in the else branch further down and field 2 just below; any other
            // number falls through to the extension-data path.
            if (_pbNum != 1)
            {
                if (_pbNum != 2)
                {
                    // The target is created before an unknown field is stored, because
                    // AppendExtensionData needs an IExtensible instance to keep the raw field on.
                    if (_pbReference == null)
                    {
                        global::data.PBBloodFightRank _pbCreateTemp = new global::data.PBBloodFightRank();
                        // NoteObject registers the new instance with the reader before any of its
                        // fields are filled in.
                        ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                        _pbReference = (object) _pbCreateTemp;
                    }
                    ((ProtoReader) reader).AppendExtensionData((IExtensible) _pbReference);
                    continue;
                }
                if (_pbReference == null)
                {
                    global::data.PBBloodFightRank _pbCreateTemp = new global::data.PBBloodFightRank();
                    ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                    _pbReference = (object) _pbCreateTemp;
                }
                // When the field already holds a list, decoded items are appended to it, so
                // entries already present on a reused target are kept.
                List<PBBloodFightRankItem> _pbList = ((global::data.PBBloodFightRank) _pbReference).last_day_top_rank;
                if (_pbList == null)
                    _pbList = new List<PBBloodFightRankItem>();
                // The current field number is kept so the do-while below can take a run of
                // consecutive repeats without going back to the outer loop.
                int _pbFieldNumber = ((ProtoReader) reader).FieldNumber;
                // TryReadFieldHeader moves on only when the next header carries the same number.
                // For headers 2, 2, 1 this loop reads two items and leaves the 1 for the outer
                // loop's ReadFieldHeader.
                do
                {
                    List<global::data.PBBloodFightRankItem> _pbList1 =
                        _pbList;
                    global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes ReadPBBloodFightRankItem build a fresh item for each
                    // entry instead of merging into an existing one.
                    global::data.PBBloodFightRankItem _pbCreateTemp = (global::data.PBBloodFightRankItem) ReadPBBloodFightRankItem(
                        (object) null, reader);
                    // Closes the length-limited region opened by StartSubItem; it must follow the
                    // nested read so the reader resumes at the next field of this message.
                    ProtoReader.EndSubItem(_pbtoken, (ProtoReader) reader);
                    _pbList1.Add(_pbCreateTemp);
                } while (reader.TryReadFieldHeader(_pbFieldNumber));
            }
            else
            {
                if (_pbReference == null)
                {
                    global::data.PBBloodFightRank _pbCreateTemp = new global::data.PBBloodFightRank();
                    ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                    _pbReference = (object) _pbCreateTemp;
                }
                // Same pattern as field 2 above, but it fills statistics; repeats of field 1 that
                // are not consecutive still land in the same list through later passes of the
                // outer loop.
                List<PBBloodFightRankItem> _pbList = ((global::data.PBBloodFightRank) _pbReference).statistics;
                if (_pbList == null)
                    _pbList = new List<PBBloodFightRankItem>();
                int _pbFieldNumber = ((ProtoReader) reader).FieldNumber;
                do
                {
                    List<global::data.PBBloodFightRankItem> _pbList1 =
                        _pbList;
                    global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBBloodFightRankItem _pbCreateTemp = (global::data.PBBloodFightRankItem) ReadPBBloodFightRankItem(
                        (object) null, reader);
                    ProtoReader.EndSubItem(_pbtoken, (ProtoReader) reader);
                    _pbList1.Add(_pbCreateTemp);
                } while (reader.TryReadFieldHeader(_pbFieldNumber));
            }
        }
        // A message with no fields at all, such as a zero-length sub-item, still yields an empty
        // instance rather than null.
        if (_pbReference == null)
        {
            global::data.PBBloodFightRank _pbCreateTemp = new global::data.PBBloodFightRank();
            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
            _pbReference = (object) _pbCreateTemp;
        }
        return _pbReference;
    }

    /// <summary>
    /// Writes three nested PBBloodFightRank messages as fields 1 to 3, each through
    /// WritePBBloodFightRank inside its own sub-item, followed by timestamp as a varint in field 4.
    /// </summary>
    protected static void WritePBBloodFightRankDB(object _pbReference, global::ProtoBuf.ProtoWriter writer)
    {
        if ((_pbReference.GetType() == typeof (global::data.PBBloodFightRankDB)) == false)
            TypeModel.ThrowUnexpectedSubtype(typeof (global::data.PBBloodFightRankDB), _pbReference.GetType());
        data.PBBloodFightRankDB _pb = _pbReference as global::data.PBBloodFightRankDB;
        // A null rank is skipped entirely. A non-null but empty rank still writes a header with
        // zero length, and the reader turns that back into a non-null empty object.
        global::data.PBBloodFightRank _pbsource0 = _pb.four_card_ranks;
        if (_pbsource0 != null)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // The nested call must sit between StartSubItem and EndSubItem so its bytes are
            // counted in this field's length prefix.
            global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoWriter.StartSubItem(_pbsource0, writer);
            WritePBBloodFightRank(_pbsource0, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(_pbtoken, writer);
        }
        global::data.PBBloodFightRank _pbsource1 = _pb.five_card_ranks;
        if (_pbsource1 != null)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoWriter.StartSubItem(_pbsource1, writer);
            WritePBBloodFightRank(_pbsource1, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(_pbtoken, writer);
        }
        global::data.PBBloodFightRank _pbsource2 = _pb.six_card_ranks;
        if (_pbsource2 != null)
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoWriter.StartSubItem(_pbsource2, writer);
            WritePBBloodFightRank(_pbsource2, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(_pbtoken, writer);
        }
        uint _pbval0 = _pb.timestamp;
        // A zero timestamp is not written; on read the field is then never assigned, so it keeps
        // whatever value the instance already holds.
        if (_pbval0 != 0U)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_pbval0, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) _pb, writer);
    }

    /// <summary>
    /// Reads into the given PBBloodFightRankDB, or a new one, and returns it. Fields 1 to 3 are
    /// decoded as nested PBBloodFightRank messages and field 4 as a uint32 varint.
    /// </summary>
    protected static object ReadPBBloodFightRankDB(object _pbReference,
        global::ProtoBuf.ProtoReader reader)
    {
        int _pbNum;
        while ((_pbNum = ((ProtoReader) reader).ReadFieldHeader()) > 0)
        {
            if (_pbNum != 1)
            {
                if (_pbNum != 2)
                {
                    if (_pbNum != 3)
                    {
                        if (_pbNum != 4)
                        {
                            // Field numbers above 4, or other unknown numbers, go to extension
                            // data on the target so a later write can send them on.
                            if (_pbReference == null)
                            {
                                global::data.PBBloodFightRankDB _pbCreateTemp = new global::data.PBBloodFightRankDB();
                                ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                                _pbReference = (object) _pbCreateTemp;
                            }
                            ((ProtoReader) reader).AppendExtensionData((IExtensible) _pbReference);
                            continue;
                        }
                        // Field 4 is read as a uint32 varint; if it appears more than once, the
                        // last value read wins.
                        if (_pbReference == null)
                        {
                            global::data.PBBloodFightRankDB _pbCreateTemp = new global::data.PBBloodFightRankDB();
                            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                            _pbReference = (object) _pbCreateTemp;
                        }
                        (_pbReference as global::data.PBBloodFightRankDB).timestamp = ((ProtoReader) reader).ReadUInt32();
                    }
                    else
                    {
                        if (_pbReference == null)
                        {
                            global::data.PBBloodFightRankDB _pbNewTemp = new global::data.PBBloodFightRankDB();
                            ProtoReader.NoteObject((object) _pbNewTemp, (ProtoReader) reader);
                            _pbReference = (object) _pbNewTemp;
                        }
                        // The target is held in a separate variable so the result of the nested
                        // read can be stored back on it after the sub-item is closed.
                        object _pbReference1 = _pbReference;
                        // The existing six_card_ranks is passed in, so the nested fields merge
                        // into that object. When it is null, ReadPBBloodFightRank creates a new
                        // one.
                        global::data.PBBloodFightRank _pbReference2 =
                            ((global::data.PBBloodFightRankDB) _pbReference).six_card_ranks;
                        // StartSubItem limits reading to the nested message's length, so the inner
                        // loop's ReadFieldHeader returns zero at its end instead of running into
                        // this message's next field.
                        global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::data.PBBloodFightRank _pbCreateTemp = (global::data.PBBloodFightRank) ReadPBBloodFightRank(_pbReference2,
                            reader);
                        ProtoReader.EndSubItem(_pbtoken, (ProtoReader) reader);
                        // ReadPBBloodFightRank ends by creating an instance when it has none, so
                        // its result is non-null here and the assignment takes place.
                        if (_pbCreateTemp != null)
                            ((global::data.PBBloodFightRankDB) _pbReference1).six_card_ranks = _pbCreateTemp;
                    }
                }
                else
                {
                    if (_pbReference == null)
                    {
                        global::data.PBBloodFightRankDB _pbNewTemp = new global::data.PBBloodFightRankDB();
                        ProtoReader.NoteObject((object) _pbNewTemp, (ProtoReader) reader);
                        _pbReference = (object) _pbNewTemp;
                    }
                    object _pbReference3 = _pbReference;
                    // Field 2 follows the same merge-then-assign steps as field 3, with
                    // five_card_ranks as the target.
                    global::data.PBBloodFightRank _pbReference4 =
                        ((global::data.PBBloodFightRankDB) _pbReference).five_card_ranks;
                    global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBBloodFightRank _pbCreateTemp = (global::data.PBBloodFightRank) ReadPBBloodFightRank(_pbReference4,
                        reader);
                    ProtoReader.EndSubItem(_pbtoken, (ProtoReader) reader);
                    if (_pbCreateTemp != null)
                        ((global::data.PBBloodFightRankDB) _pbReference3).five_card_ranks = _pbCreateTemp;
                }
            }
            else
            {
                if (_pbReference == null)
                {
                    global::data.PBBloodFightRankDB _pbNewTemp = new global::data.PBBloodFightRankDB();
                    ProtoReader.NoteObject((object) _pbNewTemp, (ProtoReader) reader);
                    _pbReference = (object) _pbNewTemp;
                }
                object _pbReference5 = _pbReference;
                // Field 1 follows the same steps again, with four_card_ranks as the target.
                global::data.PBBloodFightRank _pbReference6 =
                    ((global::data.PBBloodFightRankDB) _pbReference).four_card_ranks;
                global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::data.PBBloodFightRank _pbCreateTemp = (global::data.PBBloodFightRank) ReadPBBloodFightRank(_pbReference6,
                    reader);
                ProtoReader.EndSubItem(_pbtoken, (ProtoReader) reader);
                if (_pbCreateTemp != null)
                    ((global::data.PBBloodFightRankDB) _pbReference5).four_card_ranks = _pbCreateTemp;
            }
        }
        // An empty PBBloodFightRankDB message still produces an instance, whose three rank fields
        // are not assigned by this method.
        if (_pbReference == null)
        {
            global::data.PBBloodFightRankDB _pbCreateTemp = new global::data.PBBloodFightRankDB();
            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
            _pbReference = (object) _pbCreateTemp;
        }
        return _pbReference;
    }

    /// <summary>
    /// Writes eight scalar fields in order 1 to 8. nick (field 3) is a length-delimited string and
    /// the other seven are uint32 varints, each left out when it is zero.
    /// </summary>
    protected static void WritePBBloodFightRankItem(object _pbReference, global::ProtoBuf.ProtoWriter writer)
    {
        if ((_pbReference.GetType() == typeof (global::data.PBBloodFightRankItem)) == false)
            TypeModel.ThrowUnexpectedSubtype(typeof (global::data.PBBloodFightRankItem), _pbReference.GetType());
        data.PBBloodFightRankItem _pb = _pbReference as global::data.PBBloodFightRankItem;
        // Zero is the omitted default. For example, role_id 0 writes no bytes, while role_id 300
        // writes a field-1 header followed by a two-byte varint.
        uint _pbval0 = _pb.role_id;
        if (_pbval0 != 0U)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_pbval0, writer);
        }
        uint _pbval1 = _pb.level;
        if (_pbval1 != 0U)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_pbval1, writer);
        }
        string _pbval2 = _pb.nick;
        // Both null and the empty string are left out, so on read nick is simply not assigned and
        // keeps the instance's existing value.
        if (_pbval2 != null && _pbval2 != "")
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(_pbval2, writer);
        }
        uint _pbval3 = _pb.final_spot;
        if (_pbval3 != 0U)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_pbval3, writer);
        }
        uint _pbval4 = _pb.final_stars;
        if (_pbval4 != 0U)
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_pbval4, writer);
        }
        uint _pbval5 = _pb.continue_on_board_times;
        if (_pbval5 != 0U)
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_pbval5, writer);
        }
        uint _pbval6 = _pb.timestamp;
        if (_pbval6 != 0U)
        {
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_pbval6, writer);
        }
        uint _pbval7 = _pb.vip_level;
        if (_pbval7 != 0U)
        {
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_pbval7, writer);
        }
        // Unknown fields kept on this item go after field 8.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) _pb, writer);
    }

    /// <summary>
    /// Reads into the given PBBloodFightRankItem, or a new one, testing field numbers 1 through 8
    /// in turn. A repeated scalar field overwrites the earlier value: role_id sent as 5 and then 9
    /// ends up 9.
    /// </summary>
    protected static object ReadPBBloodFightRankItem(object _pbReference,
        global::ProtoBuf.ProtoReader reader)
    {
        int _pbNum;
        while ((_pbNum = ((ProtoReader) reader).ReadFieldHeader()) > 0)
        {
            if (_pbNum != 1)
            {
                if (_pbNum != 2)
                {
                    if (_pbNum != 3)
                    {
                        if (_pbNum != 4)
                        {
                            if (_pbNum != 5)
                            {
                                if (_pbNum != 6)
                                {
                                    if (_pbNum != 7)
                                    {
                                        if (_pbNum != 8)
                                        {
                                            // Any number outside 1 to 8 is stored as extension
                                            // data instead of being dropped.
                                            if (_pbReference == null)
                                            {
                                                global::data.PBBloodFightRankItem _pbCreateTemp =
                                                    new global::data.PBBloodFightRankItem();
                                                ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                                                _pbReference = (object) _pbCreateTemp;
                                            }
                                            ((ProtoReader) reader).AppendExtensionData((IExtensible) _pbReference);
                                            continue;
                                        }
                                        // Field 8 fills vip_level from a uint32 varint.
                                        if (_pbReference == null)
                                        {
                                            global::data.PBBloodFightRankItem _pbCreateTemp =
                                                new global::data.PBBloodFightRankItem();
                                            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                                            _pbReference = (object) _pbCreateTemp;
                                        }
                                        (_pbReference as global::data.PBBloodFightRankItem).vip_level = ((ProtoReader) reader).ReadUInt32();
                                    }
                                    else
                                    {
                                        // Field 7 fills timestamp.
                                        if (_pbReference == null)
                                        {
                                            global::data.PBBloodFightRankItem _pbCreateTemp =
                                                new global::data.PBBloodFightRankItem();
                                            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                                            _pbReference = (object) _pbCreateTemp;
                                        }
                                        (_pbReference as global::data.PBBloodFightRankItem).timestamp = ((ProtoReader) reader).ReadUInt32();
                                    }
                                }
                                else
                                {
                                    // Field 6 fills continue_on_board_times.
                                    if (_pbReference == null)
                                    {
                                        global::data.PBBloodFightRankItem _pbCreateTemp =
                                            new global::data.PBBloodFightRankItem();
                                        ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                                        _pbReference = (object) _pbCreateTemp;
                                    }
                                    (_pbReference as global::data.PBBloodFightRankItem).continue_on_board_times = ((ProtoReader) reader).ReadUInt32();
                                }
                            }
                            else
                            {
                                // Field 5 fills final_stars.
                                if (_pbReference == null)
                                {
                                    global::data.PBBloodFightRankItem _pbCreateTemp =
                                        new global::data.PBBloodFightRankItem();
                                    ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                                    _pbReference = (object) _pbCreateTemp;
                                }
                                (_pbReference as global::data.PBBloodFightRankItem).final_stars = ((ProtoReader) reader).ReadUInt32();
                            }
                        }
                        else
                        {
                            // Field 4 fills final_spot.
                            if (_pbReference == null)
                            {
                                global::data.PBBloodFightRankItem _pbCreateTemp = new global::data.PBBloodFightRankItem();
                                ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                                _pbReference = (object) _pbCreateTemp;
                            }
                            (_pbReference as global::data.PBBloodFightRankItem).final_spot = ((ProtoReader) reader).ReadUInt32();
                        }
                    }
                    else
                    {
                        // Field 3 is the only string field of the item.
                        if (_pbReference == null)
                        {
                            global::data.PBBloodFightRankItem _pbNewTemp = new global::data.PBBloodFightRankItem();
                            ProtoReader.NoteObject((object) _pbNewTemp, (ProtoReader) reader);
                            _pbReference = (object) _pbNewTemp;
                        }
                        object _pbReference1 = _pbReference;
                        // ReadString decodes the length-delimited bytes; nick is assigned only
                        // when the result is not null.
                        string _pbCreateTemp = ((ProtoReader) reader).ReadString();
                        if (_pbCreateTemp != null)
                            ((global::data.PBBloodFightRankItem) _pbReference1).nick = _pbCreateTemp;
                    }
                }
                else
                {
                    // Field 2 fills level.
                    if (_pbReference == null)
                    {
                        global::data.PBBloodFightRankItem _pbCreateTemp = new global::data.PBBloodFightRankItem();
                        ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                        _pbReference = (object) _pbCreateTemp;
                    }
                    (_pbReference as global::data.PBBloodFightRankItem).level = ((ProtoReader) reader).ReadUInt32();
                }
            }
            else
            {
                // Field 1 fills role_id.
                if (_pbReference == null)
                {
                    global::data.PBBloodFightRankItem _pbCreateTemp = new global::data.PBBloodFightRankItem();
                    ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                    _pbReference = (object) _pbCreateTemp;
                }
                (_pbReference as global::data.PBBloodFightRankItem).role_id = ((ProtoReader) reader).ReadUInt32();
            }
        }
        // With no fields read, a default PBBloodFightRankItem is still created and returned.
        if (_pbReference == null)
        {
            global::data.PBBloodFightRankItem _pbCreateTemp = new global::data.PBBloodFightRankItem();
            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
            _pbReference = (object) _pbCreateTemp;
        }
        return _pbReference;
    }

    /// <summary>
    /// Writes loot_rewards as nested field 1 through WritePBLootReward, skipping it when null.
    /// </summary>
    protected static void WritePBBloodFightReword(object _pbReference, global::ProtoBuf.ProtoWriter writer)
    {
        if ((_pbReference.GetType() == typeof (global::data.PBBloodFightReword)) == false)
            TypeModel.ThrowUnexpectedSubtype(typeof (global::data.PBBloodFightReword), _pbReference.GetType());
        data.PBBloodFightReword _pb = _pbReference as global::data.PBBloodFightReword;
        global::data.PBLootReward _pbsource0 = _pb.loot_rewards;
        if (_pbsource0 != null)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoWriter.StartSubItem(_pbsource0, writer);
            WritePBLootReward(_pbsource0, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(_pbtoken, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) _pb, writer);
    }

    /// <summary>
    /// Reads into the given PBBloodFightReword, or a new one, merging field 1 into any existing
    /// loot_rewards object.
    /// </summary>
    protected static object ReadPBBloodFightReword(object _pbReference,
        global::ProtoBuf.ProtoReader reader)
    {
        int _pbNum;
        while ((_pbNum = ((ProtoReader) reader).ReadFieldHeader()) > 0)
        {
            // Every field number other than 1 goes to extension data; an if/else suffices here
            // because nothing follows it in the loop body.
            if (_pbNum != 1)
            {
                if (_pbReference == null)
                {
                    global::data.PBBloodFightReword _pbCreateTemp = new global::data.PBBloodFightReword();
                    ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                    _pbReference = (object) _pbCreateTemp;
                }
                ((ProtoReader) reader).AppendExtensionData((IExtensible) _pbReference);
            }
            else
            {
                if (_pbReference == null)
                {
                    global::data.PBBloodFightReword _pbNewTemp = new global::data.PBBloodFightReword();
                    ProtoReader.NoteObject((object) _pbNewTemp, (ProtoReader) reader);
                    _pbReference = (object) _pbNewTemp;
                }
                object _pbReference1 = _pbReference;
                // The current loot_rewards is handed to ReadPBLootReward so the nested fields
                // merge into it; whatever it returns is stored back if non-null.
                global::data.PBLootReward _pbReference2 =
                    ((global::data.PBBloodFightReword) _pbReference).loot_rewards;
                global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::data.PBLootReward _pbCreateTemp =
                    (global::data.PBLootReward) ReadPBLootReward(_pbReference2, reader);
                ProtoReader.EndSubItem(_pbtoken, (ProtoReader) reader);
                if (_pbCreateTemp != null)
                    ((global::data.PBBloodFightReword) _pbReference1).loot_rewards = _pbCreateTemp;
            }
        }
        if (_pbReference == null)
        {
            global::data.PBBloodFightReword _pbCreateTemp = new global::data.PBBloodFightReword();
            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
            _pbReference = (object) _pbCreateTemp;
        }
        return _pbReference;
    }

    /// <summary>
    /// Writes equality_flags as repeated field 1 in unpacked form, with one header per value. For
    /// example, [3, 5] becomes two field-1 varints holding 3 and 5.
    /// </summary>
    protected static void WritePBBookFragmentSnatchInfo(object _pbReference, global::ProtoBuf.ProtoWriter writer)
    {
        if ((_pbReference.GetType() == typeof (global::data.PBBookFragmentSnatchInfo)) == false)
            TypeModel.ThrowUnexpectedSubtype(typeof (global::data.PBBookFragmentSnatchInfo), _pbReference.GetType());
        data.PBBookFragmentSnatchInfo _pb = _pbReference as global::data.PBBookFragmentSnatchInfo;
        List<uint> _pbsource0 = _pb.equality_flags;
        if (_pbsource0 != null)
        {
            foreach (uint _current in _pbsource0)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(_current, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) _pb, writer);
    }

    /// <summary>
    /// Reads equality_flags into the given PBBookFragmentSnatchInfo, or a new one, and returns it.
    /// </summary>
    protected static object ReadPBBookFragmentSnatchInfo(object _pbReference,
        global::ProtoBuf.ProtoReader reader)
    {
        int _pbNum;
        while ((_pbNum = ((ProtoReader) reader).ReadFieldHeader()) > 0)
        {
            if (_pbNum != 1)
            {
                if (_pbReference == null)
                {
                    global::data.PBBookFragmentSnatchInfo _pbCreateTemp = new global::data.PBBookFragmentSnatchInfo();
                    ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                    _pbReference = (object) _pbCreateTemp;
                }
                ((ProtoReader) reader).AppendExtensionData((IExtensible) _pbReference);
            }
            else
            {
                if (_pbReference == null)
                {
                    global::data.PBBookFragmentSnatchInfo _pbCreateTemp = new global::data.PBBookFragmentSnatchInfo();
                    ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                    _pbReference = (object) _pbCreateTemp;
                }
                // Values are appended to an existing list, so entries already present on a reused
                // target are kept.
                List<uint> _pbList = ((global::data.PBBookFragmentSnatchInfo) _pbReference).equality_flags;
                if (_pbList == null)
                    _pbList = new List<uint>();
                // Accepts both encodings of a repeated uint: unpacked varints (what the writer
                // above emits) and a packed block carried as one length-delimited field.
                if (((ProtoReader) reader).WireType != global::ProtoBuf.WireType.String)
                {
                    // Unpacked path: reads the first value, then keeps reading while the next
                    // header has the same field number.
                    int _pbFieldNumber = ((ProtoReader) reader).FieldNumber;
                    do
                        _pbList.Add(((ProtoReader) reader).ReadUInt32());
                    while (((ProtoReader) reader).TryReadFieldHeader(_pbFieldNumber));
                }
                else
                {
                    // Packed path: the whole block is one sub-item, and HasSubValue stays true
                    // until its length is used up. For example, a 2-byte block holding 3 and 5
                    // adds two values.
                    global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        _pbList.Add(((ProtoReader) reader).ReadUInt32());
                    global::ProtoBuf.ProtoReader.EndSubItem(_pbtoken, (ProtoReader) reader);
                }
            }
        }
        if (_pbReference == null)
        {
            global::data.PBBookFragmentSnatchInfo _pbCreateTemp = new global::data.PBBookFragmentSnatchInfo();
            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
            _pbReference = (object) _pbCreateTemp;
        }
        return _pbReference;
    }

    /// <summary>
    /// Writes base_warrior as nested field 1 through WritePBBaseWarrior, skipping it when null.
    /// </summary>
    protected static void WritePBCardWarrior(object _pbReference, global::ProtoBuf.ProtoWriter writer)
    {
        if ((_pbReference.GetType() == typeof (global::data.PBCardWarrior)) == false)
            TypeModel.ThrowUnexpectedSubtype(typeof (global::data.PBCardWarrior), _pbReference.GetType());
        data.PBCardWarrior _pb = _pbReference as global::data.PBCardWarrior;
        global::data.PBBaseWarrior _pbsource0 = _pb.base_warrior;
        if (_pbsource0 != null)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoWriter.StartSubItem(_pbsource0, writer);
            WritePBBaseWarrior(_pbsource0, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(_pbtoken, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) _pb, writer);
    }

    /// <summary>
    /// Reads into the given PBCardWarrior, or a new one; field 1 merges into any existing
    /// base_warrior.
    /// </summary>
    protected static object ReadPBCardWarrior(object _pbReference, global::ProtoBuf.ProtoReader reader)
    {
        int _pbNum;
        while ((_pbNum = ((ProtoReader) reader).ReadFieldHeader()) > 0)
        {
            if (_pbNum != 1)
            {
                if (_pbReference == null)
                {
                    global::data.PBCardWarrior _pbCreateTemp = new global::data.PBCardWarrior();
                    ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                    _pbReference = (object) _pbCreateTemp;
                }
                ((ProtoReader) reader).AppendExtensionData((IExtensible) _pbReference);
            }
            else
            {
                if (_pbReference == null)
                {
                    global::data.PBCardWarrior _pbNewTemp = new global::data.PBCardWarrior();
                    ProtoReader.NoteObject((object) _pbNewTemp, (ProtoReader) reader);
                    _pbReference = (object) _pbNewTemp;
                }
                object _pbReference1 = _pbReference;
                // Passing the current base_warrior lets ReadPBBaseWarrior fill the object already
                // there instead of replacing it.
                global::data.PBBaseWarrior _pbReference2 =
                    ((global::data.PBCardWarrior) _pbReference).base_warrior;
                global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::data.PBBaseWarrior _pbCreateTemp = (global::data.PBBaseWarrior) ReadPBBaseWarrior(_pbReference2, reader);
                ProtoReader.EndSubItem(_pbtoken, (ProtoReader) reader);
                if (_pbCreateTemp != null)
                    ((global::data.PBCardWarrior) _pbReference1).base_warrior = _pbCreateTemp;
            }
        }
        if (_pbReference == null)
        {
            global::data.PBCardWarrior _pbCreateTemp = new global::data.PBCardWarrior();
            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
            _pbReference = (object) _pbCreateTemp;
        }
        return _pbReference;
    }

    /// <summary>
    /// Writes template_id as varint field 1, then each string_props entry as field 2 and each
    /// int_props entry as field 3, every entry a separate length-delimited sub-message.
    /// </summary>
    protected static void WritePBCardWarriorBase(object _pbReference, global::ProtoBuf.ProtoWriter writer)
    {
        if ((_pbReference.GetType() == typeof (global::data.PBCardWarriorBase)) == false)
            TypeModel.ThrowUnexpectedSubtype(typeof (global::data.PBCardWarriorBase), _pbReference.GetType());
        data.PBCardWarriorBase _pb = _pbReference as global::data.PBCardWarriorBase;
        // A zero template_id is left out, like the other zero scalars in this file.
        uint _pbval0 = _pb.template_id;
        if (_pbval0 != 0U)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_pbval0, writer);
        }
        List<PBWarriorStringProp> _pbsource0 = _pb.string_props;
        if (_pbsource0 != null)
        {
            foreach (global::data.PBWarriorStringProp _current in _pbsource0)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoWriter.StartSubItem((object) _current, writer);
                WritePBWarriorStringProp(_current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(_pbtoken, writer);
            }
        }
        List<PBWarriorIntProp> _pbsource1 = _pb.int_props;
        if (_pbsource1 != null)
        {
            foreach (global::data.PBWarriorIntProp _current in _pbsource1)
            {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoWriter.StartSubItem((object) _current, writer);
                WritePBWarriorIntProp(_current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(_pbtoken, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) _pb, writer);
    }

    /// <summary>
    /// Reads into the given PBCardWarriorBase, or a new one. template_id is a scalar, while fields
    /// 2 and 3 collect nested property entries into their lists.
    /// </summary>
    protected static object ReadPBCardWarriorBase(object _pbReference,
        global::ProtoBuf.ProtoReader reader)
    {
        int _pbNum;
        while ((_pbNum = ((ProtoReader) reader).ReadFieldHeader()) > 0)
        {
            if (_pbNum != 1)
            {
                if (_pbNum != 2)
                {
                    if (_pbNum != 3)
                    {
                        if (_pbReference == null)
                        {
                            global::data.PBCardWarriorBase _pbCreateTemp = new global::data.PBCardWarriorBase();
                            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                            _pbReference = (object) _pbCreateTemp;
                        }
                        ((ProtoReader) reader).AppendExtensionData((IExtensible) _pbReference);
                    }
                    else
                    {
                        if (_pbReference == null)
                        {
                            global::data.PBCardWarriorBase _pbCreateTemp = new global::data.PBCardWarriorBase();
                            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                            _pbReference = (object) _pbCreateTemp;
                        }
                        // int_props entries are appended to an existing list rather than replacing
                        // it.
                        List<PBWarriorIntProp> _pbList = ((global::data.PBCardWarriorBase) _pbReference).int_props;
                        if (_pbList == null)
                            _pbList = new List<PBWarriorIntProp>();
                        // Consecutive field-3 entries are read in one run; field-3 entries that
                        // are not consecutive come back through the outer loop into the same list.
                        int _pbFieldNumber = ((ProtoReader) reader).FieldNumber;
                        do
                        {
                            List<global::data.PBWarriorIntProp> _pbList1 =
                                _pbList;
                            global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each element is read into a new PBWarriorIntProp because null is
                            // passed as the target.
                            global::data.PBWarriorIntProp _pbCreateTemp = (global::data.PBWarriorIntProp) ReadPBWarriorIntProp((object) null,
                                reader);
                            ProtoReader.EndSubItem(_pbtoken, (ProtoReader) reader);
                            _pbList1.Add(_pbCreateTemp);
                        } while (((ProtoReader) reader).TryReadFieldHeader(_pbFieldNumber));
                    }
                }
                else
                {
                    if (_pbReference == null)
                    {
                        global::data.PBCardWarriorBase _pbCreateTemp = new global::data.PBCardWarriorBase();
                        ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                        _pbReference = (object) _pbCreateTemp;
                    }
                    // string_props entries are handled with the same steps as int_props, through
                    // ReadPBWarriorStringProp.
                    List<PBWarriorStringProp> _pbList = ((global::data.PBCardWarriorBase) _pbReference).string_props;
                    if (_pbList == null)
                        _pbList = new List<PBWarriorStringProp>();
                    int _pbFieldNumber = ((ProtoReader) reader).FieldNumber;
                    do
                    {
                        List<global::data.PBWarriorStringProp> _pbList1 =
                            _pbList;
                        global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::data.PBWarriorStringProp _pbCreateTemp = (global::data.PBWarriorStringProp) ReadPBWarriorStringProp((object) null,
                            reader);
                        ProtoReader.EndSubItem(_pbtoken, (ProtoReader) reader);
                        _pbList1.Add(_pbCreateTemp);
                    } while (((ProtoReader) reader).TryReadFieldHeader(_pbFieldNumber));
                }
            }
            else
            {
                // Field 1 is a single uint32; a later occurrence overwrites an earlier one.
                if (_pbReference == null)
                {
                    global::data.PBCardWarriorBase _pbCreateTemp = new global::data.PBCardWarriorBase();
                    ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                    _pbReference = (object) _pbCreateTemp;
                }
                (_pbReference as global::data.PBCardWarriorBase).template_id = ((ProtoReader) reader).ReadUInt32();
            }
        }
        // An empty message still yields an instance, which keeps the target non-null for callers.
        if (_pbReference == null)
        {
            global::data.PBCardWarriorBase _pbCreateTemp = new global::data.PBCardWarriorBase();
            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
            _pbReference = (object) _pbCreateTemp;
        }
        return _pbReference;
    }

    /// <summary>
    /// Writes card as nested field 1, which in turn writes its base_warrior, followed by pos as
    /// varint field 2 when non-zero.
    /// </summary>
    protected static void WritePBCardWarriorFormationPosition(object _pbReference, global::ProtoBuf.ProtoWriter writer)
    {
        if ((_pbReference.GetType() == typeof (global::data.PBCardWarriorFormationPosition)) == false)
            TypeModel.ThrowUnexpectedSubtype(typeof (global::data.PBCardWarriorFormationPosition), _pbReference.GetType());
        data.PBCardWarriorFormationPosition _pb = _pbReference as global::data.PBCardWarriorFormationPosition;
        global::data.PBCardWarrior _pbsource0 = _pb.card;
        if (_pbsource0 != null)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoWriter.StartSubItem(_pbsource0, writer);
            WritePBCardWarrior(_pbsource0, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(_pbtoken, writer);
        }
        // pos 0 is not written, so on read the field is left as the instance already has it.
        uint _pbval0 = _pb.pos;
        if (_pbval0 != 0U)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_pbval0, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) _pb, writer);
    }

    /// <summary>
    /// Reads into the given PBCardWarriorFormationPosition, or a new one: field 1 is a nested
    /// PBCardWarrior and field 2 a uint32.
    /// </summary>
    protected static object ReadPBCardWarriorFormationPosition(object _pbReference,
        global::ProtoBuf.ProtoReader reader)
    {
        int _pbNum;
        while ((_pbNum = ((ProtoReader) reader).ReadFieldHeader()) > 0)
        {
            if (_pbNum != 1)
            {
                if (_pbNum != 2)
                {
                    if (_pbReference == null)
                    {
                        global::data.PBCardWarriorFormationPosition _pbCreateTemp =
                            new global::data.PBCardWarriorFormationPosition();
                        ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                        _pbReference = (object) _pbCreateTemp;
                    }
                    ((ProtoReader) reader).AppendExtensionData((IExtensible) _pbReference);
                }
                else
                {
                    if (_pbReference == null)
                    {
                        global::data.PBCardWarriorFormationPosition _pbCreateTemp =
                            new global::data.PBCardWarriorFormationPosition();
                        ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
                        _pbReference = (object) _pbCreateTemp;
                    }
                    (_pbReference as global::data.PBCardWarriorFormationPosition).pos = ((ProtoReader) reader).ReadUInt32();
                }
            }
            else
            {
                if (_pbReference == null)
                {
                    global::data.PBCardWarriorFormationPosition _pbNewTemp =
                        new global::data.PBCardWarriorFormationPosition();
                    ProtoReader.NoteObject((object) _pbNewTemp, (ProtoReader) reader);
                    _pbReference = (object) _pbNewTemp;
                }
                object _pbReference1 = _pbReference;
                // The existing card object, if any, is handed to ReadPBCardWarrior so its fields
                // are merged in place.
                global::data.PBCardWarrior _pbReference2 =
                    ((global::data.PBCardWarriorFormationPosition) _pbReference).card;
                global::ProtoBuf.SubItemToken _pbtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::data.PBCardWarrior _pbCreateTemp = (global::data.PBCardWarrior) ReadPBCardWarrior(_pbReference2, reader);
                ProtoReader.EndSubItem(_pbtoken, (ProtoReader) reader);
                // ReadPBCardWarrior ends by creating an instance when it has none, so card is
                // assigned here.
                if (_pbCreateTemp != null)
                    ((global::data.PBCardWarriorFormationPosition) _pbReference1).card = _pbCreateTemp;
            }
        }
        // With no fields read, a default PBCardWarriorFormationPosition is returned.
        if (_pbReference == null)
        {
            global::data.PBCardWarriorFormationPosition _pbCreateTemp =
                new global::data.PBCardWarriorFormationPosition();
            ProtoReader.NoteObject((object) _pbCreateTemp, (ProtoReader) reader);
            _pbReference = (object) _pbCreateTemp;
        }
        return _pbReference;
    }

    /// <summary>
    /// Writes key as string field 1 and val as varint field 2, leaving out a null or empty key and
    /// a zero val.
    /// </summary>
    protected static void WritePBCDKeyCondition(object _pbReference, global::ProtoBuf.ProtoWriter writer)
    {
        if ((_pbReference.GetType() == typeof (global::data.PBCDKeyCondition)) == false)
            TypeModel.ThrowUnexpectedSubtype(typeof (global::data.PBCDKeyCondition), _pbReference.GetType());
        data.PBCDKeyCondition _pb = _pbReference as global::data.PBCDKeyCondition;
        string _pbval0 = _pb.key;
        // Both null and "" count as absent, so an empty key writes no bytes at all.
        if (_pbval0 != null && _pbval0 != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(_pbval0, writer);
        }
        uint _pbval1 = _pb.val;
        // A zero val writes nothing, so a message with an empty key and zero val carries only its
        // extension data.
        if (_pbval1 != 0U)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_pbval1, writer);
        }
        // Unknown fields kept from an earlier read go after field 2.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) _pb, writer);
    }
}
