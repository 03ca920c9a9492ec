/*
 * Pairs an unsigned time value with a PBRankingListInfos message as fields 1 and 2 for
 * protobuf-net, with unknown fields kept in the extension store.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLoginRaffleRankingListDB")]
    public partial class PBLoginRaffleRankingListDB : global::ProtoBuf.IExtensible {
        public PBLoginRaffleRankingListDB() {}
        
        /// <summary>
        /// 0 is the default and is not written, so a time of 0 and a missing time read back the
        /// same.
        /// </summary>
        private uint _time = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint time {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// Null unless set or read from the wire; when null the field is omitted.
        /// </summary>
        private PBRankingListInfos _infos;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBRankingListInfos infos {
            get { return _infos; }
            set { _infos = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
