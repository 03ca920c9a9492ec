/*
 * A protobuf-net pair of id under tag 1 and role_id under tag 2, both optional uint varints.
 */
using System;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWrestSlotUnitInfo")]
    public class PBWrestSlotUnitInfo : IExtensible
    {
        public PBWrestSlotUnitInfo() {}
        
        /// <summary>
        /// Zero is the declared default, so an id of 0 is never written, and a reader cannot tell
        /// it apart from an absent tag. For example, id 5 encodes as two bytes: the tag byte 0x08,
        /// then 0x05.
        /// </summary>
        private uint _id;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        private uint _role_id;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"role_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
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
