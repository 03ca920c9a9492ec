/*
 * Defines request messages that protobuf-net turns into protocol buffer bytes and back, one class
 * per request. Each class pairs private backing fields with public properties whose ProtoMember
 * attributes give the wire tag and encoding. The serializer reaches the values through those
 * properties, so only tag numbers and data formats decide the bytes; property names do not. Fields
 * left at their declared default are skipped on write, and on read they keep the value from the
 * field initializer. Each class also keeps an extension object that stores fields it does not
 * recognise, so data from a newer schema survives a read followed by a write.
 */
namespace protocol {
	// Requests CGExchangeReq to CGGetRankListReq, as the serializer writes and reads them.

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGExchangeReq")]
	public partial class CGExchangeReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// protobuf-net uses this public parameterless constructor to create an instance before
		/// filling it from the stream. Field initializers run first, so any tag missing from the
		/// input keeps its default.
		/// </summary>
		public CGExchangeReq() {}
		/// <summary>
		/// Backing field for tag 1. It starts at zero, which is also the declared default, so the
		/// receiver cannot tell an unset id from an id of 0.
		/// </summary>
		private uint _id = default(uint);
		/// <summary>
		/// With TwosComplement on a uint, the value is written as a plain base-128 varint. For
		/// example, id = 300 produces the key byte 0x08 (tag 1 shifted left three bits, wire type
		/// 0), then 0xAC 0x02. Changing the tag number breaks compatibility with the other side;
		/// renaming the property does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// Holds unknown fields met during deserialization. It stays null until protobuf-net asks
		/// for it with createIfMissing set, so a message with no unknown data allocates nothing
		/// extra.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface implementation, so ordinary callers do not see it.
		/// Extensible.GetExtensionObject creates the store on demand when createIfMissing is true;
		/// otherwise it returns whatever is already there, which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGExpertAdviceGiftReq")]
	public partial class CGExpertAdviceGiftReq : global::ProtoBuf.IExtensible {
		public CGExpertAdviceGiftReq() {}
		/// <summary>
		/// Same varint encoding as the id of the previous class. A zero id is left out of the
		/// output.
		/// </summary>
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// choose_type uses tag 2. protobuf-net writes members in ascending tag order, so it
		/// follows id on the wire, whatever order the declarations appear in.
		/// </summary>
		private uint _choose_type = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"choose_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint choose_type { get { return _choose_type; } set { _choose_type = value; } }
		/// <summary>
		/// Each instance has its own store. Copying a message's properties into a new instance does
		/// not carry its unknown fields across.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGFastBuyReq")]
	public partial class CGFastBuyReq : global::ProtoBuf.IExtensible {
		public CGFastBuyReq() {}
		/// <summary>
		/// Zero is the default and is not written, so a fast_buy_type of 0 cannot be told apart
		/// from a missing field.
		/// </summary>
		private uint _fast_buy_type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fast_buy_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fast_buy_type { get { return _fast_buy_type; } set { _fast_buy_type = value; } }
		/// <summary>
		/// The initializer creates the list once, the field is readonly and the property has no
		/// setter. protobuf-net therefore fills the list by adding items to this same instance, and
		/// deserializing into an object that already holds items appends to them rather than
		/// replacing them.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _param = new System.Collections.Generic.List<uint>();
		/// <summary>
		/// IsPacked is not set, so each element is written as its own tag-2 varint: param {1, 2}
		/// becomes 0x10 0x01 0x10 0x02. An empty list writes nothing, and no DefaultValue applies
		/// to a repeated field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> param { get { return _param; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGFastUpgradeEquipReq")]
	public partial class CGFastUpgradeEquipReq : global::ProtoBuf.IExtensible {
		public CGFastUpgradeEquipReq() {}
		/// <summary>
		/// The reference defaults to null. A null id is not written at all, so on read an absent
		/// tag 1 leaves the property null rather than holding an empty PBUniqueId.
		/// </summary>
		private data.PBUniqueId _id = null;
		/// <summary>
		/// DataFormat.Default on a message-typed member writes it as a length-delimited nested
		/// message under key 0x0A (tag 1, wire type 2). protobuf-net needs PBUniqueId to be
		/// serializable as a contract type for this to work.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGFightInterveneReq")]
	public partial class CGFightInterveneReq : global::ProtoBuf.IExtensible {
		public CGFightInterveneReq() {}
		/// <summary>
		/// Holds 0 to 4294967295 only. The largest value takes five varint bytes, and 0 takes none
		/// because it is skipped.
		/// </summary>
		private uint _des_value = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"des_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint des_value { get { return _des_value; } set { _des_value = value; } }
		/// <summary>
		/// A uint, not a bool. Like every other default, 0 is skipped on write, so only non-zero
		/// values reach the wire.
		/// </summary>
		private uint _camp1_win = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"camp1_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint camp1_win { get { return _camp1_win; } set { _camp1_win = value; } }
		/// <summary>
		/// Same lazily created extension store as in the other classes. It is separate from
		/// des_value and camp1_win and never affects their encoding.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGFlogReq")]
	public partial class CGFlogReq : global::ProtoBuf.IExtensible {
		public CGFlogReq() {}
		/// <summary>
		/// index is tag 1 and defaults to 0. A request for index 0 goes out as an empty message
		/// body and is read back as 0.
		/// </summary>
		private uint _index = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint index { get { return _index; } set { _index = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGFragmentComposeReq")]
	public partial class CGFragmentComposeReq : global::ProtoBuf.IExtensible {
		public CGFragmentComposeReq() {}
		private uint _type = default(uint);
		/// <summary>
		/// type and equality_id are independent tags 1 and 2. Setting only equality_id = 5 yields
		/// the two bytes 0x10 0x05, with nothing written for type.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private uint _equality_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equality_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint equality_id { get { return _equality_id; } set { _equality_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGFreeInnSummonReq")]
	public partial class CGFreeInnSummonReq : global::ProtoBuf.IExtensible {
		public CGFreeInnSummonReq() {}
		/// <summary>
		/// Single varint at tag 1. A non-zero id such as 1 encodes as 0x08 0x01, and 0 writes
		/// nothing.
		/// </summary>
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGainstReq")]
	public partial class CGGainstReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// This class has no data members. Unless unknown fields were kept from an earlier read, an
		/// instance serializes to zero bytes.
		/// </summary>
		public CGGainstReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGambleRaffleGoReq")]
	public partial class CGGambleRaffleGoReq : global::ProtoBuf.IExtensible {
		public CGGambleRaffleGoReq() {}
		/// <summary>
		/// show_pos is a varint at tag 1 that is omitted when 0. Values up to 127 need one byte
		/// after the key; 128 needs two (0x80 0x01).
		/// </summary>
		private uint _show_pos = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"show_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint show_pos { get { return _show_pos; } set { _show_pos = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGambleRaffleRefreshReq")]
	public partial class CGGambleRaffleRefreshReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// No data members, as in CGGainstReq. Its serialized form is empty apart from any stored
		/// unknown fields.
		/// </summary>
		public CGGambleRaffleRefreshReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGambleRaffleReq")]
	public partial class CGGambleRaffleReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Also carries no fields, so every instance serializes the same way unless extension data
		/// is present.
		/// </summary>
		public CGGambleRaffleReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGemInEquipSyntheticReq")]
	public partial class CGGemInEquipSyntheticReq : global::ProtoBuf.IExtensible {
		public CGGemInEquipSyntheticReq() {}
		/// <summary>
		/// A message-typed id at tag 1 and a varint index at tag 2 are written and read separately.
		/// An index can therefore arrive while id is still null.
		/// </summary>
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private uint _index = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint index { get { return _index; } set { _index = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGemInlayReq")]
	public partial class CGGemInlayReq : global::ProtoBuf.IExtensible {
		public CGGemInlayReq() {}
		/// <summary>
		/// The PBUniqueId at tag 1 follows the same null-means-absent rule as in
		/// CGFastUpgradeEquipReq.
		/// </summary>
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// gem_id at tag 2 and index at tag 3 both default to 0 and are omitted when 0. A 0 for
		/// either reads back as 0 without ever having been sent.
		/// </summary>
		private uint _gem_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gem_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gem_id { get { return _gem_id; } set { _gem_id = value; } }
		private uint _index = default(uint);
		/// <summary>
		/// Tag 3 gives key byte 0x18, so index = 4 is written as 0x18 0x04 after any bytes for tags
		/// 1 and 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint index { get { return _index; } set { _index = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGemSyntheticReq")]
	public partial class CGGemSyntheticReq : global::ProtoBuf.IExtensible {
		public CGGemSyntheticReq() {}
		/// <summary>
		/// item_id is a single varint at tag 1. The empty message and an item_id of 0 produce
		/// identical bytes.
		/// </summary>
		private uint _item_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint item_id { get { return _item_id; } set { _item_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGemUnInlayReq")]
	public partial class CGGemUnInlayReq : global::ProtoBuf.IExtensible {
		public CGGemUnInlayReq() {}
		/// <summary>
		/// Same id-plus-index layout as CGGemInEquipSyntheticReq, with tags 1 and 2. Keeping those
		/// tag numbers is what keeps the two sides compatible.
		/// </summary>
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private uint _index = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint index { get { return _index; } set { _index = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetActivityInfoReq")]
	public partial class CGGetActivityInfoReq : global::ProtoBuf.IExtensible {
		public CGGetActivityInfoReq() {}
		/// <summary>
		/// type is a varint at tag 1 that is skipped when 0.
		/// </summary>
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		/// <summary>
		/// String fields start as the empty string rather than null, so a freshly built or freshly
		/// read instance exposes "" until something else is assigned. The empty string matches the
		/// DefaultValue and is not written.
		/// </summary>
		private string _title = "";
		/// <summary>
		/// Strings are written as length-delimited UTF-8 under key 0x12 (tag 2, wire type 2). A
		/// three-character ASCII title is written as 0x12 0x03 followed by its three bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title { get { return _title; } set { _title = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetAppStoreBillStatusReq")]
	public partial class CGGetAppStoreBillStatusReq : global::ProtoBuf.IExtensible {
		public CGGetAppStoreBillStatusReq() {}
		/// <summary>
		/// billno and receipt both default to empty and are omitted when empty.
		/// </summary>
		private string _billno = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"billno", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string billno { get { return _billno; } set { _billno = value; } }
		private string _receipt = "";
		/// <summary>
		/// A receipt longer than 127 bytes needs a multi-byte length prefix. For example, 200 bytes
		/// gives the prefix 0xC8 0x01 after the key 0x12.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string receipt { get { return _receipt; } set { _receipt = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetBloodFightRankReq")]
	public partial class CGGetBloodFightRankReq : global::ProtoBuf.IExtensible {
		public CGGetBloodFightRankReq() {}
		/// <summary>
		/// type at tag 1 as a varint. 0 is omitted, so the receiver sees 0 either way.
		/// </summary>
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetCdKeyGiftReq")]
	public partial class CGGetCdKeyGiftReq : global::ProtoBuf.IExtensible {
		public CGGetCdKeyGiftReq() {}
		/// <summary>
		/// cd_key is a string at tag 1 and cd_type a varint at tag 2. The tag numbers, not the
		/// order of the declarations, determine the bytes.
		/// </summary>
		private string _cd_key = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cd_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string cd_key { get { return _cd_key; } set { _cd_key = value; } }
		private uint _cd_type = default(uint);
		/// <summary>
		/// cd_type = 3 appends 0x10 0x03; cd_type = 0 appends nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cd_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cd_type { get { return _cd_type; } set { _cd_type = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetChangyouBillStatusReq")]
	public partial class CGGetChangyouBillStatusReq : global::ProtoBuf.IExtensible {
		public CGGetChangyouBillStatusReq() {}
		/// <summary>
		/// Three string tags, 1 to 3, each skipped when empty. An instance with none of them set
		/// serializes to zero bytes.
		/// </summary>
		private string _billno = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"billno", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string billno { get { return _billno; } set { _billno = value; } }
		/// <summary>
		/// The property named data is tag 2. It is read and written independently of billno and
		/// order_id, so any combination of the three may be present.
		/// </summary>
		private string _data = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data { get { return _data; } set { _data = value; } }
		private string _order_id = "";
		/// <summary>
		/// order_id at tag 3 uses key 0x1A (3 shifted left three bits, plus wire type 2), followed
		/// by the UTF-8 length and bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string order_id { get { return _order_id; } set { _order_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetDailySaleListReq")]
	public partial class CGGetDailySaleListReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// No fields; its serialized form is empty, as for the other field-less requests here.
		/// </summary>
		public CGGetDailySaleListReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetDateGiftInfoReq")]
	public partial class CGGetDateGiftInfoReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// No fields. Only kept unknown fields could make its serialized form non-empty.
		/// </summary>
		public CGGetDateGiftInfoReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetGFanBillStatusReq")]
	public partial class CGGetGFanBillStatusReq : global::ProtoBuf.IExtensible {
		public CGGetGFanBillStatusReq() {}
		/// <summary>
		/// Single string at tag 1 under key 0x0A, omitted when empty.
		/// </summary>
		private string _billno = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"billno", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string billno { get { return _billno; } set { _billno = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetGiftReq")]
	public partial class CGGetGiftReq : global::ProtoBuf.IExtensible {
		public CGGetGiftReq() {}
		/// <summary>
		/// Varint id at tag 1, where 0 is not written. The largest uint fits in five bytes after
		/// the key.
		/// </summary>
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetGmMakingUpGiftReq")]
	public partial class CGGetGmMakingUpGiftReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Empty contract; serializes to nothing beyond stored extension data.
		/// </summary>
		public CGGetGmMakingUpGiftReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetInviteReq")]
	public partial class CGGetInviteReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Empty contract with the same behaviour as the other field-less requests.
		/// </summary>
		public CGGetInviteReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetInviteRewardReq")]
	public partial class CGGetInviteRewardReq : global::ProtoBuf.IExtensible {
		public CGGetInviteRewardReq() {}
		/// <summary>
		/// templ_id at tag 1 and type at tag 2, both varints skipped when 0. templ_id = 10 with
		/// type = 1 gives 0x08 0x0A 0x10 0x01.
		/// </summary>
		private uint _templ_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templ_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint templ_id { get { return _templ_id; } set { _templ_id = value; } }
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetLevelSaleListReq")]
	public partial class CGGetLevelSaleListReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// No fields, so every instance without extension data serializes to zero bytes.
		/// </summary>
		public CGGetLevelSaleListReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetLoginRaffleLootReq")]
	public partial class CGGetLoginRaffleLootReq : global::ProtoBuf.IExtensible {
		public CGGetLoginRaffleLootReq() {}
		/// <summary>
		/// pos is a varint at tag 1. Position 0 is indistinguishable from an unset pos on the wire.
		/// </summary>
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetMailGiftReq")]
	public partial class CGGetMailGiftReq : global::ProtoBuf.IExtensible {
		public CGGetMailGiftReq() {}
		/// <summary>
		/// id at tag 1 follows the same skip-on-zero rule as the other uint fields.
		/// </summary>
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetMapRolesCoordinateReq")]
	public partial class CGGetMapRolesCoordinateReq : global::ProtoBuf.IExtensible {
		public CGGetMapRolesCoordinateReq() {}
		/// <summary>
		/// map_id at tag 1. A map_id of 200 encodes as 0x08 0xC8 0x01, because values of 128 or
		/// more take a second varint byte.
		/// </summary>
		private uint _map_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint map_id { get { return _map_id; } set { _map_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetOtherBillStatusReq")]
	public partial class CGGetOtherBillStatusReq : global::ProtoBuf.IExtensible {
		public CGGetOtherBillStatusReq() {}
		/// <summary>
		/// Single billno string at tag 1 with an empty default, omitted when empty.
		/// </summary>
		private string _billno = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"billno", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string billno { get { return _billno; } set { _billno = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetRankListReq")]
	public partial class CGGetRankListReq : global::ProtoBuf.IExtensible {
		public CGGetRankListReq() {}
		/// <summary>
		/// type, offset and limit are tags 1 to 3, each a uint defaulting to 0 and skipped when 0.
		/// </summary>
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private uint _offset = default(uint);
		/// <summary>
		/// offset 0 is never sent. With type 2, offset 0 and limit 20, the output is 0x08 0x02 0x18
		/// 0x14, which carries tags 1 and 3 only.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint offset { get { return _offset; } set { _offset = value; } }
		private uint _limit = default(uint);
		/// <summary>
		/// A limit of 0 is likewise omitted, so the reader cannot distinguish a request for zero
		/// entries from one that left limit unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint limit { get { return _limit; } set { _limit = value; } }
		/// <summary>
		/// Unknown tags a newer sender adds to this request are kept here on read and written back
		/// out if the instance is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
