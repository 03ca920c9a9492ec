/*
 * Holds configuration-shaped data for protobuf-net: a list of per-day entries
 * (PBLimitTimeDayCfgDB, each a list of PBUIntPair) plus four unsigned scalars, global_money,
 * global_loot_id, start_time and end_time, as fields 2 to 5. Data nests downward: this message
 * contains day entries, and each day entry contains pairs. Unknown fields are kept in the
 * extension store.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLimitTimeCostCfgDB")]
    public partial class PBLimitTimeCostCfgDB : global::ProtoBuf.IExtensible {
        public PBLimitTimeCostCfgDB() {}
        
        /// <summary>
        /// Repeated field 1. The list is created once and filled in place, and its order is kept as
        /// written, so an entry's position is the only index it has here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBLimitTimeDayCfgDB> _day_reward = new global::System.Collections.Generic.List<PBLimitTimeDayCfgDB>();
        [global::ProtoBuf.ProtoMember(1, Name=@"day_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBLimitTimeDayCfgDB> day_reward {
            get { return _day_reward; }
        }

        private uint _global_money = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"global_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint global_money {
            get { return _global_money; }
            set { _global_money = value; }
        }

        private uint _global_loot_id = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"global_loot_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint global_loot_id {
            get { return _global_loot_id; }
            set { _global_loot_id = value; }
        }

        /// <summary>
        /// start_time and end_time are plain uint values, and nothing here checks that start
        /// precedes end. A value of 0 is the default and is left out on write.
        /// </summary>
        private uint _start_time = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint start_time {
            get { return _start_time; }
            set { _start_time = value; }
        }

        private uint _end_time = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint end_time {
            get { return _end_time; }
            set { _end_time = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
