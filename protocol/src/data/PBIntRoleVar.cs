/*
 * Protobuf-net message pairing a uint id with a uint val on tags 1 and 2, both optional with
 * default 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBIntRoleVar")]
    public class PBIntRoleVar : IExtensible
    {
        private uint _id;
        private uint _val;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// val is unsigned, so negative numbers cannot be stored; the largest value, 4294967295,
        /// takes five varint bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint val
        {
            get { return _val; }
            set { _val = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Keeps unrecognized tags so they are written back on re-encode.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
