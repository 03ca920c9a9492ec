/*
 * Defines a protobuf-net notification that wraps one nested inn info object, infos, under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCInnSummonTimesInfoChangeNtf")]
    public class GCInnSummonTimesInfoChangeNtf : global::ProtoBuf.IExtensible
    {
        public GCInnSummonTimesInfoChangeNtf() {}
        
        private global::data.PBInnInfos _infos;
        /// <summary>
        /// The default is null, so a notification sent without infos decodes with infos null, and
        /// handlers need to check it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::data.PBInnInfos))]
        public global::data.PBInnInfos infos
        {
            get { return _infos; }
            set { _infos = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
