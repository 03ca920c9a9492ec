/*
 * Defines the protobuf-net message GCFriendLevelNtf with two optional uint varint fields, role_id
 * (1) and level (2). Each is skipped on write when it is 0, and reads back as 0 when missing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCFriendLevelNtf")]
    public class GCFriendLevelNtf : IExtensible
    {
        private uint _role_id;

        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = DataFormat.TwosComplement)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private uint _level;

        /// <summary>
        /// Zero equals the default, so a level of 0 is never transmitted and is indistinguishable
        /// from an absent field.
        /// </summary>
        [DefaultValue((uint)0), ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
