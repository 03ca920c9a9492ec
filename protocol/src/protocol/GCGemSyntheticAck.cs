/*
 * Protobuf-net message whose only payload is a varint err_code at tag 1. Its default is 0, so a
 * zero code produces no bytes for the field, and an empty message decodes to 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGemSyntheticAck")]
    public class GCGemSyntheticAck : IExtensible
    {
        private uint _err_code;

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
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
