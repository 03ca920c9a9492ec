/*
 * Holds one combat entry's state as a protobuf-net message. It carries a camp and pos, a skill, an
 * is_five_element code, two relation flags, a major target given as camp and pos, and the counters
 * hemophagia and hurt. The tags are grouped in bands (1 to 3, 10, 20 to 21, 30 to 31, 40 to 41),
 * so tags in the gaps are kept in the extension store rather than dropped. Every member is omitted
 * on write while it equals its default of 0 or false.
 */
namespace data
{  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBAttacker")]
    public partial class PBAttacker : global::ProtoBuf.IExtensible
    {
        public PBAttacker() {}
        
        private uint _camp = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint camp
        {
            get { return _camp; }
            set { _camp = value; }
        }
        
        /// <summary>
        /// Declared as uint rather than bool, so any unsigned value round-trips. Nothing here
        /// limits it to 0 or 1.
        /// </summary>
        private uint _is_five_element = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_five_element", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint is_five_element
        {
            get { return _is_five_element; }
            set { _is_five_element = value; }
        }
        
        /// <summary>
        /// pos and camp are independent varints. This class does not check them against
        /// major_target_camp or major_target_pos.
        /// </summary>
        private uint _pos = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        
        /// <summary>
        /// Tag 10 still has a one-byte key, since (10&lt;&lt;3)|0 = 80 is below 128. Tags 4 to 9
        /// are not declared here.
        /// </summary>
        private uint _skill = default(uint);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint skill
        {
            get { return _skill; }
            set { _skill = value; }
        }
        
        /// <summary>
        /// A bool is written as a varint 1 when true and omitted when false. At tag 20 the key
        /// (20&lt;&lt;3)|0 = 160 takes two bytes, so a true flag costs three bytes in all.
        /// </summary>
        private bool _hate_relation = default(bool);
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"hate_relation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hate_relation
        {
            get { return _hate_relation; }
            set { _hate_relation = value; }
        }
        
        private bool _like_relation = default(bool);
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"like_relation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool like_relation
        {
            get { return _like_relation; }
            set { _like_relation = value; }
        }
        
        /// <summary>
        /// major_target_camp and major_target_pos mirror camp and pos at tags 30 and 31. A target
        /// at camp 0 and pos 0 writes nothing and cannot be told apart from no target.
        /// </summary>
        private uint _major_target_camp = default(uint);
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"major_target_camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint major_target_camp
        {
            get { return _major_target_camp; }
            set { _major_target_camp = value; }
        }
        
        private uint _major_target_pos = default(uint);
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"major_target_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint major_target_pos
        {
            get { return _major_target_pos; }
            set { _major_target_pos = value; }
        }
        
        /// <summary>
        /// hemophagia and hurt are unsigned varints at tags 40 and 41, so they cannot hold negative
        /// values. The key (40&lt;&lt;3)|0 = 320 takes two bytes.
        /// </summary>
        private uint _hemophagia = default(uint);
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"hemophagia", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hemophagia
        {
            get { return _hemophagia; }
            set { _hemophagia = value; }
        }
        
        private uint _hurt = default(uint);
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hurt
        {
            get { return _hurt; }
            set { _hurt = value; }
        }
        /// <summary>
        /// Stores tags this class does not declare, such as 4 to 9, so that writing the instance
        /// again carries them through.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
