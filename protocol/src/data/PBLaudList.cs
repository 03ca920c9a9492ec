/*
 * Carries one repeated list of unsigned integers, laud_list, as field 1 for protobuf-net, with
 * unknown fields kept in the extension store.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLaudList")]
    public partial class PBLaudList : global::ProtoBuf.IExtensible {
        public PBLaudList() {}
        
        /// <summary>
        /// No setter: deserializing appends into this same list instance, and callers fill or clear
        /// it in place. The member is not marked packed, so each element is written as its own
        /// tagged varint.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _laud_list = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(1, Name=@"laud_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> laud_list {
            get { return _laud_list; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
