/*
 * Protobuf-net message with an optional varint err_code at tag 1 and an optional PBLootReward
 * sub-message named loot at tag 2. Zero and null, their defaults, are omitted when writing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetInviteRewardAck")]
    public class GCGetInviteRewardAck : IExtensible
    {
        private uint _err_code = default(uint);
        /// <summary>
        /// Stays null when a decoded message has no tag 2, so callers reading loot must check for
        /// null first.
        /// </summary>
        private data.PBLootReward _loot = null;

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"loot", DataFormat = DataFormat.Default), DefaultValue(default(data.PBLootReward))]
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
