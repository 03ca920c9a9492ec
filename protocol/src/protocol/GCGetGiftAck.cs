/*
 * Protobuf-net message with three optional fields: varint err_code at tag 1, varint id at tag 2
 * and a PBLootReward sub-message at tag 3. Values equal to their defaults of 0 or null are not
 * written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetGiftAck")]
    public class GCGetGiftAck : IExtensible
    {
        private uint _err_code = default(uint);
        private uint _id = default(uint);
        /// <summary>
        /// Null until set. A reply decoded without tag 3 keeps it null, so any use of loot_reward
        /// needs a null check.
        /// </summary>
        private data.PBLootReward _loot_reward = null;

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"loot_reward", DataFormat = DataFormat.Default), DefaultValue(default(data.PBLootReward))]
        public data.PBLootReward loot_reward
        {
            get { return _loot_reward; }
            set { _loot_reward = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Unknown tags are stored in extensionObject and written back out.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
