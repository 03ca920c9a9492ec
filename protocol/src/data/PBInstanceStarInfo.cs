/*
 * Protobuf-net message pairing an id with a star value, both optional uints on tags 1 and 2;
 * PBInstance keeps a repeated list of these under star_infos.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInstanceStarInfo")]
    public class PBInstanceStarInfo : IExtensible
    {
        private uint _id;
        private uint _star;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// A star of 0 is omitted on write, so an entry with id 0 and star 0 encodes to zero bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint star
        {
            get { return _star; }
            set { _star = value; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
