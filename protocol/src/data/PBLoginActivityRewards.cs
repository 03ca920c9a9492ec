/*
 * Pairs a role_id with a list of PBLootReward messages as fields 1 and 2; it is the element type
 * of PBLoginActivity.role_rewards.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLoginActivityRewards")]
    public partial class PBLoginActivityRewards : global::ProtoBuf.IExtensible {
        public PBLoginActivityRewards() {}

        /// <summary>
        /// role_id 0 is the default and is omitted, so an entry for role 0 reads back with no role
        /// field on the wire at all.
        /// </summary>
        private uint _role_id = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// Getter-only list filled in place; each reward is written as its own sub-message in list
        /// order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBLootReward> _rewards = new global::System.Collections.Generic.List<PBLootReward>();
        [global::ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBLootReward> rewards {
            get { return _rewards; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
