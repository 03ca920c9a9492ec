/*
 * Holds plain data contracts for protobuf-net. Each class pairs private fields with public
 * properties, and the ProtoMember tag numbers decide how each value is keyed on the wire; the
 * names and declaration order do not. Several classes hold others by reference or in lists, for
 * example the shop, message, activity and slave records. Serializing an outer object therefore
 * walks into each non-null child and each list element in turn. Scalar and string fields carry
 * DefaultValue attributes, so a value equal to its default is left out when writing and comes back
 * as that default when reading. Every class also keeps an extension object for fields whose tags
 * it does not declare.
 */
namespace data {
	// Records PBHeroWarriorFormationPosition to PBStringRoleVar, as the serializer writes and reads them.

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHeroWarriorFormationPosition")]
	public partial class PBHeroWarriorFormationPosition : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The serializer creates instances through this parameterless constructor before it fills
		/// fields from the stream. The field initializers below therefore supply the value of any
		/// field the stream does not carry.
		/// </summary>
		public PBHeroWarriorFormationPosition() {}
		/// <summary>
		/// hero stays null unless tag 1 is present, and a null reference is not written, so readers
		/// of this property must allow null. A set value is written as key 10, which is (1 &lt;&lt;
		/// 3) | 2 for a length-delimited field, followed by the nested message's length and bytes.
		/// </summary>
		private data.PBHeroWarrior _hero = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBHeroWarrior hero { get { return _hero; } set { _hero = value; } }
		/// <summary>
		/// TwosComplement on a uint is a plain varint. For example, pos = 3 writes key 16, which is
		/// (2 &lt;&lt; 3) | 0, then the byte 3. pos = 0 equals the default and writes nothing, so
		/// zero and absent cannot be told apart after a read.
		/// </summary>
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		/// <summary>
		/// Holds the raw bytes of any field whose tag this class does not declare. Such data
		/// survives a read and is written back out with the object. The field stays null until
		/// something asks for it with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Passes the field by reference so that Extensible.GetExtensionObject can allocate and
		/// store the extension on first need. With createIfMissing false and nothing stored,
		/// nothing is created.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMeridians")]
	public partial class PBMeridians : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Wraps one repeated list under tag 1. An empty list writes no bytes, so a PBMeridians
		/// with no acupoints serializes to zero length and reads back as an empty list, not null.
		/// </summary>
		public PBMeridians() {}
		/// <summary>
		/// The list is readonly and created here, so the property has no setter. Reading adds each
		/// decoded element to this same instance, and callers fill it with Add or Clear rather than
		/// assignment. Merging data into an object that already holds items appends after them.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBAcupoint> _acupoints = new System.Collections.Generic.List<data.PBAcupoint>();
		/// <summary>
		/// Each element is written as its own tag-1 entry, length-prefixed, in list order, and is
		/// read back in that order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"acupoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBAcupoint> acupoints { get { return _acupoints; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMessageDB")]
	public partial class PBMessageDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Bundles a text body, an extra text field and nine lists under tags 1 to 11. Every list
		/// repeats its tag once per element, so the encoded size grows with the total item count
		/// across all lists.
		/// </summary>
		public PBMessageDB() {}
		/// <summary>
		/// message defaults to empty text, which is left out of the output. Any other value is
		/// written as UTF-8 bytes behind a length prefix under key 10, which is (1 &lt;&lt; 3) | 2.
		/// </summary>
		private string _message = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string message { get { return _message; } set { _message = value; } }
		/// <summary>
		/// Like every list in this class, equips has no setter and is never null. A reader that
		/// finds no tag-2 entries leaves it empty.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBEquip> _equips = new System.Collections.Generic.List<data.PBEquip>();
		[global::ProtoBuf.ProtoMember(2, Name=@"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBEquip> equips { get { return _equips; } }
		private readonly System.Collections.Generic.List<data.PBCardWarrior> _warrior_cards = new System.Collections.Generic.List<data.PBCardWarrior>();
		[global::ProtoBuf.ProtoMember(3, Name=@"warrior_cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBCardWarrior> warrior_cards { get { return _warrior_cards; } }
		/// <summary>
		/// template_items is the only list of plain numbers here. Without IsPacked, each uint is
		/// written with its own key. Three items 5, 6 and 7 cost key 32, which is (4 &lt;&lt; 3) |
		/// 0, plus one value byte each: six bytes in all.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _template_items = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(4, Name=@"template_items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> template_items { get { return _template_items; } }
		/// <summary>
		/// loot_reward, form_books, skills, org_air and words follow the same pattern as equips:
		/// length-prefixed nested messages, one entry per element, order kept.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBLootReward> _loot_reward = new System.Collections.Generic.List<data.PBLootReward>();
		[global::ProtoBuf.ProtoMember(5, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBLootReward> loot_reward { get { return _loot_reward; } }
		private readonly System.Collections.Generic.List<data.PBFormBook> _form_books = new System.Collections.Generic.List<data.PBFormBook>();
		[global::ProtoBuf.ProtoMember(6, Name=@"form_books", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBFormBook> form_books { get { return _form_books; } }
		private readonly System.Collections.Generic.List<data.PBSkill> _skills = new System.Collections.Generic.List<data.PBSkill>();
		[global::ProtoBuf.ProtoMember(7, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBSkill> skills { get { return _skills; } }
		/// <summary>
		/// Each PBOrgAir written here also writes its nested PBUniqueId when that is set, so a
		/// message's size depends on those children too.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBOrgAir> _org_air = new System.Collections.Generic.List<data.PBOrgAir>();
		[global::ProtoBuf.ProtoMember(8, Name=@"org_air", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBOrgAir> org_air { get { return _org_air; } }
		private readonly System.Collections.Generic.List<data.PBWords> _words = new System.Collections.Generic.List<data.PBWords>();
		[global::ProtoBuf.ProtoMember(9, Name=@"words", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBWords> words { get { return _words; } }
		/// <summary>
		/// add_info sits under tag 10, after nine other fields. Giving it or any other field a new
		/// number would make data written earlier decode into the wrong property or into the
		/// extension object.
		/// </summary>
		private string _add_info = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"add_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string add_info { get { return _add_info; } set { _add_info = value; } }
		/// <summary>
		/// This hero is a list of PBHero under tag 11. It is distinct from the single PBHeroWarrior
		/// reference named hero in PBHeroWarriorFormationPosition. Tag 11 still fits in a one-byte
		/// key: (11 &lt;&lt; 3) | 2 = 90.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBHero> _hero = new System.Collections.Generic.List<data.PBHero>();
		[global::ProtoBuf.ProtoMember(11, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBHero> hero { get { return _hero; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMySlaver")]
	public partial class PBMySlaver : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds a role id, four uint time or income values and a nick string. Every scalar
		/// defaults to zero and is dropped from the output when zero.
		/// </summary>
		public PBMySlaver() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		/// <summary>
		/// Values are stored as uint, so anything set must fit 0 to 4294967295. The varint grows
		/// with size: 300 is written as the bytes 0xAC 0x02, and the largest uint takes five bytes.
		/// </summary>
		private uint _end_time = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint end_time { get { return _end_time; } set { _end_time = value; } }
		/// <summary>
		/// The class computes nothing from cur_income or start_cal_income_time. Both are stored and
		/// sent exactly as set.
		/// </summary>
		private uint _cur_income = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cur_income", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cur_income { get { return _cur_income; } set { _cur_income = value; } }
		private uint _start_cal_income_time = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"start_cal_income_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint start_cal_income_time { get { return _start_cal_income_time; } set { _start_cal_income_time = value; } }
		private uint _end_flog_time = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"end_flog_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint end_flog_time { get { return _end_flog_time; } set { _end_flog_time = value; } }
		/// <summary>
		/// nick defaults to empty text and is written under tag 6 as a length-prefixed string when
		/// it differs from that default.
		/// </summary>
		private string _nick = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nick { get { return _nick; } set { _nick = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNpcShopDB")]
	public partial class PBNpcShopDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Pairs one PBNpcShopInfoDB under tag 1 with a flag under tag 2. The nested info is
		/// written only when super is non-null, and it then carries its own shop_item list and
		/// times.
		/// </summary>
		public PBNpcShopDB() {}
		private data.PBNpcShopInfoDB _super = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"super", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBNpcShopInfoDB super { get { return _super; } set { _super = value; } }
		/// <summary>
		/// flag is an opaque uint: nothing here gives its bits meaning, and zero is left out when
		/// writing.
		/// </summary>
		private uint _flag = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint flag { get { return _flag; } set { _flag = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNpcShopInfoDB")]
	public partial class PBNpcShopInfoDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Collects shop_item entries together with three uint times. Serializing it also
		/// serializes each PBNpcShopUnitDB and, through them, any PBLootReward they hold.
		/// </summary>
		public PBNpcShopInfoDB() {}
		/// <summary>
		/// Readonly and set up here, so decoded units are appended to this instance. An empty shop
		/// writes no tag-1 entries at all.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBNpcShopUnitDB> _shop_item = new System.Collections.Generic.List<data.PBNpcShopUnitDB>();
		[global::ProtoBuf.ProtoMember(1, Name=@"shop_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBNpcShopUnitDB> shop_item { get { return _shop_item; } }
		/// <summary>
		/// start_time, end_time and refresh_end_time are independent uints. The class enforces no
		/// order between them, and each is omitted when zero.
		/// </summary>
		private uint _start_time = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint start_time { get { return _start_time; } set { _start_time = value; } }
		private uint _end_time = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint end_time { get { return _end_time; } set { _end_time = value; } }
		private uint _refresh_end_time = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"refresh_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint refresh_end_time { get { return _refresh_end_time; } set { _refresh_end_time = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNpcShopInfoRole")]
	public partial class PBNpcShopInfoRole : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Keeps two uint lists, index and buy_flag. Nothing in the class ties their lengths or
		/// positions together, and each is written and read on its own.
		/// </summary>
		public PBNpcShopInfoRole() {}
		/// <summary>
		/// Each index value gets its own key 8, which is (1 &lt;&lt; 3) | 0, followed by its
		/// varint. Duplicates are kept as separate entries in the order given.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _index = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(1, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> index { get { return _index; } }
		private uint _end_time = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint end_time { get { return _end_time; } set { _end_time = value; } }
		private uint _refresh_end_time = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"refresh_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint refresh_end_time { get { return _refresh_end_time; } set { _refresh_end_time = value; } }
		/// <summary>
		/// buy_flag is a list here under tag 4. PBNpcShopUnitDB has a single uint of the same name
		/// under tag 6, and the two share only the name.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _buy_flag = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(4, Name=@"buy_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> buy_flag { get { return _buy_flag; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNpcShopRole")]
	public partial class PBNpcShopRole : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds three references of the same PBNpcShopInfoRole type under tags 1, 2 and 3, plus a
		/// flag. Any of the three may be null; it is then skipped, and a reader sees null for it.
		/// </summary>
		public PBNpcShopRole() {}
		private data.PBNpcShopInfoRole _low = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"low", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBNpcShopInfoRole low { get { return _low; } set { _low = value; } }
		private data.PBNpcShopInfoRole _high = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"high", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBNpcShopInfoRole high { get { return _high; } set { _high = value; } }
		private data.PBNpcShopInfoRole _super = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"super", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBNpcShopInfoRole super { get { return _super; } set { _super = value; } }
		/// <summary>
		/// flag uses tag 4, after the three nested references. It is omitted when zero, like the
		/// other uints in these contracts.
		/// </summary>
		private uint _flag = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint flag { get { return _flag; } set { _flag = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNpcShopUnitDB")]
	public partial class PBNpcShopUnitDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Describes one shop entry: an optional PBLootReward and five uint values. Nothing here
		/// validates or derives one value from another.
		/// </summary>
		public PBNpcShopUnitDB() {}
		private data.PBLootReward _loot = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward loot { get { return _loot; } set { _loot = value; } }
		/// <summary>
		/// consume_param and consume_value are kept as given. Any relation between them is left to
		/// the code that reads this record.
		/// </summary>
		private uint _consume_param = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"consume_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint consume_param { get { return _consume_param; } set { _consume_param = value; } }
		private uint _consume_value = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"consume_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint consume_value { get { return _consume_value; } set { _consume_value = value; } }
		/// <summary>
		/// discount is a raw uint. The class applies no scale or range, so zero simply means the
		/// field was not written.
		/// </summary>
		private uint _discount = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint discount { get { return _discount; } set { _discount = value; } }
		/// <summary>
		/// weight is stored as sent. The class does no selection or normalisation with it.
		/// </summary>
		private uint _weight = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint weight { get { return _weight; } set { _weight = value; } }
		private uint _buy_flag = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"buy_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint buy_flag { get { return _buy_flag; } set { _buy_flag = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOnceActivity")]
	public partial class PBOnceActivity : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Tags jump from 1 to 11 and 12. Only the numbers matter on the wire, so a field arriving
		/// with a tag from 2 to 10 is bound to no property and is kept in the extension object.
		/// </summary>
		public PBOnceActivity() {}
		/// <summary>
		/// base_activity is an optional nested PBBaseActivity. When null it is skipped on write and
		/// stays null after reading.
		/// </summary>
		private data.PBBaseActivity _base_activity = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBBaseActivity base_activity { get { return _base_activity; } set { _base_activity = value; } }
		/// <summary>
		/// activities is written under tag 11, one length-prefixed entry per
		/// PBOnceActivityPrimitive, and is read back in the same order.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBOnceActivityPrimitive> _activities = new System.Collections.Generic.List<data.PBOnceActivityPrimitive>();
		[global::ProtoBuf.ProtoMember(11, Name=@"activities", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBOnceActivityPrimitive> activities { get { return _activities; } }
		/// <summary>
		/// next_activity_id is just stored. Nothing in this class hands out or advances ids.
		/// </summary>
		private uint _next_activity_id = default(uint);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"next_activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint next_activity_id { get { return _next_activity_id; } set { _next_activity_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOnceActivityPrimitive")]
	public partial class PBOnceActivityPrimitive : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds an id, a limit, an optional reward and its description. Each field is independent,
		/// and each is skipped when it equals its default.
		/// </summary>
		public PBOnceActivityPrimitive() {}
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// limit is a plain uint. Zero is not written, so after a read a stored zero and a missing
		/// value look the same.
		/// </summary>
		private uint _limit = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint limit { get { return _limit; } set { _limit = value; } }
		/// <summary>
		/// reward is null unless tag 3 arrives, so callers must check it before reading its
		/// contents.
		/// </summary>
		private data.PBLootReward _reward = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward reward { get { return _reward; } set { _reward = value; } }
		/// <summary>
		/// reward_desc is written as UTF-8 text under key 34, which is (4 &lt;&lt; 3) | 2, unless
		/// it equals the empty default.
		/// </summary>
		private string _reward_desc = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string reward_desc { get { return _reward_desc; } set { _reward_desc = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOneTimeOnlyData")]
	public partial class PBOneTimeOnlyData : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Stores three uint values under tags 1 to 3. The class keeps no relation between them,
		/// and each is written only when non-zero.
		/// </summary>
		public PBOneTimeOnlyData() {}
		/// <summary>
		/// The values are unsigned, so they can never hold a negative number; a caller subtracting
		/// past zero would wrap before assigning here.
		/// </summary>
		private uint _highest_blood_fight_level_1st = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"highest_blood_fight_level_1st", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint highest_blood_fight_level_1st { get { return _highest_blood_fight_level_1st; } set { _highest_blood_fight_level_1st = value; } }
		private uint _highest_blood_fight_level_2nd = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"highest_blood_fight_level_2nd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint highest_blood_fight_level_2nd { get { return _highest_blood_fight_level_2nd; } set { _highest_blood_fight_level_2nd = value; } }
		private uint _highest_blood_fight_level_3rd = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"highest_blood_fight_level_3rd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint highest_blood_fight_level_3rd { get { return _highest_blood_fight_level_3rd; } set { _highest_blood_fight_level_3rd = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOnlineGiftInfo")]
	public partial class PBOnlineGiftInfo : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Pairs a base_timestamp with a times count. Neither is derived from the other here.
		/// </summary>
		public PBOnlineGiftInfo() {}
		private uint _base_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint base_timestamp { get { return _base_timestamp; } set { _base_timestamp = value; } }
		/// <summary>
		/// times defaults to zero and is omitted then. A reader that sees no tag 2 gets zero.
		/// </summary>
		private uint _times = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint times { get { return _times; } set { _times = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOpenSingleRoleZillinareInfos")]
	public partial class PBOpenSingleRoleZillinareInfos : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Carries a refresh_timestamp and a list of uint flags. The list keeps duplicates and
		/// order exactly as written.
		/// </summary>
		public PBOpenSingleRoleZillinareInfos() {}
		private uint _refresh_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"refresh_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint refresh_timestamp { get { return _refresh_timestamp; } set { _refresh_timestamp = value; } }
		/// <summary>
		/// equality_flags is unpacked. Each element costs key 16, which is (2 &lt;&lt; 3) | 0, plus
		/// its varint, so a value of 1 takes two bytes.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _equality_flags = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(2, Name=@"equality_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> equality_flags { get { return _equality_flags; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOrgAir")]
	public partial class PBOrgAir : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds a nested PBUniqueId and three uints. The id is a message, not a number, so it is
		/// written length-prefixed under key 10.
		/// </summary>
		public PBOrgAir() {}
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// template_id, level and exp are independent uints. The class does no levelling or
		/// experience arithmetic, so whoever sets them must keep them consistent.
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

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBParamLootAward")]
	public partial class PBParamLootAward : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds an award type and a value, both uints that are omitted when zero.
		/// </summary>
		public PBParamLootAward() {}
		private uint _param_award_type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"param_award_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint param_award_type { get { return _param_award_type; } set { _param_award_type = value; } }
		/// <summary>
		/// A property named value is legal in C#. Inside its setter, value means the incoming
		/// argument, so _value = value stores what the caller passed and not the current property.
		/// </summary>
		private uint _value = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint value { get { return _value; } set { _value = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPrivateMessageDB")]
	public partial class PBPrivateMessageDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Carries message metadata as uints and one nested PBMessageDB. Writing the record writes
		/// the whole PBMessageDB with all its lists.
		/// </summary>
		public PBPrivateMessageDB() {}
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private uint _sub_type = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sub_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sub_type { get { return _sub_type; } set { _sub_type = value; } }
		private uint _time_stamp = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time_stamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint time_stamp { get { return _time_stamp; } set { _time_stamp = value; } }
		/// <summary>
		/// seq is stored as given. The class neither assigns nor checks sequence numbers.
		/// </summary>
		private uint _seq = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint seq { get { return _seq; } set { _seq = value; } }
		private uint _sender = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sender { get { return _sender; } set { _sender = value; } }
		/// <summary>
		/// msg under tag 6 is skipped when null. When set, the record's size grows with every list
		/// inside the PBMessageDB.
		/// </summary>
		private data.PBMessageDB _msg = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBMessageDB msg { get { return _msg; } set { _msg = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSlaveMsgDB")]
	public partial class PBSlaveMsgDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Wraps one list of PBSlaveMsgUnit entries. With no entries it encodes to zero bytes.
		/// </summary>
		public PBSlaveMsgDB() {}
		/// <summary>
		/// Appended to on read and never replaced, since the property has no setter.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBSlaveMsgUnit> _info = new System.Collections.Generic.List<data.PBSlaveMsgUnit>();
		[global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBSlaveMsgUnit> info { get { return _info; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSlaveMsgUnit")]
	public partial class PBSlaveMsgUnit : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Pairs a uint id with a text msg. Here msg is a string, while in PBPrivateMessageDB and
		/// PBSlaveSysDB a property of the same name is a nested message.
		/// </summary>
		public PBSlaveMsgUnit() {}
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private string _msg = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string msg { get { return _msg; } set { _msg = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSlaveSysDB")]
	public partial class PBSlaveSysDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Combines a nested PBSlaveDataDB, a nested PBSlaveMsgDB and three uints. Both nested
		/// parts are optional and are skipped when null.
		/// </summary>
		public PBSlaveSysDB() {}
		/// <summary>
		/// The property named data matches the namespace name. In a type position C# looks up only
		/// types and namespaces, so data.PBSlaveDataDB still resolves to the namespace there.
		/// </summary>
		private data.PBSlaveDataDB _data = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBSlaveDataDB data { get { return _data; } set { _data = value; } }
		private data.PBSlaveMsgDB _msg = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBSlaveMsgDB msg { get { return _msg; } set { _msg = value; } }
		/// <summary>
		/// msg_id is a separate uint from the msg list. The class does not check it against the ids
		/// of the PBSlaveMsgUnit entries.
		/// </summary>
		private uint _msg_id = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint msg_id { get { return _msg_id; } set { _msg_id = value; } }
		private uint _next_op_time = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"next_op_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint next_op_time { get { return _next_op_time; } set { _next_op_time = value; } }
		/// <summary>
		/// slave_op_flag is an opaque uint, stored and sent as set, and omitted when zero.
		/// </summary>
		private uint _slave_op_flag = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"slave_op_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint slave_op_flag { get { return _slave_op_flag; } set { _slave_op_flag = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSnatchActivity")]
	public partial class PBSnatchActivity : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Tags are grouped: 1, then 11 and 12, then 21 to 28, then 31 and 32. Any other number
		/// arriving on the wire goes to the extension object, and renumbering any field breaks
		/// reading of stored data.
		/// </summary>
		public PBSnatchActivity() {}
		private data.PBBaseActivity _base_activity = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBBaseActivity base_activity { get { return _base_activity; } set { _base_activity = value; } }
		/// <summary>
		/// type under tag 11 still fits a one-byte key: (11 &lt;&lt; 3) | 0 = 88.
		/// </summary>
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private uint _snatch_id = default(uint);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"snatch_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint snatch_id { get { return _snatch_id; } set { _snatch_id = value; } }
		/// <summary>
		/// Tags from 16 up need a two-byte key. first_reward under tag 21 is keyed as (21 &lt;&lt;
		/// 3) | 2 = 170, written as 0xAA 0x01, then the length and bytes of the nested
		/// PBLootReward.
		/// </summary>
		private data.PBLootReward _first_reward = null;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"first_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward first_reward { get { return _first_reward; } set { _first_reward = value; } }
		/// <summary>
		/// second_reward, third_reward and other_reward follow the same pattern under tags 22 to
		/// 24. Each one is null until set and is skipped while null.
		/// </summary>
		private data.PBLootReward _second_reward = null;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"second_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward second_reward { get { return _second_reward; } set { _second_reward = value; } }
		private data.PBLootReward _third_reward = null;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"third_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward third_reward { get { return _third_reward; } set { _third_reward = value; } }
		private data.PBLootReward _other_reward = null;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"other_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward other_reward { get { return _other_reward; } set { _other_reward = value; } }
		/// <summary>
		/// The four description strings under tags 25 to 28 are independent of the four rewards.
		/// The class does not require a description to exist for a set reward, or the other way
		/// round.
		/// </summary>
		private string _first_reward_desc = "";
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"first_reward_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string first_reward_desc { get { return _first_reward_desc; } set { _first_reward_desc = value; } }
		private string _second_reward_desc = "";
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"second_reward_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string second_reward_desc { get { return _second_reward_desc; } set { _second_reward_desc = value; } }
		private string _third_reward_desc = "";
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"third_reward_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string third_reward_desc { get { return _third_reward_desc; } set { _third_reward_desc = value; } }
		private string _other_reward_desc = "";
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"other_reward_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string other_reward_desc { get { return _other_reward_desc; } set { _other_reward_desc = value; } }
		/// <summary>
		/// rank is an unpacked uint list under tag 31. Each element starts with key 248, which is
		/// (31 &lt;&lt; 3) | 0, written as 0xF8 0x01, so every entry costs at least three bytes.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _rank = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(31, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> rank { get { return _rank; } }
		/// <summary>
		/// rewarded false equals the default and is not written. true is written under tag 32 as
		/// key 0x80 0x02 followed by the byte 1.
		/// </summary>
		private bool _rewarded = false;
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"rewarded", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool rewarded { get { return _rewarded; } set { _rewarded = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStates")]
	public partial class PBStates : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds a template_id and a round count, both uints that are omitted when zero.
		/// </summary>
		public PBStates() {}
		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id { get { return _template_id; } set { _template_id = value; } }
		private uint _round = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint round { get { return _round; } set { _round = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStatisitics")]
	public partial class PBStatisitics : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Pairs a role_id with a uint value. As in PBParamLootAward, the value property's setter
		/// stores its incoming argument.
		/// </summary>
		public PBStatisitics() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private uint _value = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint value { get { return _value; } set { _value = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStatusBalance")]
	public partial class PBStatusBalance : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Tags are 1, 2, 10, 20 and 21, so an unlisted number between them lands in the extension
		/// object.
		/// </summary>
		public PBStatusBalance() {}
		private uint _camp = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint camp { get { return _camp; } set { _camp = value; } }
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		/// <summary>
		/// status under tag 10 uses a one-byte key, (10 &lt;&lt; 3) | 0 = 80. It is an opaque uint
		/// and is omitted when zero.
		/// </summary>
		private uint _status = default(uint);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint status { get { return _status; } set { _status = value; } }
		/// <summary>
		/// hurt under tag 20 needs a two-byte key: (20 &lt;&lt; 3) | 0 = 160, written as 0xA0 0x01.
		/// recover under tag 21 likewise takes two bytes. Both are unsigned, so neither can carry a
		/// negative amount.
		/// </summary>
		private uint _hurt = default(uint);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hurt { get { return _hurt; } set { _hurt = value; } }
		private uint _recover = default(uint);
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"recover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint recover { get { return _recover; } set { _recover = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStatusBalances")]
	public partial class PBStatusBalances : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Wraps a list of PBStatusBalance entries. Order is kept, and duplicates of camp and pos
		/// are not merged.
		/// </summary>
		public PBStatusBalances() {}
		private readonly System.Collections.Generic.List<data.PBStatusBalance> _status_balances = new System.Collections.Generic.List<data.PBStatusBalance>();
		[global::ProtoBuf.ProtoMember(1, Name=@"status_balances", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBStatusBalance> status_balances { get { return _status_balances; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStoreSettiingsDB")]
	public partial class PBStoreSettiingsDB : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Wraps a list of PBStoreSetting entries under tag 1. An empty list writes nothing.
		/// </summary>
		public PBStoreSettiingsDB() {}
		private readonly System.Collections.Generic.List<data.PBStoreSetting> _settings = new System.Collections.Generic.List<data.PBStoreSetting>();
		[global::ProtoBuf.ProtoMember(1, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBStoreSetting> settings { get { return _settings; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStoreSetting")]
	public partial class PBStoreSetting : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Describes one store entry: a goods id, an optional PBLootReward, a cost type and an
		/// amount.
		/// </summary>
		public PBStoreSetting() {}
		private uint _goods_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint goods_id { get { return _goods_id; } set { _goods_id = value; } }
		/// <summary>
		/// goods is null until set and skipped while null. goods_id is a separate uint, and the
		/// class does not check that the two agree.
		/// </summary>
		private data.PBLootReward _goods = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBLootReward goods { get { return _goods; } set { _goods = value; } }
		private uint _cost_type = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cost_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cost_type { get { return _cost_type; } set { _cost_type = value; } }
		/// <summary>
		/// money is unsigned and omitted when zero. The class attaches no currency meaning to it;
		/// cost_type is stored alongside as a raw uint.
		/// </summary>
		private uint _money = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint money { get { return _money; } set { _money = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStrategySkills")]
	public partial class PBStrategySkills : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Pairs a pos with an id, both uints that are omitted when zero. The class enforces
		/// nothing about either value.
		/// </summary>
		public PBStrategySkills() {}
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStringRoleVar")]
	public partial class PBStringRoleVar : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Pairs a uint id with a text val.
		/// </summary>
		public PBStringRoleVar() {}
		/// <summary>
		/// id = 0 is the default and is not written, so an entry with id 0 reads back the same as
		/// one whose id was never set.
		/// </summary>
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// val is written as UTF-8 under key 18, which is (2 &lt;&lt; 3) | 2, when it differs from
		/// the empty default. A long string only makes the length prefix longer.
		/// </summary>
		private string _val = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string val { get { return _val; } set { _val = value; } }
		/// <summary>
		/// Any tag other than 1 or 2 read into this class is kept here and written back, so extra
		/// data is not lost on a read-write pass.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
