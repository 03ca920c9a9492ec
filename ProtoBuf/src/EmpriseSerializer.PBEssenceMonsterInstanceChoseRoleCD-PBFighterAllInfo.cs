/*
 * Converts six message types, and part of a seventh, to and from the protocol buffer wire format
 * by hand through protobuf-net's ProtoWriter and ProtoReader. Each Write method first checks the
 * exact runtime type. It then emits only the fields that differ from their defaults, in ascending
 * field-number order, and ends with any extension data held on the message. Each Read method loops
 * over field headers, creating the target instance lazily and routing unknown fields into
 * extension data, and it always returns an instance even for an empty message. The list-holding
 * messages nest their elements by calling the matching per-element Write or Read method between
 * StartSubItem and EndSubItem.
 */
using ProtoBuf.Meta;
using ProtoBuf;
using System;
using System.Collections.Generic;
public sealed partial class EmpriseSerializer: TypeModel
{
    /// <summary>
    /// Writes role_id as field 1 and next_time as field 2, both as unsigned varints; obj must be
    /// exactly this type and not null, since GetType is called on it first.
    /// </summary>
    protected static void WritePBEssenceMonsterInstanceChoseRoleCD(object obj, ProtoWriter writer)
    {
        // The comparison uses exact Type equality, so a derived type does not match and is handed
        // to ThrowUnexpectedSubtype rather than being written as its base.
        if (obj.GetType() != typeof(data.PBEssenceMonsterInstanceChoseRoleCD))
        {
            ThrowUnexpectedSubtype(typeof(data.PBEssenceMonsterInstanceChoseRoleCD), obj.GetType());
        }
        data.PBEssenceMonsterInstanceChoseRoleCD message = obj as data.PBEssenceMonsterInstanceChoseRoleCD;
        uint roleId = message.role_id;
        // A zero value is omitted entirely, so the reader leaves the field at its default. For
        // example, role_id 5 becomes header byte 0x08 ((1 << 3) | 0 for varint) followed by 0x05,
        // while role_id 0 writes nothing.
        if (roleId != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(roleId, writer);
        }
        uint nextTime = message.next_time;
        if (nextTime != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(nextTime, writer);
        }
        // Unknown fields kept from an earlier read are written back after the known ones, so a
        // read-then-write round trip keeps data this code does not understand.
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads fields into obj when a caller passes an existing instance, merging into it; otherwise
    /// it creates one on the first header. Later occurrences of the same scalar field overwrite
    /// earlier ones.
    /// </summary>
    protected static object ReadPBEssenceMonsterInstanceChoseRoleCD(object obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 or less at the end of the current message or sub-item, which
        // ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // The instance is created only once the first field arrives, so a caller-supplied
                // obj is reused and never replaced.
                if (obj == null)
                {
                    data.PBEssenceMonsterInstanceChoseRoleCD created = new data.PBEssenceMonsterInstanceChoseRoleCD();
                    // NoteObject registers the new instance with the reader right after
                    // construction, before any field is read into it.
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBEssenceMonsterInstanceChoseRoleCD) obj).role_id = reader.ReadUInt32();
                continue;
            }
            if (field == 2)
            {
                if (obj == null)
                {
                    data.PBEssenceMonsterInstanceChoseRoleCD created = new data.PBEssenceMonsterInstanceChoseRoleCD();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBEssenceMonsterInstanceChoseRoleCD) obj).next_time = reader.ReadUInt32();
                continue;
            }
            // Any field number not matched above lands here; the instance is still created so the
            // data has somewhere to go.
            if (obj == null)
            {
                data.PBEssenceMonsterInstanceChoseRoleCD created = new data.PBEssenceMonsterInstanceChoseRoleCD();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // The cast requires the message type to implement IExtensible; the reader stores the
            // unmatched field's raw data on the object.
            reader.AppendExtensionData((IExtensible) obj);
        }
        // An empty message, with no headers at all, still yields a fresh default instance, so
        // callers never get null back.
        if (obj == null)
        {
            data.PBEssenceMonsterInstanceChoseRoleCD created = new data.PBEssenceMonsterInstanceChoseRoleCD();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes map_id as field 1, each monster as a length-delimited field 2, each star entry as a
    /// length-delimited field 3, and index as field 4, in that order.
    /// </summary>
    protected static void WritePBEssenceMonsterMap(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBEssenceMonsterMap))
        {
            ThrowUnexpectedSubtype(typeof(data.PBEssenceMonsterMap), obj.GetType());
        }
        data.PBEssenceMonsterMap message = obj as data.PBEssenceMonsterMap;
        uint mapId = message.map_id;
        if (mapId != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(mapId, writer);
        }
        List<data.PBEssenceMonster> monsters = message.monsters;
        SubItemToken token;
        // A null list is skipped just like an empty one, and both produce no bytes for field 2.
        if (monsters != null)
        {
            foreach (data.PBEssenceMonster monster in monsters)
            {
                // Each element gets its own header with the length-delimited wire type. For field
                // 2 the header byte is (2 << 3) | 2 = 0x12, so three monsters produce three
                // separate 0x12-prefixed entries.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // The token returned by StartSubItem must be passed to the matching EndSubItem so
                // the writer can close this nested item around the bytes that
                // WritePBEssenceMonster emits.
                token = ProtoWriter.StartSubItem(monster, writer);
                WritePBEssenceMonster(monster, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // The star entries use the same per-element nesting as the monsters, under field 3 and
        // with WritePBInstanceMonsterStars as the element writer.
        List<data.PBInstanceMonsterStars> stars = message.stars;
        if (stars != null)
        {
            foreach (data.PBInstanceMonsterStars star in stars)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                token = ProtoWriter.StartSubItem(star, writer);
                WritePBInstanceMonsterStars(star, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // index is written after both lists to keep ascending field order; a zero index is
        // omitted.
        uint index = message.index;
        if (index != 0u)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(index, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads scalar fields 1 and 4 directly, and reads fields 2 and 3 as runs of nested messages
    /// through ReadPBEssenceMonster and ReadPBInstanceMonsterStars.
    /// </summary>
    protected static object ReadPBEssenceMonsterMap(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    data.PBEssenceMonsterMap created = new data.PBEssenceMonsterMap();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBEssenceMonsterMap) obj).map_id = reader.ReadUInt32();
                continue;
            }
            // These locals are declared outside the field branches so that fields 2 and 3 can
            // reuse fieldNumber and token.
            List<data.PBEssenceMonster> monsters;
            int fieldNumber;
            SubItemToken token;
            if (field == 2)
            {
                if (obj == null)
                {
                    data.PBEssenceMonsterMap created = new data.PBEssenceMonsterMap();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                monsters = ((data.PBEssenceMonsterMap) obj).monsters;
                if (monsters == null)
                {
                    monsters = new List<data.PBEssenceMonster>();
                }
                // The current field number is captured so the loop below can keep consuming
                // elements while the following headers repeat it.
                fieldNumber = reader.FieldNumber;
                // Consecutive entries of the same repeated field are read in this inner loop.
                // TryReadFieldHeader consumes the next header only when it matches fieldNumber;
                // otherwise it leaves the header for the outer loop.
                do
                {
                    token = ProtoReader.StartSubItem(reader);
                    // Passing null makes the element reader build a fresh instance for each
                    // element instead of merging into a previous one.
                    data.PBEssenceMonster monster = (data.PBEssenceMonster) ReadPBEssenceMonster(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    monsters.Add(monster);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field == 3)
            {
                if (obj == null)
                {
                    data.PBEssenceMonsterMap created = new data.PBEssenceMonsterMap();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<data.PBInstanceMonsterStars> stars = ((data.PBEssenceMonsterMap) obj).stars;
                if (stars == null)
                {
                    stars = new List<data.PBInstanceMonsterStars>();
                }
                // Same run-reading pattern as field 2, applied to the star entries under field 3.
                fieldNumber = reader.FieldNumber;
                do
                {
                    token = ProtoReader.StartSubItem(reader);
                    data.PBInstanceMonsterStars star = (data.PBInstanceMonsterStars) ReadPBInstanceMonsterStars(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    stars.Add(star);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field == 4)
            {
                if (obj == null)
                {
                    data.PBEssenceMonsterMap created = new data.PBEssenceMonsterMap();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBEssenceMonsterMap) obj).index = reader.ReadUInt32();
                continue;
            }
            if (obj == null)
            {
                data.PBEssenceMonsterMap created = new data.PBEssenceMonsterMap();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            data.PBEssenceMonsterMap created = new data.PBEssenceMonsterMap();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes three unsigned varint fields, id (1), type (2) and left_time (3), each omitted when
    /// zero.
    /// </summary>
    protected static void WritePBExpertAdvice(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBExpertAdvice))
        {
            ThrowUnexpectedSubtype(typeof(data.PBExpertAdvice), obj.GetType());
        }
        data.PBExpertAdvice message = obj as data.PBExpertAdvice;
        uint id = message.id;
        if (id != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(id, writer);
        }
        uint type = message.type;
        if (type != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(type, writer);
        }
        // A left_time of 0 is indistinguishable on the wire from an absent field, and both read
        // back as 0.
        uint leftTime = message.left_time;
        if (leftTime != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(leftTime, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads the three varint fields written by WritePBExpertAdvice; any other field number goes to
    /// extension data on the instance.
    /// </summary>
    protected static object ReadPBExpertAdvice(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    data.PBExpertAdvice created = new data.PBExpertAdvice();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBExpertAdvice) obj).id = reader.ReadUInt32();
                continue;
            }
            if (field == 2)
            {
                if (obj == null)
                {
                    data.PBExpertAdvice created = new data.PBExpertAdvice();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBExpertAdvice) obj).type = reader.ReadUInt32();
                continue;
            }
            if (field == 3)
            {
                if (obj == null)
                {
                    data.PBExpertAdvice created = new data.PBExpertAdvice();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBExpertAdvice) obj).left_time = reader.ReadUInt32();
                continue;
            }
            if (obj == null)
            {
                data.PBExpertAdvice created = new data.PBExpertAdvice();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            data.PBExpertAdvice created = new data.PBExpertAdvice();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes the advice list as repeated field 1, nesting each element through
    /// WritePBExpertAdvice; a null or empty list writes only extension data.
    /// </summary>
    protected static void WritePBExpertAdvices(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBExpertAdvices))
        {
            ThrowUnexpectedSubtype(typeof(data.PBExpertAdvices), obj.GetType());
        }
        data.PBExpertAdvices message = obj as data.PBExpertAdvices;
        List<data.PBExpertAdvice> advices = message.advices;
        if (advices != null)
        {
            foreach (data.PBExpertAdvice advice in advices)
            {
                // The header byte for each element is (1 << 3) | 2 = 0x0A, repeated once per
                // advice.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(advice, writer);
                WritePBExpertAdvice(advice, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads runs of field 1 as nested PBExpertAdvice messages, using ReadPBExpertAdvice for each
    /// element.
    /// </summary>
    protected static object ReadPBExpertAdvices(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    data.PBExpertAdvices created = new data.PBExpertAdvices();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<data.PBExpertAdvice> advices = ((data.PBExpertAdvices) obj).advices;
                if (advices == null)
                {
                    advices = new List<data.PBExpertAdvice>();
                }
                // Capturing FieldNumber lets TryReadFieldHeader below keep consuming back-to-back
                // field 1 entries without returning to the outer loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // StartSubItem limits the nested read to this element's length, so
                    // ReadPBExpertAdvice's header loop stops at the element boundary.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    data.PBExpertAdvice advice = (data.PBExpertAdvice) ReadPBExpertAdvice(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    advices.Add(advice);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (obj == null)
            {
                data.PBExpertAdvices created = new data.PBExpertAdvices();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            data.PBExpertAdvices created = new data.PBExpertAdvices();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes type as field 1 and credits as field 2, both unsigned varints omitted when zero.
    /// </summary>
    protected static void WritePBFakeRandomInfo(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBFakeRandomInfo))
        {
            ThrowUnexpectedSubtype(typeof(data.PBFakeRandomInfo), obj.GetType());
        }
        data.PBFakeRandomInfo message = obj as data.PBFakeRandomInfo;
        uint type = message.type;
        if (type != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(type, writer);
        }
        uint credits = message.credits;
        if (credits != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(credits, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads type and credits; headers other than 1 and 2 are kept as extension data.
    /// </summary>
    protected static object ReadPBFakeRandomInfo(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    data.PBFakeRandomInfo created = new data.PBFakeRandomInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBFakeRandomInfo) obj).type = reader.ReadUInt32();
                continue;
            }
            if (field == 2)
            {
                if (obj == null)
                {
                    data.PBFakeRandomInfo created = new data.PBFakeRandomInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBFakeRandomInfo) obj).credits = reader.ReadUInt32();
                continue;
            }
            if (obj == null)
            {
                data.PBFakeRandomInfo created = new data.PBFakeRandomInfo();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            data.PBFakeRandomInfo created = new data.PBFakeRandomInfo();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes each info as a nested message under repeated field 1, through WritePBFakeRandomInfo.
    /// </summary>
    protected static void WritePBFakeRandomInfos(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBFakeRandomInfos))
        {
            ThrowUnexpectedSubtype(typeof(data.PBFakeRandomInfos), obj.GetType());
        }
        data.PBFakeRandomInfos message = obj as data.PBFakeRandomInfos;
        List<data.PBFakeRandomInfo> infos = message.infos;
        if (infos != null)
        {
            foreach (data.PBFakeRandomInfo info in infos)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(info, writer);
                WritePBFakeRandomInfo(info, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads consecutive field 1 entries through ReadPBFakeRandomInfo, one fresh instance per
    /// element.
    /// </summary>
    protected static object ReadPBFakeRandomInfos(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    data.PBFakeRandomInfos created = new data.PBFakeRandomInfos();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<data.PBFakeRandomInfo> infos = ((data.PBFakeRandomInfos) obj).infos;
                if (infos == null)
                {
                    infos = new List<data.PBFakeRandomInfo>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    data.PBFakeRandomInfo info = (data.PBFakeRandomInfo) ReadPBFakeRandomInfo(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    infos.Add(info);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (obj == null)
            {
                data.PBFakeRandomInfos created = new data.PBFakeRandomInfos();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            data.PBFakeRandomInfos created = new data.PBFakeRandomInfos();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes nine fields: seven unsigned varints (1, 2, 5 to 9) and two strings (3, 4). Fields 1
    /// to 5 use the same numbers and wire types as in WritePBFighterAllInfo, so those fields encode
    /// identically in both.
    /// </summary>
    protected static void WritePBFighter(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBFighter))
        {
            ThrowUnexpectedSubtype(typeof(data.PBFighter), obj.GetType());
        }
        data.PBFighter message = obj as data.PBFighter;
        uint templateId = message.template_id;
        if (templateId != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(templateId, writer);
        }
        uint pos = message.pos;
        if (pos != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(pos, writer);
        }
        // Both null and empty strings are skipped, so on the wire an empty nick reads back the
        // same as an absent one.
        string nick = message.nick;
        if (nick != null)
        {
            if (!nick.Equals(""))
            {
                // Strings use the length-delimited wire type; the header for field 3 is (3 << 3) |
                // 2 = 0x1A.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(nick, writer);
            }
        }
        string icon = message.icon;
        if (icon != null)
        {
            if (!icon.Equals(""))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(icon, writer);
            }
        }
        uint level = message.level;
        if (level != 0u)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(level, writer);
        }
        // hp and max_hp are written independently as fields 6 and 8, and no relation between them
        // is checked here.
        uint hp = message.hp;
        if (hp != 0u)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(hp, writer);
        }
        uint vipLevel = message.vip_level;
        if (vipLevel != 0u)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(vipLevel, writer);
        }
        uint maxHp = message.max_hp;
        if (maxHp != 0u)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(maxHp, writer);
        }
        uint star = message.star;
        if (star != 0u)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(star, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads the nine PBFighter fields by number; strings go through ReadString and all numeric
    /// fields through ReadUInt32.
    /// </summary>
    protected static object ReadPBFighter(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    data.PBFighter created = new data.PBFighter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBFighter) obj).template_id = reader.ReadUInt32();
                continue;
            }
            if (field == 2)
            {
                if (obj == null)
                {
                    data.PBFighter created = new data.PBFighter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBFighter) obj).pos = reader.ReadUInt32();
                continue;
            }
            if (field == 3)
            {
                if (obj == null)
                {
                    data.PBFighter created = new data.PBFighter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The string is assigned only when ReadString returns non-null; otherwise the
                // instance keeps whatever nick it already had.
                string nick = reader.ReadString();
                if (nick != null)
                {
                    ((data.PBFighter) obj).nick = nick;
                }
                continue;
            }
            if (field == 4)
            {
                if (obj == null)
                {
                    data.PBFighter created = new data.PBFighter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Same null guard as nick, applied to icon under field 4.
                string icon = reader.ReadString();
                if (icon != null)
                {
                    ((data.PBFighter) obj).icon = icon;
                }
                continue;
            }
            if (field == 5)
            {
                if (obj == null)
                {
                    data.PBFighter created = new data.PBFighter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBFighter) obj).level = reader.ReadUInt32();
                continue;
            }
            if (field == 6)
            {
                if (obj == null)
                {
                    data.PBFighter created = new data.PBFighter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBFighter) obj).hp = reader.ReadUInt32();
                continue;
            }
            if (field == 7)
            {
                if (obj == null)
                {
                    data.PBFighter created = new data.PBFighter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBFighter) obj).vip_level = reader.ReadUInt32();
                continue;
            }
            if (field == 8)
            {
                if (obj == null)
                {
                    data.PBFighter created = new data.PBFighter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBFighter) obj).max_hp = reader.ReadUInt32();
                continue;
            }
            // Field 9 is the highest number handled; any larger or unlisted number falls through
            // to extension data.
            if (field == 9)
            {
                if (obj == null)
                {
                    data.PBFighter created = new data.PBFighter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((data.PBFighter) obj).star = reader.ReadUInt32();
                continue;
            }
            if (obj == null)
            {
                data.PBFighter created = new data.PBFighter();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            data.PBFighter created = new data.PBFighter();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes the five fields it shares with PBFighter, then props as repeated nested field 6,
    /// states as repeated nested field 7, and valid_karmas as repeated varint field 8.
    /// </summary>
    protected static void WritePBFighterAllInfo(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBFighterAllInfo))
        {
            ThrowUnexpectedSubtype(typeof(data.PBFighterAllInfo), obj.GetType());
        }
        data.PBFighterAllInfo message = obj as data.PBFighterAllInfo;
        uint templateId = message.template_id;
        if (templateId != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(templateId, writer);
        }
        uint pos = message.pos;
        if (pos != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(pos, writer);
        }
        string nick = message.nick;
        if (nick != null)
        {
            if (!nick.Equals(""))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(nick, writer);
            }
        }
        string icon = message.icon;
        if (icon != null)
        {
            if (!icon.Equals(""))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(icon, writer);
            }
        }
        uint level = message.level;
        if (level != 0u)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(level, writer);
        }
        // Each prop is nested through WritePBFighterProp with its own field 6 header and
        // StartSubItem/EndSubItem pair; the single token variable is reused across props and
        // states.
        List<data.PBFighterProp> props = message.props;
        SubItemToken token;
        if (props != null)
        {
            foreach (data.PBFighterProp prop in props)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                token = ProtoWriter.StartSubItem(prop, writer);
                WritePBFighterProp(prop, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // States follow props so that field numbers keep ascending; each is nested through
        // WritePBStates under field 7.
        List<data.PBStates> states = message.states;
        if (states != null)
        {
            foreach (data.PBStates state in states)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                token = ProtoWriter.StartSubItem(state, writer);
                WritePBStates(state, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // The numbers are written unpacked, with one header per value and zeros included, since no
        // zero check is made here. For example [3, 0, 7] becomes 0x40 0x03 0x40 0x00 0x40 0x07,
        // where 0x40 is (8 << 3) | 0.
        List<uint> validKarmas = message.valid_karmas;
        if (validKarmas != null)
        {
            foreach (uint karma in validKarmas)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(karma, writer);
            }
        }
        // Extension data is appended last, after all known fields including the repeated ones.
        ProtoWriter.AppendExtensionData(message, writer);
    }

}
