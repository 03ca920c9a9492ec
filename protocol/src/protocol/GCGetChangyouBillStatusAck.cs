/*
 * Protobuf-net message with an optional varint err_code at tag 1 and an optional string billno at
 * tag 2. Each field is omitted from the output when it equals its default of 0 or the empty
 * string.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetChangyouBillStatusAck")]
    public class GCGetChangyouBillStatusAck : IExtensible
    {
        private uint _err_code = default(uint);
        /// <summary>
        /// The empty-string initial value keeps billno non-null when tag 2 is absent.
        /// </summary>
        private string _billno = "";

        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
