/*
 * Defines a protobuf-net message with a single unsigned integer, err_code, under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCLeaveWrestSlotAck")]
    public class GCLeaveWrestSlotAck : global::ProtoBuf.IExtensible
    {
        public GCLeaveWrestSlotAck() {}
        
        private uint _err_code;
        /// <summary>
        /// err_code is written as a varint and skipped when it is 0, so a zero-code message decodes
        /// from empty input.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
