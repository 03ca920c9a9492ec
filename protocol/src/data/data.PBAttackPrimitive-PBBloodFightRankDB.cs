/*
 * Holds protobuf-net message contracts and nothing else: no methods beyond property accessors and
 * the extension hook. Each class maps properties to numbered wire fields, and protobuf-net reads
 * and writes them by those numbers, so the numbers, not the property names, must stay stable for
 * stored or sent bytes to stay readable. Classes nest into trees; for example, a rank database
 * holds three rank objects, and each rank holds two item lists. Every class keeps unknown fields
 * in a lazily created extension object, so fields written by a wider contract survive a
 * read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace data
{
	/// <summary>
	/// Tags jump from 2 to 10 and 20. Gaps are legal on the wire, but a new field must take an
	/// unused number, because reusing one would make older bytes decode into the wrong property.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBAttackPrimitive")]
	public class PBAttackPrimitive : IExtensible
	{
		/// <summary>
		/// This list has a getter only. protobuf-net fills a repeated field by adding to the list
		/// the getter returns, so a new instance starts empty, and merging bytes into an already
		/// populated instance appends rather than replaces.
		/// </summary>
		private readonly List<PBAttacker> _attackers = new List<PBAttacker>();
		/// <summary>
		/// This repeated message field is written as one length-delimited entry per element with
		/// key (1&lt;&lt;3)|2 = 10. Wire order follows list order.
		/// </summary>
		[ProtoMember(1, Name=@"attackers", DataFormat = DataFormat.Default)]
		public List<PBAttacker> attackers {
			get { return _attackers; }
		}
	  
		/// <summary>
		/// This list behaves like attackers. The two lists differ only in element type and in tag,
		/// 2 versus 1, so nothing in the contract ties an entry in one list to an entry in the
		/// other.
		/// </summary>
		private readonly List<PBDefender> _defenders = new List<PBDefender>();
		[ProtoMember(2, Name=@"defenders", DataFormat = DataFormat.Default)]
		public List<PBDefender> defenders {
			get { return _defenders; }
		}
	  
		/// <summary>
		/// This uint is varint encoded. Because IsRequired is false and the default is 0, a zero
		/// value is left off the wire, so a reader cannot tell an explicit 0 from an absent field.
		/// </summary>
		private uint _compose_skill_id;
		[ProtoMember(10, IsRequired = false, Name=@"compose_skill_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint compose_skill_id
		{
			get { return _compose_skill_id; }
			set { _compose_skill_id = value; }
		}
		private uint _fight_reason;
		/// <summary>
		/// With wire type 0, tag 20 gives key (20&lt;&lt;3)|0 = 160, which needs two varint bytes.
		/// Tag 10 gives 80, which fits in one.
		/// </summary>
		[ProtoMember(20, IsRequired = false, Name=@"fight_reason", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint fight_reason
		{
			get { return _fight_reason; }
			set { _fight_reason = value; }
		}
		/// <summary>
		/// Receives fields whose numbers this class does not declare. Extensible.GetExtensionObject
		/// creates it only when createIfMissing is true; otherwise an unset slot yields null.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface implementation, so protobuf-net and other callers reach it
		/// only through an IExtensible reference, not through the class.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The item lists use tags 10 to 16, and the template list uses 100. Keys for tags 16 and up
	/// take two bytes: tag 16 length-delimited gives (16&lt;&lt;3)|2 = 130, and tag 100 gives 802,
	/// both above the one-byte limit of 127.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBags")]
	public class PBBags : IExtensible
	{
		/// <summary>
		/// Each list is independent. The contract neither checks that an entry appears in only one
		/// list nor limits list length, so any such rule must be enforced by the code that fills
		/// them.
		/// </summary>
		private readonly List<PBEquip> _equips = new List<PBEquip>();
		[ProtoMember(10, Name=@"equips", DataFormat = DataFormat.Default)]
		public List<PBEquip> equips {
			get { return _equips; }
		}
	  
		private readonly List<PBSkill> _skills = new List<PBSkill>();
		[ProtoMember(11, Name=@"skills", DataFormat = DataFormat.Default)]
		public List<PBSkill> skills {
			get { return _skills; }
		}
	  
		private readonly List<PBCardWarrior> _cards = new List<PBCardWarrior>();
		[ProtoMember(12, Name=@"cards", DataFormat = DataFormat.Default)]
		public List<PBCardWarrior> cards {
			get { return _cards; }
		}
	  
		private readonly List<PBOrgAir> _org_airs = new List<PBOrgAir>();
		[ProtoMember(13, Name=@"org_airs", DataFormat = DataFormat.Default)]
		public List<PBOrgAir> org_airs {
			get { return _org_airs; }
		}
	  
		private readonly List<PBFormBook> _form_book = new List<PBFormBook>();
		[ProtoMember(14, Name=@"form_book", DataFormat = DataFormat.Default)]
		public List<PBFormBook> form_book {
			get { return _form_book; }
		}
	  
		private readonly List<PBWords> _words = new List<PBWords>();
		[ProtoMember(15, Name=@"words", DataFormat = DataFormat.Default)]
		public List<PBWords> words {
			get { return _words; }
		}
	  
		private readonly List<PBGem> _gems = new List<PBGem>();
		[ProtoMember(16, Name=@"gems", DataFormat = DataFormat.Default)]
		public List<PBGem> gems {
			get { return _gems; }
		}
	  
		/// <summary>
		/// This list sits far from the others at tag 100. New lists can take 17 to 99 without
		/// colliding with it.
		/// </summary>
		private readonly List<PBTemplateItem> _template_items = new List<PBTemplateItem>();
		[ProtoMember(100, Name=@"template_items", DataFormat = DataFormat.Default)]
		public List<PBTemplateItem> template_items {
			get { return _template_items; }
		}
	  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Role entries and address entries live in separate lists under tags 1 and 2. Nothing here
	/// merges or de-duplicates entries, so one role or address can appear more than once.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBanChatDB")]
	public class PBBanChatDB : IExtensible
	{
		/// <summary>
		/// Like every getter-only list here, this one appends on merge. To replace its contents,
		/// clear it first.
		/// </summary>
		private readonly List<PBBanRoleChatInfo> _role_infos = new List<PBBanRoleChatInfo>();
		[ProtoMember(1, Name=@"role_infos", DataFormat = DataFormat.Default)]
		public List<PBBanRoleChatInfo> role_infos {
			get { return _role_infos; }
		}
	  
		private readonly List<PBBanIPChatInfo> _ip_infos = new List<PBBanIPChatInfo>();
		[ProtoMember(2, Name=@"ip_infos", DataFormat = DataFormat.Default)]
		public List<PBBanIPChatInfo> ip_infos {
			get { return _ip_infos; }
		}
	  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Shares tags 1 to 3 with PBBanIPLoginInfo and adds message_type at tag 4. Login-shaped bytes
	/// decode here with message_type 0. Bytes of this shape decode as the login shape with tag 4
	/// kept in the extension object.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBanIPChatInfo")]
	public class PBBanIPChatInfo : IExtensible
	{
		/// <summary>
		/// Starts as an empty string, so a new instance returns a string rather than null. A value
		/// equal to this default is not written on the wire.
		/// </summary>
		private string _ip = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ip
		{
			get { return _ip; }
			set { _ip = value; }
		}
		/// <summary>
		/// Varint uint, so its size depends on the value. Values below 128 take one byte, while a
		/// value of 1,000,000,000 exceeds 2^28 and takes five.
		/// </summary>
		private uint _begin_timestamp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"begin_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint begin_timestamp
		{
			get { return _begin_timestamp; }
			set { _begin_timestamp = value; }
		}
		/// <summary>
		/// Like begin_timestamp, this is an unconstrained uint. The contract does not relate the
		/// two fields or check either against a clock.
		/// </summary>
		private uint _ban_time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ban_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ban_time
		{
			get { return _ban_time; }
			set { _ban_time = value; }
		}
		/// <summary>
		/// Kept as a raw uint. This contract gives its values no meaning and enforces no range, and
		/// a value of 0 is dropped on write like every other default.
		/// </summary>
		private uint _message_type;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"message_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint message_type
		{
			get { return _message_type; }
			set { _message_type = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Matches PBBanIPChatInfo tag for tag but has no tag 4. A message_type sent to this type is
	/// not lost; it goes to the extension object.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBanIPLoginInfo")]
	public class PBBanIPLoginInfo : IExtensible
	{
		private string _ip = "";
		[ProtoMember(1, IsRequired = false, Name=@"ip", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string ip
		{
			get { return _ip; }
			set { _ip = value; }
		}
		private uint _begin_timestamp;
		[ProtoMember(2, IsRequired = false, Name=@"begin_timestamp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint begin_timestamp
		{
			get { return _begin_timestamp; }
			set { _begin_timestamp = value; }
		}
		private uint _ban_time;
		[ProtoMember(3, IsRequired = false, Name=@"ban_time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ban_time
		{
			get { return _ban_time; }
			set { _ban_time = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same two-list layout and tag numbers as PBBanChatDB, but with login entry types. Those entry
	/// types differ from the chat forms only in lacking message_type at tag 4.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBanLoginDB")]
	public class PBBanLoginDB : IExtensible
	{
		private readonly List<PBBanRoleLoginInfo> _role_infos = new List<PBBanRoleLoginInfo>();
		[ProtoMember(1, Name=@"role_infos", DataFormat = DataFormat.Default)]
		public List<PBBanRoleLoginInfo> role_infos {
			get { return _role_infos; }
		}
	  
		private readonly List<PBBanIPLoginInfo> _ip_infos = new List<PBBanIPLoginInfo>();
		[ProtoMember(2, Name=@"ip_infos", DataFormat = DataFormat.Default)]
		public List<PBBanIPLoginInfo> ip_infos {
			get { return _ip_infos; }
		}
	  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Keyed by a numeric role_id at tag 1 instead of an address string. Tags 2 to 4 match
	/// PBBanIPChatInfo, so the same timing and type handling applies to both keys.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBanRoleChatInfo")]
	public class PBBanRoleChatInfo : IExtensible
	{
		/// <summary>
		/// A role_id of 0 equals the default and is not written. A decoded entry with no tag 1
		/// therefore reads back as role 0.
		/// </summary>
		private uint _role_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private uint _begin_timestamp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"begin_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint begin_timestamp
		{
			get { return _begin_timestamp; }
			set { _begin_timestamp = value; }
		}
		private uint _ban_time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ban_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ban_time
		{
			get { return _ban_time; }
			set { _ban_time = value; }
		}
		private uint _message_type;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"message_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint message_type
		{
			get { return _message_type; }
			set { _message_type = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same shape as PBBanRoleChatInfo without message_type. Its tags 1 to 3 decode identically
	/// across the two types.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBanRoleLoginInfo")]
	public class PBBanRoleLoginInfo : IExtensible
	{
		private uint _role_id;
		[ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private uint _begin_timestamp;
		[ProtoMember(2, IsRequired = false, Name=@"begin_timestamp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint begin_timestamp
		{
			get { return _begin_timestamp; }
			set { _begin_timestamp = value; }
		}
		private uint _ban_time;
		[ProtoMember(3, IsRequired = false, Name=@"ban_time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ban_time
		{
			get { return _ban_time; }
			set { _ban_time = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Tags are grouped by tens: text at 1 to 3, timestamps at 11 to 13, notices at 21 and 22,
	/// flags at 31 and 32, and mail_title at 41. Tags from 16 up need two-byte keys, for example
	/// (21&lt;&lt;3)|2 = 170.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBaseActivity")]
	public class PBBaseActivity : IExtensible
	{
		/// <summary>
		/// Each string here defaults to empty. An empty value is not written, and decoding leaves
		/// it empty when absent.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private string _relocate = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"relocate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string relocate
		{
			get { return _relocate; }
			set { _relocate = value; }
		}
		/// <summary>
		/// The contract does not check the three timestamps against one another. Nothing here
		/// requires begin, end and close to be in any order.
		/// </summary>
		private uint _begin_timestamp;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"begin_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint begin_timestamp
		{
			get { return _begin_timestamp; }
			set { _begin_timestamp = value; }
		}
		private uint _end_timestamp;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"end_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint end_timestamp
		{
			get { return _end_timestamp; }
			set { _end_timestamp = value; }
		}
		private uint _close_timestamp;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"close_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint close_timestamp
		{
			get { return _close_timestamp; }
			set { _close_timestamp = value; }
		}
		private string _begin_notice = "";
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"begin_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string begin_notice
		{
			get { return _begin_notice; }
			set { _begin_notice = value; }
		}
		private string _end_notice = "";
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"end_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string end_notice
		{
			get { return _end_notice; }
			set { _end_notice = value; }
		}
		/// <summary>
		/// Encoded as varint 0 or 1. Since false is the default and is omitted, a stored record
		/// carries this field only once it has been set to true.
		/// </summary>
		private bool _begin_noticed;
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"begin_noticed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool begin_noticed
		{
			get { return _begin_noticed; }
			set { _begin_noticed = value; }
		}
		/// <summary>
		/// Stored and encoded independently of begin_noticed. Either flag can be true without the
		/// other.
		/// </summary>
		private bool _end_noticed;
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"end_noticed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool end_noticed
		{
			get { return _end_noticed; }
			set { _end_noticed = value; }
		}
		private string _mail_title = "";
		[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"mail_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mail_title
		{
			get { return _mail_title; }
			set { _mail_title = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Widest tag range in the file, from 1 to 901, with room between groups. Every tag from 16 up
	/// needs a two-byte key; tag 901 with wire type 0 gives (901&lt;&lt;3) = 7208.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBaseWarrior")]
	public class PBBaseWarrior : IExtensible
	{
		private uint _template_id;
		[ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint template_id
		{
			get { return _template_id; }
			set { _template_id = value; }
		}
		/// <summary>
		/// The string and integer property lists sit at 100 and 101. The contract does not check
		/// entries for repeated keys, so duplicates survive a round trip.
		/// </summary>
		private readonly List<PBWarriorStringProp> _string_props = new List<PBWarriorStringProp>();
		[ProtoMember(100, Name=@"string_props", DataFormat = DataFormat.Default)]
		public List<PBWarriorStringProp> string_props {
			get { return _string_props; }
		}
	  
		private readonly List<PBWarriorIntProp> _int_props = new List<PBWarriorIntProp>();
		[ProtoMember(101, Name=@"int_props", DataFormat = DataFormat.Default)]
		public List<PBWarriorIntProp> int_props {
			get { return _int_props; }
		}
	  
		/// <summary>
		/// This sub-message defaults to null. It is omitted when null and stays null after decoding
		/// if absent, so callers must check it before reading through it.
		/// </summary>
		private PBEquipsSlots _equip_slots = null;
		[global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"equip_slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBEquipsSlots equip_slots
		{
			get { return _equip_slots; }
			set { _equip_slots = value; }
		}
		/// <summary>
		/// Same null handling as equip_slots. An empty but non-null instance is still written, as a
		/// zero-length entry, and decodes back to a non-null object.
		/// </summary>
		private PBSkillSlots _skill_slots = null;
		[global::ProtoBuf.ProtoMember(300, IsRequired = false, Name=@"skill_slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBSkillSlots skill_slots
		{
			get { return _skill_slots; }
			set { _skill_slots = value; }
		}
		/// <summary>
		/// Like and hate relations share the element type PBWarriorRelation. Only the tag, 400
		/// versus 501, tells them apart on the wire.
		/// </summary>
		private readonly List<PBWarriorRelation> _like_relations = new List<PBWarriorRelation>();
		[ProtoMember(400, Name=@"like_relations", DataFormat = DataFormat.Default)]
		public List<PBWarriorRelation> like_relations {
			get { return _like_relations; }
		}
	  
		private readonly List<PBWarriorRelation> _hate_relations = new List<PBWarriorRelation>();
		[ProtoMember(501, Name=@"hate_relations", DataFormat = DataFormat.Default)]
		public List<PBWarriorRelation> hate_relations {
			get { return _hate_relations; }
		}
	  
		/// <summary>
		/// Repeated uint, not marked packed, so each value is written with its own key. Tag 600
		/// gives key 4800, two bytes, before each value's own varint bytes.
		/// </summary>
		private readonly List<uint> _karma = new List<uint>();
		[ProtoMember(600, Name=@"karma", DataFormat = DataFormat.TwosComplement)]
		public List<uint> karma {
			get { return _karma; }
		}
	  
		/// <summary>
		/// Uses the same PBSkill element type as PBBags.skills. The two lists are separate, though,
		/// and nothing here links an entry in one to the other.
		/// </summary>
		private readonly List<PBSkill> _strategy_skills = new List<PBSkill>();
		[ProtoMember(700, Name=@"strategy_skills", DataFormat = DataFormat.Default)]
		public List<PBSkill> strategy_skills {
			get { return _strategy_skills; }
		}
	  
		/// <summary>
		/// Another nullable sub-message. An absent meridians field decodes to null, not to an empty
		/// object.
		/// </summary>
		private PBMeridians _meridians = null;
		[global::ProtoBuf.ProtoMember(800, IsRequired = false, Name=@"meridians", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBMeridians meridians
		{
			get { return _meridians; }
			set { _meridians = value; }
		}
		private uint _social_status;
		[global::ProtoBuf.ProtoMember(900, IsRequired = false, Name=@"social_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint social_status
		{
			get { return _social_status; }
			set { _social_status = value; }
		}
		/// <summary>
		/// Varint uint with default 0. Tag 901 needs a two-byte key, so even a small quality value
		/// costs three bytes.
		/// </summary>
		private uint _quality;
		[global::ProtoBuf.ProtoMember(901, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint quality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// An initial prop/value pair at tags 1 and 2 sits beside a free list of uints at tag 3. The
	/// contract does not pair list entries with the initial values.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBloodFightBuffInfos")]
	public class PBBloodFightBuffInfos : IExtensible
	{
		private uint _init_buff_prop_id;
		[ProtoMember(1, IsRequired = false, Name=@"init_buff_prop_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint init_buff_prop_id
		{
			get { return _init_buff_prop_id; }
			set { _init_buff_prop_id = value; }
		}
		private uint _init_buff_value;
		[ProtoMember(2, IsRequired = false, Name=@"init_buff_value", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint init_buff_value
		{
			get { return _init_buff_value; }
			set { _init_buff_value = value; }
		}
		/// <summary>
		/// Each uint in this repeated field is written separately with key (3&lt;&lt;3) = 24. An
		/// empty list writes nothing.
		/// </summary>
		private readonly List<uint> _buffs = new List<uint>();
		[ProtoMember(3, Name=@"buffs", DataFormat = DataFormat.TwosComplement)]
		public List<uint> buffs {
			get { return _buffs; }
		}
	  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// A list of uints at tag 1 and a flag at tag 2. The contract does not tie the list's length to
	/// the flag.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBloodFightFullStarSpotInfos")]
	public class PBBloodFightFullStarSpotInfos : IExtensible
	{
		/// <summary>
		/// Element order on the wire follows insertion order. Decoding appends values in that same
		/// order.
		/// </summary>
		private readonly List<uint> _spot = new List<uint>();
		[ProtoMember(1, Name=@"spot", DataFormat = DataFormat.TwosComplement)]
		public List<uint> spot {
			get { return _spot; }
		}
	  
		private bool _is_four_card;
		[ProtoMember(2, IsRequired = false, Name=@"is_four_card", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool is_four_card
		{
			get { return _is_four_card; }
			set { _is_four_card = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Two lists of the same item type. The contract does not sort, cap or de-duplicate them, so
	/// any ordering or length limit comes from the code that fills them.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBloodFightRank")]
	public class PBBloodFightRank : IExtensible
	{
		private readonly List<PBBloodFightRankItem> _statistics = new List<PBBloodFightRankItem>();
		[ProtoMember(1, Name=@"statistics", DataFormat = DataFormat.Default)]
		public List<PBBloodFightRankItem> statistics {
			get { return _statistics; }
		}
	  
		/// <summary>
		/// Has the same element type as statistics, distinguished only by tag 2. Moving entries
		/// between the two lists is a plain list operation with no conversion.
		/// </summary>
		private readonly List<PBBloodFightRankItem> _last_day_top_rank = new List<PBBloodFightRankItem>();
		[ProtoMember(2, Name=@"last_day_top_rank", DataFormat = DataFormat.Default)]
		public List<PBBloodFightRankItem> last_day_top_rank {
			get { return _last_day_top_rank; }
		}
	  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Three rank slots of a single type at tags 1 to 3, any of which may be null after decoding,
	/// plus a uint at tag 4. Callers must null-check a slot before using its lists.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBBloodFightRankDB")]
	public class PBBloodFightRankDB : IExtensible
	{
		/// <summary>
		/// When null, this slot is not written. When it holds a rank whose two lists are empty, it
		/// is written as a zero-length entry and decodes as a non-null rank.
		/// </summary>
		private PBBloodFightRank _four_card_ranks = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"four_card_ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBBloodFightRank four_card_ranks
		{
			get { return _four_card_ranks; }
			set { _four_card_ranks = value; }
		}
		private PBBloodFightRank _five_card_ranks = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"five_card_ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBBloodFightRank five_card_ranks
		{
			get { return _five_card_ranks; }
			set { _five_card_ranks = value; }
		}
		private PBBloodFightRank _six_card_ranks = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"six_card_ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBBloodFightRank six_card_ranks
		{
			get { return _six_card_ranks; }
			set { _six_card_ranks = value; }
		}
		/// <summary>
		/// Default 0 is omitted, so a database with no timestamp set decodes with timestamp 0.
		/// </summary>
		private uint _timestamp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
