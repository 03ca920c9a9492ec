/*
 * Defines the protobuf-net message GCGameSettingChangeNtf with an id (1), a uint int_val (2) and a
 * string str_val (3). All three are optional and are skipped on write when they equal their
 * defaults of 0 or the empty string.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCGameSettingChangeNtf")]
    public class GCGameSettingChangeNtf : IExtensible
    {
        private uint _id;

        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _int_val;

        [DefaultValue((uint)0), ProtoMember(2, IsRequired = false, Name = @"int_val", DataFormat = DataFormat.TwosComplement)]
        public uint int_val
        {
            get { return _int_val; }
            set { _int_val = value; }
        }

        /// <summary>
        /// Initialised to match its DefaultValue, so a new instance starts non-null. An empty value
        /// is not written, and a reader that finds no field 3 keeps this initial value.
        /// </summary>
        private string _str_val = "";

        [DefaultValue(""), ProtoMember(3, IsRequired = false, Name = @"str_val", DataFormat = DataFormat.Default)]
        public string str_val
        {
            get { return _str_val; }
            set { _str_val = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
