/*
 * Defines the protobuf-net message GCGainstAck, carrying err_code (1) and result (2) as optional
 * uint varints and loot (3) as an optional nested data.PBLootReward.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCGainstAck")]
    public class GCGainstAck : IExtensible
    {
        private uint _err_code;
        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private uint _result;
        /// <summary>
        /// Stored as a plain uint with no range checked here. A value of 0 is omitted on write and
        /// is also what a reader gets when the field is absent.
        /// </summary>
        [DefaultValue((uint)0), ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        private data.PBLootReward _loot;
        /// <summary>
        /// Null unless the sender sets it; null is not serialized, so readers must guard against
        /// it.
        /// </summary>
        [DefaultValue(null), ProtoMember(3, IsRequired = false, Name = @"loot", DataFormat = DataFormat.Default)]
        public data.PBLootReward loot
        {
            get { return _loot; }
            set { _loot = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
