/*
 * Protobuf-net message grouping a repeated list of PBInnSummonTimesInfo records (tag 1) with two
 * uint timestamps and a bool flag (tags 2 to 4). The list property is declared first and carries
 * tag 1, while the private fields list it last; only the tags matter for the encoding.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInnInfos")]
    public class PBInnInfos : IExtensible
    {
        private uint _last_reset_timestamp;
        private uint _last_one_of_ten_thousand_summon_timestamp;
        private bool _is_one_of_hundred_summoned_purple;
        private readonly List<PBInnSummonTimesInfo> _infos = new List<PBInnSummonTimesInfo>();
        private IExtension extensionObject;

        /// <summary>
        /// No setter: decoding appends each PBInnSummonTimesInfo to this existing list, so merging
        /// into an instance that already has entries adds to them rather than replacing them.
        /// </summary>
        [ProtoMember(1, Name=@"infos", DataFormat = DataFormat.Default)]
        public List<PBInnSummonTimesInfo> infos
        {
            get { return _infos; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"last_reset_timestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint last_reset_timestamp
        {
            get { return _last_reset_timestamp; }
            set { _last_reset_timestamp = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"last_one_of_ten_thousand_summon_timestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint last_one_of_ten_thousand_summon_timestamp
        {
            get { return _last_one_of_ten_thousand_summon_timestamp; }
            set { _last_one_of_ten_thousand_summon_timestamp = value; }
        }
        /// <summary>
        /// False is the default and is omitted when writing; only true appears on the wire.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"is_one_of_hundred_summoned_purple", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool is_one_of_hundred_summoned_purple
        {
            get { return _is_one_of_hundred_summoned_purple; }
            set { _is_one_of_hundred_summoned_purple = value; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
