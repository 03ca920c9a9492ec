/*
 * Defines the protobuf-net message GCEquipSlotsDelEquipNtf, which carries a uint warrior as field
 * 1 and a nested data.PBUniqueId as field 2. Both fields are optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCEquipSlotsDelEquipNtf")]
    public class GCEquipSlotsDelEquipNtf : IExtensible
    {
        private uint _warrior;
        private data.PBUniqueId _id;

        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"warrior", DataFormat = DataFormat.TwosComplement)]
        public uint warrior
        {
            get { return _warrior; }
            set { _warrior = value; }
        }

        /// <summary>
        /// Despite its name, id is a nested data.PBUniqueId message written length-delimited, not a
        /// varint like warrior. It stays null, and is omitted, when not set.
        /// </summary>
        [DefaultValue(null), ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default)]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
