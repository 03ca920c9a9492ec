/*
 * Defines a protobuf-net message with two unsigned integers, err_code and result, under tags 1 and
 * 2, both written as plain varints.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCGetSlaverAck")]
    public class GCGetSlaverAck : global::ProtoBuf.IExtensible {

        public GCGetSlaverAck() {}

        private uint _err_code;
        /// <summary>
        /// A value of 0 matches the declared default and is not written. A reader therefore gets 0
        /// both when the sender set 0 and when the sender never set the field.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private uint _result;
        /// <summary>
        /// Like err_code, result is omitted when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint result {
            get { return _result; }
            set { _result = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
