/*
 * Defines protobuf-net message classes, each a partial class whose public properties carry a
 * ProtoMember tag number that is the field's identity on the wire, so a tag cannot be renumbered
 * or reused without breaking whatever reads the other end. Single values sit in a private field
 * behind a getter and setter and start at the value their DefaultValue attribute names; repeated
 * values are read-only lists made with the object, which the serializer fills and callers change
 * only by adding or removing. Messages nest by holding other data classes as properties that start
 * null. Every class keeps an extension object for fields it has no property for.
 */
namespace data {
	// Records PBBloodFightRankItem to PBEssenceMonsterInstance, as the serializer writes and reads them.

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBloodFightRankItem")]
	public partial class PBBloodFightRankItem : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The constructor does nothing itself; every field gets its start value from its
		/// initializer, and that is also the value a field keeps when an incoming message leaves it
		/// out.
		/// </summary>
		public PBBloodFightRankItem() {}
		/// <summary>
		/// Every uint in these classes is written as a varint under DataFormat.TwosComplement,
		/// after a key of (tag &lt;&lt; 3) | 0. For role_id at tag 1 the key is 0x08, so role_id 5
		/// goes out as 08 05, and role_id 300 needs two value bytes: 08 AC 02. Any uint fits in at
		/// most five varint bytes.
		/// </summary>
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		/// <summary>
		/// With IsRequired = false and a DefaultValue of 0, a level of 0 is not written at all, and
		/// a reader that finds no tag 2 leaves level at its start value, 0; a sent 0 and a missing
		/// field read back the same.
		/// </summary>
		private uint _level = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level { get { return _level; } set { _level = value; } }
		/// <summary>
		/// Starts as an empty string, not null, and an empty nick is not written. A string goes out
		/// under wire type 2 as key, UTF-8 byte length, then the bytes: tag 3 gives key (3 &lt;&lt;
		/// 3) | 2 = 0x1A, so nick "ab" encodes as 1A 02 61 62.
		/// </summary>
		private string _nick = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nick { get { return _nick; } set { _nick = value; } }
		private uint _final_spot = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"final_spot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint final_spot { get { return _final_spot; } set { _final_spot = value; } }
		private uint _final_stars = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"final_stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint final_stars { get { return _final_stars; } set { _final_stars = value; } }
		private uint _continue_on_board_times = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"continue_on_board_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint continue_on_board_times { get { return _continue_on_board_times; } set { _continue_on_board_times = value; } }
		/// <summary>
		/// Same varint encoding as the other uints; nothing in this class ties timestamp to any
		/// other field.
		/// </summary>
		private uint _timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint timestamp { get { return _timestamp; } set { _timestamp = value; } }
		private uint _vip_level = default(uint);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint vip_level { get { return _vip_level; } set { _vip_level = value; } }
		/// <summary>
		/// Created on demand by Extensible.GetExtensionObject when createIfMissing is true. It
		/// keeps the bytes of any tag this class has no member for, so a message that is read and
		/// then written back out carries those fields along.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Implemented explicitly, so it is reached only through an IExtensible reference, which is
		/// how the serializer calls it.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBloodFightReword")]
	public partial class PBBloodFightReword : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Wraps a single data.PBLootReward at tag 1. A null loot_rewards is not written, and a
		/// message read without tag 1 leaves it null, so code reading this class checks it before
		/// use.
		/// </summary>
		public PBBloodFightReword() {}
		/// <summary>
		/// A nested message goes out as key (1 &lt;&lt; 3) | 2 = 0x0A, then its own encoded length,
		/// then its fields; a PBLootReward that is not null but has every field at its default is
		/// still written, as 0A 00.
		/// </summary>
		private data.PBLootReward _loot_rewards = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loot_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot_rewards { get { return _loot_rewards; } set { _loot_rewards = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBookFragmentSnatchInfo")]
	public partial class PBBookFragmentSnatchInfo : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds only a list of uints at tag 1.
		/// </summary>
		public PBBookFragmentSnatchInfo() {}
		/// <summary>
		/// The list has no setter and is made once with the object, so it is never null and the
		/// serializer adds to it while reading. With no IsPacked on the attribute, each element is
		/// written with its own key: [1, 2] becomes 08 01 08 02, and an empty list writes nothing,
		/// so it reads back empty too.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _equality_flags = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(1, Name=@"equality_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> equality_flags { get { return _equality_flags; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCardWarrior")]
	public partial class PBCardWarrior : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds a single data.PBBaseWarrior at tag 1, which stays null until it is set or a
		/// message carrying tag 1 is read.
		/// </summary>
		public PBCardWarrior() {}
		private data.PBBaseWarrior _base_warrior = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_warrior", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBBaseWarrior base_warrior { get { return _base_warrior; } set { _base_warrior = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCardWarriorBase")]
	public partial class PBCardWarriorBase : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A template_id with two lists of nested messages, data.PBWarriorStringProp at tag 2 and
		/// data.PBWarriorIntProp at tag 3.
		/// </summary>
		public PBCardWarriorBase() {}
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		/// <summary>
		/// Each element is written as its own tag 2 entry with its own length prefix, key (2
		/// &lt;&lt; 3) | 2 = 0x12, and elements read back in the order they were written, so list
		/// order is kept across the wire.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBWarriorStringProp> _string_props = new System.Collections.Generic.List<data.PBWarriorStringProp>();
		[global::ProtoBuf.ProtoMember(2, Name=@"string_props", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBWarriorStringProp> string_props { get { return _string_props; } }
		/// <summary>
		/// The int props use key (3 &lt;&lt; 3) | 2 = 0x1A per element; both lists are read-only
		/// and never null, and an empty one adds no bytes.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBWarriorIntProp> _int_props = new System.Collections.Generic.List<data.PBWarriorIntProp>();
		[global::ProtoBuf.ProtoMember(3, Name=@"int_props", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBWarriorIntProp> int_props { get { return _int_props; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCardWarriorFormationPosition")]
	public partial class PBCardWarriorFormationPosition : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Pairs a PBCardWarrior with a pos. A null card is left out and so is a pos of 0, so after
		/// reading, a missing card shows as null and a missing pos as 0.
		/// </summary>
		public PBCardWarriorFormationPosition() {}
		private data.PBCardWarrior _card = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBCardWarrior card { get { return _card; } set { _card = value; } }
		/// <summary>
		/// pos at tag 2 has key 0x10, so pos 3 adds 10 03 after the card's length-prefixed bytes.
		/// </summary>
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCDKeyCondition")]
	public partial class PBCDKeyCondition : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A string key with a uint val; PBCDKeyGift121 and PBCDKeyGift12N both carry lists of
		/// these at their tag 5.
		/// </summary>
		public PBCDKeyCondition() {}
		private string _key = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key { get { return _key; } set { _key = value; } }
		/// <summary>
		/// val at tag 2 has key (2 &lt;&lt; 3) | 0 = 0x10, so val 7 goes out as 10 07 and val 0 not
		/// at all.
		/// </summary>
		private uint _val = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint val { get { return _val; } set { _val = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCDKeyGift121")]
	public partial class PBCDKeyGift121 : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Three repeated fields (keys, reward_keys, roles), a nested PBLootReward at tag 4 and a
		/// repeated PBCDKeyCondition list at tag 5; the repeated fields are read-only lists that
		/// are never null.
		/// </summary>
		public PBCDKeyGift121() {}
		/// <summary>
		/// Repeated strings are written one entry per element, each with its own key and length, so
		/// unlike a single string field an empty string in the list is still sent, as 0A 00, and
		/// reads back as an element.
		/// </summary>
		private readonly System.Collections.Generic.List<string> _keys = new System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(1, Name=@"keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<string> keys { get { return _keys; } }
		private readonly System.Collections.Generic.List<string> _reward_keys = new System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(2, Name=@"reward_keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<string> reward_keys { get { return _reward_keys; } }
		/// <summary>
		/// One varint entry per element, key 0x18 for tag 3: roles [2, 9] encodes as 18 02 18 09.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _roles = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(3, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> roles { get { return _roles; } }
		private data.PBLootReward _loot_reward = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot_reward { get { return _loot_reward; } set { _loot_reward = value; } }
		/// <summary>
		/// Conditions go out as one length-prefixed entry each, key (5 &lt;&lt; 3) | 2 = 0x2A, in
		/// list order.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBCDKeyCondition> _condition = new System.Collections.Generic.List<data.PBCDKeyCondition>();
		[global::ProtoBuf.ProtoMember(5, Name=@"condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBCDKeyCondition> condition { get { return _condition; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCDKeyGift12N")]
	public partial class PBCDKeyGift12N : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Carries roles, loot_reward and condition at tags 3 to 5 with the same types and names as
		/// PBCDKeyGift121, but a single string key and a uint num at tags 1 and 2 where that class
		/// has two string lists.
		/// </summary>
		public PBCDKeyGift12N() {}
		private string _key = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key { get { return _key; } set { _key = value; } }
		/// <summary>
		/// num 0 is not written, and a message without tag 2 reads back as num 0.
		/// </summary>
		private uint _num = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num { get { return _num; } set { _num = value; } }
		private readonly System.Collections.Generic.List<uint> _roles = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(3, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> roles { get { return _roles; } }
		private data.PBLootReward _loot_reward = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot_reward { get { return _loot_reward; } set { _loot_reward = value; } }
		private readonly System.Collections.Generic.List<data.PBCDKeyCondition> _condition = new System.Collections.Generic.List<data.PBCDKeyCondition>();
		[global::ProtoBuf.ProtoMember(5, Name=@"condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBCDKeyCondition> condition { get { return _condition; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBClientInvite")]
	public partial class PBClientInvite : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Here key is a uint at tag 1, unlike the string key of PBCDKeyCondition. Both fields are
		/// varints, so key 1 with num 3 encodes as 08 01 10 03.
		/// </summary>
		public PBClientInvite() {}
		private uint _key = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint key { get { return _key; } set { _key = value; } }
		private uint _num = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num { get { return _num; } set { _num = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCommonActiveIncomRate")]
	public partial class PBCommonActiveIncomRate : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A play_behavior uint at tag 1 with a list of data.PBActiveIncomeRate messages at tag 2;
		/// PBDiscountActivityPrimitive also has a play_behavior uint at tag 1.
		/// </summary>
		public PBCommonActiveIncomRate() {}
		private uint _play_behavior = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"play_behavior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint play_behavior { get { return _play_behavior; } set { _play_behavior = value; } }
		private readonly System.Collections.Generic.List<data.PBActiveIncomeRate> _incom_rate = new System.Collections.Generic.List<data.PBActiveIncomeRate>();
		[global::ProtoBuf.ProtoMember(2, Name=@"incom_rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBActiveIncomeRate> incom_rate { get { return _incom_rate; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCompareInnerPower")]
	public partial class PBCompareInnerPower : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Two blood and inner_power pairs, the first at tags 1 and 2 and the second at tags 11 and
		/// 12, plus intervene at tag 13.
		/// </summary>
		public PBCompareInnerPower() {}
		private uint _blood1 = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"blood1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint blood1 { get { return _blood1; } set { _blood1 = value; } }
		private uint _inner_power1 = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inner_power1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint inner_power1 { get { return _inner_power1; } set { _inner_power1 = value; } }
		/// <summary>
		/// Unused tag numbers cost nothing on the wire, since only present fields are written, and
		/// every tag from 1 to 15 takes a one-byte key: blood2 at tag 11 has key (11 &lt;&lt; 3) |
		/// 0 = 88, 0x58, so blood2 4 adds 58 04.
		/// </summary>
		private uint _blood2 = default(uint);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"blood2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint blood2 { get { return _blood2; } set { _blood2 = value; } }
		private uint _inner_power2 = default(uint);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"inner_power2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint inner_power2 { get { return _inner_power2; } set { _inner_power2 = value; } }
		private uint _intervene = default(uint);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"intervene", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint intervene { get { return _intervene; } set { _intervene = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConsecrate")]
	public partial class PBConsecrate : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Five uints at tags 1 to 5 and a nested PBLootReward at tag 6; a message with all uints 0
		/// and no reward encodes to no bytes.
		/// </summary>
		public PBConsecrate() {}
		private uint _consecrate_tmpl_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"consecrate_tmpl_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint consecrate_tmpl_id { get { return _consecrate_tmpl_id; } set { _consecrate_tmpl_id = value; } }
		private uint _consecrate_days = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"consecrate_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint consecrate_days { get { return _consecrate_days; } set { _consecrate_days = value; } }
		private uint _last_consecrate_time = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_consecrate_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint last_consecrate_time { get { return _last_consecrate_time; } set { _last_consecrate_time = value; } }
		private uint _sign_tmpl_index = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sign_tmpl_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sign_tmpl_index { get { return _sign_tmpl_index; } set { _sign_tmpl_index = value; } }
		private uint _last_sign_reward_time = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"last_sign_reward_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint last_sign_reward_time { get { return _last_sign_reward_time; } set { _last_sign_reward_time = value; } }
		/// <summary>
		/// sign_reward has key (6 &lt;&lt; 3) | 2 = 0x32, followed by the reward's length and
		/// bytes; it stays null when the message read has no tag 6.
		/// </summary>
		private data.PBLootReward _sign_reward = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sign_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward sign_reward { get { return _sign_reward; } set { _sign_reward = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBDailyRoleVar")]
	public partial class PBDailyRoleVar : global::ProtoBuf.IExtensible {
		/// <summary>
		/// An id with its val and last_reset_timestamp, all uint varints at tags 1 to 3; id 2 with
		/// val 0 and no timestamp encodes to just 08 02.
		/// </summary>
		public PBDailyRoleVar() {}
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private uint _val = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint val { get { return _val; } set { _val = value; } }
		private uint _last_reset_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_reset_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint last_reset_timestamp { get { return _last_reset_timestamp; } set { _last_reset_timestamp = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBDailySale")]
	public partial class PBDailySale : global::ProtoBuf.IExtensible {
		/// <summary>
		/// goods_id, a nested PBLootReward at tag 2 and three uints; fake_price and price are
		/// separate fields at tags 4 and 5 and nothing in this class relates them.
		/// </summary>
		public PBDailySale() {}
		private uint _goods_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint goods_id { get { return _goods_id; } set { _goods_id = value; } }
		/// <summary>
		/// goods is null until set or read, and a null goods is left out of the output.
		/// </summary>
		private data.PBLootReward _goods = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward goods { get { return _goods; } set { _goods = value; } }
		private uint _num_limit = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num_limit { get { return _num_limit; } set { _num_limit = value; } }
		private uint _fake_price = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fake_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fake_price { get { return _fake_price; } set { _fake_price = value; } }
		private uint _price = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint price { get { return _price; } set { _price = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBDailySaleBoughtInfos")]
	public partial class PBDailySaleBoughtInfos : global::ProtoBuf.IExtensible {
		public PBDailySaleBoughtInfos() {}
		/// <summary>
		/// A list of data.PBUIntPair messages at tag 1 and a uint timestamp at tag 2; the list is
		/// read-only and never null.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBUIntPair> _infos = new System.Collections.Generic.List<data.PBUIntPair>();
		[global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUIntPair> infos { get { return _infos; } }
		private uint _timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint timestamp { get { return _timestamp; } set { _timestamp = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBDailySaleListDB")]
	public partial class PBDailySaleListDB : global::ProtoBuf.IExtensible {
		public PBDailySaleListDB() {}
		/// <summary>
		/// Only a list of PBDailySale at tag 1; each sale is written as its own entry, 0A then its
		/// length then its bytes, in list order.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBDailySale> _daily_sale = new System.Collections.Generic.List<data.PBDailySale>();
		[global::ProtoBuf.ProtoMember(1, Name=@"daily_sale", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBDailySale> daily_sale { get { return _daily_sale; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBDailyTargetInfos")]
	public partial class PBDailyTargetInfos : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A ts_reset uint at tag 1 and a list of PBDailyTargetUnit at tag 2.
		/// </summary>
		public PBDailyTargetInfos() {}
		private uint _ts_reset = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ts_reset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ts_reset { get { return _ts_reset; } set { _ts_reset = value; } }
		private readonly System.Collections.Generic.List<data.PBDailyTargetUnit> _units = new System.Collections.Generic.List<data.PBDailyTargetUnit>();
		[global::ProtoBuf.ProtoMember(2, Name=@"units", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBDailyTargetUnit> units { get { return _units; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBDailyTargetUnit")]
	public partial class PBDailyTargetUnit : global::ProtoBuf.IExtensible {
		public PBDailyTargetUnit() {}
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private uint _done_times = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"done_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint done_times { get { return _done_times; } set { _done_times = value; } }
		/// <summary>
		/// A bool goes out as a varint 0 or 1. Since its DefaultValue is false, only true is
		/// written: key (3 &lt;&lt; 3) | 0 = 0x18, so rewarded true adds 18 01, and a message
		/// without tag 3 reads back as false.
		/// </summary>
		private bool _rewarded = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewarded", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool rewarded { get { return _rewarded; } set { _rewarded = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBDailyTimingRecoverVar")]
	public partial class PBDailyTimingRecoverVar : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The same layout as PBDailyRoleVar, tags 1 to 3 as uint varints, with recover_timestamp
		/// where that class has last_reset_timestamp.
		/// </summary>
		public PBDailyTimingRecoverVar() {}
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private uint _val = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint val { get { return _val; } set { _val = value; } }
		private uint _recover_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"recover_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint recover_timestamp { get { return _recover_timestamp; } set { _recover_timestamp = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBDefender")]
	public partial class PBDefender : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Tags fall in bands: camp and pos at 1 and 2, skill at 10, hurt and recover at 20 and 21,
		/// and the flags and status list from 31 to 35.
		/// </summary>
		public PBDefender() {}
		private uint _camp = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint camp { get { return _camp; } set { _camp = value; } }
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		private uint _skill = default(uint);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint skill { get { return _skill; } set { _skill = value; } }
		/// <summary>
		/// From tag 16 on a key needs two bytes: hurt at tag 20 has key (20 &lt;&lt; 3) | 0 = 160,
		/// written A0 01, so hurt 50 encodes as A0 01 32.
		/// </summary>
		private uint _hurt = default(uint);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hurt { get { return _hurt; } set { _hurt = value; } }
		private uint _recover = default(uint);
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"recover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint recover { get { return _recover; } set { _recover = value; } }
		/// <summary>
		/// dodge at tag 31 has key 248, written F8 01; a true dodge adds F8 01 01 and a false one
		/// adds nothing, as with crit and shove.
		/// </summary>
		private bool _dodge = false;
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"dodge", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool dodge { get { return _dodge; } set { _dodge = value; } }
		private bool _crit = false;
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool crit { get { return _crit; } set { _crit = value; } }
		private bool _shove = false;
		[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"shove", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool shove { get { return _shove; } set { _shove = value; } }
		/// <summary>
		/// A repeated uint at tag 34, one entry per element, each with the two-byte key (34
		/// &lt;&lt; 3) | 0 = 272, written 90 02.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _status = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(34, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> status { get { return _status; } }
		/// <summary>
		/// Read back as false whenever tag 35 is missing, since false is its DefaultValue and is
		/// never written.
		/// </summary>
		private bool _immue_status = false;
		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"immue_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool immue_status { get { return _immue_status; } set { _immue_status = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBDiscountActivity")]
	public partial class PBDiscountActivity : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A nested data.PBBaseActivity at tag 1 and a list of PBDiscountActivityPrimitive at tag
		/// 11; tags 2 to 10 are unused, and tag 11 still takes a one-byte key, 0x5A.
		/// </summary>
		public PBDiscountActivity() {}
		private data.PBBaseActivity _base_activity = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBBaseActivity base_activity { get { return _base_activity; } set { _base_activity = value; } }
		private readonly System.Collections.Generic.List<data.PBDiscountActivityPrimitive> _primitives = new System.Collections.Generic.List<data.PBDiscountActivityPrimitive>();
		[global::ProtoBuf.ProtoMember(11, Name=@"primitives", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBDiscountActivityPrimitive> primitives { get { return _primitives; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBDiscountActivityPrimitive")]
	public partial class PBDiscountActivityPrimitive : global::ProtoBuf.IExtensible {
		/// <summary>
		/// play_behavior, rate and param_id, all uint varints at tags 1 to 3; play_behavior 1 with
		/// rate 80 encodes as 08 01 10 50.
		/// </summary>
		public PBDiscountActivityPrimitive() {}
		private uint _play_behavior = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"play_behavior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint play_behavior { get { return _play_behavior; } set { _play_behavior = value; } }
		private uint _rate = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint rate { get { return _rate; } set { _rate = value; } }
		private uint _param_id = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint param_id { get { return _param_id; } set { _param_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEnemyInfo")]
	public partial class PBEnemyInfo : global::ProtoBuf.IExtensible {
		/// <summary>
		/// An enemy and a timestamp, both uints, with a locked bool at tag 3; an entry with enemy
		/// 0, timestamp 0 and locked false encodes to no bytes.
		/// </summary>
		public PBEnemyInfo() {}
		private uint _enemy = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"enemy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint enemy { get { return _enemy; } set { _enemy = value; } }
		private uint _timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint timestamp { get { return _timestamp; } set { _timestamp = value; } }
		private bool _locked = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"locked", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool locked { get { return _locked; } set { _locked = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquip")]
	public partial class PBEquip : global::ProtoBuf.IExtensible {
		/// <summary>
		/// id is a nested data.PBUniqueId message, not a number, and starts null; the other single
		/// fields are uint varints at tags 2 to 4 and 6 to 11.
		/// </summary>
		public PBEquip() {}
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private uint _minor_prop_id = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minor_prop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint minor_prop_id { get { return _minor_prop_id; } set { _minor_prop_id = value; } }
		private uint _minor_prop_value = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"minor_prop_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint minor_prop_value { get { return _minor_prop_value; } set { _minor_prop_value = value; } }
		/// <summary>
		/// A read-only list at tag 5, changed only by clearing or adding; an empty list writes
		/// nothing and reads back empty.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _holes = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(5, Name=@"holes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> holes { get { return _holes; } }
		private uint _level = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level { get { return _level; } set { _level = value; } }
		private uint _stars = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint stars { get { return _stars; } set { _stars = value; } }
		private uint _stars_exp = default(uint);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"stars_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint stars_exp { get { return _stars_exp; } set { _stars_exp = value; } }
		private uint _cost = default(uint);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cost { get { return _cost; } set { _cost = value; } }
		private uint _social_status = default(uint);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"social_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint social_status { get { return _social_status; } set { _social_status = value; } }
		/// <summary>
		/// quality at tag 11 takes the one-byte key 0x58, the same key byte as blood2 in
		/// PBCompareInnerPower, as keys depend only on tag and wire type.
		/// </summary>
		private uint _quality = default(uint);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint quality { get { return _quality; } set { _quality = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipSlot")]
	public partial class PBEquipSlot : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A slot type with the PBEquip in it; a slot whose equip is null is written with its type
		/// alone and reads back with equip null.
		/// </summary>
		public PBEquipSlot() {}
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private data.PBEquip _equip = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBEquip equip { get { return _equip; } set { _equip = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipsSlots")]
	public partial class PBEquipsSlots : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Only a list of PBEquipSlot at tag 1, written one length-prefixed entry per slot in list
		/// order.
		/// </summary>
		public PBEquipsSlots() {}
		private readonly System.Collections.Generic.List<data.PBEquipSlot> _slots = new System.Collections.Generic.List<data.PBEquipSlot>();
		[global::ProtoBuf.ProtoMember(1, Name=@"slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBEquipSlot> slots { get { return _slots; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEssenceMonster")]
	public partial class PBEssenceMonster : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A list of monster_id uints at tag 1, then kill_time, kill_timestamp and template_id
		/// uints at tags 2 to 4.
		/// </summary>
		public PBEssenceMonster() {}
		/// <summary>
		/// One entry per id with key 0x08; ids [4, 4] are written twice, as 08 04 08 04, since the
		/// list does not drop duplicates.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _monster_id = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(1, Name=@"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> monster_id { get { return _monster_id; } }
		private uint _kill_time = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"kill_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint kill_time { get { return _kill_time; } set { _kill_time = value; } }
		private uint _kill_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"kill_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint kill_timestamp { get { return _kill_timestamp; } set { _kill_timestamp = value; } }
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEssenceMonsterInstance")]
	public partial class PBEssenceMonsterInstance : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Two lists of nested messages, data.PBEssenceMonsterMap at tag 1 and
		/// data.PBEssenceMonsterInstanceChoseRoleCD at tag 2; both are read-only, never null, and
		/// empty when the message read has no entry for them.
		/// </summary>
		public PBEssenceMonsterInstance() {}
		private readonly System.Collections.Generic.List<data.PBEssenceMonsterMap> _essence_monsters = new System.Collections.Generic.List<data.PBEssenceMonsterMap>();
		[global::ProtoBuf.ProtoMember(1, Name=@"essence_monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBEssenceMonsterMap> essence_monsters { get { return _essence_monsters; } }
		private readonly System.Collections.Generic.List<data.PBEssenceMonsterInstanceChoseRoleCD> _role_cd = new System.Collections.Generic.List<data.PBEssenceMonsterInstanceChoseRoleCD>();
		[global::ProtoBuf.ProtoMember(2, Name=@"role_cd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBEssenceMonsterInstanceChoseRoleCD> role_cd { get { return _role_cd; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
