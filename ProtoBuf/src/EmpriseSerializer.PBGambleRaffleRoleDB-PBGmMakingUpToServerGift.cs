/*
 * Reads and writes several game data messages in protocol buffer wire format, with one static Read
 * and one static Write method per message type. Each Write method checks the object's exact type
 * and emits only fields that hold non-default values. Nested messages and repeated message entries
 * are wrapped in length-delimited sub-items written by the matching Write method, and any
 * preserved unknown fields are appended at the end. Each Read method loops over field headers,
 * creates its target on the first field if none was passed, dispatches by field number, and keeps
 * unrecognized fields as extension data so a later Write can emit them again.
 */
#pragma warning disable CS1591, CS0612, CS3021
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Decodes a PBGambleRaffleRoleDB and merges into obj when one is given. Fields 1 to 3 are
    /// repeated. Fields 4 to 6 are single uint32 values, and a later occurrence of one of them
    /// overwrites the earlier value.
    /// </summary>
    protected static object ReadPBGambleRaffleRoleDB(object obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created only once a field is actually present. NoteObject registers it
            // with the reader before any nested reads take place.
            if (obj == null)
            {
                data.PBGambleRaffleRoleDB created = new data.PBGambleRaffleRoleDB();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // From here on obj is non-null, so the cast applies either to the object passed in or
            // to the one just created.
            data.PBGambleRaffleRoleDB role = (data.PBGambleRaffleRoleDB)obj;
            switch (field)
            {
                case 1:
                {
                    List<data.PBGambleRaffleLootInfo> loots = role.loots;
                    if (loots == null)
                    {
                        loots = new List<data.PBGambleRaffleLootInfo>();
                    }
                    // Consecutive entries with the same field number are read in one pass.
                    // TryReadFieldHeader consumes the next header only if it matches and otherwise
                    // leaves it for the outer loop. For example, headers 1, 1, 4 read two loots
                    // here and then return to the switch for field 4.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each entry is decoded into a fresh object by passing null, so separate
                        // entries never merge into one another.
                        data.PBGambleRaffleLootInfo loot = (data.PBGambleRaffleLootInfo)ReadPBGambleRaffleLootInfo(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        loots.Add(loot);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 2:
                {
                    List<uint> positions = role.pos;
                    if (positions == null)
                    {
                        positions = new List<uint>();
                    }
                    // A repeated uint32 may arrive unpacked, with each value behind its own varint
                    // header, or packed as one length-delimited block of wire type String. Both
                    // forms are accepted and add values in the order they appear.
                    if (reader.WireType != WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            positions.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether more varints remain inside the packed block,
                        // so a zero-length block adds nothing.
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            positions.Add(reader.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                case 3:
                {
                    List<uint> openedIndexes = role.opened_index;
                    if (openedIndexes == null)
                    {
                        openedIndexes = new List<uint>();
                    }
                    // Uses the same packed or unpacked handling as field 2, reading varints until
                    // the run of headers or the packed block ends.
                    if (reader.WireType != WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            openedIndexes.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            openedIndexes.Add(reader.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                case 4:
                    // If field 4 appears more than once, only the last value read is kept.
                    role.sum_gold = reader.ReadUInt32();
                    break;
                case 5:
                    role.refresh_time = reader.ReadUInt32();
                    break;
                case 6:
                    role.free_extract_times = reader.ReadUInt32();
                    break;
                // Unknown field numbers are kept as extension data on the object rather than
                // discarded, so they survive a later write.
                default:
                    reader.AppendExtensionData(role);
                    break;
            }
        }
        // A message with no fields at all still yields a new empty object when none was passed in.
        // This way the caller gets an object back rather than null.
        if (obj == null)
        {
            data.PBGambleRaffleRoleDB created = new data.PBGambleRaffleRoleDB();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBGambleRaffleWinInfo. Zero numbers, a null or empty nick, and a null loot are
    /// omitted, and a reader sees them as absent fields.
    /// </summary>
    protected static void WritePBGambleRaffleWinInfo(object obj, ProtoWriter writer)
    {
        // The exact-type check rejects subclasses as well as unrelated types, because only this
        // class's own fields are written.
        if (obj.GetType() != typeof(data.PBGambleRaffleWinInfo))
        {
            ThrowUnexpectedSubtype(typeof(data.PBGambleRaffleWinInfo), obj.GetType());
        }
        data.PBGambleRaffleWinInfo info = obj as data.PBGambleRaffleWinInfo;
        // Zero is the default and is skipped. When a reader merges into an existing object, a
        // missing field 1 leaves that object's times unchanged rather than resetting it.
        if (info.times != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(info.times, writer);
        }
        string nick = info.nick;
        if (!string.IsNullOrEmpty(nick))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(nick, writer);
        }
        data.PBLootReward loot = info.loot;
        if (loot != null)
        {
            // The nested loot is written length-prefixed. StartSubItem opens the sub-item,
            // WritePBLootReward writes the body, and EndSubItem closes it with its size, so the
            // three calls must stay paired and in this order.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(loot, writer);
            WritePBLootReward(loot, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (info.grade != 0u)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(info.grade, writer);
        }
        // Unknown fields captured by an earlier read are written after the known fields.
        ProtoWriter.AppendExtensionData(info, writer);
    }

    /// <summary>
    /// Decodes a PBGambleRaffleWinInfo into obj, or into a new object created when the first field
    /// arrives.
    /// </summary>
    protected static object ReadPBGambleRaffleWinInfo(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                data.PBGambleRaffleWinInfo created = new data.PBGambleRaffleWinInfo();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            data.PBGambleRaffleWinInfo info = (data.PBGambleRaffleWinInfo)obj;
            switch (field)
            {
                case 1:
                    info.times = reader.ReadUInt32();
                    break;
                case 2:
                {
                    string nick = reader.ReadString();
                    // A null string from the reader leaves the current nick unchanged.
                    if (nick != null)
                    {
                        info.nick = nick;
                    }
                    break;
                }
                case 3:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The existing loot is passed in, so a repeated field 3 merges into the same
                    // nested object instead of replacing it.
                    data.PBLootReward loot = (data.PBLootReward)ReadPBLootReward(info.loot, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The result is stored only when ReadPBLootReward returned an object.
                    if (loot != null)
                    {
                        info.loot = loot;
                    }
                    break;
                }
                case 4:
                    info.grade = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(info);
                    break;
            }
        }
        if (obj == null)
        {
            data.PBGambleRaffleWinInfo created = new data.PBGambleRaffleWinInfo();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBGameSetting. id and int_val are written only when non-zero and str_val only when
    /// non-empty, so a setting with all defaults writes only its extension data.
    /// </summary>
    protected static void WritePBGameSetting(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBGameSetting))
        {
            ThrowUnexpectedSubtype(typeof(data.PBGameSetting), obj.GetType());
        }
        data.PBGameSetting setting = obj as data.PBGameSetting;
        if (setting.id != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(setting.id, writer);
        }
        if (setting.int_val != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(setting.int_val, writer);
        }
        string strVal = setting.str_val;
        if (!string.IsNullOrEmpty(strVal))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(strVal, writer);
        }
        ProtoWriter.AppendExtensionData(setting, writer);
    }

    /// <summary>
    /// Decodes a PBGameSetting. Repeated occurrences of fields 1 to 3 overwrite earlier values, and
    /// a null string from the reader keeps the previous str_val.
    /// </summary>
    protected static object ReadPBGameSetting(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                data.PBGameSetting created = new data.PBGameSetting();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            data.PBGameSetting setting = (data.PBGameSetting)obj;
            switch (field)
            {
                case 1:
                    setting.id = reader.ReadUInt32();
                    break;
                case 2:
                    setting.int_val = reader.ReadUInt32();
                    break;
                case 3:
                {
                    string strVal = reader.ReadString();
                    if (strVal != null)
                    {
                        setting.str_val = strVal;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(setting);
                    break;
            }
        }
        if (obj == null)
        {
            data.PBGameSetting created = new data.PBGameSetting();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes each list element as its own field 1 entry rather than a packed block. A null list
    /// writes nothing, and each element goes through WritePBGameSetting, which throws for any
    /// element that is not exactly PBGameSetting.
    /// </summary>
    protected static void WritePBGameSettings(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBGameSettings))
        {
            ThrowUnexpectedSubtype(typeof(data.PBGameSettings), obj.GetType());
        }
        data.PBGameSettings settings = obj as data.PBGameSettings;
        List<data.PBGameSetting> list = settings.settings;
        if (list != null)
        {
            foreach (data.PBGameSetting setting in list)
            {
                // Every element, the first included, writes its own field 1 header before its
                // sub-item.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(setting, writer);
                WritePBGameSetting(setting, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(settings, writer);
    }

    /// <summary>
    /// Decodes a PBGameSettings. Only field 1 is known here, so an if takes the place of a switch,
    /// and every other field goes to extension data.
    /// </summary>
    protected static object ReadPBGameSettings(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                data.PBGameSettings created = new data.PBGameSettings();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            data.PBGameSettings settings = (data.PBGameSettings)obj;
            if (field == 1)
            {
                List<data.PBGameSetting> list = settings.settings;
                if (list == null)
                {
                    list = new List<data.PBGameSetting>();
                }
                // Reads the run of consecutive field 1 entries, each into a fresh PBGameSetting,
                // until a header with another number or the end of the message.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    data.PBGameSetting setting = (data.PBGameSetting)ReadPBGameSetting(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(setting);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData(settings);
            }
        }
        if (obj == null)
        {
            data.PBGameSettings created = new data.PBGameSettings();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBGem with its nested id as sub-item field 1 and template_id, level and exp as
    /// varint fields 2 to 4. Each field is omitted when it is null or zero.
    /// </summary>
    protected static void WritePBGem(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBGem))
        {
            ThrowUnexpectedSubtype(typeof(data.PBGem), obj.GetType());
        }
        data.PBGem gem = obj as data.PBGem;
        data.PBUniqueId id = gem.id;
        if (id != null)
        {
            // The id is written through WritePBUniqueId inside its own length-prefixed sub-item.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(id, writer);
            WritePBUniqueId(id, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (gem.template_id != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(gem.template_id, writer);
        }
        if (gem.level != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(gem.level, writer);
        }
        if (gem.exp != 0u)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(gem.exp, writer);
        }
        ProtoWriter.AppendExtensionData(gem, writer);
    }

    /// <summary>
    /// Decodes a PBGem. Scalar fields overwrite earlier values, and field 1 merges into the
    /// existing id object when one is already present.
    /// </summary>
    protected static object ReadPBGem(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                data.PBGem created = new data.PBGem();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            data.PBGem gem = (data.PBGem)obj;
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing gem.id lets ReadPBUniqueId fill the existing id, or create one if it
                    // is still null.
                    data.PBUniqueId id = (data.PBUniqueId)ReadPBUniqueId(gem.id, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The id is stored only when the nested read returned an object.
                    if (id != null)
                    {
                        gem.id = id;
                    }
                    break;
                }
                case 2:
                    gem.template_id = reader.ReadUInt32();
                    break;
                case 3:
                    gem.level = reader.ReadUInt32();
                    break;
                case 4:
                    gem.exp = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(gem);
                    break;
            }
        }
        if (obj == null)
        {
            data.PBGem created = new data.PBGem();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBGiftReward with id as varint field 1, loot_reward as nested sub-item field 2 and
    /// gift_desc as string field 3. Zero, null and empty values are skipped.
    /// </summary>
    protected static void WritePBGiftReward(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBGiftReward))
        {
            ThrowUnexpectedSubtype(typeof(data.PBGiftReward), obj.GetType());
        }
        data.PBGiftReward gift = obj as data.PBGiftReward;
        if (gift.id != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(gift.id, writer);
        }
        data.PBLootReward lootReward = gift.loot_reward;
        if (lootReward != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(lootReward, writer);
            WritePBLootReward(lootReward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        string description = gift.gift_desc;
        if (!string.IsNullOrEmpty(description))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(description, writer);
        }
        ProtoWriter.AppendExtensionData(gift, writer);
    }

    /// <summary>
    /// Decodes a PBGiftReward. A repeated field 2 merges into the current loot_reward, and a null
    /// description string keeps the previous gift_desc.
    /// </summary>
    protected static object ReadPBGiftReward(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                data.PBGiftReward created = new data.PBGiftReward();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            data.PBGiftReward gift = (data.PBGiftReward)obj;
            switch (field)
            {
                case 1:
                    gift.id = reader.ReadUInt32();
                    break;
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The current loot_reward is passed in, so successive field 2 entries
                    // accumulate into one object.
                    data.PBLootReward lootReward = (data.PBLootReward)ReadPBLootReward(gift.loot_reward, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (lootReward != null)
                    {
                        gift.loot_reward = lootReward;
                    }
                    break;
                }
                case 3:
                {
                    string description = reader.ReadString();
                    if (description != null)
                    {
                        gift.gift_desc = description;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(gift);
                    break;
            }
        }
        if (obj == null)
        {
            data.PBGiftReward created = new data.PBGiftReward();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes every gift in the list as a separate field 1 sub-item encoded by WritePBGiftReward,
    /// then appends the extension data. A null list writes no entries.
    /// </summary>
    protected static void WritePBGiftRewardDB(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBGiftRewardDB))
        {
            ThrowUnexpectedSubtype(typeof(data.PBGiftRewardDB), obj.GetType());
        }
        data.PBGiftRewardDB giftDb = obj as data.PBGiftRewardDB;
        List<data.PBGiftReward> gifts = giftDb.gifts;
        if (gifts != null)
        {
            foreach (data.PBGiftReward gift in gifts)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(gift, writer);
                WritePBGiftReward(gift, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(giftDb, writer);
    }

    /// <summary>
    /// Decodes a PBGiftRewardDB. Field 1 entries are read as fresh PBGiftReward objects, and any
    /// other field goes to extension data.
    /// </summary>
    protected static object ReadPBGiftRewardDB(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                data.PBGiftRewardDB created = new data.PBGiftRewardDB();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            data.PBGiftRewardDB giftDb = (data.PBGiftRewardDB)obj;
            if (field == 1)
            {
                List<data.PBGiftReward> gifts = giftDb.gifts;
                if (gifts == null)
                {
                    gifts = new List<data.PBGiftReward>();
                }
                // Reads the run of consecutive field 1 entries in one pass, each inside its own
                // sub-item.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    data.PBGiftReward gift = (data.PBGiftReward)ReadPBGiftReward(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    gifts.Add(gift);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData(giftDb);
            }
        }
        if (obj == null)
        {
            data.PBGiftRewardDB created = new data.PBGiftRewardDB();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBGmDateMakingUpToServerGift by wrapping its gift as nested field 1, with
    /// start_time and end_time as varint fields 2 and 3. A zero time is not written, so it reads
    /// back as whatever the target object already holds.
    /// </summary>
    protected static void WritePBGmDateMakingUpToServerGift(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBGmDateMakingUpToServerGift))
        {
            ThrowUnexpectedSubtype(typeof(data.PBGmDateMakingUpToServerGift), obj.GetType());
        }
        data.PBGmDateMakingUpToServerGift datedGift = obj as data.PBGmDateMakingUpToServerGift;
        data.PBGmMakingUpToServerGift gift = datedGift.gift;
        if (gift != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(gift, writer);
            WritePBGmMakingUpToServerGift(gift, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (datedGift.start_time != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(datedGift.start_time, writer);
        }
        if (datedGift.end_time != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(datedGift.end_time, writer);
        }
        ProtoWriter.AppendExtensionData(datedGift, writer);
    }

    /// <summary>
    /// Decodes a PBGmDateMakingUpToServerGift. Field 1 is read through
    /// ReadPBGmMakingUpToServerGift, and the two times are plain uint32 values where the last
    /// occurrence wins.
    /// </summary>
    protected static object ReadPBGmDateMakingUpToServerGift(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                data.PBGmDateMakingUpToServerGift created = new data.PBGmDateMakingUpToServerGift();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            data.PBGmDateMakingUpToServerGift datedGift = (data.PBGmDateMakingUpToServerGift)obj;
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The existing gift is passed in, so a repeated field 1 merges into the same
                    // nested object.
                    data.PBGmMakingUpToServerGift gift = (data.PBGmMakingUpToServerGift)ReadPBGmMakingUpToServerGift(datedGift.gift, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (gift != null)
                    {
                        datedGift.gift = gift;
                    }
                    break;
                }
                case 2:
                    datedGift.start_time = reader.ReadUInt32();
                    break;
                case 3:
                    datedGift.end_time = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(datedGift);
                    break;
            }
        }
        if (obj == null)
        {
            data.PBGmDateMakingUpToServerGift created = new data.PBGmDateMakingUpToServerGift();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes param_makingups entries as repeated field 1 and item_makingups entries as repeated
    /// field 2, with each entry in its own length-delimited sub-item. It then writes reason and
    /// name as string fields 3 and 4. A null list and an empty list both emit nothing, so a reader
    /// cannot tell them apart.
    /// </summary>
    protected static void WritePBGmMakingUpToServerGift(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBGmMakingUpToServerGift))
        {
            ThrowUnexpectedSubtype(typeof(data.PBGmMakingUpToServerGift), obj.GetType());
        }
        data.PBGmMakingUpToServerGift gift = obj as data.PBGmMakingUpToServerGift;
        List<data.PBGmMakingUpToServerGiftParamItem> paramItems = gift.param_makingups;
        if (paramItems != null)
        {
            // Entries are written in list order, and each one goes through
            // WritePBGmMakingUpToServerGiftParamItem, whose own type check applies to it.
            foreach (data.PBGmMakingUpToServerGiftParamItem paramItem in paramItems)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(paramItem, writer);
                WritePBGmMakingUpToServerGiftParamItem(paramItem, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<data.PBGmMakingUpToServerGiftItemItem> itemItems = gift.item_makingups;
        if (itemItems != null)
        {
            // Each item entry is written through WritePBGmMakingUpToServerGiftItemItem under field
            // 2, after all field 1 entries.
            foreach (data.PBGmMakingUpToServerGiftItemItem itemItem in itemItems)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(itemItem, writer);
                WritePBGmMakingUpToServerGiftItemItem(itemItem, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        string reason = gift.reason;
        // An empty reason is skipped like a null one, so the two are indistinguishable after a
        // round trip.
        if (!string.IsNullOrEmpty(reason))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(reason, writer);
        }
        string name = gift.name;
        if (!string.IsNullOrEmpty(name))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        // Any unknown fields captured by an earlier read are appended last.
        ProtoWriter.AppendExtensionData(gift, writer);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
