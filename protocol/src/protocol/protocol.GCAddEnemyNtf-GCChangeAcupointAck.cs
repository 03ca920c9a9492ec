/*
 * Each class is a plain data holder that protobuf-net maps to a protocol buffers message. Every
 * property has a backing field, a fixed field number and a declared default, and the serializer
 * reads and writes the properties through those attributes rather than through custom code. Scalar
 * members are unsigned integers, plus one bool, sent as varints; the rest are nested messages from
 * the data namespace, sent length-prefixed. No class holds logic or shared state: a sender sets
 * properties in any order and passes the object to the serializer, and a receiver gets a new
 * instance from the public parameterless constructor, filled field by field. Each class also keeps
 * an extension object, so fields it does not declare survive a read-then-write round trip.
 */
namespace protocol {
	// Replies and notices GCAddEnemyNtf to GCChangeAcupointAck, as the serializer writes and reads them.

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAddEnemyNtf")]
	public partial class GCAddEnemyNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The serializer creates each instance through this public parameterless constructor
		/// before assigning members, so it must stay public and take no arguments. The field
		/// initializers below supply the value a member keeps when its field is absent from the
		/// stream.
		/// </summary>
		public GCAddEnemyNtf() {}
		/// <summary>
		/// Stays null unless set. A null enemy is not written at all, and a receiver that finds no
		/// field 1 leaves it null, so readers must check for null before touching it.
		/// </summary>
		private data.PBEnemyInfo _enemy = null;
		/// <summary>
		/// The default format on a class-typed member means a length-prefixed nested message: key
		/// (1 &lt;&lt; 3) | 2 = 0x0A, then the byte length of the encoded PBEnemyInfo, then those
		/// bytes. Only the number 1 goes on the wire, so the Name string and the property name can
		/// change without breaking peers, but the number cannot.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"enemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBEnemyInfo enemy { get { return _enemy; } set { _enemy = value; } }
		/// <summary>
		/// Stores fields found in the stream that this class does not declare, so reading and then
		/// rewriting the same object keeps them. It stays null until something asks for it to be
		/// created.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit implementation, reachable only through an IExtensible reference. The helper
		/// returns the stored object. When the field is null and createIfMissing is true, it
		/// creates one and writes it back through the ref argument; with false it returns null and
		/// leaves the field unchanged.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAddFanNtf")]
	public partial class GCAddFanNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The serializer needs this public parameterless constructor, as it does in every class
		/// here.
		/// </summary>
		public GCAddFanNtf() {}
		/// <summary>
		/// Zero is both the initial value and the declared default, so a role_id of 0 is never
		/// written. A receiver cannot tell 0 from a message that left the field out.
		/// </summary>
		private uint _role_id = default(uint);
		/// <summary>
		/// TwosComplement on a uint gives the plain varint form: seven bits per byte, low group
		/// first, with the high bit set on every byte but the last. A role_id of 300 goes out as
		/// key 0x08 then 0xAC 0x02, and the largest uint, 4294967295, needs five value bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		/// <summary>
		/// Each instance owns its own store, so copying the public properties to a new instance
		/// does not carry the unknown fields with them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAddFightCardWarriorNtf")]
	public partial class GCAddFightCardWarriorNtf : global::ProtoBuf.IExtensible {
		public GCAddFightCardWarriorNtf() {}
		/// <summary>
		/// A pos of 0 matches the default and is skipped, so 0 and an absent pos decode alike.
		/// </summary>
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		/// <summary>
		/// Null by default and then not written. With pos 3 and no card, the whole message is the
		/// two bytes 0x08 0x03.
		/// </summary>
		private data.PBCardWarrior _card = null;
		/// <summary>
		/// Field 2 as a nested message keys as (2 &lt;&lt; 3) | 2 = 0x12. The serializer writes
		/// fields in number order, so pos precedes card when both are set, while a reader accepts
		/// them in either order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBCardWarrior card { get { return _card; } set { _card = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAddFiveElementWarriorNtf")]
	public partial class GCAddFiveElementWarriorNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Field numbers, types and formats here match GCAddFightCardWarriorNtf exactly, so the
		/// bytes of one decode as the other. The contract name is not on the wire, so which class
		/// to decode with has to be settled outside the message.
		/// </summary>
		public GCAddFiveElementWarriorNtf() {}
		private uint _pos = default(uint);
		/// <summary>
		/// Field 1 is a varint, skipped when 0 as in the other classes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		private data.PBCardWarrior _card = null;
		/// <summary>
		/// Field 2 is a length-prefixed PBCardWarrior, left out when null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBCardWarrior card { get { return _card; } set { _card = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAddGiftNtf")]
	public partial class GCAddGiftNtf : global::ProtoBuf.IExtensible {
		public GCAddGiftNtf() {}
		/// <summary>
		/// A null gift is omitted, but a non-null PBMailGift with no fields set is still written as
		/// key 0x0A and length 0x00, so a receiver can tell the two cases apart.
		/// </summary>
		private data.PBMailGift _gift = null;
		/// <summary>
		/// Only the number 1 and the nested-message wire type matter to a peer; the Name string is
		/// not encoded.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBMailGift gift { get { return _gift; } set { _gift = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAddInstanceMonsterKillCountAck")]
	public partial class GCAddInstanceMonsterKillCountAck : global::ProtoBuf.IExtensible {
		public GCAddInstanceMonsterKillCountAck() {}
		/// <summary>
		/// error_code and instance_type are independent optional fields. With both at 0, the
		/// encoded message is empty, zero bytes long.
		/// </summary>
		private uint _error_code = default(uint);
		/// <summary>
		/// Key 0x08; an error_code of 5 adds the single byte 0x05.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint error_code { get { return _error_code; } set { _error_code = value; } }
		private uint _instance_type = default(uint);
		/// <summary>
		/// Key (2 &lt;&lt; 3) | 0 = 0x10, so error_code 5 with instance_type 2 encodes as the four
		/// bytes 0x08 0x05 0x10 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint instance_type { get { return _instance_type; } set { _instance_type = value; } }
		/// <summary>
		/// Unknown-field store, handled as in GCAddEnemyNtf.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAddJoustRoleNtf")]
	public partial class GCAddJoustRoleNtf : global::ProtoBuf.IExtensible {
		public GCAddJoustRoleNtf() {}
		/// <summary>
		/// Nested message in field 1, omitted when null. The two coin counts below are independent
		/// of it and are still written when role_base is null.
		/// </summary>
		private data.PBRoleBaseInfo _role_base = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_base", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBRoleBaseInfo role_base { get { return _role_base; } set { _role_base = value; } }
		private uint _lost_coin = default(uint);
		/// <summary>
		/// Unsigned, so no negative amount fits. A value of 128 already takes two bytes, 0x80 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lost_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint lost_coin { get { return _lost_coin; } set { _lost_coin = value; } }
		private uint _win_coin = default(uint);
		/// <summary>
		/// The key for field 3 as a varint is (3 &lt;&lt; 3) | 0 = 0x18.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"win_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint win_coin { get { return _win_coin; } set { _win_coin = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAddRespectNtf")]
	public partial class GCAddRespectNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Same single-uint layout and field number as GCAddFanNtf, so their encoded bytes cannot
		/// be told apart without knowing the message class.
		/// </summary>
		public GCAddRespectNtf() {}
		private uint _role_id = default(uint);
		/// <summary>
		/// Key 0x08; a role_id of 0 sends nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAppearNpcShopNtf")]
	public partial class GCAppearNpcShopNtf : global::ProtoBuf.IExtensible {
		public GCAppearNpcShopNtf() {}
		/// <summary>
		/// A type of 0 is the default and is not sent, so receivers see 0 both for an explicit 0
		/// and for an absent field.
		/// </summary>
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		/// <summary>
		/// Whatever unit end_time uses, it must fit in 32 unsigned bits; values above 4294967295
		/// cannot be carried here.
		/// </summary>
		private uint _end_time = default(uint);
		/// <summary>
		/// Field 2, key 0x10, encoded as a varint like the other uint members.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint end_time { get { return _end_time; } set { _end_time = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddCardWarriorNtf")]
	public partial class GCBagsAddCardWarriorNtf : global::ProtoBuf.IExtensible {
		public GCBagsAddCardWarriorNtf() {}
		/// <summary>
		/// Single nested member. A null card is omitted and leaves the message empty, apart from
		/// any stored unknown fields.
		/// </summary>
		private data.PBCardWarrior _card = null;
		/// <summary>
		/// Key 0x0A, followed by the length of the encoded PBCardWarrior and then its bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBCardWarrior card { get { return _card; } set { _card = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddEquipNtf")]
	public partial class GCBagsAddEquipNtf : global::ProtoBuf.IExtensible {
		public GCBagsAddEquipNtf() {}
		/// <summary>
		/// Null by default; the receiver gets null when the sender did not set equip.
		/// </summary>
		private data.PBEquip _equip = null;
		/// <summary>
		/// Nested message in field 1, with the same framing as the card member of
		/// GCBagsAddCardWarriorNtf, so only the chosen message class decides how the bytes are
		/// read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBEquip equip { get { return _equip; } set { _equip = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddFormBookNtf")]
	public partial class GCBagsAddFormBookNtf : global::ProtoBuf.IExtensible {
		public GCBagsAddFormBookNtf() {}
		/// <summary>
		/// Null by default and then omitted; the receiver sees null when the sender left form_book
		/// unset.
		/// </summary>
		private data.PBFormBook _form_book = null;
		/// <summary>
		/// Field 1 with key 0x0A, a length-prefixed PBFormBook.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"form_book", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFormBook form_book { get { return _form_book; } set { _form_book = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddGemNtf")]
	public partial class GCBagsAddGemNtf : global::ProtoBuf.IExtensible {
		public GCBagsAddGemNtf() {}
		/// <summary>
		/// Null by default and then not written.
		/// </summary>
		private data.PBGem _gem = null;
		/// <summary>
		/// Field 1, a nested PBGem framed by key 0x0A and a length.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBGem gem { get { return _gem; } set { _gem = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddOrgAirNtf")]
	public partial class GCBagsAddOrgAirNtf : global::ProtoBuf.IExtensible {
		public GCBagsAddOrgAirNtf() {}
		/// <summary>
		/// A null org_air means the field is left out of the encoding entirely.
		/// </summary>
		private data.PBOrgAir _org_air = null;
		/// <summary>
		/// Field 1 as a nested PBOrgAir; only the number and the wire type reach a peer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"org_air", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBOrgAir org_air { get { return _org_air; } set { _org_air = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddSkillNtf")]
	public partial class GCBagsAddSkillNtf : global::ProtoBuf.IExtensible {
		public GCBagsAddSkillNtf() {}
		/// <summary>
		/// A null skill is skipped during writing, and a receiver then keeps null.
		/// </summary>
		private data.PBSkill _skill = null;
		/// <summary>
		/// Field 1, key 0x0A, a length-prefixed PBSkill.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBSkill skill { get { return _skill; } set { _skill = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddTemplateItemNtf")]
	public partial class GCBagsAddTemplateItemNtf : global::ProtoBuf.IExtensible {
		public GCBagsAddTemplateItemNtf() {}
		/// <summary>
		/// template_id and num are written separately and each is skipped at 0, so a message with
		/// num 0 carries only the template_id.
		/// </summary>
		private uint _template_id = default(uint);
		/// <summary>
		/// Key 0x08; a template_id of 1000 encodes as 0xE8 0x07.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private uint _num = default(uint);
		/// <summary>
		/// Key 0x10; num 1 adds 0x01, so template_id 1000 with num 1 is five bytes: 0x08 0xE8 0x07
		/// 0x10 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num { get { return _num; } set { _num = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddWordsNtf")]
	public partial class GCBagsAddWordsNtf : global::ProtoBuf.IExtensible {
		public GCBagsAddWordsNtf() {}
		/// <summary>
		/// Null by default; a null words member is not written.
		/// </summary>
		private data.PBWords _words = null;
		/// <summary>
		/// Field 1, a nested PBWords under key 0x0A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"words", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBWords words { get { return _words; } set { _words = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsDelCardWarriorNtf")]
	public partial class GCBagsDelCardWarriorNtf : global::ProtoBuf.IExtensible {
		public GCBagsDelCardWarriorNtf() {}
		/// <summary>
		/// This id is a plain uint, unlike the other GCBagsDel classes, which carry a PBUniqueId
		/// message.
		/// </summary>
		private uint _id = default(uint);
		/// <summary>
		/// Varint wire type 0 under key 0x08, whereas the PBUniqueId members below use wire type 2
		/// under key 0x0A, so the two forms of field 1 are not interchangeable on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsDelEquipNtf")]
	public partial class GCBagsDelEquipNtf : global::ProtoBuf.IExtensible {
		public GCBagsDelEquipNtf() {}
		/// <summary>
		/// Nested PBUniqueId, null by default and then omitted.
		/// </summary>
		private data.PBUniqueId _id = null;
		/// <summary>
		/// Key 0x0A, followed by the length of the encoded PBUniqueId.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsDelFormBookNtf")]
	public partial class GCBagsDelFormBookNtf : global::ProtoBuf.IExtensible {
		public GCBagsDelFormBookNtf() {}
		/// <summary>
		/// Same PBUniqueId layout as in GCBagsDelEquipNtf; null means not written.
		/// </summary>
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsDelGemNtf")]
	public partial class GCBagsDelGemNtf : global::ProtoBuf.IExtensible {
		public GCBagsDelGemNtf() {}
		/// <summary>
		/// Same PBUniqueId layout as in GCBagsDelEquipNtf; null means not written.
		/// </summary>
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsDelOrgAirNtf")]
	public partial class GCBagsDelOrgAirNtf : global::ProtoBuf.IExtensible {
		public GCBagsDelOrgAirNtf() {}
		/// <summary>
		/// Same PBUniqueId layout as in GCBagsDelEquipNtf; null means not written.
		/// </summary>
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsDelSkillNtf")]
	public partial class GCBagsDelSkillNtf : global::ProtoBuf.IExtensible {
		public GCBagsDelSkillNtf() {}
		/// <summary>
		/// Same PBUniqueId layout as in GCBagsDelEquipNtf; null means not written.
		/// </summary>
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsDelTemplateItemNtf")]
	public partial class GCBagsDelTemplateItemNtf : global::ProtoBuf.IExtensible {
		public GCBagsDelTemplateItemNtf() {}
		/// <summary>
		/// Same two fields and numbers as GCBagsAddTemplateItemNtf, so equal values encode to equal
		/// bytes in both classes.
		/// </summary>
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private uint _num = default(uint);
		/// <summary>
		/// Key 0x10; a num of 0 is left out, so a receiver reads 0 for it either way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num { get { return _num; } set { _num = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsDelWordsNtf")]
	public partial class GCBagsDelWordsNtf : global::ProtoBuf.IExtensible {
		public GCBagsDelWordsNtf() {}
		/// <summary>
		/// Same PBUniqueId layout as in GCBagsDelEquipNtf; null means not written.
		/// </summary>
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightBuffInfosChangeNtf")]
	public partial class GCBloodFightBuffInfosChangeNtf : global::ProtoBuf.IExtensible {
		public GCBloodFightBuffInfosChangeNtf() {}
		/// <summary>
		/// A null infos is not written; a receiver that sees no field 1 keeps null.
		/// </summary>
		private data.PBBloodFightBuffInfos _infos = null;
		/// <summary>
		/// Field 1, a length-prefixed PBBloodFightBuffInfos under key 0x0A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBBloodFightBuffInfos infos { get { return _infos; } set { _infos = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightChooseBuffAck")]
	public partial class GCBloodFightChooseBuffAck : global::ProtoBuf.IExtensible {
		public GCBloodFightChooseBuffAck() {}
		/// <summary>
		/// Four independent uint fields numbered 1 to 4, each skipped when 0, so a reply whose
		/// members are all 0 encodes as zero bytes.
		/// </summary>
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private uint _index = default(uint);
		/// <summary>
		/// Key 0x10 for index.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint index { get { return _index; } set { _index = value; } }
		private uint _chosen_buff = default(uint);
		/// <summary>
		/// Key 0x18 for chosen_buff.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chosen_buff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint chosen_buff { get { return _chosen_buff; } set { _chosen_buff = value; } }
		private uint _consume_stars = default(uint);
		/// <summary>
		/// Key (4 &lt;&lt; 3) | 0 = 0x20; a consume_stars of 10 adds 0x0A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"consume_stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint consume_stars { get { return _consume_stars; } set { _consume_stars = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightChooseMonsterAck")]
	public partial class GCBloodFightChooseMonsterAck : global::ProtoBuf.IExtensible {
		public GCBloodFightChooseMonsterAck() {}
		/// <summary>
		/// Six fields mixing varints and nested messages. Each is written only when it differs from
		/// its default, in number order.
		/// </summary>
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private data.PBFightProcedure _fight_procedure = null;
		/// <summary>
		/// Nested PBFightProcedure in field 2, key 0x12; a null fight_procedure is left out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBFightProcedure fight_procedure { get { return _fight_procedure; } set { _fight_procedure = value; } }
		private uint _stars = default(uint);
		/// <summary>
		/// Key 0x18; a stars of 0 is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint stars { get { return _stars; } set { _stars = value; } }
		private data.PBLootReward _rewards = null;
		/// <summary>
		/// Field 4 as a nested message keys as (4 &lt;&lt; 3) | 2 = 0x22.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward rewards { get { return _rewards; } set { _rewards = value; } }
		private uint _factor = default(uint);
		/// <summary>
		/// Field 5 is a varint with key 0x28.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"factor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint factor { get { return _factor; } set { _factor = value; } }
		private uint _pos = default(uint);
		/// <summary>
		/// Field 6 is a varint with key 0x30; a pos of 2 adds 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightChooseTreasureAck")]
	public partial class GCBloodFightChooseTreasureAck : global::ProtoBuf.IExtensible {
		public GCBloodFightChooseTreasureAck() {}
		/// <summary>
		/// err_code and rewards are separate optional fields; a null rewards is not written.
		/// </summary>
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private data.PBLootReward _rewards = null;
		/// <summary>
		/// Key 0x12 for the nested PBLootReward.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward rewards { get { return _rewards; } set { _rewards = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightForceQuitNtf")]
	public partial class GCBloodFightForceQuitNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// No declared members, so the message body carries nothing beyond any unknown fields kept
		/// in the store below, and an instance without them encodes as zero bytes.
		/// </summary>
		public GCBloodFightForceQuitNtf() {}
		/// <summary>
		/// The store is the only state this class holds.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightInfoRefreshAck")]
	public partial class GCBloodFightInfoRefreshAck : global::ProtoBuf.IExtensible {
		public GCBloodFightInfoRefreshAck() {}
		/// <summary>
		/// The only member; an err_code of 0 yields an empty message body.
		/// </summary>
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightMopUpAck")]
	public partial class GCBloodFightMopUpAck : global::ProtoBuf.IExtensible {
		public GCBloodFightMopUpAck() {}
		/// <summary>
		/// Field 1 here is named error_code, while sibling classes such as
		/// GCBloodFightChooseBuffAck use err_code; only the number reaches the wire.
		/// </summary>
		private uint _error_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint error_code { get { return _error_code; } set { _error_code = value; } }
		/// <summary>
		/// false is the default and is not written, so an absent win reads as false.
		/// </summary>
		private bool _win = false;
		/// <summary>
		/// A bool with the default format is a varint 0 or 1, so a true win is the two bytes 0x10
		/// 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool win { get { return _win; } set { _win = value; } }
		private data.PBLootReward _rewards = null;
		/// <summary>
		/// Field 3, a nested PBLootReward with key 0x1A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward rewards { get { return _rewards; } set { _rewards = value; } }
		private uint _stars = default(uint);
		/// <summary>
		/// Field 4, key 0x20.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint stars { get { return _stars; } set { _stars = value; } }
		private uint _factor = default(uint);
		/// <summary>
		/// Field 5, key 0x28; a factor of 3 adds 0x03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"factor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint factor { get { return _factor; } set { _factor = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightResetAck")]
	public partial class GCBloodFightResetAck : global::ProtoBuf.IExtensible {
		public GCBloodFightResetAck() {}
		/// <summary>
		/// The only member; at 0 nothing is written.
		/// </summary>
		private uint _error_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint error_code { get { return _error_code; } set { _error_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightTreasureNtf")]
	public partial class GCBloodFightTreasureNtf : global::ProtoBuf.IExtensible {
		public GCBloodFightTreasureNtf() {}
		/// <summary>
		/// Named reward, singular, where the other classes here use rewards or loot. It is field 1
		/// with key 0x0A, omitted when null.
		/// </summary>
		private data.PBLootReward _reward = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward reward { get { return _reward; } set { _reward = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBuyAck")]
	public partial class GCBuyAck : global::ProtoBuf.IExtensible {
		public GCBuyAck() {}
		/// <summary>
		/// err_code and loot are optional and independent; a null loot is left out of the encoding.
		/// </summary>
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private data.PBLootReward _loot = null;
		/// <summary>
		/// Key 0x12 for the nested PBLootReward.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot { get { return _loot; } set { _loot = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBuyNpcShopAck")]
	public partial class GCBuyNpcShopAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Same two fields, numbers and types as GCBuyAck, so both classes encode identical values
		/// to identical bytes.
		/// </summary>
		public GCBuyNpcShopAck() {}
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

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCCancleWarriorDevelopAck")]
	public partial class GCCancleWarriorDevelopAck : global::ProtoBuf.IExtensible {
		public GCCancleWarriorDevelopAck() {}
		/// <summary>
		/// The single varint member, under key 0x08 and skipped at 0.
		/// </summary>
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCChangeAcupointAck")]
	public partial class GCChangeAcupointAck : global::ProtoBuf.IExtensible {
		public GCChangeAcupointAck() {}
		/// <summary>
		/// Three varints numbered 1 to 3. err_code 0, index 1 and id 7 encode as 0x10 0x01 0x18
		/// 0x07, with the zero err_code left out.
		/// </summary>
		private uint _err_code = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code { get { return _err_code; } set { _err_code = value; } }
		private uint _index = default(uint);
		/// <summary>
		/// Key 0x10 for index.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint index { get { return _index; } set { _index = value; } }
		private uint _id = default(uint);
		/// <summary>
		/// Key 0x18. As with every uint member here, values from 0 to 127 take one byte and larger
		/// ones take more.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// Unknown-field store, private to this instance and filled by the serializer when it meets
		/// undeclared field numbers.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
