/*
 * Reads and writes a run of protocol message types for a protobuf-net type model, mostly as
 * Write/Read pairs per message. Each writer first confirms the object is exactly the expected
 * type. It then emits every non-default field in ascending field-number order and hands nested
 * data.PBUniqueId or data.PBLootReward values to their own writers inside length-prefixed
 * sub-items. It finishes by replaying any stored extension data. Each reader loops over field
 * headers until the reader reports zero, creates and registers the instance lazily, fills the
 * fields it knows, and passes every other field to AppendExtensionData, so undeclared fields
 * survive a read-then-write cycle.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
public sealed partial class EmpriseSerializer: TypeModel
{
    /// <summary>
    /// Decodes a message with no known fields, so every field header read here leads to
    /// AppendExtensionData and all of the content ends up as extension data. When obj arrives
    /// non-null, the data is merged into that existing instance instead of a new one.
    /// </summary>
    protected static object ReadCGUnuseScapegoatBabyReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader yields zero once the current message or sub-item is exhausted, and that
        // is the only exit from this loop.
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            // The instance is built only when the first field arrives, so a caller-supplied obj is
            // reused. NoteObject registers the new object with the reader before any data is put
            // on it.
            if(((obj == null)))
            {
                obj = new protocol.CGUnuseScapegoatBabyReq();
                ProtoReader.NoteObject(obj, source);
            }
            // The header is already consumed at this point; AppendExtensionData reads the field's
            // payload and keeps it on the instance so a later write can emit it again.
            source.AppendExtensionData((IExtensible) obj);
        }
        // Empty input still produces an instance: with zero fields the loop body never ran, so a
        // default object is created and registered here.
        if(((obj == null)))
        {
            obj = new protocol.CGUnuseScapegoatBabyReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Encodes at most one known field, the id sub-message at field 1, and then any extension data.
    /// </summary>
    protected static void WriteCGUpgradeEquipReq(object obj, ProtoWriter dest)
    {
        // The comparison is on exact runtime types, so even a subclass of the message type is
        // rejected through ThrowUnexpectedSubtype rather than written with this layout.
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGUpgradeEquipReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUpgradeEquipReq), obj.GetType());
        }
        // After the exact-type check, this cast yields the same object with its declared type.
        protocol.CGUpgradeEquipReq body = obj as protocol.CGUpgradeEquipReq;
        data.PBUniqueId id = body.id;
        // A null id writes nothing at all, so no field 1 appears on the wire and a reader leaves
        // its id as it was.
        if(((id == null)))
        {
        }
        else
        {
            // WireType.String marks a length-delimited field; for field 1 the tag byte is (1 << 3)
            // | 2 = 10.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken subItemToken;
            // StartSubItem and EndSubItem bracket the nested write so the PBUniqueId bytes get a
            // length prefix; the two calls must stay paired around WritePBUniqueId or the outer
            // message framing breaks.
            subItemToken = ProtoWriter.StartSubItem(id, dest);
            WritePBUniqueId(id, dest);
            ProtoWriter.EndSubItem(subItemToken, dest);
        }
        // Extension data is written after the known fields, so fields captured at read time that
        // this type does not declare are sent out again.
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    /// <summary>
    /// Decodes field 1 as a nested PBUniqueId and keeps every other field number as extension data.
    /// </summary>
    protected static object ReadCGUpgradeEquipReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            if(((fieldNumber != 1)))
            {
            }
            else
            {
                SubItemToken subItemToken;
                if(((obj == null)))
                {
                    obj = new protocol.CGUpgradeEquipReq();
                    ProtoReader.NoteObject(obj, source);
                }
                object target = obj;
                // The id already on the instance is passed to ReadPBUniqueId, so if field 1 occurs
                // twice the second occurrence is read against the value left by the first.
                data.PBUniqueId oldId = ((protocol.CGUpgradeEquipReq) obj).id;
                // StartSubItem consumes the length prefix and limits the nested read to that many
                // bytes; EndSubItem must follow to return to the enclosing message.
                subItemToken = ProtoReader.StartSubItem(source);
                data.PBUniqueId newId = ((data.PBUniqueId)ReadPBUniqueId(oldId, source));
                ProtoReader.EndSubItem(subItemToken, source);
                // Only a non-null result replaces the stored id; a null result leaves the previous
                // value untouched.
                if(((newId != null)))
                {
                    ((protocol.CGUpgradeEquipReq) target).id = newId;
                }
                // Jumps back to the header loop, bypassing the fallback below that would otherwise
                // treat this already handled field as unknown.
                continue;
            }
            if(((obj == null)))
            {
                obj = new protocol.CGUpgradeEquipReq();
                ProtoReader.NoteObject(obj, source);
            }
            // Any other field, for example a field 5 in the input, is stored as extension data
            // rather than dropped, and the writer emits it again after field 1.
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGUpgradeEquipReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes the id at field 1 and then each entry of swallow_formbook as its own field 2
    /// sub-message, so a list of three ids yields three separate length-prefixed field 2 entries,
    /// in list order.
    /// </summary>
    protected static void WriteCGUpgradeFormBookReq(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGUpgradeFormBookReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUpgradeFormBookReq), obj.GetType());
        }
        protocol.CGUpgradeFormBookReq body = obj as protocol.CGUpgradeFormBookReq;
        data.PBUniqueId id = body.id;
        // One token variable serves the single id and every list entry, because each sub-item is
        // closed before the next is opened.
        SubItemToken subItemToken;
        if(((id == null)))
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            subItemToken = ProtoWriter.StartSubItem(id, dest);
            WritePBUniqueId(id, dest);
            ProtoWriter.EndSubItem(subItemToken, dest);
        }
        List<data.PBUniqueId> swallow_formbook = body.swallow_formbook;
        // A null list writes nothing, and so does an empty one because the loop body never runs.
        if(((swallow_formbook == null)))
        {
        }
        else
        {
            List<data.PBUniqueId> items = swallow_formbook;
			foreach(data.PBUniqueId next in items)
			{
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                subItemToken = ProtoWriter.StartSubItem(next, dest);
                WritePBUniqueId(next, dest);
                ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    /// <summary>
    /// Decodes field 1 as a single PBUniqueId, field 2 as repeated PBUniqueId entries, and anything
    /// else as extension data.
    /// </summary>
    protected static object ReadCGUpgradeFormBookReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            SubItemToken subItemToken;
            if(((fieldNumber != 1)))
            {
            }
            else
            {
                if(((obj == null)))
                {
                    obj = new protocol.CGUpgradeFormBookReq();
                    ProtoReader.NoteObject(obj, source);
                }
                object target = obj;
                data.PBUniqueId oldId = ((protocol.CGUpgradeFormBookReq) obj).id;
                subItemToken = ProtoReader.StartSubItem(source);
                data.PBUniqueId newId = ((data.PBUniqueId)ReadPBUniqueId(oldId, source));
                ProtoReader.EndSubItem(subItemToken, source);
                if(((newId != null)))
                {
                    ((protocol.CGUpgradeFormBookReq) target).id = newId;
                }
                continue;
            }
            if(((fieldNumber != 2)))
            {
            }
            else
            {
                // Field 2 may arrive before field 1, so the instance is created by whichever known
                // field comes first.
                if(((obj == null)))
                {
                    obj = new protocol.CGUpgradeFormBookReq();
                    ProtoReader.NoteObject(obj, source);
                }
                // Starts from the list already on the instance, or a fresh list when that is null.
                List<data.PBUniqueId> list = ((protocol.CGUpgradeFormBookReq) obj).swallow_formbook;
                if(((list == null)))
                {
                    list = new List<data.PBUniqueId>();
                }
                // Captures the current field number so the loop below keeps consuming consecutive
                // entries of that same field.
                int fieldNum = source.FieldNumber;
                // A do/while is needed because the outer loop already read the first entry's
                // header. TryReadFieldHeader then consumes the next header only when it matches
                // fieldNum, so a sequence 2, 2, 2, 1 reads three items here and leaves field 1 for
                // the outer loop.
                do
                {
                    List<data.PBUniqueId> items = list;
                    subItemToken = ProtoReader.StartSubItem(source);
                    // Each entry is read with null as its starting value, so every element is a
                    // fresh object rather than a merge into an earlier one.
                    data.PBUniqueId item = ((data.PBUniqueId)ReadPBUniqueId(null, source));
                    ProtoReader.EndSubItem(subItemToken, source);
                    items.Add(item);
                }
                while(source.TryReadFieldHeader(fieldNum));
                continue;
            }
            if(((obj == null)))
            {
                obj = new protocol.CGUpgradeFormBookReq();
                ProtoReader.NoteObject(obj, source);
            }
            // Only field numbers other than 1 and 2 reach this point.
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGUpgradeFormBookReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Same layout as the form book writer: id at field 1 and one field 2 sub-message per entry of
    /// swallow_skills, skipped entirely when the list is null.
    /// </summary>
    protected static void WriteCGUpgradeSkillReq(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGUpgradeSkillReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUpgradeSkillReq), obj.GetType());
        }
        protocol.CGUpgradeSkillReq body = obj as protocol.CGUpgradeSkillReq;
        data.PBUniqueId id = body.id;
        SubItemToken subItemToken;
        if(((id == null)))
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            subItemToken = ProtoWriter.StartSubItem(id, dest);
            WritePBUniqueId(id, dest);
            ProtoWriter.EndSubItem(subItemToken, dest);
        }
        List<data.PBUniqueId> swallow_skills = body.swallow_skills;
        if(((swallow_skills == null)))
        {
        }
        else
        {
            List<data.PBUniqueId> items = swallow_skills;
			foreach(data.PBUniqueId next in items)
			{
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                subItemToken = ProtoWriter.StartSubItem(next, dest);
                WritePBUniqueId(next, dest);
                ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    /// <summary>
    /// Mirrors the form book reader, with swallow_skills as the repeated field 2.
    /// </summary>
    protected static object ReadCGUpgradeSkillReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            SubItemToken subItemToken;
            if(((fieldNumber != 1)))
            {
            }
            else
            {
                if(((obj == null)))
                {
                    obj = new protocol.CGUpgradeSkillReq();
                    ProtoReader.NoteObject(obj, source);
                }
                object target = obj;
                data.PBUniqueId oldId = ((protocol.CGUpgradeSkillReq) obj).id;
                subItemToken = ProtoReader.StartSubItem(source);
                data.PBUniqueId newId = ((data.PBUniqueId)ReadPBUniqueId(oldId, source));
                ProtoReader.EndSubItem(subItemToken, source);
                if(((newId != null)))
                {
                    ((protocol.CGUpgradeSkillReq) target).id = newId;
                }
                continue;
            }
            if(((fieldNumber != 2)))
            {
            }
            else
            {
                if(((obj == null)))
                {
                    obj = new protocol.CGUpgradeSkillReq();
                    ProtoReader.NoteObject(obj, source);
                }
                List<data.PBUniqueId> list = ((protocol.CGUpgradeSkillReq) obj).swallow_skills;
                if(((list == null)))
                {
                    list = new List<data.PBUniqueId>();
                }
                // Consecutive field 2 headers are drained inside this run before control returns
                // to the outer header loop.
                int fieldNum = source.FieldNumber;
                do
                {
                    List<data.PBUniqueId> items = list;
                    subItemToken = ProtoReader.StartSubItem(source);
                    data.PBUniqueId item = ((data.PBUniqueId)ReadPBUniqueId(null, source));
                    ProtoReader.EndSubItem(subItemToken, source);
                    items.Add(item);
                }
                while(source.TryReadFieldHeader(fieldNum));
                continue;
            }
            if(((obj == null)))
            {
                obj = new protocol.CGUpgradeSkillReq();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGUpgradeSkillReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// The message declares no fields, so the output is only whatever extension data the instance
    /// carries; an instance with none produces zero bytes.
    /// </summary>
    protected static void WriteCGUpQualityReq(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGUpQualityReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUpQualityReq), obj.GetType());
        }
        protocol.CGUpQualityReq body = obj as protocol.CGUpQualityReq;
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    /// <summary>
    /// Like the other field-less readers here, every incoming field is kept as extension data on
    /// the instance.
    /// </summary>
    protected static object ReadCGUpQualityReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            if(((obj == null)))
            {
                obj = new protocol.CGUpQualityReq();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGUpQualityReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes two unsigned varints and treats zero as the default to leave out. With template_id 0
    /// and num 3, only field 2 is written: the tag byte (2 &lt;&lt; 3) | 0 = 16, then the byte 3.
    /// </summary>
    protected static void WriteCGUseItemReq(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGUseItemReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUseItemReq), obj.GetType());
        }
        protocol.CGUseItemReq body = obj as protocol.CGUseItemReq;
        uint template_id = body.template_id;
        if(((template_id == 0u)))
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(template_id, dest);
        }
        uint num = body.num;
        if(((num == 0u)))
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    /// <summary>
    /// Each varint is assigned as it arrives, so when a field number repeats the last value read
    /// wins. A field absent from the input leaves that property as it already stood on the
    /// instance.
    /// </summary>
    protected static object ReadCGUseItemReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            if(((fieldNumber != 1)))
            {
            }
            else
            {
                if(((obj == null)))
                {
                    obj = new protocol.CGUseItemReq();
                    ProtoReader.NoteObject(obj, source);
                }
                ((protocol.CGUseItemReq) obj).template_id = source.ReadUInt32();
                continue;
            }
            if(((fieldNumber != 2)))
            {
            }
            else
            {
                if(((obj == null)))
                {
                    obj = new protocol.CGUseItemReq();
                    ProtoReader.NoteObject(obj, source);
                }
                ((protocol.CGUseItemReq) obj).num = source.ReadUInt32();
                continue;
            }
            if(((obj == null)))
            {
                obj = new protocol.CGUseItemReq();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGUseItemReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Field-less message: only stored extension data is emitted.
    /// </summary>
    protected static void WriteCGUseScapegoatBabyReq(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGUseScapegoatBabyReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUseScapegoatBabyReq), obj.GetType());
        }
        protocol.CGUseScapegoatBabyReq body = obj as protocol.CGUseScapegoatBabyReq;
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    /// <summary>
    /// Every field read here is treated as unknown and appended as extension data.
    /// </summary>
    protected static object ReadCGUseScapegoatBabyReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            if(((obj == null)))
            {
                obj = new protocol.CGUseScapegoatBabyReq();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGUseScapegoatBabyReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Same shape as the item-use writer: warrior at field 1 and recipe at field 2, each omitted
    /// when zero.
    /// </summary>
    protected static void WriteCGWarriorDevelopReq(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWarriorDevelopReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGWarriorDevelopReq), obj.GetType());
        }
        protocol.CGWarriorDevelopReq body = obj as protocol.CGWarriorDevelopReq;
        uint warrior = body.warrior;
        if(((warrior == 0u)))
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(warrior, dest);
        }
        uint recipe = body.recipe;
        if(((recipe == 0u)))
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(recipe, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    /// <summary>
    /// Because the writer omits zeros, a value of 0 normally arrives as an absent field, which
    /// leaves the property as it stands on the instance.
    /// </summary>
    protected static object ReadCGWarriorDevelopReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            if(((fieldNumber != 1)))
            {
            }
            else
            {
                if(((obj == null)))
                {
                    obj = new protocol.CGWarriorDevelopReq();
                    ProtoReader.NoteObject(obj, source);
                }
                ((protocol.CGWarriorDevelopReq) obj).warrior = source.ReadUInt32();
                continue;
            }
            if(((fieldNumber != 2)))
            {
            }
            else
            {
                if(((obj == null)))
                {
                    obj = new protocol.CGWarriorDevelopReq();
                    ProtoReader.NoteObject(obj, source);
                }
                ((protocol.CGWarriorDevelopReq) obj).recipe = source.ReadUInt32();
                continue;
            }
            if(((obj == null)))
            {
                obj = new protocol.CGWarriorDevelopReq();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGWarriorDevelopReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Three optional varints at fields 1 to 3, each omitted when zero. For example, template_id 5,
    /// transmission_type 0 and src_warrior 2 encode as tag 8 then 5, followed by tag 24 then 2,
    /// with field 2 absent.
    /// </summary>
    protected static void WriteCGWarriorEngulfReq(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWarriorEngulfReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGWarriorEngulfReq), obj.GetType());
        }
        protocol.CGWarriorEngulfReq body = obj as protocol.CGWarriorEngulfReq;
        uint template_id = body.template_id;
        if(((template_id == 0u)))
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(template_id, dest);
        }
        uint transmission_type = body.transmission_type;
        if(((transmission_type == 0u)))
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(transmission_type, dest);
        }
        uint src_warrior = body.src_warrior;
        if(((src_warrior == 0u)))
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(src_warrior, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    /// <summary>
    /// One branch per known field number; each continue returns to the header loop, and only
    /// unmatched numbers reach the extension-data fallback at the end.
    /// </summary>
    protected static object ReadCGWarriorEngulfReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            if(((fieldNumber != 1)))
            {
            }
            else
            {
                if(((obj == null)))
                {
                    obj = new protocol.CGWarriorEngulfReq();
                    ProtoReader.NoteObject(obj, source);
                }
                ((protocol.CGWarriorEngulfReq) obj).template_id = source.ReadUInt32();
                continue;
            }
            if(((fieldNumber != 2)))
            {
            }
            else
            {
                if(((obj == null)))
                {
                    obj = new protocol.CGWarriorEngulfReq();
                    ProtoReader.NoteObject(obj, source);
                }
                ((protocol.CGWarriorEngulfReq) obj).transmission_type = source.ReadUInt32();
                continue;
            }
            if(((fieldNumber != 3)))
            {
            }
            else
            {
                if(((obj == null)))
                {
                    obj = new protocol.CGWarriorEngulfReq();
                    ProtoReader.NoteObject(obj, source);
                }
                ((protocol.CGWarriorEngulfReq) obj).src_warrior = source.ReadUInt32();
                continue;
            }
            if(((obj == null)))
            {
                obj = new protocol.CGWarriorEngulfReq();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGWarriorEngulfReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// No declared fields; the writer only replays extension data.
    /// </summary>
    protected static void WriteCGWorldBossAddAttackReq(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossAddAttackReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossAddAttackReq), obj.GetType());
        }
        protocol.CGWorldBossAddAttackReq body = obj as protocol.CGWorldBossAddAttackReq;
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    /// <summary>
    /// All fields read here become extension data, and an empty input still returns a registered
    /// default instance.
    /// </summary>
    protected static object ReadCGWorldBossAddAttackReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            if(((obj == null)))
            {
                obj = new protocol.CGWorldBossAddAttackReq();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGWorldBossAddAttackReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// False is the default and is not written; true emits tag byte 8 followed by the varint 1.
    /// </summary>
    protected static void WriteCGWorldBossAttackReq(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossAttackReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossAttackReq), obj.GetType());
        }
        protocol.CGWorldBossAttackReq body = obj as protocol.CGWorldBossAttackReq;
        bool is_auto = body.is_auto;
        if(((is_auto == false)))
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(is_auto, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    /// <summary>
    /// ReadBoolean decodes the field 1 varint, and when field 1 is absent is_auto stays as the
    /// instance had it.
    /// </summary>
    protected static object ReadCGWorldBossAttackReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            if(((fieldNumber != 1)))
            {
            }
            else
            {
                if(((obj == null)))
                {
                    obj = new protocol.CGWorldBossAttackReq();
                    ProtoReader.NoteObject(obj, source);
                }
                ((protocol.CGWorldBossAttackReq) obj).is_auto = source.ReadBoolean();
                continue;
            }
            if(((obj == null)))
            {
                obj = new protocol.CGWorldBossAttackReq();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGWorldBossAttackReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// The id here is a plain unsigned varint at field 1, unlike the PBUniqueId ids above, which
    /// are sub-messages; a zero id is omitted.
    /// </summary>
    protected static void WriteCGWorldBossAttackRolesReq(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossAttackRolesReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossAttackRolesReq), obj.GetType());
        }
        protocol.CGWorldBossAttackRolesReq body = obj as protocol.CGWorldBossAttackRolesReq;
        uint id = body.id;
        if(((id == 0u)))
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(id, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    /// <summary>
    /// Field 1 is read as an unsigned varint into id; other field numbers become extension data.
    /// </summary>
    protected static object ReadCGWorldBossAttackRolesReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            if(((fieldNumber != 1)))
            {
            }
            else
            {
                if(((obj == null)))
                {
                    obj = new protocol.CGWorldBossAttackRolesReq();
                    ProtoReader.NoteObject(obj, source);
                }
                ((protocol.CGWorldBossAttackRolesReq) obj).id = source.ReadUInt32();
                continue;
            }
            if(((obj == null)))
            {
                obj = new protocol.CGWorldBossAttackRolesReq();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGWorldBossAttackRolesReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Field-less request; only stored extension data is written.
    /// </summary>
    protected static void WriteCGWorldBossAttakInfosReq(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossAttakInfosReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossAttakInfosReq), obj.GetType());
        }
        protocol.CGWorldBossAttakInfosReq body = obj as protocol.CGWorldBossAttakInfosReq;
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    protected static object ReadCGWorldBossAttakInfosReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            if(((obj == null)))
            {
                obj = new protocol.CGWorldBossAttakInfosReq();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGWorldBossAttakInfosReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Field-less request; only stored extension data is written.
    /// </summary>
    protected static void WriteCGWorldBossInfosReq(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossInfosReq)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossInfosReq), obj.GetType());
        }
        protocol.CGWorldBossInfosReq body = obj as protocol.CGWorldBossInfosReq;
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
    /// <summary>
    /// Every field in the input is kept as extension data, and empty input yields a default
    /// registered instance.
    /// </summary>
    protected static object ReadCGWorldBossInfosReq(object obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            if(((obj == null)))
            {
                obj = new protocol.CGWorldBossInfosReq();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((IExtensible) obj);
        }
        if(((obj == null)))
        {
            obj = new protocol.CGWorldBossInfosReq();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes boss_id as a varint at field 1 when nonzero, then loot_reward as a length-delimited
    /// sub-message at field 2 when non-null, then extension data.
    /// </summary>
    protected static void WriteCGWorldBossLastHurtNtf(object obj, ProtoWriter dest)
    {
        if(((object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossLastHurtNtf)))))
        {
        }
        else
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossLastHurtNtf), obj.GetType());
        }
        protocol.CGWorldBossLastHurtNtf body = obj as protocol.CGWorldBossLastHurtNtf;
        uint boss_id = body.boss_id;
        if(((boss_id == 0u)))
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(boss_id, dest);
        }
        data.PBLootReward loot_reward = body.loot_reward;
        if(((loot_reward == null)))
        {
        }
        else
        {
            // The tag byte for a length-delimited field 2 is (2 << 3) | 2 = 18. The PBLootReward
            // bytes follow behind the length prefix managed by the StartSubItem/EndSubItem pair.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken subItemToken;
            subItemToken = ProtoWriter.StartSubItem(loot_reward, dest);
            WritePBLootReward(loot_reward, dest);
            ProtoWriter.EndSubItem(subItemToken, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible) body, dest);
    }
}
