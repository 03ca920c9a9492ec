/*
 * A protobuf-net reward record made of last_hurt_lootid, last_roleid, three repeated lists, and a
 * monster_index. The lists hold top-10 reward entries, top-10 ranking groups and per-role hurt
 * entries. It is nested both in PBWorldBossInfoDB.reward_info and in
 * PBWorldBossRewardIDInfoDB.info, so a schema change here affects both paths. Its lists are
 * get-only and fill by appending, so deserializing twice into one instance doubles their contents.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossRewardInfoDB")]
    public class PBWorldBossRewardInfoDB : IExtensible
    {
        public PBWorldBossRewardInfoDB() {}
        
        private uint _last_hurt_lootid;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"last_hurt_lootid")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint last_hurt_lootid
        {
            get { return _last_hurt_lootid; }
            set { _last_hurt_lootid = value; }
        }
        
        private uint _last_roleid;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"last_roleid")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint last_roleid
        {
            get { return _last_roleid; }
            set { _last_roleid = value; }
        }
  
        /// <summary>
        /// The name suggests ten entries, but the list has no size limit, and any count serializes.
        /// </summary>
        private readonly List<PBWorldBossTop10RewardInfoDB> _top_10_reward = new List<PBWorldBossTop10RewardInfoDB>();
        [ProtoMember(3, DataFormat=ProtoBuf.DataFormat.Default, Name=@"top_10_reward")]
        public List<PBWorldBossTop10RewardInfoDB> top_10_reward
        {
            get { return _top_10_reward; }
        }
  
        private readonly List<PBWorldBossTop10RankingInfo> _top10_ranking_info = new List<PBWorldBossTop10RankingInfo>();
        [ProtoMember(4, DataFormat=ProtoBuf.DataFormat.Default, Name=@"top10_ranking_info")]
        public List<PBWorldBossTop10RankingInfo> top10_ranking_info
        {
            get { return _top10_ranking_info; }
        }
  
        /// <summary>
        /// This list has the same element type as PBWorldBossInfoDB.role_hurt, so entries can move
        /// between the two without conversion.
        /// </summary>
        private readonly List<PBWorldBossRoleHurt> _role_hurt = new List<PBWorldBossRoleHurt>();
        [ProtoMember(5, DataFormat=ProtoBuf.DataFormat.Default, Name=@"role_hurt")]
        public List<PBWorldBossRoleHurt> role_hurt
        {
            get { return _role_hurt; }
        }
  
        /// <summary>
        /// An optional varint; 0 is the default and is not written.
        /// </summary>
        private uint _monster_index;
        [ProtoMember(6, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"monster_index")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint monster_index
        {
            get { return _monster_index; }
            set { _monster_index = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
