#pragma warning disable 612

using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using global::data;
using global::protocol;
using scg = global::System.Collections.Generic;
public sealed partial class EmpriseSerializer : TypeModel
{   private delegate void WriteDelegate(object obj, ProtoWriter writer);
    /// <summary>
    /// Both delegate shapes take the value as object so one array can hold converters for many
    /// types; ReadDelegate returns the object because a reader may create a new instance when it is
    /// given null.
    /// </summary>
    private delegate object ReadDelegate(object obj, ProtoReader reader);
    /// <summary>
    /// Merges one PBLoginRoleListItemTransfer from the reader into obj, or into a new instance when
    /// obj is null; fields 1, 2, 4, 6 and 7 are unsigned varints, fields 3 and 5 are strings, and a
    /// later occurrence of the same field overwrites the earlier value. The cast throws
    /// InvalidCastException if obj is a non-null object of another type.
    /// </summary>
    protected static object ReadPBLoginRoleListItemTransfer(object obj, ProtoReader reader)
    {   PBLoginRoleListItemTransfer @object = (PBLoginRoleListItemTransfer)obj;
        int fieldNumber;
        // ReadFieldHeader returns 0 when the current message or sub-item ends, so the loop stops
        // at the message boundary instead of consuming fields that belong to an enclosing message.
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {       if(fieldNumber == 1)
                {   if(@object == null) { @object = new PBLoginRoleListItemTransfer(); ProtoReader.NoteObject(@object, reader); }
                    @object.role_id = reader.ReadUInt32();
                    continue;
                }
                else if(fieldNumber == 2)
                {   if(@object == null) { @object = new PBLoginRoleListItemTransfer(); ProtoReader.NoteObject(@object, reader); }
                    @object.gender = reader.ReadUInt32();
                    continue;
                }
                else if(fieldNumber == 3)
                {   if(@object == null) { @object = new PBLoginRoleListItemTransfer(); ProtoReader.NoteObject(@object, reader); }
                    // A null string leaves nick at its previous value instead of clearing it; both
                    // branches then continue with the next header.
                    string value = reader.ReadString();
                    if(value != null)
                    {   @object.nick = value;
                }   else
                    {   continue;
                }   continue;
                }
                else if(fieldNumber == 4)
                {   if(@object == null) { @object = new PBLoginRoleListItemTransfer(); ProtoReader.NoteObject(@object, reader); }
                    @object.level = reader.ReadUInt32();
                    continue;
                }
                else if(fieldNumber == 5)
                {   if(@object == null) { @object = new PBLoginRoleListItemTransfer(); ProtoReader.NoteObject(@object, reader); }
                    // Same null handling as nick: icon keeps its prior value when the reader
                    // yields null.
                    string value = reader.ReadString();
                    if(value != null)
                    {   @object.icon = value;
                }   else
                    {   continue;
                }   continue;
                }
                else if(fieldNumber == 6)
                {   if(@object == null) { @object = new PBLoginRoleListItemTransfer(); ProtoReader.NoteObject(@object, reader); }
                    @object.gold = reader.ReadUInt32();
                    continue;
                }
                else if(fieldNumber == 7)
                {   if(@object == null) { @object = new PBLoginRoleListItemTransfer(); ProtoReader.NoteObject(@object, reader); }
                    @object.job = reader.ReadUInt32();
                    continue;
                }
                // Any field number other than 1 to 7 lands here; AppendExtensionData keeps its raw
                // bytes on the object so a later write can emit them again instead of dropping
                // them.
                if(@object == null) { @object = new PBLoginRoleListItemTransfer(); ProtoReader.NoteObject(@object, reader); }
                reader.AppendExtensionData(@object);
            }
            // Reached when the input held no fields at all, as with a zero-length sub-item;
            // creating the default instance here means the method never returns null.
            if(@object == null) { @object = new PBLoginRoleListItemTransfer(); ProtoReader.NoteObject(@object, reader); }
            return @object;
    }
    /// <summary>
    /// Writes six repeated message lists as fields 1 to 6, each element carrying its own header
    /// rather than a packed encoding. The exact-type check rejects subclasses, since any extra
    /// members they add have no field numbers here.
    /// </summary>
    protected static void WritePBRolePropertiesTransfer(object obj, ProtoWriter writer)
    {   if(obj.GetType() != typeof(PBRolePropertiesTransfer)) ThrowUnexpectedSubtype(typeof(PBRolePropertiesTransfer), obj.GetType());
        PBRolePropertiesTransfer @object = (PBRolePropertiesTransfer)obj;
        scg::List<PBStringRoleVar> lst_str_vars = @object.str_vars;
        // A null list writes nothing, and an empty list writes nothing as well because the loop
        // body never runs, so a reader cannot tell the two apart.
        if(lst_str_vars != null)
        {   foreach (PBStringRoleVar item in lst_str_vars)
            {   ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested write so the writer can supply
                // the length prefix; each StartSubItem must be closed by EndSubItem with the same
                // token before the next field header is written.
                SubItemToken stoken = ProtoWriter.StartSubItem(item, writer);
                EmpriseSerializer.WritePBStringRoleVar(item, writer);
                ProtoWriter.EndSubItem(stoken, writer);
            }
        }
        scg::List<PBIntRoleVar> lst_int_vars = @object.int_vars;
        if(lst_int_vars != null)
        {   foreach (PBIntRoleVar item in lst_int_vars)
            {   ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken stoken = ProtoWriter.StartSubItem(item, writer);
                EmpriseSerializer.WritePBIntRoleVar(item, writer);
                ProtoWriter.EndSubItem(stoken, writer);
            }
        }
        scg::List<PBLimitedIntRoleVar> lst_limited_int_vars = @object.limited_int_vars;
        if(lst_limited_int_vars != null)
        {   foreach (PBLimitedIntRoleVar item in lst_limited_int_vars)
            {   ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken stoken = ProtoWriter.StartSubItem(item, writer);
                EmpriseSerializer.WritePBLimitedIntRoleVar(item, writer);
                ProtoWriter.EndSubItem(stoken, writer);
            }
        }
        scg::List<PBTimedRoleVar> lst_timed_vars = @object.timed_vars;
        if(lst_timed_vars != null)
        {   foreach (PBTimedRoleVar item in lst_timed_vars)
            {   ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken stoken = ProtoWriter.StartSubItem(item, writer);
                EmpriseSerializer.WritePBTimedRoleVar(item, writer);
                ProtoWriter.EndSubItem(stoken, writer);
            }
        }
        scg::List<PBDailyRoleVar> lst_daily_vars = @object.daily_vars;
        if(lst_daily_vars != null)
        {   foreach (PBDailyRoleVar item in lst_daily_vars)
            {   ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken stoken = ProtoWriter.StartSubItem(item, writer);
                EmpriseSerializer.WritePBDailyRoleVar(item, writer);
                ProtoWriter.EndSubItem(stoken, writer);
            }
        }
        scg::List<PBDailyTimingRecoverVar> lst_daily_timing_recover_vars = @object.daily_timing_recover_vars;
        if(lst_daily_timing_recover_vars != null)
        {   foreach (PBDailyTimingRecoverVar item in lst_daily_timing_recover_vars)
            {   ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken stoken = ProtoWriter.StartSubItem(item, writer);
                EmpriseSerializer.WritePBDailyTimingRecoverVar(item, writer);
                ProtoWriter.EndSubItem(stoken, writer);
            }
        }
        // Extension data captured when this object was read is written after the known fields, so
        // unknown fields survive a read-then-write round trip, although they move to the end of
        // the message.
        ProtoWriter.AppendExtensionData(@object, writer);
    }
    /// <summary>
    /// Reads the six repeated lists; consecutive elements with the same field number are taken in
    /// one inner loop, and elements that arrive interleaved with other fields re-enter their branch
    /// through the outer loop.
    /// </summary>
    protected static object ReadPBRolePropertiesTransfer(object obj, ProtoReader reader)
    {   PBRolePropertiesTransfer @object = (PBRolePropertiesTransfer)obj;
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {       if(fieldNumber == 1)
                {   if(@object == null) { @object = new PBRolePropertiesTransfer(); ProtoReader.NoteObject(@object, reader); }
                    scg::List<PBStringRoleVar> lst_str_vars = @object.str_vars;
                    if(lst_str_vars == null) lst_str_vars = new scg::List<PBStringRoleVar>();
                    // reader.FieldNumber still holds the number from the header just read, which
                    // the inner loop uses to recognise further elements of the same list.
                    int num = reader.FieldNumber;
                    // Each element is length-delimited, so StartSubItem limits the nested read to
                    // that element's bytes; passing null to ReadPBStringRoleVar gives it no
                    // existing instance to merge into.
                    do {    SubItemToken stoken = ProtoReader.StartSubItem(reader);
                        PBStringRoleVar item = (PBStringRoleVar)EmpriseSerializer.ReadPBStringRoleVar(null, reader);
                        ProtoReader.EndSubItem(stoken, reader);
                        lst_str_vars.Add(item);
                    } while(reader.TryReadFieldHeader(num));
                    continue;
                }
                else if(fieldNumber == 2)
                {   if(@object == null) { @object = new PBRolePropertiesTransfer(); ProtoReader.NoteObject(@object, reader); }
                    scg::List<PBIntRoleVar> lst_int_vars = @object.int_vars;
                    if(lst_int_vars == null) lst_int_vars = new scg::List<PBIntRoleVar>();
                    int num = reader.FieldNumber;
                    do {    SubItemToken stoken = ProtoReader.StartSubItem(reader);
                        PBIntRoleVar item = (PBIntRoleVar)EmpriseSerializer.ReadPBIntRoleVar(null, reader);
                        ProtoReader.EndSubItem(stoken, reader);
                        lst_int_vars.Add(item);
                    } while(reader.TryReadFieldHeader(num));
                    continue;
                }
                else if(fieldNumber == 3)
                {   if(@object == null) { @object = new PBRolePropertiesTransfer(); ProtoReader.NoteObject(@object, reader); }
                    scg::List<PBLimitedIntRoleVar> lst_limited_int_vars = @object.limited_int_vars;
                    if(lst_limited_int_vars == null) lst_limited_int_vars = new scg::List<PBLimitedIntRoleVar>();
                    int num = reader.FieldNumber;
                    do {    SubItemToken stoken = ProtoReader.StartSubItem(reader);
                        PBLimitedIntRoleVar item = (PBLimitedIntRoleVar)EmpriseSerializer.ReadPBLimitedIntRoleVar(null, reader);
                        ProtoReader.EndSubItem(stoken, reader);
                        lst_limited_int_vars.Add(item);
                    } while(reader.TryReadFieldHeader(num));
                    continue;
                }
                else if(fieldNumber == 4)
                {   if(@object == null) { @object = new PBRolePropertiesTransfer(); ProtoReader.NoteObject(@object, reader); }
                    scg::List<PBTimedRoleVar> lst_timed_vars = @object.timed_vars;
                    if(lst_timed_vars == null) lst_timed_vars = new scg::List<PBTimedRoleVar>();
                    int num = reader.FieldNumber;
                    do {    SubItemToken stoken = ProtoReader.StartSubItem(reader);
                        PBTimedRoleVar item = (PBTimedRoleVar)EmpriseSerializer.ReadPBTimedRoleVar(null, reader);
                        ProtoReader.EndSubItem(stoken, reader);
                        lst_timed_vars.Add(item);
                    } while(reader.TryReadFieldHeader(num));
                    continue;
                }
                else if(fieldNumber == 5)
                {   if(@object == null) { @object = new PBRolePropertiesTransfer(); ProtoReader.NoteObject(@object, reader); }
                    scg::List<PBDailyRoleVar> lst_daily_vars = @object.daily_vars;
                    if(lst_daily_vars == null) lst_daily_vars = new scg::List<PBDailyRoleVar>();
                    int num = reader.FieldNumber;
                    do {    SubItemToken stoken = ProtoReader.StartSubItem(reader);
                        PBDailyRoleVar item = (PBDailyRoleVar)EmpriseSerializer.ReadPBDailyRoleVar(null, reader);
                        ProtoReader.EndSubItem(stoken, reader);
                        lst_daily_vars.Add(item);
                    } while(reader.TryReadFieldHeader(num));
                    continue;
                }
                else if(fieldNumber == 6)
                {   if(@object == null) { @object = new PBRolePropertiesTransfer(); ProtoReader.NoteObject(@object, reader); }
                    scg::List<PBDailyTimingRecoverVar> lst_daily_timing_recover_vars = @object.daily_timing_recover_vars;
                    if(lst_daily_timing_recover_vars == null) lst_daily_timing_recover_vars = new scg::List<PBDailyTimingRecoverVar>();
                    int num = reader.FieldNumber;
                    do {    SubItemToken stoken = ProtoReader.StartSubItem(reader);
                        PBDailyTimingRecoverVar item = (PBDailyTimingRecoverVar)EmpriseSerializer.ReadPBDailyTimingRecoverVar(null, reader);
                        ProtoReader.EndSubItem(stoken, reader);
                        lst_daily_timing_recover_vars.Add(item);
                    } while(reader.TryReadFieldHeader(num));
                    continue;
                }
                // Unknown field numbers are kept as extension data, as in the other readers.
                if(@object == null) { @object = new PBRolePropertiesTransfer(); ProtoReader.NoteObject(@object, reader); }
                reader.AppendExtensionData(@object);
            }
            if(@object == null) { @object = new PBRolePropertiesTransfer(); ProtoReader.NoteObject(@object, reader); }
            return @object;
    }
    /// <summary>
    /// Writes rank as field 1 and the nested hero as field 2. With rank 5 the output starts 0x08
    /// 0x05; with rank 0 field 1 is absent and a reader leaves rank at 0.
    /// </summary>
    protected static void WritePBSwordArenaChallengeListItem(object obj, ProtoWriter writer)
    {   if(obj.GetType() != typeof(PBSwordArenaChallengeListItem)) ThrowUnexpectedSubtype(typeof(PBSwordArenaChallengeListItem), obj.GetType());
        PBSwordArenaChallengeListItem @object = (PBSwordArenaChallengeListItem)obj;
        uint val_rank = @object.rank;
        // Zero is not written because an absent varint field reads back as the default 0 anyway,
        // which also makes 0 and never-set indistinguishable on the wire.
        if(val_rank != default(uint))
        {   ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(val_rank, writer);
        }
        PBHero val_hero = @object.hero;
        // A null hero writes no field 2 at all, so a reader merging into an existing item keeps
        // the hero that item already had.
        if(val_hero != null)
        {   ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken stoken = ProtoWriter.StartSubItem(val_hero, writer);
            EmpriseSerializer.WritePBHero(val_hero, writer);
            ProtoWriter.EndSubItem(stoken, writer);
        }
        ProtoWriter.AppendExtensionData(@object, writer);
    }
    /// <summary>
    /// Mirrors the writer: field 1 overwrites rank, field 2 is read as a nested message, and
    /// unknown fields become extension data.
    /// </summary>
    protected static object ReadPBSwordArenaChallengeListItem(object obj, ProtoReader reader)
    {   PBSwordArenaChallengeListItem @object = (PBSwordArenaChallengeListItem)obj;
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {       if(fieldNumber == 1)
                {   if(@object == null) { @object = new PBSwordArenaChallengeListItem(); ProtoReader.NoteObject(@object, reader); }
                    @object.rank = reader.ReadUInt32();
                    continue;
                }
                else if(fieldNumber == 2)
                {   if(@object == null) { @object = new PBSwordArenaChallengeListItem(); ProtoReader.NoteObject(@object, reader); }
                    // The current hero is handed to ReadPBHero as the instance to merge into, so a
                    // repeated field 2 combines with the existing hero; the result replaces the
                    // field only when it is non-null.
                    PBHero field_val_hero = @object.hero;
                    SubItemToken stoken = ProtoReader.StartSubItem(reader);
                    PBHero val_hero = (PBHero)EmpriseSerializer.ReadPBHero(field_val_hero, reader);
                    ProtoReader.EndSubItem(stoken, reader);
                    if(val_hero != null) @object.hero = val_hero;
                    continue;
                }
                if(@object == null) { @object = new PBSwordArenaChallengeListItem(); ProtoReader.NoteObject(@object, reader); }
                reader.AppendExtensionData(@object);
            }
            // Empty input still yields a new item with rank 0 and no hero.
            if(@object == null) { @object = new PBSwordArenaChallengeListItem(); ProtoReader.NoteObject(@object, reader); }
            return @object;
    }
    /// <summary>
    /// Writes nine fields in ascending order: unsigned ints as varints, goods as a nested message
    /// in field 2, and bought as a boolean in field 7. Each scalar is skipped at its default, so an
    /// item with only price 30 set encodes as header 0x48 followed by 0x1E.
    /// </summary>
    protected static void WritePBTimingSaleListItem(object obj, ProtoWriter writer)
    {   if(obj.GetType() != typeof(PBTimingSaleListItem)) ThrowUnexpectedSubtype(typeof(PBTimingSaleListItem), obj.GetType());
        PBTimingSaleListItem @object = (PBTimingSaleListItem)obj;
        uint val_goods_id = @object.goods_id;
        if(val_goods_id != default(uint))
        {   ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(val_goods_id, writer);
        }
        PBLootReward val_goods = @object.goods;
        if(val_goods != null)
        {   ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken stoken = ProtoWriter.StartSubItem(val_goods, writer);
            EmpriseSerializer.WritePBLootReward(val_goods, writer);
            ProtoWriter.EndSubItem(stoken, writer);
        }
        uint val_begin_timestamp = @object.begin_timestamp;
        if(val_begin_timestamp != default(uint))
        {   ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(val_begin_timestamp, writer);
        }
        uint val_end_timestamp = @object.end_timestamp;
        if(val_end_timestamp != default(uint))
        {   ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(val_end_timestamp, writer);
        }
        uint val_num_limit = @object.num_limit;
        if(val_num_limit != default(uint))
        {   ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(val_num_limit, writer);
        }
        uint val_bought_num = @object.bought_num;
        if(val_bought_num != default(uint))
        {   ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(val_bought_num, writer);
        }
        bool val_bought = @object.bought;
        // A false flag is omitted like a zero number; only true puts field 7 on the wire.
        if(val_bought)
        {   ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_bought, writer);
        }
        uint val_fake_price = @object.fake_price;
        if(val_fake_price != default(uint))
        {   ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(val_fake_price, writer);
        }
        uint val_price = @object.price;
        if(val_price != default(uint))
        {   ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(val_price, writer);
        }
        ProtoWriter.AppendExtensionData(@object, writer);
    }
    /// <summary>
    /// Fields 1 and 3 to 9 overwrite scalars directly, while field 2 merges into any existing
    /// goods. No field is checked against another, so begin and end timestamps, or bought_num and
    /// num_limit, are stored exactly as received.
    /// </summary>
    protected static object ReadPBTimingSaleListItem(object obj, ProtoReader reader)
    {   PBTimingSaleListItem @object = (PBTimingSaleListItem)obj;
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {       if(fieldNumber == 1)
                {   if(@object == null) { @object = new PBTimingSaleListItem(); ProtoReader.NoteObject(@object, reader); }
                    @object.goods_id = reader.ReadUInt32();
                    continue;
                }
                else if(fieldNumber == 2)
                {   if(@object == null) { @object = new PBTimingSaleListItem(); ProtoReader.NoteObject(@object, reader); }
                    PBLootReward field_val_goods = @object.goods;
                    SubItemToken stoken = ProtoReader.StartSubItem(reader);
                    // Same merge rule as hero in the arena reader: the existing goods is passed
                    // in, and a null result leaves goods unchanged.
                    PBLootReward val_goods = (PBLootReward)EmpriseSerializer.ReadPBLootReward(field_val_goods, reader);
                    ProtoReader.EndSubItem(stoken, reader);
                    if(val_goods != null) @object.goods = val_goods;
                    continue;
                }
                else if(fieldNumber == 3)
                {   if(@object == null) { @object = new PBTimingSaleListItem(); ProtoReader.NoteObject(@object, reader); }
                    @object.begin_timestamp = reader.ReadUInt32();
                    continue;
                }
                else if(fieldNumber == 4)
                {   if(@object == null) { @object = new PBTimingSaleListItem(); ProtoReader.NoteObject(@object, reader); }
                    @object.end_timestamp = reader.ReadUInt32();
                    continue;
                }
                else if(fieldNumber == 5)
                {   if(@object == null) { @object = new PBTimingSaleListItem(); ProtoReader.NoteObject(@object, reader); }
                    @object.num_limit = reader.ReadUInt32();
                    continue;
                }
                else if(fieldNumber == 6)
                {   if(@object == null) { @object = new PBTimingSaleListItem(); ProtoReader.NoteObject(@object, reader); }
                    @object.bought_num = reader.ReadUInt32();
                    continue;
                }
                else if(fieldNumber == 7)
                {   if(@object == null) { @object = new PBTimingSaleListItem(); ProtoReader.NoteObject(@object, reader); }
                    @object.bought = reader.ReadBoolean();
                    continue;
                }
                else if(fieldNumber == 8)
                {   if(@object == null) { @object = new PBTimingSaleListItem(); ProtoReader.NoteObject(@object, reader); }
                    @object.fake_price = reader.ReadUInt32();
                    continue;
                }
                else if(fieldNumber == 9)
                {   if(@object == null) { @object = new PBTimingSaleListItem(); ProtoReader.NoteObject(@object, reader); }
                    @object.price = reader.ReadUInt32();
                    continue;
                }
                if(@object == null) { @object = new PBTimingSaleListItem(); ProtoReader.NoteObject(@object, reader); }
                reader.AppendExtensionData(@object);
            }
            if(@object == null) { @object = new PBTimingSaleListItem(); ProtoReader.NoteObject(@object, reader); }
            return @object;
    }
    /// <summary>
    /// Same pattern with two fields: id as a varint in field 1, and info as a nested
    /// PBRoleAppearInfo in field 2 that is skipped when null.
    /// </summary>
    protected static void WriteWorldBossAttackRoleUnit(object obj, ProtoWriter writer)
    {   if(obj.GetType() != typeof(WorldBossAttackRoleUnit)) ThrowUnexpectedSubtype(typeof(WorldBossAttackRoleUnit), obj.GetType());
        WorldBossAttackRoleUnit @object = (WorldBossAttackRoleUnit)obj;
        uint val_id = @object.id;
        if(val_id != default(uint))
        {   ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(val_id, writer);
        }
        PBRoleAppearInfo val_info = @object.info;
        if(val_info != null)
        {   ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken stoken = ProtoWriter.StartSubItem(val_info, writer);
            EmpriseSerializer.WritePBRoleAppearInfo(val_info, writer);
            ProtoWriter.EndSubItem(stoken, writer);
        }
        ProtoWriter.AppendExtensionData(@object, writer);
    }
    /// <summary>
    /// Mirrors the writer; a null info result leaves any existing info in place, and unknown fields
    /// are kept as extension data.
    /// </summary>
    protected static object ReadWorldBossAttackRoleUnit(object obj, ProtoReader reader)
    {   WorldBossAttackRoleUnit @object = (WorldBossAttackRoleUnit)obj;
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {       if(fieldNumber == 1)
                {   if(@object == null) { @object = new WorldBossAttackRoleUnit(); ProtoReader.NoteObject(@object, reader); }
                    @object.id = reader.ReadUInt32();
                    continue;
                }
                else if(fieldNumber == 2)
                {   if(@object == null) { @object = new WorldBossAttackRoleUnit(); ProtoReader.NoteObject(@object, reader); }
                    PBRoleAppearInfo field_val_info = @object.info;
                    SubItemToken stoken = ProtoReader.StartSubItem(reader);
                    PBRoleAppearInfo val_info = (PBRoleAppearInfo)EmpriseSerializer.ReadPBRoleAppearInfo(field_val_info, reader);
                    ProtoReader.EndSubItem(stoken, reader);
                    if(val_info != null) @object.info = val_info;
                    continue;
                }
                if(@object == null) { @object = new WorldBossAttackRoleUnit(); ProtoReader.NoteObject(@object, reader); }
                reader.AppendExtensionData(@object);
            }
            if(@object == null) { @object = new WorldBossAttackRoleUnit(); ProtoReader.NoteObject(@object, reader); }
            return @object;
    }
    /// <summary>
    /// Looks the exact Type up in knownTypes and returns its index into the delegate arrays, or -1
    /// when the type is not listed; no base type or interface is tried, so a subclass of a listed
    /// type gets -1.
    /// </summary>
    protected override int GetKeyImpl(System.Type type)
    {   int i;
        if(knownTypes.TryGetValue(type, out i)) return i;
        return -1;
    }
    /// <summary>
    /// Dispatches by key to the matching WriteDelegate; a key outside the array, including the -1
    /// from GetKeyImpl, is ignored and writes nothing. The cast throws if that slot holds some
    /// other delegate type.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {   if(key >= 0 && key < writerDelegates.Length) ((WriteDelegate)writerDelegates[key])(value, dest);
    }
    /// <summary>
    /// Dispatches to the matching ReadDelegate and returns its result; an out-of-range key returns
    /// null instead of throwing, so a null result can also mean there is no converter for that key.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {   return ((key >= 0 && key < readerDelegates.Length) ? ((ReadDelegate)readerDelegates[key])(value, source) : null);
    }
    /// <summary>
    /// Used by GetKeyImpl for the Type-to-key lookup; a key stored here only works if it is also a
    /// valid index into both delegate arrays.
    /// </summary>
    private static readonly Dictionary<System.Type, int> knownTypes;
    /// <summary>
    /// Parallel arrays in which writerDelegates[k] and readerDelegates[k] must handle the same
    /// type; they are typed object[], so each call casts the slot to WriteDelegate or ReadDelegate.
    /// </summary>
    private static readonly object[] writerDelegates, readerDelegates;
}
#pragma warning restore 612
