/*
 * Protobuf-net message wrapping one optional PBLevelSaleListDB sub-message at tag 1. Null is the
 * default, so an unset list writes nothing, and a message without tag 1 decodes with list null,
 * which callers must handle.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetLevelSaleListAck")]
    public class GCGetLevelSaleListAck : IExtensible
    {
        private data.PBLevelSaleListDB _list;

        [ProtoMember(1, IsRequired = false, Name = @"list", DataFormat = DataFormat.Default), DefaultValue(null)]
        public data.PBLevelSaleListDB list
        {
            get { return _list; }
            set { _list = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
