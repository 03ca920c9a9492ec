/*
 * Defines the numeric codes that label actions in protocol data, mapped for protobuf-net so that
 * each member travels as its explicit number. Values are assigned by hand and are sparse, falling
 * into numeric blocks such as the 40s, 500s, 1600s and 9100s. Declaration order does not follow
 * numeric order, so a member's meaning rests only on its number. Each attribute Name equals its
 * identifier and each attribute Value equals its initializer.
 */
namespace data
{
  /// <summary>
  /// The schema name comes from this contract Name string; renaming the C# enum does not change it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"EPlayBehaviorType")]
  public enum EPlayBehaviorType
  {
            
    /// <summary>
    /// Zero is the C# default, so an unset field of this type reads as PBT_None.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_None", Value = 0)]
    PBT_None = 0,
            
    /// <summary>
    /// Because only the number is serialised, an existing number must never be reassigned. Casting
    /// an int that no member uses, such as 42, gives an unnamed value whose ToString is the digits
    /// "42", and Enum.IsDefined returns false for it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_Login", Value = 1)]
    PBT_Login = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_Logout", Value = 2)]
    PBT_Logout = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_LevelUp", Value = 3)]
    PBT_LevelUp = 3,
            
    /// <summary>
    /// The numbering jumps from 4 to 40 after this member; the numbers from 5 to 39 are unused by
    /// this enum.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_BaseWarriorInit", Value = 4)]
    PBT_BaseWarriorInit = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SwordArenaChallenge", Value = 40)]
    PBT_SwordArenaChallenge = 40,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SwordArenaRankReward", Value = 41)]
    PBT_SwordArenaRankReward = 41,
            
    /// <summary>
    /// The sequence goes 40, 41, 43 with nothing at 42, so a new member needing a number in this
    /// block can take 42 without clashing.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SwordArenaCleanCD", Value = 43)]
    PBT_SwordArenaCleanCD = 43,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SwordArenaIncLimit", Value = 44)]
    PBT_SwordArenaIncLimit = 44,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SwordArenaIntegralReward", Value = 45)]
    PBT_SwordArenaIntegralReward = 45,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SwordArenaIncIntegral", Value = 46)]
    PBT_SwordArenaIncIntegral = 46,
            
    /// <summary>
    /// Two numbers later, 50 and 51, sit in a block of their own, apart from the 40s above.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_GmCommand", Value = 50)]
    PBT_GmCommand = 50,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_HeroUpQuality", Value = 51)]
    PBT_HeroUpQuality = 51,
            
    /// <summary>
    /// With 71 here and 74 next, both 72 and 73 are still free.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_InstanceKillMonster", Value = 71)]
    PBT_InstanceKillMonster = 71,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_InstanceJoust", Value = 74)]
    PBT_InstanceJoust = 74,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SetFormBook", Value = 100)]
    PBT_SetFormBook = 100,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_OpenTreasureBox", Value = 140)]
    PBT_OpenTreasureBox = 140,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_OpenGoldTreasureBox", Value = 141)]
    PBT_OpenGoldTreasureBox = 141,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_GiftPackage", Value = 170)]
    PBT_GiftPackage = 170,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_GiftCode", Value = 171)]
    PBT_GiftCode = 171,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_GiftDate", Value = 172)]
    PBT_GiftDate = 172,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_UseItem", Value = 180)]
    PBT_UseItem = 180,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SellItem", Value = 181)]
    PBT_SellItem = 181,
    /// <summary>
    /// 190-200世界消息
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SendWorldMessage", Value = 190)]
    PBT_SendWorldMessage = 190,
            
    /// <summary>
    /// 191 is the last member before the 200 block; nothing uses 192 to 199.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_UpgradeLoot", Value = 191)]
    PBT_UpgradeLoot = 191,
    /// <summary>
    /// 快速购买行动力
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_FastBuyActionForce", Value = 200)]
    PBT_FastBuyActionForce = 200,
    /// <summary>
    /// 快速购买真气
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_FastBuyAuthenticAir", Value = 201)]
    PBT_FastBuyAuthenticAir = 201,
    /// <summary>
    /// 快速购买铜钱
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_FastBuyCoins", Value = 202)]
    PBT_FastBuyCoins = 202,
    /// <summary>
    /// 购买
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_Buy", Value = 203)]
    PBT_Buy = 203,
    /// <summary>
    /// 快速购买听涛台挑战次数
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_FastBuySchoolChallenge", Value = 204)]
    PBT_FastBuySchoolChallenge = 204,
            
    /// <summary>
    /// 205 and 206 continue the 200 block directly, so the next free number in that block is 207.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_FastBuyInstanceMonsterKillTimes", Value = 205)]
    PBT_FastBuyInstanceMonsterKillTimes = 205,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_FastBuyWrestSlotTimes", Value = 206)]
    PBT_FastBuyWrestSlotTimes = 206,
            
