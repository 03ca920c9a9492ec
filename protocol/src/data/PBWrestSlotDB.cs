/*
 * A protobuf-net message holding two optional nested messages: a PBWrestSlotReward under tag 1 and
 * a PBWrestSlotInfo under tag 2.
 */
using System;
using ProtoBuf;

namespace data
{
    [Serializable, ProtoContract(Name=@"PBWrestSlotDB")]
    public class PBWrestSlotDB : IExtensible
    {
        public PBWrestSlotDB() {}
        
        /// <summary>
        /// Both references start null and are skipped when null. After reading, either one can be
        /// null on its own, so check each before use.
        /// </summary>
        private PBWrestSlotReward _reward;
        [ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name=@"reward")]
        [System.ComponentModel.DefaultValue(null)]
        public PBWrestSlotReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        
        private PBWrestSlotInfo _info;
        [ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name=@"info")]
        [System.ComponentModel.DefaultValue(null)]
        public PBWrestSlotInfo info
        {
            get { return _info; }
            set { _info = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
