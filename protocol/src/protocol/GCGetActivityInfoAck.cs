/*
 * Protobuf-net message wrapping a single optional PBActivityInfoUnitDB sub-message at tag 1. A
 * null info writes no field, and a reader that finds no tag 1 leaves info null, so callers must
 * check for null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetActivityInfoAck")]
    public class GCGetActivityInfoAck : IExtensible
    {
        private data.PBActivityInfoUnitDB _info;

        [ProtoMember(1, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default), DefaultValue(null)]
        public data.PBActivityInfoUnitDB info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
