/*
 * A protobuf-net flat reward row with index, role_id, loot_id and hurt as uint varints under tags
 * 1 to 4, and an is_last_hurt flag under tag 5. It is the element type of
 * PBWorldBossRewardInfosToClient.info.
 */
using System;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossRewardInfoToClient")]
    public class PBWorldBossRewardInfoToClient : IExtensible
    {
        public PBWorldBossRewardInfoToClient() {}
        
        /// <summary>
        /// Every scalar here is optional with a zero or false default, so a row where all values
        /// are 0 or false encodes to zero bytes.
        /// </summary>
        private uint _index;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"index")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }
        
        private uint _role_id;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"role_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        
        private uint _loot_id;
        [ProtoMember(3, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"loot_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint loot_id
        {
            get { return _loot_id; }
            set { _loot_id = value; }
        }
        
        /// <summary>
        /// This holds a uint, so totals above 4,294,967,295 cannot be stored, and the class does no
        /// clamping.
        /// </summary>
        private uint _hurt;
        [ProtoMember(4, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"hurt")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint hurt
        {
            get { return _hurt; }
            set { _hurt = value; }
        }
        
        /// <summary>
        /// The bool is encoded as a varint 0 or 1, and only true goes out on the wire.
        /// </summary>
        private bool _is_last_hurt;
        [ProtoMember(5, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name=@"is_last_hurt")]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool is_last_hurt
        {
            get { return _is_last_hurt; }
            set { _is_last_hurt = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
