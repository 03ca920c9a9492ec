/*
 * A protobuf-net message holding two loot ids, last_hurt_lootid under tag 1 and
 * top_10_reward_lootid under tag 2, both as uint varints.
 */
using System;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossReward")]
    public class PBWorldBossReward : IExtensible
    {
        public PBWorldBossReward() {}
        
        /// <summary>
        /// It stays 0 when unset, and because 0 is the declared default it is not serialized, so a
        /// reader cannot tell a 0 id from an absent one.
        /// </summary>
        private uint _last_hurt_lootid;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"last_hurt_lootid")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint last_hurt_lootid
        {
            get { return _last_hurt_lootid; }
            set { _last_hurt_lootid = value; }
        }
        
        private uint _top_10_reward_lootid;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"top_10_reward_lootid")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint top_10_reward_lootid
        {
            get { return _top_10_reward_lootid; }
            set { _top_10_reward_lootid = value; }
        }
  
        /// <summary>
        /// Backing store for unknown fields, which Extensible.GetExtensionObject fills lazily
        /// through the ref.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
