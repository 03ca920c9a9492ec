/*
 * Protobuf-net message holding an optional varint err_code at tag 1 and an optional PBLootReward
 * sub-message at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetGmMakingUpGiftAck")]
    public class GCGetGmMakingUpGiftAck : IExtensible
    {
        private uint _err_code = default(uint);
        /// <summary>
        /// The declared default is null, so an unset loot_reward is skipped on write. A message
        /// lacking tag 2 decodes with loot_reward still null.
        /// </summary>
        private data.PBLootReward _loot_reward = null;

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"loot_reward", DataFormat = DataFormat.Default), DefaultValue(default(data.PBLootReward))]
        public data.PBLootReward loot_reward
        {
            get { return _loot_reward; }
            set { _loot_reward = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Creates extensionObject lazily to hold unknown tags.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
