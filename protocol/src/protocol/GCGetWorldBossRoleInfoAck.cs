/*
 * Defines a protobuf-net message with four unsigned integers: an error code, an attack count
 * increment, a next attack time, and a damage total. All are written as plain varints under tags 1
 * to 4 and omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
        [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCGetWorldBossRoleInfoAck")]
        public class GCGetWorldBossRoleInfoAck : global::ProtoBuf.IExtensible {

            public GCGetWorldBossRoleInfoAck() {}

            private uint _err_code;
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint err_code {
                get { return _err_code; }
                set { _err_code = value; }
            }

            private uint _add_attack_num;
            /// <summary>
            /// add_attack_num is 0 by default and is then not sent, so a receiver reads 0 when the
            /// sender never set it.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "add_attack_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint add_attack_num {
                get { return _add_attack_num; }
                set { _add_attack_num = value; }
            }

            private uint _next_attack_time;
            /// <summary>
            /// next_attack_time is stored as a uint. Its unit and epoch are not defined in this
            /// class.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "next_attack_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint next_attack_time {
                get { return _next_attack_time; }
                set { _next_attack_time = value; }
            }

            private uint _role_hurt;
            /// <summary>
            /// role_hurt is a uint, so it holds values from 0 to 4294967295. A value of 128 is the
            /// first that needs two varint bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "role_hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint role_hurt {
                get { return _role_hurt; }
                set { _role_hurt = value; }
            }

        /// <summary>
        /// Stores fields with undeclared tags so they are kept when the message is written back
        /// out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
