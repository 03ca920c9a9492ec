/*
 * A protobuf-net record of three uint varints: id under tag 1, roleid under tag 2 and activetime
 * under tag 3, each omitted when it is 0.
 */
using System;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWrestSlotInfoUnit")]
    public class PBWrestSlotInfoUnit : IExtensible
    {
        public PBWrestSlotInfoUnit() {}
        
        private uint _id;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// This is spelled roleid, while other classes use role_id. The Name attribute shows up
        /// only in the generated schema; the binary encoding depends only on the tag number.
        /// </summary>
        private uint _roleid;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"roleid")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        
        /// <summary>
        /// Stored as an unsigned 32-bit varint, so it ranges from 0 to 4,294,967,295 and takes one
        /// to five bytes on the wire.
        /// </summary>
        private uint _activetime;
        [ProtoMember(3, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"activetime")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint activetime
        {
            get { return _activetime; }
            set { _activetime = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
