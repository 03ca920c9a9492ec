/*
 * Defines the protobuf-net message GCDelRespectNtf carrying one optional uint, role_id, as field
 * 1. It is varint-encoded and left off the wire when it is 0, which is also its value after a
 * read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCDelRespectNtf")]
    public class GCDelRespectNtf : IExtensible
    {
        private uint _role_id;

        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = DataFormat.TwosComplement)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
