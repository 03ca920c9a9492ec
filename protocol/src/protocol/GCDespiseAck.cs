/*
 * Defines the protobuf-net message GCDespiseAck with a single optional varint field err_code,
 * number 1. When err_code is 0 it is not written, and a reader sees the same 0 as its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCDespiseAck")]
    public class GCDespiseAck : IExtensible
    {
        private uint _err_code;

        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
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
