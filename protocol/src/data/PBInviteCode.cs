/*
 * Protobuf-net message made only of repeated fields: two lists of PBInviteUnit (tags 1 and 2) and
 * two lists of uints (tags 3 and 4). With no scalar fields, an object whose lists are all empty
 * and which holds no extension data encodes to no bytes.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInviteCode")]
    public class PBInviteCode : IExtensible
    {
        private readonly List<PBInviteUnit> _level_infos = new List<PBInviteUnit>();
        private readonly List<PBInviteUnit> _recharge_infos = new List<PBInviteUnit>();
        private readonly List<uint> _have_reward_id = new List<uint>();
        private readonly List<uint> _invite_role_ids = new List<uint>();
        private IExtension extensionObject;

        [ProtoMember(1, Name=@"level_infos", DataFormat = DataFormat.Default)]
        public List<PBInviteUnit> level_infos
        {
            get { return _level_infos; }
        }

        [ProtoMember(2, Name=@"recharge_infos", DataFormat = DataFormat.Default)]
        public List<PBInviteUnit> recharge_infos
        {
            get { return _recharge_infos; }
        }

        /// <summary>
        /// Each uint is written unpacked under its own tag 3, and the list keeps order and
        /// duplicates exactly as decoded.
        /// </summary>
        [ProtoMember(3, Name=@"have_reward_id", DataFormat = DataFormat.TwosComplement)]
        public List<uint> have_reward_id
        {
            get { return _have_reward_id; }
        }

        /// <summary>
        /// Same encoding as have_reward_id, but under tag 4.
        /// </summary>
        [ProtoMember(4, Name=@"invite_role_ids", DataFormat = DataFormat.TwosComplement)]
        public List<uint> invite_role_ids
        {
            get { return _invite_role_ids; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
