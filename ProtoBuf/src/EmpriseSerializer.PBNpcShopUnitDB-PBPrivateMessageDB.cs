/*
 * Converts game data objects between memory and the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader one field at a time. Shop entries, one-time
 * activities and their primitives, one-time-only records, online gifts, single-role open info, org
 * air, parameter loot awards and private messages each have a writer, and all but the last also
 * have a reader here. Each writer checks the exact runtime type, emits non-default fields in
 * ascending field-number order, recurses into nested writers between StartSubItem and EndSubItem,
 * and finishes with stored extension data. Each reader loops over field headers, creates its
 * object lazily on the first field, registers it with NoteObject, and keeps unknown fields so that
 * a later write reproduces them. Nested readers share the caller's ProtoReader, which the sub-item
 * token bounds to the nested message's length.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Encodes one shop entry. The loot goes out as nested message 1, and five uint32 settings go
    /// out as varint fields 2 to 6, each skipped when zero. An entry with no loot and all settings
    /// zero therefore produces only its extension bytes.
    /// </summary>
    protected static void WritePBNpcShopUnitDB(object a, ProtoWriter b)
    {
        // Exact type equality is required, so a subclass of PBNpcShopUnitDB is rejected rather
        // than written with this layout. A null argument already throws at the GetType call.
        if (a.GetType() != typeof(data.PBNpcShopUnitDB))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBNpcShopUnitDB), a.GetType());
        }
        // After the exact-type check, this cast always yields the same object typed as
        // PBNpcShopUnitDB.
        data.PBNpcShopUnitDB pBNpcShopUnitDB = a as data.PBNpcShopUnitDB;
        data.PBLootReward loot = pBNpcShopUnitDB.loot;
        if (loot != null)
        {
            // Field 1 with wire type String gives the tag byte (1 << 3) | 2 = 0x0A. The header
            // must precede StartSubItem, which reserves the length prefix that EndSubItem fills in
            // once the nested bytes are known.
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            SubItemToken token = ProtoWriter.StartSubItem(loot, b);
            // The nested writer runs between the token's start and end. If the EndSubItem call
            // were skipped or given another token, the length prefix would be left wrong and every
            // later field would be misread.
            EmpriseSerializer.WritePBLootReward(loot, b);
            ProtoWriter.EndSubItem(token, b);
        }
        uint consume_param = pBNpcShopUnitDB.consume_param;
        // Zero is treated as the default and not sent, so a reader cannot tell zero from absence.
        // A value of 300 goes out as tag 0x10 followed by the varint bytes 0xAC 0x02.
        if (consume_param != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(consume_param, b);
        }
        uint consume_value = pBNpcShopUnitDB.consume_value;
        if (consume_value != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteUInt32(consume_value, b);
        }
        uint discount = pBNpcShopUnitDB.discount;
        if (discount != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteUInt32(discount, b);
        }
        uint weight = pBNpcShopUnitDB.weight;
        if (weight != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteUInt32(weight, b);
        }
        uint buy_flag = pBNpcShopUnitDB.buy_flag;
        if (buy_flag != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteUInt32(buy_flag, b);
        }
        // Writes back any fields a reader stored on this object because it did not recognise them.
        // They are placed after the known fields, so reading and then re-writing a message keeps
        // data that this code does not interpret.
        ProtoWriter.AppendExtensionData(pBNpcShopUnitDB, b);
    }

    /// <summary>
    /// Decodes a shop entry, merging into `a` when the caller passes one. The loop ends when
    /// ReadFieldHeader returns 0, which happens at the end of the stream or at the end of the
    /// enclosing sub-item.
    /// </summary>
    protected static object ReadPBNpcShopUnitDB(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            // Field numbers are tested in a nested chain, and every branch repeats the lazy
            // creation. The object therefore exists whichever field arrives first, and fields may
            // appear in any order.
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    // Any field number outside 1 to 6 ends up here. Its raw bytes
                                    // are attached to the object by AppendExtensionData so that
                                    // WritePBNpcShopUnitDB can emit them again.
                                    if (a == null)
                                    {
                                        data.PBNpcShopUnitDB obj = new data.PBNpcShopUnitDB();
                                        // NoteObject registers the new instance with the reader as
                                        // soon as it exists, before any of its fields are filled
                                        // in.
                                        ProtoReader.NoteObject(obj, b);
                                        a = obj;
                                    }
                                    b.AppendExtensionData((IExtensible)a);
                                }
                                else
                                {
                                    if (a == null)
                                    {
                                        data.PBNpcShopUnitDB obj = new data.PBNpcShopUnitDB();
                                        ProtoReader.NoteObject(obj, b);
                                        a = obj;
                                    }
                                    (a as data.PBNpcShopUnitDB).buy_flag = b.ReadUInt32();
                                }
                            }
                            else
                            {
                                if (a == null)
                                {
                                    data.PBNpcShopUnitDB obj = new data.PBNpcShopUnitDB();
                                    ProtoReader.NoteObject(obj, b);
                                    a = obj;
                                }
                                (a as data.PBNpcShopUnitDB).weight = b.ReadUInt32();
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                data.PBNpcShopUnitDB obj = new data.PBNpcShopUnitDB();
                                ProtoReader.NoteObject(obj, b);
                                a = obj;
                            }
                            (a as data.PBNpcShopUnitDB).discount = b.ReadUInt32();
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            data.PBNpcShopUnitDB obj = new data.PBNpcShopUnitDB();
                            ProtoReader.NoteObject(obj, b);
                            a = obj;
                        }
                        (a as data.PBNpcShopUnitDB).consume_value = b.ReadUInt32();
                    }
                }
                else
                {
                    if (a == null)
                    {
                        data.PBNpcShopUnitDB obj = new data.PBNpcShopUnitDB();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    (a as data.PBNpcShopUnitDB).consume_param = b.ReadUInt32();
                }
            }
            else
            {
                if (a == null)
                {
                    data.PBNpcShopUnitDB obj = new data.PBNpcShopUnitDB();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                // The existing loot is handed to ReadPBLootReward, so a second field 1 in the
                // stream merges into the same object instead of discarding the first. The property
                // is assigned only when the nested reader returns a non-null result.
                data.PBNpcShopUnitDB pBNpcShopUnitDB = a as data.PBNpcShopUnitDB;
                data.PBLootReward loot = pBNpcShopUnitDB.loot;
                // StartSubItem consumes the length prefix and limits the reader to those bytes, so
                // ReadPBLootReward's own header loop stops at the nested message's end. EndSubItem
                // then restores the outer limit.
                SubItemToken token = ProtoReader.StartSubItem(b);
                data.PBLootReward pBLootReward = EmpriseSerializer.ReadPBLootReward(loot, b) as data.PBLootReward;
                ProtoReader.EndSubItem(token, b);
                if (pBLootReward != null)
                {
                    pBNpcShopUnitDB.loot = pBLootReward;
                }
            }
        }
        // A message with no fields never enters the loop. This block then creates an empty
        // instance, so callers get a default object rather than null.
        if (a == null)
        {
            data.PBNpcShopUnitDB obj = new data.PBNpcShopUnitDB();
            ProtoReader.NoteObject(obj, b);
            a = obj;
        }
        return a;
    }

    /// <summary>
    /// Writes an activity in three parts: the base activity as nested field 1, each primitive in
    /// the activities list as its own field 11 entry, and next_activity_id as varint field 12 when
    /// it is non-zero. Field numbers 2 to 10 are not used by this writer.
    /// </summary>
    protected static void WritePBOnceActivity(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBOnceActivity))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBOnceActivity), a.GetType());
        }
        data.PBOnceActivity pBOnceActivity = a as data.PBOnceActivity;
        data.PBBaseActivity base_activity = pBOnceActivity.base_activity;
        // One token variable serves the base activity and every list item. This works because each
        // StartSubItem is closed by its EndSubItem before the next one opens.
        SubItemToken token;
        if (base_activity != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            token = ProtoWriter.StartSubItem(base_activity, b);
            EmpriseSerializer.WritePBBaseActivity(base_activity, b);
            ProtoWriter.EndSubItem(token, b);
        }
        List<data.PBOnceActivityPrimitive> activities = pBOnceActivity.activities;
        // A null list and an empty list both write nothing, so the reader cannot tell them apart.
        if (activities != null)
        {
            List<data.PBOnceActivityPrimitive>.Enumerator enumerator = activities.GetEnumerator();
            while (enumerator.MoveNext())
            {
                data.PBOnceActivityPrimitive current = enumerator.Current;
                // Every element gets a separate header, tag (11 << 3) | 2 = 90 (0x5A), followed by
                // its own length-prefixed body. A three-item list thus produces three consecutive
                // 0x5A entries rather than one packed block.
                ProtoWriter.WriteFieldHeader(11, WireType.String, b);
                token = ProtoWriter.StartSubItem(current, b);
                // List elements must be non-null, because the element writer begins by calling
                // GetType on its argument.
                EmpriseSerializer.WritePBOnceActivityPrimitive(current, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        uint next_activity_id = pBOnceActivity.next_activity_id;
        if (next_activity_id != 0)
        {
            // Field 12 as a varint gives the tag byte (12 << 3) | 0 = 96 (0x60).
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
            ProtoWriter.WriteUInt32(next_activity_id, b);
        }
        ProtoWriter.AppendExtensionData(pBOnceActivity, b);
    }

    /// <summary>
    /// Rebuilds an activity from fields 1, 11 and 12. Every other field number, including 2 through
    /// 10, is kept as extension data.
    /// </summary>
    protected static object ReadPBOnceActivity(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 11)
                {
                    if (num != 12)
                    {
                        if (a == null)
                        {
                            data.PBOnceActivity obj = new data.PBOnceActivity();
                            ProtoReader.NoteObject(obj, b);
                            a = obj;
                        }
                        b.AppendExtensionData((IExtensible)a);
                    }
                    else
                    {
                        if (a == null)
                        {
                            data.PBOnceActivity obj = new data.PBOnceActivity();
                            ProtoReader.NoteObject(obj, b);
                            a = obj;
                        }
                        (a as data.PBOnceActivity).next_activity_id = b.ReadUInt32();
                    }
                }
                else
                {
                    if (a == null)
                    {
                        data.PBOnceActivity obj = new data.PBOnceActivity();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    data.PBOnceActivity pBOnceActivity = a as data.PBOnceActivity;
                    List<data.PBOnceActivityPrimitive> list = pBOnceActivity.activities ?? new List<data.PBOnceActivityPrimitive>();
                    // The current field number is captured so that TryReadFieldHeader(num2) keeps
                    // consuming while the next header is again field 11. A header with any other
                    // number is left for the outer loop to read.
                    int num2 = b.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        // Each primitive is read with a null target, so
                        // ReadPBOnceActivityPrimitive builds a fresh object per element instead of
                        // merging into an earlier one.
                        data.PBOnceActivityPrimitive item = EmpriseSerializer.ReadPBOnceActivityPrimitive(null, b) as data.PBOnceActivityPrimitive;
                        ProtoReader.EndSubItem(token, b);
                        // The element reader shown here returns a new instance whenever it is
                        // given null, so every element read in the loop is a real object.
                        list.Add(item);
                    }
                    while (b.TryReadFieldHeader(num2));
                }
            }
            else
            {
                if (a == null)
                {
                    data.PBOnceActivity obj = new data.PBOnceActivity();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                // As with shop loot, an existing base_activity is passed in and merged into, and a
                // repeated field 1 updates that same object.
                data.PBOnceActivity pBOnceActivity = a as data.PBOnceActivity;
                data.PBBaseActivity base_activity = pBOnceActivity.base_activity;
                SubItemToken token = ProtoReader.StartSubItem(b);
                data.PBBaseActivity pBBaseActivity = EmpriseSerializer.ReadPBBaseActivity(base_activity, b) as data.PBBaseActivity;
                // Closing the sub-item returns the reader to the activity's own bounds before the
                // next header is read.
                ProtoReader.EndSubItem(token, b);
                if (pBBaseActivity != null)
                {
                    pBOnceActivity.base_activity = pBBaseActivity;
                }
            }
        }
        // An activity message with no fields still yields an instance rather than null.
        if (a == null)
        {
            data.PBOnceActivity obj = new data.PBOnceActivity();
            ProtoReader.NoteObject(obj, b);
            a = obj;
        }
        return a;
    }

    /// <summary>
    /// Encodes id and limit as varint fields 1 and 2, the reward as nested message 3, and
    /// reward_desc as string field 4. Each part is written only when it holds a non-default value.
    /// </summary>
    protected static void WritePBOnceActivityPrimitive(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBOnceActivityPrimitive))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBOnceActivityPrimitive), a.GetType());
        }
        data.PBOnceActivityPrimitive pBOnceActivityPrimitive = a as data.PBOnceActivityPrimitive;
        uint id = pBOnceActivityPrimitive.id;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(id, b);
        }
        uint limit = pBOnceActivityPrimitive.limit;
        if (limit != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(limit, b);
        }
        data.PBLootReward reward = pBOnceActivityPrimitive.reward;
        if (reward != null)
        {
            // The reward uses the same nested-message path as shop loot, with tag (3 << 3) | 2 =
            // 26 (0x1A).
            ProtoWriter.WriteFieldHeader(3, WireType.String, b);
            SubItemToken token = ProtoWriter.StartSubItem(reward, b);
            EmpriseSerializer.WritePBLootReward(reward, b);
            ProtoWriter.EndSubItem(token, b);
        }
        string reward_desc = pBOnceActivityPrimitive.reward_desc;
        // Both null and the empty string are skipped, so reward_desc never goes out as an empty
        // string, and reading such a message leaves reward_desc untouched.
        if (reward_desc != null && reward_desc != "")
        {
            // A string field is a varint byte length followed by the UTF-8 bytes, under tag (4 <<
            // 3) | 2 = 34 (0x22). The text "ab" therefore encodes as 0x22 0x02 0x61 0x62.
            ProtoWriter.WriteFieldHeader(4, WireType.String, b);
            ProtoWriter.WriteString(reward_desc, b);
        }
        ProtoWriter.AppendExtensionData(pBOnceActivityPrimitive, b);
    }

    /// <summary>
    /// Reads id, limit, reward and reward_desc, with the same lazy creation and extension-data
    /// fallback as the other readers.
    /// </summary>
    protected static object ReadPBOnceActivityPrimitive(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            // Any field number above 4, or 0 through a malformed header, is stored
                            // on the object as extension data.
                            if (a == null)
                            {
                                data.PBOnceActivityPrimitive obj = new data.PBOnceActivityPrimitive();
                                ProtoReader.NoteObject(obj, b);
                                a = obj;
                            }
                            b.AppendExtensionData((IExtensible)a);
                        }
                        else
                        {
                            if (a == null)
                            {
                                data.PBOnceActivityPrimitive obj = new data.PBOnceActivityPrimitive();
                                ProtoReader.NoteObject(obj, b);
                                a = obj;
                            }
                            data.PBOnceActivityPrimitive pBOnceActivityPrimitive = a as data.PBOnceActivityPrimitive;
                            // A null from ReadString is not stored, so in that case the property
                            // keeps whatever value it already had.
                            string text = b.ReadString();
                            if (text != null)
                            {
                                pBOnceActivityPrimitive.reward_desc = text;
                            }
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            data.PBOnceActivityPrimitive obj = new data.PBOnceActivityPrimitive();
                            ProtoReader.NoteObject(obj, b);
                            a = obj;
                        }
                        // An existing reward is merged into rather than replaced, and the property
                        // is assigned only for a non-null result.
                        data.PBOnceActivityPrimitive pBOnceActivityPrimitive = a as data.PBOnceActivityPrimitive;
                        data.PBLootReward reward = pBOnceActivityPrimitive.reward;
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        data.PBLootReward pBLootReward = EmpriseSerializer.ReadPBLootReward(reward, b) as data.PBLootReward;
                        ProtoReader.EndSubItem(token, b);
                        if (pBLootReward != null)
                        {
                            pBOnceActivityPrimitive.reward = pBLootReward;
                        }
                    }
                }
                else
                {
                    if (a == null)
                    {
                        data.PBOnceActivityPrimitive obj = new data.PBOnceActivityPrimitive();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    (a as data.PBOnceActivityPrimitive).limit = b.ReadUInt32();
                }
            }
            else
            {
                if (a == null)
                {
                    data.PBOnceActivityPrimitive obj = new data.PBOnceActivityPrimitive();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                (a as data.PBOnceActivityPrimitive).id = b.ReadUInt32();
            }
        }
        if (a == null)
        {
            data.PBOnceActivityPrimitive obj = new data.PBOnceActivityPrimitive();
            ProtoReader.NoteObject(obj, b);
            a = obj;
        }
        return a;
    }

    /// <summary>
    /// Writes three uint32 values as varint fields 1 to 3, each omitted when zero. With all three
    /// values zero, the message body holds only extension data.
    /// </summary>
    protected static void WritePBOneTimeOnlyData(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBOneTimeOnlyData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBOneTimeOnlyData), a.GetType());
        }
        data.PBOneTimeOnlyData pBOneTimeOnlyData = a as data.PBOneTimeOnlyData;
        uint highest_blood_fight_level_1st = pBOneTimeOnlyData.highest_blood_fight_level_1st;
        if (highest_blood_fight_level_1st != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(highest_blood_fight_level_1st, b);
        }
        uint highest_blood_fight_level_2nd = pBOneTimeOnlyData.highest_blood_fight_level_2nd;
        if (highest_blood_fight_level_2nd != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(highest_blood_fight_level_2nd, b);
        }
        uint highest_blood_fight_level_3rd = pBOneTimeOnlyData.highest_blood_fight_level_3rd;
        if (highest_blood_fight_level_3rd != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteUInt32(highest_blood_fight_level_3rd, b);
        }
        ProtoWriter.AppendExtensionData(pBOneTimeOnlyData, b);
    }

    /// <summary>
    /// Later occurrences of the same field overwrite earlier ones because each branch assigns
    /// rather than accumulates. A stream carrying field 2 twice, first 5 and then 9, leaves
    /// highest_blood_fight_level_2nd at 9.
    /// </summary>
    protected static object ReadPBOneTimeOnlyData(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (a == null)
                        {
                            data.PBOneTimeOnlyData obj = new data.PBOneTimeOnlyData();
                            ProtoReader.NoteObject(obj, b);
                            a = obj;
                        }
                        // Fields 4 and above are not interpreted and are kept as extension data
                        // for a later write.
                        b.AppendExtensionData((IExtensible)a);
                    }
                    else
                    {
                        if (a == null)
                        {
                            data.PBOneTimeOnlyData obj = new data.PBOneTimeOnlyData();
                            ProtoReader.NoteObject(obj, b);
                            a = obj;
                        }
                        (a as data.PBOneTimeOnlyData).highest_blood_fight_level_3rd = b.ReadUInt32();
                    }
                }
                else
                {
                    if (a == null)
                    {
                        data.PBOneTimeOnlyData obj = new data.PBOneTimeOnlyData();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    (a as data.PBOneTimeOnlyData).highest_blood_fight_level_2nd = b.ReadUInt32();
                }
            }
            else
            {
                if (a == null)
                {
                    data.PBOneTimeOnlyData obj = new data.PBOneTimeOnlyData();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                (a as data.PBOneTimeOnlyData).highest_blood_fight_level_1st = b.ReadUInt32();
            }
        }
        // An empty message yields a new default instance.
        if (a == null)
        {
            data.PBOneTimeOnlyData obj = new data.PBOneTimeOnlyData();
            ProtoReader.NoteObject(obj, b);
            a = obj;
        }
        return a;
    }

    /// <summary>
    /// Sends base_timestamp and times as varint fields 1 and 2. The only range limit is the uint32
    /// type, so a value up to 4294967295 takes at most five varint bytes.
    /// </summary>
    protected static void WritePBOnlineGiftInfo(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBOnlineGiftInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBOnlineGiftInfo), a.GetType());
        }
        data.PBOnlineGiftInfo pBOnlineGiftInfo = a as data.PBOnlineGiftInfo;
        uint base_timestamp = pBOnlineGiftInfo.base_timestamp;
        if (base_timestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(base_timestamp, b);
        }
        uint times = pBOnlineGiftInfo.times;
        if (times != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(times, b);
        }
        ProtoWriter.AppendExtensionData(pBOnlineGiftInfo, b);
    }

    /// <summary>
    /// Reads the two varint fields, where the last occurrence of each wins, and creates the object
    /// lazily on the first field.
    /// </summary>
    protected static object ReadPBOnlineGiftInfo(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        data.PBOnlineGiftInfo obj = new data.PBOnlineGiftInfo();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // Unknown field numbers are preserved here rather than dropped.
                    b.AppendExtensionData((IExtensible)a);
                }
                else
                {
                    if (a == null)
                    {
                        data.PBOnlineGiftInfo obj = new data.PBOnlineGiftInfo();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    (a as data.PBOnlineGiftInfo).times = b.ReadUInt32();
                }
            }
            else
            {
                if (a == null)
                {
                    data.PBOnlineGiftInfo obj = new data.PBOnlineGiftInfo();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                (a as data.PBOnlineGiftInfo).base_timestamp = b.ReadUInt32();
            }
        }
        // With no fields present, the result is still a new instance.
        if (a == null)
        {
            data.PBOnlineGiftInfo obj = new data.PBOnlineGiftInfo();
            ProtoReader.NoteObject(obj, b);
            a = obj;
        }
        return a;
    }

    /// <summary>
    /// Writes refresh_timestamp, then equality_flags in unpacked form with one field 2 header per
    /// value. The list [1, 0, 7] yields 0x10 0x01 0x10 0x00 0x10 0x07; zeros inside the list are
    /// written, unlike zero scalars.
    /// </summary>
    protected static void WritePBOpenSingleRoleZillinareInfos(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBOpenSingleRoleZillinareInfos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBOpenSingleRoleZillinareInfos), a.GetType());
        }
        data.PBOpenSingleRoleZillinareInfos pBOpenSingleRoleZillinareInfos = a as data.PBOpenSingleRoleZillinareInfos;
        uint refresh_timestamp = pBOpenSingleRoleZillinareInfos.refresh_timestamp;
        if (refresh_timestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(refresh_timestamp, b);
        }
        List<uint> equality_flags = pBOpenSingleRoleZillinareInfos.equality_flags;
        if (equality_flags != null)
        {
            // The list's own enumerator is used directly, so changing the list while it is being
            // written makes MoveNext throw.
            List<uint>.Enumerator enumerator = equality_flags.GetEnumerator();
            while (enumerator.MoveNext())
            {
                uint current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                ProtoWriter.WriteUInt32(current, b);
            }
        }
        ProtoWriter.AppendExtensionData(pBOpenSingleRoleZillinareInfos, b);
    }

    /// <summary>
    /// Reads field 2 in either encoding a protobuf writer may produce: separate tagged values, or
    /// one packed block. Which branch runs is decided by the wire type of the header just read.
    /// </summary>
    protected static object ReadPBOpenSingleRoleZillinareInfos(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        data.PBOpenSingleRoleZillinareInfos obj = new data.PBOpenSingleRoleZillinareInfos();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    b.AppendExtensionData((IExtensible)a);
                }
                else
                {
                    if (a == null)
                    {
                        data.PBOpenSingleRoleZillinareInfos obj = new data.PBOpenSingleRoleZillinareInfos();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    data.PBOpenSingleRoleZillinareInfos pBOpenSingleRoleZillinareInfos = a as data.PBOpenSingleRoleZillinareInfos;
                    List<uint> list = pBOpenSingleRoleZillinareInfos.equality_flags ?? new List<uint>();
                    // A wire type other than String means unpacked. Each value has its own header,
                    // and TryReadFieldHeader keeps reading while the consecutive headers are field
                    // 2.
                    if (b.WireType != WireType.String)
                    {
                        int num2 = b.FieldNumber;
                        do
                        {
                            list.Add(b.ReadUInt32());
                        }
                        while (b.TryReadFieldHeader(num2));
                    }
                    else
                    {
                        // The packed form is one length-delimited block of back-to-back varints.
                        // HasSubValue stays true until that length is used up, so [1, 0, 7] packed
                        // arrives as 0x12 0x03 0x01 0x00 0x07.
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        while (ProtoReader.HasSubValue(WireType.Variant, b))
                        {
                            list.Add(b.ReadUInt32());
                        }
                        // EndSubItem must follow the packed loop so that the reader's limit
                        // returns to the enclosing message before the next header.
                        ProtoReader.EndSubItem(token, b);
                    }
                }
            }
            else
            {
                if (a == null)
                {
                    data.PBOpenSingleRoleZillinareInfos obj = new data.PBOpenSingleRoleZillinareInfos();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                (a as data.PBOpenSingleRoleZillinareInfos).refresh_timestamp = b.ReadUInt32();
            }
        }
        if (a == null)
        {
            data.PBOpenSingleRoleZillinareInfos obj = new data.PBOpenSingleRoleZillinareInfos();
            ProtoReader.NoteObject(obj, b);
            a = obj;
        }
        return a;
    }

    /// <summary>
    /// Writes the unique id as nested message 1 through WritePBUniqueId, then template_id, level
    /// and exp as varint fields 2 to 4 when they are non-zero.
    /// </summary>
    protected static void WritePBOrgAir(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBOrgAir))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBOrgAir), a.GetType());
        }
        data.PBOrgAir pBOrgAir = a as data.PBOrgAir;
        data.PBUniqueId id = pBOrgAir.id;
        if (id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            SubItemToken token = ProtoWriter.StartSubItem(id, b);
            EmpriseSerializer.WritePBUniqueId(id, b);
            ProtoWriter.EndSubItem(token, b);
        }
        uint template_id = pBOrgAir.template_id;
        if (template_id != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(template_id, b);
        }
        uint level = pBOrgAir.level;
        if (level != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteUInt32(level, b);
        }
        uint exp = pBOrgAir.exp;
        if (exp != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteUInt32(exp, b);
        }
        ProtoWriter.AppendExtensionData(pBOrgAir, b);
    }

    /// <summary>
    /// Reads the four fields of an org air record. Nested ids are merged, scalars are overwritten
    /// by their last occurrence, and other numbers are kept as extension data.
    /// </summary>
    protected static object ReadPBOrgAir(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (a == null)
                            {
                                data.PBOrgAir obj = new data.PBOrgAir();
                                ProtoReader.NoteObject(obj, b);
                                a = obj;
                            }
                            b.AppendExtensionData((IExtensible)a);
                        }
                        else
                        {
                            if (a == null)
                            {
                                data.PBOrgAir obj = new data.PBOrgAir();
                                ProtoReader.NoteObject(obj, b);
                                a = obj;
                            }
                            (a as data.PBOrgAir).exp = b.ReadUInt32();
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            data.PBOrgAir obj = new data.PBOrgAir();
                            ProtoReader.NoteObject(obj, b);
                            a = obj;
                        }
                        (a as data.PBOrgAir).level = b.ReadUInt32();
                    }
                }
                else
                {
                    if (a == null)
                    {
                        data.PBOrgAir obj = new data.PBOrgAir();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    (a as data.PBOrgAir).template_id = b.ReadUInt32();
                }
            }
            else
            {
                if (a == null)
                {
                    data.PBOrgAir obj = new data.PBOrgAir();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                // The existing id is passed to ReadPBUniqueId and merged into, so a second field 1
                // updates it rather than dropping earlier data.
                data.PBOrgAir pBOrgAir = a as data.PBOrgAir;
                data.PBUniqueId id = pBOrgAir.id;
                SubItemToken token = ProtoReader.StartSubItem(b);
                data.PBUniqueId pBUniqueId = EmpriseSerializer.ReadPBUniqueId(id, b) as data.PBUniqueId;
                ProtoReader.EndSubItem(token, b);
                if (pBUniqueId != null)
                {
                    pBOrgAir.id = pBUniqueId;
                }
            }
        }
        // An empty message produces a default instance rather than null.
        if (a == null)
        {
            data.PBOrgAir obj = new data.PBOrgAir();
            ProtoReader.NoteObject(obj, b);
            a = obj;
        }
        return a;
    }

    /// <summary>
    /// Writes param_award_type and value as varint fields 1 and 2 when non-zero. A pair of (3, 150)
    /// encodes as 0x08 0x03 0x10 0x96 0x01.
    /// </summary>
    protected static void WritePBParamLootAward(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBParamLootAward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBParamLootAward), a.GetType());
        }
        data.PBParamLootAward pBParamLootAward = a as data.PBParamLootAward;
        uint param_award_type = pBParamLootAward.param_award_type;
        if (param_award_type != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(param_award_type, b);
        }
        uint value = pBParamLootAward.value;
        if (value != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(value, b);
        }
        ProtoWriter.AppendExtensionData(pBParamLootAward, b);
    }

    /// <summary>
    /// Reads the two varint fields, keeping the last occurrence of each and storing unknown fields
    /// as extension data.
    /// </summary>
    protected static object ReadPBParamLootAward(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        data.PBParamLootAward obj = new data.PBParamLootAward();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    b.AppendExtensionData((IExtensible)a);
                }
                else
                {
                    if (a == null)
                    {
                        data.PBParamLootAward obj = new data.PBParamLootAward();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    (a as data.PBParamLootAward).value = b.ReadUInt32();
                }
            }
            else
            {
                if (a == null)
                {
                    data.PBParamLootAward obj = new data.PBParamLootAward();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                (a as data.PBParamLootAward).param_award_type = b.ReadUInt32();
            }
        }
        // With no fields in the message, a fresh instance is returned.
        if (a == null)
        {
            data.PBParamLootAward obj = new data.PBParamLootAward();
            ProtoReader.NoteObject(obj, b);
            a = obj;
        }
        return a;
    }

    /// <summary>
    /// Encodes a private message record: five uint32 values as varint fields 1 to 5 with zeros
    /// skipped, then the message body as nested field 6 through WritePBMessageDB, then extension
    /// data.
    /// </summary>
    protected static void WritePBPrivateMessageDB(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBPrivateMessageDB))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBPrivateMessageDB), a.GetType());
        }
        data.PBPrivateMessageDB pBPrivateMessageDB = a as data.PBPrivateMessageDB;
        uint type = pBPrivateMessageDB.type;
        if (type != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(type, b);
        }
        uint sub_type = pBPrivateMessageDB.sub_type;
        if (sub_type != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(sub_type, b);
        }
        uint time_stamp = pBPrivateMessageDB.time_stamp;
        if (time_stamp != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteUInt32(time_stamp, b);
        }
        uint seq = pBPrivateMessageDB.seq;
        if (seq != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteUInt32(seq, b);
        }
        uint sender = pBPrivateMessageDB.sender;
        if (sender != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteUInt32(sender, b);
        }
        data.PBMessageDB msg = pBPrivateMessageDB.msg;
        if (msg != null)
        {
            // Field 6 with wire type String gives the tag byte (6 << 3) | 2 = 50 (0x32). The body
            // is written last, so every non-zero scalar precedes it in the output.
            ProtoWriter.WriteFieldHeader(6, WireType.String, b);
            SubItemToken token = ProtoWriter.StartSubItem(msg, b);
            EmpriseSerializer.WritePBMessageDB(msg, b);
            ProtoWriter.EndSubItem(token, b);
        }
        // Unknown fields kept from an earlier read are emitted last, after the nested body.
        ProtoWriter.AppendExtensionData(pBPrivateMessageDB, b);
    }
}
