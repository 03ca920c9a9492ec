/*
 * Declares the protobuf-net PBGambleRaffleConfigDB contract: a list of PBGambleRaffleConfigUnitDB
 * entries followed by ten uint settings. The settings cover three costs, refresh times, begin and
 * end times, and gold and loot id values at single and global scope. All scalars are plain varints
 * that default to zero and are omitted when zero, so a setting left unset and one set to zero
 * encode identically. The class only stores these values; any checks on them happen outside it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGambleRaffleConfigDB")]
    public partial class PBGambleRaffleConfigDB : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// configs keeps entries in the order added; each is one tag-1 submessage, and decoding
        /// appends to this readonly list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBGambleRaffleConfigUnitDB> _configs = new global::System.Collections.Generic.List<PBGambleRaffleConfigUnitDB>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"configs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBGambleRaffleConfigUnitDB> configs
        {
            get { return _configs; }
        }

        /// <summary>
        /// cost1 to cost3 sit at tags 2 to 4 as independent values; nothing here relates them to
        /// each other or to configs.
        /// </summary>
        private uint _cost1;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"cost1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cost1
        {
            get { return _cost1; }
            set { _cost1 = value; }
        }
        private uint _cost2;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"cost2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cost2
        {
            get { return _cost2; }
            set { _cost2 = value; }
        }
        private uint _cost3;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"cost3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cost3
        {
            get { return _cost3; }
            set { _cost3 = value; }
        }
        /// <summary>
        /// refresh_times is a count-like uint at tag 5 with no upper bound beyond the 32-bit range.
        /// </summary>
        private uint _refresh_times;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"refresh_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint refresh_times
        {
            get { return _refresh_times; }
            set { _refresh_times = value; }
        }
        /// <summary>
        /// begin_time and end_time are unsigned 32-bit varints with no check that begin precedes
        /// end, so the class stores whatever pair is assigned.
        /// </summary>
        private uint _begin_time;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"begin_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint begin_time
        {
            get { return _begin_time; }
            set { _begin_time = value; }
        }
        private uint _end_time;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        /// <summary>
        /// The single_ and global_ members at tags 8 to 11 each pair a gold value with a loot id.
        /// All these tags are at most 15, so every member of this class uses a one-byte field key.
        /// </summary>
        private uint _single_limit_gold;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"single_limit_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint single_limit_gold
        {
            get { return _single_limit_gold; }
            set { _single_limit_gold = value; }
        }
        private uint _single_limit_lootid;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"single_limit_lootid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint single_limit_lootid
        {
            get { return _single_limit_lootid; }
            set { _single_limit_lootid = value; }
        }
        private uint _global_limit_gold;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"global_limit_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint global_limit_gold
        {
            get { return _global_limit_gold; }
            set { _global_limit_gold = value; }
        }
        /// <summary>
        /// global_limit_lootid reads as zero when tag 11 is absent, the same as when it was written
        /// as zero.
        /// </summary>
        private uint _global_limit_lootid;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"global_limit_lootid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint global_limit_lootid
        {
            get { return _global_limit_lootid; }
            set { _global_limit_lootid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
