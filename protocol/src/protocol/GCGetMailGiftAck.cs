/*
 * Protobuf-net message with four optional fields: varint err_code at tag 1, string mail_title at
 * tag 2, a PBLootReward sub-message named reward at tag 3 and varint id at tag 4. The tag numbers,
 * not the order of fields in the class, fix the wire layout.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetMailGiftAck")]
    public class GCGetMailGiftAck : IExtensible
    {
        private uint _err_code = default(uint);
        /// <summary>
        /// Initialised to "" like its DefaultValue, so a missing tag 2 decodes as an empty title,
        /// never null.
        /// </summary>
        private string _mail_title = "";
        /// <summary>
        /// Null by default, and it remains null when tag 3 is absent.
        /// </summary>
        private data.PBLootReward _reward = null;
        private uint _id = default(uint);

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"mail_title", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mail_title
        {
            get { return _mail_title; }
            set { _mail_title = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"reward", DataFormat = DataFormat.Default), DefaultValue(default(data.PBLootReward))]
        public data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
