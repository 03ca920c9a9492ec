/*
 * Combines a shared PBBaseActivity header with login-activity data for protobuf-net: a reward list
 * with a parallel list of description strings, per-role progress entries (PBLoginActivityInfo) and
 * per-role reward sets (PBLoginActivityRewards). Tags jump from 1 to 11, 12, 21 and 31, so fields
 * arriving under other tags land in the extension store rather than in a member.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLoginActivity")]
    public partial class PBLoginActivity : global::ProtoBuf.IExtensible {
        public PBLoginActivity() {}

        /// <summary>
        /// Field 1; null unless set, and omitted when null.
        /// </summary>
        private PBBaseActivity _base_activity;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBBaseActivity base_activity {
            get { return _base_activity; }
            set { _base_activity = value; }
        }

        /// <summary>
        /// rewards and reward_descs are separate repeated fields, and nothing ties their lengths
        /// together, so code that pairs rewards[i] with reward_descs[i] must check both counts.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBLootReward> _rewards = new global::System.Collections.Generic.List<PBLootReward>();
        [global::ProtoBuf.ProtoMember(11, Name="rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBLootReward> rewards {
            get { return _rewards; }
        }

        private readonly global::System.Collections.Generic.List<string> _reward_descs = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(12, Name="reward_descs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> reward_descs {
            get { return _reward_descs; }
        }

        /// <summary>
        /// Entries are not keyed. Finding one role's entry means scanning for its role_id, and
        /// entries that share a role_id are kept as written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBLoginActivityInfo> _infos = new global::System.Collections.Generic.List<PBLoginActivityInfo>();
        [global::ProtoBuf.ProtoMember(21, Name="infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBLoginActivityInfo> infos {
            get { return _infos; }
        }

        private readonly global::System.Collections.Generic.List<PBLoginActivityRewards> _role_rewards = new global::System.Collections.Generic.List<PBLoginActivityRewards>();
        [global::ProtoBuf.ProtoMember(31, Name="role_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBLoginActivityRewards> role_rewards {
            get { return _role_rewards; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
