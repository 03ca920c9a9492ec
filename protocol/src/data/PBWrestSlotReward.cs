/*
 * A protobuf-net wrapper with one repeated field, units, of PBWrestSlotRewardUnit under tag 1; it
 * is nested in PBWrestSlotDB.reward.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWrestSlotReward")]
    public class PBWrestSlotReward : IExtensible
    {
        public PBWrestSlotReward() {}
        
        /// <summary>
        /// The list is never null and never replaced, so to reset its contents, clear it instead of
        /// assigning a new list.
        /// </summary>
        private readonly List<PBWrestSlotRewardUnit> _units = new List<PBWrestSlotRewardUnit>();
        [ProtoMember(1, DataFormat=ProtoBuf.DataFormat.Default, Name=@"units")]
        public List<PBWrestSlotRewardUnit> units
        {
            get { return _units; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
