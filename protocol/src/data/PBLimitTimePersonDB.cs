/*
 * Stores four unsigned values for protobuf-net as fields 1 to 4: a daily money amount with its
 * refresh time, a running sum and a first refresh time. Any reset of the daily value against
 * day_refresh_time happens in callers; this class only holds and serializes the numbers.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLimitTimePersonDB")]
    public partial class PBLimitTimePersonDB : global::ProtoBuf.IExtensible {
        public PBLimitTimePersonDB() {}
        
        /// <summary>
        /// Ranges from 0 to 4294967295; 0 is the default and is omitted on write.
        /// </summary>
        private uint _day_cost_money = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"day_cost_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint day_cost_money {
            get { return _day_cost_money; }
            set { _day_cost_money = value; }
        }

        private uint _day_refresh_time = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"day_refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint day_refresh_time {
            get { return _day_refresh_time; }
            set { _day_refresh_time = value; }
        }

        /// <summary>
        /// The sum and the daily amount are separate fields, and nothing here keeps sum_cost_money
        /// at least as large as day_cost_money.
        /// </summary>
        private uint _sum_cost_money = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"sum_cost_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sum_cost_money {
            get { return _sum_cost_money; }
            set { _sum_cost_money = value; }
        }

        /// <summary>
        /// As with the other uint fields, a time of 0 reads back the same whether it was written or
        /// absent.
        /// </summary>
        private uint _first_refresh_time = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"first_refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint first_refresh_time {
            get { return _first_refresh_time; }
            set { _first_refresh_time = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
