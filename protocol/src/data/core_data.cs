/*
 * Defines the integer enumerations that the protocol's protobuf-net messages use for bag
 * categories, consumable resources, equipment slots, client platforms, fight stats and buffs,
 * activities, chat payloads and daily targets. Each enum carries a ProtoContract with its schema
 * name, and each member carries a ProtoEnum whose Name repeats the C# identifier and whose Value
 * equals the C# constant. The number a member has in code is therefore the same number carried on
 * the wire. The enums hold no state, do not refer to one another and need no call order.
 */
namespace data {
	
  #region Enums
  /// <summary>
  /// Bag categories are numbered in blocks of ten rather than consecutively, so the tens digit
  /// groups related bags. Within a block, a fragment or soul kind sits one above its whole kind:
  /// Equips is 20 and EquipFragment is 21, Skills is 30 and SkillFragment is 31. A new kind should
  /// take a free number in its own block, not the next integer after Gem, or it would start a block
  /// of its own.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EBagType")]
  public enum EBagType
  {
          
    /// <summary>
    /// Zero is the C# default for any EBagType field or variable, so an unset bag type reads as
    /// BagType_None and not as a real bag.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_None", Value=0)]
    BagType_None = 0,
    /// <summary>
    /// TemplateItems opens the 10 block at 10 itself, while Words and WordFragment follow at 11 and
    /// 12. That makes this the only block holding three members.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_TemplateItems", Value=10)]
    BagType_TemplateItems = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_Words", Value=11)]
    BagType_Words = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_WordFragment", Value=12)]
    BagType_WordFragment = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_Equips", Value=20)]
    BagType_Equips = 20,
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_EquipFragment", Value=21)]
    BagType_EquipFragment = 21,
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_Skills", Value=30)]
    BagType_Skills = 30,
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_SkillFragment", Value=31)]
    BagType_SkillFragment = 31,
    /// <summary>
    /// Cards and souls form the 40 block in the same whole-then-part pattern as the fragment pairs:
    /// WarriorCards is 40 and WarriorSouls is 41.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_WarriorCards", Value=40)]
    BagType_WarriorCards = 40,
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_WarriorSouls", Value=41)]
    BagType_WarriorSouls = 41,
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_FormBooks", Value=50)]
    BagType_FormBooks = 50,
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_FormBookFragment", Value=51)]
    BagType_FormBookFragment = 51,
    /// <summary>
    /// OrgAirs (60) and Gem (70) each occupy a block with no companion member, so 61 and 71 are
    /// unused.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_OrgAirs", Value=60)]
    BagType_OrgAirs = 60,
    [global::ProtoBuf.ProtoEnum(Name=@"BagType_Gem", Value=70)]
    BagType_Gem = 70
  }
  
