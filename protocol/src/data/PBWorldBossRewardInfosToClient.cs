/*
 * A protobuf-net wrapper that carries one repeated field, info, of PBWorldBossRewardInfoToClient
 * rows under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossRewardInfosToClient")]
    public class PBWorldBossRewardInfosToClient : IExtensible
    {
        public PBWorldBossRewardInfosToClient() {}
        
        /// <summary>
        /// This is never null: an empty list encodes to nothing and decodes as an empty list.
        /// </summary>
        private readonly List<PBWorldBossRewardInfoToClient> _info = new List<PBWorldBossRewardInfoToClient>();
        [ProtoMember(1, DataFormat=ProtoBuf.DataFormat.Default, Name=@"info")]
        public List<PBWorldBossRewardInfoToClient> info
        {
            get { return _info; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
