/*
 * Defines the protobuf-net message GCDelGameSettingAck with one optional uint, err_code, as field
 * 1. It is written as a varint and skipped entirely when it equals its default of 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCDelGameSettingAck")]
    public class GCDelGameSettingAck : IExtensible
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
