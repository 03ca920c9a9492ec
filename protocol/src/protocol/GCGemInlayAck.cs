/*
 * Protobuf-net message pairing a varint err_code at tag 1 with an embedded PBUniqueId message at
 * tag 2. Both are optional, so 0 and null are left off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGemInlayAck")]
    public class GCGemInlayAck : IExtensible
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
        /// The default format writes id as a length-delimited sub-message. When id is null, nothing
        /// is written, and a reader leaves it null.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default), DefaultValue(null)]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
