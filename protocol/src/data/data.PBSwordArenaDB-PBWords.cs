/*
 * Defines message classes that protobuf-net turns into protocol-buffer bytes and back, each a flat
 * set of numbered members. Scalars are uints encoded as varints, plus one bool and one string, and
 * nested records are references to other message classes, so larger records such as the arena,
 * sale list and rank list are trees built from small ones like PBUIntPair and PBUniqueId.
 * Collections are read-only lists that exist from construction and are filled through Add, while
 * optional scalars and references sit at their default until assigned. Each class keeps a lazily
 * created extension object through IExtensible so that fields it does not declare survive a read
 * followed by a write. No member validates or relates values; they only store what is assigned or
 * read.
 */
namespace data {
	// Records PBSwordArenaDB to PBWords, as the serializer writes and reads them.

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSwordArenaDB")]
	public partial class PBSwordArenaDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The three lists are created by their field initializers before this empty constructor
		/// body runs, so a new or freshly read instance never has a null list and callers can Add
		/// without a null check.
		/// </summary>
		public PBSwordArenaDB() {}
		/// <summary>
		/// Readonly with a getter-only property, so the serializer fills the existing list through
		/// Add when reading; reading into an instance that already holds heroes appends to them
		/// rather than replacing them. An empty list writes nothing and reads back empty.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBHero> _heros = new System.Collections.Generic.List<data.PBHero>();
		/// <summary>
		/// Field number 1 is this list's wire identity; each PBHero is written as its own
		/// length-prefixed entry under that number. Changing the number would make stored bytes
		/// land in a different member or be kept as an unknown field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBHero> heros { get { return _heros; } }
		/// <summary>
		/// PBUIntPair gives first and second no meaning of its own, so their sense here comes from
		/// whoever fills the list. Two entries with the same first are both kept; nothing merges or
		/// rejects duplicates.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBUIntPair> _integrals = new System.Collections.Generic.List<data.PBUIntPair>();
		[global::ProtoBuf.ProtoMember(2, Name=@"integrals", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUIntPair> integrals { get { return _integrals; } }
		/// <summary>
		/// Entries are written in list order and read back in that order, so any ranking order a
		/// caller relies on comes from how the list was filled, not from this class.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBSwordArenaLastRank> _last_ranks = new System.Collections.Generic.List<data.PBSwordArenaLastRank>();
		[global::ProtoBuf.ProtoMember(3, Name=@"last_ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBSwordArenaLastRank> last_ranks { get { return _last_ranks; } }
		/// <summary>
		/// Holds fields read from the wire that no member here declares. It stays null until
		/// GetExtensionObject is called with createIfMissing true, so instances whose input has no
		/// unknown fields never allocate one.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, reachable only through an IExtensible reference.
		/// protobuf-net calls it while reading to store unknown fields and while writing to emit
		/// them again, which keeps a read-then-write round trip from dropping data.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSwordArenaHistory")]
	public partial class PBSwordArenaHistory : global::ProtoBuf.IExtensible {
		/// <summary>
		/// All three members are optional: a zero time or challenger and a null fight_procedure are
		/// not written, and a reader that finds a field absent keeps the same initial value, so
		/// zero and missing cannot be told apart after a read.
		/// </summary>
		public PBSwordArenaHistory() {}
		private uint _time = default(uint);
		/// <summary>
		/// TwosComplement on a uint means a plain varint. A time of 300 is written as key 0x08 then
		/// bytes 0xAC 0x02; the largest uint, 4294967295, takes five value bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint time { get { return _time; } set { _time = value; } }
		private uint _challenger = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"challenger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint challenger { get { return _challenger; } set { _challenger = value; } }
		/// <summary>
		/// A nested message written length-prefixed under field 3. When null it is skipped
		/// entirely, and on read the reference stays null unless the field is present, so users
		/// must check it before dereferencing.
		/// </summary>
		private data.PBFightProcedure _fight_procedure = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFightProcedure fight_procedure { get { return _fight_procedure; } set { _fight_procedure = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSwordArenaInfos")]
	public partial class PBSwordArenaInfos : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The two lists exist from construction; op_time and history_highest_rank start at 0 and
		/// stay there until assigned or read.
		/// </summary>
		public PBSwordArenaInfos() {}
		private uint _op_time = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"op_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint op_time { get { return _op_time; } set { _op_time = value; } }
		/// <summary>
		/// today_exchange_ids and exchange_ids are separate lists under fields 2 and 3; nothing
		/// here keeps one a subset of the other or empties either. Since the properties have no
		/// setter, Clear on the list is the only way to reset one.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBUIntPair> _today_exchange_ids = new System.Collections.Generic.List<data.PBUIntPair>();
		[global::ProtoBuf.ProtoMember(2, Name=@"today_exchange_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUIntPair> today_exchange_ids { get { return _today_exchange_ids; } }
		private readonly System.Collections.Generic.List<data.PBUIntPair> _exchange_ids = new System.Collections.Generic.List<data.PBUIntPair>();
		[global::ProtoBuf.ProtoMember(3, Name=@"exchange_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUIntPair> exchange_ids { get { return _exchange_ids; } }
		/// <summary>
		/// A history_highest_rank of 0 is neither written nor distinguishable from absence after a
		/// read, because the DefaultValue and the field initializer are both 0.
		/// </summary>
		private uint _history_highest_rank = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"history_highest_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint history_highest_rank { get { return _history_highest_rank; } set { _history_highest_rank = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSwordArenaLastRank")]
	public partial class PBSwordArenaLastRank : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Three varint fields numbered 1 to 3. With id 7, last_rank 0 and attacked_by_id 12, only
		/// fields 1 and 3 are written, with keys 0x08 and 0x18, and last_rank reads back as 0 from
		/// its initializer.
		/// </summary>
		public PBSwordArenaLastRank() {}
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private uint _last_rank = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint last_rank { get { return _last_rank; } set { _last_rank = value; } }
		/// <summary>
		/// Any uint is accepted; no member checks that attacked_by_id differs from id or refers to
		/// an existing record.
		/// </summary>
		private uint _attacked_by_id = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attacked_by_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint attacked_by_id { get { return _attacked_by_id; } set { _attacked_by_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSwordArenaRewardInfo")]
	public partial class PBSwordArenaRewardInfo : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Five independent optional fields; writing an instance where every member is at its
		/// default produces zero bytes.
		/// </summary>
		public PBSwordArenaRewardInfo() {}
		/// <summary>
		/// Written under field 1 as a one-byte varint only when true; false matches the
		/// DefaultValue and is omitted, so has_rank reads back false whenever the field is missing.
		/// </summary>
		private bool _has_rank = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"has_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool has_rank { get { return _has_rank; } set { _has_rank = value; } }
		/// <summary>
		/// current_rank keeps its value regardless of has_rank; a current_rank of 5 with has_rank
		/// false is still written and read back as 5.
		/// </summary>
		private uint _current_rank = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"current_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint current_rank { get { return _current_rank; } set { _current_rank = value; } }
		private uint _last_balance_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_balance_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint last_balance_timestamp { get { return _last_balance_timestamp; } set { _last_balance_timestamp = value; } }
		private uint _current_credits = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"current_credits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint current_credits { get { return _current_credits; } set { _current_credits = value; } }
		/// <summary>
		/// current_rank and best_rank are stored side by side with no comparison between them, so
		/// best_rank changes only when it is assigned.
		/// </summary>
		private uint _best_rank = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"best_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint best_rank { get { return _best_rank; } set { _best_rank = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSyncChangeMapCoordinate")]
	public partial class PBSyncChangeMapCoordinate : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Five varint fields. x and y are unsigned, so they cannot hold a negative coordinate; an
		/// unchecked cast of -1 stores 4294967295, which is written in five value bytes.
		/// </summary>
		public PBSyncChangeMapCoordinate() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private uint _map_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint map_id { get { return _map_id; } set { _map_id = value; } }
		private uint _x = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint x { get { return _x; } set { _x = value; } }
		private uint _y = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint y { get { return _y; } set { _y = value; } }
		/// <summary>
		/// Field 5 is handled like the others: any uint is kept, and 0 is skipped on write and
		/// reads back as 0.
		/// </summary>
		private uint _gm_pro = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gm_pro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gm_pro { get { return _gm_pro; } set { _gm_pro = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSyncDeleteFromMap")]
	public partial class PBSyncDeleteFromMap : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Uses the same numbers for role_id and map_id as PBSyncChangeMapCoordinate. The message
		/// name is not in the encoded bytes, so bytes written from one type parse as the other, and
		/// the receiver must already know which type it expects.
		/// </summary>
		public PBSyncDeleteFromMap() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private uint _map_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint map_id { get { return _map_id; } set { _map_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTask")]
	public partial class PBTask : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Wraps a single optional PBQuestTask. With quest_task null the instance encodes to zero
		/// bytes, which parse back as a PBTask whose quest_task is still null.
		/// </summary>
		public PBTask() {}
		private data.PBQuestTask _quest_task = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quest_task", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBQuestTask quest_task { get { return _quest_task; } set { _quest_task = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTemplateItem")]
	public partial class PBTemplateItem : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A template_id of 5 with num 300 is written as 0x08 0x05 0x10 0xAC 0x02: key for field 1,
		/// its value, key for field 2, then 300 as a two-byte varint.
		/// </summary>
		public PBTemplateItem() {}
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		/// <summary>
		/// A num of 0 is not written, so an entry with a template_id and no count reads back with
		/// num 0.
		/// </summary>
		private uint _num = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num { get { return _num; } set { _num = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTemplateItemLootAward")]
	public partial class PBTemplateItemLootAward : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Field numbers and formats match PBTemplateItem, and the ProtoContract Name does not
		/// appear in the bytes, so data written from either class reads into the other with the
		/// same values.
		/// </summary>
		public PBTemplateItemLootAward() {}
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private uint _num = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num { get { return _num; } set { _num = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBThirtyDayRoleDB")]
	public partial class PBThirtyDayRoleDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Three independent uints; no member updates one when another changes, so today_get_flag
		/// keeps its value across any change to refresh_time.
		/// </summary>
		public PBThirtyDayRoleDB() {}
		private uint _have_get_num = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"have_get_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint have_get_num { get { return _have_get_num; } set { _have_get_num = value; } }
		/// <summary>
		/// Stored as a uint rather than a bool, so any value is accepted and written as a varint;
		/// only 0 is omitted.
		/// </summary>
		private uint _today_get_flag = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"today_get_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint today_get_flag { get { return _today_get_flag; } set { _today_get_flag = value; } }
		private uint _refresh_time = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint refresh_time { get { return _refresh_time; } set { _refresh_time = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBThirtyDaySignInCfgDB")]
	public partial class PBThirtyDaySignInCfgDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds only the list; an instance with no units encodes to zero bytes.
		/// </summary>
		public PBThirtyDaySignInCfgDB() {}
		/// <summary>
		/// Units are written and read back in list order, so a unit's index after a read matches
		/// its index when written.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBThirtyDaySignInCfgUnit> _cfg_units = new System.Collections.Generic.List<data.PBThirtyDaySignInCfgUnit>();
		[global::ProtoBuf.ProtoMember(1, Name=@"cfg_units", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBThirtyDaySignInCfgUnit> cfg_units { get { return _cfg_units; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBThirtyDaySignInCfgUnit")]
	public partial class PBThirtyDaySignInCfgUnit : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Two varint fields plus an optional reward; a unit whose loot_reward is null writes only
		/// fields 1 and 2.
		/// </summary>
		public PBThirtyDaySignInCfgUnit() {}
		private uint _vip_exp = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"vip_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint vip_exp { get { return _vip_exp; } set { _vip_exp = value; } }
		private uint _vip_level = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint vip_level { get { return _vip_level; } set { _vip_level = value; } }
		/// <summary>
		/// Length-prefixed nested message under field 3. A non-null reward with every member at its
		/// default is still written as key 0x1A and length 0, whereas null writes nothing.
		/// </summary>
		private data.PBLootReward _loot_reward = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot_reward { get { return _loot_reward; } set { _loot_reward = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTimedRoleVar")]
	public partial class PBTimedRoleVar : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Four independent uints with no logic between them.
		/// </summary>
		public PBTimedRoleVar() {}
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private uint _current_val = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"current_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint current_val { get { return _current_val; } set { _current_val = value; } }
		/// <summary>
		/// last_recover_timestamp is stored as given; nothing here advances it or recomputes
		/// current_val from it.
		/// </summary>
		private uint _last_recover_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_recover_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint last_recover_timestamp { get { return _last_recover_timestamp; } set { _last_recover_timestamp = value; } }
		/// <summary>
		/// No clamp keeps current_val at or below max_val; a current_val of 12 with max_val 10 is
		/// stored and written unchanged.
		/// </summary>
		private uint _max_val = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint max_val { get { return _max_val; } set { _max_val = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTimingRewardInfo")]
	public partial class PBTimingRewardInfo : global::ProtoBuf.IExtensible {
		public PBTimingRewardInfo() {}
		/// <summary>
		/// Each PBSingleTimingRewardInfo is one length-prefixed entry under field 1, kept in list
		/// order.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBSingleTimingRewardInfo> _infos = new System.Collections.Generic.List<data.PBSingleTimingRewardInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBSingleTimingRewardInfo> infos { get { return _infos; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTimingSale")]
	public partial class PBTimingSale : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Fields 1 to 7 are scalar or nested data and field 100 is a list. No member checks that
		/// begin_timestamp precedes end_timestamp, that price relates to fake_price, or that
		/// bought_roles stays within num_limit.
		/// </summary>
		public PBTimingSale() {}
		private uint _goods_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint goods_id { get { return _goods_id; } set { _goods_id = value; } }
		/// <summary>
		/// Nested reward under field 2; null is skipped on write and stays null after reading input
		/// without the field.
		/// </summary>
		private data.PBLootReward _goods = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward goods { get { return _goods; } set { _goods = value; } }
		private uint _begin_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"begin_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint begin_timestamp { get { return _begin_timestamp; } set { _begin_timestamp = value; } }
		private uint _end_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint end_timestamp { get { return _end_timestamp; } set { _end_timestamp = value; } }
		/// <summary>
		/// A num_limit of 0 is omitted on write like any other zero, so a reader cannot tell it
		/// from an unset limit.
		/// </summary>
		private uint _num_limit = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"num_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num_limit { get { return _num_limit; } set { _num_limit = value; } }
		private uint _fake_price = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fake_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fake_price { get { return _fake_price; } set { _fake_price = value; } }
		private uint _price = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint price { get { return _price; } set { _price = value; } }
		/// <summary>
		/// Holds role ids in the order added; duplicates are kept, so the same id added twice is
		/// written twice and read back twice.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _bought_roles = new System.Collections.Generic.List<uint>();
		/// <summary>
		/// Field 100 needs a two-byte key, 0xA0 0x06, because (100 &lt;&lt; 3) is 800. With no
		/// packing set, each element carries its own key, so three role ids cost six key bytes plus
		/// their varint values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(100, Name=@"bought_roles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> bought_roles { get { return _bought_roles; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTimingSaleListDB")]
	public partial class PBTimingSaleListDB : global::ProtoBuf.IExtensible {
		public PBTimingSaleListDB() {}
		/// <summary>
		/// Sales are written in list order; reading into an existing instance appends to any sales
		/// already present.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBTimingSale> _timing_sales = new System.Collections.Generic.List<data.PBTimingSale>();
		[global::ProtoBuf.ProtoMember(1, Name=@"timing_sales", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBTimingSale> timing_sales { get { return _timing_sales; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTitles")]
	public partial class PBTitles : global::ProtoBuf.IExtensible {
		public PBTitles() {}
		/// <summary>
		/// Repeated uints under field 1, each with its own 0x08 key since no packing is set; an id
		/// of 0 inside the list is still written, as only single optional fields skip their
		/// default.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _title_id = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(1, Name=@"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> title_id { get { return _title_id; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTypedRankList")]
	public partial class PBTypedRankList : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A type plus its entries; type 0 is omitted on write, while the entries list is written
		/// whenever it holds items.
		/// </summary>
		public PBTypedRankList() {}
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		/// <summary>
		/// Entry order is preserved through a round trip; nothing here sorts entries or checks them
		/// against type.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBRankListEntry> _entries = new System.Collections.Generic.List<data.PBRankListEntry>();
		[global::ProtoBuf.ProtoMember(2, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBRankListEntry> entries { get { return _entries; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUIntPair")]
	public partial class PBUIntPair : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A bare pair of uints reused by several lists. first 1 with second 0 writes only 0x08
		/// 0x01, and second reads back as 0.
		/// </summary>
		public PBUIntPair() {}
		private uint _first = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"first", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint first { get { return _first; } set { _first = value; } }
		private uint _second = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint second { get { return _second; } set { _second = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUniqueId")]
	public partial class PBUniqueId : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Three uints make up the id. When all three are 0 it encodes to zero bytes; as a nested
		/// field in another message it is then written as its key followed by length 0.
		/// </summary>
		public PBUniqueId() {}
		private uint _server_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint server_id { get { return _server_id; } set { _server_id = value; } }
		private uint _server_init_time = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server_init_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint server_init_time { get { return _server_init_time; } set { _server_init_time = value; } }
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUniqueIdPair")]
	public partial class PBUniqueIdPair : global::ProtoBuf.IExtensible {
		/// <summary>
		/// type under field 1 as a varint and id as a nested PBUniqueId under field 2 with key
		/// 0x12; when id is null only type, if non-zero, is written.
		/// </summary>
		public PBUniqueIdPair() {}
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUseScapegoatBabyInfo")]
	public partial class PBUseScapegoatBabyInfo : global::ProtoBuf.IExtensible {
		/// <summary>
		/// role_id and last_timestamp are independent optional varints; zeros are skipped on write.
		/// </summary>
		public PBUseScapegoatBabyInfo() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private uint _last_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint last_timestamp { get { return _last_timestamp; } set { _last_timestamp = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUseScapegoatBabyRewardInfo")]
	public partial class PBUseScapegoatBabyRewardInfo : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Pairs a role_id with an optional reward; when loot_reward is null only role_id is
		/// written, and a reader sees loot_reward as null.
		/// </summary>
		public PBUseScapegoatBabyRewardInfo() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private data.PBLootReward _loot_reward = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot_reward { get { return _loot_reward; } set { _loot_reward = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWarriorIntProp")]
	public partial class PBWarriorIntProp : global::ProtoBuf.IExtensible {
		/// <summary>
		/// prop_id selects which property value belongs to; nothing here restricts the ids or their
		/// values.
		/// </summary>
		public PBWarriorIntProp() {}
		private uint _prop_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"prop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint prop_id { get { return _prop_id; } set { _prop_id = value; } }
		/// <summary>
		/// Inside the setter, value is the implicit setter parameter, so _value = value stores the
		/// incoming value rather than reading the property of the same name.
		/// </summary>
		private uint _value = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint value { get { return _value; } set { _value = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWarriorRelation")]
	public partial class PBWarriorRelation : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Two optional varints; a hearts of 0 is not written and reads back as 0.
		/// </summary>
		public PBWarriorRelation() {}
		private uint _target = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint target { get { return _target; } set { _target = value; } }
		private uint _hearts = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hearts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hearts { get { return _hearts; } set { _hearts = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWarriorStringProp")]
	public partial class PBWarriorStringProp : global::ProtoBuf.IExtensible {
		/// <summary>
		/// String counterpart of PBWarriorIntProp with the same field numbers, but field 2 is
		/// length-prefixed text instead of a varint, so the two types do not read each other's
		/// value field.
		/// </summary>
		public PBWarriorStringProp() {}
		private uint _prop_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"prop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint prop_id { get { return _prop_id; } set { _prop_id = value; } }
		/// <summary>
		/// Written as length-prefixed UTF-8 under field 2. The empty string matches the
		/// DefaultValue and is omitted, and a read without the field leaves the initializer's empty
		/// string.
		/// </summary>
		private string _value = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string value { get { return _value; } set { _value = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWeeklyDataDB")]
	public partial class PBWeeklyDataDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// last_update_timestamp uses field 1 and statistics field 3; number 2 is not declared
		/// here, so input carrying a field 2 has it kept in the extension object and written back
		/// out.
		/// </summary>
		public PBWeeklyDataDB() {}
		private uint _last_update_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"last_update_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint last_update_timestamp { get { return _last_update_timestamp; } set { _last_update_timestamp = value; } }
		/// <summary>
		/// Each PBStatisitics is one length-prefixed entry under field 3, kept in list order and
		/// appended to on read.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBStatisitics> _statistics = new System.Collections.Generic.List<data.PBStatisitics>();
		[global::ProtoBuf.ProtoMember(3, Name=@"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBStatisitics> statistics { get { return _statistics; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWords")]
	public partial class PBWords : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A nested id followed by three varints; with id null and the rest zero the instance
		/// encodes to zero bytes.
		/// </summary>
		public PBWords() {}
		/// <summary>
		/// A non-null id is always written under field 1, even when all its members are 0, so after
		/// a read a non-null id means the field was present and null means it was absent.
		/// </summary>
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// template_id, level and exp are stored independently; nothing ties level to exp or
		/// recomputes one from the other.
		/// </summary>
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private uint _level = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level { get { return _level; } set { _level = value; } }
		private uint _exp = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint exp { get { return _exp; } set { _exp = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
