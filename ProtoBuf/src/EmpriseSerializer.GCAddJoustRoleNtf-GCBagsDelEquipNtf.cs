/*
 * Serializes and deserializes a run of notification messages in the protobuf wire format, inside a
 * TypeModel subclass. Each message has a Write and a Read method. The writer rejects any runtime
 * type other than the exact message class. It then emits each non-zero scalar as a varint and each
 * non-null nested message as a length-delimited sub-item, and finishes by appending preserved
 * extension data. The reader loops over field headers and creates the message on the first field.
 * It dispatches on field number, merging nested messages through the matching nested reader and
 * storing unknown fields as extension data.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using data;
using protocol;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Writes field 1 as a nested role-info sub-item, then fields 2 and 3 as varints, in ascending
    /// field-number order. A zero coin count is not written at all, so the reader sees it only as
    /// the value a freshly constructed message already holds. A null value reaches GetType below
    /// and fails there, so callers must pass a non-null instance.
    /// </summary>
    protected static void WriteGCAddJoustRoleNtf(object value, ProtoWriter writer)
    {
        // Exact type equality rather than an is-check, so a subclass with extra members is refused
        // instead of being silently written with only the base fields.
        if (value.GetType() != typeof(GCAddJoustRoleNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCAddJoustRoleNtf), value.GetType());
        }
        GCAddJoustRoleNtf message = value as GCAddJoustRoleNtf;

        PBRoleBaseInfo roleBase = message.role_base;
        if (roleBase != null)
        {
            // WireType.String is the length-prefixed wire type used for nested messages as well as
            // strings. The token from StartSubItem must be handed to the matching EndSubItem,
            // which closes the payload so its length prefix is known. The token must not be reused
            // for a different sub-item.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(roleBase, writer);
            WritePBRoleBaseInfo(roleBase, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // For lost_coin 300 the output is header byte 0x10 ((2 << 3) | 0 for varint), then 0xAC
        // 0x02. The low seven bits of 300 are 0x2C, and the continuation bit makes that 0xAC. The
        // remaining 300 >> 7 = 2 follows as 0x02.
        if (message.lost_coin != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(message.lost_coin, writer);
        }
        if (message.win_coin != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(message.win_coin, writer);
        }
        // Re-emits fields captured by AppendExtensionData during an earlier read, after all known
        // fields. Field numbers this class does not understand therefore survive a read-then-write
        // round trip.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// value is either an existing GCAddJoustRoleNtf to merge into or null. The loop runs until
    /// ReadFieldHeader returns zero or less, which marks the end of the current message or
    /// sub-item.
    /// </summary>
    protected static object ReadGCAddJoustRoleNtf(object value, ProtoReader reader)
    {
        GCAddJoustRoleNtf message = (GCAddJoustRoleNtf)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily on the first field, only when the caller supplied
            // none. NoteObject registers the new instance with the reader before any of its fields
            // are filled.
            if (message == null)
            {
                message = new GCAddJoustRoleNtf();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                {
                    // The current role_base is passed in, so fields of the nested payload merge
                    // into an existing object instead of replacing it. If field 1 appears twice,
                    // the second occurrence updates the same object.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    PBRoleBaseInfo roleBase = (PBRoleBaseInfo)ReadPBRoleBaseInfo(message.role_base, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // Assigning only a non-null result means a nested read can never clear a
                    // role_base that was already set.
                    if (roleBase != null)
                    {
                        message.role_base = roleBase;
                    }
                    break;
                }
                case 2:
                    // Scalars are overwritten, not merged. If field 2 arrives twice, say 10 then
                    // 25, lost_coin ends at 25.
                    message.lost_coin = reader.ReadUInt32();
                    break;
                case 3:
                    message.win_coin = reader.ReadUInt32();
                    break;
                // Any other field number, such as a field 4 this class lacks, is stored as
                // extension data instead of being dropped. This is what lets the writer above put
                // it back.
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // With empty input and a null value, the loop body never runs. A new message is created
        // here so the caller receives an empty instance rather than null. A non-null value passed
        // in with empty input is returned unchanged.
        if (message == null)
        {
            message = new GCAddJoustRoleNtf();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Carries a single varint, role_id, in field 1. With role_id 0 and no extension data, nothing
    /// is written, so the body is zero bytes long.
    /// </summary>
    protected static void WriteGCAddRespectNtf(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GCAddRespectNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCAddRespectNtf), value.GetType());
        }
        GCAddRespectNtf message = value as GCAddRespectNtf;

        if (message.role_id != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(message.role_id, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Same lazy-create, dispatch and fallback pattern as the reader above, with only field 1
    /// known. A role_id of 7 arrives as bytes 0x08 0x07.
    /// </summary>
    protected static object ReadGCAddRespectNtf(object value, ProtoReader reader)
    {
        GCAddRespectNtf message = (GCAddRespectNtf)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new GCAddRespectNtf();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.role_id = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new GCAddRespectNtf();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes type in field 1 and end_time in field 2, each skipped when 0. Field order on the wire
    /// follows the statement order here, 1 before 2.
    /// </summary>
    protected static void WriteGCAppearNpcShopNtf(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GCAppearNpcShopNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCAppearNpcShopNtf), value.GetType());
        }
        GCAppearNpcShopNtf message = value as GCAppearNpcShopNtf;

        if (message.type != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(message.type, writer);
        }
        // Larger values take more varint bytes. end_time 1,000,000 needs three bytes, because it
        // is below 2^21 but above 2^14.
        if (message.end_time != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(message.end_time, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Fields 1 and 2 are read independently, so a message carrying only end_time leaves type at
    /// its constructed value.
    /// </summary>
    protected static object ReadGCAppearNpcShopNtf(object value, ProtoReader reader)
    {
        GCAppearNpcShopNtf message = (GCAppearNpcShopNtf)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new GCAppearNpcShopNtf();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.type = reader.ReadUInt32();
                    break;
                case 2:
                    message.end_time = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new GCAppearNpcShopNtf();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// One nested card payload in field 1. A null card is left out entirely rather than written as
    /// an empty sub-item, so the reader cannot tell a null card from a missing field.
    /// </summary>
    protected static void WriteGCBagsAddCardWarriorNtf(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GCBagsAddCardWarriorNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCBagsAddCardWarriorNtf), value.GetType());
        }
        GCBagsAddCardWarriorNtf message = value as GCBagsAddCardWarriorNtf;

        // Read into a local once so the null test and the serialized object are the same
        // reference.
        PBCardWarrior card = message.card;
        if (card != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(card, writer);
            WritePBCardWarrior(card, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// The nested card is read through ReadPBCardWarrior within a StartSubItem/EndSubItem pair.
    /// That pair limits the nested read to the length-prefixed bytes of field 1.
    /// </summary>
    protected static object ReadGCBagsAddCardWarriorNtf(object value, ProtoReader reader)
    {
        GCBagsAddCardWarriorNtf message = (GCBagsAddCardWarriorNtf)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new GCBagsAddCardWarriorNtf();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing message.card lets a repeated field 1 merge into the card read
                    // earlier rather than create a second object.
                    PBCardWarrior card = (PBCardWarrior)ReadPBCardWarrior(message.card, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (card != null)
                    {
                        message.card = card;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new GCBagsAddCardWarriorNtf();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Same single-nested-field shape as the card notification, with an equipment payload in field
    /// 1 delegated to WritePBEquip.
    /// </summary>
    protected static void WriteGCBagsAddEquipNtf(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GCBagsAddEquipNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCBagsAddEquipNtf), value.GetType());
        }
        GCBagsAddEquipNtf message = value as GCBagsAddEquipNtf;

        PBEquip equip = message.equip;
        if (equip != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(equip, writer);
            WritePBEquip(equip, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 into the existing equip when present. Other field numbers go to extension
    /// data.
    /// </summary>
    protected static object ReadGCBagsAddEquipNtf(object value, ProtoReader reader)
    {
        GCBagsAddEquipNtf message = (GCBagsAddEquipNtf)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new GCBagsAddEquipNtf();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    PBEquip equip = (PBEquip)ReadPBEquip(message.equip, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // A null result leaves any previous equip in place.
                    if (equip != null)
                    {
                        message.equip = equip;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new GCBagsAddEquipNtf();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes the form_book sub-item in field 1 only when it is non-null, followed by extension
    /// data.
    /// </summary>
    protected static void WriteGCBagsAddFormBookNtf(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GCBagsAddFormBookNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCBagsAddFormBookNtf), value.GetType());
        }
        GCBagsAddFormBookNtf message = value as GCBagsAddFormBookNtf;

        PBFormBook formBook = message.form_book;
        if (formBook != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(formBook, writer);
            WritePBFormBook(formBook, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Mirrors the form-book writer: field 1 is merged through ReadPBFormBook, and anything else is
    /// kept as extension data.
    /// </summary>
    protected static object ReadGCBagsAddFormBookNtf(object value, ProtoReader reader)
    {
        GCBagsAddFormBookNtf message = (GCBagsAddFormBookNtf)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new GCBagsAddFormBookNtf();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    PBFormBook formBook = (PBFormBook)ReadPBFormBook(message.form_book, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (formBook != null)
                    {
                        message.form_book = formBook;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new GCBagsAddFormBookNtf();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Single nested gem payload in field 1, written through WritePBGem between the sub-item start
    /// and end calls.
    /// </summary>
    protected static void WriteGCBagsAddGemNtf(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GCBagsAddGemNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCBagsAddGemNtf), value.GetType());
        }
        GCBagsAddGemNtf message = value as GCBagsAddGemNtf;

        PBGem gem = message.gem;
        if (gem != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(gem, writer);
            WritePBGem(gem, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 through ReadPBGem, merging into message.gem if one already exists.
    /// </summary>
    protected static object ReadGCBagsAddGemNtf(object value, ProtoReader reader)
    {
        GCBagsAddGemNtf message = (GCBagsAddGemNtf)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new GCBagsAddGemNtf();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    PBGem gem = (PBGem)ReadPBGem(message.gem, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (gem != null)
                    {
                        message.gem = gem;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new GCBagsAddGemNtf();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Single nested org_air payload in field 1. A null org_air produces no bytes for that field.
    /// </summary>
    protected static void WriteGCBagsAddOrgAirNtf(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GCBagsAddOrgAirNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCBagsAddOrgAirNtf), value.GetType());
        }
        GCBagsAddOrgAirNtf message = value as GCBagsAddOrgAirNtf;

        PBOrgAir orgAir = message.org_air;
        if (orgAir != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(orgAir, writer);
            WritePBOrgAir(orgAir, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Same merge rule as the other single-sub-item readers: an existing org_air is updated in
    /// place, and a null nested result does not overwrite it.
    /// </summary>
    protected static object ReadGCBagsAddOrgAirNtf(object value, ProtoReader reader)
    {
        GCBagsAddOrgAirNtf message = (GCBagsAddOrgAirNtf)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new GCBagsAddOrgAirNtf();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    PBOrgAir orgAir = (PBOrgAir)ReadPBOrgAir(message.org_air, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (orgAir != null)
                    {
                        message.org_air = orgAir;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new GCBagsAddOrgAirNtf();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Nested skill payload in field 1, bracketed by StartSubItem/EndSubItem so its length prefix
    /// is written.
    /// </summary>
    protected static void WriteGCBagsAddSkillNtf(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GCBagsAddSkillNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCBagsAddSkillNtf), value.GetType());
        }
        GCBagsAddSkillNtf message = value as GCBagsAddSkillNtf;

        PBSkill skill = message.skill;
        if (skill != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(skill, writer);
            WritePBSkill(skill, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads the skill sub-item into message.skill and keeps unrecognized fields as extension data.
    /// </summary>
    protected static object ReadGCBagsAddSkillNtf(object value, ProtoReader reader)
    {
        GCBagsAddSkillNtf message = (GCBagsAddSkillNtf)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new GCBagsAddSkillNtf();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    PBSkill skill = (PBSkill)ReadPBSkill(message.skill, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (skill != null)
                    {
                        message.skill = skill;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new GCBagsAddSkillNtf();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Two varint fields, with no nested message. For template_id 5 and num 1 the bytes are 0x08
    /// 0x05 0x10 0x01. 0x08 is field 1 varint, and 0x10 is field 2 varint.
    /// </summary>
    protected static void WriteGCBagsAddTemplateItemNtf(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GCBagsAddTemplateItemNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCBagsAddTemplateItemNtf), value.GetType());
        }
        GCBagsAddTemplateItemNtf message = value as GCBagsAddTemplateItemNtf;

        if (message.template_id != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(message.template_id, writer);
        }
        // num 0 is omitted like every other zero scalar here, so a reader gets whatever num the
        // new message starts with.
        if (message.num != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(message.num, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// template_id and num are read as plain uint32 varints. A later duplicate of either field
    /// replaces the earlier value.
    /// </summary>
    protected static object ReadGCBagsAddTemplateItemNtf(object value, ProtoReader reader)
    {
        GCBagsAddTemplateItemNtf message = (GCBagsAddTemplateItemNtf)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new GCBagsAddTemplateItemNtf();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.template_id = reader.ReadUInt32();
                    break;
                case 2:
                    message.num = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new GCBagsAddTemplateItemNtf();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Nested words payload in field 1, written through WritePBWords when non-null.
    /// </summary>
    protected static void WriteGCBagsAddWordsNtf(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GCBagsAddWordsNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCBagsAddWordsNtf), value.GetType());
        }
        GCBagsAddWordsNtf message = value as GCBagsAddWordsNtf;

        PBWords words = message.words;
        if (words != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(words, writer);
            WritePBWords(words, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 through ReadPBWords, assigning the result only when it is non-null.
    /// </summary>
    protected static object ReadGCBagsAddWordsNtf(object value, ProtoReader reader)
    {
        GCBagsAddWordsNtf message = (GCBagsAddWordsNtf)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new GCBagsAddWordsNtf();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    PBWords words = (PBWords)ReadPBWords(message.words, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (words != null)
                    {
                        message.words = words;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new GCBagsAddWordsNtf();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Here id is a plain uint32 varint in field 1. It differs from the equipment deletion message
    /// below, whose field 1 is a nested sub-item. Each message must be read with its own reader.
    /// </summary>
    protected static void WriteGCBagsDelCardWarriorNtf(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GCBagsDelCardWarriorNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCBagsDelCardWarriorNtf), value.GetType());
        }
        GCBagsDelCardWarriorNtf message = value as GCBagsDelCardWarriorNtf;

        if (message.id != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(message.id, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads id from field 1 as a varint. With no fields present, the fallback below still returns
    /// a non-null message.
    /// </summary>
    protected static object ReadGCBagsDelCardWarriorNtf(object value, ProtoReader reader)
    {
        GCBagsDelCardWarriorNtf message = (GCBagsDelCardWarriorNtf)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new GCBagsDelCardWarriorNtf();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.id = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new GCBagsDelCardWarriorNtf();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Field 1 holds a nested PBUniqueId sub-item, written with WireType.String, rather than the
    /// varint id used by the card-warrior deletion message. A null id writes only extension data.
    /// </summary>
    protected static void WriteGCBagsDelEquipNtf(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GCBagsDelEquipNtf))
        {
            ThrowUnexpectedSubtype(typeof(GCBagsDelEquipNtf), value.GetType());
        }
        GCBagsDelEquipNtf message = value as GCBagsDelEquipNtf;

        // The id is captured once so the same reference is both null-checked and serialized
        // between StartSubItem and EndSubItem.
        PBUniqueId id = message.id;
        if (id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(id, writer);
            WritePBUniqueId(id, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
}
