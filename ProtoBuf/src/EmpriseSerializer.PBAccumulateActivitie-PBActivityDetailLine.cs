/*
 * Converts a group of activity and income-rate messages to and from the protobuf wire format, as
 * static members of a TypeModel subclass. Each Write method checks the exact runtime type and
 * emits only fields that differ from their default. It nests child messages as length-prefixed
 * sub-items through the matching Write helper, then writes back any stored unknown fields. Each
 * Read method loops over field headers until the current message or sub-item ends, creates its
 * target on first need, dispatches by field number and keeps any unrecognised field as extension
 * data. Every nested Read or Write call sits between StartSubItem and EndSubItem so the reader and
 * writer stay aligned.
 */
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class EmpriseSerializer : TypeModel
{

    /// <summary>
    /// Writes a PBAccumulateActivitie; a must be non-null because its runtime type is checked
    /// before any field is written.
    /// </summary>
    protected static void WritePBAccumulateActivitie(object a, ProtoWriter b)
    {
        // The comparison is exact, so a subclass of PBAccumulateActivitie is rejected instead of
        // being written with only the base layout.
        if (a.GetType() != typeof(data.PBAccumulateActivitie)) { TypeModel.ThrowUnexpectedSubtype(typeof(data.PBAccumulateActivitie), a.GetType()); }
        // Field 1 is a nested message: the header uses WireType.String because the sub-item is
        // length-delimited, and the token from StartSubItem is handed to EndSubItem after the
        // child is written so the writer can close that length prefix. A null base_activity writes
        // nothing.
        data.PBAccumulateActivitie message = (a as data.PBAccumulateActivitie); SubItemToken token; data.PBBaseActivity baseActivity = message.base_activity; if (baseActivity != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            token = ProtoWriter.StartSubItem(baseActivity, b);
            WritePBBaseActivity(baseActivity, b);
            ProtoWriter.EndSubItem(token, b);
        }
        // Each list element gets its own field-11 header and sub-item, so three activities produce
        // three separate length-delimited entries rather than one packed block; a null or empty
        // list writes nothing.
        List<data.PBAccumulateRewardActivityPrimitive> activities = message.activities; if (activities != null)
        {
            var activityList = activities; foreach (var activity in activityList)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, b);
                token = ProtoWriter.StartSubItem(activity, b);
                WritePBAccumulateRewardActivityPrimitive(activity, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        // Zero is the skipped default: a next_activity_id of 0 writes no bytes, and reading it
        // back leaves a new object's value at 0. A non-zero value is sent as tag (12 << 3) | 0 =
        // 96 followed by the varint.
        uint nextActivityId = message.next_activity_id; if (nextActivityId != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
            ProtoWriter.WriteUInt32(nextActivityId, b);
        }
        // Statistics use the same repeated layout as activities, one sub-item per pair, under
        // field 13.
        List<data.PBUIntPair> statistics = message.statistics; if (statistics != null)
        {
            var statisticList = statistics; foreach (var statistic in statisticList)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, b);
                token = ProtoWriter.StartSubItem(statistic, b);
                WritePBUIntPair(statistic, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        // Unknown fields captured by the Read path are written after the known fields, so data
        // under field numbers this code does not handle survives a read-write round trip.
        ProtoWriter.AppendExtensionData(message, b);
    }

    /// <summary>
    /// Reads a PBAccumulateActivitie into a, or into a new instance when a is null, and returns the
    /// object it filled; passing an existing object merges further wire data into it.
    /// </summary>
    protected static object ReadPBAccumulateActivitie(object a, ProtoReader b)
    {
        int num;
        // ReadFieldHeader yields 0 at the end of the stream or of the enclosing sub-item, which
        // ends the loop; each branch below must consume its field's whole payload before
        // continuing, otherwise the next header would be read from the middle of a value.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            // The target is created only when the first field arrives and is registered with the
            // reader through NoteObject. The existing base_activity is passed in so a repeated
            // field 1 merges into the same child, and a null result leaves the stored child
            // unchanged.
            if (num == 1) { if (a == null) { a = new data.PBAccumulateActivitie(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateActivitie; var baseActivity = message.base_activity; SubItemToken token = ProtoReader.StartSubItem(b); var readBaseActivity = (data.PBBaseActivity)ReadPBBaseActivity(baseActivity, b); ProtoReader.EndSubItem(token, b); if (null != readBaseActivity) message.base_activity = readBaseActivity; continue; }
            // Each element is read into a fresh object because null is passed, and
            // TryReadFieldHeader consumes the next header only when it carries the same field
            // number, so a run of consecutive field-11 entries is taken in one pass while any
            // other header is left for the outer loop.
            if (num == 11) { if (a == null) { a = new data.PBAccumulateActivitie(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateActivitie; var activities = (message.activities); if (activities == null) activities = new List<data.PBAccumulateRewardActivityPrimitive>(); var fieldNumber = b.FieldNumber; do { var list = activities; var token = ProtoReader.StartSubItem(b); var activity = (data.PBAccumulateRewardActivityPrimitive)ReadPBAccumulateRewardActivityPrimitive(null, b); ProtoReader.EndSubItem(token, b); list.Add(activity); } while (b.TryReadFieldHeader(fieldNumber)); continue; }
            // A later occurrence of field 12 overwrites an earlier one, so the last value on the
            // wire wins.
            if (num == 12) { if (a == null) { a = new data.PBAccumulateActivitie(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateActivitie; message.next_activity_id = (uint)b.ReadUInt32(); continue; }
            if (num == 13) { if (a == null) { a = new data.PBAccumulateActivitie(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateActivitie; var statistics = (message.statistics); if (statistics == null) statistics = new List<data.PBUIntPair>(); var fieldNumber = b.FieldNumber; do { var list = statistics; var token = ProtoReader.StartSubItem(b); var statistic = (data.PBUIntPair)ReadPBUIntPair(null, b); ProtoReader.EndSubItem(token, b); list.Add(statistic); } while (b.TryReadFieldHeader(fieldNumber)); continue; }
            // Any field number other than 1, 11, 12 or 13 lands here; the cast requires the
            // message type to implement IExtensible, and the raw field is stored on the object for
            // the Write path to replay.
            if (a == null) { a = new data.PBAccumulateActivitie(); ProtoReader.NoteObject(a, b); }
            b.AppendExtensionData((IExtensible)a);
        }
        // A message with no fields at all still yields a new instance rather than null when a was
        // null.
        if (a == null) { a = new data.PBAccumulateActivitie(); ProtoReader.NoteObject(a, b); }
        return a;
    }

    /// <summary>
    /// Writes a PBAccumulateConsumeItemAcitivity in the same pattern, with field numbers grouped
    /// into ranges: 1 for the base activity, 11 and 12 for the item, 21 for statistics, and 31 and
    /// 32 for the reward.
    /// </summary>
    protected static void WritePBAccumulateConsumeItemAcitivity(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBAccumulateConsumeItemAcitivity)) { TypeModel.ThrowUnexpectedSubtype(typeof(data.PBAccumulateConsumeItemAcitivity), a.GetType()); }
        data.PBAccumulateConsumeItemAcitivity message = (a as data.PBAccumulateConsumeItemAcitivity); SubItemToken token; data.PBBaseActivity baseActivity = message.base_activity; if (baseActivity != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            token = ProtoWriter.StartSubItem(baseActivity, b);
            WritePBBaseActivity(baseActivity, b);
            ProtoWriter.EndSubItem(token, b);
        }
        // item_id and item_num are each skipped when 0, so an object with both at 0 emits neither
        // field.
        uint itemId = message.item_id; if (itemId != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
            ProtoWriter.WriteUInt32(itemId, b);
        }
        uint itemNum = message.item_num; if (itemNum != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
            ProtoWriter.WriteUInt32(itemNum, b);
        }
        List<data.PBUIntPair> statistics = message.statistics; if (statistics != null)
        {
            var statisticList = statistics; foreach (var statistic in statisticList)
            {
                ProtoWriter.WriteFieldHeader(21, WireType.String, b);
                token = ProtoWriter.StartSubItem(statistic, b);
                WritePBUIntPair(statistic, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        // The reward is nested under field 31, whose tag (31 << 3) | 2 = 250 needs two varint
        // bytes, unlike the one-byte tags of fields up to 15.
        data.PBLootReward reward = message.reward; if (reward != null)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.String, b);
            token = ProtoWriter.StartSubItem(reward, b);
            WritePBLootReward(reward, b);
            ProtoWriter.EndSubItem(token, b);
        }
        // Both null and the empty string are treated as default and omitted; on reading, an absent
        // field 32 leaves reward_desc as it was on the target object.
        string rewardDesc = message.reward_desc; if (rewardDesc != null && rewardDesc != "")
        {
            ProtoWriter.WriteFieldHeader(32, WireType.String, b);
            ProtoWriter.WriteString(rewardDesc, b);
        }
        // Stored unknown fields are appended last, after the reward fields.
        ProtoWriter.AppendExtensionData(message, b);
    }

    /// <summary>
    /// Reads a PBAccumulateConsumeItemAcitivity with the same create-on-demand, merge and
    /// extension-data rules as ReadPBAccumulateActivitie.
    /// </summary>
    protected static object ReadPBAccumulateConsumeItemAcitivity(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1) { if (a == null) { a = new data.PBAccumulateConsumeItemAcitivity(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateConsumeItemAcitivity; var baseActivity = message.base_activity; SubItemToken token = ProtoReader.StartSubItem(b); var readBaseActivity = (data.PBBaseActivity)ReadPBBaseActivity(baseActivity, b); ProtoReader.EndSubItem(token, b); if (null != readBaseActivity) message.base_activity = readBaseActivity; continue; }
            if (num == 11) { if (a == null) { a = new data.PBAccumulateConsumeItemAcitivity(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateConsumeItemAcitivity; message.item_id = (uint)b.ReadUInt32(); continue; }
            if (num == 12) { if (a == null) { a = new data.PBAccumulateConsumeItemAcitivity(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateConsumeItemAcitivity; message.item_num = (uint)b.ReadUInt32(); continue; }
            // Statistics arrive as field 21 here, not 13, so the repeated-element loop stops at
            // the first header with any other number.
            if (num == 21) { if (a == null) { a = new data.PBAccumulateConsumeItemAcitivity(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateConsumeItemAcitivity; var statistics = (message.statistics); if (statistics == null) statistics = new List<data.PBUIntPair>(); var fieldNumber = b.FieldNumber; do { var list = statistics; var token = ProtoReader.StartSubItem(b); var statistic = (data.PBUIntPair)ReadPBUIntPair(null, b); ProtoReader.EndSubItem(token, b); list.Add(statistic); } while (b.TryReadFieldHeader(fieldNumber)); continue; }
            // The existing reward is passed in so a second field 31 merges into it instead of
            // replacing it.
            if (num == 31) { if (a == null) { a = new data.PBAccumulateConsumeItemAcitivity(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateConsumeItemAcitivity; var reward = message.reward; SubItemToken token = ProtoReader.StartSubItem(b); var readReward = (data.PBLootReward)ReadPBLootReward(reward, b); ProtoReader.EndSubItem(token, b); if (null != readReward) message.reward = readReward; continue; }
            // A null from ReadString leaves the current reward_desc in place; any other string,
            // including an empty one, replaces it.
            if (num == 32) { if (a == null) { a = new data.PBAccumulateConsumeItemAcitivity(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateConsumeItemAcitivity; var rewardDesc = (b.ReadString()); if (rewardDesc != null) message.reward_desc = rewardDesc; continue; }
            // Fields outside 1, 11, 12, 21, 31 and 32 are kept as extension data.
            if (a == null) { a = new data.PBAccumulateConsumeItemAcitivity(); ProtoReader.NoteObject(a, b); }
            b.AppendExtensionData((IExtensible)a);
        }
        if (a == null) { a = new data.PBAccumulateConsumeItemAcitivity(); ProtoReader.NoteObject(a, b); }
        return a;
    }

    /// <summary>
    /// Writes one PBAccumulateRewardActivityPrimitive, the element type of the activities list; its
    /// caller has already opened the enclosing sub-item, so it writes only its own fields.
    /// </summary>
    protected static void WritePBAccumulateRewardActivityPrimitive(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBAccumulateRewardActivityPrimitive)) { TypeModel.ThrowUnexpectedSubtype(typeof(data.PBAccumulateRewardActivityPrimitive), a.GetType()); }
        // id and limit are plain varints at fields 1 and 2, each omitted when 0.
        data.PBAccumulateRewardActivityPrimitive message = (a as data.PBAccumulateRewardActivityPrimitive); SubItemToken token; uint id = message.id; if (id != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(id, b);
        }
        uint limit = message.limit; if (limit != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(limit, b);
        }
        // The reward is the only nested message here, written as a length-delimited sub-item under
        // field 3.
        data.PBLootReward reward = message.reward; if (reward != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, b);
            token = ProtoWriter.StartSubItem(reward, b);
            WritePBLootReward(reward, b);
            ProtoWriter.EndSubItem(token, b);
        }
        string rewardDesc = message.reward_desc; if (rewardDesc != null && rewardDesc != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, b);
            ProtoWriter.WriteString(rewardDesc, b);
        }
        ProtoWriter.AppendExtensionData(message, b);
    }

    /// <summary>
    /// ReadPBAccumulateActivitie passes null for every list element, so in that path a new object
    /// is always built, and an element with no fields still comes back as an empty instance rather
    /// than null.
    /// </summary>
    protected static object ReadPBAccumulateRewardActivityPrimitive(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1) { if (a == null) { a = new data.PBAccumulateRewardActivityPrimitive(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateRewardActivityPrimitive; message.id = (uint)b.ReadUInt32(); continue; }
            if (num == 2) { if (a == null) { a = new data.PBAccumulateRewardActivityPrimitive(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateRewardActivityPrimitive; message.limit = (uint)b.ReadUInt32(); continue; }
            // Passing the current reward lets a repeated field 3 merge into one PBLootReward.
            if (num == 3) { if (a == null) { a = new data.PBAccumulateRewardActivityPrimitive(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateRewardActivityPrimitive; var reward = message.reward; SubItemToken token = ProtoReader.StartSubItem(b); var readReward = (data.PBLootReward)ReadPBLootReward(reward, b); ProtoReader.EndSubItem(token, b); if (null != readReward) message.reward = readReward; continue; }
            // Only a non-null string replaces reward_desc.
            if (num == 4) { if (a == null) { a = new data.PBAccumulateRewardActivityPrimitive(); ProtoReader.NoteObject(a, b); } var message = a as data.PBAccumulateRewardActivityPrimitive; var rewardDesc = (b.ReadString()); if (rewardDesc != null) message.reward_desc = rewardDesc; continue; }
            if (a == null) { a = new data.PBAccumulateRewardActivityPrimitive(); ProtoReader.NoteObject(a, b); }
            b.AppendExtensionData((IExtensible)a);
        }
        if (a == null) { a = new data.PBAccumulateRewardActivityPrimitive(); ProtoReader.NoteObject(a, b); }
        return a;
    }

    /// <summary>
    /// Writes a PBActiveIncomeRate; field 3 is not used, so the numbers run 1, 2, 4, 5, 6, 7.
    /// </summary>
    protected static void WritePBActiveIncomeRate(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBActiveIncomeRate)) { TypeModel.ThrowUnexpectedSubtype(typeof(data.PBActiveIncomeRate), a.GetType()); }
        // begin_time and end_time are each written only when non-zero, so an object with
        // begin_time 0 and end_time 100 sends only field 2.
        data.PBActiveIncomeRate message = (a as data.PBActiveIncomeRate); SubItemToken token; uint beginTime = message.begin_time; if (beginTime != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(beginTime, b);
        }
        uint endTime = message.end_time; if (endTime != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(endTime, b);
        }
        uint sustainedTime = message.sustained_time; if (sustainedTime != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteUInt32(sustainedTime, b);
        }
        uint playBehavior = message.play_behavior; if (playBehavior != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteUInt32(playBehavior, b);
        }
        // Each reward_rate pair is a separate field-6 sub-item written by WritePBUIntPair; a null
        // list emits nothing.
        List<data.PBUIntPair> rewardRate = message.reward_rate; if (rewardRate != null)
        {
            var rateList = rewardRate; foreach (var rate in rateList)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, b);
                token = ProtoWriter.StartSubItem(rate, b);
                WritePBUIntPair(rate, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        // Field 7 comes last, so the output is in ascending field order, though the Read loop
        // accepts fields in any order.
        uint beginMinute = message.begin_minute; if (beginMinute != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteUInt32(beginMinute, b);
        }
        ProtoWriter.AppendExtensionData(message, b);
    }

    /// <summary>
    /// Reads a PBActiveIncomeRate; since field 3 has no branch, a field-3 value on the wire is kept
    /// as extension data rather than dropped.
    /// </summary>
    protected static object ReadPBActiveIncomeRate(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1) { if (a == null) { a = new data.PBActiveIncomeRate(); ProtoReader.NoteObject(a, b); } var message = a as data.PBActiveIncomeRate; message.begin_time = (uint)b.ReadUInt32(); continue; }
            if (num == 2) { if (a == null) { a = new data.PBActiveIncomeRate(); ProtoReader.NoteObject(a, b); } var message = a as data.PBActiveIncomeRate; message.end_time = (uint)b.ReadUInt32(); continue; }
            if (num == 4) { if (a == null) { a = new data.PBActiveIncomeRate(); ProtoReader.NoteObject(a, b); } var message = a as data.PBActiveIncomeRate; message.sustained_time = (uint)b.ReadUInt32(); continue; }
            if (num == 5) { if (a == null) { a = new data.PBActiveIncomeRate(); ProtoReader.NoteObject(a, b); } var message = a as data.PBActiveIncomeRate; message.play_behavior = (uint)b.ReadUInt32(); continue; }
            // Rate pairs are read one per sub-item, with consecutive field-6 headers consumed in
            // the same loop.
            if (num == 6) { if (a == null) { a = new data.PBActiveIncomeRate(); ProtoReader.NoteObject(a, b); } var message = a as data.PBActiveIncomeRate; var rewardRate = (message.reward_rate); if (rewardRate == null) rewardRate = new List<data.PBUIntPair>(); var fieldNumber = b.FieldNumber; do { var list = rewardRate; var token = ProtoReader.StartSubItem(b); var rate = (data.PBUIntPair)ReadPBUIntPair(null, b); ProtoReader.EndSubItem(token, b); list.Add(rate); } while (b.TryReadFieldHeader(fieldNumber)); continue; }
            if (num == 7) { if (a == null) { a = new data.PBActiveIncomeRate(); ProtoReader.NoteObject(a, b); } var message = a as data.PBActiveIncomeRate; message.begin_minute = (uint)b.ReadUInt32(); continue; }
            if (a == null) { a = new data.PBActiveIncomeRate(); ProtoReader.NoteObject(a, b); }
            b.AppendExtensionData((IExtensible)a);
        }
        if (a == null) { a = new data.PBActiveIncomeRate(); ProtoReader.NoteObject(a, b); }
        return a;
    }

    /// <summary>
    /// Writes a PBActiveIncomeRateDB, which holds only two repeated nested lists, at fields 1 and
    /// 20.
    /// </summary>
    protected static void WritePBActiveIncomeRateDB(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBActiveIncomeRateDB)) { TypeModel.ThrowUnexpectedSubtype(typeof(data.PBActiveIncomeRateDB), a.GetType()); }
        // Each instance rate is written through WritePBInstanceActiveIncomeRate inside its own
        // field-1 sub-item; a null list emits nothing.
        data.PBActiveIncomeRateDB message = (a as data.PBActiveIncomeRateDB); SubItemToken token; List<data.PBInstanceActiveIncomeRate> instanceRates = message.instance_active_income_rate; if (instanceRates != null)
        {
            var instanceRateList = instanceRates; foreach (var instanceRate in instanceRateList)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                token = ProtoWriter.StartSubItem(instanceRate, b);
                WritePBInstanceActiveIncomeRate(instanceRate, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        // Field 20 has a two-byte tag, (20 << 3) | 2 = 162, and carries one sub-item per rate
        // unit.
        List<data.PBCommonActiveIncomRate> rateUnits = message.rate_unit; if (rateUnits != null)
        {
            var rateUnitList = rateUnits; foreach (var rateUnit in rateUnitList)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.String, b);
                token = ProtoWriter.StartSubItem(rateUnit, b);
                WritePBCommonActiveIncomRate(rateUnit, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        ProtoWriter.AppendExtensionData(message, b);
    }

    /// <summary>
    /// Reads a PBActiveIncomeRateDB; entries of fields 1 and 20 may arrive interleaved, because
    /// each run of equal numbers returns to the outer loop, which starts a new run for the next
    /// number.
    /// </summary>
    protected static object ReadPBActiveIncomeRateDB(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1) { if (a == null) { a = new data.PBActiveIncomeRateDB(); ProtoReader.NoteObject(a, b); } var message = a as data.PBActiveIncomeRateDB; var instanceRates = (message.instance_active_income_rate); if (instanceRates == null) instanceRates = new List<data.PBInstanceActiveIncomeRate>(); var fieldNumber = b.FieldNumber; do { var list = instanceRates; var token = ProtoReader.StartSubItem(b); var instanceRate = (data.PBInstanceActiveIncomeRate)ReadPBInstanceActiveIncomeRate(null, b); ProtoReader.EndSubItem(token, b); list.Add(instanceRate); } while (b.TryReadFieldHeader(fieldNumber)); continue; }
            // Rate units are read through ReadPBCommonActiveIncomRate with null, so each entry is
            // a new object.
            if (num == 20) { if (a == null) { a = new data.PBActiveIncomeRateDB(); ProtoReader.NoteObject(a, b); } var message = a as data.PBActiveIncomeRateDB; var rateUnits = (message.rate_unit); if (rateUnits == null) rateUnits = new List<data.PBCommonActiveIncomRate>(); var fieldNumber = b.FieldNumber; do { var list = rateUnits; var token = ProtoReader.StartSubItem(b); var rateUnit = (data.PBCommonActiveIncomRate)ReadPBCommonActiveIncomRate(null, b); ProtoReader.EndSubItem(token, b); list.Add(rateUnit); } while (b.TryReadFieldHeader(fieldNumber)); continue; }
            if (a == null) { a = new data.PBActiveIncomeRateDB(); ProtoReader.NoteObject(a, b); }
            b.AppendExtensionData((IExtensible)a);
        }
        if (a == null) { a = new data.PBActiveIncomeRateDB(); ProtoReader.NoteObject(a, b); }
        return a;
    }

    /// <summary>
    /// Writes a PBActivityDetailLine: a description string, a nested reward and two varints, each
    /// omitted at its default.
    /// </summary>
    protected static void WritePBActivityDetailLine(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBActivityDetailLine)) { TypeModel.ThrowUnexpectedSubtype(typeof(data.PBActivityDetailLine), a.GetType()); }
        // description is skipped when null or empty, so both cases produce the same bytes.
        data.PBActivityDetailLine message = (a as data.PBActivityDetailLine); SubItemToken token; string description = message.description; if (description != null && description != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(description, b);
        }
        // The reward sits at field 2 as a length-delimited sub-item written by WritePBLootReward.
        data.PBLootReward reward = message.reward; if (reward != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            token = ProtoWriter.StartSubItem(reward, b);
            WritePBLootReward(reward, b);
            ProtoWriter.EndSubItem(token, b);
        }
        uint parameter = message.parameter; if (parameter != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteUInt32(parameter, b);
        }
        // parameter and value are separate fields 3 and 4, so a line with parameter 5 and value 0
        // sends only field 3.
        uint value = message.value; if (value != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteUInt32(value, b);
        }
        // As in the other Write methods, stored unknown fields follow the known ones.
        ProtoWriter.AppendExtensionData(message, b);
    }

}
