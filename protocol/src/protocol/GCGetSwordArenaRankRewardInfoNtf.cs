/*
 * Defines a protobuf-net notification carrying four unsigned integers: the highest and current
 * ranks, the next reward rank, and a gold amount. Each is written as a varint and omitted when it
 * is 0, so a receiver sees 0 for any field the sender left unset.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCGetSwordArenaRankRewardInfoNtf")]
    public class GCGetSwordArenaRankRewardInfoNtf : global::ProtoBuf.IExtensible {

        public GCGetSwordArenaRankRewardInfoNtf() {}

        private uint _history_highest_rank;
        /// <summary>
        /// history_highest_rank and now_rank are independent fields. The message does not check
        /// whether one is above or below the other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "history_highest_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint history_highest_rank {
            get { return _history_highest_rank; }
            set { _history_highest_rank = value; }
        }

        private uint _now_rank;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "now_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint now_rank {
            get { return _now_rank; }
            set { _now_rank = value; }
        }

        private uint _get_next_reward_rank;
        /// <summary>
        /// get_next_reward_rank is an ordinary property despite the "get" in its name. Tag 3
        /// identifies it on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "get_next_reward_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint get_next_reward_rank {
            get { return _get_next_reward_rank; }
            set { _get_next_reward_rank = value; }
        }

        private uint _gold;
        /// <summary>
        /// gold under tag 4 is a uint, so it cannot carry a negative amount. A value of 300 encodes
        /// as two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gold {
            get { return _gold; }
            set { _gold = value; }
        }

        /// <summary>
        /// Unknown tags received by this notification are kept here rather than dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
