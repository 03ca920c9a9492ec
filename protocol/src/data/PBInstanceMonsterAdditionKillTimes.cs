/*
 * Protobuf-net message with an id, additional_kill_times and buy_times, all optional uints on tags
 * 1 to 3; PBInstance stores a repeated list of these under monster_additional_counts.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInstanceMonsterAdditionKillTimes")]
    public class PBInstanceMonsterAdditionKillTimes : IExtensible
    {
        private uint _id;
        private uint _additional_kill_times;
        private uint _buy_times;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// A varint here costs one byte for values 0 to 127 and two bytes for 128 to 16383; for
        /// example, 200 encodes as 0xC8 0x01.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"additional_kill_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint additional_kill_times
        {
            get { return _additional_kill_times; }
            set { _additional_kill_times = value; }
        }
        /// <summary>
        /// Like the other fields, a 0 is not written and reads back as 0, so an absent value and
        /// zero look the same to a reader.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"buy_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint buy_times
        {
            get { return _buy_times; }
            set { _buy_times = value; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
