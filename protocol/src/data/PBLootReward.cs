/*
 * Groups eight kinds of rewards into one message, each kind a repeated field with tags 1 to 8:
 * parameter awards, template item awards, equips, warrior cards, org_air, skill, form_book and
 * words entries. PBLevelSale, PBLoginActivity, PBLoginActivityRewards, PBLoopActivity and
 * PBMailGift all nest it as their reward payload. An empty reward writes no fields at all, and
 * unknown fields are kept in the extension store.
 */
namespace data {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLootReward")]
    public partial class PBLootReward : global::ProtoBuf.IExtensible {
        public PBLootReward() {}

        /// <summary>
        /// Each list has no setter and is created with the object, so it is never null. The
        /// deserializer appends to it, so reading into an object that already holds entries adds to
        /// them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBParamLootAward> _param_awards = new global::System.Collections.Generic.List<PBParamLootAward>();
        [global::ProtoBuf.ProtoMember(1, Name=@"param_awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBParamLootAward> param_awards {
            get { return _param_awards; }
        }

        /// <summary>
        /// The lists are independent. A reward with 2 param awards and 1 equip writes three
        /// sub-messages: the two under tag 1 first, then the one under tag 3, following member tag
        /// order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBTemplateItemLootAward> _template_awards = new global::System.Collections.Generic.List<PBTemplateItemLootAward>();
        [global::ProtoBuf.ProtoMember(2, Name=@"template_awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBTemplateItemLootAward> template_awards {
            get { return _template_awards; }
        }

        private readonly global::System.Collections.Generic.List<PBEquip> _equips = new global::System.Collections.Generic.List<PBEquip>();
        [global::ProtoBuf.ProtoMember(3, Name=@"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBEquip> equips {
            get { return _equips; }
        }

        private readonly global::System.Collections.Generic.List<PBCardWarrior> _warrior_cards = new global::System.Collections.Generic.List<PBCardWarrior>();
        [global::ProtoBuf.ProtoMember(4, Name=@"warrior_cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBCardWarrior> warrior_cards {
            get { return _warrior_cards; }
        }

        /// <summary>
        /// The tag number is what goes on the wire, and the Name only labels the contract. Changing
        /// a tag here breaks reading of data already written with the old one.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBOrgAir> _org_air = new global::System.Collections.Generic.List<PBOrgAir>();
        [global::ProtoBuf.ProtoMember(5, Name=@"org_air", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBOrgAir> org_air {
            get { return _org_air; }
        }

        private readonly global::System.Collections.Generic.List<PBSkill> _skill = new global::System.Collections.Generic.List<PBSkill>();
        [global::ProtoBuf.ProtoMember(6, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBSkill> skill {
            get { return _skill; }
        }

        private readonly global::System.Collections.Generic.List<PBFormBook> _form_book = new global::System.Collections.Generic.List<PBFormBook>();
        [global::ProtoBuf.ProtoMember(7, Name=@"form_book", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBFormBook> form_book {
            get { return _form_book; }
        }

        private readonly global::System.Collections.Generic.List<PBWords> _words = new global::System.Collections.Generic.List<PBWords>();
        [global::ProtoBuf.ProtoMember(8, Name=@"words", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBWords> words {
            get { return _words; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
    }
}
