/*
 * Protobuf-net message holding a play_behavior number (tag 1) and a repeated list of PBUIntPair
 * values (tag 2); unknown tags read from the wire are kept in extensionObject so they are written
 * back on re-encode.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBIncomeRate")]
    public class PBIncomeRate : IExtensible
    {
        private uint _play_behavior;
        private readonly List<PBUIntPair> _reward_rate = new List<PBUIntPair>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"play_behavior", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint play_behavior
        {
            get { return _play_behavior; }
            set { _play_behavior = value; }
        }
        /// <summary>
        /// Read-only reference: decoding appends entries to this list, so callers change it with
        /// Add or Clear rather than by assigning.
        /// </summary>
        [ProtoMember(2, Name=@"reward_rate", DataFormat = DataFormat.Default)]
        public List<PBUIntPair> reward_rate
        {
            get { return _reward_rate; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
