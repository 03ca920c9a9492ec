/*
 * Protobuf-net message with three optional uint fields, id, kill_times and kill_counts, on tags 1
 * to 3; PBInstance holds a repeated list of these under monsters.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data{
    [Serializable, ProtoContract(Name=@"PBInstanceMonster")]
    public class PBInstanceMonster : IExtensible
    {
        private uint _id;
        private uint _kill_times;
        private uint _kill_counts;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// kill_times and kill_counts are separate tags, so setting one never changes the other;
        /// both are encoded as plain varints and omitted when 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"kill_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint kill_times
        {
            get { return _kill_times; }
            set { _kill_times = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"kill_counts", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint kill_counts
        {
            get { return _kill_counts; }
            set { _kill_counts = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Unknown tags read from the wire land in extensionObject, which is created on first need,
        /// and are written back on the next encode.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
