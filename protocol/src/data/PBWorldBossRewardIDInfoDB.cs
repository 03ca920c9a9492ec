/*
 * A protobuf-net entry that pairs a uint id under tag 1 with a nested PBWorldBossRewardInfoDB
 * under tag 2; it is the element type of the infos list in PBWorldBossRewardAllInfoDB.
 */
using System;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossRewardIDInfoDB")]
    public class PBWorldBossRewardIDInfoDB : IExtensible
    {
        public PBWorldBossRewardIDInfoDB() {}
        
        private uint _id;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// A reference that stays null until set; null is not written, and a read without tag 2
        /// leaves it null.
        /// </summary>
        private PBWorldBossRewardInfoDB _info;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name=@"info")]
        [System.ComponentModel.DefaultValue(null)]
        public PBWorldBossRewardInfoDB info
        {
            get { return _info; }
            set { _info = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
