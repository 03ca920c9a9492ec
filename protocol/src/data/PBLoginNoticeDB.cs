/*
 * Holds a summary string and an ordered list of PBLoginNoticePrimitive entries, each a desc and a
 * relocation string, as fields 1 and 2.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLoginNoticeDB")]
    public partial class PBLoginNoticeDB : global::ProtoBuf.IExtensible {
        public PBLoginNoticeDB() {}

        /// <summary>
        /// Starts equal to its declared default, so a summary left at that default is not written,
        /// and a reader that sees no field 1 gets that same non-null value.
        /// </summary>
        private string _summary = "";
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string summary {
            get { return _summary; }
            set { _summary = value; }
        }

        /// <summary>
        /// The list keeps entries in the order they were written; no sorting or deduplication
        /// happens here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBLoginNoticePrimitive> _primitives = new global::System.Collections.Generic.List<PBLoginNoticePrimitive>();
        [global::ProtoBuf.ProtoMember(2, Name=@"primitives", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBLoginNoticePrimitive> primitives {
            get { return _primitives; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
