/*
 * Protobuf-net message for one map, holding its map_id, a repeated list of PBInstanceMonsterStars
 * entries and a rewarded flag on tags 1 to 3.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInstanceMapMonster")]
    public class PBInstanceMapMonster : IExtensible
    {
        private uint _map_id;
        private readonly List<PBInstanceMonsterStars> _monsters_star = new List<PBInstanceMonsterStars>();
        private bool _rewarded;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        /// <summary>
        /// Only a getter exists, and the list is allocated with the object; decoding adds one
        /// PBInstanceMonsterStars per occurrence of tag 2, so duplicated ids on the wire become
        /// duplicate entries.
        /// </summary>
        [ProtoMember(2, Name=@"monsters_star", DataFormat = DataFormat.Default)]
        public List<PBInstanceMonsterStars> monsters_star
        {
            get { return _monsters_star; }
        }

        /// <summary>
        /// Written only when true; false is the default, and a missing tag 3 reads as false.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"rewarded", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool rewarded
        {
            get { return _rewarded; }
            set { _rewarded = value; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
