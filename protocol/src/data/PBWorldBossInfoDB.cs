/*
 * A protobuf-net record for one boss. It has scalar id, timestamp, index, is_end, cur_hp and
 * max_hp, two repeated lists of per-role hurt entries under tags 4 and 5, and an optional nested
 * PBWorldBossRewardInfoDB under tag 6. Each scalar is omitted from the output when it equals its
 * zero or false default, so an explicit zero and an absent field read back the same.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossInfoDB")]
    public class PBWorldBossInfoDB : IExtensible
    {
        public PBWorldBossInfoDB() {}
        
        private uint _id;
        /// <summary>
        /// TwosComplement here means a plain unsigned varint, so the encoded size grows with the
        /// number: 300 needs two bytes, and any value of 2^28 or more needs five.
        /// </summary>
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        private uint _timestamp;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"timestamp")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        
        /// <summary>
        /// No member in this class uses tag 3, so data a sender writes under that tag is held in
        /// the extension store rather than in any property.
        /// </summary>
        private readonly List<PBWorldBossRoleHurt> _role_hurt = new List<PBWorldBossRoleHurt>();
        [ProtoMember(4, DataFormat=ProtoBuf.DataFormat.Default, Name=@"role_hurt")]
        public List<PBWorldBossRoleHurt> role_hurt
        {
            get { return _role_hurt; }
        }
  
        private readonly List<PBWorldBossRoleHurtSort> _role_hurt_sort = new List<PBWorldBossRoleHurtSort>();
        [ProtoMember(5, DataFormat=ProtoBuf.DataFormat.Default, Name=@"role_hurt_sort")]
        public List<PBWorldBossRoleHurtSort> role_hurt_sort
        {
            get { return _role_hurt_sort; }
        }
  
        /// <summary>
        /// This is null by default, and a null value is not written; after reading a message
        /// without tag 6 it stays null, so callers must check it before use.
        /// </summary>
        private PBWorldBossRewardInfoDB _reward_info;
        [ProtoMember(6, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name=@"reward_info")]
        [System.ComponentModel.DefaultValue(null)]
        public PBWorldBossRewardInfoDB reward_info
        {
            get { return _reward_info; }
            set { _reward_info = value; }
        }
        
        private uint _index;
        [ProtoMember(7, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"index")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }
        
        /// <summary>
        /// Because false is the default, only true is written to the wire.
        /// </summary>
        private bool _is_end;
        [ProtoMember(8, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name=@"is_end")]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool is_end
        {
            get { return _is_end; }
            set { _is_end = value; }
        }
        
        /// <summary>
        /// No code here links cur_hp to max_hp; the setters accept any pair, including cur_hp above
        /// max_hp.
        /// </summary>
        private uint _cur_hp;
        [ProtoMember(9, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"cur_hp")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint cur_hp
        {
            get { return _cur_hp; }
            set { _cur_hp = value; }
        }
        
        private uint _max_hp;
        [ProtoMember(10, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"max_hp")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint max_hp
        {
            get { return _max_hp; }
            set { _max_hp = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
