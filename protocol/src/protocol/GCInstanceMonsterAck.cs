/*
 * Defines a protobuf-net message with an error code, an instance type, a nested fight procedure, a
 * nested loot reward, a first-time flag, and a monster id under tags 1 to 6. Each uint and the
 * bool are omitted when they are 0 or false. Each nested object is omitted when it is null. A
 * receiver therefore has to treat every field as possibly absent and falling back to its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using protocol;
using data;

namespace protocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GCInstanceMonsterAck")]
    public class GCInstanceMonsterAck : global::ProtoBuf.IExtensible
    {
        public GCInstanceMonsterAck() {}
        
        private uint _error_code;
        /// <summary>
        /// error_code uses the error_code name, like GCInstanceAdventureAck, not err_code.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        private uint _instance_type;
        /// <summary>
        /// instance_type is a plain uint with no range enforced here.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint instance_type
        {
            get { return _instance_type; }
            set { _instance_type = value; }
        }
        private global::data.PBFightProcedure _fight_procedure;
        /// <summary>
        /// fight_procedure is a length-prefixed nested message. It stays null after decoding if tag
        /// 3 was not present.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::data.PBFightProcedure))]
        public global::data.PBFightProcedure fight_procedure
        {
            get { return _fight_procedure; }
            set { _fight_procedure = value; }
        }
        
        private global::data.PBLootReward _rewards;
        /// <summary>
        /// rewards is independent of fight_procedure. Either can be present without the other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::data.PBLootReward))]
        public global::data.PBLootReward rewards
        {
            get { return _rewards; }
            set { _rewards = value; }
        }
        
        private bool _is_first;
        /// <summary>
        /// A bool with DataFormat.Default encodes as a varint 0 or 1. Because false is the default,
        /// only true is ever written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"is_first", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_first
        {
            get { return _is_first; }
            set { _is_first = value; }
        }
        private uint _monster_id;
        /// <summary>
        /// monster_id is sent under tag 6 as a varint. A monster_id of 0 is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint monster_id
        {
            get { return _monster_id; }
            set { _monster_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
