/*
 * Holds an id, a value and a limit as three unsigned varint fields, 1 to 3, for protobuf-net, with
 * an extension store for unknown fields.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLimitedIntRoleVar")]
    public partial class PBLimitedIntRoleVar : global::ProtoBuf.IExtensible {
        public PBLimitedIntRoleVar() {}
        
        private uint _id = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// val is not checked against limit anywhere in this class; for example, val 7 with limit 5
        /// serializes without complaint.
        /// </summary>
        private uint _val = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint val {
            get { return _val; }
            set { _val = value; }
        }

        /// <summary>
        /// A limit of 0 is the default and is skipped on write, so a reader sees 0 both when the
        /// limit was 0 and when it was never sent.
        /// </summary>
        private uint _limit = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint limit {
            get { return _limit; }
            set { _limit = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
