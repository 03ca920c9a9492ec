/*
 * Reads and writes protobuf messages for a container of item lists and for ban records on chat and
 * login, each keyed by role id or by IP. Each reader loops over field headers and creates its
 * target on the first field read. It dispatches on the field number and hands unknown fields to
 * extension data. If no field is read it still returns a new empty instance. Writers accept only
 * the exact type, skip null, empty or zero values, and emit each list element as a length-prefixed
 * sub-message under its own header. The database readers and writers call the per-entry methods
 * for every element.
 */
using System;
using System.Collections.Generic;
using data;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Returns the passed instance, or a new one when null is passed, after applying every field up
    /// to the end of the current message or sub-item. Each of the eight cases reads a run of nested
    /// messages by calling that element type's reader.
    /// </summary>
    protected static object ReadPBBags(object bag, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader yields 0 when the current message or sub-item has no more bytes, which
        // ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily, on the first field, and registered with NoteObject
            // before any field is applied to it.
            if (bag == null)
            {
                PBBags created = new PBBags();
                ProtoReader.NoteObject(created, reader);
                bag = created;
            }
            // A caller passing an object of another type gets an InvalidCastException here, on the
            // first field.
            PBBags bags = (PBBags)bag;
            int fieldNumber;
            SubItemToken token;
            switch (field)
            {
                // Field 10 is a repeated message. On the wire each element has its own header, key
                // (10 << 3) | 2 = 82 for the length-delimited wire type.
                case 10:
                {
                    // Reuses the existing list when the instance already has one, so reading into
                    // a filled object appends rather than replaces.
                    List<PBEquip> equips = bags.equips ?? new List<PBEquip>();
                    // The number is kept so TryReadFieldHeader below consumes the next header only
                    // when it repeats this same field.
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        // Limits the reader to this element's length prefix, so the nested reader
                        // stops at the element's end instead of running into the outer message.
                        token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the element reader build a fresh object for each
                        // element, so elements never share an instance.
                        PBEquip equip = (PBEquip)ReadPBEquip(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // For the stream 10, 10, 11, both equips are read in this one do-while
                        // pass and field 11 is left for the outer loop. A stream of 10, 11, 10
                        // enters this case twice.
                        equips.Add(equip);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 11:
                {
                    List<PBSkill> skills = bags.skills ?? new List<PBSkill>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        PBSkill skill = (PBSkill)ReadPBSkill(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        skills.Add(skill);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 12:
                {
                    List<PBCardWarrior> cards = bags.cards ?? new List<PBCardWarrior>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        PBCardWarrior card = (PBCardWarrior)ReadPBCardWarrior(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        cards.Add(card);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 13:
                {
                    List<PBOrgAir> orgAirs = bags.org_airs ?? new List<PBOrgAir>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        PBOrgAir orgAir = (PBOrgAir)ReadPBOrgAir(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        orgAirs.Add(orgAir);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 14:
                {
                    List<PBFormBook> formBooks = bags.form_book ?? new List<PBFormBook>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        PBFormBook formBook = (PBFormBook)ReadPBFormBook(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        formBooks.Add(formBook);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 15:
                {
                    List<PBWords> words = bags.words ?? new List<PBWords>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        PBWords word = (PBWords)ReadPBWords(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        words.Add(word);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 16:
                {
                    List<PBGem> gems = bags.gems ?? new List<PBGem>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        PBGem gem = (PBGem)ReadPBGem(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        gems.Add(gem);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                // Field 100 follows the same repeated pattern. Its larger number means its key
                // needs a two-byte varint: (100 << 3) | 2 = 802.
                case 100:
                {
                    List<PBTemplateItem> templateItems = bags.template_items ?? new List<PBTemplateItem>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        PBTemplateItem templateItem = (PBTemplateItem)ReadPBTemplateItem(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        templateItems.Add(templateItem);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    // Any field number not listed, including ones added by a newer schema, is kept
                    // as raw bytes in the object's extension data. The type must implement
                    // IExtensible or this cast throws.
                    reader.AppendExtensionData((IExtensible)bag);
                    break;
            }
        }
        // Reached when the stream held no fields at all, so callers always get a non-null PBBags
        // back.
        if (bag == null)
        {
            PBBags created = new PBBags();
            ProtoReader.NoteObject(created, reader);
            bag = created;
        }
        return bag;
    }

    /// <summary>
    /// Writes field 1 for every role entry, then field 2 for every IP entry, then any preserved
    /// unknown fields.
    /// </summary>
    protected static void WritePBBanChatDB(object pbBanChatDB, ProtoWriter writer)
    {
        // Exact type comparison, so a subclass is rejected too. A null argument fails earlier,
        // with a NullReferenceException from GetType.
        if (pbBanChatDB.GetType() != typeof(PBBanChatDB))
        {
            ThrowUnexpectedSubtype(typeof(PBBanChatDB), pbBanChatDB.GetType());
        }
        PBBanChatDB db = pbBanChatDB as PBBanChatDB;
        SubItemToken token;
        // A null list writes nothing. An empty list also writes nothing, so both read back the
        // same way.
        List<PBBanRoleChatInfo> roleInfos = db.role_infos;
        if (roleInfos != null)
        {
            foreach (PBBanRoleChatInfo roleInfo in roleInfos)
            {
                // Each element gets its own header rather than one packed block, which matches the
                // do-while loops in the readers.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // Starts the length-prefixed region for this element. EndSubItem completes the
                // prefix once the nested bytes are written, so the two calls must stay paired.
                token = ProtoWriter.StartSubItem(roleInfo, writer);
                WritePBBanRoleChatInfo(roleInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Written after all role entries. Readers accept either order because they dispatch on
        // field number.
        List<PBBanIPChatInfo> ipInfos = db.ip_infos;
        if (ipInfos != null)
        {
            foreach (PBBanIPChatInfo ipInfo in ipInfos)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(ipInfo, writer);
                WritePBBanIPChatInfo(ipInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields kept by the reader are emitted last, after the known fields.
        ProtoWriter.AppendExtensionData(db, writer);
    }

    /// <summary>
    /// Mirrors WritePBBanChatDB: field 1 fills role_infos and field 2 fills ip_infos, each through
    /// its entry reader.
    /// </summary>
    protected static object ReadPBBanChatDB(object pbBanChatDB, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (pbBanChatDB == null)
            {
                PBBanChatDB created = new PBBanChatDB();
                ProtoReader.NoteObject(created, reader);
                pbBanChatDB = created;
            }
            PBBanChatDB db = (PBBanChatDB)pbBanChatDB;
            int fieldNumber;
            SubItemToken token;
            switch (field)
            {
                case 1:
                {
                    // An existing list is appended to, so a second run of field 1 later in the
                    // stream adds to the same entries.
                    List<PBBanRoleChatInfo> roleInfos = db.role_infos ?? new List<PBBanRoleChatInfo>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // Each element is decoded as a whole sub-message inside the
                        // StartSubItem/EndSubItem bracket.
                        PBBanRoleChatInfo roleInfo = (PBBanRoleChatInfo)ReadPBBanRoleChatInfo(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        roleInfos.Add(roleInfo);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 2:
                {
                    List<PBBanIPChatInfo> ipInfos = db.ip_infos ?? new List<PBBanIPChatInfo>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        PBBanIPChatInfo ipInfo = (PBBanIPChatInfo)ReadPBBanIPChatInfo(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        ipInfos.Add(ipInfo);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    // Unknown fields are preserved here so that WritePBBanChatDB can emit them
                    // again.
                    reader.AppendExtensionData((IExtensible)pbBanChatDB);
                    break;
            }
        }
        if (pbBanChatDB == null)
        {
            PBBanChatDB created = new PBBanChatDB();
            ProtoReader.NoteObject(created, reader);
            pbBanChatDB = created;
        }
        return pbBanChatDB;
    }

    /// <summary>
    /// Writes ip as field 1 and the three unsigned counters as varint fields 2 to 4, omitting
    /// default values.
    /// </summary>
    protected static void WritePBBanIPChatInfo(object pbBanIPChatInfo, ProtoWriter writer)
    {
        if (pbBanIPChatInfo.GetType() != typeof(PBBanIPChatInfo))
        {
            ThrowUnexpectedSubtype(typeof(PBBanIPChatInfo), pbBanIPChatInfo.GetType());
        }
        PBBanIPChatInfo info = pbBanIPChatInfo as PBBanIPChatInfo;
        string ip = info.ip;
        // Both null and "" are skipped, so after a round trip an empty ip comes back as whatever
        // the new instance holds.
        if (!string.IsNullOrEmpty(ip))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(ip, writer);
        }
        uint beginTimestamp = info.begin_timestamp;
        // Zero is treated as unset and not written. A reader then leaves the field at whatever the
        // new instance holds.
        if (beginTimestamp != 0u)
        {
            // Varint encoding: 300, for example, takes two bytes, 0xAC 0x02, while values under
            // 128 take one.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(beginTimestamp, writer);
        }
        uint banTime = info.ban_time;
        if (banTime != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(banTime, writer);
        }
        uint messageType = info.message_type;
        // Field 4 exists only in the chat variants. The login writers stop at field 3.
        if (messageType != 0u)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(messageType, writer);
        }
        // Unknown fields kept from an earlier read are written after field 4.
        ProtoWriter.AppendExtensionData(info, writer);
    }

    /// <summary>
    /// Decodes fields 1 to 4 into the instance. A repeated scalar field overwrites the earlier
    /// value, so the last one in the stream wins.
    /// </summary>
    protected static object ReadPBBanIPChatInfo(object pbBanIPChatInfo, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (pbBanIPChatInfo == null)
            {
                PBBanIPChatInfo created = new PBBanIPChatInfo();
                ProtoReader.NoteObject(created, reader);
                pbBanIPChatInfo = created;
            }
            PBBanIPChatInfo info = (PBBanIPChatInfo)pbBanIPChatInfo;
            switch (field)
            {
                case 1:
                {
                    string ip = reader.ReadString();
                    // Assigns only a non-null result, leaving the previous ip in place otherwise.
                    if (ip != null)
                    {
                        info.ip = ip;
                    }
                    break;
                }
                case 2:
                    // Stored as read, with no range check on the timestamp.
                    info.begin_timestamp = reader.ReadUInt32();
                    break;
                case 3:
                    info.ban_time = reader.ReadUInt32();
                    break;
                case 4:
                    info.message_type = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)pbBanIPChatInfo);
                    break;
            }
        }
        if (pbBanIPChatInfo == null)
        {
            PBBanIPChatInfo created = new PBBanIPChatInfo();
            ProtoReader.NoteObject(created, reader);
            pbBanIPChatInfo = created;
        }
        return pbBanIPChatInfo;
    }

    /// <summary>
    /// Same layout as WritePBBanIPChatInfo for fields 1 to 3, with no message_type field.
    /// </summary>
    protected static void WritePBBanIPLoginInfo(object result, ProtoWriter writer)
    {
        if (result.GetType() != typeof(PBBanIPLoginInfo))
        {
            ThrowUnexpectedSubtype(typeof(PBBanIPLoginInfo), result.GetType());
        }
        PBBanIPLoginInfo info = result as PBBanIPLoginInfo;
        string ip = info.ip;
        // Both null and "" count as absent and produce no bytes.
        if (!string.IsNullOrEmpty(ip))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(ip, writer);
        }
        uint beginTimestamp = info.begin_timestamp;
        // Zero is treated as unset and produces no bytes.
        if (beginTimestamp != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(beginTimestamp, writer);
        }
        uint banTime = info.ban_time;
        if (banTime != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(banTime, writer);
        }
        ProtoWriter.AppendExtensionData(info, writer);
    }

    /// <summary>
    /// Reads ip, begin_timestamp and ban_time.
    /// </summary>
    protected static object ReadPBBanIPLoginInfo(object pbBanIPLoginInfo, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (pbBanIPLoginInfo == null)
            {
                PBBanIPLoginInfo created = new PBBanIPLoginInfo();
                ProtoReader.NoteObject(created, reader);
                pbBanIPLoginInfo = created;
            }
            PBBanIPLoginInfo info = (PBBanIPLoginInfo)pbBanIPLoginInfo;
            switch (field)
            {
                case 1:
                {
                    string ip = reader.ReadString();
                    if (ip != null)
                    {
                        info.ip = ip;
                    }
                    break;
                }
                case 2:
                    info.begin_timestamp = reader.ReadUInt32();
                    break;
                case 3:
                    info.ban_time = reader.ReadUInt32();
                    break;
                default:
                    // A chat-variant payload read through this method puts its field 4 here, into
                    // extension data, instead of dropping it.
                    reader.AppendExtensionData((IExtensible)pbBanIPLoginInfo);
                    break;
            }
        }
        if (pbBanIPLoginInfo == null)
        {
            PBBanIPLoginInfo created = new PBBanIPLoginInfo();
            ProtoReader.NoteObject(created, reader);
            pbBanIPLoginInfo = created;
        }
        return pbBanIPLoginInfo;
    }

    /// <summary>
    /// Same structure as WritePBBanChatDB, with login entry types: roles under field 1, IPs under
    /// field 2.
    /// </summary>
    protected static void WritePBBanLoginDB(object pbBanLoginDB, ProtoWriter writer)
    {
        if (pbBanLoginDB.GetType() != typeof(PBBanLoginDB))
        {
            ThrowUnexpectedSubtype(typeof(PBBanLoginDB), pbBanLoginDB.GetType());
        }
        PBBanLoginDB db = pbBanLoginDB as PBBanLoginDB;
        SubItemToken token;
        List<PBBanRoleLoginInfo> roleInfos = db.role_infos;
        if (roleInfos != null)
        {
            foreach (PBBanRoleLoginInfo roleInfo in roleInfos)
            {
                // Each role entry gets header key 10, which is (1 << 3) | 2.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                token = ProtoWriter.StartSubItem(roleInfo, writer);
                WritePBBanRoleLoginInfo(roleInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<PBBanIPLoginInfo> ipInfos = db.ip_infos;
        if (ipInfos != null)
        {
            foreach (PBBanIPLoginInfo ipInfo in ipInfos)
            {
                // Each IP entry gets header key 18, which is (2 << 3) | 2.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(ipInfo, writer);
                WritePBBanIPLoginInfo(ipInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(db, writer);
    }

    /// <summary>
    /// Returns a non-null PBBanLoginDB, appending decoded entries to existing lists when the passed
    /// instance already has them.
    /// </summary>
    protected static object ReadPBBanLoginDB(object pbBanLoginDB, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (pbBanLoginDB == null)
            {
                PBBanLoginDB created = new PBBanLoginDB();
                ProtoReader.NoteObject(created, reader);
                pbBanLoginDB = created;
            }
            PBBanLoginDB db = (PBBanLoginDB)pbBanLoginDB;
            int fieldNumber;
            SubItemToken token;
            switch (field)
            {
                case 1:
                {
                    List<PBBanRoleLoginInfo> roleInfos = db.role_infos ?? new List<PBBanRoleLoginInfo>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // A fresh entry per element, decoded within the sub-item bounds set just
                        // above.
                        PBBanRoleLoginInfo roleInfo = (PBBanRoleLoginInfo)ReadPBBanRoleLoginInfo(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        roleInfos.Add(roleInfo);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 2:
                {
                    List<PBBanIPLoginInfo> ipInfos = db.ip_infos ?? new List<PBBanIPLoginInfo>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        PBBanIPLoginInfo ipInfo = (PBBanIPLoginInfo)ReadPBBanIPLoginInfo(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        ipInfos.Add(ipInfo);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    // Unknown top-level fields are kept so that a later write re-emits them.
                    reader.AppendExtensionData((IExtensible)pbBanLoginDB);
                    break;
            }
        }
        if (pbBanLoginDB == null)
        {
            PBBanLoginDB created = new PBBanLoginDB();
            ProtoReader.NoteObject(created, reader);
            pbBanLoginDB = created;
        }
        return pbBanLoginDB;
    }

    /// <summary>
    /// Same as WritePBBanIPChatInfo except that field 1 is the numeric role_id, written as a varint
    /// rather than a string.
    /// </summary>
    protected static void WritePBBanRoleChatInfo(object pbBanRoleChatInfo, ProtoWriter writer)
    {
        if (pbBanRoleChatInfo.GetType() != typeof(PBBanRoleChatInfo))
        {
            ThrowUnexpectedSubtype(typeof(PBBanRoleChatInfo), pbBanRoleChatInfo.GetType());
        }
        PBBanRoleChatInfo info = pbBanRoleChatInfo as PBBanRoleChatInfo;
        uint roleId = info.role_id;
        // A role id of 0 is not written, so it cannot be told apart from an absent id after
        // reading.
        if (roleId != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(roleId, writer);
        }
        uint beginTimestamp = info.begin_timestamp;
        if (beginTimestamp != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(beginTimestamp, writer);
        }
        uint banTime = info.ban_time;
        if (banTime != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(banTime, writer);
        }
        uint messageType = info.message_type;
        // Written only when non-zero, like the other counters.
        if (messageType != 0u)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(messageType, writer);
        }
        ProtoWriter.AppendExtensionData(info, writer);
    }

    /// <summary>
    /// Decodes role_id, begin_timestamp, ban_time and message_type. Any other field number goes to
    /// extension data.
    /// </summary>
    protected static object ReadPBBanRoleChatInfo(object pbBanRoleChatInfo, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (pbBanRoleChatInfo == null)
            {
                PBBanRoleChatInfo created = new PBBanRoleChatInfo();
                ProtoReader.NoteObject(created, reader);
                pbBanRoleChatInfo = created;
            }
            PBBanRoleChatInfo info = (PBBanRoleChatInfo)pbBanRoleChatInfo;
            switch (field)
            {
                case 1:
                    // ReadUInt32 expects a varint here, which matches the wire type the writer
                    // uses.
                    info.role_id = reader.ReadUInt32();
                    break;
                case 2:
                    info.begin_timestamp = reader.ReadUInt32();
                    break;
                case 3:
                    info.ban_time = reader.ReadUInt32();
                    break;
                case 4:
                    info.message_type = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)pbBanRoleChatInfo);
                    break;
            }
        }
        if (pbBanRoleChatInfo == null)
        {
            PBBanRoleChatInfo created = new PBBanRoleChatInfo();
            ProtoReader.NoteObject(created, reader);
            pbBanRoleChatInfo = created;
        }
        return pbBanRoleChatInfo;
    }

    /// <summary>
    /// Writes role_id, begin_timestamp and ban_time as varint fields 1 to 3, each omitted when
    /// zero, then the preserved extension data.
    /// </summary>
    protected static void WritePBBanRoleLoginInfo(object pbBanRoleLoginInfo, ProtoWriter writer)
    {
        if (pbBanRoleLoginInfo.GetType() != typeof(PBBanRoleLoginInfo))
        {
            ThrowUnexpectedSubtype(typeof(PBBanRoleLoginInfo), pbBanRoleLoginInfo.GetType());
        }
        PBBanRoleLoginInfo info = pbBanRoleLoginInfo as PBBanRoleLoginInfo;
        uint roleId = info.role_id;
        if (roleId != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(roleId, writer);
        }
        uint beginTimestamp = info.begin_timestamp;
        // Skipped when zero, as in every writer here.
        if (beginTimestamp != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(beginTimestamp, writer);
        }
        uint banTime = info.ban_time;
        if (banTime != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(banTime, writer);
        }
        ProtoWriter.AppendExtensionData(info, writer);
    }

    /// <summary>
    /// Counterpart of WritePBBanRoleLoginInfo. It returns a new instance even when the sub-message
    /// is empty.
    /// </summary>
    protected static object ReadPBBanRoleLoginInfo(object pbBanRoleLoginInfo, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (pbBanRoleLoginInfo == null)
            {
                PBBanRoleLoginInfo created = new PBBanRoleLoginInfo();
                ProtoReader.NoteObject(created, reader);
                pbBanRoleLoginInfo = created;
            }
            PBBanRoleLoginInfo info = (PBBanRoleLoginInfo)pbBanRoleLoginInfo;
            switch (field)
            {
                case 1:
                    info.role_id = reader.ReadUInt32();
                    break;
                case 2:
                    info.begin_timestamp = reader.ReadUInt32();
                    break;
                case 3:
                    info.ban_time = reader.ReadUInt32();
                    break;
                // Field 4 from a chat-variant record lands here and survives a later write through
                // extension data.
                default:
                    reader.AppendExtensionData((IExtensible)pbBanRoleLoginInfo);
                    break;
            }
        }
        // An empty sub-message, which is what the writer produces when all three values are zero,
        // still yields an instance.
        if (pbBanRoleLoginInfo == null)
        {
            PBBanRoleLoginInfo created = new PBBanRoleLoginInfo();
            ProtoReader.NoteObject(created, reader);
            pbBanRoleLoginInfo = created;
        }
        return pbBanRoleLoginInfo;
    }
}
