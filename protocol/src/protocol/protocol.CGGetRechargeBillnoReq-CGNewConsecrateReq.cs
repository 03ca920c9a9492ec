/*
 * Define request messages for protobuf-net, which reads the ProtoContract and ProtoMember
 * attributes to map every property to a numbered field, so tag numbers rather than property names
 * decide the bytes. Each scalar property wraps a private field whose initializer equals its
 * DefaultValue attribute; with IsRequired false, a value equal to that default is skipped on
 * write, and the initializer simply stays in place on read. The classes share no state. Every
 * instance owns one extension buffer, reached through IExtensible, which keeps fields the contract
 * lacks. A caller constructs an instance, sets properties, then hands it to the serializer.
 */
namespace protocol {
	// Requests CGGetRechargeBillnoReq to CGNewConsecrateReq, as the serializer writes and reads them.

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetRechargeBillnoReq")]
	public partial class CGGetRechargeBillnoReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Carries a single varint field: pay_id 0 equals the default, is skipped, and the whole
		/// message encodes to zero bytes, while pay_id 150 encodes as the key byte 0x08 followed by
		/// 0x96 0x01.
		/// </summary>
		public CGGetRechargeBillnoReq() {}
		/// <summary>
		/// Keep this initializer equal to the DefaultValue below, because the writer drops values
		/// matching the attribute and the reader never touches the field for an absent tag; with an
		/// initializer of 5 and a default of 0, a pay_id set to 0 would arrive as 5.
		/// </summary>
		private uint _pay_id = default(uint);
		/// <summary>
		/// TwosComplement on a uint writes a plain base-128 varint, one byte up to 127 and five
		/// bytes for the largest values; changing tag 1 breaks exchange with any peer built with
		/// the current number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pay_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pay_id { get { return _pay_id; } set { _pay_id = value; } }
		/// <summary>
		/// Stays null until the serializer or a caller asks for it with createIfMissing set; it
		/// then holds the raw bytes of any field tag this contract lacks, so such fields survive a
		/// decode followed by a re-encode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IExtensible
		/// reference; the ref argument lets Extensible create the buffer and store it in this
		/// instance's field on first demand, and with createIfMissing false it returns the current
		/// value, which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetRechargeOptionListReq")]
	public partial class CGGetRechargeOptionListReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Has no fields of its own, so an instance encodes to an empty byte sequence unless its
		/// extension buffer holds unknown fields; the bytes alone cannot tell it apart from the
		/// other field-less requests here.
		/// </summary>
		public CGGetRechargeOptionListReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetRechargeResultReq")]
	public partial class CGGetRechargeResultReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// billno is a length-delimited UTF-8 string under key byte 0x0A; for example "abc" becomes
		/// 0x0A 0x03 followed by the three character bytes.
		/// </summary>
		public CGGetRechargeResultReq() {}
		/// <summary>
		/// Matches its DefaultValue, so a string equal to this initial value is not sent, and the
		/// reader leaves the initializer in place when tag 1 is absent.
		/// </summary>
		private string _billno = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"billno", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string billno { get { return _billno; } set { _billno = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetRoleBaseInfoReq")]
	public partial class CGGetRoleBaseInfoReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Same layout as CGGetRoleInfoReq, a single uint role_id at tag 1, so bytes written from
		/// one decode as the other with the same value; only the type the caller picks tells them
		/// apart.
		/// </summary>
		public CGGetRoleBaseInfoReq() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetRoleInfoReq")]
	public partial class CGGetRoleInfoReq : global::ProtoBuf.IExtensible {
		public CGGetRoleInfoReq() {}
		private uint _role_id = default(uint);
		/// <summary>
		/// A reader cannot distinguish a role_id explicitly set to 0 from one never set, since both
		/// produce no bytes and both leave 0 after decoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetRoleListReq")]
	public partial class CGGetRoleListReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Field-less like CGGetRechargeOptionListReq; fields a sender places under tags this class
		/// lacks land in the extension buffer instead of being dropped.
		/// </summary>
		public CGGetRoleListReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetSaleListReq")]
	public partial class CGGetSaleListReq : global::ProtoBuf.IExtensible {
		public CGGetSaleListReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetSlaverReq")]
	public partial class CGGetSlaverReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Two varint fields are written in tag order, index then role_id; with index 2 and role_id
		/// 7 the output is 0x08 0x02 0x10 0x07, and with index 0 only the last two bytes appear.
		/// </summary>
		public CGGetSlaverReq() {}
		private uint _index = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint index { get { return _index; } set { _index = value; } }
		/// <summary>
		/// Tag 2 gives the key byte 0x10; the reader matches fields by tag, so input with role_id
		/// placed before index still decodes to the same values.
		/// </summary>
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetStoreConfigReq")]
	public partial class CGGetStoreConfigReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Carries nothing but the extension hook; calling GetExtensionObject with createIfMissing
		/// false on a fresh instance returns null, so code reading extensions has to handle that.
		/// </summary>
		public CGGetStoreConfigReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetSwordArenaChallengeListReq")]
	public partial class CGGetSwordArenaChallengeListReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// A property added under a tag not yet assigned here stays compatible with bytes that lack
		/// it, since an absent tag leaves the initializer in place.
		/// </summary>
		public CGGetSwordArenaChallengeListReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetSwordArenaIntegralReq")]
	public partial class CGGetSwordArenaIntegralReq : global::ProtoBuf.IExtensible {
		public CGGetSwordArenaIntegralReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetTimingRewardReq")]
	public partial class CGGetTimingRewardReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// type at tag 1 is the only field, and the setter accepts any uint with no range check or
		/// enum constraint.
		/// </summary>
		public CGGetTimingRewardReq() {}
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetTimingSaleListReq")]
	public partial class CGGetTimingSaleListReq : global::ProtoBuf.IExtensible {
		public CGGetTimingSaleListReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetWorldBossRoleInfoReq")]
	public partial class CGGetWorldBossRoleInfoReq : global::ProtoBuf.IExtensible {
		public CGGetWorldBossRoleInfoReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGmCommandReq")]
	public partial class CGGmCommandReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// command travels as one length-delimited string at tag 1; its length prefix is itself a
		/// varint, so a 200-character ASCII command costs one key byte, two length bytes and 200
		/// data bytes.
		/// </summary>
		public CGGmCommandReq() {}
		private string _command = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string command { get { return _command; } set { _command = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGotoWrestSlotReq")]
	public partial class CGGotoWrestSlotReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// id is tag 1 and type is tag 2 here, the reverse of CGLeaveWrestSlotReq, so decoding
		/// these bytes as that type would swap the two values.
		/// </summary>
		public CGGotoWrestSlotReq() {}
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// Both fields default to 0, so a request with id 0 and type 0 encodes to nothing and
		/// decodes back with the same zeros.
		/// </summary>
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGInstallEquipReq")]
	public partial class CGInstallEquipReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Mixes a varint warrior at tag 1 with an embedded PBUniqueId message at tag 2; the nested
		/// object is written as key byte 0x12, a varint length, then its own encoded fields.
		/// </summary>
		public CGInstallEquipReq() {}
		private uint _warrior = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint warrior { get { return _warrior; } set { _warrior = value; } }
		/// <summary>
		/// Null by default and matched by DefaultValue(null), so leaving id unset writes no tag 2
		/// at all and a decoded request then has id null; consumers need to check before
		/// dereferencing it.
		/// </summary>
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGInstallFormBookReq")]
	public partial class CGInstallFormBookReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Only the nested id at tag 1 with key byte 0x0A: id null encodes to zero bytes, while an
		/// id whose own fields are all default still emits 0x0A 0x00, so null and an empty id
		/// decode differently.
		/// </summary>
		public CGInstallFormBookReq() {}
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGInstallSkillReq")]
	public partial class CGInstallSkillReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Three fields in tag order warrior, pos, id: the two varints come first, then the
		/// embedded id under key 0x1A; any of them may be absent, and the decoded property then
		/// keeps its initializer.
		/// </summary>
		public CGInstallSkillReq() {}
		private uint _warrior = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint warrior { get { return _warrior; } set { _warrior = value; } }
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos { get { return _pos; } set { _pos = value; } }
		private data.PBUniqueId _id = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public data.PBUniqueId id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGInstanceAdventureReq")]
	public partial class CGInstanceAdventureReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Single uint id at tag 1; values up to 127 fit in one data byte after the key 0x08, and
		/// 128 to 16383 need two.
		/// </summary>
		public CGInstanceAdventureReq() {}
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGInstanceMonsterMopUpReq")]
	public partial class CGInstanceMonsterMopUpReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Same tags and types as CGInstanceMonsterReq, instance_type at 1 and id at 2, so the two
		/// are byte-for-byte interchangeable and only the chosen class decides what the bytes
		/// become.
		/// </summary>
		public CGInstanceMonsterMopUpReq() {}
		private uint _instance_type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint instance_type { get { return _instance_type; } set { _instance_type = value; } }
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGInstanceMonsterReq")]
	public partial class CGInstanceMonsterReq : global::ProtoBuf.IExtensible {
		public CGInstanceMonsterReq() {}
		private uint _instance_type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint instance_type { get { return _instance_type; } set { _instance_type = value; } }
		/// <summary>
		/// With instance_type 1 and id 300 the output is 0x08 0x01 0x10 0xAC 0x02, because 300
		/// splits into the low seven bits 44 with the continuation bit set, then 2.
		/// </summary>
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLeaveWrestSlotReq")]
	public partial class CGLeaveWrestSlotReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// type sits at tag 1 and id at tag 2, opposite to CGGotoWrestSlotReq; renumbering either
		/// class to match the other would make peers built with the current numbers read swapped
		/// values.
		/// </summary>
		public CGLeaveWrestSlotReq() {}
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

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLevelSaleBuyReq")]
	public partial class CGLevelSaleBuyReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// level is a uint, so negative numbers cannot be expressed and a cast from int wraps: -1
		/// becomes 4294967295 and takes five varint bytes.
		/// </summary>
		public CGLevelSaleBuyReq() {}
		private uint _level = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level { get { return _level; } set { _level = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLianHuaReq")]
	public partial class CGLianHuaReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Carries two repeated fields and no scalars: ids holds PBUniqueIdPair messages at tag 1
		/// and item_ids holds PBUIntPair messages at tag 2, and each element is written as its own
		/// key plus length-prefixed body, in list order.
		/// </summary>
		public CGLianHuaReq() {}
		/// <summary>
		/// Readonly behind a getter-only property, so callers fill it with Add; protobuf-net
		/// appends decoded elements to the list that already exists, so merging into a non-empty
		/// instance adds to its contents instead of replacing them.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBUniqueIdPair> _ids = new System.Collections.Generic.List<data.PBUniqueIdPair>();
		/// <summary>
		/// No IsRequired or DefaultValue applies to a list; an empty list writes no bytes and
		/// decodes back as an empty list, never null, because the readonly field is created with
		/// the instance.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUniqueIdPair> ids { get { return _ids; } }
		/// <summary>
		/// Elements are not deduplicated: two equal pairs added here are both sent, and both come
		/// back after decoding.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBUIntPair> _item_ids = new System.Collections.Generic.List<data.PBUIntPair>();
		[global::ProtoBuf.ProtoMember(2, Name=@"item_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUIntPair> item_ids { get { return _item_ids; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLimitTimeCostInfoReq")]
	public partial class CGLimitTimeCostInfoReq : global::ProtoBuf.IExtensible {
		public CGLimitTimeCostInfoReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLoadOfflineMessageReq")]
	public partial class CGLoadOfflineMessageReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Two uint fields, timestamp at tag 1 and seq at tag 2; a uint timestamp tops out at
		/// 4294967295, and values at or above 2^28 need the full five varint bytes.
		/// </summary>
		public CGLoadOfflineMessageReq() {}
		private uint _timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint timestamp { get { return _timestamp; } set { _timestamp = value; } }
		/// <summary>
		/// seq is encoded independently of timestamp; either may be 0, and is then omitted, while
		/// the other is still sent.
		/// </summary>
		private uint _seq = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint seq { get { return _seq; } set { _seq = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLoadRoleDataReq")]
	public partial class CGLoadRoleDataReq : global::ProtoBuf.IExtensible {
		public CGLoadRoleDataReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLockEnemyReq")]
	public partial class CGLockEnemyReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// role_id alone at tag 1, the same shape as CGGetRoleBaseInfoReq and CGGetRoleInfoReq.
		/// </summary>
		public CGLockEnemyReq() {}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id { get { return _role_id; } set { _role_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLoginRaffleInfoReq")]
	public partial class CGLoginRaffleInfoReq : global::ProtoBuf.IExtensible {
		public CGLoginRaffleInfoReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLoginReq")]
	public partial class CGLoginReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Tag 1 carries info and tags 10 to 15 carry six more strings, with 2 to 9 not assigned in
		/// this class; all tags stay at or below 15, so each key is one byte, for example tag 15
		/// with wire type 2 gives (15 &lt;&lt; 3) | 2 = 122.
		/// </summary>
		public CGLoginReq() {}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info { get { return _info; } set { _info = value; } }
		/// <summary>
		/// mac through tc use the same tags 10 to 15 as the matching properties of CGReloginReq, so
		/// both requests put these six strings at identical numbers.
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
		/// <summary>
		/// tc at tag 15 holds the last one-byte key; a field at tag 16 or above would need a
		/// two-byte key.
		/// </summary>
		private string _tc = "";
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"tc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tc { get { return _tc; } set { _tc = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGMapFightStarGiftReq")]
	public partial class CGMapFightStarGiftReq : global::ProtoBuf.IExtensible {
		public CGMapFightStarGiftReq() {}
		private uint _gift_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gift_id { get { return _gift_id; } set { _gift_id = value; } }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGNewConsecrateInfoReq")]
	public partial class CGNewConsecrateInfoReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Both NewConsecrate requests are field-less and encode identically, so the serializer has
		/// to be given the class explicitly; the bytes alone will not select one.
		/// </summary>
		public CGNewConsecrateInfoReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGNewConsecrateReq")]
	public partial class CGNewConsecrateReq : global::ProtoBuf.IExtensible {
		public CGNewConsecrateReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
