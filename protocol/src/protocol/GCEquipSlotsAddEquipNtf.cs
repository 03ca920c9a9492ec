/*
 * Defines the protobuf-net message GCEquipSlotsAddEquipNtf, pairing a uint warrior (field 1,
 * varint) with a nested data.PBEquip message (field 2). Both fields are optional, and each is
 * skipped on write when it equals its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCEquipSlotsAddEquipNtf")]
    public class GCEquipSlotsAddEquipNtf : IExtensible
    {
        private uint _warrior;
        private data.PBEquip _equip;

        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"warrior", DataFormat = DataFormat.TwosComplement)]
        public uint warrior
        {
            get { return _warrior; }
            set { _warrior = value; }
        }

        /// <summary>
        /// Defaults to null, so an unset equip is not serialized and a reader that finds no field 2
        /// leaves it null. Callers should check for null before reading its members.
        /// </summary>
        [DefaultValue(null), ProtoMember(2, IsRequired = false, Name = @"equip", DataFormat = DataFormat.Default)]
        public data.PBEquip equip
        {
            get { return _equip; }
            set { _equip = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
