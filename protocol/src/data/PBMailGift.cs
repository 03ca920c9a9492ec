/*
 * Describes one mail gift for protobuf-net: a name, an attached PBLootReward, an unsigned id,
 * content text and an unsigned play_behavior value, as fields 1 to 5. PBMailGifts holds a list of
 * these, and unknown fields go to the extension store.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMailGift")]
    public partial class PBMailGift : global::ProtoBuf.IExtensible {
        public PBMailGift() {}
        
        /// <summary>
        /// name and content start at their declared string default, which is also skipped on write,
        /// so unsent text reads back as that default instead of null.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// May be null; a gift without a reward omits field 2, so callers must check it before
        /// reading its lists.
        /// </summary>
        private PBLootReward _reward;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBLootReward reward {
            get { return _reward; }
            set { _reward = value; }
        }

        /// <summary>
        /// id uniqueness is not checked here, so two gifts in one PBMailGifts can share an id; an
        /// id of 0 is not written.
        /// </summary>
        private uint _id = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id {
            get { return _id; }
            set { _id = value; }
        }

        private string _content = "";
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// Stored as a bare uint with no mapping to named cases in this class.
        /// </summary>
        private uint _play_behavior = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"play_behavior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint play_behavior {
            get { return _play_behavior; }
            set { _play_behavior = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
