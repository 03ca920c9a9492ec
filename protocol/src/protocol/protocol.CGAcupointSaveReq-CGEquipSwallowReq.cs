/*
 * Protobuf message contracts that protobuf-net maps to and from wire bytes, one class per message,
 * each a plain bag of properties keyed by the number in its ProtoMember attribute. The classes do
 * not call one another and share no static state. Each instance owns only its field values and a
 * lazily created extension store that protobuf-net reaches through IExtensible. No call order is
 * needed: set properties and serialize, or deserialize and read them. The one exception is
 * repeated fields, which expose a fixed list that callers fill with Add and the reader appends
 * into.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace protocol
{
	/// <summary>
	/// CGAcupointSaveReq carries index under tag 1 and warrior_template_id under tag 2; nothing
	/// here checks either value, so any uint, including 0, goes out as given.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGAcupointSaveReq")]
	public class CGAcupointSaveReq : IExtensible
	{
		/// <summary>
		/// Backing fields start at 0, equal to the declared DefaultValue, so a fresh instance
		/// serializes to an empty payload until a nonzero value is assigned.
		/// </summary>
		private uint _index;
		/// <summary>
		/// TwosComplement on a uint means a plain varint: index = 300 becomes key byte 0x08 (field
		/// 1 shifted left three bits, wire type 0) then 0xAC 0x02. With IsRequired false and
		/// DefaultValue 0, protobuf-net skips the field when it is 0, so the receiver cannot tell
		/// an explicit 0 from an absent field.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint index
		{
			get { return _index; }
			set { _index = value; }
		}
		private uint _warrior_template_id;
		/// <summary>
		/// Tag 2 gives key byte 0x10. Only the number travels on the wire, so renaming the property
		/// is harmless but renumbering it breaks every peer that still reads tag 2.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"warrior_template_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint warrior_template_id
		{
			get { return _warrior_template_id; }
			set { _warrior_template_id = value; }
		}
		/// <summary>
		/// Holds fields read from the wire whose numbers this class does not declare, so they are
		/// written back when the same instance is serialized again; stays null until protobuf-net
		/// asks with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit implementation keeps this off the public members; Extensible.GetExtensionObject
		/// creates the store through the ref argument, so later calls on this instance see the same
		/// object.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGAddEnemyReq sends a single role_id under tag 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGAddEnemyReq")]
	public class CGAddEnemyReq : IExtensible
	{
		/// <summary>
		/// A uint needs at most five varint bytes: 4294967295 spans 32 bits, and each byte carries
		/// 7.
		/// </summary>
		private uint _role_id;
		[ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGAddInstanceMonsterKillCountReq pairs instance_type (tag 1) with id (tag 2); each is
	/// encoded on its own, so leaving instance_type at 0 sends only id and the receiver reads
	/// instance_type as 0.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGAddInstanceMonsterKillCountReq")]
	public class CGAddInstanceMonsterKillCountReq : IExtensible
	{
		private uint _instance_type;
		[ProtoMember(1, IsRequired = false, Name = @"instance_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint instance_type
		{
			get { return _instance_type; }
			set { _instance_type = value; }
		}
		private uint _id;
		[ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// The contract Name is not part of the encoded bytes, so this message and
	/// CGBloodFightChooseMonsterReq produce identical payloads for the same index; the message kind
	/// has to be known apart from the payload.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGBloodFightChooseBuffReq")]
	public class CGBloodFightChooseBuffReq : IExtensible
	{
		private uint _index;
		[ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint index
		{
			get { return _index; }
			set { _index = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Same shape as CGBloodFightChooseBuffReq: index under tag 1, omitted when 0.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGBloodFightChooseMonsterReq")]
	public class CGBloodFightChooseMonsterReq : IExtensible
	{
		private uint _index;
		[ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint index
		{
			get { return _index; }
			set { _index = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Declares no fields, so an instance serializes to zero bytes unless extension data was
	/// captured; what it means depends wholly on the type the receiver decodes it as.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGBloodFightChooseTreasureReq")]
	public class CGBloodFightChooseTreasureReq : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Field-less as well; any payload decodes into it, with unknown tags kept in the extension
	/// store.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGBloodFightInfoRefreshReq")]
	public class CGBloodFightInfoRefreshReq : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Empty contract; an empty byte sequence is a complete, valid encoding of it.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGBloodFightMopUpReq")]
	public class CGBloodFightMopUpReq : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Field-less contract, handled exactly like the other empty ones here.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGBloodFightResetReq")]
	public class CGBloodFightResetReq : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGBuyNpcShopReq carries type, index and num under tags 1 to 3. With type = 2, index = 5, num
	/// = 1, the bytes are 08 02 10 05 18 01, six in all; with num = 0 the last two bytes are
	/// dropped.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGBuyNpcShopReq")]
	public class CGBuyNpcShopReq : IExtensible
	{
		private uint _type;
		[ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private uint _index;
		[ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint index
		{
			get { return _index; }
			set { _index = value; }
		}
		private uint _num;
		[ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint num
		{
			get { return _num; }
			set { _num = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGBuyReq sends order_id (tag 1) and num (tag 2); a num of 0 is not transmitted.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGBuyReq")]
	public class CGBuyReq : IExtensible
	{
		private uint _order_id;
		[ProtoMember(1, IsRequired = false, Name = @"order_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint order_id
		{
			get { return _order_id; }
			set { _order_id = value; }
		}
		private uint _num;
		[ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint num
		{
			get { return _num; }
			set { _num = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGCancleWarriorDevelopReq carries one uint, warrior, under tag 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGCancleWarriorDevelopReq")]
	public class CGCancleWarriorDevelopReq : IExtensible
	{
		private uint _warrior;
		[ProtoMember(1, IsRequired = false, Name = @"warrior", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint warrior
		{
			get { return _warrior; }
			set { _warrior = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Same tags and types as CGAcupointSaveReq, so bytes made by either class decode into the
	/// other without error.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGChangeAcupointReq")]
	public class CGChangeAcupointReq : IExtensible
	{
		private uint _index;
		[ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint index
		{
			get { return _index; }
			set { _index = value; }
		}
		private uint _warrior_template_id;
		[ProtoMember(2, IsRequired = false, Name = @"warrior_template_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint warrior_template_id
		{
			get { return _warrior_template_id; }
			set { _warrior_template_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGChangeIconReq sends one string, icon_url, under tag 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGChangeIconReq")]
	public class CGChangeIconReq : IExtensible
	{
		/// <summary>
		/// String backing fields start as "" to match DefaultValue(""), so the getter returns ""
		/// rather than null before any assignment, and an unset string is not written.
		/// </summary>
		private string _icon_url = "";
		/// <summary>
		/// DataFormat.Default on a string means length-delimited UTF-8: "ab" becomes 0A 02 61 62.
		/// The length prefix counts UTF-8 bytes, not characters, so non-ASCII text makes it longer
		/// than the string's Length.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"icon_url", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string icon_url
		{
			get { return _icon_url; }
			set { _icon_url = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// No fields; only the message type carries meaning.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGChangeIconStatusReq")]
	public class CGChangeIconStatusReq : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGChangeMapReq sends map, x, y and map_param under tags 1 to 4. Coordinates are unsigned, so
	/// negative positions cannot be expressed, and a 0 coordinate is omitted yet still read back as
	/// 0.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGChangeMapReq")]
	public class CGChangeMapReq : IExtensible
	{
		private uint _map;
		[ProtoMember(1, IsRequired = false, Name = @"map", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint map
		{
			get { return _map; }
			set { _map = value; }
		}
		private uint _x;
		[ProtoMember(2, IsRequired = false, Name = @"x", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint x
		{
			get { return _x; }
			set { _x = value; }
		}
		private uint _y;
		[ProtoMember(3, IsRequired = false, Name = @"y", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint y
		{
			get { return _y; }
			set { _y = value; }
		}
		private uint _map_param;
		[ProtoMember(4, IsRequired = false, Name = @"map_param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint map_param
		{
			get { return _map_param; }
			set { _map_param = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGChangeNameReq sends name as a length-delimited string under tag 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGChangeNameReq")]
	public class CGChangeNameReq : IExtensible
	{
		private string _name = "";
		[ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGChangeSignatureReq has two strings and a uint; nothing in the class ties
	/// voice_signature_length to the contents or length of voice_signature, so callers must keep
	/// them consistent.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGChangeSignatureReq")]
	public class CGChangeSignatureReq : IExtensible
	{
		private string _text_signature = "";
		[ProtoMember(1, IsRequired = false, Name = @"text_signature", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string text_signature
		{
			get { return _text_signature; }
			set { _text_signature = value; }
		}
		private string _voice_signature = "";
		[ProtoMember(2, IsRequired = false, Name = @"voice_signature", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string voice_signature
		{
			get { return _voice_signature; }
			set { _voice_signature = value; }
		}
		private uint _voice_signature_length;
		[ProtoMember(3, IsRequired = false, Name = @"voice_signature_length", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint voice_signature_length
		{
			get { return _voice_signature_length; }
			set { _voice_signature_length = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Field-less request; its payload is empty.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGCheckCurrentGmMakingUpGiftReq")]
	public class CGCheckCurrentGmMakingUpGiftReq : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGChooseRoleReq mixes a varint role_id (tag 1, key 0x08) with a string device (tag 2, key
	/// 0x12).
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGChooseRoleReq")]
	public class CGChooseRoleReq : IExtensible
	{
		private uint _role_id;
		[ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private string _device = "";
		[ProtoMember(2, IsRequired = false, Name = @"device", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string device
		{
			get { return _device; }
			set { _device = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGClearInstanceAdventureCDReq sends one id under tag 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGClearInstanceAdventureCDReq")]
	public class CGClearInstanceAdventureCDReq : IExtensible
	{
		private uint _id;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Another empty contract.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGCollectReq")]
	public class CGCollectReq : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Tags jump from 3 to 10, leaving 4 to 9 unused; keep these numbers exactly, since peers match
	/// fields by number. All six tags are below 16, so each key fits in one byte.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGCreateRoleReq")]
	public class CGCreateRoleReq : IExtensible
	{
		private string _nick = "";
		[ProtoMember(1, IsRequired = false, Name = @"nick", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string nick
		{
			get { return _nick; }
			set { _nick = value; }
		}
		private uint _gender;
		[ProtoMember(2, IsRequired = false, Name = @"gender", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint gender
		{
			get { return _gender; }
			set { _gender = value; }
		}
		private uint _role;
		[ProtoMember(3, IsRequired = false, Name = @"role", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint role
		{
			get { return _role; }
			set { _role = value; }
		}
		private uint _platform_gender;
		[ProtoMember(10, IsRequired = false, Name = @"platform_gender", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint platform_gender
		{
			get { return _platform_gender; }
			set { _platform_gender = value; }
		}
		private string _province = "";
		[ProtoMember(11, IsRequired = false, Name = @"province", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string province
		{
			get { return _province; }
			set { _province = value; }
		}
		/// <summary>
		/// Empty by default and then omitted, so a receiver sees "" both when no inviter is set and
		/// when none is sent.
		/// </summary>
		private string _inviter_platform_id = "";
		[ProtoMember(12, IsRequired = false, Name = @"inviter_platform_id", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string inviter_platform_id
		{
			get { return _inviter_platform_id; }
			set { _inviter_platform_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGDailySaleBuyReq carries goods_id under tag 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGDailySaleBuyReq")]
	public class CGDailySaleBuyReq : IExtensible
	{
		private uint _goods_id;
		[ProtoMember(1, IsRequired = false, Name = @"goods_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint goods_id
		{
			get { return _goods_id; }
			set { _goods_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGDailyTargetRewardReq carries type under tag 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGDailyTargetRewardReq")]
	public class CGDailyTargetRewardReq : IExtensible
	{
		private uint _type;
		[ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGDeamonReq carries state under tag 1; a state of 0 puts no bytes on the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGDeamonReq")]
	public class CGDeamonReq : IExtensible
	{
		private uint _state;
		[ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint state
		{
			get { return _state; }
			set { _state = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Same layout as CGAddEnemyReq; the payloads cannot be told apart.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGDelEnemyReq")]
	public class CGDelEnemyReq : IExtensible
	{
		private uint _role_id;
		[ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGDelGameSettingReq carries one id under tag 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGDelGameSettingReq")]
	public class CGDelGameSettingReq : IExtensible
	{
		private uint _id;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// One role_id under tag 1, the same bytes as the other role_id requests.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGDespiseReq")]
	public class CGDespiseReq : IExtensible
	{
		private uint _role_id;
		[ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGDeviceTokenChangeReq sends device_token as a string under tag 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGDeviceTokenChangeReq")]
	public class CGDeviceTokenChangeReq : IExtensible
	{
		private string _device_token = "";
		[ProtoMember(1, IsRequired = false, Name = @"device_token", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string device_token
		{
			get { return _device_token; }
			set { _device_token = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGEnterInstanceReq carries type (tag 1) and id (tag 2).
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGEnterInstanceReq")]
	public class CGEnterInstanceReq : IExtensible
	{
		private uint _type;
		[ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private uint _id;
		[ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// CGEquipSwallowReq is the only contract here with a nested message and repeated fields.
	/// </summary>
	[Serializable, ProtoContract(Name = @"CGEquipSwallowReq")]
	public class CGEquipSwallowReq : IExtensible
	{
		/// <summary>
		/// Defaults to null, matching DefaultValue(null); protobuf-net writes nothing for a null
		/// member, so the receiver's id stays null.
		/// </summary>
		private data.PBUniqueId _id = null;
		/// <summary>
		/// A nested message is length-delimited under key 0x0A: its own encoded bytes come after a
		/// length prefix.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default)]
		public data.PBUniqueId id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// The list is created once and exposed without a setter, so callers fill it with Add.
		/// Deserializing appends into it, so merging into a reused instance keeps the items already
		/// there.
		/// </summary>
		private readonly List<data.PBUniqueId> _swallow_equips = new List<data.PBUniqueId>();
		/// <summary>
		/// Not packed and not required: an empty list writes nothing, and each element is its own
		/// length-delimited entry with key 0x12, in list order.
		/// </summary>
		[ProtoMember(2, Name = @"swallow_equips", DataFormat = DataFormat.Default)]
		public List<data.PBUniqueId> swallow_equips
		{
			get { return _swallow_equips; }
		}
		/// <summary>
		/// Follows the same append rule under tag 3 (key 0x1A); the element order in the list is
		/// the order written.
		/// </summary>
		private readonly List<data.PBUIntPair> _swallow_fragments = new List<data.PBUIntPair>();
		[ProtoMember(3, Name = @"swallow_fragments", DataFormat = DataFormat.Default)]
		public List<data.PBUIntPair> swallow_fragments
		{
			get { return _swallow_fragments; }
		}
		/// <summary>
		/// Extension store for unknown tags beyond 1 to 3, kept per instance like the others.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
