/*
 * Defines the protobuf-net message GCFastUpgradeEquipAck, whose only field is err_code, an
 * optional uint varint under number 1. It is not written when it is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCFastUpgradeEquipAck")]
    public class GCFastUpgradeEquipAck : IExtensible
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
