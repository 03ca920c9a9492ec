/*
 * Protobuf-net message with an optional varint err_code at tag 1 and an optional string billno at
 * tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetAppStoreBillStatusAck")]
    public class GCGetAppStoreBillStatusAck : IExtensible
    {
        private uint _err_code;
        /// <summary>
        /// Initialised to "" to match its DefaultValue. A message without tag 2 therefore yields an
        /// empty string rather than null, and an empty billno is not written.
        /// </summary>
        private string _billno = "";

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"billno", DataFormat = DataFormat.Default), DefaultValue("")]
        public string billno
        {
            get { return _billno; }
            set { _billno = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Unknown tags are held in extensionObject and re-emitted when the message is serialized
        /// again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
