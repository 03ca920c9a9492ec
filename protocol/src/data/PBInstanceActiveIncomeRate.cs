/*
 * Protobuf-net message linking a play_behavior number and a repeated list of instance ids to one
 * nested PBActiveIncomeRate.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInstanceActiveIncomeRate")]
    public class PBInstanceActiveIncomeRate : IExtensible
    {
        private uint _play_behavior;
        private readonly List<uint> _instance_id = new List<uint>();
        private PBActiveIncomeRate _incom_rate = null;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"play_behavior", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint play_behavior
        {
            get { return _play_behavior; }
            set { _play_behavior = value; }
        }
        /// <summary>
        /// Declared before incom_rate but tagged 3; the tag number, not the declaration order,
        /// identifies the field, so reordering members in source leaves the wire format alone while
        /// changing a tag breaks it.
        /// </summary>
        [ProtoMember(3, Name=@"instance_id", DataFormat = DataFormat.TwosComplement)]
        public List<uint> instance_id
        {
            get { return _instance_id; }
        }

        /// <summary>
        /// Null unless tag 2 is present in the input, so readers must test it for null.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"incom_rate", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PBActiveIncomeRate incom_rate
        {
            get { return _incom_rate; }
            set { _incom_rate = value; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
