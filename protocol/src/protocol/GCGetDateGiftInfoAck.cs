/*
 * Protobuf-net message carrying only an optional varint err_code at tag 1. The default is 0, so a
 * zero code is omitted and the serialized message has no fields; it still decodes to err_code 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetDateGiftInfoAck")]
    public class GCGetDateGiftInfoAck : IExtensible
    {
        private uint _err_code = default(uint);

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
