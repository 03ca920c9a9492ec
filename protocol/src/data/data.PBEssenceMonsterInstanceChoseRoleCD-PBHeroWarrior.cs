/*
 * Declares protobuf-net message contracts. Each class is a plain holder whose public properties
 * carry ProtoMember tags, and protobuf-net uses those tags to turn a whole object tree into
 * protocol buffer bytes and back. Scalar and nested-message values come in through setters into
 * private backing fields. Repeated values are added by the serializer to a list that each object
 * creates at construction. Several classes nest others by reference, such as
 * PBGmDateMakingUpToServerGift wrapping PBGmMakingUpToServerGift, which holds two item lists, so
 * one serializer call covers the whole chain. Each class also keeps an extension object where
 * protobuf-net holds fields whose tags the class does not declare, so that data is written back
 * out on the next save instead of being lost.
 */
namespace data {
	// Records PBEssenceMonsterInstanceChoseRoleCD to PBHeroWarrior, as the serializer writes and reads them.

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEssenceMonsterInstanceChoseRoleCD")]
	public partial class PBEssenceMonsterInstanceChoseRoleCD : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The contract does not set SkipConstructor, so protobuf-net builds instances through this
		/// parameterless constructor. The field initializers below therefore run before any wire
		/// value is applied, and a member missing from the message keeps its initializer value.
		/// </summary>
		public PBEssenceMonsterInstanceChoseRoleCD() {}
		/// <summary>
		/// The initializer and the DefaultValue attribute below both give 0. A new object and one
		/// read from a message without tag 1 therefore cannot be told apart.
		/// </summary>
		private uint _role_id = default(uint);
		/// <summary>
		/// Tag 1 is written as a plain varint with key byte 0x08. For example, role_id 300 becomes
		/// the bytes 08 AC 02. Because the member is optional and its declared default is 0, a
		/// value of 0 is not written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		/// <summary>
		/// Tag 2 uses key byte 0x10. A uint varint takes from one byte for values up to 127 to five
		/// bytes for 4294967295, so large values cost more space on the wire.
		/// </summary>
		private uint _next_time = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"next_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint next_time { get { return _next_time; } set { _next_time = value; } }
		/// <summary>
		/// Starts as null. It gets an instance only when protobuf-net meets an unknown tag while
		/// reading, or when a caller asks for one with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IExtensible
		/// reference. Passing the field by ref lets the library helper create the object and store
		/// it here in one step. With createIfMissing false, the helper returns whatever the field
		/// already holds, which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEssenceMonsterMap")]
	public partial class PBEssenceMonsterMap : global::ProtoBuf.IExtensible {
		public PBEssenceMonsterMap() {}
		/// <summary>
		/// Optional tag 1. It follows the same rule as the other uint members: a value of 0 is left
		/// out of the output.
		/// </summary>
		private uint _map_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint map_id { get { return _map_id; } set { _map_id = value; } }
		/// <summary>
		/// The list is readonly and created with the object, so callers add to it rather than
		/// replace it, and it is never null. When reading, protobuf-net appends each decoded
		/// element to this list. Reading into an object that already holds monsters adds to them
		/// instead of clearing them first.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBEssenceMonster> _monsters = new System.Collections.Generic.List<data.PBEssenceMonster>();
		/// <summary>
		/// Each element is written as its own length-delimited record with key byte 0x12
		/// ((2&lt;&lt;3)|2). An empty list writes nothing and reads back as an empty list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBEssenceMonster> monsters { get { return _monsters; } }
		/// <summary>
		/// Tag 3, key byte 0x1A. The elements are kept in wire order. Nothing here links a stars
		/// entry to a monsters entry by position or checks that the two lists have equal counts.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBInstanceMonsterStars> _stars = new System.Collections.Generic.List<data.PBInstanceMonsterStars>();
		[global::ProtoBuf.ProtoMember(3, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBInstanceMonsterStars> stars { get { return _stars; } }
		/// <summary>
		/// Optional varint at tag 4, set through its setter like map_id. It is written only when it
		/// is not zero.
		/// </summary>
		private uint _index = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint index { get { return _index; } set { _index = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBExpertAdvice")]
	public partial class PBExpertAdvice : global::ProtoBuf.IExtensible {
		public PBExpertAdvice() {}
		/// <summary>
		/// id, type and left_time are three independent optional varints at tags 1 to 3. The class
		/// checks no relation between them.
		/// </summary>
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// A plain uint rather than an enum, so any value read from the wire is kept as it is, with
		/// no check against a set of allowed kinds.
		/// </summary>
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private uint _left_time = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint left_time { get { return _left_time; } set { _left_time = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBExpertAdvices")]
	public partial class PBExpertAdvices : global::ProtoBuf.IExtensible {
		public PBExpertAdvices() {}
		/// <summary>
		/// A wrapper whose only member is a repeated field. It lets a whole sequence of
		/// PBExpertAdvice travel as one message. Elements are appended on read and keep their
		/// order.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBExpertAdvice> _advices = new System.Collections.Generic.List<data.PBExpertAdvice>();
		[global::ProtoBuf.ProtoMember(1, Name=@"advices", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBExpertAdvice> advices { get { return _advices; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFakeRandomInfo")]
	public partial class PBFakeRandomInfo : global::ProtoBuf.IExtensible {
		public PBFakeRandomInfo() {}
		/// <summary>
		/// Tag 1 varint. At 0 it matches its declared default and is omitted when writing.
		/// </summary>
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		/// <summary>
		/// Tag 2 varint with no range check. The full uint range can be stored and sent.
		/// </summary>
		private uint _credits = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"credits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint credits { get { return _credits; } set { _credits = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFakeRandomInfos")]
	public partial class PBFakeRandomInfos : global::ProtoBuf.IExtensible {
		public PBFakeRandomInfos() {}
		/// <summary>
		/// As with the other list wrappers, the list is get-only, and repeated reads into one
		/// instance append to it.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBFakeRandomInfo> _infos = new System.Collections.Generic.List<data.PBFakeRandomInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBFakeRandomInfo> infos { get { return _infos; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFighter")]
	public partial class PBFighter : global::ProtoBuf.IExtensible {
		public PBFighter() {}
		/// <summary>
		/// PBFighter spreads nine optional members over tags 1 to 9. Any subset may be present on
		/// the wire, and absent ones keep their initializer values.
		/// </summary>
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		/// <summary>
		/// Strings use DataFormat.Default, which is a length-prefixed UTF-8 record. For example,
		/// nick "abc" is written as 1A 03 61 62 63, with key 0x1A for tag 3, then the byte length,
		/// then the bytes. A value equal to the declared default is not written.
		/// </summary>
		private string _nick = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nick { get { return _nick; } set { _nick = value; } }
		/// <summary>
		/// Same string encoding as nick, at tag 4 with key byte 0x22.
		/// </summary>
		private string _icon = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string icon { get { return _icon; } set { _icon = value; } }
		/// <summary>
		/// Optional varint, written only when non-zero, like the rest of the uint members.
		/// </summary>
		private uint _level = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level { get { return _level; } set { _level = value; } }
		/// <summary>
		/// hp and max_hp are separate fields at tags 6 and 8. The class does not check that one
		/// stays within the other.
		/// </summary>
		private uint _hp = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hp { get { return _hp; } set { _hp = value; } }
		/// <summary>
		/// Tag 7 sits between hp and max_hp in tag order. Field order in this file does not affect
		/// the tags, so none of them can be renumbered without breaking data that is already
		/// stored.
		/// </summary>
		private uint _vip_level = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint vip_level { get { return _vip_level; } set { _vip_level = value; } }
		/// <summary>
		/// Tag 8 varint. It has no link in code to hp and is written only when non-zero.
		/// </summary>
		private uint _max_hp = default(uint);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"max_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint max_hp { get { return _max_hp; } set { _max_hp = value; } }
		/// <summary>
		/// Last member of PBFighter, at tag 9 with key byte 0x48.
		/// </summary>
		private uint _star = default(uint);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint star { get { return _star; } set { _star = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGambleRaffleConfigUnitDB")]
	public partial class PBGambleRaffleConfigUnitDB : global::ProtoBuf.IExtensible {
		public PBGambleRaffleConfigUnitDB() {}
		/// <summary>
		/// Tag 1 varint. Its value is stored as given, with no scaling or bound applied here.
		/// </summary>
		private uint _prob = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint prob { get { return _prob; } set { _prob = value; } }
		/// <summary>
		/// A repeated uint without IsPacked. Each id is written with its own key and varint. Three
		/// ids such as 5, 6 and 7 become 10 05 10 06 10 07. Duplicates and order are kept exactly
		/// as added.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _single_loot_ids = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(2, Name=@"single_loot_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> single_loot_ids { get { return _single_loot_ids; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGambleRaffleDB")]
	public partial class PBGambleRaffleDB : global::ProtoBuf.IExtensible {
		public PBGambleRaffleDB() {}
		/// <summary>
		/// The only declared member uses tag 2. A field with any other tag found while reading is
		/// held in the extension object rather than dropped.
		/// </summary>
		private uint _global_gold = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"global_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint global_gold { get { return _global_gold; } set { _global_gold = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGambleRaffleLootInfo")]
	public partial class PBGambleRaffleLootInfo : global::ProtoBuf.IExtensible {
		public PBGambleRaffleLootInfo() {}
		/// <summary>
		/// A nested message that defaults to null. If tag 1 is missing from the input, loot stays
		/// null, so readers must check it before using its members. When loot is null, nothing is
		/// written for it.
		/// </summary>
		private data.PBLootReward _loot = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot { get { return _loot; } set { _loot = value; } }
		/// <summary>
		/// Tag 2 varint stored next to loot. The class does not tie its value to the contents of
		/// loot.
		/// </summary>
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		/// <summary>
		/// Tag 3 varint. It is kept separately from the nested loot record, and nothing here checks
		/// that the two agree.
		/// </summary>
		private uint _loot_id = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loot_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint loot_id { get { return _loot_id; } set { _loot_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGambleRaffleProbConfigDB")]
	public partial class PBGambleRaffleProbConfigDB : global::ProtoBuf.IExtensible {
		public PBGambleRaffleProbConfigDB() {}
		/// <summary>
		/// Protocol buffers have no direct repeated-of-repeated field. So this list holds
		/// PBGambleRaffleProbConfigUnitDB wrappers, each carrying its own inner probs list, which
		/// makes the structure a list of lists.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBGambleRaffleProbConfigUnitDB> _times_probs = new System.Collections.Generic.List<data.PBGambleRaffleProbConfigUnitDB>();
		[global::ProtoBuf.ProtoMember(1, Name=@"times_probs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBGambleRaffleProbConfigUnitDB> times_probs { get { return _times_probs; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGambleRaffleProbConfigUnitDB")]
	public partial class PBGambleRaffleProbConfigUnitDB : global::ProtoBuf.IExtensible {
		public PBGambleRaffleProbConfigUnitDB() {}
		/// <summary>
		/// The inner list of one wrapper, written unpacked at tag 1 with one key per value. An
		/// empty inner list writes nothing, but the wrapper itself still takes up one element in
		/// times_probs.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _probs = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(1, Name=@"probs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> probs { get { return _probs; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGambleRaffleRoleDB")]
	public partial class PBGambleRaffleRoleDB : global::ProtoBuf.IExtensible {
		public PBGambleRaffleRoleDB() {}
		/// <summary>
		/// Length-delimited entries at tag 1, appended on read in wire order. The class does not
		/// check that the counts of loots, pos and opened_index agree.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBGambleRaffleLootInfo> _loots = new System.Collections.Generic.List<data.PBGambleRaffleLootInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"loots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBGambleRaffleLootInfo> loots { get { return _loots; } }
		/// <summary>
		/// Unpacked repeated uint at tag 2. Each entry costs a key byte plus its varint.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _pos = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(2, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> pos { get { return _pos; } }
		/// <summary>
		/// Repeated uint at tag 3. Duplicate values are kept as separate entries, because a List
		/// does not reject them.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _opened_index = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(3, Name=@"opened_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> opened_index { get { return _opened_index; } }
		/// <summary>
		/// Optional varint at tag 4. It is a separate stored field, not computed from loots.
		/// </summary>
		private uint _sum_gold = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sum_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sum_gold { get { return _sum_gold; } set { _sum_gold = value; } }
		/// <summary>
		/// Tag 5. Its value is carried as a raw uint, and no unit or conversion is applied in this
		/// class.
		/// </summary>
		private uint _refresh_time = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint refresh_time { get { return _refresh_time; } set { _refresh_time = value; } }
		/// <summary>
		/// Tag 6, with key byte 0x30. It is omitted when zero, so reading a count of zero and
		/// reading a missing field give the same result.
		/// </summary>
		private uint _free_extract_times = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"free_extract_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint free_extract_times { get { return _free_extract_times; } set { _free_extract_times = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGambleRaffleWinInfo")]
	public partial class PBGambleRaffleWinInfo : global::ProtoBuf.IExtensible {
		public PBGambleRaffleWinInfo() {}
		/// <summary>
		/// Tag 1 varint. It is omitted when zero, like the other uint members.
		/// </summary>
		private uint _times = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint times { get { return _times; } set { _times = value; } }
		/// <summary>
		/// Length-prefixed UTF-8 at tag 2, as with the other string members.
		/// </summary>
		private string _nick = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nick { get { return _nick; } set { _nick = value; } }
		/// <summary>
		/// A nested record that is null unless tag 3 is present. Callers must check for null before
		/// reading it.
		/// </summary>
		private data.PBLootReward _loot = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot { get { return _loot; } set { _loot = value; } }
		/// <summary>
		/// Tag 4 varint, kept apart from loot with no check between them.
		/// </summary>
		private uint _grade = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint grade { get { return _grade; } set { _grade = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGameSetting")]
	public partial class PBGameSetting : global::ProtoBuf.IExtensible {
		public PBGameSetting() {}
		/// <summary>
		/// id, int_val and str_val sit at tags 1 to 3. Both value members may be present at once;
		/// the class picks neither and enforces no choice between them.
		/// </summary>
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private uint _int_val = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"int_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint int_val { get { return _int_val; } set { _int_val = value; } }
		/// <summary>
		/// Tag 3 string with key byte 0x1A. It is written only when it differs from its declared
		/// default.
		/// </summary>
		private string _str_val = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"str_val", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string str_val { get { return _str_val; } set { _str_val = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGameSettings")]
	public partial class PBGameSettings : global::ProtoBuf.IExtensible {
		public PBGameSettings() {}
		/// <summary>
		/// Settings are appended in wire order. Two entries with the same id are both kept, because
		/// nothing here merges or removes entries.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBGameSetting> _settings = new System.Collections.Generic.List<data.PBGameSetting>();
		[global::ProtoBuf.ProtoMember(1, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBGameSetting> settings { get { return _settings; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGem")]
	public partial class PBGem : global::ProtoBuf.IExtensible {
		public PBGem() {}
		/// <summary>
		/// A nested PBUniqueId message rather than a number. It stays null if tag 1 is absent, so
		/// lookups by id must check for null first.
		/// </summary>
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// Tag 2 varint, separate from the nested id above.
		/// </summary>
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		/// <summary>
		/// level and exp are independent varints at tags 3 and 4. Neither is derived from the other
		/// in this class.
		/// </summary>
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

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGiftReward")]
	public partial class PBGiftReward : global::ProtoBuf.IExtensible {
		public PBGiftReward() {}
		/// <summary>
		/// Tag 1 varint. It is stored next to the nested loot_reward without any cross-check.
		/// </summary>
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// Stays null when tag 2 is missing. A gift can therefore arrive with no reward record, and
		/// callers must check for that.
		/// </summary>
		private data.PBLootReward _loot_reward = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot_reward { get { return _loot_reward; } set { _loot_reward = value; } }
		/// <summary>
		/// Length-prefixed UTF-8 at tag 3.
		/// </summary>
		private string _gift_desc = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gift_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gift_desc { get { return _gift_desc; } set { _gift_desc = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGiftRewardDB")]
	public partial class PBGiftRewardDB : global::ProtoBuf.IExtensible {
		public PBGiftRewardDB() {}
		/// <summary>
		/// A list wrapper that makes a set of PBGiftReward one message. The elements are appended
		/// on read.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBGiftReward> _gifts = new System.Collections.Generic.List<data.PBGiftReward>();
		[global::ProtoBuf.ProtoMember(1, Name=@"gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBGiftReward> gifts { get { return _gifts; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGmDateMakingUpToServerGift")]
	public partial class PBGmDateMakingUpToServerGift : global::ProtoBuf.IExtensible {
		public PBGmDateMakingUpToServerGift() {}
		/// <summary>
		/// The nested gift is null unless tag 1 is present. Only the wrapper's own fields are read
		/// when it is missing.
		/// </summary>
		private data.PBGmMakingUpToServerGift _gift = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBGmMakingUpToServerGift gift { get { return _gift; } set { _gift = value; } }
		/// <summary>
		/// start_time and end_time are separate varints at tags 2 and 3. The class does not check
		/// that start comes before end.
		/// </summary>
		private uint _start_time = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint start_time { get { return _start_time; } set { _start_time = value; } }
		private uint _end_time = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint end_time { get { return _end_time; } set { _end_time = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGmMakingUpToServerGift")]
	public partial class PBGmMakingUpToServerGift : global::ProtoBuf.IExtensible {
		public PBGmMakingUpToServerGift() {}
		/// <summary>
		/// Tag 1 repeated message. Elements are appended in wire order, and a read into a reused
		/// instance adds to the existing entries.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBGmMakingUpToServerGiftParamItem> _param_makingups = new System.Collections.Generic.List<data.PBGmMakingUpToServerGiftParamItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"param_makingups", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBGmMakingUpToServerGiftParamItem> param_makingups { get { return _param_makingups; } }
		/// <summary>
		/// Tag 2 repeated message. It is independent of param_makingups, and either list may be
		/// empty.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBGmMakingUpToServerGiftItemItem> _item_makingups = new System.Collections.Generic.List<data.PBGmMakingUpToServerGiftItemItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"item_makingups", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBGmMakingUpToServerGiftItemItem> item_makingups { get { return _item_makingups; } }
		/// <summary>
		/// reason and name are optional strings at tags 3 and 4, each written only when it differs
		/// from its default.
		/// </summary>
		private string _reason = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string reason { get { return _reason; } set { _reason = value; } }
		private string _name = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name { get { return _name; } set { _name = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGmMakingUpToServerGiftItemItem")]
	public partial class PBGmMakingUpToServerGiftItemItem : global::ProtoBuf.IExtensible {
		public PBGmMakingUpToServerGiftItemItem() {}
		/// <summary>
		/// Tag 1 varint. It is paired with num in the same record.
		/// </summary>
		private uint _item_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint item_id { get { return _item_id; } set { _item_id = value; } }
		/// <summary>
		/// Tag 2 varint. At zero it is omitted, so a read gives 0 either way.
		/// </summary>
		private uint _num = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num { get { return _num; } set { _num = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGmMakingUpToServerGiftParamItem")]
	public partial class PBGmMakingUpToServerGiftParamItem : global::ProtoBuf.IExtensible {
		public PBGmMakingUpToServerGiftParamItem() {}
		/// <summary>
		/// An enum written as a varint of its numeric value. The initializer and DefaultValue both
		/// give PAT_None, so that member is never written, and it is restored when tag 1 is absent.
		/// </summary>
		private data.EParamAwardType _type = data.EParamAwardType.PAT_None;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(data.EParamAwardType.PAT_None)]
		public data.EParamAwardType type { get { return _type; } set { _type = value; } }
		/// <summary>
		/// Tag 2 varint that goes with type above. Nothing here restricts num by type.
		/// </summary>
		private uint _num = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num { get { return _num; } set { _num = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGMModifiedServerConstantsDB")]
	public partial class PBGMModifiedServerConstantsDB : global::ProtoBuf.IExtensible {
		public PBGMModifiedServerConstantsDB() {}
		/// <summary>
		/// Entries are kept in wire order. Two pairs with the same contents stay as separate
		/// entries, because the list does no merging.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBUIntPair> _configs = new System.Collections.Generic.List<data.PBUIntPair>();
		[global::ProtoBuf.ProtoMember(1, Name=@"configs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUIntPair> configs { get { return _configs; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGroupBuyActivity")]
	public partial class PBGroupBuyActivity : global::ProtoBuf.IExtensible {
		public PBGroupBuyActivity() {}
		/// <summary>
		/// The nested base record is null when tag 1 is absent, so code reading it must check
		/// first.
		/// </summary>
		private data.PBBaseActivity _base_activity = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBBaseActivity base_activity { get { return _base_activity; } set { _base_activity = value; } }
		private uint _item_id = default(uint);
		/// <summary>
		/// Tag 11, with key byte (11&lt;&lt;3)|0 = 88 = 0x58. It still fits in one byte because the
		/// value is below 128.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint item_id { get { return _item_id; } set { _item_id = value; } }
		/// <summary>
		/// Tag 12 varint. Nothing here checks it against rate or statistics.
		/// </summary>
		private uint _limit = default(uint);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint limit { get { return _limit; } set { _limit = value; } }
		/// <summary>
		/// Tag 13 varint, stored as a raw uint with no scaling applied here.
		/// </summary>
		private uint _rate = default(uint);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint rate { get { return _rate; } set { _rate = value; } }
		/// <summary>
		/// Tag 20 gives key (20&lt;&lt;3)|2 = 162. That is at least 128, so each element's key is
		/// written as two bytes, A2 01. Elements are appended on read.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBUIntPair> _statistics = new System.Collections.Generic.List<data.PBUIntPair>();
		[global::ProtoBuf.ProtoMember(20, Name=@"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUIntPair> statistics { get { return _statistics; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGrowGiftProcess")]
	public partial class PBGrowGiftProcess : global::ProtoBuf.IExtensible {
		public PBGrowGiftProcess() {}
		/// <summary>
		/// A list wrapper for PBSingleGrowGiftProcess entries. It is never null, and it grows by
		/// appending on each read into the same instance.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBSingleGrowGiftProcess> _processes = new System.Collections.Generic.List<data.PBSingleGrowGiftProcess>();
		[global::ProtoBuf.ProtoMember(1, Name=@"processes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBSingleGrowGiftProcess> processes { get { return _processes; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHaveBuyGiftIds")]
	public partial class PBHaveBuyGiftIds : global::ProtoBuf.IExtensible {
		public PBHaveBuyGiftIds() {}
		/// <summary>
		/// Unpacked repeated uint at tag 1. It is a List, not a set, so the same id can appear more
		/// than once.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _have_buy_gift_id = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(1, Name=@"have_buy_gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> have_buy_gift_id { get { return _have_buy_gift_id; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHero")]
	public partial class PBHero : global::ProtoBuf.IExtensible {
		public PBHero() {}
		/// <summary>
		/// type and id are two optional varints at tags 1 and 2. Both are omitted when zero.
		/// </summary>
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHeroWarrior")]
	public partial class PBHeroWarrior : global::ProtoBuf.IExtensible {
		public PBHeroWarrior() {}
		/// <summary>
		/// The only declared member of PBHeroWarrior. It is null until set or until tag 1 is read,
		/// so callers must check it before use.
		/// </summary>
		private data.PBBaseWarrior _base_warrior = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_warrior", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBBaseWarrior base_warrior { get { return _base_warrior; } set { _base_warrior = value; } }
		/// <summary>
		/// As in every class in this namespace, each instance keeps its own extension holder.
		/// Unknown fields are never shared between objects.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Same delegation as the other classes. The ref field lets the helper create and store the
		/// holder on demand.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
