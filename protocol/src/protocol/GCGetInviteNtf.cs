/*
 * Protobuf-net message of three repeated fields: PBClientInvite lists at tags 1 and 2, and a list
 * of unsigned ints at tag 3. None of them has a setter, so decoding appends into the lists the
 * object already owns.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoBuf.ProtoContractAttribute(Name = @"GCGetInviteNtf")]
    public class GCGetInviteNtf : IExtensible
    {

        /// <summary>
        /// Readonly and built at construction, so the list is never null. An empty list produces no
        /// tag 1 entries.
        /// </summary>
        private readonly List<data.PBClientInvite> _level_info = new List<data.PBClientInvite>();
        private readonly List<data.PBClientInvite> _recharge_info = new List<data.PBClientInvite>();
        /// <summary>
        /// Not marked packed, so each number is written as its own tag 3 varint.
        /// </summary>
        private readonly List<uint> _have_get_rewards = new List<uint>();

        [ProtoMember(1, Name = @"level_info", DataFormat = DataFormat.Default)]
        public List<data.PBClientInvite> level_info
        {
            get
            {
                return _level_info;
            }
        }

        [ProtoMember(2, Name = @"recharge_info", DataFormat = DataFormat.Default)]
        public List<data.PBClientInvite> recharge_info
        {
            get
            {
                return _recharge_info;
            }
        }

        [ProtoMember(3, Name = @"have_get_rewards", DataFormat = DataFormat.TwosComplement)]
        public List<uint> have_get_rewards
        {
            get
            {
                return _have_get_rewards;
            }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
