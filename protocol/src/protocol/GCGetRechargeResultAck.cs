/*
 * Protobuf-net message with three optional fields: varint err_code at tag 1, string billno at tag
 * 2 and varint gold at tag 3. Values equal to their defaults of 0 or the empty string are not
 * written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetRechargeResultAck")]
    public class GCGetRechargeResultAck : IExtensible
    {
        private uint _err_code = default(uint);
        /// <summary>
        /// The empty-string start value matches its default and keeps billno non-null when tag 2 is
        /// absent.
        /// </summary>
        private string _billno = "";
        private uint _gold = default(uint);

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

        /// <summary>
        /// A gold of 0 is omitted, so receivers read 0 whether the value was zero or never set.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
