public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a data.PBInstance from the reader's current message and returns it. A caller can pass
    /// an existing instance to merge into, or null to let the first field that is read create one.
    /// Scalar fields overwrite the current value. Repeated message fields are read one element at a
    /// time through the matching Read method for that element type. Every exit path makes sure a
    /// non-null object is returned.
    /// </summary>
    protected static object ReadPBInstance(object value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero or less once the message or enclosing sub-item has no more
        // fields, which ends the loop. Each positive result is a field number that the switch
        // dispatches on.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Each handled case ends in continue, so control only falls out of the switch for
            // field numbers not listed. Those fields are kept as extension data below rather than
            // dropped.
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The object is created lazily so that a null caller value becomes a fresh
                        // PBInstance before any field is stored. NoteObject registers the new
                        // object with the reader before its fields are filled in. This same guard
                        // is repeated at every entry point that touches value.
                        if (value == null) { global::data.PBInstance created = new global::data.PBInstance(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstance)value).current_instance_object_id = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { global::data.PBInstance created = new global::data.PBInstance(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstance)value).daily_instance_reset_timestamp = (uint)source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null) { global::data.PBInstance created = new global::data.PBInstance(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        System.Collections.Generic.List<global::data.PBInstanceMonster> list = ((global::data.PBInstance)value).monsters; if (list == null) { list = new System.Collections.Generic.List<global::data.PBInstanceMonster>(); }
                        // A repeated message field arrives as consecutive entries with the same
                        // field number. The do/while reads one length-delimited element per pass:
                        // StartSubItem bounds the reader to that element,
                        // ReadPBInstanceMonster(null, …) builds a new element, and EndSubItem
                        // returns the reader to the outer message. TryReadFieldHeader consumes the
                        // next header only if it carries the same number, so a run of three
                        // field-3 entries yields three items. A different number is left for the
                        // outer loop.
                        int fieldNumberrpt = source.FieldNumber; do { System.Collections.Generic.List<global::data.PBInstanceMonster> target = list; global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::data.PBInstanceMonster item = (global::data.PBInstanceMonster)ReadPBInstanceMonster(null, source); global::ProtoBuf.ProtoReader.EndSubItem(token, source); target.Add(item); }
                        while (source.TryReadFieldHeader(fieldNumberrpt));
                        continue;
                    }
                case 4:
                    {
                        if (value == null) { global::data.PBInstance created = new global::data.PBInstance(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        System.Collections.Generic.List<global::data.PBInstanceMonsterAdditionKillTimes> list = ((global::data.PBInstance)value).monster_additional_counts; if (list == null) { list = new System.Collections.Generic.List<global::data.PBInstanceMonsterAdditionKillTimes>(); }
                        // Same element-per-pass loop as field 3, using
                        // ReadPBInstanceMonsterAdditionKillTimes for each entry of field 4.
                        // Passing null means every entry becomes its own new element instead of
                        // being merged into an earlier one.
                        int fieldNumberrpt = source.FieldNumber; do { System.Collections.Generic.List<global::data.PBInstanceMonsterAdditionKillTimes> target = list; global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::data.PBInstanceMonsterAdditionKillTimes item = (global::data.PBInstanceMonsterAdditionKillTimes)ReadPBInstanceMonsterAdditionKillTimes(null, source); global::ProtoBuf.ProtoReader.EndSubItem(token, source); target.Add(item); }
                        while (source.TryReadFieldHeader(fieldNumberrpt));
                        continue;
                    }
                case 5:
                    {
                        if (value == null) { global::data.PBInstance created = new global::data.PBInstance(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        System.Collections.Generic.List<global::data.PBInstanceStarInfo> list = ((global::data.PBInstance)value).star_infos; if (list == null) { list = new System.Collections.Generic.List<global::data.PBInstanceStarInfo>(); }
                        // Field 5 entries are read with ReadPBInstanceStarInfo, one new element
                        // per consecutive field-5 header.
                        int fieldNumberrpt = source.FieldNumber; do { System.Collections.Generic.List<global::data.PBInstanceStarInfo> target = list; global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::data.PBInstanceStarInfo item = (global::data.PBInstanceStarInfo)ReadPBInstanceStarInfo(null, source); global::ProtoBuf.ProtoReader.EndSubItem(token, source); target.Add(item); }
                        while (source.TryReadFieldHeader(fieldNumberrpt));
                        continue;
                    }
                case 6:
                    {
                        if (value == null) { global::data.PBInstance created = new global::data.PBInstance(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        System.Collections.Generic.List<uint> list = ((global::data.PBInstance)value).star_rewarded_maps; if (list == null) { list = new System.Collections.Generic.List<uint>(); }
                        // A repeated uint can arrive in two wire forms, and both are accepted.
                        // When the wire type is not String, the values are unpacked: each value
                        // has its own header, and the loop reads varints while the next header is
                        // still field 6.
                        if (source.WireType != global::ProtoBuf.WireType.String) { int fieldNumberrpt = source.FieldNumber; do { list.Add(source.ReadUInt32()); } while (source.TryReadFieldHeader(fieldNumberrpt)); continue; }
                        // Packed form: one length-delimited block holds all the varints back to
                        // back. The sub-item token limits reading to that block's length.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue stays true while bytes remain in the packed block. For
                        // example, packed values 3 and 300 take one and two varint bytes, so the
                        // length prefix is 3 and the loop runs exactly twice.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { list.Add(source.ReadUInt32()); }
                        // Closing the sub-item checks that the packed block was consumed exactly
                        // to its length and restores the outer reading position.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        continue;
                    }
                case 7:
                    {
                        if (value == null) { global::data.PBInstance created = new global::data.PBInstance(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        System.Collections.Generic.List<uint> list = ((global::data.PBInstance)value).rewarded_gift; if (list == null) { list = new System.Collections.Generic.List<uint>(); }
                        // Field 7 follows the same packed-or-unpacked rule as field 6, reading
                        // uint values into the rewarded_gift list.
                        if (source.WireType != global::ProtoBuf.WireType.String) { int fieldNumberrpt = source.FieldNumber; do { list.Add(source.ReadUInt32()); } while (source.TryReadFieldHeader(fieldNumberrpt)); continue; }
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { list.Add(source.ReadUInt32()); }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        continue;
                    }
                case 8:
                    {
                        // Field 8 is a varint read as a boolean and assigned straight to
                        // cur_monster_first. A later occurrence of field 8 in the same message
                        // replaces the earlier value.
                        if (value == null) { global::data.PBInstance created = new global::data.PBInstance(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstance)value).cur_monster_first = (bool)source.ReadBoolean();
                        continue;
                    }
                case 9:
                    {
                        if (value == null) { global::data.PBInstance created = new global::data.PBInstance(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        System.Collections.Generic.List<global::data.PBInstanceLootFragment> list = ((global::data.PBInstance)value).fragments; if (list == null) { list = new System.Collections.Generic.List<global::data.PBInstanceLootFragment>(); }
                        // Field 9 entries are read with ReadPBInstanceLootFragment, one new
                        // element per consecutive field-9 header.
                        int fieldNumberrpt = source.FieldNumber; do { System.Collections.Generic.List<global::data.PBInstanceLootFragment> target = list; global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::data.PBInstanceLootFragment item = (global::data.PBInstanceLootFragment)ReadPBInstanceLootFragment(null, source); global::ProtoBuf.ProtoReader.EndSubItem(token, source); target.Add(item); }
                        while (source.TryReadFieldHeader(fieldNumberrpt));
                        continue;
                    }
            }
            // An unknown field can be the very first field in a message, so the object may still
            // need creating here before anything can be stored on it.
            if (value == null) { global::data.PBInstance created = new global::data.PBInstance(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
            // The unread field is copied into the object's extension data, which requires the
            // object to implement IExtensible. The matching Write method's AppendExtensionData can
            // then emit it again, so fields this code does not model survive a read-write round
            // trip.
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        // An empty message has no field headers, so the loop body never runs. This guard still
        // returns a new PBInstance rather than null.
        if (value == null) { global::data.PBInstance created = new global::data.PBInstance(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes a PBInstanceActiveIncomeRate as a protobuf message: field 1 as a varint, field 2 as a
    /// nested message, and field 3 as repeated varints, followed by any preserved extension data.
    /// The nesting around each field scopes its local variable.
    /// </summary>
    protected static void WritePBInstanceActiveIncomeRate(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived type is rejected through
        // ThrowUnexpectedSubtype because this method knows only the fields of
        // PBInstanceActiveIncomeRate.
        if (obj.GetType() != typeof(global::data.PBInstanceActiveIncomeRate)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBInstanceActiveIncomeRate), obj.GetType()); }
        global::data.PBInstanceActiveIncomeRate writeObject = (global::data.PBInstanceActiveIncomeRate)obj;
        {
            uint playBehavior = (uint)writeObject.play_behavior;
            // A zero value is not written at all. The reader then leaves play_behavior at whatever
            // value the new object starts with. A value of 5, for example, emits a field-1 varint
            // header followed by 5.
            if (playBehavior != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(playBehavior, dest); }
        }
        {
            global::data.PBActiveIncomeRate incomeRate = (global::data.PBActiveIncomeRate)writeObject.incom_rate;
            // A null incom_rate is omitted from the output entirely. An absent field 2 means the
            // reader never calls ReadPBActiveIncomeRate.
            if (incomeRate != null)
            {
                // The sub-message uses the length-delimited String wire type. StartSubItem and
                // EndSubItem surround the nested write so that the writer can frame the nested
                // bytes with their length.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(incomeRate, dest);
                WritePBActiveIncomeRate(incomeRate, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // A null list writes nothing, just like an empty one. Each element is written unpacked,
        // with its own field-3 header and varint. ReadPBInstanceActiveIncomeRate accepts this form
        // as well as the packed form.
        if (writeObject.instance_id != null)
        {
            System.Collections.Generic.List<uint> instanceIds = (System.Collections.Generic.List<uint>)writeObject.instance_id;
            foreach (uint instanceId in instanceIds)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(instanceId, dest);
            }
        }
        // Extension data kept from an earlier read is appended after all known fields, so unknown
        // fields come last in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObject, dest);
    }

    /// <summary>
    /// Reads a PBInstanceActiveIncomeRate using the same header loop, lazy creation and extension
    /// handling as ReadPBInstance. Field 2 is a nested message that is merged rather than replaced.
    /// </summary>
    protected static object ReadPBInstanceActiveIncomeRate(object value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null) { global::data.PBInstanceActiveIncomeRate created = new global::data.PBInstanceActiveIncomeRate(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceActiveIncomeRate)value).play_behavior = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { global::data.PBInstanceActiveIncomeRate created = new global::data.PBInstanceActiveIncomeRate(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        // The object and its current incom_rate are captured before the nested
                        // read. Passing the existing sub-object lets a second field-2 entry merge
                        // its fields into the first instead of starting over.
                        object target = value; global::data.PBActiveIncomeRate existing = ((global::data.PBInstanceActiveIncomeRate)value).incom_rate;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::data.PBActiveIncomeRate result = (global::data.PBActiveIncomeRate)ReadPBActiveIncomeRate(existing, source); global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The returned sub-object is assigned only when it is non-null, so a null
                        // result leaves incom_rate as it was.
                        if (result != null) { ((global::data.PBInstanceActiveIncomeRate)target).incom_rate = result; }
                        continue;
                    }
                case 3:
                    {
                        if (value == null) { global::data.PBInstanceActiveIncomeRate created = new global::data.PBInstanceActiveIncomeRate(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        // Field 3 uses the packed-or-unpacked handling described for field 6 of
                        // PBInstance, filling the instance_id list.
                        System.Collections.Generic.List<uint> list = ((global::data.PBInstanceActiveIncomeRate)value).instance_id; if (list == null) { list = new System.Collections.Generic.List<uint>(); }
                        if (source.WireType != global::ProtoBuf.WireType.String) { int fieldNumberrpt = source.FieldNumber; do { list.Add(source.ReadUInt32()); } while (source.TryReadFieldHeader(fieldNumberrpt)); continue; }
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { list.Add(source.ReadUInt32()); }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        continue;
                    }
            }
            // Unknown fields are kept as extension data, creating the object first if this is the
            // first field seen.
            if (value == null) { global::data.PBInstanceActiveIncomeRate created = new global::data.PBInstanceActiveIncomeRate(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        // Guarantees a non-null result even for an empty message.
        if (value == null) { global::data.PBInstanceActiveIncomeRate created = new global::data.PBInstanceActiveIncomeRate(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes a PBInstanceAdventure as two varint fields: id as field 1 and reset_timestamp as
    /// field 2. Each field is skipped when it is zero.
    /// </summary>
    protected static void WritePBInstanceAdventure(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        // An exact type match is required. Any subclass is rejected before any bytes are written.
        if (obj.GetType() != typeof(global::data.PBInstanceAdventure)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBInstanceAdventure), obj.GetType()); }
        global::data.PBInstanceAdventure writeObject = (global::data.PBInstanceAdventure)obj;
        {
            uint id = (uint)writeObject.id;
            if (id != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(id, dest); }
        }
        {
            uint resetTimestamp = (uint)writeObject.reset_timestamp;
            // A reset_timestamp of 0 is written as nothing, so on reading it stays at the new
            // object's starting value.
            if (resetTimestamp != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(resetTimestamp, dest); }
        }
        // Preserved unknown fields are re-emitted after the two known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObject, dest);
    }

    /// <summary>
    /// Reads fields 1 and 2 of a PBInstanceAdventure as uint varints. Any other field number is
    /// kept as extension data. A repeated field number simply overwrites the earlier value.
    /// </summary>
    protected static object ReadPBInstanceAdventure(object value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null) { global::data.PBInstanceAdventure created = new global::data.PBInstanceAdventure(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceAdventure)value).id = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { global::data.PBInstanceAdventure created = new global::data.PBInstanceAdventure(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceAdventure)value).reset_timestamp = (uint)source.ReadUInt32();
                        continue;
                    }
            }
            if (value == null) { global::data.PBInstanceAdventure created = new global::data.PBInstanceAdventure(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        // A message with no fields still produces a new PBInstanceAdventure.
        if (value == null) { global::data.PBInstanceAdventure created = new global::data.PBInstanceAdventure(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes the roles list of a PBInstanceJoust as repeated field-1 sub-messages, each framed by
    /// its own header and length.
    /// </summary>
    protected static void WritePBInstanceJoust(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBInstanceJoust)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBInstanceJoust), obj.GetType()); }
        global::data.PBInstanceJoust writeObject = (global::data.PBInstanceJoust)obj;
        // A null roles list produces no field-1 entries, which reads back the same way as an empty
        // list.
        if (writeObject.roles != null)
        {
            System.Collections.Generic.List<global::data.PBJoustInfo> roles = (System.Collections.Generic.List<global::data.PBJoustInfo>)writeObject.roles;
            foreach (global::data.PBJoustInfo role in roles)
            {
                // Each element gets its own header and length-delimited body through
                // WritePBJoustInfo. The elements are written in list order, and the reader's
                // do/while loop adds them back in that order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(role, dest);
                WritePBJoustInfo(role, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObject, dest);
    }

    /// <summary>
    /// Reads PBInstanceJoust: consecutive field-1 entries are each decoded by ReadPBJoustInfo into
    /// a new element. Any other field is kept as extension data.
    /// </summary>
    protected static object ReadPBInstanceJoust(object value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null) { global::data.PBInstanceJoust created = new global::data.PBInstanceJoust(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        System.Collections.Generic.List<global::data.PBJoustInfo> list = ((global::data.PBInstanceJoust)value).roles; if (list == null) { list = new System.Collections.Generic.List<global::data.PBJoustInfo>(); }
                        // Each pass reads one PBJoustInfo, and TryReadFieldHeader keeps looping
                        // only while the next header is field 1 again.
                        int fieldNumberrpt = source.FieldNumber; do { System.Collections.Generic.List<global::data.PBJoustInfo> target = list; global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::data.PBJoustInfo item = (global::data.PBJoustInfo)ReadPBJoustInfo(null, source); global::ProtoBuf.ProtoReader.EndSubItem(token, source); target.Add(item); }
                        while (source.TryReadFieldHeader(fieldNumberrpt));
                        continue;
                    }
            }
            if (value == null) { global::data.PBInstanceJoust created = new global::data.PBInstanceJoust(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        // An empty message yields a new PBInstanceJoust rather than null.
        if (value == null) { global::data.PBInstanceJoust created = new global::data.PBInstanceJoust(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes a PBInstanceLootFragment: field 1 id and field 2 num as varints, each omitted when
    /// zero. The object can appear as a field-9 element inside PBInstance.
    /// </summary>
    protected static void WritePBInstanceLootFragment(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBInstanceLootFragment)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBInstanceLootFragment), obj.GetType()); }
        global::data.PBInstanceLootFragment writeObject = (global::data.PBInstanceLootFragment)obj;
        {
            uint id = (uint)writeObject.id;
            // id 0 is skipped. Only a nonzero id emits a field-1 header followed by its varint.
            if (id != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(id, dest); }
        }
        {
            uint num = (uint)writeObject.num;
            // num is written as field 2 only when nonzero. For example, id 7 with num 0 produces a
            // single field-1 entry.
            if (num != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest); }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObject, dest);
    }

    /// <summary>
    /// Reads the id and num varints of a PBInstanceLootFragment. ReadPBInstance calls it with null,
    /// so each call here creates its own object.
    /// </summary>
    protected static object ReadPBInstanceLootFragment(object value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null) { global::data.PBInstanceLootFragment created = new global::data.PBInstanceLootFragment(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceLootFragment)value).id = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { global::data.PBInstanceLootFragment created = new global::data.PBInstanceLootFragment(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceLootFragment)value).num = (uint)source.ReadUInt32();
                        continue;
                    }
            }
            if (value == null) { global::data.PBInstanceLootFragment created = new global::data.PBInstanceLootFragment(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        // Called on an empty sub-item, the loop body never runs and this line supplies the new
        // fragment.
        if (value == null) { global::data.PBInstanceLootFragment created = new global::data.PBInstanceLootFragment(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes a PBInstanceMapMonster: map_id as field 1, each monsters_star element as a field-2
    /// sub-message, and rewarded as field 3. Omitted values are a zero id, a null list or a false
    /// flag.
    /// </summary>
    protected static void WritePBInstanceMapMonster(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBInstanceMapMonster)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBInstanceMapMonster), obj.GetType()); }
        global::data.PBInstanceMapMonster writeObject = (global::data.PBInstanceMapMonster)obj;
        {
            uint mapId = (uint)writeObject.map_id;
            // A map_id of zero is not written.
            if (mapId != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(mapId, dest); }
        }
        // Each PBInstanceMonsterStars element is framed as its own length-delimited field-2 entry
        // through WritePBInstanceMonsterStars. A null list writes no entries.
        if (writeObject.monsters_star != null)
        {
            System.Collections.Generic.List<global::data.PBInstanceMonsterStars> monstersStar = (System.Collections.Generic.List<global::data.PBInstanceMonsterStars>)writeObject.monsters_star;
            foreach (global::data.PBInstanceMonsterStars monsterStars in monstersStar)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(monsterStars, dest);
                WritePBInstanceMonsterStars(monsterStars, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            bool rewarded = (bool)writeObject.rewarded;
            // Only true is written. A false flag is omitted, so it reads back as the new object's
            // starting value.
            if (rewarded) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteBoolean(rewarded, dest); }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObject, dest);
    }

    /// <summary>
    /// Reads a PBInstanceMapMonster: the map_id varint, a run of PBInstanceMonsterStars
    /// sub-messages, and a boolean. Unrecognised fields go to extension data.
    /// </summary>
    protected static object ReadPBInstanceMapMonster(object value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null) { global::data.PBInstanceMapMonster created = new global::data.PBInstanceMapMonster(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceMapMonster)value).map_id = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { global::data.PBInstanceMapMonster created = new global::data.PBInstanceMapMonster(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        System.Collections.Generic.List<global::data.PBInstanceMonsterStars> list = ((global::data.PBInstanceMapMonster)value).monsters_star; if (list == null) { list = new System.Collections.Generic.List<global::data.PBInstanceMonsterStars>(); }
                        // Consecutive field-2 entries are each decoded with
                        // ReadPBInstanceMonsterStars(null, …), so every entry becomes its own new
                        // element.
                        int fieldNumberrpt = source.FieldNumber; do { System.Collections.Generic.List<global::data.PBInstanceMonsterStars> target = list; global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source); global::data.PBInstanceMonsterStars item = (global::data.PBInstanceMonsterStars)ReadPBInstanceMonsterStars(null, source); global::ProtoBuf.ProtoReader.EndSubItem(token, source); target.Add(item); }
                        while (source.TryReadFieldHeader(fieldNumberrpt));
                        continue;
                    }
                case 3:
                    {
                        // Field 3 is a varint read as a boolean into rewarded.
                        if (value == null) { global::data.PBInstanceMapMonster created = new global::data.PBInstanceMapMonster(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceMapMonster)value).rewarded = (bool)source.ReadBoolean();
                        continue;
                    }
            }
            if (value == null) { global::data.PBInstanceMapMonster created = new global::data.PBInstanceMapMonster(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        // Ensures a non-null PBInstanceMapMonster is returned even when no fields were present.
        if (value == null) { global::data.PBInstanceMapMonster created = new global::data.PBInstanceMapMonster(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes a PBInstanceMonster as three varints (id, kill_times and kill_counts as fields 1 to
    /// 3), each skipped when zero. ReadPBInstance decodes these objects as field-3 elements.
    /// </summary>
    protected static void WritePBInstanceMonster(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBInstanceMonster)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBInstanceMonster), obj.GetType()); }
        global::data.PBInstanceMonster writeObject = (global::data.PBInstanceMonster)obj;
        {
            uint id = (uint)writeObject.id;
            if (id != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(id, dest); }
        }
        {
            uint killTimes = (uint)writeObject.kill_times;
            // kill_times is written as field 2 only when nonzero. An object whose three values are
            // all zero writes no known fields, only any extension data.
            if (killTimes != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(killTimes, dest); }
        }
        {
            uint killCounts = (uint)writeObject.kill_counts;
            if (killCounts != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(killCounts, dest); }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObject, dest);
    }

    /// <summary>
    /// Reads fields 1 to 3 of a PBInstanceMonster as uint varints into id, kill_times and
    /// kill_counts. Other fields are kept as extension data.
    /// </summary>
    protected static object ReadPBInstanceMonster(object value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null) { global::data.PBInstanceMonster created = new global::data.PBInstanceMonster(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceMonster)value).id = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { global::data.PBInstanceMonster created = new global::data.PBInstanceMonster(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceMonster)value).kill_times = (uint)source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null) { global::data.PBInstanceMonster created = new global::data.PBInstanceMonster(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceMonster)value).kill_counts = (uint)source.ReadUInt32();
                        continue;
                    }
            }
            if (value == null) { global::data.PBInstanceMonster created = new global::data.PBInstanceMonster(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        // A zero-length sub-item still yields a new PBInstanceMonster, so the caller never adds
        // null to its list from this path.
        if (value == null) { global::data.PBInstanceMonster created = new global::data.PBInstanceMonster(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes a PBInstanceMonsterAdditionKillTimes as three varint fields (id,
    /// additional_kill_times and buy_times), each skipped when zero. The object can appear as a
    /// field-4 element inside PBInstance.
    /// </summary>
    protected static void WritePBInstanceMonsterAdditionKillTimes(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBInstanceMonsterAdditionKillTimes)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBInstanceMonsterAdditionKillTimes), obj.GetType()); }
        global::data.PBInstanceMonsterAdditionKillTimes writeObject = (global::data.PBInstanceMonsterAdditionKillTimes)obj;
        {
            uint id = (uint)writeObject.id;
            if (id != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(id, dest); }
        }
        {
            uint additionalKillTimes = (uint)writeObject.additional_kill_times;
            // additional_kill_times is emitted as field 2 only when nonzero. With values 2, 0 and
            // 1, fields 1 and 3 are written and field 2 is absent.
            if (additionalKillTimes != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(additionalKillTimes, dest); }
        }
        {
            uint buyTimes = (uint)writeObject.buy_times;
            if (buyTimes != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(buyTimes, dest); }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObject, dest);
    }

    /// <summary>
    /// Reads the three uint fields of a PBInstanceMonsterAdditionKillTimes. Lazy creation and
    /// extension-data capture follow the same pattern as the other readers.
    /// </summary>
    protected static object ReadPBInstanceMonsterAdditionKillTimes(object value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null) { global::data.PBInstanceMonsterAdditionKillTimes created = new global::data.PBInstanceMonsterAdditionKillTimes(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceMonsterAdditionKillTimes)value).id = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { global::data.PBInstanceMonsterAdditionKillTimes created = new global::data.PBInstanceMonsterAdditionKillTimes(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceMonsterAdditionKillTimes)value).additional_kill_times = (uint)source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null) { global::data.PBInstanceMonsterAdditionKillTimes created = new global::data.PBInstanceMonsterAdditionKillTimes(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceMonsterAdditionKillTimes)value).buy_times = (uint)source.ReadUInt32();
                        continue;
                    }
            }
            if (value == null) { global::data.PBInstanceMonsterAdditionKillTimes created = new global::data.PBInstanceMonsterAdditionKillTimes(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        // Supplies a new object when the sub-item carried no fields.
        if (value == null) { global::data.PBInstanceMonsterAdditionKillTimes created = new global::data.PBInstanceMonsterAdditionKillTimes(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes a PBInstanceMonsterStars as field 1 id and field 2 stars, each a varint written only
    /// when nonzero. WritePBInstanceMapMonster calls it for every monsters_star element.
    /// </summary>
    protected static void WritePBInstanceMonsterStars(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::data.PBInstanceMonsterStars)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBInstanceMonsterStars), obj.GetType()); }
        global::data.PBInstanceMonsterStars writeObject = (global::data.PBInstanceMonsterStars)obj;
        {
            uint id = (uint)writeObject.id;
            if (id != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(id, dest); }
        }
        {
            uint stars = (uint)writeObject.stars;
            // A stars value of 0 is not written. When reading, stars then keeps the new object's
            // starting value.
            if (stars != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(stars, dest); }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(writeObject, dest);
    }

    /// <summary>
    /// Reads the id and stars varints of a PBInstanceMonsterStars. ReadPBInstanceMapMonster calls
    /// it with null for each field-2 entry.
    /// </summary>
    protected static object ReadPBInstanceMonsterStars(object value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null) { global::data.PBInstanceMonsterStars created = new global::data.PBInstanceMonsterStars(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceMonsterStars)value).id = (uint)source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { global::data.PBInstanceMonsterStars created = new global::data.PBInstanceMonsterStars(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
                        ((global::data.PBInstanceMonsterStars)value).stars = (uint)source.ReadUInt32();
                        continue;
                    }
            }
            if (value == null) { global::data.PBInstanceMonsterStars created = new global::data.PBInstanceMonsterStars(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
            source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
        }
        // An empty message falls through to here and yields a new PBInstanceMonsterStars, so the
        // result is never null.
        if (value == null) { global::data.PBInstanceMonsterStars created = new global::data.PBInstanceMonsterStars(); global::ProtoBuf.ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

}
