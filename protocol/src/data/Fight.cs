/*
 * Declares the protobuf-net message contracts for a fight. These include per-fighter detail
 * records with their property and state lists, formations that group fighters under a hero, and a
 * procedure that holds two lists of formations, a list of sequences made of rounds, and a result
 * flag. The classes fit together by containment: PBFightProcedure owns PBFightFormation and
 * PBFightSequence lists, and PBFightSequence owns PBRound entries.
 * PBFightFormationWithAllFighterInfo holds PBFighterAllInfo entries, and these in turn hold
 * PBFighterProp lists. Every class only stores values behind plain properties, and the ProtoMember
 * tag numbers, not member names or declaration order, define the wire layout. Each class also
 * implements IExtensible, so fields it does not recognise are kept and written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFighterAllInfo")]
    public partial class PBFighterAllInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// _template_id backs tag 1. Like the other scalar fields, it starts at zero, which equals
        /// its DefaultValue, so protobuf-net leaves it off the wire and an absent tag decodes back
        /// to the same zero.
        /// </summary>
        private uint _template_id;
        private uint _pos;
        /// <summary>
        /// _nick and _icon start as the empty string to match their DefaultValue(""). A message
        /// without tags 3 or 4 therefore decodes to "" rather than null, and an empty string costs
        /// no bytes.
        /// </summary>
        private string _nick = "";
        private string _icon = "";
        private uint _level;
        /// <summary>
        /// The three lists are readonly and exposed through getter-only properties. protobuf-net
        /// adds decoded elements to the existing instance, so callers fill them with Add rather
        /// than by assignment, and an empty list emits nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBFighterProp> _props = new global::System.Collections.Generic.List<PBFighterProp>();
        private readonly global::System.Collections.Generic.List<PBStates> _states = new global::System.Collections.Generic.List<PBStates>();
        private readonly global::System.Collections.Generic.List<uint> _valid_karmas = new global::System.Collections.Generic.List<uint>();
    
        /// <summary>
        /// TwosComplement on a uint writes a plain varint of seven bits per byte: 1 takes one byte,
        /// 300 takes two, and values of 2^28 and above take five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }
        /// <summary>
        /// pos is tag 2, a varint like template_id, and reads as zero when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// Tag 3 uses the default string format, which is a length prefix followed by UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nick
        {
            get { return _nick; }
            set { _nick = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Each PBFighterProp under tag 6 is written as its own length-delimited submessage in list
        /// order, and decoding appends them in the order they were read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBFighterProp> props
        {
            get { return _props; }
        }

        /// <summary>
        /// states works the same way under tag 7, with one PBStates submessage per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"states", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBStates> states
        {
            get { return _states; }
        }

        /// <summary>
        /// valid_karmas is a repeated uint without IsPacked, so each element is written as a
        /// separate tag-8 varint instead of one packed block. Duplicates and order are kept exactly
        /// as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"valid_karmas", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> valid_karmas
        {
            get { return _valid_karmas; }
        }

        /// <summary>
        /// extensionObject starts null and is allocated by GetExtensionObject only when
        /// createIfMissing is true. It holds fields whose tags this class does not declare, so they
        /// survive a decode-then-encode round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "PBFighterProp")]
    public partial class PBFighterProp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBFighterProp pairs a prop_id with a value, both uint varints under tags 1 and 2.
        /// Because both zeros equal their defaults, a pair of zeros encodes as an empty submessage.
        /// </summary>
        private uint _prop_id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "prop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint prop_id
        {
            get { return _prop_id; }
            set { _prop_id = value; }
        }
        /// <summary>
        /// Field placement between members has no effect on the encoding; only the tag number in
        /// the attribute does.
        /// </summary>
        private uint _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint value
        {
            get { return _value; }
            set { _value = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFightFormation")]
    public partial class PBFightFormation : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBFightFormation mixes scalar ids, a nested PBHero and two fighter lists, with tags
        /// jumping from 3 to 10, 11, 20 and 21. A new member needs a number not already taken here,
        /// and existing numbers must stay unchanged for previously encoded data to read correctly.
        /// </summary>
        private uint _hero;
        private uint _form_book_id;
        private uint _form_book_level;
        /// <summary>
        /// _master has no initializer, so it stays null unless tag 20 is present or a caller sets
        /// it; readers must check it before use.
        /// </summary>
        private PBHero _master;
        private uint _robot;
        private readonly global::System.Collections.Generic.List<PBFighter> _fighters = new global::System.Collections.Generic.List<PBFighter>();
        /// <summary>
        /// fighters and five_element_fighters share the PBFighter type but travel under tags 2 and
        /// 3, so once encoded, only the tag decides which list an entry belongs to.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBFighter> _five_element_fighters = new global::System.Collections.Generic.List<PBFighter>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hero
        {
            get { return _hero; }
            set { _hero = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"fighters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBFighter> fighters
        {
            get { return _fighters; }
        }

        [global::ProtoBuf.ProtoMember(3, Name=@"five_element_fighters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBFighter> five_element_fighters
        {
            get { return _five_element_fighters; }
        }

        /// <summary>
        /// form_book_id and form_book_level are independent uint varints; nothing here checks one
        /// against the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"form_book_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint form_book_id
        {
            get { return _form_book_id; }
            set { _form_book_id = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"form_book_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint form_book_level
        {
            get { return _form_book_level; }
            set { _form_book_level = value; }
        }
        
        /// <summary>
        /// A non-null master is written as a length-delimited submessage, and DefaultValue(null)
        /// marks null as the value to omit.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"master", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBHero master
        {
            get { return _master; }
            set { _master = value; }
        }
        /// <summary>
        /// robot sits at tag 21. Tags above 15 need a two-byte field key, so a non-zero robot costs
        /// at least three bytes, while zero is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"robot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint robot
        {
            get { return _robot; }
            set { _robot = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBFightFormationWithAllFighterInfo")]
    public partial class PBFightFormationWithAllFighterInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 3, 10 and 11 have the same names as in PBFightFormation, but the lists here
        /// hold PBFighterAllInfo. strategy_skills is added at tag 4, and role_id takes tag 20 as a
        /// varint, where PBFightFormation has the master submessage. Bytes of one of these messages
        /// therefore cannot be read as the other.
        /// </summary>
        private uint _hero;
        private readonly global::System.Collections.Generic.List<PBFighterAllInfo> _fighters = new global::System.Collections.Generic.List<PBFighterAllInfo>();
        private readonly global::System.Collections.Generic.List<PBFighterAllInfo> _five_element_fighters = new global::System.Collections.Generic.List<PBFighterAllInfo>();
        /// <summary>
        /// The fully qualified data.PBStrategySkills names the same type as the short
        /// PBStrategySkills on the property, since the class lives in namespace data.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::data.PBStrategySkills> _strategy_skills = new global::System.Collections.Generic.List<global::data.PBStrategySkills>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hero
        {
            get { return _hero; }
            set { _hero = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name = @"fighters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBFighterAllInfo> fighters
        {
            get { return _fighters; }
        }
        [global::ProtoBuf.ProtoMember(3, Name = @"five_element_fighters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBFighterAllInfo> five_element_fighters
        {
            get { return _five_element_fighters; }
        }

        /// <summary>
        /// strategy_skills entries are appended in read order, one tag-4 submessage each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"strategy_skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBStrategySkills> strategy_skills
        {
            get { return _strategy_skills; }
        }
        private uint _form_book_id;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"form_book_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint form_book_id
        {
            get { return _form_book_id; }
            set { _form_book_id = value; }
        }
        private uint _form_book_level;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"form_book_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]        
        public uint form_book_level
        {
            get { return _form_book_level; }
            set { _form_book_level = value; }
        }
        private uint _role_id;

        /// <summary>
        /// role_id defaults to zero and is omitted when zero, so an unset role and role 0 encode
        /// identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]        
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFightProcedure")]
    public partial class PBFightProcedure : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// camp1 and camp2 each hold any number of PBFightFormation entries under tags 1 and 2. The
        /// side a formation belongs to is fixed by the list it is in, so swapping sides means
        /// moving entries between the lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBFightFormation> _camp1 = new global::System.Collections.Generic.List<PBFightFormation>();
        private readonly global::System.Collections.Generic.List<PBFightFormation> _camp2 = new global::System.Collections.Generic.List<PBFightFormation>();

        [global::ProtoBuf.ProtoMember(1, Name=@"camp1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBFightFormation> camp1
        {
            get { return _camp1; }
        }

        [global::ProtoBuf.ProtoMember(2, Name=@"camp2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBFightFormation> camp2
        {
            get { return _camp2; }
        }
        /// <summary>
        /// sequences sits at tag 10. Any tags 3 to 9 met while decoding are not mapped to a
        /// property and go to the extension store.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBFightSequence> _sequences = new global::System.Collections.Generic.List<PBFightSequence>();
        [global::ProtoBuf.ProtoMember(10, Name=@"sequences", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBFightSequence> sequences
        {
            get { return _sequences; }
        }

        /// <summary>
        /// camp1_win is a varint 0 or 1 under tag 100, whose field key takes two bytes. false
        /// equals the default and is not written, so an absent tag reads back as false.
        /// </summary>
        private bool _camp1_win;
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"camp1_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool camp1_win
        {
            get { return _camp1_win; }
            set { _camp1_win = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "PBFightSequence")]
    public partial class PBFightSequence : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBFightSequence holds two group numbers, an ordered list of PBRound entries, an optional
        /// PBCompareInnerPower submessage and its own camp1_win flag, which is separate from the
        /// one on PBFightProcedure.
        /// </summary>
        private uint _group1;
        private uint _group2;
        private readonly global::System.Collections.Generic.List<PBRound> _rounds = new global::System.Collections.Generic.List<PBRound>();

        /// <summary>
        /// group1 and group2 are uints at tags 1 and 2 and read as zero when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "group1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint group1
        {
            get { return _group1; }
            set { _group1 = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "group2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint group2
        {
            get { return _group2; }
            set { _group2 = value; }
        }
        /// <summary>
        /// rounds keeps PBRound entries in the order they were added, through both encoding and
        /// decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, Name = "rounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBRound> rounds
        {
            get { return _rounds; }
        }
        /// <summary>
        /// _compare_inner_power stays null when tag 11 is absent, and a null value is not written.
        /// </summary>
        private PBCompareInnerPower _compare_inner_power;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"compare_inner_power", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBCompareInnerPower compare_inner_power
        {
            get { return _compare_inner_power; }
            set { _compare_inner_power = value; }
        }

        /// <summary>
        /// This flag uses the same tag 100 and encoding as PBFightProcedure.camp1_win, but the two
        /// are stored and set independently.
        /// </summary>
        private bool _camp1_win;
        [global::ProtoBuf.ProtoMemberAttribute(100, IsRequired = false, Name = "camp1_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool camp1_win
        {
            get { return _camp1_win; }
            set { _camp1_win = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