    /// <summary>
    /// The 300-block member with Value 300 is declared far below, after 2203; the position in the
    /// file says nothing about the number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_TimingReward", Value = 310)]
    PBT_TimingReward = 310,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_BaiJiaYan", Value = 311)]
    PBT_BaiJiaYan = 311,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_ExpertAdvice", Value = 312)]
    PBT_ExpertAdvice = 312,
    /// <summary>
    /// 360-369
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_Consecrate", Value = 360)]
    PBT_Consecrate = 360,
    /// <summary>
    /// 无双开启
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_WrestSlot", Value = 361)]
    PBT_WrestSlot = 361,
    /// <summary>
    /// 480-490充值礼包系统
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_Recharge", Value = 480)]
    PBT_Recharge = 480,
    /// <summary>
    /// 首冲
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_FirstRechargeReward", Value = 481)]
    PBT_FirstRechargeReward = 481,
    /// <summary>
    /// 首冲后续
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_RechargeGift", Value = 482)]
    PBT_RechargeGift = 482,
            
    /// <summary>
    /// 483 closes the 480 block; 484 is the next free number there.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_Exchange", Value = 483)]
    PBT_Exchange = 483,
    /// <summary>
    /// 500世界boss
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_WorldBoss", Value = 500)]
    PBT_WorldBoss = 500,
    /// <summary>
    /// 501
    /// 通用冷却
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_WorldBossCoolDown", Value = 501)]
    PBT_WorldBossCoolDown = 501,
    /// <summary>
    /// 502
    /// 速复活
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_WorldBossRevive", Value = 502)]
    PBT_WorldBossRevive = 502,
    /// <summary>
    /// 503
    /// 开启战神状态
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_WorldBossAddAttack", Value = 503)]
    PBT_WorldBossAddAttack = 503,
            
    /// <summary>
    /// The 500 block is filled without gaps from 500 to 505.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_WorldBossScapegoatBaby", Value = 504)]
    PBT_WorldBossScapegoatBaby = 504,
    /// <summary>
    /// 505
    /// 续上一口气
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_WorldBossLastHurt", Value = 505)]
    PBT_WorldBossLastHurt = 505,
            
    /// <summary>
    /// 600, 601 and 602 form a short block; 603 is the next free number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_LoginRaffle", Value = 600)]
    PBT_LoginRaffle = 600,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_GambleRaffle", Value = 601)]
    PBT_GambleRaffle = 601,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_GambleRaffleRefresh", Value = 602)]
    PBT_GambleRaffleRefresh = 602,
            
    /// <summary>
    /// This 1600 block is declared before the member numbered 1000, another case where file order
    /// and numeric order differ.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_BloodFightRefresh", Value = 1600)]
    PBT_BloodFightRefresh = 1600,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_BloodFightChooseInitBuff", Value = 1601)]
    PBT_BloodFightChooseInitBuff = 1601,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_BloodFightGo", Value = 1602)]
    PBT_BloodFightGo = 1602,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_BloodFightFightMonster", Value = 1603)]
    PBT_BloodFightFightMonster = 1603,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_BloodFightChooseBuff", Value = 1604)]
    PBT_BloodFightChooseBuff = 1604,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_BloodFightChooseTreasure", Value = 1605)]
    PBT_BloodFightChooseTreasure = 1605,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_BloodFightRankBalance", Value = 1606)]
    PBT_BloodFightRankBalance = 1606,
            
    /// <summary>
    /// 1607 is the highest number in the 1600 block, and 1600 to 1607 are all used.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_BloodFightRevive", Value = 1607)]
    PBT_BloodFightRevive = 1607,
    /// <summary>
    /// 1000-1199邮寄系统用到
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_MailGift", Value = 1000)]
    PBT_MailGift = 1000,
    /// <summary>
    /// 1800-1899卡牌礼包系统
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_GiftBuy", Value = 1800)]
    PBT_GiftBuy = 1800,
    /// <summary>
    /// 2000-2029限时特选系统
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_TimingSaleBuy", Value = 2000)]
    PBT_TimingSaleBuy = 2000,
            
    /// <summary>
    /// 2000 to 2003 are used without gaps by this block.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SaleBuy", Value = 2001)]
    PBT_SaleBuy = 2001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_LevelSaleBuy", Value = 2002)]
    PBT_LevelSaleBuy = 2002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_DailySaleBuy", Value = 2003)]
    PBT_DailySaleBuy = 2003,
            
    /// <summary>
    /// 2100 to 2103 form a block of their own with no gaps.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_WarriorDevelop", Value = 2100)]
    PBT_WarriorDevelop = 2100,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_WarriorDevelopSave", Value = 2101)]
    PBT_WarriorDevelopSave = 2101,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_WarriorDevelopCancel", Value = 2102)]
    PBT_WarriorDevelopCancel = 2102,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_WarriorResetDevelop", Value = 2103)]
    PBT_WarriorResetDevelop = 2103,
    /// <summary>
    /// 2200-2229装备（包括非装备的）
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_InstallEquip", Value = 2200)]
    PBT_InstallEquip = 2200,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_UninstallEquip", Value = 2201)]
    PBT_UninstallEquip = 2201,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_GemInlay", Value = 2202)]
    PBT_GemInlay = 2202,
            
