/*
 * Protobuf-net message with four uint fields, id, daily_free_times, last_free_timestamp and
 * first_flag, on tags 1 to 4; it is the element type of the repeated infos list in PBInnInfos.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInnSummonTimesInfo")]
    public class PBInnSummonTimesInfo : IExtensible
    {
        private uint _id;
        private uint _daily_free_times;
        private uint _last_free_timestamp;
        private uint _first_flag;
        private IExtension extensionObject;

        /// <summary>
        /// Each of the four fields is optional with default 0, and a zero value is skipped when
        /// encoding, so a record whose fields are all 0 encodes to no bytes beyond any stored
        /// extension data.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"daily_free_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint daily_free_times
        {
            get { return _daily_free_times; }
            set { _daily_free_times = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"last_free_timestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint last_free_timestamp
        {
            get { return _last_free_timestamp; }
            set { _last_free_timestamp = value; }
        }
        /// <summary>
        /// first_flag is a uint varint rather than a bool, so values above 1 are carried unchanged.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"first_flag", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint first_flag
        {
            get { return _first_flag; }
            set { _first_flag = value; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
