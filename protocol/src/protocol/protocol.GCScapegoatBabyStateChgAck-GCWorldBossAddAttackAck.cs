/*
 * Maps each message class here to and from the protocol buffers wire format through protobuf-net
 * attributes. Each class keeps private backing fields behind properties, and each field carries a
 * fixed field number that decides its place on the wire. Numeric fields start at zero and are left
 * out when they are zero, sub-message fields start as null and are left out when null, and list
 * fields are read-only lists created empty with the object. On a read, the serializer creates an
 * instance with its parameterless constructor and then fills in only the fields present in the
 * bytes. Every class also keeps a lazily created extension store, so fields with numbers it does
 * not declare survive a read followed by a write. The classes share no state and call no code of
 * one another.
 */
namespace protocol {
	// Replies and notices GCScapegoatBabyStateChgAck to GCWorldBossAddAttackAck, as the serializer writes and reads them.

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCScapegoatBabyStateChgAck")]
	public partial class GCScapegoatBabyStateChgAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The serializer builds a GCScapegoatBabyStateChgAck through this parameterless
		/// constructor before it reads any field, so every field starts at its initializer value,
		/// and any field missing from the incoming bytes keeps that value.
		/// </summary>
		public GCScapegoatBabyStateChgAck() {}
		/// <summary>
		/// Zero is both the starting value and the value a reader ends with when err_code was not
		/// sent, so the object cannot show whether a zero was sent or omitted.
		/// </summary>
		private uint _err_code = default(uint);
		/// <summary>
		/// The number 1, not the name, is what goes on the wire, so renumbering breaks decoding
		/// with any peer still using 1. As a varint its key byte is (1 &lt;&lt; 3) | 0 = 0x08.
		/// Because IsRequired is false and the default is 0, err_code 5 encodes as 08 05 and
		/// err_code 0 encodes as nothing at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// state follows the same omit-when-zero rule. Values above 127 need more than one varint
		/// byte: state 300 encodes as key 0x10 (field 2) then AC 02, because 300 splits into the
		/// 7-bit groups 0x2C and 0x02, and the first group gets the continuation bit.
		/// </summary>
		private uint _state = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint state { get { return _state; } set { _state = value; } }
		private uint _next_attack_time = default(uint);
		/// <summary>
		/// Field 3 has key byte 0x18. A uint varint takes one to five bytes, and the largest value,
		/// 4294967295, takes five, so the encoded size of this field ranges from nothing (for zero)
		/// to six bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"next_attack_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint next_attack_time { get { return _next_attack_time; } set { _next_attack_time = value; } }
		/// <summary>
		/// Holds the fields whose numbers this class does not declare. It stays null until the
		/// serializer asks for it with createIfMissing true, so a message without unknown fields
		/// carries no extra object.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface implementation, so it can be reached only through
		/// IExtensible. It hands the field by ref to Extensible.GetExtensionObject, which creates
		/// the store on demand and keeps it in this field. Unknown fields read from a peer's bytes
		/// are kept there and written out again when this object is serialized.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSearchFriendAck")]
	public partial class GCSearchFriendAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Running the _roles initializer here means roles is never null on a deserialized
		/// instance, even when the message arrived without any entries.
		/// </summary>
		public GCSearchFriendAck() {}
		/// <summary>
		/// The list is readonly and its property has no setter, so the serializer fills it through
		/// the getter by adding items. Reading into a fresh instance gives exactly the received
		/// entries in wire order, but merging bytes into an instance that already holds entries
		/// appends to them. The class does not sort or deduplicate the entries.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _roles = new System.Collections.Generic.List<uint>();
		/// <summary>
		/// Without IsPacked, each entry is written as its own key byte 0x08 plus a varint. For
		/// example, roles [1, 200] encodes as 08 01 08 C8 01, and an empty list writes nothing, so
		/// an empty list and a missing field look the same to a reader.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> roles { get { return _roles; } }
		/// <summary>
		/// This is the same lazy store for unknown fields as in the other classes. It is separate
		/// from roles, and unknown numbers never end up in that list.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSelltemAck")]
	public partial class GCSelltemAck : global::ProtoBuf.IExtensible {
		public GCSelltemAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// err_code takes field number 1 with key byte 0x08, as in every other class here that has
		/// it. Because the name is not on the wire, bytes from one of these replies decode into
		/// another without error, so the receiver must pick the right type.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private uint _coin = default(uint);
		/// <summary>
		/// coin is stored exactly as sent, and the class does no arithmetic or range check on it. A
		/// coin of 0 is not written and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint coin { get { return _coin; } set { _coin = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSendMessageAck")]
	public partial class GCSendMessageAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// err_code is the only declared field. With err_code 0 the whole message serializes to
		/// zero bytes, and an empty payload deserializes into an instance with err_code 0.
		/// </summary>
		public GCSendMessageAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSeriesInnsummonAck")]
	public partial class GCSeriesInnsummonAck : global::ProtoBuf.IExtensible {
		public GCSeriesInnsummonAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private uint _id = default(uint);
		/// <summary>
		/// id is field 2, with key byte 0x10. It is independent of err_code: the class lets both be
		/// set or both be zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// Each reward entry is a separate embedded message. The list is never null, and it grows
		/// by one entry for each field 3 occurrence in the bytes.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBLootReward> _reward = new System.Collections.Generic.List<data.PBLootReward>();
		/// <summary>
		/// DataFormat.Default on a message type means each entry is written as key 0x1A, a varint
		/// length, and then the entry's own bytes. For example, one reward whose body is 10 bytes
		/// costs 12 bytes on the wire, and two such rewards cost 24.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBLootReward> reward { get { return _reward; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSetFightWarriorAck")]
	public partial class GCSetFightWarriorAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// This reply has the same single-field layout as GCSendMessageAck, so an instance whose
		/// err_code is 0 carries no payload bytes.
		/// </summary>
		public GCSetFightWarriorAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSetFiveElementWarriorAck")]
	public partial class GCSetFiveElementWarriorAck : global::ProtoBuf.IExtensible {
		public GCSetFiveElementWarriorAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// Field 1 as a varint: err_code 1 becomes 08 01 and err_code 128 becomes 08 80 01, because
		/// 128 is the first value that needs a second 7-bit group.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSetGameSettingAck")]
	public partial class GCSetGameSettingAck : global::ProtoBuf.IExtensible {
		public GCSetGameSettingAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// err_code is the only declared field here. Any other field number a peer sends goes into
		/// the extension store rather than being dropped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSynFakeRandomInfosNtf")]
	public partial class GCSynFakeRandomInfosNtf : global::ProtoBuf.IExtensible {
		public GCSynFakeRandomInfosNtf() {}
		/// <summary>
		/// The sub-message starts as null and is not written while null, and a missing field reads
		/// back as null. Code that reads fake_random_infos must check for null before using it.
		/// </summary>
		private data.PBFakeRandomInfos _fake_random_infos = null;
		/// <summary>
		/// A sub-message goes on the wire as key 0x0A (field 1, wire type 2), a length, and its
		/// body. If the bytes carry field 1 twice, the second body is merged into the object built
		/// from the first rather than replacing it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fake_random_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFakeRandomInfos fake_random_infos { get { return _fake_random_infos; } set { _fake_random_infos = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSysIconShowAck")]
	public partial class GCSysIconShowAck : global::ProtoBuf.IExtensible {
		public GCSysIconShowAck() {}
		private uint _id = default(uint);
		/// <summary>
		/// id and type are separate varint fields. Each one is left out when zero, so id 0 with
		/// type 3 encodes only as 10 03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private uint _type = default(uint);
		/// <summary>
		/// type is a plain uint, and the class puts no limit on which values it accepts.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCTestMonsterFightAck")]
	public partial class GCTestMonsterFightAck : global::ProtoBuf.IExtensible {
		public GCTestMonsterFightAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// procedure is field 2, with key byte 0x12, and it is null when absent. The class does not
		/// require procedure to be present for any value of err_code, or the reverse.
		/// </summary>
		private data.PBFightProcedure _procedure = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFightProcedure procedure { get { return _procedure; } set { _procedure = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCThirtyDaySignInCfgAck")]
	public partial class GCThirtyDaySignInCfgAck : global::ProtoBuf.IExtensible {
		public GCThirtyDaySignInCfgAck() {}
		/// <summary>
		/// cfg_db is the only declared field, so an instance whose cfg_db is null serializes to an
		/// empty payload.
		/// </summary>
		private data.PBThirtyDaySignInCfgDB _cfg_db = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cfg_db", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBThirtyDaySignInCfgDB cfg_db { get { return _cfg_db; } set { _cfg_db = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCThirtyDaySignInGetRewardAck")]
	public partial class GCThirtyDaySignInGetRewardAck : global::ProtoBuf.IExtensible {
		public GCThirtyDaySignInGetRewardAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private data.PBLootReward _loot = null;
		/// <summary>
		/// loot is a single embedded PBLootReward, not a list, and it stays null when the sender
		/// left it out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot { get { return _loot; } set { _loot = value; } }
		private uint _today_get_flag = default(uint);
		/// <summary>
		/// today_get_flag is a uint rather than a bool, so any value from 0 to 4294967295 is
		/// carried unchanged. Only 0 is omitted on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"today_get_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint today_get_flag { get { return _today_get_flag; } set { _today_get_flag = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCThirtyDaySignInInfoAck")]
	public partial class GCThirtyDaySignInInfoAck : global::ProtoBuf.IExtensible {
		public GCThirtyDaySignInInfoAck() {}
		private uint _have_get_num = default(uint);
		/// <summary>
		/// The three fields in this class are independent varints numbered 1 to 3. The class does
		/// not check that they agree with one another.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"have_get_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint have_get_num { get { return _have_get_num; } set { _have_get_num = value; } }
		private uint _today_get_flag = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"today_get_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint today_get_flag { get { return _today_get_flag; } set { _today_get_flag = value; } }
		private uint _refresh_time = default(uint);
		/// <summary>
		/// refresh_time is carried as a raw uint, and the class does no time conversion. A zero is
		/// omitted and reads back as zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint refresh_time { get { return _refresh_time; } set { _refresh_time = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCTimingRewardChangeNft")]
	public partial class GCTimingRewardChangeNft : global::ProtoBuf.IExtensible {
		public GCTimingRewardChangeNft() {}
		/// <summary>
		/// infos holds one PBTimingRewardInfo, not a collection, so a repeated field 1 in the bytes
		/// merges into this single object rather than adding a second one.
		/// </summary>
		private data.PBTimingRewardInfo _infos = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBTimingRewardInfo infos { get { return _infos; } set { _infos = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCTimingSaleBuyAck")]
	public partial class GCTimingSaleBuyAck : global::ProtoBuf.IExtensible {
		public GCTimingSaleBuyAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// Like GCThirtyDaySignInGetRewardAck, this reply pairs err_code (field 1) with a nullable
		/// loot (field 2), so the bytes of one decode as the other.
		/// </summary>
		private data.PBLootReward _loot = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot { get { return _loot; } set { _loot = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUninstallEquipAck")]
	public partial class GCUninstallEquipAck : global::ProtoBuf.IExtensible {
		public GCUninstallEquipAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// err_code is the only declared field in this reply, so the message is either empty or
		/// starts with key byte 0x08.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUninstallSkillAck")]
	public partial class GCUninstallSkillAck : global::ProtoBuf.IExtensible {
		public GCUninstallSkillAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// This has the same single-err_code layout as the neighbouring replies, and it differs
		/// from them only by its contract name.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUnuseScapegoatBabyAck")]
	public partial class GCUnuseScapegoatBabyAck : global::ProtoBuf.IExtensible {
		public GCUnuseScapegoatBabyAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// An unknown field sent with this reply is stored in extensionObject below and kept for
		/// re-serialization.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpdateBaseWarriorIntPropNtf")]
	public partial class GCUpdateBaseWarriorIntPropNtf : global::ProtoBuf.IExtensible {
		public GCUpdateBaseWarriorIntPropNtf() {}
		private uint _warrior = default(uint);
		/// <summary>
		/// warrior is field 1. When it is 0 it is left out, and the props list still decodes
		/// normally.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint warrior { get { return _warrior; } set { _warrior = value; } }
		/// <summary>
		/// Each props entry is one embedded PBUIntPair, kept in the order received. The class does
		/// not combine entries that repeat the same key.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBUIntPair> _props = new System.Collections.Generic.List<data.PBUIntPair>();
		/// <summary>
		/// Entries go out as key 0x12, a length, and a body. For example, three entries with 4-byte
		/// bodies cost 3 × (1 + 1 + 4) = 18 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUIntPair> props { get { return _props; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpdateCardWarriorNtf")]
	public partial class GCUpdateCardWarriorNtf : global::ProtoBuf.IExtensible {
		public GCUpdateCardWarriorNtf() {}
		/// <summary>
		/// card is null until a field 1 arrives, so an empty payload yields an instance whose card
		/// is null.
		/// </summary>
		private data.PBCardWarrior _card = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBCardWarrior card { get { return _card; } set { _card = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpdateEquipNtf")]
	public partial class GCUpdateEquipNtf : global::ProtoBuf.IExtensible {
		public GCUpdateEquipNtf() {}
		/// <summary>
		/// equip is a nullable sub-message on field 1, with key byte 0x0A. Setting it to null
		/// before serializing drops it from the output.
		/// </summary>
		private data.PBEquip _equip = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBEquip equip { get { return _equip; } set { _equip = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpdateFormBookNtf")]
	public partial class GCUpdateFormBookNtf : global::ProtoBuf.IExtensible {
		public GCUpdateFormBookNtf() {}
		/// <summary>
		/// form_book follows the same single sub-message layout: a null value is not written, and a
		/// missing value reads back as null.
		/// </summary>
		private data.PBFormBook _form_book = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"form_book", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFormBook form_book { get { return _form_book; } set { _form_book = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpdateGemNtf")]
	public partial class GCUpdateGemNtf : global::ProtoBuf.IExtensible {
		public GCUpdateGemNtf() {}
		/// <summary>
		/// gem is the only declared field. Repeated occurrences of field 1 are merged into one
		/// PBGem, not collected into a list.
		/// </summary>
		private data.PBGem _gem = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBGem gem { get { return _gem; } set { _gem = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpdateHeroWarriorNtf")]
	public partial class GCUpdateHeroWarriorNtf : global::ProtoBuf.IExtensible {
		public GCUpdateHeroWarriorNtf() {}
		/// <summary>
		/// hero is read into a new PBHeroWarrior only when field 1 is present. Otherwise it stays
		/// null.
		/// </summary>
		private data.PBHeroWarrior _hero = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBHeroWarrior hero { get { return _hero; } set { _hero = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpdateOrgAirNtf")]
	public partial class GCUpdateOrgAirNtf : global::ProtoBuf.IExtensible {
		public GCUpdateOrgAirNtf() {}
		/// <summary>
		/// org_air is field 1 with wire type 2, so its body can be any length up to what the varint
		/// length prefix allows.
		/// </summary>
		private data.PBOrgAir _org_air = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"org_air", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBOrgAir org_air { get { return _org_air; } set { _org_air = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpdateSkillNtf")]
	public partial class GCUpdateSkillNtf : global::ProtoBuf.IExtensible {
		public GCUpdateSkillNtf() {}
		/// <summary>
		/// skill is a nullable sub-message. Readers must handle null because the sender may leave
		/// it out.
		/// </summary>
		private data.PBSkill _skill = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBSkill skill { get { return _skill; } set { _skill = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpdateWordsNtf")]
	public partial class GCUpdateWordsNtf : global::ProtoBuf.IExtensible {
		public GCUpdateWordsNtf() {}
		/// <summary>
		/// words holds one PBWords. The class itself adds no checks on its contents.
		/// </summary>
		private data.PBWords _words = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"words", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBWords words { get { return _words; } set { _words = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpgradeEquipAck")]
	public partial class GCUpgradeEquipAck : global::ProtoBuf.IExtensible {
		public GCUpgradeEquipAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// err_code is the sole declared field. A zero value produces an empty message body.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpgradeFormBookAck")]
	public partial class GCUpgradeFormBookAck : global::ProtoBuf.IExtensible {
		public GCUpgradeFormBookAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// This reply has the same layout as GCUpgradeEquipAck, so the receiver must already know
		/// which of them it expects.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpgradeSkillAck")]
	public partial class GCUpgradeSkillAck : global::ProtoBuf.IExtensible {
		public GCUpgradeSkillAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// err_code is on field 1 as a varint, and values up to 127 take one byte after the 0x08
		/// key.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUpQualityAck")]
	public partial class GCUpQualityAck : global::ProtoBuf.IExtensible {
		public GCUpQualityAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// Only err_code is declared here. Any other numbered field in the bytes is kept in the
		/// extension store.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUseItemAck")]
	public partial class GCUseItemAck : global::ProtoBuf.IExtensible {
		public GCUseItemAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private uint _template_id = default(uint);
		/// <summary>
		/// template_id is field 2, with key 0x10, and num is field 3, with key 0x18. The class does
		/// not link either of them to err_code.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private uint _num = default(uint);
		/// <summary>
		/// num is an unsigned varint, so it cannot hold a negative count. A num of 0 is not written
		/// and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num { get { return _num; } set { _num = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUseScapegoatBabyAck")]
	public partial class GCUseScapegoatBabyAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The Ack and the Ntf that follows share one layout, err_code on field 1, so the same
		/// bytes decode as either type.
		/// </summary>
		public GCUseScapegoatBabyAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCUseScapegoatBabyNtf")]
	public partial class GCUseScapegoatBabyNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// This has the same single-field shape as GCUseScapegoatBabyAck. An unset err_code leaves
		/// the message empty.
		/// </summary>
		public GCUseScapegoatBabyNtf() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCWarriorDevelopAck")]
	public partial class GCWarriorDevelopAck : global::ProtoBuf.IExtensible {
		public GCWarriorDevelopAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// err_code is the only declared field, and it follows the same omit-when-zero rule as the
		/// other replies.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCWarriorEngulfAck")]
	public partial class GCWarriorEngulfAck : global::ProtoBuf.IExtensible {
		public GCWarriorEngulfAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// err_code is field 1, with key 0x08, and it is written only when nonzero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private uint _template_id = default(uint);
		/// <summary>
		/// template_id is field 2, and a zero template_id is omitted like any other zero uint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		/// <summary>
		/// Unlike the reward list in GCSeriesInnsummonAck, this reward is a single nullable
		/// PBLootReward on field 3, with key 0x1A. A second field 3 in the bytes is merged into it.
		/// </summary>
		private data.PBLootReward _reward = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward reward { get { return _reward; } set { _reward = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCWorldBossAddAttackAck")]
	public partial class GCWorldBossAddAttackAck : global::ProtoBuf.IExtensible {
		public GCWorldBossAddAttackAck() {}
		private uint _err_code = default(uint);
		/// <summary>
		/// err_code is the only declared field here, and it uses the same field number and encoding
		/// as in every other reply in this namespace.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// This store stays null unless the serializer meets a field number this class does not
		/// declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
