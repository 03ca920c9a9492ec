/*
 * Protobuf-net message for one reward candidate, carrying template_id, weight and num as tags 1 to
 * 3, each a plain varint.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInnActivityRewardCandident")]
    public class PBInnActivityRewardCandident : IExtensible
    {
        private uint _template_id;
        private uint _weight;
        private uint _num;
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement on a uint writes an ordinary varint; for example, 300 becomes the two
        /// bytes 0xAC 0x02 after the tag byte.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }
        /// <summary>
        /// Like the other two fields, a 0 here is omitted on write and reads back as 0 when absent.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"weight", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint num
        {
            get { return _num; }
            set { _num = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Unknown tags met while decoding are stored here and written back out on re-encode.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
