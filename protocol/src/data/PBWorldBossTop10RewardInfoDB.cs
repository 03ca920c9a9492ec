/*
 * A protobuf-net pair of role_id under tag 1 and loot_id under tag 2; it is the element type of
 * PBWorldBossRewardInfoDB.top_10_reward.
 */
using System;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossTop10RewardInfoDB")]
    public class PBWorldBossTop10RewardInfoDB : IExtensible
    {
        public PBWorldBossTop10RewardInfoDB() {}
        
        private uint _role_id;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"role_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        
        /// <summary>
        /// A zero loot_id is the default and is omitted, so a reader gets 0 both for an explicit 0
        /// and for a missing field.
        /// </summary>
        private uint _loot_id;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"loot_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint loot_id
        {
            get { return _loot_id; }
            set { _loot_id = value; }
        }
  
        /// <summary>
        /// Kept so that tags this class does not declare survive a read followed by a rewrite.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
