/*
 * Holds a list of PBInstanceAdventure entries and one daily_adventure_reset_timestamp.
 * protobuf-net writes each list element under tag 1 and the timestamp as a varint under tag 2,
 * skipping it when 0.
 */
namespace data
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBAdventureInfos")]
    public partial class PBAdventureInfos : global::ProtoBuf.IExtensible
    {
        public PBAdventureInfos() {}
        /// <summary>
        /// Readonly and appended to on read, so deserializing into an existing instance keeps the
        /// entries it already had.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBInstanceAdventure> _adventures = new global::System.Collections.Generic.List<data.PBInstanceAdventure>();
        [global::ProtoBuf.ProtoMember(1, Name=@"adventures", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBInstanceAdventure> adventures
        {
            get { return _adventures; }
        }
  
        /// <summary>
        /// A value of 0 is not written and reads back as 0, so an unset timestamp and a zero one
        /// look the same.
        /// </summary>
        private uint _daily_adventure_reset_timestamp = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"daily_adventure_reset_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint daily_adventure_reset_timestamp
        {
            get { return _daily_adventure_reset_timestamp; }
            set { _daily_adventure_reset_timestamp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
