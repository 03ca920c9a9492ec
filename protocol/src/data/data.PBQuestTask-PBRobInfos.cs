/*
 * Declares protobuf-net message contracts that only carry data between the serializer and the rest
 * of the program; none of the types hold logic beyond field storage. Several types wrap a single
 * repeated field of another type declared here: PBRankingListInfos holds PBRankingListInfo items,
 * PBRechargeSettingsDB holds PBRechargeSetting items and PBRechargeRewardPlanRewardingDB holds
 * PBRechargeRewardPlanRewarding items. Scalars default to zero, false or an empty string and are
 * left off the wire while they hold that default, and nested messages default to null. Every type
 * implements IExtensible, so fields with tags it does not declare survive a read-then-write round
 * trip.
 */
namespace data {
  /// <summary>
  /// Three optional scalars at tags 1 to 3; an instance whose members all equal their declared
  /// defaults serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBQuestTask")]
  public class PBQuestTask : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The parameterless constructor lets protobuf-net create instances while reading; the field
    /// initializers supply every default, so the body stays empty.
    /// </summary>
    public PBQuestTask() {}
    
    private uint _id;
    /// <summary>
    /// TwosComplement on a uint means a plain varint: 5 takes one byte, 300 takes two (0xAC 0x02),
    /// and uint.MaxValue takes five. Zero matches the DefaultValue below and is not written at all,
    /// so an absent id and an explicit zero read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }
    private uint _param;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint param {
      get { return _param; }
      set { _param = value; }
    }
    private bool _established;
    /// <summary>
    /// A false value equals the declared default and is skipped on write, so a reader cannot tell
    /// an explicit false from an absent field; both come back as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="established", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool established {
      get { return _established; }
      set { _established = value; }
    }
    /// <summary>
    /// Starts null and is allocated by the helper below only when createIfMissing is true; it then
    /// stores fields read under tags this class does not declare, so they are written out again on
    /// the next serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference; the
    /// field is passed by ref so the shared helper can assign a newly created extension into this
    /// instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds nothing but a repeated list of PBStatisitics under tag 1; an empty list serializes to
  /// zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRank")]
  public class PBRank : global::ProtoBuf.IExtensible {
    public PBRank() {}
    /// <summary>
    /// The list is readonly and created eagerly, so it is never null. protobuf-net fills it through
    /// Add, which means deserializing into an instance that already holds items appends to them
    /// instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBStatisitics> _statistics = new global::System.Collections.Generic.List<PBStatisitics>();
    /// <summary>
    /// Repeated members carry no IsRequired or DefaultValue; each element is written as its own
    /// tag-1 entry, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBStatisitics> statistics {
      get { return _statistics; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two uint fields, num at tag 1 and id at tag 2; it is the element type of
  /// PBRankingListInfos.infos.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRankingListInfo")]
  public class PBRankingListInfo : global::ProtoBuf.IExtensible {
    public PBRankingListInfo() {}
    
    private uint _num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint num {
      get { return _num; }
      set { _num = value; }
    }
    private uint _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A wrapper whose only content is the list of PBRankingListInfo; reading the same bytes twice
  /// into one instance leaves twice as many elements, because each read appends.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRankingListInfos")]
  public class PBRankingListInfos : global::ProtoBuf.IExtensible {
    public PBRankingListInfos() {}
    private readonly global::System.Collections.Generic.List<PBRankingListInfo> _infos = new global::System.Collections.Generic.List<PBRankingListInfo>();
    [global::ProtoBuf.ProtoMember(1, Name="infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBRankingListInfo> infos {
      get { return _infos; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps a repeated PBTypedRankList under tag 1 and nothing else, so its layout matches PBRank
  /// and PBRankingListInfos with a different element type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRankList")]
  public class PBRankList : global::ProtoBuf.IExtensible {
    public PBRankList() {}
    private readonly global::System.Collections.Generic.List<PBTypedRankList> _lists = new global::System.Collections.Generic.List<PBTypedRankList>();
    [global::ProtoBuf.ProtoMember(1, Name="lists", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBTypedRankList> lists {
      get { return _lists; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Six optional fields at tags 1 to 6, five uint varints and one string; the tag numbers, not the
  /// declaration order, fix the wire layout, so renumbering any member breaks existing data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRankListEntry")]
  public class PBRankListEntry : global::ProtoBuf.IExtensible {
    public PBRankListEntry() {}
    
    private uint _role_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private uint _role_value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="role_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_value {
      get { return _role_value; }
      set { _role_value = value; }
    }
    /// <summary>
    /// The initializer "" matches DefaultValue(""), so an empty nickname is skipped on write and an
    /// absent one reads back as "" instead of null. If the two ever differed, a value equal to
    /// DefaultValue would be skipped on write while the reader kept the initializer, so change them
    /// together.
    /// </summary>
    private string _role_nick = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="role_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string role_nick {
      get { return _role_nick; }
      set { _role_nick = value; }
    }
    private uint _role_viplevel;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="role_viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_viplevel {
      get { return _role_viplevel; }
      set { _role_viplevel = value; }
    }
    private uint _role_level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="role_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_level {
      get { return _role_level; }
      set { _role_level = value; }
    }
    private uint _role_capability;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="role_capability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_capability {
      get { return _role_capability; }
      set { _role_capability = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Combines a nested PBBaseActivity at tag 1, four scalars and a nested PBLootReward at tags 11
  /// to 14, and a repeated PBUIntPair list at tag 15; tags 2 to 10 are unused here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRechargeRewardPlanActivity")]
  public class PBRechargeRewardPlanActivity : global::ProtoBuf.IExtensible {
    public PBRechargeRewardPlanActivity() {}
    
    /// <summary>
    /// Nested messages default to null and a null is not written, so after deserialization
    /// base_activity is null whenever tag 1 was absent and must be checked before use.
    /// </summary>
    private PBBaseActivity _base_activity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBBaseActivity base_activity {
      get { return _base_activity; }
      set { _base_activity = value; }
    }
    private uint _limit;
    /// <summary>
    /// Every tag in this namespace's shown types is at most 15, so each field key, computed as (tag
    /// &lt;&lt; 3) | wire type, fits in one byte; tag 11 with varint wire type gives key 88.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint limit {
      get { return _limit; }
      set { _limit = value; }
    }
    private uint _plan_reward_times;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="plan_reward_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plan_reward_times {
      get { return _plan_reward_times; }
      set { _plan_reward_times = value; }
    }
    private uint _plan_reward_interval;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="plan_reward_interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plan_reward_interval {
      get { return _plan_reward_interval; }
      set { _plan_reward_interval = value; }
    }
    private PBLootReward _reward = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBLootReward reward {
      get { return _reward; }
      set { _reward = value; }
    }
    /// <summary>
    /// Never null and appended on read; an empty list writes nothing under tag 15.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBUIntPair> _recharges = new global::System.Collections.Generic.List<PBUIntPair>();
    [global::ProtoBuf.ProtoMember(15, Name="recharges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBUIntPair> recharges {
      get { return _recharges; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Seven optional fields at tags 1 to 7 with role_id first; it is the element type of
  /// PBRechargeRewardPlanRewardingDB.rewardings.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRechargeRewardPlanRewarding")]
  public class PBRechargeRewardPlanRewarding : global::ProtoBuf.IExtensible {
    public PBRechargeRewardPlanRewarding() {}
    
    private uint _role_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private uint _plan_reward_times;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="plan_reward_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plan_reward_times {
      get { return _plan_reward_times; }
      set { _plan_reward_times = value; }
    }
    private uint _cur_reward_times;
    /// <summary>
    /// Nothing in this class ties cur_reward_times to plan_reward_times; any bound between them has
    /// to be kept by the code that assigns them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="cur_reward_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_reward_times {
      get { return _cur_reward_times; }
      set { _cur_reward_times = value; }
    }
    private uint _reward_interval;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="reward_interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_interval {
      get { return _reward_interval; }
      set { _reward_interval = value; }
    }
    private uint _next_reward_timestamp;
    /// <summary>
    /// Stored as a uint varint; zero is omitted on write and reads back as zero, so an unset value
    /// and an explicit zero cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="next_reward_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint next_reward_timestamp {
      get { return _next_reward_timestamp; }
      set { _next_reward_timestamp = value; }
    }
    /// <summary>
    /// Null by default and skipped when null, so readers get null whenever tag 6 was missing.
    /// </summary>
    private PBLootReward _reward = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBLootReward reward {
      get { return _reward; }
      set { _reward = value; }
    }
    /// <summary>
    /// Initializer and DefaultValue are both "", so an empty title costs no bytes and never reads
    /// back as null.
    /// </summary>
    private string _mail_title = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="mail_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mail_title {
      get { return _mail_title; }
      set { _mail_title = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A wrapper holding only the rewardings list; like every list here it is never null and grows on
  /// each read into the same instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRechargeRewardPlanRewardingDB")]
  public class PBRechargeRewardPlanRewardingDB : global::ProtoBuf.IExtensible {
    public PBRechargeRewardPlanRewardingDB() {}
    private readonly global::System.Collections.Generic.List<PBRechargeRewardPlanRewarding> _rewardings = new global::System.Collections.Generic.List<PBRechargeRewardPlanRewarding>();
    [global::ProtoBuf.ProtoMember(1, Name="rewardings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBRechargeRewardPlanRewarding> rewardings {
      get { return _rewardings; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Nine optional fields at tags 1 to 9 mixing uint varints, strings and a single float; it is the
  /// element type of PBRechargeSettingsDB.settings.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRechargeSetting")]
  public class PBRechargeSetting : global::ProtoBuf.IExtensible {
    public PBRechargeSetting() {}
    
    private uint _pay_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="pay_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pay_id {
      get { return _pay_id; }
      set { _pay_id = value; }
    }
    private uint _client;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="client", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint client {
      get { return _client; }
      set { _client = value; }
    }
    private float _price;
    /// <summary>
    /// FixedSize writes the float as four little-endian IEEE 754 bytes whatever its magnitude, so
    /// 9.99f takes four bytes plus a one-byte key, and 0f is skipped as the default. A float keeps
    /// about seven significant digits, so 9.99f is stored as the nearest float, not exactly 9.99.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float price {
      get { return _price; }
      set { _price = value; }
    }
    private uint _gold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gold {
      get { return _gold; }
      set { _gold = value; }
    }
    private string _appstore_id = "";
    /// <summary>
    /// Empty string by default, matching DefaultValue(""), so an unset value is never written and
    /// reads back as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="appstore_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string appstore_id {
      get { return _appstore_id; }
      set { _appstore_id = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    private uint _recharge_type;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="recharge_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recharge_type {
      get { return _recharge_type; }
      set { _recharge_type = value; }
    }
    private string _content = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content {
      get { return _content; }
      set { _content = value; }
    }
    private uint _first_gold;
    /// <summary>
    /// A plain varint like gold; zero is omitted and reads back as zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="first_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint first_gold {
      get { return _first_gold; }
      set { _first_gold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A wrapper holding only the settings list under tag 1; it is never null and appends on each
  /// read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRechargeSettingsDB")]
  public class PBRechargeSettingsDB : global::ProtoBuf.IExtensible {
    public PBRechargeSettingsDB() {}
    private readonly global::System.Collections.Generic.List<PBRechargeSetting> _settings = new global::System.Collections.Generic.List<PBRechargeSetting>();
    [global::ProtoBuf.ProtoMember(1, Name="settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBRechargeSetting> settings {
      get { return _settings; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A nested PBCardWarriorBase at tag 1 followed by three uint varints and a string at tags 2 to
  /// 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRelyOnCard")]
  public class PBRelyOnCard : global::ProtoBuf.IExtensible {
    public PBRelyOnCard() {}
    
    /// <summary>
    /// Defaults to null and is skipped when null, so card is null after reading data that lacks tag
    /// 1.
    /// </summary>
    private PBCardWarriorBase _card = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="card", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBCardWarriorBase card {
      get { return _card; }
      set { _card = value; }
    }
    private uint _social_price;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="social_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint social_price {
      get { return _social_price; }
      set { _social_price = value; }
    }
    private uint _id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }
    private uint _master_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint master_id {
      get { return _master_id; }
      set { _master_id = value; }
    }
    /// <summary>
    /// Initializer and DefaultValue agree on "", so an empty nick is neither written nor read back
    /// as null.
    /// </summary>
    private string _master_nick = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="master_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string master_nick {
      get { return _master_nick; }
      set { _master_nick = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A PBUIntPair list at tag 1 plus a single uint pos at tag 2; protobuf-net matches fields by
  /// tag, so they may arrive on the wire in either order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRelyOnRole")]
  public class PBRelyOnRole : global::ProtoBuf.IExtensible {
    public PBRelyOnRole() {}
    /// <summary>
    /// Readonly and created eagerly, so pair is never null; deserializing appends to whatever it
    /// already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBUIntPair> _pair = new global::System.Collections.Generic.List<PBUIntPair>();
    [global::ProtoBuf.ProtoMember(1, Name="pair", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBUIntPair> pair {
      get { return _pair; }
    }
  
    private uint _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos {
      get { return _pos; }
      set { _pos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A PBUIntPair list at tag 1, a bool at tag 2 and a repeated uint list at tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBRobInfos")]
  public class PBRobInfos : global::ProtoBuf.IExtensible {
    public PBRobInfos() {}
    private readonly global::System.Collections.Generic.List<PBUIntPair> _infos = new global::System.Collections.Generic.List<PBUIntPair>();
    [global::ProtoBuf.ProtoMember(1, Name="infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBUIntPair> infos {
      get { return _infos; }
    }
  
    private bool _is_first_rob;
    /// <summary>
    /// False is the default and is not written, so a missing tag 2 and an explicit false both read
    /// back as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="is_first_rob", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_first_rob {
      get { return _is_first_rob; }
      set { _is_first_rob = value; }
    }
    private readonly global::System.Collections.Generic.List<uint> _fragment = new global::System.Collections.Generic.List<uint>();
    /// <summary>
    /// With TwosComplement and no IsPacked, each element is written as its own tag-3 key and varint
    /// instead of one packed block; for [1, 2, 300] that is three one-byte keys plus 1, 1 and 2
    /// value bytes, seven bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name="fragment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> fragment {
      get { return _fragment; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
