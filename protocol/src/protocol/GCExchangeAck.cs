/*
 * Defines the protobuf-net message GCExchangeAck, holding a uint err_code as field 1 and an
 * optional nested data.PBLootReward as field 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCExchangeAck")]
    public class GCExchangeAck : IExtensible
    {
        private uint _err_code;
        private data.PBLootReward _reward;

        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        /// <summary>
        /// Null unless set, and null is not written. A response carrying only err_code therefore
        /// reads back with reward == null, which callers must handle.
        /// </summary>
        [DefaultValue(null), ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = DataFormat.Default)]
        public data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
