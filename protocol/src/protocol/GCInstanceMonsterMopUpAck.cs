/*
 * Defines a protobuf-net message with an error code, an instance type, a win flag, and a nested
 * loot reward under tags 1 to 4. A false win and a 0 code or type are left out of the output, and
 * a null rewards is skipped. The receiver gets defaults for anything not sent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCInstanceMonsterMopUpAck")]
    public class GCInstanceMonsterMopUpAck : global::ProtoBuf.IExtensible
    {
        public GCInstanceMonsterMopUpAck() {}
        
        private uint _error_code;
        /// <summary>
        /// error_code is omitted when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        private uint _instance_type;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint instance_type
        {
            get { return _instance_type; }
            set { _instance_type = value; }
        }
        private bool _win;
        /// <summary>
        /// Only true is written for win. A loss and an unset field both decode as false.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool win
        {
            get { return _win; }
            set { _win = value; }
        }
        
        private global::data.PBLootReward _rewards;
        /// <summary>
        /// rewards may be null after decoding even when win is true. Nothing here ties the two
        /// fields together.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::data.PBLootReward))]
        public global::data.PBLootReward rewards
        {
            get { return _rewards; }
            set { _rewards = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
