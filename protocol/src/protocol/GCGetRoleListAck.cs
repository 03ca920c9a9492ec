/*
 * Defines a protobuf-net message whose only field is a repeated list of role items under tag 1. An
 * empty list puts nothing on the wire.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCGetRoleListAck")]
    public class GCGetRoleListAck : global::ProtoBuf.IExtensible {

        public GCGetRoleListAck() {}

        /// <summary>
        /// Readonly and created inline, so valid_roles is never null. Decoded items are appended to
        /// it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protocol.PBLoginRoleListItemTransfer> _valid_roles = new global::System.Collections.Generic.List<global::protocol.PBLoginRoleListItemTransfer>();
        [global::ProtoBuf.ProtoMember(1, Name = "valid_roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protocol.PBLoginRoleListItemTransfer> valid_roles {
            get { return _valid_roles; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
