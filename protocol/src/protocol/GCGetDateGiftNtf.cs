/*
 * Protobuf-net message with one optional varint id at tag 1. An id of 0 equals the declared
 * default and is not written, so a receiver cannot tell 0 apart from an unset id.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetDateGiftNtf")]
    public class GCGetDateGiftNtf : IExtensible
    {
        private uint _id = default(uint);

        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
