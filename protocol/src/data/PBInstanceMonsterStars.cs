/*
 * Protobuf-net message pairing an id with a stars count as optional uints on tags 1 and 2; it is
 * the element type of the monsters_star list in PBInstanceMapMonster.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInstanceMonsterStars")]
    public class PBInstanceMonsterStars : IExtensible
    {
        private uint _id;
        private uint _stars;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Zero stars is the default and is left off the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"stars", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint stars
        {
            get { return _stars; }
            set { _stars = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Returns stored unknown-field data; with createIfMissing false it gives null when nothing
        /// was stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
