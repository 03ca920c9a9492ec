/*
 * Defines a protobuf-net message that wraps one nested sale-list object under tag 1, encoded as a
 * length-prefixed sub-message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCGetSaleListAck")]
    public class GCGetSaleListAck : global::ProtoBuf.IExtensible {

        public GCGetSaleListAck() {}

        private global::data.PBSaleListDB _list;
        /// <summary>
        /// The default is null, so a null list is not written, and a reader that receives no tag 1
        /// leaves list null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::data.PBSaleListDB))]
        public global::data.PBSaleListDB list {
            get { return _list; }
            set { _list = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
