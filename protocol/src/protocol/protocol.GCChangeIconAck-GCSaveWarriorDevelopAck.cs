/*
 * Declares the message classes that protobuf-net writes to and reads from the protobuf wire
 * format, one class per reply or notice, each keeping plain private fields behind properties. A
 * property's ProtoMember number, not its name, fixes where its value sits in the encoded bytes.
 * Its DefaultValue tells the serializer which value it may leave out, so for every omitted member
 * the reader gets the field initializer back. Every class also implements IExtensible through a
 * private store, so fields whose numbers the class does not declare survive a read and are written
 * out again. Repeated members are lists created once and exposed only through getters, so reading
 * fills them in place.
 */
namespace protocol {
	// Replies and notices GCChangeIconAck to GCSaveWarriorDevelopAck, as the serializer writes and reads them.

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCChangeIconAck")]
	public partial class GCChangeIconAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The public parameterless constructor is what the serializer calls to create an instance
		/// before filling it. The field initializers below, not this constructor, supply every
		/// starting value.
		/// </summary>
		public GCChangeIconAck() {}
		/// <summary>
		/// Starts at zero, which equals the DefaultValue, so a zero err_code is left out of the
		/// output entirely. The reader then gets zero from this initializer, so "sent as zero" and
		/// "not sent" cannot be told apart.
		/// </summary>
		private uint _err_code = default(uint);
		/// <summary>
		/// TwosComplement on a uint writes a plain base-128 varint: 5 takes one byte, 300 takes two
		/// (0xAC 0x02), and the largest uint takes five. Both ends must keep field number 1.
		/// Renaming the property changes nothing on the wire, but renumbering breaks every existing
		/// reader.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// Strings start empty rather than null, so icon_url can be read without a null check even
		/// when tag 2 was absent. An empty value equals the DefaultValue and is skipped when
		/// writing.
		/// </summary>
		private string _icon_url = "";
		/// <summary>
		/// DataFormat.Default on a string means a length prefix followed by the UTF-8 bytes, under
		/// tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string icon_url { get { return _icon_url; } set { _icon_url = value; } }
		/// <summary>
		/// Stays null until the serializer meets a field number this class does not declare, or
		/// until something asks for the store with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Passes the field by ref to Extensible.GetExtensionObject. That call creates and stores a
		/// new extension object when createIfMissing is true and the field is still null; otherwise
		/// it returns whatever is there, which may be null. Because the interface is implemented
		/// explicitly, the method is reachable only through an IExtensible reference.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCChangeIconStatusAck")]
	public partial class GCChangeIconStatusAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Carries an icon_url like GCChangeIconAck, but under tag 3, with a bool at tag 2 in
		/// between. Past tag 1, the bytes of one class therefore do not line up with the properties
		/// of the other.
		/// </summary>
		public GCChangeIconStatusAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// A bool is written as a one-byte varint, 1 for true. False equals the DefaultValue and is
		/// omitted, so on the wire a reader only sees true or nothing.
		/// </summary>
		private bool _suc = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"suc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool suc { get { return _suc; } set { _suc = value; } }
		private string _icon_url = "";
		/// <summary>
		/// Tag 3 here versus tag 2 in GCChangeIconAck: any change to this number must be made on
		/// both ends at the same time.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string icon_url { get { return _icon_url; } set { _icon_url = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCChangeMapAck")]
	public partial class GCChangeMapAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Four uint payload fields follow err_code at tags 2 to 5, and each is omitted when zero.
		/// A reply whose map, x, y and map_param are all zero therefore encodes to err_code alone,
		/// and to zero bytes if err_code is zero too.
		/// </summary>
		public GCChangeMapAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private uint _map = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint map { get { return _map; } set { _map = value; } }
		private uint _x = default(uint);
		/// <summary>
		/// x and y are unsigned, so no negative value fits. A value such as 640 costs two varint
		/// bytes and anything below 128 costs one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint x { get { return _x; } set { _x = value; } }
		private uint _y = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint y { get { return _y; } set { _y = value; } }
		private uint _map_param = default(uint);
		/// <summary>
		/// map_param holds tag 5. A new member must take a number not yet used in this class, such
		/// as 6, and never reuse one of 1 to 5.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"map_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint map_param { get { return _map_param; } set { _map_param = value; } }
		/// <summary>
		/// Each class keeps its own store, so unknown fields read into one message are not shared
		/// with another message.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCChangeNameAck")]
	public partial class GCChangeNameAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds only err_code and a name string. A name of four characters that each need three
		/// UTF-8 bytes is written with a length prefix of 12, not 4.
		/// </summary>
		public GCChangeNameAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// Initialised to an empty string, which also serves as the omitted value, so setting name
		/// to an empty string produces no tag 2 on the wire.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name { get { return _name; } set { _name = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCChangeSignatureAck")]
	public partial class GCChangeSignatureAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The property name old_voice_name and the class name need not agree. Only tag 2 and the
		/// string format tie this member to the other end.
		/// </summary>
		public GCChangeSignatureAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// A non-empty value is written on every serialization. An empty one is dropped, and the
		/// reader falls back to this initializer.
		/// </summary>
		private string _old_voice_name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"old_voice_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string old_voice_name { get { return _old_voice_name; } set { _old_voice_name = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCCheckCurrentGmMakingUpGiftAck")]
	public partial class GCCheckCurrentGmMakingUpGiftAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Pairs a bool at tag 1 with a nested message at tag 2 and has no err_code. The two
		/// members are written independently, so after a read exist can be true while gift is null,
		/// or the other way round.
		/// </summary>
		public GCCheckCurrentGmMakingUpGiftAck() {}
		private bool _exist = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool exist { get { return _exist; } set { _exist = value; } }
		/// <summary>
		/// A nested message starts null, and a null reference is skipped when writing. When tag 2
		/// arrives, the serializer builds a data.PBGmMakingUpToServerGift and assigns it here, so
		/// gift must be checked for null before use.
		/// </summary>
		private data.PBGmMakingUpToServerGift _gift = null;
		/// <summary>
		/// DataFormat.Default on a class-typed member writes it as a length-prefixed sub-message
		/// under tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBGmMakingUpToServerGift gift { get { return _gift; } set { _gift = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCChooseRoleAck")]
	public partial class GCChooseRoleAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Only err_code is declared, so the whole message is empty on the wire when err_code is
		/// zero. Any further fields a sender adds still survive a read and rewrite through the
		/// extension store.
		/// </summary>
		public GCChooseRoleAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCClearInstanceAdventureCDAck")]
	public partial class GCClearInstanceAdventureCDAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The member here is named error_code instead of err_code, but it still holds tag 1 as a
		/// TwosComplement uint, so its bytes match the err_code of the other replies. Code that
		/// uses the property has to use this spelling.
		/// </summary>
		public GCClearInstanceAdventureCDAck() {}
		private uint _error_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint error_code { get { return _error_code; } set { _error_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCCollectAck")]
	public partial class GCCollectAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Has err_code at tag 1 and a data.PBLootReward at tag 2, the same layout as
		/// GCDailySaleBuyAck and GCSaleBuyAck. The bytes alone do not say which of the three was
		/// sent.
		/// </summary>
		public GCCollectAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// loot stays null unless tag 2 was present when reading. The setter stores the given
		/// reference as is, so later changes to that object show in this message.
		/// </summary>
		private data.PBLootReward _loot = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot { get { return _loot; } set { _loot = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCCreateRoleAck")]
	public partial class GCCreateRoleAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Returns err_code and role_id, both omitted when zero, so a reader cannot tell a zero
		/// role_id from one that was never sent.
		/// </summary>
		public GCCreateRoleAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// role_id is a single uint here, while GCRefreshSlaverListAck uses the same name for a
		/// repeated list of uints under tag 2.
		/// </summary>
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCDailySaleBoughtInfosChangeNtf")]
	public partial class GCDailySaleBoughtInfosChangeNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A notice with one nested data.PBDailySaleBoughtInfos at tag 1 and no err_code. An
		/// instance with infos left null encodes to zero bytes.
		/// </summary>
		public GCDailySaleBoughtInfosChangeNtf() {}
		/// <summary>
		/// Null until tag 1 is read or a caller assigns it. The serializer never fills it on its
		/// own when the field is absent.
		/// </summary>
		private data.PBDailySaleBoughtInfos _infos = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBDailySaleBoughtInfos infos { get { return _infos; } set { _infos = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCDailySaleBuyAck")]
	public partial class GCDailySaleBuyAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Same tags and types as GCCollectAck; only the type and contract name differ.
		/// </summary>
		public GCDailySaleBuyAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private data.PBLootReward _loot = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot { get { return _loot; } set { _loot = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCDailyTargetNtf")]
	public partial class GCDailyTargetNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Carries a single nested data.PBDailyTargetUnit at tag 1. unit is null after reading a
		/// message that did not include it.
		/// </summary>
		public GCDailyTargetNtf() {}
		private data.PBDailyTargetUnit _unit = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBDailyTargetUnit unit { get { return _unit; } set { _unit = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCDailyTargetRewardAck")]
	public partial class GCDailyTargetRewardAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The type field at tag 2 is a bare uint whose values this class does not restrict.
		/// rewards at tag 3 is a nested data.PBLootReward that may be null after a read.
		/// </summary>
		public GCDailyTargetRewardAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		/// <summary>
		/// The property here is named rewards, while the same type appears as loot, reward or
		/// loot_reward in other classes; only the tag number matters on the wire.
		/// </summary>
		private data.PBLootReward _rewards = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward rewards { get { return _rewards; } set { _rewards = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCDelEnemyAck")]
	public partial class GCDelEnemyAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A reply that holds err_code alone. Its encoded form is empty whenever err_code is zero.
		/// </summary>
		public GCDelEnemyAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCDelEnemyNtf")]
	public partial class GCDelEnemyNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A notice that holds one role_id at tag 1. A role_id of 0 is not written, so such a
		/// notice arrives as an empty message and reads back as 0.
		/// </summary>
		public GCDelEnemyNtf() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCDelFanNtf")]
	public partial class GCDelFanNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Same shape and tag as GCDelEnemyNtf. Since the bytes match, the receiver must already
		/// know which of the two it is reading.
		/// </summary>
		public GCDelFanNtf() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCDelFightCardWarriorNtf")]
	public partial class GCDelFightCardWarriorNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds one template_id at tag 1. Encoded identically to GCDelFiveElementWarriorNtf, which
		/// differs only in its type and contract name.
		/// </summary>
		public GCDelFightCardWarriorNtf() {}
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCDelFiveElementWarriorNtf")]
	public partial class GCDelFiveElementWarriorNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// template_id is unsigned, so values from 0 to 4294967295 fit, and 0 is omitted when
		/// writing.
		/// </summary>
		public GCDelFiveElementWarriorNtf() {}
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRefreshNpcShopAck")]
	public partial class GCRefreshNpcShopAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Combines err_code, a uint type at tag 2 and a nested data.PBNpcShopInfoDB at tag 3. Any
		/// of the three may be missing from the bytes, and each then reads back as its initializer.
		/// </summary>
		public GCRefreshNpcShopAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		/// <summary>
		/// info is null unless tag 3 was present. When it was, the serializer creates the nested
		/// object and assigns it.
		/// </summary>
		private data.PBNpcShopInfoDB _info = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBNpcShopInfoDB info { get { return _info; } set { _info = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRefreshSlaverListAck")]
	public partial class GCRefreshSlaverListAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Adds a repeated uint list after err_code. An instance with err_code zero and an empty
		/// list encodes to zero bytes.
		/// </summary>
		public GCRefreshSlaverListAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// A readonly list created with the object, so role_id is never null and callers add or
		/// clear items instead of assigning a new list. When reading, each incoming value is added
		/// to this same list, so deserializing into an instance that already holds items appends to
		/// them.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _role_id = new System.Collections.Generic.List<uint>();
		/// <summary>
		/// No IsPacked setting, so each element is written with its own tag-2 key followed by its
		/// varint: the ids 1, 2 and 300 take 2 + 2 + 3 = 7 bytes. An empty list writes nothing, and
		/// there is no DefaultValue because a list has no single default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> role_id { get { return _role_id; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCReleaseSlaverAck")]
	public partial class GCReleaseSlaverAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A reply with err_code as its only declared member; fields it does not declare go to the
		/// extension store.
		/// </summary>
		public GCReleaseSlaverAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCReloginAck")]
	public partial class GCReloginAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Returns err_code with a relogin_session string at tag 2. An empty relogin_session is not
		/// written, and the reader then sees the initializer's empty string.
		/// </summary>
		public GCReloginAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// The value is kept and sent exactly as set; nothing in this class checks its length or
		/// content.
		/// </summary>
		private string _relogin_session = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"relogin_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string relogin_session { get { return _relogin_session; } set { _relogin_session = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRelyOnCardListAck")]
	public partial class GCRelyOnCardListAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Has no err_code: its only member is a list of nested data.PBRelyOnCard messages.
		/// </summary>
		public GCRelyOnCardListAck() {}
		/// <summary>
		/// Each element is written as its own length-prefixed sub-message under tag 1, in list
		/// order, and read back in that order. Adding to this list before a read means incoming
		/// cards are appended after the existing ones.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBRelyOnCard> _card = new System.Collections.Generic.List<data.PBRelyOnCard>();
		[global::ProtoBuf.ProtoMember(1, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBRelyOnCard> card { get { return _card; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRelyOnSetFormationAck")]
	public partial class GCRelyOnSetFormationAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// err_code alone at tag 1, encoded exactly like GCRelyOnSetFormationAck's siblings such as
		/// GCResetWarriorDevelopAck and GCRespectAck.
		/// </summary>
		public GCRelyOnSetFormationAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCResetWarriorDevelopAck")]
	public partial class GCResetWarriorDevelopAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// err_code alone. A message with err_code zero and no unknown fields serializes to an
		/// empty byte array.
		/// </summary>
		public GCResetWarriorDevelopAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRespectAck")]
	public partial class GCRespectAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// err_code alone. A reader that receives zero bytes still gets a usable instance with
		/// err_code 0.
		/// </summary>
		public GCRespectAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRevengeAck")]
	public partial class GCRevengeAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Pairs err_code with a nested data.PBFightProcedure at tag 2 named fight_procedure, which
		/// may be null after reading.
		/// </summary>
		public GCRevengeAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// Assigning a data.PBFightProcedure stores the reference, so the same object can be shared
		/// with another message without being copied.
		/// </summary>
		private data.PBFightProcedure _fight_procedure = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFightProcedure fight_procedure { get { return _fight_procedure; } set { _fight_procedure = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRobAck")]
	public partial class GCRobAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Five members in tags 1 to 5. With err_code 0, template_id 7, rob true and both nested
		/// members null, only tags 2 and 3 are written: key 0x10 then 7, then key 0x18 then 1, four
		/// bytes in total.
		/// </summary>
		public GCRobAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		/// <summary>
		/// rob is omitted when false, the same as any other bool here, so a false rob and a missing
		/// one read back alike.
		/// </summary>
		private bool _rob = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rob", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool rob { get { return _rob; } set { _rob = value; } }
		/// <summary>
		/// reward and fight_procedure are independent nested messages; either can be set or null
		/// without affecting the other.
		/// </summary>
		private data.PBLootReward _reward = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward reward { get { return _reward; } set { _reward = value; } }
		private data.PBFightProcedure _fight_procedure = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFightProcedure fight_procedure { get { return _fight_procedure; } set { _fight_procedure = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRobInfoChangeNtf")]
	public partial class GCRobInfoChangeNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A notice with template_id at tag 1 and timestamp at tag 2, both unsigned and both
		/// omitted when zero.
		/// </summary>
		public GCRobInfoChangeNtf() {}
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		/// <summary>
		/// The timestamp is a uint, so it holds 0 to 4294967295. This class does no conversion; the
		/// value is passed through exactly as set.
		/// </summary>
		private uint _timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint timestamp { get { return _timestamp; } set { _timestamp = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRobListAck")]
	public partial class GCRobListAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Has template_id at tag 1 and a list of nested data.PBHero messages at tag 2; the list is
		/// never null and is empty when no heros arrived.
		/// </summary>
		public GCRobListAck() {}
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		/// <summary>
		/// As with the other lists here, reading appends to this instance's list, so reusing an
		/// instance for a second read keeps the first read's heros in front.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBHero> _heros = new System.Collections.Generic.List<data.PBHero>();
		[global::ProtoBuf.ProtoMember(2, Name=@"heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBHero> heros { get { return _heros; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRobRaffleNtf")]
	public partial class GCRobRaffleNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Declares tags 2, 3 and 4 only. A tag 1 field arriving from a peer has no property here
		/// and is kept in the extension store rather than dropped.
		/// </summary>
		public GCRobRaffleNtf() {}
		/// <summary>
		/// show_reward1, show_reward2 and get_reward are three independent references of the same
		/// type. Each is written only when non-null and may be null after reading.
		/// </summary>
		private data.PBLootReward _show_reward1 = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"show_reward1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward show_reward1 { get { return _show_reward1; } set { _show_reward1 = value; } }
		private data.PBLootReward _show_reward2 = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"show_reward2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward show_reward2 { get { return _show_reward2; } set { _show_reward2 = value; } }
		private data.PBLootReward _get_reward = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"get_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward get_reward { get { return _get_reward; } set { _get_reward = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRoleCounterAttackAck")]
	public partial class GCRoleCounterAttackAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Same tags and types as GCRoleJoustAck: err_code, a data.PBFightProcedure at tag 2 named
		/// procedure, and a data.PBLootReward at tag 3. Only the type and contract name tell the
		/// two apart.
		/// </summary>
		public GCRoleCounterAttackAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// Named procedure here but fight_procedure in GCRevengeAck and GCRobAck. The name matters
		/// to code, not to the wire, and the tag numbers also differ: 2 here, 5 in GCRobAck.
		/// </summary>
		private data.PBFightProcedure _procedure = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFightProcedure procedure { get { return _procedure; } set { _procedure = value; } }
		private data.PBLootReward _loot_reward = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot_reward { get { return _loot_reward; } set { _loot_reward = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRoleJoustAck")]
	public partial class GCRoleJoustAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Encoded exactly like GCRoleCounterAttackAck, so the receiver has to know which class to
		/// read the bytes into.
		/// </summary>
		public GCRoleJoustAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private data.PBFightProcedure _procedure = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFightProcedure procedure { get { return _procedure; } set { _procedure = value; } }
		private data.PBLootReward _loot_reward = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot_reward { get { return _loot_reward; } set { _loot_reward = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRunActivityAck")]
	public partial class GCRunActivityAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds only a list of nested data.PBRunActivityUnit at tag 1, with no err_code.
		/// </summary>
		public GCRunActivityAck() {}
		/// <summary>
		/// Created once and never replaced. An empty list produces no bytes, so an empty reply and
		/// a reply with zero activities are identical on the wire.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBRunActivityUnit> _activities = new System.Collections.Generic.List<data.PBRunActivityUnit>();
		[global::ProtoBuf.ProtoMember(1, Name=@"activities", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBRunActivityUnit> activities { get { return _activities; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSaleBoughtInfosChangeNtf")]
	public partial class GCSaleBoughtInfosChangeNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A notice with one nested data.PBSaleBoughtInfos at tag 1, shaped like
		/// GCDailySaleBoughtInfosChangeNtf but with a different nested type.
		/// </summary>
		public GCSaleBoughtInfosChangeNtf() {}
		private data.PBSaleBoughtInfos _infos = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBSaleBoughtInfos infos { get { return _infos; } set { _infos = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSaleBuyAck")]
	public partial class GCSaleBuyAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// err_code and loot, laid out like GCCollectAck and GCDailySaleBuyAck; loot is null after
		/// reading when tag 2 was absent.
		/// </summary>
		public GCSaleBuyAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private data.PBLootReward _loot = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot { get { return _loot; } set { _loot = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSaveWarriorDevelopAck")]
	public partial class GCSaveWarriorDevelopAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A reply with err_code alone at tag 1; it is empty on the wire when err_code is zero.
		/// </summary>
		public GCSaveWarriorDevelopAck() {}
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		/// <summary>
		/// As in every class here, unknown fields are held per instance and are written back out
		/// only when this same instance is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
