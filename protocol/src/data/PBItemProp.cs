/*
 * Protobuf-net message pairing a prop_id with a prop_value, both optional uints on tags 1 and 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBItemProp")]
    public class PBItemProp : IExtensible
    {
        private uint _prop_id;
        private uint _prop_value;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"prop_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint prop_id
        {
            get { return _prop_id; }
            set { _prop_id = value; }
        }
        /// <summary>
        /// Zero is the default and is skipped on write, so a property whose value is 0 travels as
        /// prop_id alone.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"prop_value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint prop_value
        {
            get { return _prop_value; }
            set { _prop_value = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Gives protobuf-net the store for unknown tags; with createIfMissing true it allocates
        /// that store when first needed.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