    /// <summary>
    /// The next member declared has the value 300, not 2204. Before adding a member, search the
    /// whole enum for the chosen number rather than checking only neighbouring lines.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_GemUnInlay", Value = 2203)]
    PBT_GemUnInlay = 2203,
    /// <summary>
    /// 300-309星盘系统 
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_FightStarMapGift", Value = 300)]
    PBT_FightStarMapGift = 300,
    /// <summary>
    /// 2400-2500布阵系统
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SetFightWarrior", Value = 2400)]
    PBT_SetFightWarrior = 2400,
            
    /// <summary>
    /// Only 2400 and 2401 are used in this block.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SetFiveElementWarrior", Value = 2401)]
    PBT_SetFiveElementWarrior = 2401,
    /// <summary>
    /// 2500-2549技能系统
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_InstallSkill", Value = 2500)]
    PBT_InstallSkill = 2500,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_UninstallSkill", Value = 2501)]
    PBT_UninstallSkill = 2501,
            
    /// <summary>
    /// 3000 and 3001 stand in their own block, between the 2500s and the 4000s.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_AcupointLevelUp", Value = 3000)]
    PBT_AcupointLevelUp = 3000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_AcupointChange", Value = 3001)]
    PBT_AcupointChange = 3001,
    /// <summary>
    /// 升级
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_UpgradeEquip", Value = 4000)]
    PBT_UpgradeEquip = 4000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_UpgradeSkill", Value = 4001)]
    PBT_UpgradeSkill = 4001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_UpgradeFormBook", Value = 4002)]
    PBT_UpgradeFormBook = 4002,
            
    /// <summary>
    /// This block starts at 5001; no member uses 5000.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_InnSummonNormal", Value = 5001)]
    PBT_InnSummonNormal = 5001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_InnSummonHard", Value = 5002)]
    PBT_InnSummonHard = 5002,
    /// <summary>
    /// 6000-6020争霸赛
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_Rob", Value = 6000)]
    PBT_Rob = 6000,
            
    /// <summary>
    /// 6001 is the last member of the 6000 block.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_FragmentCompose", Value = 6001)]
    PBT_FragmentCompose = 6001,
    /// <summary>
    /// 7000-7199倚天系统
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_EquipSwallow", Value = 7000)]
    PBT_EquipSwallow = 7000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_EquipInlay", Value = 7001)]
    PBT_EquipInlay = 7001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_EquipUnInlay", Value = 7002)]
    PBT_EquipUnInlay = 7002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_LianHua", Value = 7003)]
    PBT_LianHua = 7003,
            
    /// <summary>
    /// 7000 to 7004 are all used without gaps.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_CardWarriorEngulf", Value = 7004)]
    PBT_CardWarriorEngulf = 7004,
    /// <summary>
    /// 8000-8999精魄（宝石合成）
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_GemSynthetic", Value = 8000)]
    PBT_GemSynthetic = 8000,
    /// <summary>
    /// 9000-9009日常目标系统
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_DailyTarget", Value = 9000)]
    PBT_DailyTarget = 9000,
    /// <summary>
    /// 角色改名
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_ChangeName", Value = 9001)]
    PBT_ChangeName = 9001,
    /// <summary>
    /// 角色改头像
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_ChangeIcon", Value = 9002)]
    PBT_ChangeIcon = 9002,
            
    /// <summary>
    /// After 9000, 9001 and 9002 the numbering continues at 9010 and 9011, leaving 9003 to 9009
    /// unused.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SOULRECURIT", Value = 9010)]
    PBT_SOULRECURIT = 9010,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_STARUPGRADE", Value = 9011)]
    PBT_STARUPGRADE = 9011,
            
    /// <summary>
    /// The 9100 block runs from 9100 to 9107, and the last members below continue at 9109 to 9111.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_CDKEYGift", Value = 9100)]
    PBT_CDKEYGift = 9100,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_HttpMailGift", Value = 9101)]
    PBT_HttpMailGift = 9101,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_SlaveGather", Value = 9102)]
    PBT_SlaveGather = 9102,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_Gainst", Value = 9103)]
    PBT_Gainst = 9103,
            
    /// <summary>
    /// 9106 is declared before 9104 and 9105. Explicit values make the order harmless, but it is
    /// one more reason to search by number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_Flog", Value = 9106)]
    PBT_Flog = 9106,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_NpcShop", Value = 9104)]
    PBT_NpcShop = 9104,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_ThirtyDaySignIn", Value = 9105)]
    PBT_ThirtyDaySignIn = 9105,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_DeamonChg", Value = 9107)]
    PBT_DeamonChg = 9107,
            
    /// <summary>
    /// No member uses 9108, which sits between the member at 9107 and this one.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_GMOP", Value = 9109)]
    PBT_GMOP = 9109,
    /// <summary>
    /// 获取邀请奖励
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_GET_INVITE_REWARD", Value = 9110)]
    PBT_GET_INVITE_REWARD = 9110,
    /// <summary>
    /// 限时兑换购买
  /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PBT_LIMIT_TIME_COST", Value = 9111)]
    PBT_LIMIT_TIME_COST = 9111
  }

}
