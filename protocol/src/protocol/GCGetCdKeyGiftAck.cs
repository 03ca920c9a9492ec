/*
 * Protobuf-net message with an optional varint err_code at tag 1 and an optional PBLootReward
 * sub-message at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetCdKeyGiftAck")]
    public class GCGetCdKeyGiftAck : IExtensible
    {
        private uint _err_code = default(uint);
        /// <summary>
        /// Starts null, matching the declared default. A reply with no tag 2 leaves reward null, so
        /// readers must check before using it.
        /// </summary>
        private data.PBLootReward _reward = null;

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = DataFormat.Default), DefaultValue(default(data.PBLootReward))]
        public data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Unrecognised tags are held in extensionObject, which is allocated only on request.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
