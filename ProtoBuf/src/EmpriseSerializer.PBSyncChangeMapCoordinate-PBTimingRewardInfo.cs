public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Writes a PBSyncChangeMapCoordinate as up to five uint varint fields, numbered 1 to 5 in
    /// declaration order, and then any unknown fields the object still holds. A field whose value
    /// is 0 is left off the wire entirely. An all-zero object therefore serializes to nothing
    /// except its extension data.
    /// </summary>
    protected static void WritePBSyncChangeMapCoordinate(object obj, ProtoBuf.ProtoWriter dest)
    {
        // The check compares the exact runtime type, so a subclass is rejected just like an
        // unrelated type. obj must be non-null, because GetType is called on it before anything
        // else.
        if (obj.GetType() != typeof(global::data.PBSyncChangeMapCoordinate))
            ThrowUnexpectedSubtype(typeof(global::data.PBSyncChangeMapCoordinate), obj.GetType());
        // Once the exact-type check has passed, this as-cast succeeds, so instance is non-null for
        // every field read below.
        global::data.PBSyncChangeMapCoordinate instance = obj as global::data.PBSyncChangeMapCoordinate;
        uint instance_role_id = instance.role_id;
        // Zero is the default and is not written. A reader that sees no field 1 keeps whatever
        // role_id its target already has, which is 0 for a freshly created object.
        if(instance_role_id != default(uint))
        {
            // Field 1 with the varint wire type encodes as the single header byte 0x08, that is (1
            // << 3) | 0. WriteUInt32 then emits the value in 7-bit groups, so role_id = 5 becomes
            // the byte 0x05.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_role_id,dest);
        }
        uint instance_map_id = instance.map_id;
        if(instance_map_id != default(uint))
        {
            // Header byte for field 2 is 0x10. A map_id below 128 takes one value byte, and larger
            // ids take more.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_map_id,dest);
        }
        uint instance_x = instance.x;
        if(instance_x != default(uint))
        {
            // Header byte for field 3 is 0x18. Example: x = 300 is above 127, so it needs two
            // varint bytes, 0xAC 0x02 (low seven bits 44 with the continuation bit set, then 2).
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_x,dest);
        }
        uint instance_y = instance.y;
        if(instance_y != default(uint))
        {
            // Field 4 follows the same zero-skipping rule, so a y of 0 cannot be told apart from
            // an absent y when the data is read back.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_y,dest);
        }
        uint instance_gm_pro = instance.gm_pro;
        if(instance_gm_pro != default(uint))
        {
            // gm_pro is field 5, header byte 0x28. It is written last among the known fields,
            // although readers accept fields in any order.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_gm_pro,dest);
        }
        // Re-emits fields that an earlier read captured because no case knew their number. Unknown
        // data thus survives a read-then-write round trip, placed after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads header after header until ReadFieldHeader returns 0, which marks the end of the
    /// current message or sub-message. obj may be an existing instance to merge into, or null. In
    /// the null case an instance is created on the first field seen, or after the loop if the
    /// message was empty, so the result is never null. A field number that appears twice overwrites
    /// the earlier value, so the last occurrence wins.
    /// </summary>
    protected static object ReadPBSyncChangeMapCoordinate(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // The header is assigned inside the loop condition. Every case ends in continue, which
        // comes back here for the next header.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    // Each case repeats this creation because any field may be the first one in
                    // the stream. NoteObject registers the new instance with the reader straight
                    // after construction, before its fields are filled.
                    if(obj == null)
                    {
                        obj = new global::data.PBSyncChangeMapCoordinate();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBSyncChangeMapCoordinate).role_id = source.ReadUInt32();
                    continue;
                }
                // Field 2 only sets map_id. Fields not present in the stream keep their current
                // values on a merged object.
                case 2:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBSyncChangeMapCoordinate();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBSyncChangeMapCoordinate).map_id = source.ReadUInt32();
                    continue;
                }
                // Reading x = 300 consumes the two bytes 0xAC 0x02 and stores 300.
                case 3:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBSyncChangeMapCoordinate();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBSyncChangeMapCoordinate).x = source.ReadUInt32();
                    continue;
                }
                case 4:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBSyncChangeMapCoordinate();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBSyncChangeMapCoordinate).y = source.ReadUInt32();
                    continue;
                }
                case 5:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBSyncChangeMapCoordinate();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBSyncChangeMapCoordinate).gm_pro = source.ReadUInt32();
                    continue;
                }
                // A field number with no case is not dropped. It is stored in the object's
                // extension data, which the matching writer emits again through
                // AppendExtensionData.
                default:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBSyncChangeMapCoordinate();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData((global::data.PBSyncChangeMapCoordinate)obj);
                    continue;
                }
            }
        // Reached only when no field was read, for example for a zero-length message. A default
        // instance is created and registered here so callers never receive null.
        if (obj == null)
        {
            obj = new global::data.PBSyncChangeMapCoordinate();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a PBSyncDeleteFromMap: role_id as field 1 and map_id as field 2, both varints and
    /// both skipped when 0, followed by extension data. Example: role_id = 7 with map_id = 0
    /// produces only the bytes 0x08 0x07.
    /// </summary>
    protected static void WritePBSyncDeleteFromMap(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBSyncDeleteFromMap))
            ThrowUnexpectedSubtype(typeof(global::data.PBSyncDeleteFromMap), obj.GetType());
        global::data.PBSyncDeleteFromMap instance = obj as global::data.PBSyncDeleteFromMap;
        uint instance_role_id = instance.role_id;
        if(instance_role_id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_role_id,dest);
        }
        uint instance_map_id = instance.map_id;
        if(instance_map_id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_map_id,dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Mirror of WritePBSyncDeleteFromMap. Field 1 goes to role_id, field 2 goes to map_id, and
    /// anything else is kept as extension data. The object is created lazily, so the method returns
    /// an instance even for empty input.
    /// </summary>
    protected static object ReadPBSyncDeleteFromMap(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                // A role_id that is absent from the input stays at the target's current value
                // instead of being reset to 0.
                case 1:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBSyncDeleteFromMap();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBSyncDeleteFromMap).role_id = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBSyncDeleteFromMap();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBSyncDeleteFromMap).map_id = source.ReadUInt32();
                    continue;
                }
                // Unknown fields are stored on the object rather than skipped, so they round-trip.
                default:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBSyncDeleteFromMap();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData((global::data.PBSyncDeleteFromMap)obj);
                    continue;
                }
            }
        if (obj == null)
        {
            obj = new global::data.PBSyncDeleteFromMap();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a PBTask, whose only known field is a nested PBQuestTask under field 1. Nested
    /// messages use the length-delimited wire type, so the header byte is 0x0A, that is (1 &lt;&lt;
    /// 3) | 2. A null quest_task writes nothing for field 1.
    /// </summary>
    protected static void WritePBTask(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBTask))
            ThrowUnexpectedSubtype(typeof(global::data.PBTask), obj.GetType());
        global::data.PBTask instance = obj as global::data.PBTask;
        global::data.PBQuestTask instance_quest_task = instance.quest_task;
        if(instance_quest_task != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested body so that its byte length can
            // precede it on the wire. The token from StartSubItem must go to the matching
            // EndSubItem, and WritePBQuestTask must run between the two calls.
            ProtoBuf.SubItemToken st1 = ProtoBuf.ProtoWriter.StartSubItem(instance_quest_task, dest);
            WritePBQuestTask(instance_quest_task, dest);
            ProtoBuf.ProtoWriter.EndSubItem(st1, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PBTask. Field 1 is decoded as a length-delimited PBQuestTask, unknown fields become
    /// extension data, and a non-null PBTask is returned even when the input is empty.
    /// </summary>
    protected static object ReadPBTask(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTask();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // o1 keeps a reference to the outer PBTask so the nested result can be stored
                    // on it after the sub-item has been closed.
                    object o1 = obj;
                    // The current quest_task, if any, is handed to ReadPBQuestTask so that the
                    // nested fields merge into it. If a second field 1 appears, it updates the
                    // same nested object instead of replacing it.
                    global::data.PBQuestTask f1 = (obj as global::data.PBTask).quest_task;
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. This makes ReadPBQuestTask's own loop stop at the end of the
                        // nested message instead of running on into the outer one. EndSubItem
                        // checks the boundary and restores the outer limit.
                        ProtoBuf.SubItemToken st1 = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::data.PBQuestTask q1 = (global::data.PBQuestTask) ReadPBQuestTask(f1, source); 
                        ProtoBuf.ProtoReader.EndSubItem(st1, source);
                        // The field is assigned only when the nested reader produced an object.
                        // Otherwise the existing quest_task is left as it was.
                        if(q1 != null)
                            (o1 as global::data.PBTask).quest_task = q1;
                    }
                    continue;
                }
                default:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTask();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData((global::data.PBTask)obj);
                    continue;
                }
            }
        if (obj == null)
        {
            obj = new global::data.PBTask();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a PBTemplateItem: template_id as field 1 and num as field 2, each a varint skipped
    /// when 0, then extension data. Example: template_id = 1001 and num = 3 gives 0x08 0xE9 0x07
    /// 0x10 0x03.
    /// </summary>
    protected static void WritePBTemplateItem(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBTemplateItem))
            ThrowUnexpectedSubtype(typeof(global::data.PBTemplateItem), obj.GetType());
        global::data.PBTemplateItem instance = obj as global::data.PBTemplateItem;
        uint instance_template_id = instance.template_id;
        if(instance_template_id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_template_id,dest);
        }
        uint instance_num = instance.num;
        if(instance_num != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_num,dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PBTemplateItem by mapping field 1 to template_id and field 2 to num. Other fields
    /// are kept as extension data, and an instance is always returned.
    /// </summary>
    protected static object ReadPBTemplateItem(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTemplateItem();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBTemplateItem).template_id = source.ReadUInt32();
                    continue;
                }
                // A num of 0 is never written by WritePBTemplateItem, so on read it arrives only
                // as an absent field.
                case 2:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTemplateItem();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBTemplateItem).num = source.ReadUInt32();
                    continue;
                }
                default:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTemplateItem();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData((global::data.PBTemplateItem)obj);
                    continue;
                }
            }
        if (obj == null)
        {
            obj = new global::data.PBTemplateItem();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a PBTemplateItemLootAward with the same layout as PBTemplateItem: template_id as
    /// field 1 and num as field 2, both zero-skipped varints. Because both readers map these field
    /// numbers the same way, either type's reader accepts bytes written for the other.
    /// </summary>
    protected static void WritePBTemplateItemLootAward(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBTemplateItemLootAward))
            ThrowUnexpectedSubtype(typeof(global::data.PBTemplateItemLootAward), obj.GetType());
        global::data.PBTemplateItemLootAward instance = obj as global::data.PBTemplateItemLootAward;
        uint instance_template_id = instance.template_id;
        if(instance_template_id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_template_id,dest);
        }
        uint instance_num = instance.num;
        if(instance_num != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_num,dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PBTemplateItemLootAward. Each known field overwrites its member, other fields go to
    /// extension data, and an empty input yields a default instance.
    /// </summary>
    protected static object ReadPBTemplateItemLootAward(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTemplateItemLootAward();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBTemplateItemLootAward).template_id = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTemplateItemLootAward();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBTemplateItemLootAward).num = source.ReadUInt32();
                    continue;
                }
                default:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTemplateItemLootAward();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData((global::data.PBTemplateItemLootAward)obj);
                    continue;
                }
            }
        if (obj == null)
        {
            obj = new global::data.PBTemplateItemLootAward();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a PBThirtyDayRoleDB: have_get_num, today_get_flag and refresh_time as varint fields
    /// 1, 2 and 3, each omitted when 0, then extension data. A refresh_time above 2^28 - 1 takes
    /// the full five varint bytes.
    /// </summary>
    protected static void WritePBThirtyDayRoleDB(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBThirtyDayRoleDB))
            ThrowUnexpectedSubtype(typeof(global::data.PBThirtyDayRoleDB), obj.GetType());
        global::data.PBThirtyDayRoleDB instance = obj as global::data.PBThirtyDayRoleDB;
        uint instance_have_get_num = instance.have_get_num;
        if(instance_have_get_num != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_have_get_num,dest);
        }
        uint instance_today_get_flag = instance.today_get_flag;
        if(instance_today_get_flag != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_today_get_flag,dest);
        }
        uint instance_refresh_time = instance.refresh_time;
        if(instance_refresh_time != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_refresh_time,dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PBThirtyDayRoleDB field by field. When merging into an existing object, a counter
    /// absent from the input keeps its current value rather than dropping to 0.
    /// </summary>
    protected static object ReadPBThirtyDayRoleDB(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBThirtyDayRoleDB();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBThirtyDayRoleDB).have_get_num = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBThirtyDayRoleDB();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBThirtyDayRoleDB).today_get_flag = source.ReadUInt32();
                    continue;
                }
                // refresh_time is read as a plain uint, and no unit or range is checked here.
                case 3:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBThirtyDayRoleDB();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBThirtyDayRoleDB).refresh_time = source.ReadUInt32();
                    continue;
                }
                default:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBThirtyDayRoleDB();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData((global::data.PBThirtyDayRoleDB)obj);
                    continue;
                }
            }
        if (obj == null)
        {
            obj = new global::data.PBThirtyDayRoleDB();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes every element of cfg_units as its own field 1 entry, each with header byte 0x0A and
    /// its own length prefix, so the elements are not packed. List order is wire order. A null list
    /// and an empty list both produce no field 1 at all. Example: two units give 0x0A, length,
    /// body, 0x0A, length, body.
    /// </summary>
    protected static void WritePBThirtyDaySignInCfgDB(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBThirtyDaySignInCfgDB))
            ThrowUnexpectedSubtype(typeof(global::data.PBThirtyDaySignInCfgDB), obj.GetType());
        global::data.PBThirtyDaySignInCfgDB instance = obj as global::data.PBThirtyDaySignInCfgDB;
        {
            System.Collections.Generic.List<global::data.PBThirtyDaySignInCfgUnit> l1 = instance.cfg_units;
            if(l1 != null)
                foreach(global::data.PBThirtyDaySignInCfgUnit i1 in l1)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // A separate token is taken and closed for each element, so each unit's length
                    // prefix covers only that unit's bytes.
                    ProtoBuf.SubItemToken st1 = ProtoBuf.ProtoWriter.StartSubItem(i1, dest);
                    WritePBThirtyDaySignInCfgUnit(i1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(st1, dest);
                }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PBThirtyDaySignInCfgDB, in which field 1 repeats once per PBThirtyDaySignInCfgUnit.
    /// Each run of consecutive field 1 entries is handled in one pass of the inner loop. Other
    /// fields become extension data, and a non-null object is returned.
    /// </summary>
    protected static object ReadPBThirtyDaySignInCfgDB(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBThirtyDaySignInCfgDB();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // l1 is the list that decoded units are added to. When cfg_units is already
                    // non-null, new units are appended after the entries it holds.
                    System.Collections.Generic.List<global::data.PBThirtyDaySignInCfgUnit> l1 = (obj as global::data.PBThirtyDaySignInCfgDB).cfg_units;
                    if(l1 == null)
                        l1 = new System.Collections.Generic.List<global::data.PBThirtyDaySignInCfgUnit>();
                    // num holds the field number just read, which is 1 here, so the inner loop can
                    // keep consuming further entries with that same number.
                    int num = source.FieldNumber;
                    // A do-while is used because the outer loop has already consumed the first
                    // entry's header. TryReadFieldHeader(num) consumes the next header only if it
                    // is field num again. Any other header is left in place for the outer while
                    // loop, so a later or interleaved field still reaches its own case.
                    do
                    {
                        System.Collections.Generic.List<global::data.PBThirtyDaySignInCfgUnit> l = l1;
                        {
                            ProtoBuf.SubItemToken st1 = ProtoBuf.ProtoReader.StartSubItem(source);
                            // null is passed so that each entry is decoded into a new
                            // PBThirtyDaySignInCfgUnit instead of merging into the previous one.
                            global::data.PBThirtyDaySignInCfgUnit q1 = (global::data.PBThirtyDaySignInCfgUnit) ReadPBThirtyDaySignInCfgUnit(null, source);
                            ProtoBuf.ProtoReader.EndSubItem(st1, source);
                            l.Add(q1);
                        }
                    }while(source.TryReadFieldHeader(num));
                    continue;
                }
                default:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBThirtyDaySignInCfgDB();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData((global::data.PBThirtyDaySignInCfgDB)obj);
                    continue;
                }
            }
        if (obj == null)
        {
            obj = new global::data.PBThirtyDaySignInCfgDB();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a PBThirtyDaySignInCfgUnit: vip_exp and vip_level as zero-skipped varint fields 1 and
    /// 2, then loot_reward as a nested message under field 3 when it is non-null, then extension
    /// data.
    /// </summary>
    protected static void WritePBThirtyDaySignInCfgUnit(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBThirtyDaySignInCfgUnit))
            ThrowUnexpectedSubtype(typeof(global::data.PBThirtyDaySignInCfgUnit), obj.GetType());
        global::data.PBThirtyDaySignInCfgUnit instance = obj as global::data.PBThirtyDaySignInCfgUnit;
        uint instance_vip_exp = instance.vip_exp;
        if(instance_vip_exp != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_vip_exp,dest);
        }
        uint instance_vip_level = instance.vip_level;
        if(instance_vip_level != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_vip_level,dest);
        }
        global::data.PBLootReward instance_loot_reward = instance.loot_reward;
        if(instance_loot_reward != null)
        {
            // Field 3 with the length-delimited wire type has the header byte 0x1A, that is (3 <<
            // 3) | 2. The PBLootReward body follows inside its own sub-item.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken st3 = ProtoBuf.ProtoWriter.StartSubItem(instance_loot_reward, dest);
            WritePBLootReward(instance_loot_reward, dest);
            ProtoBuf.ProtoWriter.EndSubItem(st3, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PBThirtyDaySignInCfgUnit. vip_exp and vip_level are overwritten by each occurrence,
    /// loot_reward is merged from its sub-message, and unknown fields are kept as extension data.
    /// </summary>
    protected static object ReadPBThirtyDaySignInCfgUnit(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBThirtyDaySignInCfgUnit();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBThirtyDaySignInCfgUnit).vip_exp = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBThirtyDaySignInCfgUnit();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBThirtyDaySignInCfgUnit).vip_level = source.ReadUInt32();
                    continue;
                }
                case 3:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBThirtyDaySignInCfgUnit();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // o1 holds the outer unit so the decoded reward can be stored on it once the
                    // sub-item has ended.
                    object o1 = obj;
                    // An existing loot_reward is passed in so that a repeated field 3 merges into
                    // it rather than replacing it.
                    global::data.PBLootReward f1 = (obj as global::data.PBThirtyDaySignInCfgUnit).loot_reward;
                    {
                        // The sub-item limits ReadPBLootReward to the length-prefixed bytes of
                        // field 3, so its loop ends at that boundary.
                        ProtoBuf.SubItemToken st1 = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::data.PBLootReward q1 = (global::data.PBLootReward) ReadPBLootReward(f1, source); 
                        ProtoBuf.ProtoReader.EndSubItem(st1, source);
                        // The reward is assigned only when the nested reader returned an object,
                        // so an existing value is otherwise left in place.
                        if(q1 != null)
                            (o1 as global::data.PBThirtyDaySignInCfgUnit).loot_reward = q1;
                    }
                    continue;
                }
                default:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBThirtyDaySignInCfgUnit();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData((global::data.PBThirtyDaySignInCfgUnit)obj);
                    continue;
                }
            }
        if (obj == null)
        {
            obj = new global::data.PBThirtyDaySignInCfgUnit();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a PBTimedRoleVar: id, current_val, last_recover_timestamp and max_val as varint
    /// fields 1 to 4, each omitted when 0, then extension data. Example: id = 2, current_val = 0
    /// and max_val = 10 gives 0x08 0x02 0x20 0x0A.
    /// </summary>
    protected static void WritePBTimedRoleVar(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBTimedRoleVar))
            ThrowUnexpectedSubtype(typeof(global::data.PBTimedRoleVar), obj.GetType());
        global::data.PBTimedRoleVar instance = obj as global::data.PBTimedRoleVar;
        uint instance_id = instance.id;
        if(instance_id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_id,dest);
        }
        uint instance_current_val = instance.current_val;
        if(instance_current_val != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_current_val,dest);
        }
        uint instance_last_recover_timestamp = instance.last_recover_timestamp;
        if(instance_last_recover_timestamp != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_last_recover_timestamp,dest);
        }
        uint instance_max_val = instance.max_val;
        if(instance_max_val != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_max_val,dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PBTimedRoleVar. Each known field overwrites its member, and nothing here checks
    /// current_val against max_val. Unknown fields become extension data, and an instance is
    /// returned even for empty input.
    /// </summary>
    protected static object ReadPBTimedRoleVar(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTimedRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBTimedRoleVar).id = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTimedRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBTimedRoleVar).current_val = source.ReadUInt32();
                    continue;
                }
                // last_recover_timestamp is read as a raw uint, and any interpretation of it is
                // left to the caller.
                case 3:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTimedRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBTimedRoleVar).last_recover_timestamp = source.ReadUInt32();
                    continue;
                }
                case 4:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTimedRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    (obj as global::data.PBTimedRoleVar).max_val = source.ReadUInt32();
                    continue;
                }
                default:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTimedRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData((global::data.PBTimedRoleVar)obj);
                    continue;
                }
            }
        if (obj == null)
        {
            obj = new global::data.PBTimedRoleVar();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes PBTimingRewardInfo by emitting each element of infos as a separate length-delimited
    /// field 1 entry with header 0x0A, in list order. A null or empty list writes nothing for field
    /// 1, leaving only extension data.
    /// </summary>
    protected static void WritePBTimingRewardInfo(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBTimingRewardInfo))
            ThrowUnexpectedSubtype(typeof(global::data.PBTimingRewardInfo), obj.GetType());
        global::data.PBTimingRewardInfo instance = obj as global::data.PBTimingRewardInfo;
        {
            System.Collections.Generic.List<global::data.PBSingleTimingRewardInfo> l1 = instance.infos;
            if(l1 != null)
                foreach(global::data.PBSingleTimingRewardInfo i1 in l1)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // Each PBSingleTimingRewardInfo gets its own token and length prefix, closed
                    // before the next element starts.
                    ProtoBuf.SubItemToken st1 = ProtoBuf.ProtoWriter.StartSubItem(i1, dest);
                    WritePBSingleTimingRewardInfo(i1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(st1, dest);
                }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PBTimingRewardInfo, collecting consecutive field 1 entries in one pass of the inner
    /// loop. Other fields go to extension data, and a non-null object is returned.
    /// </summary>
    protected static object ReadPBTimingRewardInfo(object obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTimingRewardInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // When infos is already non-null, decoded entries are appended to it after its
                    // existing elements.
                    System.Collections.Generic.List<global::data.PBSingleTimingRewardInfo> l1 = (obj as global::data.PBTimingRewardInfo).infos;
                    if(l1 == null)
                        l1 = new System.Collections.Generic.List<global::data.PBSingleTimingRewardInfo>();
                    // num remembers field 1 so that TryReadFieldHeader can keep reading
                    // consecutive entries. The first header has already been consumed, which is
                    // why the loop below is a do-while.
                    int num = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<global::data.PBSingleTimingRewardInfo> l = l1;
                        {
                            ProtoBuf.SubItemToken st1 = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null gives each entry a fresh PBSingleTimingRewardInfo, and
                            // the sub-item bounds stop its reader at that entry's length.
                            global::data.PBSingleTimingRewardInfo q1 = (global::data.PBSingleTimingRewardInfo) ReadPBSingleTimingRewardInfo(null, source);
                            ProtoBuf.ProtoReader.EndSubItem(st1, source);
                            l.Add(q1);
                        }
                    }while(source.TryReadFieldHeader(num));
                    continue;
                }
                default:
                {
                    if(obj == null)
                    {
                        obj = new global::data.PBTimingRewardInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // Unknown fields, including ones that arrive between runs of field 1, are kept
                    // as extension data and are emitted again by WritePBTimingRewardInfo.
                    source.AppendExtensionData((global::data.PBTimingRewardInfo)obj);
                    continue;
                }
            }
        if (obj == null)
        {
            obj = new global::data.PBTimingRewardInfo();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
}
