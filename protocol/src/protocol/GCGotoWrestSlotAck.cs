/*
 * Defines a protobuf-net message with an error code, a nested fight procedure object, and a nested
 * loot reward object under tags 1, 2 and 3. The two nested fields are null unless the sender
 * included them. A receiver must null-check both, and with err_code at 0 the err_code field is not
 * on the wire at all.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
        [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCGotoWrestSlotAck")]
        public class GCGotoWrestSlotAck : global::ProtoBuf.IExtensible {

            public GCGotoWrestSlotAck() {}

            private uint _err_code;
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint err_code {
                get { return _err_code; }
                set { _err_code = value; }
            }

            private global::data.PBFightProcedure _fight_procedure;
            /// <summary>
            /// fight_procedure is encoded as a length-prefixed sub-message. A null value is skipped
            /// when writing.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(global::data.PBFightProcedure))]
            public global::data.PBFightProcedure fight_procedure {
                get { return _fight_procedure; }
                set { _fight_procedure = value; }
            }

            private global::data.PBLootReward _loot_reward;
            /// <summary>
            /// loot_reward is independent of fight_procedure and may be present while the other
            /// field is absent.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(global::data.PBLootReward))]
            public global::data.PBLootReward loot_reward {
                get { return _loot_reward; }
                set { _loot_reward = value; }
            }

        /// <summary>
        /// The extension holder is created on demand and keeps unknown fields for round-tripping.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
