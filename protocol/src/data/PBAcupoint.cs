/*
 * Holds one entry as protobuf-net message fields: an id, a level and an exp counter, an optional
 * nested PBFakeRandomInfos, and a not_save_id. Every uint is a varint that is skipped when 0. The
 * nested message is skipped when null and stays null if absent on read. Unknown tags are kept in
 * the extension store for a later write.
 */
namespace data
{  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBAcupoint")]
    public partial class PBAcupoint : global::ProtoBuf.IExtensible
    {
        public PBAcupoint() {}
        
        private uint _id = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// level and exp are separate varints. No relation between them is enforced here, so any
        /// pair of uint values is accepted.
        /// </summary>
        private uint _level = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        
        private uint _exp = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        
        /// <summary>
        /// Optional nested message. It is written length-delimited under tag 4 and left null when
        /// absent, so readers must check it before use.
        /// </summary>
        private data.PBFakeRandomInfos _fake_random_infos = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fake_random_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBFakeRandomInfos fake_random_infos
        {
            get { return _fake_random_infos; }
            set { _fake_random_infos = value; }
        }
        
        /// <summary>
        /// Serialized under tag 5 like the other fields. Nothing in this class treats it
        /// differently from them.
        /// </summary>
        private uint _not_save_id = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"not_save_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint not_save_id
        {
            get { return _not_save_id; }
            set { _not_save_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
