using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// Defines the protobuf-net message GCFightInterveneAck with three optional fields. err_code
    /// (1) and camp1_win (2) are uint varints, and loot_reward (3) is a nested data.PBLootReward.
    /// Zero and null values are not serialized.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GCFightInterveneAck")]
    public class GCFightInterveneAck : IExtensible
    {
        private uint _err_code;
        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private uint _camp1_win;
        /// <summary>
        /// Held as a uint rather than a bool, and the class puts no limit on it. A value of 0 is
        /// not sent, and absence reads back as 0.
        /// </summary>
        [DefaultValue((uint)0), ProtoMember(2, IsRequired = false, Name = @"camp1_win", DataFormat = DataFormat.TwosComplement)]
        public uint camp1_win
        {
            get { return _camp1_win; }
            set { _camp1_win = value; }
        }
        private data.PBLootReward _loot_reward;
        /// <summary>
        /// Stays null when not set or not received, so readers must check for null before use.
        /// </summary>
        [DefaultValue(null), ProtoMember(3, IsRequired = false, Name = @"loot_reward", DataFormat = DataFormat.Default)]
        public data.PBLootReward loot_reward
        {
            get { return _loot_reward; }
            set { _loot_reward = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
