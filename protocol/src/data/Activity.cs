/*
 * Declares the protobuf-net message contracts for activity data. These are reward-accumulation,
 * item-consumption and income-rate entries, display lines and units, timing, and containers that
 * hold lists of them. Each class only holds data: protobuf-net reads and writes each member by its
 * ProtoMember tag, so the tag numbers are the wire identity, not the property names or their
 * order. Nesting is by type. For example, PBActivityInfoDB holds PBActivityInfoUnitDB entries, and
 * each of those holds PBActivityDetailUnit, PBActivityDetailLine and PBActivityTimeInfo values.
 * Scalars left at their declared default are skipped on write, and tags a class does not declare
 * are kept in that class's extension store.
 */
namespace data
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBAccumulateActivitie")]
    public partial class PBAccumulateActivitie : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The parameterless constructor lets protobuf-net create an instance before reading the
        /// stream. Each member keeps its field initializer until a field with its tag is read.
        /// </summary>
        public PBAccumulateActivitie() {}
        
        /// <summary>
        /// Null until it is set or read. With DefaultValue(null) a null value is not written, and a
        /// stream without tag 1 leaves it null, so readers must check it before use.
        /// </summary>
        private data.PBBaseActivity _base_activity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBBaseActivity base_activity
        {
            get { return _base_activity; }
            set { _base_activity = value; }
        }
        /// <summary>
        /// Readonly and exposed without a setter, so the list is never replaced. protobuf-net adds
        /// each decoded element to this existing list, which means deserializing into an instance
        /// that already holds items appends to them rather than replacing them. Tag 11 still has a
        /// one-byte key, since (11&lt;&lt;3)|2 = 90 is below 128.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBAccumulateRewardActivityPrimitive> _activities = new global::System.Collections.Generic.List<data.PBAccumulateRewardActivityPrimitive>();
        [global::ProtoBuf.ProtoMember(11, Name=@"activities", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBAccumulateRewardActivityPrimitive> activities
        {
            get { return _activities; }
        }
        
        /// <summary>
        /// TwosComplement on a uint writes a plain varint. The value 0 equals the DefaultValue and
        /// is not written at all; 127 takes one byte, 300 takes two, and the largest uint takes
        /// five.
        /// </summary>
        private uint _next_activity_id = default(uint);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"next_activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint next_activity_id
        {
            get { return _next_activity_id; }
            set { _next_activity_id = value; }
        }
        /// <summary>
        /// Each PBUIntPair is written as its own length-delimited entry under tag 13. An empty list
        /// writes nothing, so an empty list and an absent one read back the same.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBUIntPair> _statistics = new global::System.Collections.Generic.List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(13, Name=@"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBUIntPair> statistics
        {
            get { return _statistics; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, such as tags 2 to 10 here. This
        /// lets an instance that was read and then written again carry those fields through
        /// unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface member called by protobuf-net, which delegates to
        /// Extensible.GetExtensionObject on the field above. With createIfMissing true it creates
        /// the store on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBAccumulateConsumeItemAcitivity")]
    public partial class PBAccumulateConsumeItemAcitivity : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same layout idea as PBAccumulateActivitie: base_activity at tag 1, then this class's own
        /// fields from tag 11 upward.
        /// </summary>
        public PBAccumulateConsumeItemAcitivity() {}
        
        private data.PBBaseActivity _base_activity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBBaseActivity base_activity
        {
            get { return _base_activity; }
            set { _base_activity = value; }
        }
        
        /// <summary>
        /// item_id and item_num both default to 0 and are omitted when 0. A reader therefore cannot
        /// tell a value of zero from a field that was never sent.
        /// </summary>
        private uint _item_id = default(uint);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        
        private uint _item_num = default(uint);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_num
        {
            get { return _item_num; }
            set { _item_num = value; }
        }
        /// <summary>
        /// Tag 21 needs a two-byte key for every element, because (21&lt;&lt;3)|2 = 170 is at least
        /// 128. Tags 1 to 15 fit in one byte.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBUIntPair> _statistics = new global::System.Collections.Generic.List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(21, Name=@"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBUIntPair> statistics
        {
            get { return _statistics; }
        }
        
        /// <summary>
        /// Null by default and not written while null. reward_desc follows at tag 32, so both
        /// reward fields carry two-byte keys.
        /// </summary>
        private data.PBLootReward _reward = null;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        
        /// <summary>
        /// Initialized to the empty string, so an unset value reads as "" rather than null. Strings
        /// are written as length-delimited UTF-8 bytes, and "" is omitted because it matches the
        /// DefaultValue.
        /// </summary>
        private string _reward_desc = "";
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"reward_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string reward_desc
        {
            get { return _reward_desc; }
            set { _reward_desc = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBAccumulateRewardActivityPrimitive")]
    public partial class PBAccumulateRewardActivityPrimitive : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Element type of PBAccumulateActivitie.activities, where each entry pairs an id and a
        /// limit with an optional reward and its text.
        /// </summary>
        public PBAccumulateRewardActivityPrimitive() {}
        
        /// <summary>
        /// Nothing in this class or its container checks that ids are unique within the list, so
        /// duplicate ids are written and read back as they are.
        /// </summary>
        private uint _id = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// Unsigned, so it cannot hold a negative value. 0 is the default and is not written.
        /// </summary>
        private uint _limit = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint limit
        {
            get { return _limit; }
            set { _limit = value; }
        }
        
        /// <summary>
        /// Null unless set or present in the stream. The nested PBLootReward is written
        /// length-delimited under tag 3.
        /// </summary>
        private data.PBLootReward _reward = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        
        private string _reward_desc = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string reward_desc
        {
            get { return _reward_desc; }
            set { _reward_desc = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBActiveIncomeRate")]
    public partial class PBActiveIncomeRate : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Describes one income-rate entry: a time window, a duration, a play_behavior code, a list
        /// of rate pairs and a begin_minute.
        /// </summary>
        public PBActiveIncomeRate() {}
        
        private uint _begin_time = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"begin_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint begin_time
        {
            get { return _begin_time; }
            set { _begin_time = value; }
        }
        
        /// <summary>
        /// As with begin_time, 0 is the default and is omitted, so a window whose end is 0 looks
        /// the same as one with no end field.
        /// </summary>
        private uint _end_time = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        
        /// <summary>
        /// Tag 3 is not declared in this class, so sustained_time uses tag 4. Any tag 3 field that
        /// arrives is placed in the extension store instead.
        /// </summary>
        private uint _sustained_time = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sustained_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sustained_time
        {
            get { return _sustained_time; }
            set { _sustained_time = value; }
        }
        
        private uint _play_behavior = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"play_behavior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint play_behavior
        {
            get { return _play_behavior; }
            set { _play_behavior = value; }
        }
        /// <summary>
        /// reward_rate is a repeated PBUIntPair under tag 6. Order is preserved on the wire, since
        /// elements are written and appended in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBUIntPair> _reward_rate = new global::System.Collections.Generic.List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(6, Name=@"reward_rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBUIntPair> reward_rate
        {
            get { return _reward_rate; }
        }
        
        /// <summary>
        /// Like the other uints here it is a varint at tag 7 and is omitted at 0.
        /// </summary>
        private uint _begin_minute = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"begin_minute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint begin_minute
        {
            get { return _begin_minute; }
            set { _begin_minute = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBActiveIncomeRateDB")]
    public partial class PBActiveIncomeRateDB : global::ProtoBuf.IExtensible
    {
        public PBActiveIncomeRateDB() {}
        /// <summary>
        /// List of PBInstanceActiveIncomeRate entries under tag 1. It is readonly, so callers fill
        /// or clear it in place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBInstanceActiveIncomeRate> _instance_active_income_rate = new global::System.Collections.Generic.List<data.PBInstanceActiveIncomeRate>();
        [global::ProtoBuf.ProtoMember(1, Name=@"instance_active_income_rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBInstanceActiveIncomeRate> instance_active_income_rate
        {
            get { return _instance_active_income_rate; }
        }
  
        /// <summary>
        /// rate_unit uses tag 20 with element type PBCommonActiveIncomRate. Its key,
        /// (20&lt;&lt;3)|2 = 162, takes two bytes for every element written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBCommonActiveIncomRate> _rate_unit = new global::System.Collections.Generic.List<data.PBCommonActiveIncomRate>();
        [global::ProtoBuf.ProtoMember(20, Name=@"rate_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBCommonActiveIncomRate> rate_unit
        {
            get { return _rate_unit; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBActivityDetailLine")]
    public partial class PBActivityDetailLine : global::ProtoBuf.IExtensible
    {
        public PBActivityDetailLine() {}
        
        /// <summary>
        /// Text for one detail line. "" is the default and is not written.
        /// </summary>
        private string _description = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        
        /// <summary>
        /// Optional reward for the line. It stays null when absent, so readers must check it before
        /// use.
        /// </summary>
        private data.PBLootReward _reward = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        
        private uint _parameter = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"parameter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint parameter
        {
            get { return _parameter; }
            set { _parameter = value; }
        }
        
        /// <summary>
        /// A property named value is legal in C#. In its setter, `_value = value` assigns the
        /// setter's implicit parameter rather than reading the property, because that parameter
        /// takes precedence in the setter body.
        /// </summary>
        private uint _value = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint value
        {
            get { return _value; }
            set { _value = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBActivityDetailUnit")]
    public partial class PBActivityDetailUnit : global::ProtoBuf.IExtensible
    {
        public PBActivityDetailUnit() {}
        
        /// <summary>
        /// title and des are both strings defaulting to "" and are omitted when empty.
        /// </summary>
        private string _title = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        
        private string _des = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string des
        {
            get { return _des; }
            set { _des = value; }
        }
        
        /// <summary>
        /// Unsigned varint at tag 3. It is left at 0, and not written, when no panel id is set.
        /// </summary>
        private uint _open_pannel_id = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"open_pannel_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint open_pannel_id
        {
            get { return _open_pannel_id; }
            set { _open_pannel_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBActivityInfoDB")]
    public partial class PBActivityInfoDB : global::ProtoBuf.IExtensible
    {
        public PBActivityInfoDB() {}
        /// <summary>
        /// Each PBActivityInfoUnitDB becomes its own tag 1 entry. Reading appends to this list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBActivityInfoUnitDB> _units = new global::System.Collections.Generic.List<data.PBActivityInfoUnitDB>();
        [global::ProtoBuf.ProtoMember(1, Name=@"units", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBActivityInfoUnitDB> units
        {
            get { return _units; }
        }
  
        /// <summary>
        /// The titles list holds PBRunActivityUnit values under tag 2, separate from the units
        /// list. Nothing here links entries of one list to the other.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBRunActivityUnit> _titles = new global::System.Collections.Generic.List<data.PBRunActivityUnit>();
        [global::ProtoBuf.ProtoMember(2, Name=@"titles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBRunActivityUnit> titles
        {
            get { return _titles; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBActivityInfoUnitDB")]
    public partial class PBActivityInfoUnitDB : global::ProtoBuf.IExtensible
    {
        public PBActivityInfoUnitDB() {}
        
        /// <summary>
        /// Varint at tag 1. 0 is the default and is omitted, so a type of 0 cannot be told apart
        /// from a missing type.
        /// </summary>
        private uint _type = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Repeated PBActivityDetailUnit under tag 2. The list is kept in order and appended to on
        /// read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBActivityDetailUnit> _des_info = new global::System.Collections.Generic.List<data.PBActivityDetailUnit>();
        [global::ProtoBuf.ProtoMember(2, Name=@"des_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBActivityDetailUnit> des_info
        {
            get { return _des_info; }
        }
        
        /// <summary>
        /// Optional PBActivityTimeInfo. It stays null when absent from the stream.
        /// </summary>
        private data.PBActivityTimeInfo _time_info = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBActivityTimeInfo time_info
        {
            get { return _time_info; }
            set { _time_info = value; }
        }
        /// <summary>
        /// List of uint with no IsPacked set, so each value is written as its own tagged varint
        /// under tag 4. For example, [1, 300] becomes key, 1, key, then two bytes for 300: five
        /// bytes in all, since (4&lt;&lt;3)|0 = 32 fits in one byte.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _parameters = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(4, Name=@"parameters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> parameters
        {
            get { return _parameters; }
        }
  
        /// <summary>
        /// Repeated PBActivityDetailLine under tag 5. Reading appends lines in stream order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBActivityDetailLine> _details = new global::System.Collections.Generic.List<data.PBActivityDetailLine>();
        [global::ProtoBuf.ProtoMember(5, Name=@"details", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBActivityDetailLine> details
        {
            get { return _details; }
        }
  
        
        /// <summary>
        /// Tag 6 holds a single title string for this unit. It is distinct from the title inside
        /// each des_info entry.
        /// </summary>
        private string _title = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBActivityManagerDB")]
    public partial class PBActivityManagerDB : global::ProtoBuf.IExtensible
    {
        public PBActivityManagerDB() {}
        /// <summary>
        /// The only data member of this class. Each PBSingleActivityInfo is written under tag 1,
        /// and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<data.PBSingleActivityInfo> _infos = new global::System.Collections.Generic.List<data.PBSingleActivityInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<data.PBSingleActivityInfo> infos
        {
            get { return _infos; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PBActivityTimeInfo")]
    public partial class PBActivityTimeInfo : global::ProtoBuf.IExtensible
    {
        public PBActivityTimeInfo() {}
        
        /// <summary>
        /// The three timestamps share one format: unsigned varints that default to 0 and are
        /// omitted at 0.
        /// </summary>
        private uint _begin_timestamp = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"begin_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint begin_timestamp
        {
            get { return _begin_timestamp; }
            set { _begin_timestamp = value; }
        }
        
        private uint _end_timestamp = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint end_timestamp
        {
            get { return _end_timestamp; }
            set { _end_timestamp = value; }
        }
        
        /// <summary>
        /// Nothing here orders close_timestamp against begin_timestamp or end_timestamp. Any
        /// relation between them is kept, if at all, by the code that fills them.
        /// </summary>
        private uint _close_timestamp = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"close_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint close_timestamp
        {
            get { return _close_timestamp; }
            set { _close_timestamp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
