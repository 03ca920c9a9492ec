/*
 * A protobuf-net message that groups three repeated fields: boss records of type PBWorldBossInfoDB
 * under tag 1, and two lists of scapegoat-baby records under tags 2 and 3. Each list is created
 * with the object and exposed get-only. Tags the class does not declare are kept through the
 * IExtensible store.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWorldBossAllInfoDB")]
    public class PBWorldBossAllInfoDB : IExtensible
    {
        public PBWorldBossAllInfoDB() {}
        
        /// <summary>
        /// Created once and never reassigned, so deserializing appends decoded items to this list
        /// rather than replacing it; an empty list writes nothing.
        /// </summary>
        private readonly List<PBWorldBossInfoDB> _info = new List<PBWorldBossInfoDB>();
        [ProtoMember(1, DataFormat=ProtoBuf.DataFormat.Default, Name=@"info")]
        public List<PBWorldBossInfoDB> info
        {
            get { return _info; }
        }
  
        private readonly List<PBUseScapegoatBabyInfo> _scapegoat_baby_info = new List<PBUseScapegoatBabyInfo>();
        [ProtoMember(2, DataFormat=ProtoBuf.DataFormat.Default, Name=@"scapegoat_baby_info")]
        public List<PBUseScapegoatBabyInfo> scapegoat_baby_info
        {
            get { return _scapegoat_baby_info; }
        }
  
        private readonly List<PBUseScapegoatBabyRewardInfo> _scapegoat_baby_reward_info = new List<PBUseScapegoatBabyRewardInfo>();
        [ProtoMember(3, DataFormat=ProtoBuf.DataFormat.Default, Name=@"scapegoat_baby_reward_info")]
        public List<PBUseScapegoatBabyRewardInfo> scapegoat_baby_reward_info
        {
            get { return _scapegoat_baby_reward_info; }
        }
  
        /// <summary>
        /// Holds fields read under undeclared tags so they can be written back out; it stays null
        /// until protobuf-net asks for it to be created.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
