using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using data;
using protocol;
using DateTime=System.DateTime;
public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads fields into obj, or into a new GCGainstAck when obj is null. The method returns the
    /// instance it filled, so a caller that passes null must use the return value.
    /// </summary>
    protected static object ReadGCGainstAck(object obj, ProtoReader source)
    {
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        // Fields may arrive in any order, and a repeated scalar field number overwrites the
        // earlier value.
        int num; while((num = source.ReadFieldHeader()) > 0) switch(num) {
        // Every case repeats the lazy creation so the instance exists before its first assignment.
        // NoteObject registers it with the reader before any nested content is read.
        case 1: if (obj == null) {protocol.GCGainstAck ___z=new protocol.GCGainstAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGainstAck)obj).err_code = source.ReadUInt32(); continue;
        case 2: if (obj == null) {protocol.GCGainstAck ___z=new protocol.GCGainstAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGainstAck)obj).result = source.ReadUInt32(); continue;
        case 3: if (obj == null) {protocol.GCGainstAck ___z=new protocol.GCGainstAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} {
            object _value = ((protocol.GCGainstAck)obj).loot;
            SubItemToken _token = ProtoReader.StartSubItem(source);
            // The current loot is passed in so that an incoming sub-message is merged into an
            // existing PBLootReward rather than replacing it. If loot was null, ReadPBLootReward
            // builds a new one.
            data.PBLootReward x = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(_value, source);
            ProtoReader.EndSubItem(_token, source);
            // The field is assigned only when a result came back. A present loot is therefore
            // never cleared by this path.
            if (x != null) { ((protocol.GCGainstAck)obj).loot = x; }
        }
 continue;
            // Unknown field numbers are copied into the object's extension data, so a later write
            // can emit them again. The break only leaves the switch, and the while loop goes on to
            // the next header.
            default: if (obj == null) {protocol.GCGainstAck ___z=new protocol.GCGainstAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} source.AppendExtensionData((IExtensible)obj); break;
        }
        // This covers an empty message with no fields: the caller still gets a default instance
        // and never null.
        if (obj == null) {protocol.GCGainstAck ___z=new protocol.GCGainstAck(); ProtoReader.NoteObject(___z, source); obj = ___z;}
        return obj;
    }
    /// <summary>
    /// Writes a GCGambleRaffleAck as fields 1 to 9. It skips zero scalars and null references, so a
    /// receiver sees those fields as absent.
    /// </summary>
    protected static void WriteGCGambleRaffleAck(object obj, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance throws here instead of being
        // written with missing fields.
        if (((object)obj.GetType()) != typeof(protocol.GCGambleRaffleAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGambleRaffleAck), obj.GetType());
        protocol.GCGambleRaffleAck instance = (protocol.GCGambleRaffleAck)obj;
        { List<data.PBLootReward> _loots = instance.loots;
        
        // Repeated loots are written unpacked, with one field-1 header and one length-prefixed
        // sub-item per element. A null list and an empty list both produce no bytes.
        if (_loots != null) { { List<data.PBLootReward>.Enumerator enumerator = _loots.GetEnumerator(); while (enumerator.MoveNext()) {
data.PBLootReward _loots_que = (data.PBLootReward)enumerator.Current;
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // The token from StartSubItem must be passed to the matching EndSubItem. The writer
            // uses it to fix the length prefix of the nested message, so the calls must stay
            // paired and nested in this order.
            SubItemToken _token_que = ProtoWriter.StartSubItem(_loots_que, dest);
            EmpriseSerializer.WritePBLootReward(_loots_que, dest);
            ProtoWriter.EndSubItem(_token_que, dest);

        }}}}
 } {
        uint _val = instance.cost_gold1;
        // A zero value is not written at all. Reading a message without field 2 leaves cost_gold1
        // at whatever the target object already held.
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
} {
        uint _val = instance.cost_gold2;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
} {
        uint _val = instance.cost_gold3;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
} {
        uint _val = instance.day_refresh_times;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
} { List<uint> _index = instance.index;
        
        // Each index entry gets its own field-6 varint header, not a packed block. For [3, 5] the
        // output is header 6, 3, header 6, 5.
        if (_index != null) { { List<uint>.Enumerator enumerator = _index.GetEnumerator(); while (enumerator.MoveNext()) {
uint _index_i = (uint)enumerator.Current;
{
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_index_i, dest);
}}}}
} { List<uint> _show_pos = instance.show_pos;
        
        if (_show_pos != null) { { List<uint>.Enumerator enumerator = _show_pos.GetEnumerator(); while (enumerator.MoveNext()) {
uint _show_pos_i = (uint)enumerator.Current;
{
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_show_pos_i, dest);
}}}}
} {
        data.PBLootReward _loot = instance.big_loot;
        // A null big_loot is omitted entirely, and there is no marker for "no reward".
        if (_loot != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            SubItemToken _token = ProtoWriter.StartSubItem(_loot, dest);
            EmpriseSerializer.WritePBLootReward(_loot, dest);
            ProtoWriter.EndSubItem(_token, dest);
        }
} {
        uint _val = instance.extract_free_times;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
}
        // Extension data captured during an earlier read is written after the known fields, so
        // unknown fields survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads a GCGambleRaffleAck. Repeated fields append to the lists already on the object, and
    /// single fields overwrite or merge.
    /// </summary>
    protected static object ReadGCGambleRaffleAck(object obj, ProtoReader source)
    {
        int num; while((num = source.ReadFieldHeader()) > 0) switch(num) {
        case 1: if (obj == null) {protocol.GCGambleRaffleAck ___z=new protocol.GCGambleRaffleAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} { 
        List<data.PBLootReward> _loots = ((protocol.GCGambleRaffleAck)obj).loots;
        if (_loots == null) {_loots = new List<data.PBLootReward>(); }
        // The current field number is captured so the do-while keeps consuming consecutive headers
        // with the same number. TryReadFieldHeader leaves a non-matching header unread for the
        // outer loop.
        int num_que = source.FieldNumber;
        do { List<data.PBLootReward> obj_ele_que = _loots;
        {
            SubItemToken _token = ProtoReader.StartSubItem(source);
            // Null is passed so each list element is a fresh PBLootReward, unlike the single-value
            // fields, which merge into the existing object.
            data.PBLootReward x = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(null, source);
            ProtoReader.EndSubItem(_token, source);
            obj_ele_que.Add(x);
            }} while(source.TryReadFieldHeader(num_que));
 }
 continue;
        case 2: if (obj == null) {protocol.GCGambleRaffleAck ___z=new protocol.GCGambleRaffleAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGambleRaffleAck)obj).cost_gold1 = source.ReadUInt32(); continue;
        case 3: if (obj == null) {protocol.GCGambleRaffleAck ___z=new protocol.GCGambleRaffleAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGambleRaffleAck)obj).cost_gold2 = source.ReadUInt32(); continue;
        case 4: if (obj == null) {protocol.GCGambleRaffleAck ___z=new protocol.GCGambleRaffleAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGambleRaffleAck)obj).cost_gold3 = source.ReadUInt32(); continue;
        case 5: if (obj == null) {protocol.GCGambleRaffleAck ___z=new protocol.GCGambleRaffleAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGambleRaffleAck)obj).day_refresh_times = source.ReadUInt32(); continue;
        case 6: if (obj == null) {protocol.GCGambleRaffleAck ___z=new protocol.GCGambleRaffleAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} { 
        List<uint> _index = ((protocol.GCGambleRaffleAck)obj).index;
        if (_index == null) {_index = new List<uint>(); }
        // Both encodings are accepted. With a plain varint wire type, each value has its own
        // header. With WireType.String, the field is a packed, length-delimited block of varints.
        // Example: headers 6, 3, 6, 5 and one packed field 6 holding 3 and 5 both add 3 and then
        // 5.
        if (source.WireType != WireType.String) {
        int num_que = source.FieldNumber;
        do { _index.Add(source.ReadUInt32()); } while(source.TryReadFieldHeader(num_que)); } else {
        SubItemToken _token_que = ProtoReader.StartSubItem(source);
        // HasSubValue stays true until the packed block's length is used up. An empty packed block
        // adds nothing.
        while (ProtoReader.HasSubValue(WireType.Variant, source)) {_index.Add(source.ReadUInt32()); }
        ProtoReader.EndSubItem(_token_que, source); }
}
 continue;
        case 7: if (obj == null) {protocol.GCGambleRaffleAck ___z=new protocol.GCGambleRaffleAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} { 
        List<uint> _show_pos = ((protocol.GCGambleRaffleAck)obj).show_pos;
        if (_show_pos == null) {_show_pos = new List<uint>(); }
        // This is the same dual handling as index: unpacked repeats or one packed block, both
        // appended in stream order.
        if (source.WireType != WireType.String) {
        int num_que = source.FieldNumber;
        do { _show_pos.Add(source.ReadUInt32()); } while(source.TryReadFieldHeader(num_que)); } else {
        SubItemToken _token_que = ProtoReader.StartSubItem(source);
        while (ProtoReader.HasSubValue(WireType.Variant, source)) {_show_pos.Add(source.ReadUInt32()); }
        ProtoReader.EndSubItem(_token_que, source); }
}
 continue;
        case 8: if (obj == null) {protocol.GCGambleRaffleAck ___z=new protocol.GCGambleRaffleAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} {
            object _value = ((protocol.GCGambleRaffleAck)obj).big_loot;
            SubItemToken _token = ProtoReader.StartSubItem(source);
            // An existing big_loot is merged into, as with loot in GCGainstAck. A missing field 8
            // leaves big_loot as the object had it.
            data.PBLootReward x = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(_value, source);
            ProtoReader.EndSubItem(_token, source);
            if (x != null) { ((protocol.GCGambleRaffleAck)obj).big_loot = x; }
        }
 continue;
        case 9: if (obj == null) {protocol.GCGambleRaffleAck ___z=new protocol.GCGambleRaffleAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGambleRaffleAck)obj).extract_free_times = source.ReadUInt32(); continue;
        default: if (obj == null) {protocol.GCGambleRaffleAck ___z=new protocol.GCGambleRaffleAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} source.AppendExtensionData((IExtensible)obj); break;
        }
        if (obj == null) {protocol.GCGambleRaffleAck ___z=new protocol.GCGambleRaffleAck(); ProtoReader.NoteObject(___z, source); obj = ___z;}
        return obj;
    }
    /// <summary>
    /// Writes the three scalar fields of GCGambleRaffleGoAck. Each one is omitted when it is zero,
    /// so an all-zero instance produces only its extension data.
    /// </summary>
    protected static void WriteGCGambleRaffleGoAck(object obj, ProtoWriter dest)
    {
        if (((object)obj.GetType()) != typeof(protocol.GCGambleRaffleGoAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGambleRaffleGoAck), obj.GetType());
        protocol.GCGambleRaffleGoAck instance = (protocol.GCGambleRaffleGoAck)obj;
        { uint _val = instance.err_code;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
} {
        uint _val = instance.index;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
} {
        uint _val = instance.show_pos;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
}
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads GCGambleRaffleGoAck. Each scalar field overwrites the previous value, and unknown
    /// numbers go to extension data.
    /// </summary>
    protected static object ReadGCGambleRaffleGoAck(object obj, ProtoReader source)
    {
        int num; while((num = source.ReadFieldHeader()) > 0) switch(num) {
        case 1: if (obj == null) {protocol.GCGambleRaffleGoAck ___z=new protocol.GCGambleRaffleGoAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGambleRaffleGoAck)obj).err_code = source.ReadUInt32(); continue;
        case 2: if (obj == null) {protocol.GCGambleRaffleGoAck ___z=new protocol.GCGambleRaffleGoAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGambleRaffleGoAck)obj).index = source.ReadUInt32(); continue;
        case 3: if (obj == null) {protocol.GCGambleRaffleGoAck ___z=new protocol.GCGambleRaffleGoAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGambleRaffleGoAck)obj).show_pos = source.ReadUInt32(); continue;
        default: if (obj == null) {protocol.GCGambleRaffleGoAck ___z=new protocol.GCGambleRaffleGoAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} source.AppendExtensionData((IExtensible)obj); break;
        }
        if (obj == null) {protocol.GCGambleRaffleGoAck ___z=new protocol.GCGambleRaffleGoAck(); ProtoReader.NoteObject(___z, source); obj = ___z;}
        return obj;
    }
    /// <summary>
    /// Writes err_code as field 1 and each loot as its own field-2 sub-message, then appends
    /// extension data.
    /// </summary>
    protected static void WriteGCGambleRaffleRefreshAck(object obj, ProtoWriter dest)
    {
        if (((object)obj.GetType()) != typeof(protocol.GCGambleRaffleRefreshAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGambleRaffleRefreshAck), obj.GetType());
        protocol.GCGambleRaffleRefreshAck instance = (protocol.GCGambleRaffleRefreshAck)obj;
        { uint _val = instance.err_code;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
} { List<data.PBLootReward> _loots = instance.loots;
        
        // Elements are written in list order, and the reader appends them in the same order, so
        // positions are preserved.
        if (_loots != null) { { List<data.PBLootReward>.Enumerator enumerator = _loots.GetEnumerator(); while (enumerator.MoveNext()) {
data.PBLootReward _loots_que = (data.PBLootReward)enumerator.Current;
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken _token_que = ProtoWriter.StartSubItem(_loots_que, dest);
            EmpriseSerializer.WritePBLootReward(_loots_que, dest);
            ProtoWriter.EndSubItem(_token_que, dest);

        }}}}
 }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads GCGambleRaffleRefreshAck. Field-2 entries are appended to the object's existing loots
    /// list and do not replace it.
    /// </summary>
    protected static object ReadGCGambleRaffleRefreshAck(object obj, ProtoReader source)
    {
        int num; while((num = source.ReadFieldHeader()) > 0) switch(num) {
        case 1: if (obj == null) {protocol.GCGambleRaffleRefreshAck ___z=new protocol.GCGambleRaffleRefreshAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGambleRaffleRefreshAck)obj).err_code = source.ReadUInt32(); continue;
        case 2: if (obj == null) {protocol.GCGambleRaffleRefreshAck ___z=new protocol.GCGambleRaffleRefreshAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} { 
        List<data.PBLootReward> _loots = ((protocol.GCGambleRaffleRefreshAck)obj).loots;
        if (_loots == null) {_loots = new List<data.PBLootReward>(); }
        // Consecutive field-2 headers are consumed in one pass. Field-2 entries separated by other
        // fields re-enter this case and keep appending.
        int num_que = source.FieldNumber;
        do { List<data.PBLootReward> obj_ele_que = _loots;
        {
            SubItemToken _token = ProtoReader.StartSubItem(source);
            data.PBLootReward x = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(null, source);
            ProtoReader.EndSubItem(_token, source);
            obj_ele_que.Add(x);
            }} while(source.TryReadFieldHeader(num_que));
 }
 continue;
        default: if (obj == null) {protocol.GCGambleRaffleRefreshAck ___z=new protocol.GCGambleRaffleRefreshAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} source.AppendExtensionData((IExtensible)obj); break;
        }
        if (obj == null) {protocol.GCGambleRaffleRefreshAck ___z=new protocol.GCGambleRaffleRefreshAck(); ProtoReader.NoteObject(___z, source); obj = ___z;}
        return obj;
    }
    /// <summary>
    /// Writes a setting change as an id with an integer value and a string value. Any of the three
    /// is omitted when zero, null or empty.
    /// </summary>
    protected static void WriteGCGameSettingChangeNtf(object obj, ProtoWriter dest)
    {
        if (((object)obj.GetType()) != typeof(protocol.GCGameSettingChangeNtf))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGameSettingChangeNtf), obj.GetType());
        protocol.GCGameSettingChangeNtf instance = (protocol.GCGameSettingChangeNtf)obj;
        { uint _val = instance.id;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
} {
        uint _val = instance.int_val;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
} {
        string _val = instance.str_val;
        // Null and "" are treated alike and both omitted, so a reader cannot tell them apart.
        if (_val != null && _val != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(_val, dest);
        }
}
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }
    protected static object ReadGCGameSettingChangeNtf(object obj, ProtoReader source)
    {
        int num; while((num = source.ReadFieldHeader()) > 0) switch(num) {
        case 1: if (obj == null) {protocol.GCGameSettingChangeNtf ___z=new protocol.GCGameSettingChangeNtf(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGameSettingChangeNtf)obj).id = source.ReadUInt32(); continue;
        case 2: if (obj == null) {protocol.GCGameSettingChangeNtf ___z=new protocol.GCGameSettingChangeNtf(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGameSettingChangeNtf)obj).int_val = source.ReadUInt32(); continue;
        case 3: if (obj == null) {protocol.GCGameSettingChangeNtf ___z=new protocol.GCGameSettingChangeNtf(); ProtoReader.NoteObject(___z, source); obj = ___z;} {
            // str_val is assigned only when ReadString gives a non-null result. A message without
            // field 3 leaves the previous str_val in place.
            string x = source.ReadString();
            if (x != null) { ((protocol.GCGameSettingChangeNtf)obj).str_val = x; }
        }
 continue;
        default: if (obj == null) {protocol.GCGameSettingChangeNtf ___z=new protocol.GCGameSettingChangeNtf(); ProtoReader.NoteObject(___z, source); obj = ___z;} source.AppendExtensionData((IExtensible)obj); break;
        }
        if (obj == null) {protocol.GCGameSettingChangeNtf ___z=new protocol.GCGameSettingChangeNtf(); ProtoReader.NoteObject(___z, source); obj = ___z;}
        return obj;
    }
    /// <summary>
    /// Writes err_code and index as fields 1 and 2, both skipped when zero.
    /// </summary>
    protected static void WriteGCGemInEquipSyntheticAck(object obj, ProtoWriter dest)
    {
        if (((object)obj.GetType()) != typeof(protocol.GCGemInEquipSyntheticAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGemInEquipSyntheticAck), obj.GetType());
        protocol.GCGemInEquipSyntheticAck instance = (protocol.GCGemInEquipSyntheticAck)obj;
        { uint _val = instance.err_code;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
} {
        uint _val = instance.index;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
}
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads fields 1 and 2 of GCGemInEquipSyntheticAck and keeps any other field as extension
    /// data.
    /// </summary>
    protected static object ReadGCGemInEquipSyntheticAck(object obj, ProtoReader source)
    {
        int num; while((num = source.ReadFieldHeader()) > 0) switch(num) {
        case 1: if (obj == null) {protocol.GCGemInEquipSyntheticAck ___z=new protocol.GCGemInEquipSyntheticAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGemInEquipSyntheticAck)obj).err_code = source.ReadUInt32(); continue;
        case 2: if (obj == null) {protocol.GCGemInEquipSyntheticAck ___z=new protocol.GCGemInEquipSyntheticAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGemInEquipSyntheticAck)obj).index = source.ReadUInt32(); continue;
        default: if (obj == null) {protocol.GCGemInEquipSyntheticAck ___z=new protocol.GCGemInEquipSyntheticAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} source.AppendExtensionData((IExtensible)obj); break;
        }
        if (obj == null) {protocol.GCGemInEquipSyntheticAck ___z=new protocol.GCGemInEquipSyntheticAck(); ProtoReader.NoteObject(___z, source); obj = ___z;}
        return obj;
    }
    /// <summary>
    /// Writes err_code as field 1 and the id as a nested field-2 PBUniqueId.
    /// </summary>
    protected static void WriteGCGemInlayAck(object obj, ProtoWriter dest)
    {
        if (((object)obj.GetType()) != typeof(protocol.GCGemInlayAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGemInlayAck), obj.GetType());
        protocol.GCGemInlayAck instance = (protocol.GCGemInlayAck)obj;
        { uint _val = instance.err_code;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
} {
        // A null id writes nothing. A non-null id is length-prefixed through StartSubItem and
        // EndSubItem around WritePBUniqueId.
        data.PBUniqueId _id = instance.id;
        if (_id != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken _token = ProtoWriter.StartSubItem(_id, dest);
            EmpriseSerializer.WritePBUniqueId(_id, dest);
            ProtoWriter.EndSubItem(_token, dest);
        }
}
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads GCGemInlayAck. Field 2 is decoded as a nested PBUniqueId.
    /// </summary>
    protected static object ReadGCGemInlayAck(object obj, ProtoReader source)
    {
        int num; while((num = source.ReadFieldHeader()) > 0) switch(num) {
        case 1: if (obj == null) {protocol.GCGemInlayAck ___z=new protocol.GCGemInlayAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGemInlayAck)obj).err_code = source.ReadUInt32(); continue;
        case 2: if (obj == null) {protocol.GCGemInlayAck ___z=new protocol.GCGemInlayAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} {
            // The existing id is handed to ReadPBUniqueId so incoming fields merge into it. With a
            // null id, a new one is created.
            object _value = ((protocol.GCGemInlayAck)obj).id;
            SubItemToken _token = ProtoReader.StartSubItem(source);
            data.PBUniqueId x = (data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(_value, source);
            ProtoReader.EndSubItem(_token, source);
            if (x != null) { ((protocol.GCGemInlayAck)obj).id = x; }
        }
 continue;
        default: if (obj == null) {protocol.GCGemInlayAck ___z=new protocol.GCGemInlayAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} source.AppendExtensionData((IExtensible)obj); break;
        }
        if (obj == null) {protocol.GCGemInlayAck ___z=new protocol.GCGemInlayAck(); ProtoReader.NoteObject(___z, source); obj = ___z;}
        return obj;
    }
    /// <summary>
    /// GCGemSyntheticAck carries only err_code. A zero code writes no known fields, only extension
    /// data.
    /// </summary>
    protected static void WriteGCGemSyntheticAck(object obj, ProtoWriter dest)
    {
        if (((object)obj.GetType()) != typeof(protocol.GCGemSyntheticAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGemSyntheticAck), obj.GetType());
        protocol.GCGemSyntheticAck instance = (protocol.GCGemSyntheticAck)obj;
        { uint _val = instance.err_code;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
}
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }
    /// <summary>
    /// Only field 1 is known. Every other field number is kept as extension data.
    /// </summary>
    protected static object ReadGCGemSyntheticAck(object obj, ProtoReader source)
    {
        int num; while((num = source.ReadFieldHeader()) > 0) switch(num) {
        case 1: if (obj == null) {protocol.GCGemSyntheticAck ___z=new protocol.GCGemSyntheticAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGemSyntheticAck)obj).err_code = source.ReadUInt32(); continue;
        default: if (obj == null) {protocol.GCGemSyntheticAck ___z=new protocol.GCGemSyntheticAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} source.AppendExtensionData((IExtensible)obj); break;
        }
        if (obj == null) {protocol.GCGemSyntheticAck ___z=new protocol.GCGemSyntheticAck(); ProtoReader.NoteObject(___z, source); obj = ___z;}
        return obj;
    }
    /// <summary>
    /// Same layout as GCGemInlayAck: err_code as field 1, then the optional PBUniqueId sub-message
    /// as field 2.
    /// </summary>
    protected static void WriteGCGemUnInlayAck(object obj, ProtoWriter dest)
    {
        if (((object)obj.GetType()) != typeof(protocol.GCGemUnInlayAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGemUnInlayAck), obj.GetType());
        protocol.GCGemUnInlayAck instance = (protocol.GCGemUnInlayAck)obj;
        { uint _val = instance.err_code;
        if (_val != (uint)0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(_val, dest);
        }
} {
        // The id sub-item is written only when present, and its length prefix is settled by
        // EndSubItem.
        data.PBUniqueId _id = instance.id;
        if (_id != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken _token = ProtoWriter.StartSubItem(_id, dest);
            EmpriseSerializer.WritePBUniqueId(_id, dest);
            ProtoWriter.EndSubItem(_token, dest);
        }
}
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads GCGemUnInlayAck fields 1 and 2, and passes unknown fields to extension data.
    /// </summary>
    protected static object ReadGCGemUnInlayAck(object obj, ProtoReader source)
    {
        int num; while((num = source.ReadFieldHeader()) > 0) switch(num) {
        case 1: if (obj == null) {protocol.GCGemUnInlayAck ___z=new protocol.GCGemUnInlayAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} ((protocol.GCGemUnInlayAck)obj).err_code = source.ReadUInt32(); continue;
        case 2: if (obj == null) {protocol.GCGemUnInlayAck ___z=new protocol.GCGemUnInlayAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} {
            // Merging into the existing id means a reused target object keeps id subfields that
            // the new message does not contain.
            object _value = ((protocol.GCGemUnInlayAck)obj).id;
            SubItemToken _token = ProtoReader.StartSubItem(source);
            data.PBUniqueId x = (data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(_value, source);
            ProtoReader.EndSubItem(_token, source);
            if (x != null) { ((protocol.GCGemUnInlayAck)obj).id = x; }
        }
 continue;
        default: if (obj == null) {protocol.GCGemUnInlayAck ___z=new protocol.GCGemUnInlayAck(); ProtoReader.NoteObject(___z, source); obj = ___z;} source.AppendExtensionData((IExtensible)obj); break;
        }
        // The instance is created even when the message has no fields, so callers always get a
        // non-null GCGemUnInlayAck.
        if (obj == null) {protocol.GCGemUnInlayAck ___z=new protocol.GCGemUnInlayAck(); ProtoReader.NoteObject(___z, source); obj = ___z;}
        return obj;
    }
}
