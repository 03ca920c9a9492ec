/*
 * Carries a repeated list of unsigned level numbers as field 1 for protobuf-net, with an extension
 * store for unknown fields.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLevelSaleBoughtInfos")]
    public partial class PBLevelSaleBoughtInfos : global::ProtoBuf.IExtensible {
        public PBLevelSaleBoughtInfos() {}
        
        /// <summary>
        /// No setter: the list is created once and filled in place, both by callers and by the
        /// deserializer, and duplicate levels are not rejected.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _levels = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(1, Name=@"levels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> levels {
            get { return _levels; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
