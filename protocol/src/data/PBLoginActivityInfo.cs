/*
 * Records a login day count and a last timestamp for one role_id as unsigned varint fields 1 to 3;
 * it is the element type of PBLoginActivity.infos.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLoginActivityInfo")]
    public partial class PBLoginActivityInfo : global::ProtoBuf.IExtensible {
        public PBLoginActivityInfo() {}
        
        private uint _role_id = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// A day count of 0 equals the default and is not written; the class neither derives nor
        /// increments it.
        /// </summary>
        private uint _login_days = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"login_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint login_days {
            get { return _login_days; }
            set { _login_days = value; }
        }

        /// <summary>
        /// Stored as a uint with no unit fixed here. It cannot hold negative values or anything
        /// above 4294967295, and 0 is skipped on write.
        /// </summary>
        private uint _last_timestamp = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"last_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_timestamp {
            get { return _last_timestamp; }
            set { _last_timestamp = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
