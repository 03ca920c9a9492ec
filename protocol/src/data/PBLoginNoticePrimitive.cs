/*
 * Holds two strings, desc and relocation, as fields 1 and 2; PBLoginNoticeDB.primitives is a list
 * of these.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLoginNoticePrimitive")]
    public partial class PBLoginNoticePrimitive : global::ProtoBuf.IExtensible {
        public PBLoginNoticePrimitive() {}
        
        /// <summary>
        /// Both strings start at their declared default, which is also skipped on write, so an
        /// unsent field reads back as that default rather than null.
        /// </summary>
        private string _desc = "";
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string desc {
            get { return _desc; }
            set { _desc = value; }
        }

        /// <summary>
        /// relocation is carried as opaque text; nothing here parses or validates it.
        /// </summary>
        private string _relocation = "";
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"relocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string relocation {
            get { return _relocation; }
            set { _relocation = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