  /// <summary>
  /// Resource and progress parameters are numbered consecutively from CP_None at 0 to CP_LoginDays
  /// at 21, with no gaps. A member added at the end would take 22. Because the values are part of
  /// the wire format, inserting a member in the middle would renumber the members after it and
  /// change what the other side decodes.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EConsumptionParams")]
  public enum EConsumptionParams
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"CP_None", Value=0)]
    CP_None = 0,
    /// <summary>
    /// CP_None holds 0, so an unset EConsumptionParams field reads as none. The first real
    /// parameter starts at 1.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CP_ActionForce", Value=1)]
    CP_ActionForce = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_AuthenticAir", Value=2)]
    CP_AuthenticAir = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_Prestige", Value=3)]
    CP_Prestige = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_Wisdom", Value=4)]
    CP_Wisdom = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_Coin", Value=5)]
    CP_Coin = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_Gold", Value=6)]
    CP_Gold = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_Practice", Value=7)]
    CP_Practice = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_VIPLevel", Value=8)]
    CP_VIPLevel = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_VipExp", Value=9)]
    CP_VipExp = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_Achievement", Value=10)]
    CP_Achievement = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_Level", Value=11)]
    CP_Level = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_BlueGem", Value=12)]
    CP_BlueGem = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_PurpleGem", Value=13)]
    CP_PurpleGem = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_OrangeGem", Value=14)]
    CP_OrangeGem = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_SoulStone", Value=15)]
    CP_SoulStone = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_FightStar", Value=16)]
    CP_FightStar = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_IntensifyPoints", Value=17)]
    CP_IntensifyPoints = 17,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_Activity", Value=18)]
    CP_Activity = 18,
    /// <summary>
    /// Members are ordered by value, not grouped by meaning. CP_FightStarByMap sits at 19, after
    /// CP_Activity, and not beside CP_FightStar at 16.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CP_FightStarByMap", Value=19)]
    CP_FightStarByMap = 19,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_LaudPoints", Value=20)]
    CP_LaudPoints = 20,
    [global::ProtoBuf.ProtoEnum(Name=@"CP_LoginDays", Value=21)]
    CP_LoginDays = 21
  }
  
  /// <summary>
  /// Equipment slots run from 1 to 5, with EquipType_None at 0. An unset slot reads as none and not
  /// as a weapon.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EEquipType")]
  public enum EEquipType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"EquipType_None", Value=0)]
    EquipType_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"EquipType_Weapon", Value=1)]
    EquipType_Weapon = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"EquipType_Hat", Value=2)]
    EquipType_Hat = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"EquipType_Ornament", Value=3)]
    EquipType_Ornament = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"EquipType_Clothes", Value=4)]
    EquipType_Clothes = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"EquipType_Shoes", Value=5)]
    EquipType_Shoes = 5
  }
  
  /// <summary>
  /// This is the only enum in the region with no member at 0; values start at 1. An
  /// EExpertAdviceType field left at its C# default therefore holds 0, which matches no named
  /// member. Code reading this enum cannot count on the default being Low, and should set the field
  /// explicitly if Low is meant.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EExpertAdviceType")]
  public enum EExpertAdviceType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"EAdviceType_Low", Value=1)]
    EAdviceType_Low = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"EAdviceType_Middle", Value=2)]
    EAdviceType_Middle = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"EAdviceType_High", Value=3)]
    EAdviceType_High = 3
  }
  
  /// <summary>
  /// Purchase kinds run from 0 to 15, but the value 5 has no member. The numbering jumps from
  /// SchoolChallengeTimes at 4 to ManuWarriorTimes at 6. Casting the integer 5 to EFastBuyType
  /// still compiles in C#, but the result has no name, so a switch over this enum needs a default
  /// branch to handle it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EFastBuyType")]
  public enum EFastBuyType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_None", Value=0)]
    FastBuy_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_ActionForce", Value=1)]
    FastBuy_ActionForce = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_AuthenticAir", Value=2)]
    FastBuy_AuthenticAir = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_Coins", Value=3)]
    FastBuy_Coins = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_SchoolChallengeTimes", Value=4)]
    FastBuy_SchoolChallengeTimes = 4,
    /// <summary>
    /// ManuWarriorTimes keeps the value 6 even though it follows 4 in the list. Renumbering it to 5
    /// to close the gap would change the value it carries on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_ManuWarriorTimes", Value=6)]
    FastBuy_ManuWarriorTimes = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_EquipToSoulTimes", Value=7)]
    FastBuy_EquipToSoulTimes = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_InnSummonTimes", Value=8)]
    FastBuy_InnSummonTimes = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_ZillionareRoll", Value=9)]
    FastBuy_ZillionareRoll = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_HeroIslandIncLimit", Value=10)]
    FastBuy_HeroIslandIncLimit = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_WrestSlotTimes", Value=11)]
    FastBuy_WrestSlotTimes = 11,
    /// <summary>
    /// The three MonsterKillTimes members sit at consecutive values 12, 13 and 14, one for each
    /// instance difficulty named.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_NormalInstanceMonsterKillTimes", Value=12)]
    FastBuy_NormalInstanceMonsterKillTimes = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_HardInstanceMonsterKillTimes", Value=13)]
    FastBuy_HardInstanceMonsterKillTimes = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_HeroInstanceMonsterKillTimes", Value=14)]
    FastBuy_HeroInstanceMonsterKillTimes = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"FastBuy_BloodFightRevive", Value=15)]
    FastBuy_BloodFightRevive = 15
  }
  
  /// <summary>
  /// Attack type has only two values, and Close is 0. A field left at its C# default therefore
  /// reads as close range, not as an unset value.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EAttackType")]
  public enum EAttackType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"AttackType_Close", Value=0)]
    AttackType_Close = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"AttackType_Distance", Value=1)]
    AttackType_Distance = 1
  }
  
  /// <summary>
  /// Base fight stats are numbered from 0 to 10 with Hp at 0. A default EFightBasePro value
  /// therefore names Hp rather than meaning none.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EFightBasePro")]
  public enum EFightBasePro
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"EFightBasePro_EMP_Hp", Value=0)]
    EFightBasePro_EMP_Hp = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"EFightBasePro_EMP_OutterPower", Value=1)]
    EFightBasePro_EMP_OutterPower = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"EFightBasePro_EMP_InnerPower", Value=2)]
    EFightBasePro_EMP_InnerPower = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"EFightBasePro_EMP_AgilityPower", Value=3)]
    EFightBasePro_EMP_AgilityPower = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"EFightBasePro_EMP_DefencePower", Value=4)]
    EFightBasePro_EMP_DefencePower = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"EFightBasePro_EMP_Hit", Value=5)]
    EFightBasePro_EMP_Hit = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"EFightBasePro_EMP_Dodge", Value=6)]
    EFightBasePro_EMP_Dodge = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"EFightBasePro_EMP_Crit", Value=7)]
    EFightBasePro_EMP_Crit = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"EFightBasePro_EMP_Tenacity", Value=8)]
    EFightBasePro_EMP_Tenacity = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"EFightBasePro_EMP_Wreck", Value=9)]
    EFightBasePro_EMP_Wreck = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"EFightBasePro_EMP_Shove", Value=10)]
    EFightBasePro_EMP_Shove = 10,
    /// <summary>
    /// The final member has the value 11, which equals the number of stat members before it (0
    /// through 10). Code that sizes a per-stat array or bounds a loop with it gets room for every
    /// stat. A stat added after it would fall outside that count.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EFightBasePro_EFightBasePro", Value=11)]
    EFightBasePro_EFightBasePro = 11
  }
  
  /// <summary>
  /// Client platform identifiers go from 0 to 60. ClientType_None is 0 and ClientType_Test is 1.
  /// The sequence has gaps: no member holds 31 to 33, 36, 39 or 40. Those numbers can still be cast
  /// to EClientType but match no name. A new platform should take a number not used by any member,
  /// whether one of the gaps or 61.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EClientType")]
  public enum EClientType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_None", Value=0)]
    ClientType_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_Test", Value=1)]
    ClientType_Test = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_91IOS", Value=2)]
    ClientType_91IOS = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_91Android", Value=3)]
    ClientType_91Android = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_AppStore_TW", Value=4)]
    ClientType_AppStore_TW = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_AppStore_CH", Value=5)]
    ClientType_AppStore_CH = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_25PP_IOS", Value=6)]
    ClientType_25PP_IOS = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_UC_Android", Value=7)]
    ClientType_UC_Android = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_DJ_Android", Value=8)]
    ClientType_DJ_Android = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_GFan", Value=9)]
    ClientType_GFan = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_AppStore_EN", Value=10)]
    ClientType_AppStore_EN = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_Elvato_Android", Value=11)]
    ClientType_Elvato_Android = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_TongBuTui_IOS", Value=12)]
    ClientType_TongBuTui_IOS = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_Rekoo", Value=13)]
    ClientType_Rekoo = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_FastUse_IOS", Value=14)]
    ClientType_FastUse_IOS = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_UC_IOS", Value=15)]
    ClientType_UC_IOS = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_YouMi_Andriod", Value=16)]
    ClientType_YouMi_Andriod = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_OPPO_Andriod", Value=17)]
    ClientType_OPPO_Andriod = 17,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_360_Android", Value=18)]
    ClientType_360_Android = 18,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_I4_IOS", Value=19)]
    ClientType_I4_IOS = 19,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_Itools_IOS", Value=20)]
    ClientType_Itools_IOS = 20,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_DJ_IOS", Value=21)]
    ClientType_DJ_IOS = 21,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_XY_IOS", Value=22)]
    ClientType_XY_IOS = 22,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_HM_IOS", Value=23)]
    ClientType_HM_IOS = 23,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_YmAppStore_IOS", Value=24)]
    ClientType_YmAppStore_IOS = 24,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_BDDK_Android", Value=25)]
    ClientType_BDDK_Android = 25,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_WDJ_Android", Value=26)]
    ClientType_WDJ_Android = 26,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_XM_Android", Value=27)]
    ClientType_XM_Android = 27,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_TBT_Android", Value=28)]
    ClientType_TBT_Android = 28,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_PP_Android", Value=29)]
    ClientType_PP_Android = 29,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_itools_Android", Value=30)]
    ClientType_itools_Android = 30,
    /// <summary>
    /// The numbering jumps here from 30 (itools_Android) to 34. Values 31, 32 and 33 belong to no
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_YYB_Android", Value=34)]
    ClientType_YYB_Android = 34,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_3GMH_Android", Value=35)]
    ClientType_3GMH_Android = 35,
    /// <summary>
    /// JF_Android is 37, which leaves 36 unnamed between 3GMH_Android at 35 and this member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_JF_Android", Value=37)]
    ClientType_JF_Android = 37,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_MMY_Android", Value=38)]
    ClientType_MMY_Android = 38,
    /// <summary>
    /// OW_IOS is 41 after MMY_Android at 38, so 39 and 40 belong to no member. From here on, values
    /// run without gaps up to ClientType_Android at 60.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_OW_IOS", Value=41)]
    ClientType_OW_IOS = 41,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_YmDemo", Value=42)]
    ClientType_YmDemo = 42,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_Baidu_Android", Value=43)]
    ClientType_Baidu_Android = 43,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_4399_Android", Value=44)]
    ClientType_4399_Android = 44,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_HuaWei_Android", Value=45)]
    ClientType_HuaWei_Android = 45,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_Vivo_Android", Value=46)]
    ClientType_Vivo_Android = 46,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_MeiZu_Android", Value=47)]
    ClientType_MeiZu_Android = 47,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_KuPai_Android", Value=48)]
    ClientType_KuPai_Android = 48,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_LianXiang_Android", Value=49)]
    ClientType_LianXiang_Android = 49,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_JinLi_Android", Value=50)]
    ClientType_JinLi_Android = 50,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_37_Android", Value=51)]
    ClientType_37_Android = 51,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_AnZhi_Android", Value=52)]
    ClientType_AnZhi_Android = 52,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_OW_Android", Value=53)]
    ClientType_OW_Android = 53,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_49_Android", Value=54)]
    ClientType_49_Android = 54,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_YingYongHui_Android", Value=55)]
    ClientType_YingYongHui_Android = 55,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_UnionBaoPai", Value=56)]
    ClientType_UnionBaoPai = 56,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_Amazon_Android", Value=57)]
    ClientType_Amazon_Android = 57,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_Huizi_Android", Value=58)]
    ClientType_Huizi_Android = 58,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_Web", Value=59)]
    ClientType_Web = 59,
    [global::ProtoBuf.ProtoEnum(Name=@"ClientType_Android", Value=60)]
    ClientType_Android = 60
  }
  
  /// <summary>
  /// Buff parameters come in pairs: a flat amount on an odd value, followed by its rate form on the
  /// next even value. MaxHp is 1 and its rate is 2, OutterPower is 3 and 4, InnerPower is 5 and 6,
  /// AgilityPower is 7 and 8, DefencePower is 9 and 10. Zero is EFB_None.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EFightBuffParams")]
  public enum EFightBuffParams
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"EFB_None", Value=0)]
    EFB_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"EFB_MaxHp", Value=1)]
    EFB_MaxHp = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"EFP_MaxHpRate", Value=2)]
    EFP_MaxHpRate = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"EFB_OutterPower", Value=3)]
    EFB_OutterPower = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"EFB_OutterPowerRate", Value=4)]
    EFB_OutterPowerRate = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"EFB_InnerPower", Value=5)]
    EFB_InnerPower = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"EFB_InnerPowerRate", Value=6)]
    EFB_InnerPowerRate = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"EFB_AgilityPower", Value=7)]
    EFB_AgilityPower = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"EFB_AgilityPowerRate", Value=8)]
    EFB_AgilityPowerRate = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"EFB_DefencePower", Value=9)]
    EFB_DefencePower = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"EFB_DefencePowerRate", Value=10)]
    EFB_DefencePowerRate = 10
  }
  
  /// <summary>
  /// Values 1 to 9 form three triples of accumulate, single and loop variants: gold consumption at
  /// 1 to 3, coin consumption at 4 to 6 and recharge at 7 to 9. For example, LoopRecharge is 9, the
  /// third member of the recharge triple. ActivityType_None is 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EActivityType")]
  public enum EActivityType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_None", Value=0)]
    ActivityType_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_AccumulateConsumeGold", Value=1)]
    ActivityType_AccumulateConsumeGold = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_ConsumeGold", Value=2)]
    ActivityType_ConsumeGold = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_LoopConsumeGold", Value=3)]
    ActivityType_LoopConsumeGold = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_AccumulateConsumeCoin", Value=4)]
    ActivityType_AccumulateConsumeCoin = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_ConsumeCoin", Value=5)]
    ActivityType_ConsumeCoin = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_LoopConsumeCoin", Value=6)]
    ActivityType_LoopConsumeCoin = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_AccumulateRecharge", Value=7)]
    ActivityType_AccumulateRecharge = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_Recharge", Value=8)]
    ActivityType_Recharge = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_LoopRecharge", Value=9)]
    ActivityType_LoopRecharge = 9,
    /// <summary>
    /// From 10 to 19, each value is a single activity kind with no accumulate or loop partner.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_RechargeRewardPlan", Value=10)]
    ActivityType_RechargeRewardPlan = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_Snatch", Value=11)]
    ActivityType_Snatch = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_GroupBuyItem", Value=12)]
    ActivityType_GroupBuyItem = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_Login", Value=13)]
    ActivityType_Login = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_Discount", Value=14)]
    ActivityType_Discount = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_AddReward", Value=15)]
    ActivityType_AddReward = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_ConsumeItem", Value=16)]
    ActivityType_ConsumeItem = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_FunctionLevel", Value=17)]
    ActivityType_FunctionLevel = 17,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_Inn", Value=18)]
    ActivityType_Inn = 18,
    [global::ProtoBuf.ProtoEnum(Name=@"ActivityType_Announce", Value=19)]
    ActivityType_Announce = 19
  }
  
  /// <summary>
  /// Spot kinds are 1 to 3, and BFST_None is 0. An unset spot type reads as none rather than as a
  /// monster.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EBloodFightSpotType")]
  public enum EBloodFightSpotType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"BFST_None", Value=0)]
    BFST_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"BFST_Monster", Value=1)]
    BFST_Monster = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"BFST_Buff", Value=2)]
    BFST_Buff = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"BFST_Treasure", Value=3)]
    BFST_Treasure = 3
  }
  
  /// <summary>
  /// For each card rank, the value equals the card count in its name minus three. FourCards is 1 (4
  /// − 3), FiveCards is 2 and SixCards is 3. BFRT_None is 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EBloodFightRankType")]
  public enum EBloodFightRankType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"BFRT_None", Value=0)]
    BFRT_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"BFRT_FourCards", Value=1)]
    BFRT_FourCards = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"BFRT_FiveCards", Value=2)]
    BFRT_FiveCards = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"BFRT_SixCards", Value=3)]
    BFRT_SixCards = 3
  }
  
  /// <summary>
  /// Chat payload kinds start at 2, because no member holds the value 1. An integer 1 cast to
  /// EChatType has no name. A switch over this enum covers ECT_None at 0 and then 2 through 9.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EChatType")]
  public enum EChatType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"ECT_None", Value=0)]
    ECT_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"ECT_Countenance", Value=2)]
    ECT_Countenance = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"ECT_TemplateItem", Value=3)]
    ECT_TemplateItem = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"ECT_Equip", Value=4)]
    ECT_Equip = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"ECT_Warrior", Value=5)]
    ECT_Warrior = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"ECT_Map", Value=6)]
    ECT_Map = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"ECT_Skill", Value=7)]
    ECT_Skill = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"ECT_Param", Value=8)]
    ECT_Param = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"ECT_LootReward", Value=9)]
    ECT_LootReward = 9
  }
  
  /// <summary>
  /// Two ranges are used. FakeRandom_None is 0 and FakeRandom_Acupoint is 1, then the Inn members
  /// start a separate block at 1000. Values from 2 to 999 are unused.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EFakeRandomType")]
  public enum EFakeRandomType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"FakeRandom_None", Value=0)]
    FakeRandom_None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"FakeRandom_Acupoint", Value=1)]
    FakeRandom_Acupoint = 1,
    /// <summary>
    /// The Inn block is numbered 1000, 1001 and 1002 in the order ten, hundred and ten thousand
    /// from the member names. The values are consecutive even though the named magnitudes grow by
    /// factors of ten and a hundred.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FakeRandom_InnOneOfTen", Value=1000)]
    FakeRandom_InnOneOfTen = 1000,
    [global::ProtoBuf.ProtoEnum(Name=@"FakeRandom_InnOneOfHundred", Value=1001)]
    FakeRandom_InnOneOfHundred = 1001,
    [global::ProtoBuf.ProtoEnum(Name=@"FakeRandom_InnOneOfTenThousand", Value=1002)]
    FakeRandom_InnOneOfTenThousand = 1002
  }
  
  /// <summary>
  /// Daily target kinds run from 0 to 17 with no gaps. Unlike most enums here, the value 0 is a
  /// real target, EAT_MonthCard, and not a none member. A field left at its C# default therefore
  /// names the month-card target and cannot be told apart from one set to it deliberately.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EDailyTargetType")]
  public enum EDailyTargetType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_MonthCard", Value=0)]
    EAT_MonthCard = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_GatesFight_TIMES_15", Value=1)]
    EAT_GatesFight_TIMES_15 = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_GatesFight_TIMES_35", Value=2)]
    EAT_GatesFight_TIMES_35 = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_BaiJiaYan", Value=3)]
    EAT_BaiJiaYan = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_DailyLogin_Times", Value=4)]
    EAT_DailyLogin_Times = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_DailyCheckIn_VIPEXP", Value=5)]
    EAT_DailyCheckIn_VIPEXP = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_SignIn_Story", Value=6)]
    EAT_SignIn_Story = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_WorldBoss_Times", Value=7)]
    EAT_WorldBoss_Times = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_DrawCrad_300", Value=8)]
    EAT_DrawCrad_300 = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_BloodFight_Times", Value=9)]
    EAT_BloodFight_Times = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_Develop_Times", Value=10)]
    EAT_Develop_Times = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_SwordArena_Times", Value=11)]
    EAT_SwordArena_Times = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_Rob_Times", Value=12)]
    EAT_Rob_Times = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_Joust_Times", Value=13)]
    EAT_Joust_Times = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_Rob_Times_Suc", Value=14)]
    EAT_Rob_Times_Suc = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_Wrest_Slot_Exp", Value=15)]
    EAT_Wrest_Slot_Exp = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_Acupoint", Value=16)]
    EAT_Acupoint = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_WoShiGaoShou", Value=17)]
    EAT_WoShiGaoShou = 17,
    /// <summary>
    /// EAT_Max is 18, one past the last real target (17) and equal to the count of members before
    /// it. This makes it usable as an exclusive upper bound or an array length over the targets. A
    /// target added after it would lie outside that bound, so a new target placed here would need
    /// EAT_Max moved past it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EAT_Max", Value=18)]
    EAT_Max = 18
  }
  
  #endregion
}
