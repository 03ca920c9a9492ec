/*
 * A protobuf-net container with a minid and maxid pair, a repeated list of
 * PBWorldBossRewardIDInfoDB entries, a last_hurt_role_id, and a repeated list of
 * PBWorldBossTop10RankingInfo. The lists are owned by the instance and filled by appending. The
 * three scalars are optional varints that are written only when they are non-zero. Nothing in the
 * class ties minid or maxid to the ids inside infos, or keeps minid at or below maxid.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossRewardAllInfoDB")]
    public class PBWorldBossRewardAllInfoDB : IExtensible
    {
        public PBWorldBossRewardAllInfoDB() {}
        
        private uint _minid;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"minid")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint minid
        {
            get { return _minid; }
            set { _minid = value; }
        }
        
        private uint _maxid;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"maxid")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint maxid
        {
            get { return _maxid; }
            set { _maxid = value; }
        }
  
        /// <summary>
        /// Each entry pairs an id with a reward record, and nothing here rejects two entries that
        /// share an id.
        /// </summary>
        private readonly List<PBWorldBossRewardIDInfoDB> _infos = new List<PBWorldBossRewardIDInfoDB>();
        [ProtoMember(3, DataFormat=ProtoBuf.DataFormat.Default, Name=@"infos")]
        public List<PBWorldBossRewardIDInfoDB> infos
        {
            get { return _infos; }
        }
  
        private uint _last_hurt_role_id;
        [ProtoMember(4, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"last_hurt_role_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint last_hurt_role_id
        {
            get { return _last_hurt_role_id; }
            set { _last_hurt_role_id = value; }
        }
  
        /// <summary>
        /// Tag 5 items are written in list order, and reading appends them in the order they appear
        /// on the wire.
        /// </summary>
        private readonly List<PBWorldBossTop10RankingInfo> _top10info = new List<PBWorldBossTop10RankingInfo>();
        [ProtoMember(5, DataFormat=ProtoBuf.DataFormat.Default, Name=@"top10info")]
        public List<PBWorldBossTop10RankingInfo> top10info
        {
            get { return _top10info; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
