/*
 * Protobuf-net message with an optional varint err_code at tag 1 and an optional string billno at
 * tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetOtherBillStatusAck")]
    public class GCGetOtherBillStatusAck : IExtensible
    {
        private uint _err_code;
        /// <summary>
        /// Matches DefaultValue(""), so billno decodes as an empty string rather than null when tag
        /// 2 is missing. An empty value is left off the wire.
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
        /// Unknown tags are kept in extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
