/*
 * Protobuf-net message pairing an id with a reset_timestamp, both optional uints on tags 1 and 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInstanceAdventure")]
    public class PBInstanceAdventure : IExtensible
    {
        private uint _id;
        private uint _reset_timestamp;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Stored as an unsigned 32-bit varint, so its range is 0 to 4294967295; 0 is the default
        /// and is not written.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"reset_timestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint reset_timestamp
        {
            get { return _reset_timestamp; }
            set { _reset_timestamp = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Holds any unknown tags from decoding so they are preserved on re-encode.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
