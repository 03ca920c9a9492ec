/*
 * Holds one list of PBUIntPair values as repeated field 1; it is the element type of
 * PBLimitTimeCostCfgDB.day_reward.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLimitTimeDayCfgDB")]
    public partial class PBLimitTimeDayCfgDB : global::ProtoBuf.IExtensible {
        public PBLimitTimeDayCfgDB() {}

        /// <summary>
        /// Getter-only list filled in place. The wire order is the list order, and an empty list
        /// writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBUIntPair> _day_reward_cfg = new global::System.Collections.Generic.List<PBUIntPair>();
        [global::ProtoBuf.ProtoMember(1, Name="day_reward_cfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBUIntPair> day_reward_cfg {
            get { return _day_reward_cfg; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
