/*
 * Protobuf-net message pairing an id with a num count, both optional uints on tags 1 and 2;
 * PBInstance keeps a repeated list of these under its fragments field.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInstanceLootFragment")]
    public class PBInstanceLootFragment : IExtensible
    {
        private uint _id;
        private uint _num;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// A num of 0 is left out of the output, so an entry with id 5 and num 0 encodes only the
        /// id field.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint num
        {
            get { return _num; }
            set { _num = value; }
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
