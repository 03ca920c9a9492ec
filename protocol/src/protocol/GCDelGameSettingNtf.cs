/*
 * Defines the protobuf-net message GCDelGameSettingNtf, whose only field is an optional uint id
 * under number 1. A value of 0 matches the default, so it is not sent and reads back as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCDelGameSettingNtf")]
    public class GCDelGameSettingNtf : IExtensible
    {
        private uint _id;

        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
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
