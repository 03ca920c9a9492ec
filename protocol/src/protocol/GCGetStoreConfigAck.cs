/*
 * Defines a protobuf-net message that wraps one nested store settings object of type
 * PBStoreSettiingsDB under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCGetStoreConfigAck")]
    public class GCGetStoreConfigAck : global::ProtoBuf.IExtensible {

        public GCGetStoreConfigAck() {}

        private global::data.PBStoreSettiingsDB _settings;
        /// <summary>
        /// A null settings value is not written. A reader that receives no tag 1 leaves settings
        /// null, so callers must check it before use.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::data.PBStoreSettiingsDB))]
        public global::data.PBStoreSettiingsDB settings {
            get { return _settings; }
            set { _settings = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
