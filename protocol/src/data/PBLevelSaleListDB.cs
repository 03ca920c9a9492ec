/*
 * Wraps a list of PBLevelSale entries as repeated field 1, so the whole set serializes as one
 * message; unknown fields go to the extension store.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLevelSaleListDB")]
    public partial class PBLevelSaleListDB : global::ProtoBuf.IExtensible {
        public PBLevelSaleListDB() {}
        
        /// <summary>
        /// Each PBLevelSale is written as its own length-prefixed sub-message. The list is never
        /// null, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBLevelSale> _level_sales = new global::System.Collections.Generic.List<PBLevelSale>();
        [global::ProtoBuf.ProtoMember(1, Name=@"level_sales", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBLevelSale> level_sales {
            get { return _level_sales; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
