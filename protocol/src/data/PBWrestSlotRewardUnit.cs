/*
 * A protobuf-net id and value pair, both uint varints under tags 1 and 2.
 */
using System;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWrestSlotRewardUnit")]
    public class PBWrestSlotRewardUnit : IExtensible
    {
        public PBWrestSlotRewardUnit() {}
        
        private uint _id;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// The property is named value, so inside its own setter the keyword value means the
        /// incoming argument, and _value = value stores that argument in the field.
        /// </summary>
        private uint _value;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"value")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint value
        {
            get { return _value; }
            set { _value = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
