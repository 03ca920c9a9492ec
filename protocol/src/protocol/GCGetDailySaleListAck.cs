/*
 * Protobuf-net message wrapping one optional PBDailySaleListDB sub-message at tag 1, written
 * length-delimited. A null list emits no field and decodes back as null when tag 1 is missing, so
 * readers must allow for null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetDailySaleListAck")]
    public class GCGetDailySaleListAck : IExtensible
    {
        private data.PBDailySaleListDB _list;

        [ProtoMember(1, IsRequired = false, Name = @"list", DataFormat = DataFormat.Default), DefaultValue(null)]
        public data.PBDailySaleListDB list
        {
            get { return _list; }
            set { _list = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
