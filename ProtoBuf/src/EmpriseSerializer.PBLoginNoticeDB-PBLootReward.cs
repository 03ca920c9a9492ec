/*
 * Converts several login, raffle, loop-activity and loot-reward message types to protocol buffer
 * bytes and back, using static Write and Read methods on a partial TypeModel. Each Write method
 * first checks the exact runtime type. It then emits the fields that are set, in ascending
 * field-number order, wraps each nested message between StartSubItem and EndSubItem so its length
 * prefix gets filled in, and finishes with any stored extension data. Each Read method loops over
 * field headers until the current message or sub-message ends. It creates its target object
 * lazily, registers it with NoteObject, and passes unknown fields to the object's extension store.
 * Nested types go through the matching Read or Write method for that type, so a loop activity
 * reaches the loot-reward writer, which in turn calls the item, equipment, card and skill writers.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

using data;

public sealed partial class EmpriseSerializer : TypeModel {

    /// <summary>
    /// Reads a PBLoginActivityRewards from the current position until ReadFieldHeader returns 0,
    /// which happens at the end of the message or of the sub-item the caller opened. A caller may
    /// pass an existing instance in value to merge into. With null, the instance is created on the
    /// first field seen, or after the loop if there are no fields, so the method never returns
    /// null.
    /// </summary>
    protected static global::System.Object ReadPBLoginActivityRewards(global::System.Object value, ProtoReader source) {
        while (source.ReadFieldHeader() > 0) {
            switch (source.FieldNumber) {
                case 1: {
                    // Creating and noting the object before anything nested is read lets the
                    // reader's reference tracking see it first. The same guard repeats in every
                    // case because any field may arrive first.
                    if (value == null) { value = new global::data.PBLoginActivityRewards(); ProtoReader.NoteObject(value, source); }
                    ((global::data.PBLoginActivityRewards) value).role_id = source.ReadUInt32();
                    continue;
                }
                case 2: {
                    if (value == null) { value = new global::data.PBLoginActivityRewards(); ProtoReader.NoteObject(value, source); }
                    // Field 2 is a repeated embedded message, with one length-delimited
                    // PBLootReward per occurrence. If the rewards list is null, a new local list
                    // takes its place. Decoded rewards are appended in wire order, and duplicates
                    // are kept as separate entries.
                    global::System.Collections.Generic.List<global::data.PBLootReward> list = ((global::data.PBLoginActivityRewards) value).rewards;
                    if (list == null) list = new global::System.Collections.Generic.List<global::data.PBLootReward>();
                    // Keeping the field number lets TryReadFieldHeader consume the next header
                    // only when it is field 2 again, so a run of adjacent rewards is read in one
                    // pass. Any other header is left unconsumed for the outer while loop.
                    int num = source.FieldNumber;
                    do {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. EndSubItem then checks that the limit was reached and restores
                        // the outer one. ReadPBLootReward gets null, so each element is a fresh
                        // object.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::data.PBLootReward reward = (global::data.PBLootReward) ReadPBLootReward(null , source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(reward);
                    } while (source.TryReadFieldHeader(num));
                    continue;
                }
                default: {
                    if (value == null) { value = new global::data.PBLoginActivityRewards(); ProtoReader.NoteObject(value, source); }
                    // Any field number other than 1 or 2 is stored as extension data on the
                    // object, so it can be written back later. The object must implement
                    // IExtensible, or the cast throws.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible) value);
                    continue;
                }
            }
        }
        // This line is reached for a message with no fields at all, so zero bytes still produce a
        // noted, default-constructed instance.
        if (value == null) { value = new global::data.PBLoginActivityRewards(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Writes a PBLoginNoticeDB as field 1 (summary), then one field-2 entry per primitive, then
    /// extension data. value must be non-null, because GetType is called on it. Its type must also
    /// match exactly: a subclass is rejected by ThrowUnexpectedSubtype rather than written with
    /// this layout.
    /// </summary>
    protected static void WritePBLoginNoticeDB(object value, ProtoWriter sink) {
        if (value.GetType() != typeof(global::data.PBLoginNoticeDB)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBLoginNoticeDB), value.GetType());
        global::data.PBLoginNoticeDB obj = value as global::data.PBLoginNoticeDB;
        string summary = obj.summary;
        // Only a summary that is neither null nor empty is written. When present, it gets tag 0x0A
        // (field 1 shifted left three bits, or wire type 2), followed by a varint length and the
        // UTF-8 bytes.
        if (summary != null && summary != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, sink);
            ProtoWriter.WriteString(summary, sink);
        }
        // A null list writes nothing. So does a list with no elements, because each element
        // carries its own header and messages have no packed form.
        global::System.Collections.Generic.List<global::data.PBLoginNoticePrimitive> list = obj.primitives;
        if (list != null) {
            // The struct enumerator is disposed in finally even if a nested write throws. Changing
            // the list while it is being written makes MoveNext throw.
            global::System.Collections.Generic.List<global::data.PBLoginNoticePrimitive>.Enumerator enumerator = list.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    global::data.PBLoginNoticePrimitive current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, sink);
                    // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                    // once the body is written. So WritePBLoginNoticePrimitive must run between
                    // the two calls and must write only the body.
                    SubItemToken token = ProtoWriter.StartSubItem(current, sink);
                    WritePBLoginNoticePrimitive(current, sink);
                    ProtoWriter.EndSubItem(token, sink);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        // Extension data collected by an earlier read is written last, after every known field, so
        // unknown fields survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, sink);
    }

    /// <summary>
    /// Reads a PBLoginNoticeDB, merging into value when one is given. A repeated field 1 keeps the
    /// last summary seen, while each field-2 occurrence adds another primitive.
    /// </summary>
    protected static global::System.Object ReadPBLoginNoticeDB(global::System.Object value, ProtoReader source) {
        while (source.ReadFieldHeader() > 0) {
            switch (source.FieldNumber) {
                case 1: {
                    if (value == null) { value = new global::data.PBLoginNoticeDB(); ProtoReader.NoteObject(value, source); }
                    global::data.PBLoginNoticeDB notice = (global::data.PBLoginNoticeDB) value;
                    // If the reader returns null here, any summary already on the object is left
                    // as it was.
                    string summary = source.ReadString();
                    if (summary != null) notice.summary = summary;
                    continue;
                }
                case 2: {
                    if (value == null) { value = new global::data.PBLoginNoticeDB(); ProtoReader.NoteObject(value, source); }
                    // Each field-2 entry is decoded into a new PBLoginNoticePrimitive and appended
                    // in wire order. If primitives is null, a new local list takes its place.
                    global::System.Collections.Generic.List<global::data.PBLoginNoticePrimitive> list = ((global::data.PBLoginNoticeDB) value).primitives;
                    if (list == null) list = new global::System.Collections.Generic.List<global::data.PBLoginNoticePrimitive>();
                    // Adjacent field-2 entries are read in one pass, and the loop stops at the
                    // first header with a different field number.
                    int num = source.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::data.PBLoginNoticePrimitive primitive = (global::data.PBLoginNoticePrimitive) ReadPBLoginNoticePrimitive(null , source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(primitive);
                    } while (source.TryReadFieldHeader(num));
                    continue;
                }
                default: {
                    if (value == null) { value = new global::data.PBLoginNoticeDB(); ProtoReader.NoteObject(value, source); }
                    // Field numbers other than 1 and 2 become extension data instead of being
                    // skipped.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible) value);
                    continue;
                }
            }
        }
        // An empty message still yields a new, noted PBLoginNoticeDB rather than null.
        if (value == null) { value = new global::data.PBLoginNoticeDB(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Writes the body of a PBLoginNoticePrimitive: desc as field 1, relocation as field 2, then
    /// extension data. Each string is skipped when null or empty. The caller opens and closes the
    /// sub-item, so this method writes no length of its own.
    /// </summary>
    protected static void WritePBLoginNoticePrimitive(object value, ProtoWriter sink) {
        if (value.GetType() != typeof(global::data.PBLoginNoticePrimitive)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBLoginNoticePrimitive), value.GetType());
        global::data.PBLoginNoticePrimitive obj = value as global::data.PBLoginNoticePrimitive;
        string desc = obj.desc;
        if (desc != null && desc != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, sink);
            ProtoWriter.WriteString(desc, sink);
        }
        string relocation = obj.relocation;
        // relocation uses tag 0x12, which is field 2 with the length-delimited wire type.
        if (relocation != null && relocation != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, sink);
            ProtoWriter.WriteString(relocation, sink);
        }
        ProtoWriter.AppendExtensionData(obj, sink);
    }

    /// <summary>
    /// Reads a PBLoginNoticePrimitive body inside the sub-item its caller opened. ReadFieldHeader
    /// returns 0 at that sub-item's limit, which ends the loop. If either string field repeats, the
    /// last value wins.
    /// </summary>
    protected static global::System.Object ReadPBLoginNoticePrimitive(global::System.Object value, ProtoReader source) {
        while (source.ReadFieldHeader() > 0) {
            switch (source.FieldNumber) {
                case 1: {
                    if (value == null) { value = new global::data.PBLoginNoticePrimitive(); ProtoReader.NoteObject(value, source); }
                    global::data.PBLoginNoticePrimitive primitive = (global::data.PBLoginNoticePrimitive) value;
                    string desc = source.ReadString();
                    // A null read leaves the earlier desc in place.
                    if (desc != null) primitive.desc = desc;
                    continue;
                }
                case 2: {
                    if (value == null) { value = new global::data.PBLoginNoticePrimitive(); ProtoReader.NoteObject(value, source); }
                    global::data.PBLoginNoticePrimitive primitive = (global::data.PBLoginNoticePrimitive) value;
                    string relocation = source.ReadString();
                    // The same null guard applies to relocation.
                    if (relocation != null) primitive.relocation = relocation;
                    continue;
                }
                default: {
                    if (value == null) { value = new global::data.PBLoginNoticePrimitive(); ProtoReader.NoteObject(value, source); }
                    // Any field other than 1 or 2 is kept as extension data on the primitive.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible) value);
                    continue;
                }
            }
        }
        if (value == null) { value = new global::data.PBLoginNoticePrimitive(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Writes a PBLoginRaffle as two repeated uint fields: raffle_loots under field 2 and
    /// reward_pos under field 4, each in list order. Values are written unpacked, each with its own
    /// varint header. For example, raffle_loots [5, 300] becomes 0x10 0x05 0x10 0xAC 0x02.
    /// </summary>
    protected static void WritePBLoginRaffle(object value, ProtoWriter sink) {
        if (value.GetType() != typeof(global::data.PBLoginRaffle)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBLoginRaffle), value.GetType());
        global::data.PBLoginRaffle obj = value as global::data.PBLoginRaffle;
        global::System.Collections.Generic.List<uint> list = obj.raffle_loots;
        // items only aliases whichever list is currently being enumerated, and it is reused for
        // reward_pos below.
        global::System.Collections.Generic.List<uint> items;
        if (list != null) {
            items = list;
            global::System.Collections.Generic.List<uint>.Enumerator lootEnumerator = items.GetEnumerator();
            try {
                while (lootEnumerator.MoveNext()) {
                    uint current = lootEnumerator.Current;
                    // Zero entries are written like any other value. Unlike the single scalar
                    // fields elsewhere in this class, list elements are not filtered.
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, sink);
                    ProtoWriter.WriteUInt32(current, sink);
                }
            }
            finally {
                lootEnumerator.Dispose();
            }
        }
        // reward_pos follows under tag 0x20 (field 4, varint), again with one header per value, so
        // [0, 2] becomes 0x20 0x00 0x20 0x02.
        global::System.Collections.Generic.List<uint> positions = obj.reward_pos;
        if (positions != null) {
            items = positions;
            global::System.Collections.Generic.List<uint>.Enumerator positionEnumerator = items.GetEnumerator();
            try {
                while (positionEnumerator.MoveNext()) {
                    uint num = positionEnumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, sink);
                    ProtoWriter.WriteUInt32(num, sink);
                }
            }
            finally {
                positionEnumerator.Dispose();
            }
        }
        ProtoWriter.AppendExtensionData(obj, sink);
    }

    /// <summary>
    /// Reads a PBLoginRaffle, accepting each uint list in either packed or unpacked form, so input
    /// from a writer that packs repeated scalars is decoded too. Only fields 2 and 4 are decoded
    /// here; every other field goes to extension data.
    /// </summary>
    protected static global::System.Object ReadPBLoginRaffle(global::System.Object value, ProtoReader source) {
        while (source.ReadFieldHeader() > 0) {
            switch (source.FieldNumber) {
                case 2: {
                    if (value == null) { value = new global::data.PBLoginRaffle(); ProtoReader.NoteObject(value, source); }
                    global::System.Collections.Generic.List<uint> list = ((global::data.PBLoginRaffle) value).raffle_loots;
                    if (list == null) list = new global::System.Collections.Generic.List<uint>();
                    // A wire type other than length-delimited means unpacked values, each with its
                    // own header. TryReadFieldHeader keeps the loop going while the next header is
                    // field 2 again, so 0x10 0x05 0x10 0x07 adds 5 and then 7.
                    if (source.WireType != WireType.String) {
                        int num = source.FieldNumber;
                        do {
                            list.Add(source.ReadUInt32());
                        } while (source.TryReadFieldHeader(num));
                    } else {
                        // A length-delimited field 2 is a packed block: one length prefix, then
                        // back-to-back varints. HasSubValue reports whether bytes remain before
                        // the sub-item's limit, so 0x12 0x02 0x05 0x07 adds 5 and 7 and stops
                        // after those two bytes.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                            list.Add(source.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                }
                case 4: {
                    if (value == null) { value = new global::data.PBLoginRaffle(); ProtoReader.NoteObject(value, source); }
                    global::System.Collections.Generic.List<uint> positions = ((global::data.PBLoginRaffle) value).reward_pos;
                    if (positions == null) positions = new global::System.Collections.Generic.List<uint>();
                    // Field 4 follows the same packed-or-unpacked rule, appending into the local
                    // positions list. Packed and unpacked blocks for the same field may both
                    // appear, and their values simply accumulate.
                    if (source.WireType != WireType.String) {
                        int fieldNumber = source.FieldNumber;
                        do {
                            positions.Add(source.ReadUInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    } else {
                        // The packed branch for field 4 consumes exactly the declared length, and
                        // EndSubItem restores the outer limit afterwards.
                        SubItemToken positionToken = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                            positions.Add(source.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(positionToken, source);
                    }
                    continue;
                }
                default: {
                    if (value == null) { value = new global::data.PBLoginRaffle(); ProtoReader.NoteObject(value, source); }
                    // Unrecognised fields, including 1 and 3, are stored as extension data.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible) value);
                    continue;
                }
            }
        }
        if (value == null) { value = new global::data.PBLoginRaffle(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Writes a PBLoginRaffleRankingListDB: time as varint field 1 when nonzero, infos as embedded
    /// field 2 when non-null, then extension data. A time of 0 produces no bytes, and a time of 150
    /// is written as 0x08 0x96 0x01.
    /// </summary>
    protected static void WritePBLoginRaffleRankingListDB(object value, ProtoWriter sink) {
        if (value.GetType() != typeof(global::data.PBLoginRaffleRankingListDB)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBLoginRaffleRankingListDB), value.GetType());
        global::data.PBLoginRaffleRankingListDB obj = value as global::data.PBLoginRaffleRankingListDB;
        uint time = obj.time;
        if (time != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            ProtoWriter.WriteUInt32(time, sink);
        }
        global::data.PBRankingListInfos infos = obj.infos;
        if (infos != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, sink);
            // infos goes out as a length-prefixed sub-item whose body is produced by
            // WritePBRankingListInfos.
            SubItemToken token = ProtoWriter.StartSubItem(infos, sink);
            WritePBRankingListInfos(infos, sink);
            ProtoWriter.EndSubItem(token, sink);
        }
        ProtoWriter.AppendExtensionData(obj, sink);
    }

    /// <summary>
    /// Reads a PBLoginRaffleRankingListDB, merging into value when one is given. A repeated field 1
    /// keeps the last time.
    /// </summary>
    protected static global::System.Object ReadPBLoginRaffleRankingListDB(global::System.Object value, ProtoReader source) {
        while (source.ReadFieldHeader() > 0) {
            switch (source.FieldNumber) {
                case 1: {
                    if (value == null) { value = new global::data.PBLoginRaffleRankingListDB(); ProtoReader.NoteObject(value, source); }
                    ((global::data.PBLoginRaffleRankingListDB) value).time = source.ReadUInt32();
                    continue;
                }
                case 2: {
                    if (value == null) { value = new global::data.PBLoginRaffleRankingListDB(); ProtoReader.NoteObject(value, source); }
                    global::data.PBLoginRaffleRankingListDB rankingList = (global::data.PBLoginRaffleRankingListDB) value;
                    // The current infos is passed to ReadPBRankingListInfos, so a second field-2
                    // occurrence merges into the object from the first instead of replacing it,
                    // following protocol buffer merge rules for embedded messages. The result is
                    // assigned back only when it is non-null.
                    global::data.PBRankingListInfos existingInfos = ((global::data.PBLoginRaffleRankingListDB) value).infos;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    global::data.PBRankingListInfos infos = (global::data.PBRankingListInfos) ReadPBRankingListInfos(existingInfos, source);
                    ProtoReader.EndSubItem(token, source);
                    if (infos != null) rankingList.infos = infos;
                    continue;
                }
                default: {
                    if (value == null) { value = new global::data.PBLoginRaffleRankingListDB(); ProtoReader.NoteObject(value, source); }
                    // Any other field becomes extension data.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible) value);
                    continue;
                }
            }
        }
        if (value == null) { value = new global::data.PBLoginRaffleRankingListDB(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Writes a PBLoopActivity in field order 1, 11, 12, 13, 14: base activity, limit, statistics
    /// pairs, reward and reward description. Each is omitted when null, zero or empty, and
    /// extension data follows. The single token variable can be reused because each StartSubItem is
    /// closed by its EndSubItem before the next one opens.
    /// </summary>
    protected static void WritePBLoopActivity(object value, ProtoWriter sink) {
        if (value.GetType() != typeof(global::data.PBLoopActivity)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBLoopActivity), value.GetType());
        global::data.PBLoopActivity obj = value as global::data.PBLoopActivity;
        global::data.PBBaseActivity baseActivity = obj.base_activity;
        SubItemToken token;
        if (baseActivity != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, sink);
            token = ProtoWriter.StartSubItem(baseActivity, sink);
            // The base activity is written as an embedded message with tag 0x0A, using
            // WritePBBaseActivity for its body.
            WritePBBaseActivity(baseActivity, sink);
            ProtoWriter.EndSubItem(token, sink);
        }
        uint limit = obj.limit;
        if (limit != 0) {
            // Field 11 still fits in a one-byte tag, 88 (11 shifted left three bits, wire type 0).
            // A limit of 0 writes nothing.
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, sink);
            ProtoWriter.WriteUInt32(limit, sink);
        }
        global::System.Collections.Generic.List<global::data.PBUIntPair> list = obj.statistics;
        if (list != null) {
            global::System.Collections.Generic.List<global::data.PBUIntPair>.Enumerator enumerator = list.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    global::data.PBUIntPair current = enumerator.Current;
                    // Each statistics pair is its own field-12 entry with tag 98, written in list
                    // order, duplicates included.
                    ProtoWriter.WriteFieldHeader(12, WireType.String, sink);
                    token = ProtoWriter.StartSubItem(current, sink);
                    WritePBUIntPair(current, sink);
                    ProtoWriter.EndSubItem(token, sink);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        global::data.PBLootReward reward = obj.reward;
        if (reward != null) {
            // The reward is written by WritePBLootReward as a single embedded message with tag
            // 106.
            ProtoWriter.WriteFieldHeader(13, WireType.String, sink);
            token = ProtoWriter.StartSubItem(reward, sink);
            WritePBLootReward(reward, sink);
            ProtoWriter.EndSubItem(token, sink);
        }
        string rewardDesc = obj.reward_desc;
        // reward_desc is skipped when null or empty. Otherwise it is written with tag 114 as a
        // length-prefixed UTF-8 string.
        if (rewardDesc != null && rewardDesc != "") {
            ProtoWriter.WriteFieldHeader(14, WireType.String, sink);
            ProtoWriter.WriteString(rewardDesc, sink);
        }
        ProtoWriter.AppendExtensionData(obj, sink);
    }

    /// <summary>
    /// Reads a PBLoopActivity. Embedded messages in fields 1 and 13 merge into any existing value,
    /// fields 11 and 14 keep the last value seen, and field 12 appends one pair per occurrence.
    /// </summary>
    protected static global::System.Object ReadPBLoopActivity(global::System.Object value, ProtoReader source) {
        while (source.ReadFieldHeader() > 0) {
            switch (source.FieldNumber) {
                case 1: {
                    if (value == null) { value = new global::data.PBLoopActivity(); ProtoReader.NoteObject(value, source); }
                    global::data.PBLoopActivity activity = (global::data.PBLoopActivity) value;
                    // The existing base activity is handed to ReadPBBaseActivity so repeated
                    // field-1 entries merge. The returned object is assigned back only when
                    // non-null.
                    global::data.PBBaseActivity existingBase = ((global::data.PBLoopActivity) value).base_activity;
                    SubItemToken baseToken = ProtoReader.StartSubItem(source);
                    global::data.PBBaseActivity baseActivity = (global::data.PBBaseActivity) ReadPBBaseActivity(existingBase, source);
                    ProtoReader.EndSubItem(baseToken, source);
                    if (baseActivity != null) activity.base_activity = baseActivity;
                    continue;
                }
                case 11: {
                    if (value == null) { value = new global::data.PBLoopActivity(); ProtoReader.NoteObject(value, source); }
                    ((global::data.PBLoopActivity) value).limit = source.ReadUInt32();
                    continue;
                }
                case 12: {
                    if (value == null) { value = new global::data.PBLoopActivity(); ProtoReader.NoteObject(value, source); }
                    global::System.Collections.Generic.List<global::data.PBUIntPair> list = ((global::data.PBLoopActivity) value).statistics;
                    if (list == null) list = new global::System.Collections.Generic.List<global::data.PBUIntPair>();
                    // Adjacent field-12 entries are read in one pass, each into a new PBUIntPair
                    // read with a null starting value.
                    int num = source.FieldNumber;
                    do {
                        SubItemToken pairToken = ProtoReader.StartSubItem(source);
                        global::data.PBUIntPair pair = (global::data.PBUIntPair) ReadPBUIntPair(null , source);
                        ProtoReader.EndSubItem(pairToken, source);
                        list.Add(pair);
                    } while (source.TryReadFieldHeader(num));
                    continue;
                }
                case 13: {
                    if (value == null) { value = new global::data.PBLoopActivity(); ProtoReader.NoteObject(value, source); }
                    global::data.PBLoopActivity activity = (global::data.PBLoopActivity) value;
                    // As with field 1, an existing reward is merged into rather than replaced.
                    global::data.PBLootReward existingReward = ((global::data.PBLoopActivity) value).reward;
                    SubItemToken rewardToken = ProtoReader.StartSubItem(source);
                    global::data.PBLootReward reward = (global::data.PBLootReward) ReadPBLootReward(existingReward, source);
                    ProtoReader.EndSubItem(rewardToken, source);
                    if (reward != null) activity.reward = reward;
                    continue;
                }
                case 14: {
                    if (value == null) { value = new global::data.PBLoopActivity(); ProtoReader.NoteObject(value, source); }
                    global::data.PBLoopActivity activity = (global::data.PBLoopActivity) value;
                    string rewardDesc = source.ReadString();
                    // A null string from the reader leaves any earlier reward_desc in place.
                    if (rewardDesc != null) activity.reward_desc = rewardDesc;
                    continue;
                }
                default: {
                    if (value == null) { value = new global::data.PBLoopActivity(); ProtoReader.NoteObject(value, source); }
                    // Field numbers outside 1 and 11 to 14 are kept as extension data.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible) value);
                    continue;
                }
            }
        }
        // An empty message yields a default, noted PBLoopActivity.
        if (value == null) { value = new global::data.PBLoopActivity(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Writes a PBLootReward as up to eight repeated embedded-message fields, numbered 1 to 8 in
    /// this order: param awards, template item awards, equips, warrior cards, org air, skill, form
    /// book and words. Each list is written in full before the next starts. Each element is written
    /// by its own type's writer inside a length-prefixed sub-item, and a null or empty list
    /// contributes nothing.
    /// </summary>
    protected static void WritePBLootReward(object value, ProtoWriter sink) {
        if (value.GetType() != typeof(global::data.PBLootReward)) TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBLootReward), value.GetType());
        global::data.PBLootReward obj = value as global::data.PBLootReward;
        global::System.Collections.Generic.List<global::data.PBParamLootAward> list = obj.param_awards;
        // paramAwards only aliases the param_awards list being enumerated.
        global::System.Collections.Generic.List<global::data.PBParamLootAward> paramAwards;
        if (list != null) {
            paramAwards = list;
            global::System.Collections.Generic.List<global::data.PBParamLootAward>.Enumerator paramEnumerator = paramAwards.GetEnumerator();
            try {
                while (paramEnumerator.MoveNext()) {
                    global::data.PBParamLootAward current = paramEnumerator.Current;
                    // Each element gets tag 0x0A, so two param awards produce two separate field-1
                    // entries, each with its own length.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, sink);
                    SubItemToken token = ProtoWriter.StartSubItem(current, sink);
                    WritePBParamLootAward(current, sink);
                    ProtoWriter.EndSubItem(token, sink);
                }
            }
            finally {
                paramEnumerator.Dispose();
            }
        }
        global::System.Collections.Generic.List<global::data.PBTemplateItemLootAward> templateAwards = obj.template_awards;
        if (templateAwards != null) {
            global::System.Collections.Generic.List<global::data.PBTemplateItemLootAward>.Enumerator templateEnumerator = templateAwards.GetEnumerator();
            try {
                while (templateEnumerator.MoveNext()) {
                    global::data.PBTemplateItemLootAward templateAward = templateEnumerator.Current;
                    // Template item awards use tag 0x12 (field 2), again one sub-item per element.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, sink);
                    SubItemToken templateToken = ProtoWriter.StartSubItem(templateAward, sink);
                    WritePBTemplateItemLootAward(templateAward, sink);
                    ProtoWriter.EndSubItem(templateToken, sink);
                }
            }
            finally {
                templateEnumerator.Dispose();
            }
        }
        global::System.Collections.Generic.List<global::data.PBEquip> equips = obj.equips;
        if (equips != null) {
            global::System.Collections.Generic.List<global::data.PBEquip>.Enumerator equipEnumerator = equips.GetEnumerator();
            try {
                while (equipEnumerator.MoveNext()) {
                    global::data.PBEquip equip = equipEnumerator.Current;
                    // Equips go under field 3 with tag 26, one sub-item each.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, sink);
                    SubItemToken equipToken = ProtoWriter.StartSubItem(equip, sink);
                    WritePBEquip(equip, sink);
                    ProtoWriter.EndSubItem(equipToken, sink);
                }
            }
            finally {
                equipEnumerator.Dispose();
            }
        }
        // Fields 4 to 8 repeat the same pattern with tags 34, 42, 50, 58 and 66. A list modified
        // while it is being written makes MoveNext throw.
        global::System.Collections.Generic.List<global::data.PBCardWarrior> warriorCards = obj.warrior_cards;
        if (warriorCards != null) {
            global::System.Collections.Generic.List<global::data.PBCardWarrior>.Enumerator warriorEnumerator = warriorCards.GetEnumerator();
            try {
                while (warriorEnumerator.MoveNext()) {
                    global::data.PBCardWarrior warriorCard = warriorEnumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.String, sink);
                    SubItemToken warriorToken = ProtoWriter.StartSubItem(warriorCard, sink);
                    WritePBCardWarrior(warriorCard, sink);
                    ProtoWriter.EndSubItem(warriorToken, sink);
                }
            }
            finally {
                warriorEnumerator.Dispose();
            }
        }
        global::System.Collections.Generic.List<global::data.PBOrgAir> orgAirs = obj.org_air;
        if (orgAirs != null) {
            global::System.Collections.Generic.List<global::data.PBOrgAir>.Enumerator orgAirEnumerator = orgAirs.GetEnumerator();
            try {
                while (orgAirEnumerator.MoveNext()) {
                    global::data.PBOrgAir orgAir = orgAirEnumerator.Current;
                    ProtoWriter.WriteFieldHeader(5, WireType.String, sink);
                    SubItemToken orgAirToken = ProtoWriter.StartSubItem(orgAir, sink);
                    WritePBOrgAir(orgAir, sink);
                    ProtoWriter.EndSubItem(orgAirToken, sink);
                }
            }
            finally {
                orgAirEnumerator.Dispose();
            }
        }
        global::System.Collections.Generic.List<global::data.PBSkill> skills = obj.skill;
        if (skills != null) {
            global::System.Collections.Generic.List<global::data.PBSkill>.Enumerator skillEnumerator = skills.GetEnumerator();
            try {
                while (skillEnumerator.MoveNext()) {
                    global::data.PBSkill skill = skillEnumerator.Current;
                    // Even though obj.skill is a list, each skill gets its own field-6 header
                    // rather than one shared block.
                    ProtoWriter.WriteFieldHeader(6, WireType.String, sink);
                    SubItemToken skillToken = ProtoWriter.StartSubItem(skill, sink);
                    WritePBSkill(skill, sink);
                    ProtoWriter.EndSubItem(skillToken, sink);
                }
            }
            finally {
                skillEnumerator.Dispose();
            }
        }
        global::System.Collections.Generic.List<global::data.PBFormBook> formBooks = obj.form_book;
        if (formBooks != null) {
            global::System.Collections.Generic.List<global::data.PBFormBook>.Enumerator formBookEnumerator = formBooks.GetEnumerator();
            try {
                while (formBookEnumerator.MoveNext()) {
                    global::data.PBFormBook formBook = formBookEnumerator.Current;
                    // form_book entries are written one by one under field 7, in list order.
                    ProtoWriter.WriteFieldHeader(7, WireType.String, sink);
                    SubItemToken formBookToken = ProtoWriter.StartSubItem(formBook, sink);
                    WritePBFormBook(formBook, sink);
                    ProtoWriter.EndSubItem(formBookToken, sink);
                }
            }
            finally {
                formBookEnumerator.Dispose();
            }
        }
        global::System.Collections.Generic.List<global::data.PBWords> wordsList = obj.words;
        if (wordsList != null) {
            global::System.Collections.Generic.List<global::data.PBWords>.Enumerator wordsEnumerator = wordsList.GetEnumerator();
            try {
                while (wordsEnumerator.MoveNext()) {
                    global::data.PBWords words = wordsEnumerator.Current;
                    ProtoWriter.WriteFieldHeader(8, WireType.String, sink);
                    SubItemToken wordsToken = ProtoWriter.StartSubItem(words, sink);
                    WritePBWords(words, sink);
                    ProtoWriter.EndSubItem(wordsToken, sink);
                }
            }
            finally {
                wordsEnumerator.Dispose();
            }
        }
        // Extension data comes after field 8, so unknown fields kept from an earlier read are
        // written back after every known one.
        ProtoWriter.AppendExtensionData(obj, sink);
    }
}
