/*
 * Defines protobuf-net message contracts. Each public property maps to a numbered wire field
 * through its ProtoMember tag, and the serializer reads and writes them with no other logic in
 * these classes. PBRole and PBRoleServer hold other messages as optional sub-messages, so a full
 * record is written by walking down the nested objects. PBRoleProperties, PBRound,
 * PBSaleBoughtInfos and PBSaleListDB carry repeated lists whose items are appended in wire order.
 * The types share no state and need no call order, and every class implements IExtensible so that
 * fields these contracts do not declare are kept across a read and rewrite.
 */
namespace data {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Holds twenty-two optional sub-messages under tags 1 to 14 and 16 to 23. No member uses tag
	/// 15, so a field 15 found on the wire binds to no property and goes to the extension storage.
	/// Each member is null until it is assigned or read, and a null member is left out when
	/// writing, so readers must null-check every property before walking into it.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRole")]
	public class PBRole : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Null is both the initial value and the DefaultValue, so a role read from bytes without
		/// field 1 keeps properties null rather than holding an empty PBRoleProperties.
		/// </summary>
		private data.PBRoleProperties _properties = null;
		/// <summary>
		/// Field numbers identify data on the wire, not property names or declaration order.
		/// Changing this 1 would make bytes already written land in a different member or in the
		/// extension storage. Tags 1 to 15 cost a single key byte: for this length-delimited field
		/// the key is (1 &lt;&lt; 3) | 2 = 10.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBRoleProperties properties {
			// The getter never creates an instance, so code that wants to fill properties must
			// first assign a new PBRoleProperties.
			get { return _properties; }
			// The setter stores the reference itself, so the role and any other holder of the same
			// PBRoleProperties object see each other's changes.
			set { _properties = value; }
		}
		/// <summary>
		/// An assigned but empty formation_positions is still written as its key plus a zero
		/// length. A round trip therefore keeps null and empty apart: null reads back as null, and
		/// empty reads back as a fresh instance.
		/// </summary>
		private data.PBFormation _formation_positions = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"formation_positions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFormation formation_positions {
			get { return _formation_positions; }
			set { _formation_positions = value; }
		}
		private data.PBBags _bags = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bags", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBBags bags {
			get { return _bags; }
			set { _bags = value; }
		}
		private data.PBLoginRaffle _login_raffle = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"login_raffle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLoginRaffle login_raffle {
			get { return _login_raffle; }
			set { _login_raffle = value; }
		}
		private data.PBFriends _friends = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFriends friends {
			get { return _friends; }
			set { _friends = value; }
		}
		private data.PBHaveBuyGiftIds _have_buy_gift_ids = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"have_buy_gift_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBHaveBuyGiftIds have_buy_gift_ids {
			get { return _have_buy_gift_ids; }
			set { _have_buy_gift_ids = value; }
		}
		/// <summary>
		/// This member holds one PBSaleBoughtInfos, declared below, whose only content is a
		/// repeated list of PBUIntPair under its own tag 1.
		/// </summary>
		private data.PBSaleBoughtInfos _sale_bought_infos = null;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sale_bought_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBSaleBoughtInfos sale_bought_infos {
			get { return _sale_bought_infos; }
			set { _sale_bought_infos = value; }
		}
		private data.PBDailySaleBoughtInfos _daily_sale_bought_infos = null;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"daily_sale_bought_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBDailySaleBoughtInfos daily_sale_bought_infos {
			get { return _daily_sale_bought_infos; }
			set { _daily_sale_bought_infos = value; }
		}
		private data.PBLevelSaleBoughtInfos _level_sale_bought_infos = null;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"level_sale_bought_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLevelSaleBoughtInfos level_sale_bought_infos {
			get { return _level_sale_bought_infos; }
			set { _level_sale_bought_infos = value; }
		}
		private data.PBFakeRandomInfos _fake_random_infos = null;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"fake_random_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFakeRandomInfos fake_random_infos {
			get { return _fake_random_infos; }
			set { _fake_random_infos = value; }
		}
		private data.PBInstances _instances = null;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"instances", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBInstances instances {
			get { return _instances; }
			set { _instances = value; }
		}
		private data.PBInnInfos _inn_infos = null;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"inn_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBInnInfos inn_infos {
			get { return _inn_infos; }
			set { _inn_infos = value; }
		}
		private data.PBRobInfos _rob_infos = null;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"rob_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBRobInfos rob_infos {
			get { return _rob_infos; }
			set { _rob_infos = value; }
		}
		private data.PBGameSettings _game_setting = null;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"game_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBGameSettings game_setting {
			get { return _game_setting; }
			set { _game_setting = value; }
		}
		/// <summary>
		/// Tag 16 is the first tag above the one-byte key range. Its key is (16 &lt;&lt; 3) | 2 =
		/// 130, which as a varint is the two bytes 0x82 0x01, so each field from here to tag 23
		/// costs one more key byte than tags 1 to 14.
		/// </summary>
		private data.PBInstanceJoust _joust = null;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"joust", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBInstanceJoust joust {
			get { return _joust; }
			set { _joust = value; }
		}
		private data.PBTimingRewardInfo _timing_reward_info = null;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"timing_reward_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBTimingRewardInfo timing_reward_info {
			get { return _timing_reward_info; }
			set { _timing_reward_info = value; }
		}
		private data.PBExpertAdvices _expert_advices = null;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"expert_advices", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBExpertAdvices expert_advices {
			get { return _expert_advices; }
			set { _expert_advices = value; }
		}
		private data.PBConsecrate _consecrate = null;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"consecrate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBConsecrate consecrate {
			get { return _consecrate; }
			set { _consecrate = value; }
		}
		private data.PBGrowGiftProcess _grow_gift_process = null;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"grow_gift_process", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBGrowGiftProcess grow_gift_process {
			get { return _grow_gift_process; }
			set { _grow_gift_process = value; }
		}
		private data.PBBloodFightBuffInfos _blood_fight_buff_infos = null;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"blood_fight_buff_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBBloodFightBuffInfos blood_fight_buff_infos {
			get { return _blood_fight_buff_infos; }
			set { _blood_fight_buff_infos = value; }
		}
		private data.PBDailyTargetInfos _dailytarget_infos = null;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"dailytarget_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBDailyTargetInfos dailytarget_infos {
			get { return _dailytarget_infos; }
			set { _dailytarget_infos = value; }
		}
		private data.PBBloodFightReword _blood_fight_reward = null;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"blood_fight_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBBloodFightReword blood_fight_reward {
			get { return _blood_fight_reward; }
			set { _blood_fight_reward = value; }
		}
		/// <summary>
		/// Backing store for the IExtensible contract. It stays null until storage is requested
		/// with createIfMissing true, which happens when unrecognised fields have to be kept.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Because this is an explicit interface implementation, the method is reachable only
		/// through an IExtensible reference. Extensible.GetExtensionObject creates the storage in
		/// the ref field when createIfMissing is true; otherwise it returns what is already there,
		/// which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Four optional scalar fields: role_id, job and gender are uint varints and nick is a string.
	/// Any field at its default is left off the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRoleAppearInfo")]
	public class PBRoleAppearInfo : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Zero is both the field's starting value and its DefaultValue, so a role_id of 0 is never
		/// written, and a reader cannot tell 0 from absent.
		/// </summary>
		private uint _role_id;
		/// <summary>
		/// TwosComplement on a uint means a plain base-128 varint. For role_id = 300 the bytes are
		/// the key 0x08 ((1 &lt;&lt; 3) | 0) followed by 0xAC 0x02; uint.MaxValue takes five value
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id {
			get { return _role_id; }
			set { _role_id = value; }
		}
		/// <summary>
		/// The string starts as "" so that a message read without field 2 yields "" rather than
		/// null. Assigning "" means the field is skipped on write because it equals the
		/// DefaultValue.
		/// </summary>
		private string _nick = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nick {
			get { return _nick; }
			set { _nick = value; }
		}
		/// <summary>
		/// Shared names sit under different tags in PBRoleAppearInfo and PBRoleBaseInfo. nick is
		/// tag 2 here and 3 there, and job is tag 3 here and 5 there; only role_id (1) and gender
		/// (4) coincide. Bytes written for one class therefore cannot be read as the other.
		/// </summary>
		private uint _job;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint job {
			get { return _job; }
			set { _job = value; }
		}
		private uint _gender;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gender {
			get { return _gender; }
			set { _gender = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Sixteen optional fields under contiguous tags 1 to 16: twelve uint varints, one bool and
	/// three strings. Each scalar holds its type's default until set, and members equal to their
	/// default are omitted from the output.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRoleBaseInfo")]
	public class PBRoleBaseInfo : global::ProtoBuf.IExtensible {
		private uint _role_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id {
			get { return _role_id; }
			set { _role_id = value; }
		}
		/// <summary>
		/// false is the DefaultValue and is not written. Only true produces bytes: the key 0x10 ((2
		/// &lt;&lt; 3) | 0) followed by 0x01.
		/// </summary>
		private bool _existance;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"existance", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool existance {
			get { return _existance; }
			set { _existance = value; }
		}
		private string _nick = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nick {
			get { return _nick; }
			set { _nick = value; }
		}
		private uint _gender;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gender {
			get { return _gender; }
			set { _gender = value; }
		}
		private uint _job;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint job {
			get { return _job; }
			set { _job = value; }
		}
		private string _icon = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string icon {
			get { return _icon; }
			set { _icon = value; }
		}
		/// <summary>
		/// The contract puts no upper bound on these uint fields. Any value up to uint.MaxValue
		/// encodes as a one- to five-byte varint, and values below 128 take one byte.
		/// </summary>
		private uint _level;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level {
			get { return _level; }
			set { _level = value; }
		}
		private uint _laud_times;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"laud_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint laud_times {
			get { return _laud_times; }
			set { _laud_times = value; }
		}
		private uint _laud_points;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"laud_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint laud_points {
			get { return _laud_points; }
			set { _laud_points = value; }
		}
		private uint _vip_level;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint vip_level {
			get { return _vip_level; }
			set { _vip_level = value; }
		}
		private uint _title_id;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint title_id {
			get { return _title_id; }
			set { _title_id = value; }
		}
		private uint _price;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint price {
			get { return _price; }
			set { _price = value; }
		}
		private uint _template_id;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id {
			get { return _template_id; }
			set { _template_id = value; }
		}
		private uint _gm_type;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"gm_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gm_type {
			get { return _gm_type; }
			set { _gm_type = value; }
		}
		/// <summary>
		/// Follows the same empty-string rule as nick: an absent field 15 reads back as "", never
		/// null.
		/// </summary>
		private string _slaveholder_name = "";
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"slaveholder_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string slaveholder_name {
			get { return _slaveholder_name; }
			set { _slaveholder_name = value; }
		}
		private uint _slavernum;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"slavernum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint slavernum {
			get { return _slavernum; }
			set { _slavernum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Six repeated fields, each a list of a different message type declared elsewhere. The class
	/// has no scalars, so an instance whose lists are all empty, with no extension data, writes
	/// zero bytes of its own.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRoleProperties")]
	public class PBRoleProperties : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The list is readonly and has only a getter, so protobuf-net fills it by calling Add on
		/// the existing instance. Deserialising into an object that already holds items therefore
		/// appends to them instead of replacing them. Callers change the content through the list
		/// and cannot swap the list itself.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBStringRoleVar> _str_vars = new System.Collections.Generic.List<data.PBStringRoleVar>();
		/// <summary>
		/// Repeated members carry no IsRequired or DefaultValue because an empty list is already
		/// the absent state. Each item is written as its own length-delimited entry under field 1,
		/// repeating the key before every item.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"str_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBStringRoleVar> str_vars {
			// Every call returns the same list instance, so a reference taken once stays valid for
			// the life of the object.
			get { return _str_vars; }
		}

		private readonly System.Collections.Generic.List<data.PBIntRoleVar> _int_vars = new System.Collections.Generic.List<data.PBIntRoleVar>();
		[global::ProtoBuf.ProtoMember(2, Name=@"int_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBIntRoleVar> int_vars {
			get { return _int_vars; }
		}

		private readonly System.Collections.Generic.List<data.PBLimitedIntRoleVar> _limited_int_vars = new System.Collections.Generic.List<data.PBLimitedIntRoleVar>();
		[global::ProtoBuf.ProtoMember(3, Name=@"limited_int_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBLimitedIntRoleVar> limited_int_vars {
			get { return _limited_int_vars; }
		}

		private readonly System.Collections.Generic.List<data.PBTimedRoleVar> _timed_vars = new System.Collections.Generic.List<data.PBTimedRoleVar>();
		[global::ProtoBuf.ProtoMember(4, Name=@"timed_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBTimedRoleVar> timed_vars {
			get { return _timed_vars; }
		}

		private readonly System.Collections.Generic.List<data.PBDailyRoleVar> _daily_vars = new System.Collections.Generic.List<data.PBDailyRoleVar>();
		[global::ProtoBuf.ProtoMember(5, Name=@"daily_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBDailyRoleVar> daily_vars {
			get { return _daily_vars; }
		}

		private readonly System.Collections.Generic.List<data.PBDailyTimingRecoverVar> _daily_timing_recover_vars = new System.Collections.Generic.List<data.PBDailyTimingRecoverVar>();
		[global::ProtoBuf.ProtoMember(6, Name=@"daily_timing_recover_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBDailyTimingRecoverVar> daily_timing_recover_vars {
			get { return _daily_timing_recover_vars; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Eight optional sub-messages under contiguous tags 1 to 8, with the same null-means-absent
	/// behaviour as PBRole. Neither PBRoleServer nor PBRole holds the other, so each is read and
	/// written on its own.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRoleServer")]
	public class PBRoleServer : global::ProtoBuf.IExtensible {
		private data.PBGambleRaffleRoleDB _gamble = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gamble", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBGambleRaffleRoleDB gamble {
			get { return _gamble; }
			set { _gamble = value; }
		}
		private data.PBRelyOnRole _rely_on = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rely_on", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBRelyOnRole rely_on {
			get { return _rely_on; }
			set { _rely_on = value; }
		}
		private data.PBSlaveSysDB _slave = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slave", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBSlaveSysDB slave {
			get { return _slave; }
			set { _slave = value; }
		}
		private data.PBNpcShopRole _npc_shop = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"npc_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBNpcShopRole npc_shop {
			get { return _npc_shop; }
			set { _npc_shop = value; }
		}
		private data.PBSwordArenaInfos _sword_arena_info = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sword_arena_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBSwordArenaInfos sword_arena_info {
			get { return _sword_arena_info; }
			set { _sword_arena_info = value; }
		}
		/// <summary>
		/// Only tag 6 reaches the wire in the binary format, so the spelling used in the property
		/// and its Name does not affect stored bytes.
		/// </summary>
		private data.PBThirtyDayRoleDB _thiry_day_role = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"thiry_day_role", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBThirtyDayRoleDB thiry_day_role {
			get { return _thiry_day_role; }
			set { _thiry_day_role = value; }
		}
		private data.PBInviteCode _invite_code = null;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"invite_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBInviteCode invite_code {
			get { return _invite_code; }
			set { _invite_code = value; }
		}
		private data.PBLimitTimePersonDB _limit_time = null;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"limit_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLimitTimePersonDB limit_time {
			get { return _limit_time; }
			set { _limit_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Two PBStatusBalances sub-messages under tags 1 and 2 and a repeated attack list under tag
	/// 10. Tags 3 to 9 are unused, so such fields met when reading are kept in the extension
	/// storage.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRound")]
	public class PBRound : global::ProtoBuf.IExtensible {
		/// <summary>
		/// status_balances1 and status_balances2 share a type but not a tag. Exchanging their tag
		/// numbers would swap the two values when existing bytes are read, with no error.
		/// </summary>
		private data.PBStatusBalances _status_balances1 = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_balances1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBStatusBalances status_balances1 {
			get { return _status_balances1; }
			set { _status_balances1 = value; }
		}
		private data.PBStatusBalances _status_balances2 = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status_balances2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBStatusBalances status_balances2 {
			get { return _status_balances2; }
			set { _status_balances2 = value; }
		}
		/// <summary>
		/// Items are appended in the order they appear on the wire, so the list keeps the order in
		/// which it was written. Tag 10 still fits a one-byte key, (10 &lt;&lt; 3) | 2 = 82 or
		/// 0x52, which is repeated before every attack.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBAttackPrimitive> _attacks = new System.Collections.Generic.List<data.PBAttackPrimitive>();
		[global::ProtoBuf.ProtoMember(10, Name=@"attacks", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBAttackPrimitive> attacks {
			get { return _attacks; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A title string and a uint activity_type. With both at their defaults ("" and 0) the message
	/// writes no fields, but when it is held as a non-null sub-message it is still emitted as a key
	/// plus a zero length.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRunActivityUnit")]
	public class PBRunActivityUnit : global::ProtoBuf.IExtensible {
		private string _title = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title {
			get { return _title; }
			set { _title = value; }
		}
		private uint _activity_type;
		/// <summary>
		/// Apart from the uint type itself, nothing in this class limits the range of
		/// activity_type.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activity_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint activity_type {
			get { return _activity_type; }
			set { _activity_type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// One sale entry: an optional PBLootReward plus four uint fields. goods stays null unless it
	/// is set or read.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSale")]
	public class PBSale : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Nothing in this class or in PBSaleListDB enforces unique goods_id values across the
		/// sales list, so duplicates survive a round trip.
		/// </summary>
		private uint _goods_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint goods_id {
			get { return _goods_id; }
			set { _goods_id = value; }
		}
		/// <summary>
		/// goods is a nested message. If field 2 occurs twice in the input, the second occurrence
		/// is merged into the instance built from the first rather than replacing it.
		/// </summary>
		private data.PBLootReward _goods = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward goods {
			get { return _goods; }
			set { _goods = value; }
		}
		/// <summary>
		/// num_limit, fake_price and price follow the zero-is-absent rule. A limit of 0 and a
		/// missing limit look the same to a reader, and the field alone cannot separate them.
		/// </summary>
		private uint _num_limit;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num_limit {
			get { return _num_limit; }
			set { _num_limit = value; }
		}
		private uint _fake_price;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fake_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fake_price {
			get { return _fake_price; }
			set { _fake_price = value; }
		}
		private uint _price;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint price {
			get { return _price; }
			set { _price = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Wraps a single repeated list of PBUIntPair under tag 1. When PBRole.sale_bought_infos holds
	/// a non-null instance with an empty list, that member is written as PBRole's key 0x3A ((7
	/// &lt;&lt; 3) | 2) followed by length 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSaleBoughtInfos")]
	public class PBSaleBoughtInfos : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Entries keep their wire order, and nothing here removes duplicates, so equal PBUIntPair
		/// items all survive a round trip.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBUIntPair> _infos = new System.Collections.Generic.List<data.PBUIntPair>();
		[global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUIntPair> infos {
			get { return _infos; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A repeated PBSale list under tag 1 and a single uint under tag 10. Tags 2 to 9 are unused
	/// and go to the extension storage if they appear.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSaleListDB")]
	public class PBSaleListDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// sales has the same append-on-read behaviour as the other readonly lists. Reading the
		/// same bytes into one instance twice doubles its entries.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBSale> _sales = new System.Collections.Generic.List<data.PBSale>();
		[global::ProtoBuf.ProtoMember(1, Name=@"sales", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBSale> sales {
			get { return _sales; }
		}

		/// <summary>
		/// protobuf-net writes members in ascending tag order, so this field comes after every
		/// sales entry in the output. Its key is (10 &lt;&lt; 3) | 0 = 80, a single byte 0x50, and
		/// as with the other uints a value of 0 is not written and reads back as 0.
		/// </summary>
		private uint _last_goods_id;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"last_goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint last_goods_id {
			get { return _last_goods_id; }
			set { _last_goods_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
