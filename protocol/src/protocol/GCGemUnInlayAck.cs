/*
 * Protobuf-net message holding an optional varint err_code at tag 1 and an optional embedded
 * PBUniqueId at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGemUnInlayAck")]
    public class GCGemUnInlayAck : IExtensible
    {
        private uint _err_code;
        private data.PBUniqueId _id;

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        /// <summary>
        /// Null is the declared default, so an unset id is skipped when writing. It stays null
        /// after reading a message that lacks tag 2.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default), DefaultValue(null)]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Unrecognised tags are kept in extensionObject, which is created on demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
