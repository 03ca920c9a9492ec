/*
 * Defines a protobuf-net message with error_code under tag 1 and a nested loot reward, rewards,
 * under tag 2. This message names its code error_code, so code shared with the err_code messages
 * cannot read the property by one common name.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCInstanceAdventureAck")]
    public class GCInstanceAdventureAck : global::ProtoBuf.IExtensible
    {
        public GCInstanceAdventureAck() {}
        
        private uint _error_code;
        /// <summary>
        /// error_code is omitted when it is 0, and a receiver then reads 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        
        private global::data.PBLootReward _rewards;
        /// <summary>
        /// A null rewards value is not written, so receivers get null whenever the sender attached
        /// no reward.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::data.PBLootReward))]
        public global::data.PBLootReward rewards
        {
            get { return _rewards; }
            set { _rewards = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
