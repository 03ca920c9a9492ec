/*
 * Wraps a list of PBMailGift entries as repeated field 1, so a set of gifts serializes as one
 * message.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMailGifts")]
    public partial class PBMailGifts : global::ProtoBuf.IExtensible {
        public PBMailGifts() {}
        
        /// <summary>
        /// Never null. Order is preserved, and an empty list produces an empty message body apart
        /// from any extension data.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBMailGift> _gifts = new global::System.Collections.Generic.List<PBMailGift>();
        [global::ProtoBuf.ProtoMember(1, Name=@"gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBMailGift> gifts {
            get { return _gifts; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
