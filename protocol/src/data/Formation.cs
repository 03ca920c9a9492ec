/*
 * Declares the protobuf-net contracts for formation setup and form books. PBFormation arranges a
 * hero position, two lists of card positions, an optional PBUniqueId for a form book and a list of
 * strategy skill order numbers. PBFormationInfos wraps a list of PBFormationInfo id and level
 * pairs together with a selected value. PBFormBook carries a PBUniqueId, a template id, a level
 * and exp. The classes only hold values and are linked by containment, with each nested message
 * written length-delimited under its tag.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFormation")]
    public partial class PBFormation : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// _hero and _formbook_id have no initializer and stay null until tag 1 or tag 4 is read or
        /// a caller assigns them.
        /// </summary>
        private PBHeroWarriorFormationPosition _hero;
        private readonly global::System.Collections.Generic.List<PBCardWarriorFormationPosition> _fight_cards = new global::System.Collections.Generic.List<PBCardWarriorFormationPosition>();
        /// <summary>
        /// fight_cards and five_element_cards carry the same element type under tags 2 and 3, so
        /// once encoded, only the tag tells the two lists apart.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBCardWarriorFormationPosition> _five_element_cards = new global::System.Collections.Generic.List<PBCardWarriorFormationPosition>();
        private PBUniqueId _formbook_id;
        /// <summary>
        /// strategy_skill_orders keeps entries in the order added, which is also the order written
        /// and read back. It is unpacked, so each element is its own tag-20 varint with a two-byte
        /// key.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _strategy_skill_orders = new global::System.Collections.Generic.List<uint>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBHeroWarriorFormationPosition hero
        {
            get { return _hero; }
            set { _hero = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"fight_cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBCardWarriorFormationPosition> fight_cards
        {
            get { return _fight_cards; }
        }

        [global::ProtoBuf.ProtoMember(3, Name = @"five_element_cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBCardWarriorFormationPosition> five_element_cards
        {
            get { return _five_element_cards; }
        }

        /// <summary>
        /// formbook_id is a nested PBUniqueId message, unlike the uint form_book_id fields in the
        /// fight messages, so values cannot be copied between them directly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"formbook_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBUniqueId formbook_id
        {
            get { return _formbook_id; }
            set { _formbook_id = value; }
        }
        
        [global::ProtoBuf.ProtoMember(20, Name=@"strategy_skill_orders", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> strategy_skill_orders
        {
            get { return _strategy_skill_orders; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "PBFormationInfo")]
    public partial class PBFormationInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBFormationInfo is an id and level pair. When both are zero, nothing is written, so the
        /// submessage body is empty.
        /// </summary>
        private uint _id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _level;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "PBFormationInfos")]
    public partial class PBFormationInfos : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// infos may hold entries with repeated ids, and nothing here checks them. selected is a
        /// separate uint that this class does not validate against the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBFormationInfo> _infos = new global::System.Collections.Generic.List<PBFormationInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = "infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBFormationInfo> infos
        {
            get { return _infos; }
        }

        /// <summary>
        /// selected defaults to zero and is omitted when zero, so an unset selection and a
        /// selection of 0 are indistinguishable after decoding.
        /// </summary>
        private uint _selected;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "selected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint selected
        {
            get { return _selected; }
            set { _selected = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "PBFormBook")]
    public partial class PBFormBook : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBFormBook.id is a submessage and stays null when tag 1 is absent, whereas template_id,
        /// level and exp default to zero.
        /// </summary>
        private PBUniqueId _id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _template_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }
        private uint _level;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// exp at tag 4 is an unsigned varint, omitted when zero like the other scalars here.
        /// </summary>
        private uint _exp;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
