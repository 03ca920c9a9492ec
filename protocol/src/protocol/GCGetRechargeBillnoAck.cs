/*
 * Protobuf-net message with three optional fields: varint err_code at tag 1, string billno at tag
 * 2 and varint pay_id at tag 3. Each is omitted when it equals its default of 0 or the empty
 * string.
 */
using System;
using System.ComponentModel;
using ProtoBuf;


namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetRechargeBillnoAck")]
    public class GCGetRechargeBillnoAck : IExtensible
    {
        private uint _err_code;
        /// <summary>
        /// Starts as "" so billno is not null after decoding a message without tag 2.
        /// </summary>
        private string _billno = "";
        private uint _pay_id;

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

        /// <summary>
        /// A pay_id of 0 is not sent, and it reads back as 0 when absent.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"pay_id", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint pay_id
        {
            get { return _pay_id; }
            set { _pay_id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
