/*
 * Protobuf-net message pairing a uint key (tag 1) with a repeated list of uint role_ids (tag 2);
 * PBInviteCode holds two lists of these.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInviteUnit")]
    public class PBInviteUnit : IExtensible
    {
        private uint _key;
        private readonly List<uint> _role_ids = new List<uint>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint key
        {
            get { return _key; }
            set { _key = value; }
        }
        /// <summary>
        /// Unpacked: each id costs one tag byte plus its varint, so ids 1, 2 and 3 take six bytes.
        /// </summary>
        [ProtoMember(2, Name=@"role_ids", DataFormat = DataFormat.TwosComplement)]
        public List<uint> role_ids
        {
            get { return _role_ids; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
