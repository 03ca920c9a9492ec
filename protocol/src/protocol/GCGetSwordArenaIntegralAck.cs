/*
 * Defines a protobuf-net message carrying err_code under tag 1 and refresh_time under tag 3, both
 * as zero-omitting varints.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCGetSwordArenaIntegralAck")]
    public class GCGetSwordArenaIntegralAck : global::ProtoBuf.IExtensible {

        public GCGetSwordArenaIntegralAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private uint _refresh_time;
        /// <summary>
        /// Tag 2 is not declared in this class. If a peer sends a tag-2 field, it goes into the
        /// extension object instead of a property.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint refresh_time {
            get { return _refresh_time; }
            set { _refresh_time = value; }
        }

        /// <summary>
        /// The extension holder is created on demand, so it stays null until an unknown field
        /// arrives or is requested.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
