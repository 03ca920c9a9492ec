/*
 * Defines the protobuf-net message GCGambleRaffleAck. It mixes three repeated fields (loots 1,
 * index 6, show_pos 7) with optional scalars: three cost_gold values (2 to 4), day_refresh_times
 * (5), extract_free_times (9), and a nested big_loot (8). The repeated fields are read-only lists
 * created empty, so they are never null and are filled by appending. The optional scalars and
 * big_loot are left off the wire when they hold 0 or null. Nothing in the class ties the lengths
 * of loots, index and show_pos together; any relation between them is up to the code that fills
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable, ProtoContract(Name = @"GCGambleRaffleAck")]
    public class GCGambleRaffleAck : IExtensible
    {
        /// <summary>
        /// Each element is written as its own length-delimited field 1 entry, in list order; an
        /// empty list sends nothing. Merging into an existing instance appends to its current
        /// entries.
        /// </summary>
        private readonly List<data.PBLootReward> _loots = new List<data.PBLootReward>();
        [ProtoMember(1, Name = @"loots", DataFormat = DataFormat.Default)]
        public List<data.PBLootReward> loots
        {
            get { return _loots; }
        }

        private uint _cost_gold1;

        /// <summary>
        /// cost_gold1 to cost_gold3 are independent optional varints under numbers 2 to 4. Any of
        /// them set to 0 is not written and reads back as 0.
        /// </summary>
        [DefaultValue((uint)0), ProtoMember(2, IsRequired = false, Name = @"cost_gold1", DataFormat = DataFormat.TwosComplement)]
        public uint cost_gold1
        {
            get { return _cost_gold1; }
            set { _cost_gold1 = value; }
        }

        private uint _cost_gold2;

        [DefaultValue((uint)0), ProtoMember(3, IsRequired = false, Name = @"cost_gold2", DataFormat = DataFormat.TwosComplement)]
        public uint cost_gold2
        {
            get { return _cost_gold2; }
            set { _cost_gold2 = value; }
        }

        private uint _cost_gold3;

        [DefaultValue((uint)0), ProtoMember(4, IsRequired = false, Name = @"cost_gold3", DataFormat = DataFormat.TwosComplement)]
        public uint cost_gold3
        {
            get { return _cost_gold3; }
            set { _cost_gold3 = value; }
        }

        private uint _day_refresh_times;

        [DefaultValue((uint)0), ProtoMember(5, IsRequired = false, Name = @"day_refresh_times", DataFormat = DataFormat.TwosComplement)]
        public uint day_refresh_times
        {
            get { return _day_refresh_times; }
            set { _day_refresh_times = value; }
        }

        private readonly List<uint> _index = new List<uint>();
        /// <summary>
        /// A repeated uint written as separate varint entries, one per element, since the attribute
        /// does not request packed encoding. For example, [3, 7] becomes two field 6 entries.
        /// </summary>
        [ProtoMember(6, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        public List<uint> index
        {
            get { return _index; }
        }

        private readonly List<uint> _show_pos = new List<uint>();
        [ProtoMember(7, Name = @"show_pos", DataFormat = DataFormat.TwosComplement)]
        public List<uint> show_pos
        {
            get { return _show_pos; }
        }

        private data.PBLootReward _big_loot;

        /// <summary>
        /// Unlike the loots list, this is a single optional nested reward that stays null when
        /// absent.
        /// </summary>
        [DefaultValue(null), ProtoMember(8, IsRequired = false, Name = @"big_loot", DataFormat = DataFormat.Default)]
        public data.PBLootReward big_loot
        {
            get { return _big_loot; }
            set { _big_loot = value; }
        }

        private uint _extract_free_times;

        /// <summary>
        /// Field number 9 is the highest in this message. A value of 0 is omitted, like the other
        /// optional uints.
        /// </summary>
        [DefaultValue((uint)0), ProtoMember(9, IsRequired = false, Name = @"extract_free_times", DataFormat = DataFormat.TwosComplement)]
        public uint extract_free_times
        {
            get { return _extract_free_times; }
            set { _extract_free_times = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
