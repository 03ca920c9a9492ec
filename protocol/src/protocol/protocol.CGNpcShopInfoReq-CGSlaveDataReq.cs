/*
 * Hold request contracts that protobuf-net encodes through attributes: every property maps to a
 * numbered field, scalars become varints or length-delimited strings, and types from the data
 * namespace are written as embedded messages. A value equal to its DefaultValue is skipped on
 * write and the private initializer survives on read, so the two must match. The repeated fields
 * of CGSendMessageReq are getter-only lists that the caller fills and the reader appends to. Each
 * class also carries its own extension buffer, reached through IExtensible, which keeps fields the
 * contract lacks.
 */
namespace protocol {
	// Requests CGNpcShopInfoReq to CGSlaveDataReq, as the serializer writes and reads them.

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGNpcShopInfoReq")]
	public partial class CGNpcShopInfoReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// type at tag 1 is the same single-varint shape that CGRefreshNpcShopReq uses, so bytes
		/// from one decode cleanly as the other with the same number.
		/// </summary>
		public CGNpcShopInfoReq() {}
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGOnlineRewardReq")]
	public partial class CGOnlineRewardReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// No fields; when the extension buffer is empty or was never created, serializing yields
		/// zero bytes.
		/// </summary>
		public CGOnlineRewardReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGPayInnSummonReq")]
	public partial class CGPayInnSummonReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// id at tag 1 only; CGSeriesInnSummonReq has the identical layout, and with id 9 both
		/// encode as 0x08 0x09.
		/// </summary>
		public CGPayInnSummonReq() {}
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGPeekMailGiftReq")]
	public partial class CGPeekMailGiftReq : global::ProtoBuf.IExtensible {
		public CGPeekMailGiftReq() {}
		/// <summary>
		/// Unknown tags found while decoding accumulate here and are written back on the next
		/// serialize, so passing a decoded instance along keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRefreshNpcShopReq")]
	public partial class CGRefreshNpcShopReq : global::ProtoBuf.IExtensible {
		public CGRefreshNpcShopReq() {}
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRefreshSlaverListReq")]
	public partial class CGRefreshSlaverListReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Field-less; a zero-length payload is a complete and valid encoding of this request.
		/// </summary>
		public CGRefreshSlaverListReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGReleaseSlaverReq")]
	public partial class CGReleaseSlaverReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// role_id at tag 1, like CGRespectReq and CGRevengeReq; with role_id 1 the encoding is the
		/// two bytes 0x08 0x01.
		/// </summary>
		public CGReleaseSlaverReq() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGReloginReq")]
	public partial class CGReloginReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Ten fields: four at tags 1 to 4, then six strings at 10 to 15 mirroring CGLoginReq; the
		/// gap from 5 to 9 leaves room for new fields without touching existing numbers.
		/// </summary>
		public CGReloginReq() {}
		/// <summary>
		/// platform_id is a string at tag 1, while platform at tag 2 is a uint varint; the names
		/// are close but the wire types differ, so swapping their tags would stop either value from
		/// decoding as intended.
		/// </summary>
		private string _platform_id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"platform_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string platform_id { get { return _platform_id; } set { _platform_id = value; } }
		private uint _platform = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint platform { get { return _platform; } set { _platform = value; } }
		/// <summary>
		/// Stored and sent exactly as set; this class applies no length limit or format check to
		/// relogin_session.
		/// </summary>
		private string _relogin_session = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"relogin_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string relogin_session { get { return _relogin_session; } set { _relogin_session = value; } }
		/// <summary>
		/// client at tag 4 closes the first block; with client 2 its bytes are 0x20 0x02, since (4
		/// &lt;&lt; 3) | 0 = 32.
		/// </summary>
		private uint _client = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint client { get { return _client; } set { _client = value; } }
		/// <summary>
		/// mac at tag 10 with wire type 2 gives the key (10 &lt;&lt; 3) | 2 = 82, written as 0x52
		/// before the length and text.
		/// </summary>
		private string _mac = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mac", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mac { get { return _mac; } set { _mac = value; } }
		private string _imei = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"imei", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string imei { get { return _imei; } set { _imei = value; } }
		private string _device = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device { get { return _device; } set { _device = value; } }
		private string _network = "";
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"network", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string network { get { return _network; } set { _network = value; } }
		private string _imsi = "";
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"imsi", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string imsi { get { return _imsi; } set { _imsi = value; } }
		private string _tc = "";
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"tc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tc { get { return _tc; } set { _tc = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRelyOnCardListReq")]
	public partial class CGRelyOnCardListReq : global::ProtoBuf.IExtensible {
		public CGRelyOnCardListReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRelyOnSetFormationReq")]
	public partial class CGRelyOnSetFormationReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// pos at tag 1 and templateid at tag 2; CGSetFightWarriorReq and
		/// CGSetFiveElementWarriorReq use the same tags and types but spell their second property
		/// template_id, and since names never reach the wire their bytes are interchangeable.
		/// </summary>
		public CGRelyOnSetFormationReq() {}
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		private uint _templateid = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"templateid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint templateid { get { return _templateid; } set { _templateid = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGResetWarriorDevelopReq")]
	public partial class CGResetWarriorDevelopReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// warrior at tag 1, the same layout as CGSaveWarriorDevelopReq; with warrior 128 the bytes
		/// are 0x08 0x80 0x01.
		/// </summary>
		public CGResetWarriorDevelopReq() {}
		private uint _warrior = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint warrior { get { return _warrior; } set { _warrior = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRespectReq")]
	public partial class CGRespectReq : global::ProtoBuf.IExtensible {
		public CGRespectReq() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRevengeReq")]
	public partial class CGRevengeReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Shares the single role_id at tag 1 with CGRespectReq, so the two differ only in which
		/// class the caller serializes.
		/// </summary>
		public CGRevengeReq() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRobListReq")]
	public partial class CGRobListReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// template_id at tag 1; CGRobReq reuses that tag and type, so a CGRobListReq payload
		/// decodes as a CGRobReq with template_id set and hero null.
		/// </summary>
		public CGRobListReq() {}
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRobReq")]
	public partial class CGRobReq : global::ProtoBuf.IExtensible {
		public CGRobReq() {}
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		/// <summary>
		/// hero is an embedded PBHero under key 0x12, null by default and omitted when null, so a
		/// decoded request may carry template_id without hero.
		/// </summary>
		private data.PBHero _hero = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBHero hero { get { return _hero; } set { _hero = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRoleCounterAttackReq")]
	public partial class CGRoleCounterAttackReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// hero sits at tag 1 here but at tag 2 in CGRobReq, so the two requests are not
		/// interchangeable even though both carry a PBHero.
		/// </summary>
		public CGRoleCounterAttackReq() {}
		private data.PBHero _hero = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBHero hero { get { return _hero; } set { _hero = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRoleJoustReq")]
	public partial class CGRoleJoustReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A bool is a one-byte varint: false matches the default and is omitted, while true is
		/// written as 0x08 0x01.
		/// </summary>
		public CGRoleJoustReq() {}
		private bool _add_attack_rate = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"add_attack_rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool add_attack_rate { get { return _add_attack_rate; } set { _add_attack_rate = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRunActivityReq")]
	public partial class CGRunActivityReq : global::ProtoBuf.IExtensible {
		public CGRunActivityReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSaleBuyReq")]
	public partial class CGSaleBuyReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// goods_id 1000 encodes as 0x08 0xE8 0x07: the low seven bits give 104 with the
		/// continuation bit set, and the remaining bits give 7.
		/// </summary>
		public CGSaleBuyReq() {}
		private uint _goods_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint goods_id { get { return _goods_id; } set { _goods_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSaveWarriorDevelopReq")]
	public partial class CGSaveWarriorDevelopReq : global::ProtoBuf.IExtensible {
		public CGSaveWarriorDevelopReq() {}
		private uint _warrior = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint warrior { get { return _warrior; } set { _warrior = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGScapegoatBabyStateChgReq")]
	public partial class CGScapegoatBabyStateChgReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// state is a bare uint with no enum type or range check constraining it; CGSetAuthStateReq
		/// has the same shape at tag 1.
		/// </summary>
		public CGScapegoatBabyStateChgReq() {}
		private uint _state = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint state { get { return _state; } set { _state = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSearchFriendReq")]
	public partial class CGSearchFriendReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// condition is a single string at tag 1; non-ASCII characters take more than one UTF-8
		/// byte each, so the length prefix counts bytes, not characters.
		/// </summary>
		public CGSearchFriendReq() {}
		private string _condition = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string condition { get { return _condition; } set { _condition = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSellItemReq")]
	public partial class CGSellItemReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The property holds a reference to the id object, so changes made to that object after
		/// assignment show up in what is serialized.
		/// </summary>
		public CGSellItemReq() {}
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSendMessageReq")]
	public partial class CGSendMessageReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Seven fields mix varints, two strings and three repeated lists; properties are written
		/// in tag order, and any list left empty contributes no bytes.
		/// </summary>
		public CGSendMessageReq() {}
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private uint _target = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint target { get { return _target; } set { _target = value; } }
		private string _message = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string message { get { return _message; } set { _message = value; } }
		/// <summary>
		/// equip_ids has no setter, so it is filled with Add; each element becomes its own entry
		/// with key 0x22 and a length-prefixed PBUniqueId body.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBUniqueId> _equip_ids = new System.Collections.Generic.List<data.PBUniqueId>();
		[global::ProtoBuf.ProtoMember(4, Name=@"equip_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUniqueId> equip_ids { get { return _equip_ids; } }
		/// <summary>
		/// warrior_card_ids is written the same way under key 0x2A; the order of Add calls is the
		/// order on the wire and after decoding.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBUniqueId> _warrior_card_ids = new System.Collections.Generic.List<data.PBUniqueId>();
		[global::ProtoBuf.ProtoMember(5, Name=@"warrior_card_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUniqueId> warrior_card_ids { get { return _warrior_card_ids; } }
		/// <summary>
		/// No IsPacked is set, so each uint gets its own key and varint: the list [5, 300] becomes
		/// 0x30 0x05 0x30 0xAC 0x02.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _template_item_ids = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(6, Name=@"template_item_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> template_item_ids { get { return _template_item_ids; } }
		/// <summary>
		/// add_info at tag 7 is independent of message at tag 3, so either string may be set
		/// without the other.
		/// </summary>
		private string _add_info = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"add_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string add_info { get { return _add_info; } set { _add_info = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSeriesInnSummonReq")]
	public partial class CGSeriesInnSummonReq : global::ProtoBuf.IExtensible {
		public CGSeriesInnSummonReq() {}
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSetAuthStateReq")]
	public partial class CGSetAuthStateReq : global::ProtoBuf.IExtensible {
		public CGSetAuthStateReq() {}
		private uint _state = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint state { get { return _state; } set { _state = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSetFightWarriorReq")]
	public partial class CGSetFightWarriorReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// pos 0 is the default and is not sent, so a position of 0 and a missing position read
		/// back the same.
		/// </summary>
		public CGSetFightWarriorReq() {}
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSetFiveElementWarriorReq")]
	public partial class CGSetFiveElementWarriorReq : global::ProtoBuf.IExtensible {
		public CGSetFiveElementWarriorReq() {}
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSetGameSettingReq")]
	public partial class CGSetGameSettingReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// id at tag 1 with int_val at tag 2 and str_val at tag 3; nothing here forces exactly one
		/// of the last two, so a request may carry both, one or neither.
		/// </summary>
		public CGSetGameSettingReq() {}
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private uint _int_val = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"int_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint int_val { get { return _int_val; } set { _int_val = value; } }
		private string _str_val = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"str_val", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string str_val { get { return _str_val; } set { _str_val = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSetHideStateReq")]
	public partial class CGSetHideStateReq : global::ProtoBuf.IExtensible {
		public CGSetHideStateReq() {}
		private uint _value = default(uint);
		/// <summary>
		/// Inside the setter, value is the implicit setter argument, not this property, so _value
		/// receives the incoming number even though the property shares that name.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint value { get { return _value; } set { _value = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSetRelyOnCardReq")]
	public partial class CGSetRelyOnCardReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// id at tag 1; id 16384 needs three varint bytes, 0x80 0x80 0x01, after the key 0x08.
		/// </summary>
		public CGSetRelyOnCardReq() {}
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSignInRefreshReq")]
	public partial class CGSignInRefreshReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// CGSignInRefreshReq and CGSignInReq both have no fields, so their encodings coincide, and
		/// the receiving code can tell them apart only by the class it decodes into.
		/// </summary>
		public CGSignInRefreshReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSignInReq")]
	public partial class CGSignInReq : global::ProtoBuf.IExtensible {
		public CGSignInReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSlaveDataReq")]
	public partial class CGSlaveDataReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The last field-less request here; even with no properties it keeps the extension hook,
		/// so unknown tags a sender includes are held rather than lost.
		/// </summary>
		public CGSlaveDataReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
