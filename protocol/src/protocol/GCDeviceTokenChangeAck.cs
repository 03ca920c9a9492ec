/*
 * Defines the protobuf-net message GCDeviceTokenChangeAck, holding only err_code as optional uint
 * field 1. It is varint-encoded, and a zero value is omitted on write and restored as 0 on read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCDeviceTokenChangeAck")]
    public class GCDeviceTokenChangeAck : IExtensible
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
