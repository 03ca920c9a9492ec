/*
 * Protobuf-net message holding one instance record: two uint scalars, five repeated lists of
 * nested messages or uints, and a bool, on tags 1 to 9. PBInstances holds three of these, one per
 * field. The repeated fields are getter-only lists created with the object, so they are never
 * null; decoding appends to them, and callers modify them in place.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInstance")]
    public class PBInstance : IExtensible
    {
        private uint _current_instance_object_id;
        private uint _daily_instance_reset_timestamp;
        /// <summary>
        /// Each list field is readonly, so its property returns this same list for the object's
        /// whole lifetime.
        /// </summary>
        private readonly List<PBInstanceMonster> _monsters = new List<PBInstanceMonster>();
        private readonly List<PBInstanceMonsterAdditionKillTimes> _monster_additional_counts = new List<PBInstanceMonsterAdditionKillTimes>();
        private readonly List<PBInstanceStarInfo> _star_infos = new List<PBInstanceStarInfo>();
        private readonly List<uint> _star_rewarded_maps = new List<uint>();
        private readonly List<uint> _rewarded_gift = new List<uint>();
        private bool _cur_monster_first;
        private readonly List<PBInstanceLootFragment> _fragments = new List<PBInstanceLootFragment>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"current_instance_object_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint current_instance_object_id
        {
            get { return _current_instance_object_id; }
            set { _current_instance_object_id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"daily_instance_reset_timestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint daily_instance_reset_timestamp
        {
            get { return _daily_instance_reset_timestamp; }
            set { _daily_instance_reset_timestamp = value; }
        }
        [ProtoMember(3, Name=@"monsters", DataFormat = DataFormat.Default)]
        public List<PBInstanceMonster> monsters
        {
            get { return _monsters; }
        }

        [ProtoMember(4, Name=@"monster_additional_counts", DataFormat = DataFormat.Default)]
        public List<PBInstanceMonsterAdditionKillTimes> monster_additional_counts
        {
            get { return _monster_additional_counts; }
        }

        [ProtoMember(5, Name=@"star_infos", DataFormat = DataFormat.Default)]
        public List<PBInstanceStarInfo> star_infos
        {
            get { return _star_infos; }
        }

        /// <summary>
        /// Repeated uint with no IsPacked setting, so each element is written as its own tag-6
        /// varint; three ids cost three tag bytes plus their values.
        /// </summary>
        [ProtoMember(6, Name=@"star_rewarded_maps", DataFormat = DataFormat.TwosComplement)]
        public List<uint> star_rewarded_maps
        {
            get { return _star_rewarded_maps; }
        }

        /// <summary>
        /// Same unpacked encoding as star_rewarded_maps, under tag 7; duplicate values in the list
        /// are kept and encoded as given.
        /// </summary>
        [ProtoMember(7, Name=@"rewarded_gift", DataFormat = DataFormat.TwosComplement)]
        public List<uint> rewarded_gift
        {
            get { return _rewarded_gift; }
        }

        /// <summary>
        /// Tag 8 follows the list tags; false is omitted on write and restored as false when
        /// absent.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"cur_monster_first", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool cur_monster_first
        {
            get { return _cur_monster_first; }
            set { _cur_monster_first = value; }
        }
        /// <summary>
        /// Tag 9 list of PBInstanceLootFragment; each element is written as a length-delimited
        /// nested message.
        /// </summary>
        [ProtoMember(9, Name=@"fragments", DataFormat = DataFormat.Default)]
        public List<PBInstanceLootFragment> fragments
        {
            get { return _fragments; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
