/*
 * Protobuf-net message wrapping one optional PBRoleBaseInfo sub-message at tag 1. A null role_base
 * writes nothing, and a message without tag 1 decodes with role_base left null, so readers must
 * check for it.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetRoleBaseInfoAck")]
    public class GCGetRoleBaseInfoAck : IExtensible
    {
        private data.PBRoleBaseInfo _role_base;

        [ProtoMember(1, IsRequired = false, Name = @"role_base", DataFormat = DataFormat.Default), DefaultValue(null)]
        public data.PBRoleBaseInfo role_base
        {
            get { return _role_base; }
            set { _role_base = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
