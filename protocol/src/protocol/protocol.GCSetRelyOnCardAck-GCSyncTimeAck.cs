/*
 * Defines protobuf-net contracts for a set of messages. Each is a plain class whose properties map
 * to numbered protobuf fields. A serializer such as ProtoBuf.Serializer reads the ProtoContract
 * and ProtoMember attributes to turn instances into bytes and back, and the classes hold no logic
 * beyond storing values. Scalar fields are varint-encoded and left off the wire when they equal
 * zero, and nested messages are left off when unset. Repeated fields are read-only list references
 * that deserialization fills in place. Every class implements IExtensible, so fields it does not
 * declare are kept in a per-instance extension object and written back out when the instance is
 * serialized again.
 */
using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace protocol {
  #region Messages

  /// <summary>
  /// Carries err_code and pos, both optional. A message with both at zero serializes to an empty
  /// payload, and reading empty bytes gives an instance with both at zero, so zero and absent
  /// cannot be told apart.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="GCSetRelyOnCardAck")]
  public class GCSetRelyOnCardAck : pb::IExtensible
  {
    /// <summary>
    /// Field 1 is written as key byte 0x08 (tag 1 shifted left three bits, wire type 0) followed by
    /// a varint. For example, 300 becomes 0xAC 0x02, three bytes in all, while values up to 127
    /// take two. The tag number, not the property name, identifies the field on the wire, so it
    /// must match on both ends.
    /// </summary>
    private uint _err_code;
    /// <summary>
    /// DefaultValue marks zero as the default, so a zero err_code is omitted when writing and a
    /// missing field reads back as zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }

    /// <summary>
    /// Tag 2 with key byte 0x10; pos = 5 goes out as 0x10 0x05.
    /// </summary>
    private uint _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    /// <summary>
    /// Starts out empty. pb::Extensible.GetExtensionObject creates it only when asked with
    /// createIfMissing true, which happens when reading meets a field number this class does not
    /// declare. It belongs to this instance, so copying properties into a new object leaves any
    /// unknown fields behind.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference. The
    /// field is passed by ref so the helper can store a newly created extension object back into
    /// it.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs err_code with two optional nested messages. Nested fields are length-delimited:
  /// consecrate goes out as key 0x12, a length varint, then the PBConsecrate bytes, and loot_reward
  /// uses key 0x1A. Either may be missing after reading, so code that uses them must check first.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSignInAck")]
  public class GCSignInAck : pb::IExtensible
  {
    private uint _err_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue(null) both describe an unset reference, which is not
    /// written. If incoming bytes carry tag 2 more than once, protobuf-net merges the occurrences
    /// into one object rather than keeping only the last.
    /// </summary>
    private data.PBConsecrate _consecrate = default(data.PBConsecrate);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"consecrate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBConsecrate consecrate
    {
      get { return _consecrate; }
      set { _consecrate = value; }
    }

    /// <summary>
    /// Same data.PBLootReward type used by several other messages here; only tag 3 tells this field
    /// apart on the wire.
    /// </summary>
    private data.PBLootReward _loot_reward = default(data.PBLootReward);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBLootReward loot_reward
    {
      get { return _loot_reward; }
      set { _loot_reward = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Uses the same tags 1 and 2 as GCSignInAck but has no tag 3. Bytes of a GCSignInAck read as
  /// this type therefore keep err_code and consecrate, and send loot_reward into the extension
  /// object.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSignInRefreshAck")]
  public class GCSignInRefreshAck : pb::IExtensible
  {
    private uint _err_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    private data.PBConsecrate _consecrate = default(data.PBConsecrate);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"consecrate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBConsecrate consecrate
    {
      get { return _consecrate; }
      set { _consecrate = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three fields at tags 1 to 3: a uint warrior, a nested skill and a uint pos.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSkillSlotsAddSkillNtf")]
  public class GCSkillSlotsAddSkillNtf : pb::IExtensible
  {
    private uint _warrior;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint warrior
    {
      get { return _warrior; }
      set { _warrior = value; }
    }

    /// <summary>
    /// This field has no initializer, unlike the other nested-message fields. An uninitialised
    /// field still starts at its type's default, which is what the default(...) initializers
    /// elsewhere spell out, so behaviour is the same: unset until assigned or read.
    /// </summary>
    private data.PBSkill _skill;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBSkill skill
    {
      get { return _skill; }
      set { _skill = value; }
    }

    /// <summary>
    /// Tag 3, key byte 0x18. A pos of 0 is omitted, so a receiver sees the same value whether zero
    /// was sent or nothing was.
    /// </summary>
    private uint _pos;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Identifies the removed entry by a nested data.PBUniqueId at tag 2 rather than by a number. A
  /// payload without tag 2 leaves id at its default.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSkillSlotsDelSkillNtf")]
  public class GCSkillSlotsDelSkillNtf : pb::IExtensible
  {
    private uint _warrior;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint warrior
    {
      get { return _warrior; }
      set { _warrior = value; }
    }
    /// <summary>
    /// Length-delimited under key 0x12, so the wire size is the PBUniqueId encoding plus two or
    /// more bytes of key and length.
    /// </summary>
    private data.PBUniqueId _id = default(data.PBUniqueId);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBUniqueId id
    {
      get { return _id; }
      set { _id = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps one nested data.PBSlaveDataDB at tag 1 (key 0x0A). An empty payload yields an instance
  /// whose data is unset.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSlaveDataNtf")]
  public class GCSlaveDataNtf : pb::IExtensible
  {
    /// <summary>
    /// The property is also named data, which inside this class would hide the data namespace. That
    /// is why the global:: prefix appears on the list types elsewhere; these field declarations,
    /// like the others, write data.PBSlaveDataDB.
    /// </summary>
    private data.PBSlaveDataDB _data = default(data.PBSlaveDataDB);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBSlaveDataDB data
    {
      get { return _data; }
      set { _data = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same single-field shape as GCSlaveDataNtf, but carrying a data.PBSlaveMsgDB at tag 1.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSlaveMsgNtf")]
  public class GCSlaveMsgNtf : pb::IExtensible
  {
    private data.PBSlaveMsgDB _msg = default(data.PBSlaveMsgDB);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBSlaveMsgDB msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares no fields. A fresh instance serializes to zero bytes, so the message conveys
  /// information only by being sent. Any fields that do arrive land in the extension object.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSlaveNewMsgNtf")]
  public class GCSlaveNewMsgNtf : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// err_code at tag 1 and warrior_id at tag 2, the same layout as GCStarUpgradeAck. Bytes of one
  /// therefore parse as the other without loss.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSoulRecuitAck")]
  public class GCSoulRecuitAck : pb::IExtensible
  {
    private uint _err_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }

    /// <summary>
    /// A uint ranges from 0 to 4,294,967,295. A zero warrior_id is omitted just as a zero err_code
    /// is.
    /// </summary>
    private uint _warrior_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"warrior_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint warrior_id
    {
      get { return _warrior_id; }
      set { _warrior_id = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Shares its layout with GCSoulRecuitAck. Only the contract name differs, and that name does not
  /// appear in the encoded bytes.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCStarUpgradeAck")]
  public class GCStarUpgradeAck : pb::IExtensible
  {
    private uint _err_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }

    private uint _warrior_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"warrior_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint warrior_id
    {
      get { return _warrior_id; }
      set { _warrior_id = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three optional fields: err_code, a nested fight_procedure at tag 2 and a nested loot_reward at
  /// tag 3. With err_code zero and both nested fields unset, the payload is empty.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSwordArenaChallengeAck")]
  public class GCSwordArenaChallengeAck : pb::IExtensible
  {
    private uint _err_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    /// <summary>
    /// Written under key 0x12 with a length prefix. For a large nested message the length varint
    /// grows by one byte for each further 7 bits of size, for example two bytes once it exceeds
    /// 127.
    /// </summary>
    private data.PBFightProcedure _fight_procedure = default(data.PBFightProcedure);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBFightProcedure fight_procedure
    {
      get { return _fight_procedure; }
      set { _fight_procedure = value; }
    }
    /// <summary>
    /// Same tag number and type as loot_reward in GCSignInAck, so that field's bytes decode the
    /// same way here.
    /// </summary>
    private data.PBLootReward _loot_reward = default(data.PBLootReward);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBLootReward loot_reward
    {
      get { return _loot_reward; }
      set { _loot_reward = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The reward property has a different name from loot_reward elsewhere but the same type. Only
  /// tag 2 matters for decoding.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSwordExchangeAck")]
  public class GCSwordExchangeAck : pb::IExtensible
  {
    private uint _err_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    private data.PBLootReward _reward = default(data.PBLootReward);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBLootReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds a single repeated field of data.PBUIntPair entries.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSwordExchangeInfosAck")]
  public class GCSwordExchangeInfosAck : pb::IExtensible
  {
    /// <summary>
    /// Readonly, created once and without a setter, so protobuf-net adds decoded items to this
    /// existing list instead of replacing it. The property is therefore never null; an absent field
    /// leaves it empty, and deserializing into an instance that already holds items appends to
    /// them.
    /// </summary>
    private readonly scg::List<global::data.PBUIntPair> _exchange_ids = new scg::List<global::data.PBUIntPair>();
    /// <summary>
    /// No IsRequired or DefaultValue applies to a repeated field. Each element is written as its
    /// own key 0x0A plus a length-prefixed entry, because message types are never packed, and an
    /// empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"exchange_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<global::data.PBUIntPair> exchange_ids
    {
      get { return _exchange_ids; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Fields begin at tag 2, and tag 1 is not declared. A tag-1 field in incoming bytes is kept in
  /// the extension object rather than dropped.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSwordRaffleNtf")]
  public class GCSwordRaffleNtf : pb::IExtensible
  {
    /// <summary>
    /// show_reward1, show_reward2 and get_reward share one type and are told apart solely by tags
    /// 2, 3 and 4 (keys 0x12, 0x1A and 0x22).
    /// </summary>
    private data.PBLootReward _show_reward1 = default(data.PBLootReward);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"show_reward1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBLootReward show_reward1
    {
      get { return _show_reward1; }
      set { _show_reward1 = value; }
    }

    private data.PBLootReward _show_reward2 = default(data.PBLootReward);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"show_reward2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBLootReward show_reward2
    {
      get { return _show_reward2; }
      set { _show_reward2 = value; }
    }
    private data.PBLootReward _get_reward = default(data.PBLootReward);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"get_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.PBLootReward get_reward
    {
      get { return _get_reward; }
      set { _get_reward = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries a list of data.PBSyncChangeMapCoordinate entries under tag 1.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSyncChangeMapCoordinateNtf")]
  public class GCSyncChangeMapCoordinateNtf : pb::IExtensible
  {
    /// <summary>
    /// Same read-only list pattern as exchange_ids. Because the property cannot be reassigned, a
    /// sender fills it with Add before serializing.
    /// </summary>
    private readonly scg::List<global::data.PBSyncChangeMapCoordinate> _info = new scg::List<global::data.PBSyncChangeMapCoordinate>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<global::data.PBSyncChangeMapCoordinate> info
    {
      get { return _info; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two uints: instance_type at tag 1 and current_instance_object_id at tag 2.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSyncCurrentInstanceObjectIdNtf")]
  public class GCSyncCurrentInstanceObjectIdNtf : pb::IExtensible
  {
    private uint _instance_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint instance_type
    {
      get { return _instance_type; }
      set { _instance_type = value; }
    }

    /// <summary>
    /// A zero id is omitted on the wire and reads back as zero, so zero cannot serve as a value
    /// distinct from "not sent".
    /// </summary>
    private uint _current_instance_object_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"current_instance_object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint current_instance_object_id
    {
      get { return _current_instance_object_id; }
      set { _current_instance_object_id = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Repeated data.PBSyncDeleteFromMap entries at tag 1, using the same append-into-existing-list
  /// behaviour on read.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSyncDeleteFromMapNtf")]
  public class GCSyncDeleteFromMapNtf : pb::IExtensible
  {
    private readonly scg::List<global::data.PBSyncDeleteFromMap> _info = new scg::List<global::data.PBSyncDeleteFromMap>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<global::data.PBSyncDeleteFromMap> info
    {
      get { return _info; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three uints keyed by instance_type and id at tags 1 and 2, the same pair used by several
  /// messages below.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSyncInstanceAdventureResetTimestampNtf")]
  public class GCSyncInstanceAdventureResetTimestampNtf : pb::IExtensible
  {
    private uint _instance_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint instance_type
    {
      get { return _instance_type; }
      set { _instance_type = value; }
    }

    private uint _id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Stored as uint, so it cannot be negative or exceed 4,294,967,295. A zero reset_timestamp
    /// reads back the same as one that was never sent.
    /// </summary>
    private uint _reset_timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"reset_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint reset_timestamp
    {
      get { return _reset_timestamp; }
      set { _reset_timestamp = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only instance_type and next_reset_timestamp. There is no id field, unlike the neighbouring
  /// messages.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSyncInstanceDailyResetNtf")]
  public class GCSyncInstanceDailyResetNtf : pb::IExtensible
  {
    private uint _instance_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint instance_type
    {
      get { return _instance_type; }
      set { _instance_type = value; }
    }

    /// <summary>
    /// Tag 2 here, whereas reset_timestamp in GCSyncInstanceAdventureResetTimestampNtf sits at tag
    /// 3. The two messages are not byte-compatible.
    /// </summary>
    private uint _next_reset_timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"next_reset_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint next_reset_timestamp
    {
      get { return _next_reset_timestamp; }
      set { _next_reset_timestamp = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Four uints at tags 1 to 4. instance_type and id occupy the same tags as in the other sync
  /// messages, followed by addtional_kill_count and buy_times.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSyncInstanceMonsterAdditionalKillCountNtf")]
  public class GCSyncInstanceMonsterAdditionalKillCountNtf : pb::IExtensible
  {
    private uint _instance_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint instance_type
    {
      get { return _instance_type; }
      set { _instance_type = value; }
    }

    private uint _id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// The wire name keeps the spelling addtional_kill_count. It appears only in the attribute's
    /// Name, which binary encoding ignores in favour of tag 3.
    /// </summary>
    private uint _addtional_kill_count;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"addtional_kill_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint addtional_kill_count
    {
      get { return _addtional_kill_count; }
      set { _addtional_kill_count = value; }
    }

    /// <summary>
    /// Tag 4, key byte 0x20. For example, buy_times = 2 is sent as 0x20 0x02.
    /// </summary>
    private uint _buy_times;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"buy_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint buy_times
    {
      get { return _buy_times; }
      set { _buy_times = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// instance_type and id at tags 1 and 2, plus star at tag 3.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSyncInstanceStarInfoNtf")]
  public class GCSyncInstanceStarInfoNtf : pb::IExtensible
  {
    private uint _instance_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint instance_type
    {
      get { return _instance_type; }
      set { _instance_type = value; }
    }

    private uint _id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    private uint _star;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint star
    {
      get { return _star; }
      set { _star = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same tag layout as GCSyncInstanceStarInfoNtf, with kill_times in place of star. The bytes are
  /// interchangeable between the two types, and only the receiving type decides the meaning.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSyncMonsterKillTimesNtf")]
  public class GCSyncMonsterKillTimesNtf : pb::IExtensible
  {
    private uint _instance_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint instance_type
    {
      get { return _instance_type; }
      set { _instance_type = value; }
    }

    private uint _id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    private uint _kill_times;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"kill_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint kill_times
    {
      get { return _kill_times; }
      set { _kill_times = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds a single nested props field at tag 1.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSyncPropNtf")]
  public class GCSyncPropNtf : pb::IExtensible
  {
    /// <summary>
    /// PBRolePropertiesTransfer is written without the data. qualifier used by the other nested
    /// types, so the compiler resolves it from this protocol namespace or the global one.
    /// </summary>
    private PBRolePropertiesTransfer _props = default(PBRolePropertiesTransfer);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBRolePropertiesTransfer props
    {
      get { return _props; }
      set { _props = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// instance_type at tag 1 and map_id at tag 2, both uint and both omitted when zero.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSyncStarMapRewardedNtf")]
  public class GCSyncStarMapRewardedNtf : pb::IExtensible
  {
    private uint _instance_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint instance_type
    {
      get { return _instance_type; }
      set { _instance_type = value; }
    }

    private uint _map_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The only message here with a signed field; server_time is unsigned.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name="GCSyncTimeAck")]
  public class GCSyncTimeAck : pb::IExtensible
  {
    /// <summary>
    /// Tag 1, key byte 0x08. The value goes out as a varint of up to five bytes for the full uint
    /// range.
    /// </summary>
    private uint _server_time;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"server_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint server_time
    {
      get { return _server_time; }
      set { _server_time = value; }
    }

    /// <summary>
    /// time_zone is an int with TwosComplement, so negative values are sign-extended to 64 bits
    /// before varint encoding. For example, -1 goes out as key 0x10, nine 0xFF bytes and a final
    /// 0x01, eleven bytes in all, while 8 takes two. ZigZag encoding would produce different bytes,
    /// so both ends must use the same format.
    /// </summary>
    private int _time_zone;
    /// <summary>
    /// default(int) is 0, so a time_zone of zero is omitted and reads back as zero.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"time_zone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time_zone
    {
      get { return _time_zone; }
      set { _time_zone = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
    
}
