/*
 * Holds a hero message and an unsigned count for protobuf-net under the contract name PBJoustInfo,
 * writing hero as field 1 and num as field 2. Fields read from the wire that have no member here
 * are kept in the extension store, so they survive a read-then-write round trip.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBJoustInfo")]
    public partial class PBJoustInfo : global::ProtoBuf.IExtensible {
        public PBJoustInfo() {}
        
        /// <summary>
        /// Null by default; a null hero is left out of the output, and after reading a message
        /// without field 1 it stays null, so readers must check it before use.
        /// </summary>
        private PBHero _hero;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBHero hero {
            get { return _hero; }
            set { _hero = value; }
        }

        /// <summary>
        /// Zero equals the declared default and is not written, so a count of zero and a missing
        /// count read back the same.
        /// </summary>
        private uint _num = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num {
            get { return _num; }
            set { _num = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
