/*
 * Defines a protobuf-net message with a repeated list of challenge items plus six unsigned
 * integers covering ranks, a reward threshold and a gold amount, and an attacker id. Each uint
 * uses TwosComplement, which for an unsigned value is a plain varint: a value up to 127 takes one
 * byte, and 300 takes two bytes (0xAC 0x02). Any uint equal to 0 is left out of the output
 * entirely.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCGetSwordArenaChallengeListAck")]
    public class GCGetSwordArenaChallengeListAck : global::ProtoBuf.IExtensible {

        public GCGetSwordArenaChallengeListAck() {}

        /// <summary>
        /// The list is readonly, so callers add to it rather than replace it. Deserialization
        /// appends each decoded tag-1 item in order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protocol.PBSwordArenaChallengeListItem> _challenge_list = new global::System.Collections.Generic.List<global::protocol.PBSwordArenaChallengeListItem>();
        [global::ProtoBuf.ProtoMember(1, Name = "challenge_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protocol.PBSwordArenaChallengeListItem> challenge_list
        {
            get { return _challenge_list; }
        }
    
        private uint _my_rank;
        /// <summary>
        /// my_rank is omitted when it is 0, so 0 cannot be told apart from an absent field on the
        /// receiving side.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "my_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint my_rank {
            get { return _my_rank; }
            set { _my_rank = value; }
        }

        private uint _history_highest;
        /// <summary>
        /// history_highest is a separate field from my_rank under tag 3. Nothing in this class
        /// keeps the two values consistent with each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "history_highest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint history_highest {
            get { return _history_highest; }
            set { _history_highest = value; }
        }

        private uint _next_reward_rank;
        /// <summary>
        /// next_reward_rank and next_reward_gold under tag 5 are independent fields. The serializer
        /// does not check that they are set together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "next_reward_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint next_reward_rank {
            get { return _next_reward_rank; }
            set { _next_reward_rank = value; }
        }

        private uint _next_reward_gold;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "next_reward_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint next_reward_gold {
            get { return _next_reward_gold; }
            set { _next_reward_gold = value; }
        }

        private uint _last_rank;
        /// <summary>
        /// last_rank follows the same zero-omitting varint rule as the other rank fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "last_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_rank {
            get { return _last_rank; }
            set { _last_rank = value; }
        }
    
        private uint _last_be_attacked_by_id;
        /// <summary>
        /// last_be_attacked_by_id is an id carried as a uint under tag 7. A value of 0 is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "last_be_attacked_by_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_be_attacked_by_id {
            get { return _last_be_attacked_by_id; }
            set { _last_be_attacked_by_id = value; }
        }

        /// <summary>
        /// Keeps fields with undeclared tags, so they round-trip when the message is decoded and
        /// encoded again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
