/*
 * Defines a protobuf-net message with an error code, a type value, and two nested loot reward
 * objects under tags 3 and 4. The two reward fields share the PBLootReward type but are separate
 * fields, each null unless the sender wrote it. A receiver must therefore null-check each reward
 * field on its own.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCGetTimingRewardAck")]
    public class GCGetTimingRewardAck : global::ProtoBuf.IExtensible {

        public GCGetTimingRewardAck() {}

        private uint _err_code;
        /// <summary>
        /// err_code is omitted when it is 0, like the other uint fields here.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private uint _type;
        /// <summary>
        /// type is a plain uint. This class does not restrict its range.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type {
            get { return _type; }
            set { _type = value; }
        }
    
        private global::data.PBLootReward _rewards;
        /// <summary>
        /// The default is null, so an unset rewards is not written. Its contents are encoded as a
        /// length-prefixed nested message.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::data.PBLootReward))]
        public global::data.PBLootReward rewards {
            get { return _rewards; }
            set { _rewards = value; }
        }

        private global::data.PBLootReward _add_rewards;
        /// <summary>
        /// add_rewards is a separate tag from rewards. Setting one does not affect the other, and
        /// either can arrive without the other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "add_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::data.PBLootReward))]
        public global::data.PBLootReward add_rewards {
            get { return _add_rewards; }
            set { _add_rewards = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
