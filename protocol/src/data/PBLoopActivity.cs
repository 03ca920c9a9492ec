/*
 * Extends a shared PBBaseActivity header (field 1) with loop-activity data in fields 11 to 14: an
 * unsigned limit, a list of PBUIntPair statistics, one PBLootReward and a reward description
 * string. Tags 2 to 10 have no member, so any fields sent under them go to the extension store.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLoopActivity")]
    public partial class PBLoopActivity : global::ProtoBuf.IExtensible {
        public PBLoopActivity() {}

        private PBBaseActivity _base_activity;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBBaseActivity base_activity {
            get { return _base_activity; }
            set { _base_activity = value; }
        }

        /// <summary>
        /// Just a stored number; nothing here compares it with the statistics list or counts
        /// against it. 0 is the default and is skipped on write.
        /// </summary>
        private uint _limit = default(uint);
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name="limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint limit {
            get { return _limit; }
            set { _limit = value; }
        }

        /// <summary>
        /// Kept in written order. Because this is a list and not a map, duplicate pairs are kept as
        /// they are.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBUIntPair> _statistics = new global::System.Collections.Generic.List<PBUIntPair>();
        [global::ProtoBuf.ProtoMember(12, Name=@"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBUIntPair> statistics {
            get { return _statistics; }
        }
        
        /// <summary>
        /// A single reward message, unlike the reward list in PBLoginActivity; null unless set, and
        /// omitted when null.
        /// </summary>
        private PBLootReward _reward;
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBLootReward reward {
            get { return _reward; }
            set { _reward = value; }
        }

        /// <summary>
        /// Starts at its declared default and is skipped on write while it still equals that
        /// default.
        /// </summary>
        private string _reward_desc = "";
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"reward_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string reward_desc {
            get { return _reward_desc; }
            set { _reward_desc = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
