/*
 * Defines the protobuf-net message GCFreeInnSummonAck. It combines scalar fields (err_code 1, id
 * 2, pos 5), a nested data.PBLootReward (3), and a repeated list of data.PBUIntPair (4). The
 * scalars and reward are optional and skipped at their defaults, while the list is written one
 * element per entry, in list order. Field numbers, not declaration order, decide the order on the
 * wire, so pos goes after the list even though it is declared last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCFreeInnSummonAck")]
    public class GCFreeInnSummonAck : IExtensible
    {
        private uint _err_code;

        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private uint _id;

        [DefaultValue((uint)0), ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private data.PBLootReward _reward;

        [DefaultValue(null), ProtoMember(3, IsRequired = false, Name = @"reward", DataFormat = DataFormat.Default)]
        public data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        /// <summary>
        /// Created empty and never replaced, so the getter never returns null, and protobuf-net
        /// fills it by adding elements on read. An empty list writes nothing. Merging into an
        /// instance that already holds entries appends to them rather than replacing them.
        /// </summary>
        private readonly List<data.PBUIntPair> _activity_reward_candidents = new List<data.PBUIntPair>();
        [ProtoMember(4, Name = @"activity_reward_candidents", DataFormat = DataFormat.Default)]
        public List<data.PBUIntPair> activity_reward_candidents
        {
            get { return _activity_reward_candidents; }
        }

        private uint _pos;

        /// <summary>
        /// Field number 5 follows the repeated field 4. A pos of 0 is not written and reads back as
        /// 0.
        /// </summary>
        [DefaultValue((uint)0), ProtoMember(5, IsRequired = false, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
