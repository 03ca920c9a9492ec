/*
 * A protobuf-net pair of role_id under tag 1 and hurt under tag 2; it is the element type of the
 * role_hurt lists in PBWorldBossInfoDB and PBWorldBossRewardInfoDB.
 */
using System;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossRoleHurt")]
    public class PBWorldBossRoleHurt : IExtensible
    {
        public PBWorldBossRoleHurt() {}
        
        /// <summary>
        /// The lists holding these entries do not remove duplicates, so one role_id may appear
        /// several times.
        /// </summary>
        private uint _role_id;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"role_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        
        private uint _hurt;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"hurt")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint hurt
        {
            get { return _hurt; }
            set { _hurt = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
