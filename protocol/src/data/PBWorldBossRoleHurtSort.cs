/*
 * A protobuf-net message that pairs one hurt value under tag 1 with a repeated list of role ids
 * under tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossRoleHurtSort")]
    public class PBWorldBossRoleHurtSort : IExtensible
    {
        public PBWorldBossRoleHurtSort() {}
        
        /// <summary>
        /// This is declared before tag 1, but the tag numbers identify fields on the wire, not
        /// their order in the source. Without IsPacked, each id is written with its own tag.
        /// </summary>
        private readonly List<uint> _role_id = new List<uint>();
        [ProtoMember(2, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name=@"role_id")]
        public List<uint> role_id
        {
            get { return _role_id; }
        }
  
        private uint _hurt;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name=@"hurt")]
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
