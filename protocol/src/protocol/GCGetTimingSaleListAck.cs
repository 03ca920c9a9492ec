/*
 * Defines a protobuf-net message whose only field is a repeated list of timing sale items under
 * tag 1. An empty list writes no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCGetTimingSaleListAck")]
    public class GCGetTimingSaleListAck : global::ProtoBuf.IExtensible {

        public GCGetTimingSaleListAck() {}

        /// <summary>
        /// Created inline and readonly, so timing_sales is never null. Items decoded from tag 1 are
        /// appended in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protocol.PBTimingSaleListItem> _timing_sales = new global::System.Collections.Generic.List<global::protocol.PBTimingSaleListItem>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = "timing_sales", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protocol.PBTimingSaleListItem> timing_sales
        {
            get { return _timing_sales; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
