/*
 * Defines protobuf-net message contracts for school challenge counts, monthly sign-in days and
 * rewards, activity payloads, grow-gift and timed-reward progress, Zillinare role data, skills and
 * skill slots, and slave relationship counters. Each class only holds data. Scalar fields sit
 * behind get/set properties. Repeated fields are getter-only lists created with the object. A
 * ProtoMember tag ties each property to its wire field. Larger messages nest smaller ones:
 * PBSchoolChallengeInfo holds PBSingleSchoolChallengeInfo entries, PBSingleRoleZillinareInfos
 * holds PBSingleRoleZillinareInfo, and PBSkillSlots holds PBSkillSlot, which holds a PBSkill.
 * Every class keeps an extension object, so fields it does not declare survive a read followed by
 * a rewrite.
 */
namespace data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSchoolChallengeInfo")]
  public partial class PBSchoolChallengeInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs one reset timestamp with a list of per-school entries. protobuf-net builds the object
    /// through this parameterless constructor and then sets each property as its tag arrives, so
    /// every field keeps its declared default until a value is read for it.
    /// </summary>
    public PBSchoolChallengeInfo() {}
    private uint _next_reset_timestamp;
    /// <summary>
    /// Tag 1 is a plain varint, because TwosComplement on a uint means no zigzag step. With
    /// IsRequired false and a default of 0, a value of 0 is left off the wire and reads back as 0,
    /// so a zero value and an absent field look the same. For example, 300 is written as key 08
    /// followed by varint AC 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"next_reset_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint next_reset_timestamp
    {
      get { return _next_reset_timestamp; }
      set { _next_reset_timestamp = value; }
    }
    /// <summary>
    /// The list is readonly and created with the object, so it is never null and cannot be swapped
    /// for another list; callers fill it in place. When bytes are read into an instance that
    /// already holds items, the new entries are appended rather than replacing the old ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBSingleSchoolChallengeInfo> _info = new global::System.Collections.Generic.List<PBSingleSchoolChallengeInfo>();
    /// <summary>
    /// Each element is written as its own tag-2 length-delimited entry, in list order. An empty
    /// list writes nothing, which reads back the same as a message with no entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBSingleSchoolChallengeInfo> info
    {
      get { return _info; }
    }

    /// <summary>
    /// Stores wire fields that this contract does not declare, so a message that is read and then
    /// written again keeps them. The field stays null until protobuf-net asks for it with
    /// createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passes the field by ref so the library helper can create the extension and store it on first
    /// need. With createIfMissing false, the helper hands back whatever is already stored, which
    /// may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSignIn")]
  public partial class PBSignIn : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds a month value, a list of day numbers and a list of PBSignRewardInfo entries. It
    /// follows the same pattern as the class above and has no logic of its own.
    /// </summary>
    public PBSignIn() {}
    private uint _month;
    /// <summary>
    /// This class uses the full ProtoContractAttribute, ProtoMemberAttribute and
    /// DefaultValueAttribute spellings. C# lets the Attribute suffix be dropped, so these are the
    /// same attributes the class above uses, and the encoding rules are identical.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint month
    {
      get { return _month; }
      set { _month = value; }
    }
    /// <summary>
    /// No IsPacked option is set, so each day is written as its own tag-2 varint entry. For
    /// example, days {1, 15} become bytes 10 01 10 0F. Order and duplicates are kept exactly as
    /// stored, because nothing here sorts the list or removes duplicates.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _days = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> days
    {
      get { return _days; }
    }

    /// <summary>
    /// The entries are nested PBSignRewardInfo messages under tag 3, each length-delimited. The
    /// shared days name is only a name: this list and the days list at tag 2 are separate fields
    /// with separate tags.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBSignRewardInfo> _reward_info = new global::System.Collections.Generic.List<PBSignRewardInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"reward_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBSignRewardInfo> reward_info
    {
      get { return _reward_info; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSignRewardInfo")]
  public partial class PBSignRewardInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Describes one reward row with a day count, a loot id and a flag. Unlike PBSignIn.days, the
    /// days field here is a single number rather than a list.
    /// </summary>
    public PBSignRewardInfo() {}
    private uint _days;
    /// <summary>
    /// Tag 1 is a plain varint with a default of 0. A row whose days value is 0 writes no tag-1
    /// field at all.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint days
    {
      get { return _days; }
      set { _days = value; }
    }
    private uint _loot_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"loot_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint loot_id
    {
      get { return _loot_id; }
      set { _loot_id = value; }
    }
    private bool _rewarded;
    /// <summary>
    /// The bool is encoded as a varint at tag 3. A true value is written as key 18 followed by 01,
    /// while false equals the default and is omitted, so a missing field reads back as false.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"rewarded", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool rewarded
    {
      get { return _rewarded; }
      set { _rewarded = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSingleActivityInfo")]
  public partial class PBSingleActivityInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs an id with an opaque byte payload. This class never parses activity_data, so the
    /// layout of those bytes is not defined here.
    /// </summary>
    public PBSingleActivityInfo() {}
    private uint _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The array starts null. A null array is skipped when writing, and an absent field reads back
    /// as null, so callers must check for null before reading the bytes.
    /// </summary>
    private byte[] _activity_data = null;
    /// <summary>
    /// The bytes go out as one length-delimited field: key 12, a varint length, then the raw bytes.
    /// A 3-byte payload therefore takes 5 bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"activity_data", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public byte[] activity_data
    {
      get { return _activity_data; }
      set { _activity_data = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSingleGrowGiftProcess")]
  public partial class PBSingleGrowGiftProcess : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds two independent uints, type at tag 1 and last_template_id at tag 2. Each is omitted
    /// when it is 0, so a fresh instance encodes to zero bytes.
    /// </summary>
    public PBSingleGrowGiftProcess() {}
    private uint _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private uint _last_template_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"last_template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint last_template_id
    {
      get { return _last_template_id; }
      set { _last_template_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSingleRoleZillinareFightRoleCD")]
  public partial class PBSingleRoleZillinareFightRoleCD : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has the same shape as PBSingleRoleZillinareRoleBeatBack: role_id at tag 1 and timestamp at
    /// tag 2, both uint. Bytes written by either class therefore decode cleanly as the other, and
    /// only the type the reader asks for tells them apart.
    /// </summary>
    public PBSingleRoleZillinareFightRoleCD() {}
    private uint _role_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// The timestamp is a uint varint. Values of 2^28 and above need 5 bytes, while 0 is not
    /// written at all.
    /// </summary>
    private uint _timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSingleRoleZillinareInfo")]
  public partial class PBSingleRoleZillinareInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This is the largest message in the file. It holds scalar fields at tags 1 to 5 and 7, the
    /// spots list at tag 6, a nested hero at tag 8 and the role_cd list at tag 9. The wire uses the
    /// tag numbers, not the order of declaration, so treasure_change_loot keeps tag 7 even though
    /// it is declared after the tag-6 list.
    /// </summary>
    public PBSingleRoleZillinareInfo() {}
    private uint _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The pos field is an unchecked uint. Any value, including 0, is accepted, and 0 is not sent.
    /// </summary>
    private uint _pos;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private uint _refresh_timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"refresh_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint refresh_timestamp
    {
      get { return _refresh_timestamp; }
      set { _refresh_timestamp = value; }
    }
    private uint _status;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint status
    {
      get { return _status; }
      set { _status = value; }
    }
    private uint _change_loot;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"change_loot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint change_loot
    {
      get { return _change_loot; }
      set { _change_loot = value; }
    }
    /// <summary>
    /// Each PBSingleRoleZillinareSpot is written as a separate tag-6 entry, in list order. A reader
    /// gets the entries back in that same order and appended to any it already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBSingleRoleZillinareSpot> _spots = new global::System.Collections.Generic.List<PBSingleRoleZillinareSpot>();
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"spots", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBSingleRoleZillinareSpot> spots
    {
      get { return _spots; }
    }

    /// <summary>
    /// This field is separate from change_loot at tag 5. Nothing here links the two values.
    /// </summary>
    private uint _treasure_change_loot;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"treasure_change_loot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint treasure_change_loot
    {
      get { return _treasure_change_loot; }
      set { _treasure_change_loot = value; }
    }
    /// <summary>
    /// The nested message is null by default. A null hero is skipped on write, and when it is set
    /// it is embedded as a length-delimited tag-8 entry. Readers must null-check it, because an
    /// absent field leaves it null.
    /// </summary>
    private PBHero _hero = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PBHero hero
    {
      get { return _hero; }
      set { _hero = value; }
    }
    /// <summary>
    /// Holds the cooldown rows as PBSingleRoleZillinareFightRoleCD entries under tag 9. Nothing
    /// here stops two rows from sharing a role_id; duplicates are stored and sent as they are.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBSingleRoleZillinareFightRoleCD> _role_cd = new global::System.Collections.Generic.List<PBSingleRoleZillinareFightRoleCD>();
    [global::ProtoBuf.ProtoMemberAttribute(9, Name=@"role_cd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBSingleRoleZillinareFightRoleCD> role_cd
    {
      get { return _role_cd; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSingleRoleZillinareInfos")]
  public partial class PBSingleRoleZillinareInfos : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wraps a list of roll-time rows, a list of PBSingleRoleZillinareInfo and its own
    /// refresh_timestamp. This outer refresh_timestamp and the one inside each info entry are
    /// separate values, and nothing keeps them in step.
    /// </summary>
    public PBSingleRoleZillinareInfos() {}
    /// <summary>
    /// The list is named roll_times, and the uint inside each PBSingleRoleZillinareRollTimes
    /// element is also named roll_times. The two names sit at different levels: tag 1 here, tag 2
    /// inside each element.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBSingleRoleZillinareRollTimes> _roll_times = new global::System.Collections.Generic.List<PBSingleRoleZillinareRollTimes>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"roll_times", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBSingleRoleZillinareRollTimes> roll_times
    {
      get { return _roll_times; }
    }

    private readonly global::System.Collections.Generic.List<PBSingleRoleZillinareInfo> _infos = new global::System.Collections.Generic.List<PBSingleRoleZillinareInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBSingleRoleZillinareInfo> infos
    {
      get { return _infos; }
    }

    /// <summary>
    /// This timestamp is tag 3 of this message. Its tag number matches the one in
    /// PBSingleRoleZillinareInfo, but the two are fields of different messages.
    /// </summary>
    private uint _refresh_timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"refresh_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint refresh_timestamp
    {
      get { return _refresh_timestamp; }
      set { _refresh_timestamp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSingleRoleZillinareRoleBeatBack")]
  public partial class PBSingleRoleZillinareRoleBeatBack : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds role_id at tag 1 and timestamp at tag 2. This matches PBSingleRoleZillinareFightRoleCD
    /// byte for byte.
    /// </summary>
    public PBSingleRoleZillinareRoleBeatBack() {}
    private uint _role_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private uint _timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSingleRoleZillinareRoleBeatBackDB")]
  public partial class PBSingleRoleZillinareRoleBeatBackDB : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wraps a single repeated field of PBSingleRoleZillinareRoleBeatBack entries. An empty list
    /// encodes to zero bytes, which reads back as an empty list, never null.
    /// </summary>
    public PBSingleRoleZillinareRoleBeatBackDB() {}
    private readonly global::System.Collections.Generic.List<PBSingleRoleZillinareRoleBeatBack> _beat_back_info = new global::System.Collections.Generic.List<PBSingleRoleZillinareRoleBeatBack>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"beat_back_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBSingleRoleZillinareRoleBeatBack> beat_back_info
    {
      get { return _beat_back_info; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSingleRoleZillinareRollTimes")]
  public partial class PBSingleRoleZillinareRollTimes : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds two uints, equaliy_flag at tag 1 and roll_times at tag 2. The wire format uses only
    /// the tag numbers, so the spelling of the names does not affect the encoded bytes.
    /// </summary>
    public PBSingleRoleZillinareRollTimes() {}
    private uint _equaliy_flag;
    /// <summary>
    /// The flag is stored as a uint rather than a bool, so any number can be held and sent. A value
    /// of 0 is omitted like every other default here.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"equaliy_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint equaliy_flag
    {
      get { return _equaliy_flag; }
      set { _equaliy_flag = value; }
    }
    private uint _roll_times;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"roll_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint roll_times
    {
      get { return _roll_times; }
      set { _roll_times = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSingleRoleZillinareSpot")]
  public partial class PBSingleRoleZillinareSpot : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds a type and an id as uint varints at tags 1 and 2. This class does not say what each
    /// type value means.
    /// </summary>
    public PBSingleRoleZillinareSpot() {}
    private uint _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private uint _id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSingleSchoolChallengeInfo")]
  public partial class PBSingleSchoolChallengeInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds four uint counters for one school, keyed by the school value at tag 1. Nothing here
    /// checks that PBSchoolChallengeInfo.info holds one entry per school, so duplicate school
    /// values pass through as they are.
    /// </summary>
    public PBSingleSchoolChallengeInfo() {}
    private uint _school;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"school", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint school
    {
      get { return _school; }
      set { _school = value; }
    }
    private uint _challenge_times;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"challenge_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint challenge_times
    {
      get { return _challenge_times; }
      set { _challenge_times = value; }
    }
    private uint _additional_challenge_times;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"additional_challenge_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint additional_challenge_times
    {
      get { return _additional_challenge_times; }
      set { _additional_challenge_times = value; }
    }
    /// <summary>
    /// This counter is independent of additional_challenge_times at tag 3. Nothing here derives one
    /// from the other.
    /// </summary>
    private uint _additional_challenge_times_buy_times;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"additional_challenge_times_buy_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint additional_challenge_times_buy_times
    {
      get { return _additional_challenge_times_buy_times; }
      set { _additional_challenge_times_buy_times = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSingleTimingRewardInfo")]
  public partial class PBSingleTimingRewardInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs a type with last_reward_timestamp. Both are omitted when they are 0, so a row whose
    /// type is 0 and that has never been rewarded writes nothing.
    /// </summary>
    public PBSingleTimingRewardInfo() {}
    private uint _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private uint _last_reward_timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"last_reward_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint last_reward_timestamp
    {
      get { return _last_reward_timestamp; }
      set { _last_reward_timestamp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSkill")]
  public partial class PBSkill : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds a PBUniqueId at tag 1, followed by template_id, level, exp and social_status as uint
    /// varints at tags 2 to 5.
    /// </summary>
    public PBSkill() {}
    /// <summary>
    /// The id is a nested message that starts null. It is skipped on write while null, so readers
    /// must check it before use.
    /// </summary>
    private PBUniqueId _id = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PBUniqueId id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _template_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint template_id
    {
      get { return _template_id; }
      set { _template_id = value; }
    }
    private uint _level;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private uint _exp;
    /// <summary>
    /// The exp field is a plain uint. This class does not check it against level; any pair of
    /// values is stored and sent as given.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private uint _social_status;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"social_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint social_status
    {
      get { return _social_status; }
      set { _social_status = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSkillSlot")]
  public partial class PBSkillSlot : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds an is_gift bool at tag 1, a pos at tag 2 and a nested PBSkill at tag 3. A slot with a
    /// pos but a null skill is accepted and encodes without tag 3.
    /// </summary>
    public PBSkillSlot() {}
    private bool _is_gift;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"is_gift", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool is_gift
    {
      get { return _is_gift; }
      set { _is_gift = value; }
    }
    private uint _pos;
    /// <summary>
    /// A pos of 0 is not written and reads back as 0. A slot at position 0 therefore encodes only
    /// its other fields.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private PBSkill _skill = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PBSkill skill
    {
      get { return _skill; }
      set { _skill = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSkillSlots")]
  public partial class PBSkillSlots : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds the slot list at tag 1 and a separate size at tag 2. Nothing ties size to slots.Count;
    /// for example, a size of 6 with 4 slots is stored and sent exactly as given.
    /// </summary>
    public PBSkillSlots() {}

    /// <summary>
    /// Each PBSkillSlot becomes its own tag-1 entry. No check is made that the pos values are
    /// unique or in range of size.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBSkillSlot> _slots = new global::System.Collections.Generic.List<PBSkillSlot>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBSkillSlot> slots
    {
      get { return _slots; }
    }

    private uint _size;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint size
    {
      get { return _size; }
      set { _size = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBSlaveDataDB")]
  public partial class PBSlaveDataDB : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds a list of PBMySlaver entries at tag 1, followed by holder fields and counters at tags
    /// 2 to 10. The scalars follow the same rule as the rest of the file: a value equal to its
    /// default is omitted and reads back as that default.
    /// </summary>
    public PBSlaveDataDB() {}
    private readonly global::System.Collections.Generic.List<PBMySlaver> _slavers = new global::System.Collections.Generic.List<PBMySlaver>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"slavers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBMySlaver> slavers
    {
      get { return _slavers; }
    }

    private uint _slaveholder_roleid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"slaveholder_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint slaveholder_roleid
    {
      get { return _slaveholder_roleid; }
      set { _slaveholder_roleid = value; }
    }
    private uint _slaveholder_over_time;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"slaveholder_over_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint slaveholder_over_time
    {
      get { return _slaveholder_over_time; }
      set { _slaveholder_over_time = value; }
    }
    /// <summary>
    /// The string is written as UTF-8, length-delimited, at tag 4. A value equal to the declared
    /// default is skipped on write, and an absent field leaves the field at that default.
    /// </summary>
    private string _slaveholder_name = "";
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"slaveholder_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string slaveholder_name
    {
      get { return _slaveholder_name; }
      set { _slaveholder_name = value; }
    }
    /// <summary>
    /// This is one of several uint counters at tags 5 to 10. Each is a varint, so values up to 127
    /// take one byte after the key and larger ones take more. Nothing in this class resets or
    /// bounds them.
    /// </summary>
    private uint _today_gainst_num;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"today_gainst_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint today_gainst_num
    {
      get { return _today_gainst_num; }
      set { _today_gainst_num = value; }
    }
    private uint _next_gainst_time;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"next_gainst_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint next_gainst_time
    {
      get { return _next_gainst_time; }
      set { _next_gainst_time = value; }
    }
    private uint _become_slaver_num;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"become_slaver_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint become_slaver_num
    {
      get { return _become_slaver_num; }
      set { _become_slaver_num = value; }
    }
    private uint _become_slaveholder_num;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"become_slaveholder_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint become_slaveholder_num
    {
      get { return _become_slaveholder_num; }
      set { _become_slaveholder_num = value; }
    }
    private uint _today_get_slaver_num;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"today_get_slaver_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint today_get_slaver_num
    {
      get { return _today_get_slaver_num; }
      set { _today_get_slaver_num = value; }
    }
    /// <summary>
    /// Tag 10 is written as key 50 followed by the varint. For example, a value of 1000 becomes 50
    /// E8 07.
    /// </summary>
    private uint _today_get_slaver_money;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"today_get_slaver_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint today_get_slaver_money
    {
      get { return _today_get_slaver_money; }
      set { _today_get_slaver_money = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
