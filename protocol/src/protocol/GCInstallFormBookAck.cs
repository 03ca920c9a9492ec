/*
 * Defines a protobuf-net message with a single unsigned integer, err_code, under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
        [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCInstallFormBookAck")]
        public class GCInstallFormBookAck : global::ProtoBuf.IExtensible {

        public GCInstallFormBookAck() {}

            private uint _err_code;
            /// <summary>
            /// A value of 0 matches the declared default and is not serialized, so the encoded
            /// message is then zero bytes long.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint err_code {
                get { return _err_code; }
                set { _err_code = value; }
            }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
