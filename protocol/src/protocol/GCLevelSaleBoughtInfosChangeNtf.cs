/*
 * Defines a protobuf-net notification that wraps one nested bought-info object under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCLevelSaleBoughtInfosChangeNtf")]
    public class GCLevelSaleBoughtInfosChangeNtf : global::ProtoBuf.IExtensible
    {
        public GCLevelSaleBoughtInfosChangeNtf() {}
        
        private global::data.PBLevelSaleBoughtInfos _infos;
        /// <summary>
        /// The default is null, so if the sender leaves infos unset the field is not written and
        /// arrives as null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::data.PBLevelSaleBoughtInfos))]
        public global::data.PBLevelSaleBoughtInfos infos
        {
            get { return _infos; }
            set { _infos = value; }
        }
        /// <summary>
        /// Keeps any fields with tags this notification does not declare, so they are preserved on
        /// re-encoding.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
