/*
 * Declares the protobuf-net enums used as keys for a role's stored values: ERoleGender for gender,
 * ERoleIntVars for the role's integer variables, and ERoleDailyVars for the counters whose names
 * mark them as daily. Every member carries a ProtoEnum attribute whose Value repeats the C#
 * constant and whose Name repeats the member name, so the number on the wire and the schema name
 * match the C# code. The enums hold no logic. Other code uses a member as a slot id and reads or
 * writes the integer stored under that id. Numbers are sparse and grouped by feature name:
 * SwordArena in the 600s, Map in the 800s, Inn summon in the 1000s, BloodFight in the 1900s, and
 * StrategySkill from 2000 in ERoleIntVars.
 */
using ProtoBuf;
namespace data {
	// 角色相关数据
[ProtoContract(Name = "ERoleGender")]
public enum ERoleGender {
	/// <summary>
	/// RG_None is zero, which is also default(ERoleGender), so a gender field that was never
	/// assigned reads as RG_None rather than as either named gender.
	/// </summary>
	[ProtoEnum(Value = 0, Name = "RG_None")]
	RG_None = 0,
	[ProtoEnum(Value = 1, Name = "RG_Male")]
	RG_Male = 1,
	[ProtoEnum(Value = 2, Name = "RG_Female")]
	RG_Female = 2,
	/// <summary>
	/// The gender values run 0 to 3 with no gaps. A new member needs both a new C# constant and a
	/// matching ProtoEnum Value, or the C# number and the serialized number would diverge.
	/// </summary>
	[ProtoEnum(Value = 3, Name = "RG_Infinate")]
	RG_Infinate = 3,
}

/// <summary>
/// Each member names one integer slot of a role. The number, not the position in this list, is the
/// key, so members can be declared out of order and a new one can take any unused number.
/// Renumbering or reusing a value would make data stored or sent under the old number be read as a
/// different variable.
/// </summary>
[ProtoContract(Name = "ERoleIntVars")]
public enum ERoleIntVars {
	/// <summary>
	/// Zero is the enum default, so a key that was never set reads as RV_INT_None and not as any
	/// real variable.
	/// </summary>
	[ProtoEnum(Value = 0, Name = "RV_INT_None")]
	RV_INT_None = 0,
	[ProtoEnum(Value = 1, Name = "RV_INT_RoleId")]
	RV_INT_RoleId = 1,
	[ProtoEnum(Value = 2, Name = "RV_INT_InviteRewardGot")]
	RV_INT_InviteRewardGot = 2,
	[ProtoEnum(Value = 3, Name = "RV_INT_CreateTime")]
	RV_INT_CreateTime = 3,
	[ProtoEnum(Value = 4, Name = "RV_INT_Free_Gold")]
	RV_INT_Free_Gold = 4,
	[ProtoEnum(Value = 5, Name = "RV_INT_Gold_Score")]
	RV_INT_Gold_Score = 5,
	/// <summary>
	/// No member has the value 6; numbering jumps from RV_INT_Gold_Score at 5 to RV_INT_Prestige at
	/// 7.
	/// </summary>
	[ProtoEnum(Value = 7, Name = "RV_INT_Prestige")]
	RV_INT_Prestige = 7,
	[ProtoEnum(Value = 8, Name = "RV_INT_Achievement")]
	RV_INT_Achievement = 8,
	[ProtoEnum(Value = 9, Name = "RV_INT_Capability")]
	RV_INT_Capability = 9,
	[ProtoEnum(Value = 10, Name = "RV_INT_GuildId")]
	RV_INT_GuildId = 10,
	[ProtoEnum(Value = 11, Name = "RV_INT_LastLoginTime")]
	RV_INT_LastLoginTime = 11,
	[ProtoEnum(Value = 12, Name = "RV_INT_Wisdom")]
	RV_INT_Wisdom = 12, // 智商
	[ProtoEnum(Value = 13, Name = "RV_INT_HelpSwitch")]
	RV_INT_HelpSwitch = 13, // 帮助开关
	[ProtoEnum(Value = 14, Name = "RV_INT_Coin")]
	RV_INT_Coin = 14, //  铜钱
	[ProtoEnum(Value = 15, Name = "RV_INT_Gold")]
	RV_INT_Gold = 15, // 金元
	[ProtoEnum(Value = 16, Name = "RV_INT_TotalRecharge")]
	RV_INT_TotalRecharge = 16, // 总充值
	[ProtoEnum(Value = 17, Name = "RV_INT_VipExp")]
	RV_INT_VipExp = 17, // vip经验 累计充值 
	[ProtoEnum(Value = 18, Name = "RV_INT_BlueGem")]
	RV_INT_BlueGem = 18, // 蓝色的魂石 自动专用 自动出现的蓝色 和 自动合成的蓝色
	[ProtoEnum(Value = 19, Name = "RV_INT_PurpleGem")]
	RV_INT_PurpleGem = 19, // 紫色的魂石 自动出现的紫色 不包括自动合成的
	[ProtoEnum(Value = 20, Name = "RV_INT_OrangeGem")]
	RV_INT_OrangeGem = 20, // 橙色的魂石 自动出现的橙色 不包括自动合成的
	[ProtoEnum(Value = 21, Name = "RV_INT_LastLogoutTime")]
	RV_INT_LastLogoutTime = 21, // 最后离线时间
	[ProtoEnum(Value = 22, Name = "RV_INT_SoulStone")]
	RV_INT_SoulStone = 22, // 魂石
	[ProtoEnum(Value = 23, Name = "RV_INT_AddOnActionForce")]
	RV_INT_AddOnActionForce = 23, // 在 加成系统 里买体力的次数
	[ProtoEnum(Value = 24, Name = "RV_INT_AddOnAuthenticAir")]
	RV_INT_AddOnAuthenticAir = 24, // 在 加成系统 里买阅历的次数
	[ProtoEnum(Value = 25, Name = "RV_INT_IntensifyPoints")]
	RV_INT_IntensifyPoints = 25, // 强化积分
	[ProtoEnum(Value = 26, Name = "RV_INT_LaudPoints")]
	RV_INT_LaudPoints = 26, // 好评积分
	[ProtoEnum(Value = 27, Name = "RV_INT_RechargeTimes")]
	RV_INT_RechargeTimes = 27, // 总充值次数
	[ProtoEnum(Value = 28, Name = "RV_INT_FirstRechargeRewardGolds")]
	RV_INT_FirstRechargeRewardGolds = 28, 
	[ProtoEnum(Value = 29, Name = "RV_INT_FirstRechargeRewardFetched")]
	RV_INT_FirstRechargeRewardFetched = 29, 
	[ProtoEnum(Value = 30, Name = "RV_INT_Platform")]
	RV_INT_Platform = 30, // 平台编号（android 1， ios 2， 360 3 等）
	[ProtoEnum(Value = 31, Name = "RV_INT_PlatformGender")]
	RV_INT_PlatformGender = 31, // 平台性别
	[ProtoEnum(Value = 32, Name = "RV_INT_ContinueLoginDays")]
	RV_INT_ContinueLoginDays = 32, // 连续登录天数（至少为1）
	[ProtoEnum(Value = 33, Name = "RV_INT_TotalLoginTimes")]
	RV_INT_TotalLoginTimes = 33, // 总登录天数
	[ProtoEnum(Value = 34, Name = "RV_INT_Client")]
	RV_INT_Client = 34, // 客户端（iphone或android）
	[ProtoEnum(Value = 35, Name = "RV_INT_TotalAcquiredGlory")]
	RV_INT_TotalAcquiredGlory = 35, // 累计获得的荣誉
	[ProtoEnum(Value = 36, Name = "RV_INT_TitleId")]
	RV_INT_TitleId = 36, // 称号id
	[ProtoEnum(Value = 37, Name = "RV_INT_FirstRechargeRewardGiftFetched")]
	RV_INT_FirstRechargeRewardGiftFetched = 37, // 每日充值礼包是否已领取
	[ProtoEnum(Value = 38, Name = "RV_INT_OpenTreasureBoxIntegral")]
	RV_INT_OpenTreasureBoxIntegral = 38, // 抽奖积分=累计充值额/抽奖消费的元宝数
	[ProtoEnum(Value = 39, Name = "RV_INT_OpenTreasureBoxNum")]
	RV_INT_OpenTreasureBoxNum = 39, // 开启宝箱的次数 为领取累计抽奖积分奖励(-1,礼包可领取 0-10 累计充值金额代表档次)
	[ProtoEnum(Value = 40, Name = "RV_INT_LoginDays")]
	RV_INT_LoginDays = 40, // 自然登录天数（至少为1）
	[ProtoEnum(Value = 41, Name = "RV_INT_VoiceSignatureLength")]
	RV_INT_VoiceSignatureLength = 41, // 留言时长
	[ProtoEnum(Value = 42, Name = "RV_INT_ExchangeProgressId")]
	RV_INT_ExchangeProgressId = 42, // 攻城略地兑换id
	[ProtoEnum(Value = 43, Name = "RV_INT_BuySpecialBox")]
	RV_INT_BuySpecialBox = 43, // 购买3元红色宝箱
	[ProtoEnum(Value = 44, Name = "RV_INT_BuySpecialKey")]
	RV_INT_BuySpecialKey = 44, // 购买3元三色通用钥匙
	[ProtoEnum(Value = 45, Name = "RV_INT_TotalCosumeGold")]
	RV_INT_TotalCosumeGold = 45, // 消费总额 VIP
	/// <summary>
	/// Values 46 to 49 are unused; the next member after RV_INT_TotalCosumeGold at 45 is 50.
	/// </summary>
	[ProtoEnum(Value = 50, Name = "RV_INT_LoginInfo")]
	RV_INT_LoginInfo = 50, // 登录信息
	[ProtoEnum(Value = 51, Name = "RV_INT_OnLineTime")]
	RV_INT_OnLineTime = 51, // 每次在线时间
	[ProtoEnum(Value = 52, Name = "RV_INT_OutLineTime")]
	RV_INT_OutLineTime = 52, // 每次离线时间
	[ProtoEnum(Value = 53, Name = "RV_INT_AuthState")]
	RV_INT_AuthState = 53, // 实名认证
	[ProtoEnum(Value = 54, Name = "RV_INT_ChatBan")]
	RV_INT_ChatBan = 54, // 聊天禁言
	[ProtoEnum(Value = 55, Name = "RV_INT_LevelChgTime")]
	RV_INT_LevelChgTime = 55, // 国家爵位变更时间
	[ProtoEnum(Value = 56, Name = "RV_INT_Celebrity")]
	RV_INT_Celebrity = 56, // 声望
	/// <summary>
	/// Values 57 to 59 are unused, and the Buy box and key slots resume at 60 to 63, after
	/// RV_INT_BuySpecialBox and RV_INT_BuySpecialKey at 43 and 44.
	/// </summary>
	[ProtoEnum(Value = 60, Name = "RV_INT_BuyBlueBox")]
	RV_INT_BuyBlueBox = 60, // 购买3元蓝色宝箱
	[ProtoEnum(Value = 61, Name = "RV_INT_BuyBlueKey")]
	RV_INT_BuyBlueKey = 61, // 购买3元蓝色通用钥匙
	[ProtoEnum(Value = 62, Name = "RV_INT_BuyGreenBox")]
	RV_INT_BuyGreenBox = 62, // 购买3元绿色宝箱
	[ProtoEnum(Value = 63, Name = "RV_INT_BuyGreenKey")]
	RV_INT_BuyGreenKey = 63, // 购买3元绿色通用钥匙

	/// <summary>
	/// The SwordArena slots start at 602. RV_INT_SwordArenaChallengeCDLock has no comment of its
	/// own, and no member here uses 600 or 601.
	/// </summary>
	[ProtoEnum(Value = 602, Name = "RV_INT_SwordArenaChallengeCDLock")]
	RV_INT_SwordArenaChallengeCDLock = 602,

	[ProtoEnum(Value = 603, Name = "RV_INT_SwordArenaContinueWinTimes")]
	RV_INT_SwordArenaContinueWinTimes = 603, // 决斗场VIP奖励连胜次数
	[ProtoEnum(Value = 604, Name = "RV_INT_SwordArenaIntegral")]
	RV_INT_SwordArenaIntegral = 604, // 决斗场积分

	[ProtoEnum(Value = 700, Name = "RV_INT_LastGmMakeUpGiftId")]
	RV_INT_LastGmMakeUpGiftId = 700, // 最后一次补偿礼包id
	[ProtoEnum(Value = 701, Name = "RV_INT_LastDateGiftId")]
	RV_INT_LastDateGiftId = 701, // 最后一次福利礼包
	/// <summary>
	/// The four Map slots take 800 to 803 in a row, so the map id, its x and y, and the map
	/// parameter are four separate integers rather than one packed value.
	/// </summary>
	[ProtoEnum(Value = 800, Name = "RV_INT_MapInfo")]
	RV_INT_MapInfo = 800, // 锁定的地图id
	[ProtoEnum(Value = 801, Name = "RV_INT_MapX")]
	RV_INT_MapX = 801, // 锁定的地图x
	[ProtoEnum(Value = 802, Name = "RV_INT_MapY")]
	RV_INT_MapY = 802, // 锁定的地图 y
	[ProtoEnum(Value = 803, Name = "RV_INT_MapParam")]
	RV_INT_MapParam = 803, // 战斗后退出的地图参数

	[ProtoEnum(Value = 900, Name = "RV_INT_TotalAdventureTimes")]
	RV_INT_TotalAdventureTimes = 900, // 奇遇任务累计次数
	/// <summary>
	/// The Inn summon slots fill 1000 to 1006 without gaps. RV_INT_LastInnSummonCredits at 1004 is
	/// a slot separate from RV_INT_InnSummonCredits at 1000, so each keeps its own value.
	/// </summary>
	[ProtoEnum(Value = 1000, Name = "RV_INT_InnSummonCredits")]
	RV_INT_InnSummonCredits = 1000, // 蓝色积分
	[ProtoEnum(Value = 1001, Name = "RV_INT_PurpleInnSummonLastRegulationTimestamp")]
	RV_INT_PurpleInnSummonLastRegulationTimestamp = 1001, // 上次主公坛的时间戳
	[ProtoEnum(Value = 1002, Name = "RV_INT_BlueInnSummonGotPurpleCardTimes")]
	RV_INT_BlueInnSummonGotPurpleCardTimes = 1002, // 协天坛产生紫将的次数
	[ProtoEnum(Value = 1003, Name = "RV_INT_PurpleInnPaySummonTimes")]
	RV_INT_PurpleInnPaySummonTimes = 1003, // 主公坛消耗元宝的次序
	[ProtoEnum(Value = 1004, Name = "RV_INT_LastInnSummonCredits")]
	RV_INT_LastInnSummonCredits = 1004, // 上次蓝色积分
	[ProtoEnum(Value = 1005, Name = "RV_INT_BlueInnSummonTimes")]
	RV_INT_BlueInnSummonTimes = 1005, // 协天坛次数
	[ProtoEnum(Value = 1006, Name = "RV_INT_FirstPuroleInnSummon")]
	RV_INT_FirstPuroleInnSummon = 1006, // 首次使用主公坛

	[ProtoEnum(Value = 1100, Name = "RV_INT_ConsecrateTimestamp")]
	RV_INT_ConsecrateTimestamp = 1100, // 角色上次执行祭祀的时间戳
	/// <summary>
	/// Declaration order is not value order. The three Consecrate members that follow 1100 use 141
	/// to 143. Protobuf and C# see only the numbers, so anything sorting these members must sort by
	/// value, not by their place in the file.
	/// </summary>
	[ProtoEnum(Value = 141, Name = "RV_INT_FirstConsecrate")]
	RV_INT_FirstConsecrate = 141, //是否首次祭祀（0：不是；1：首次且未祭祀，2：首次今日已祭祀）
	[ProtoEnum(Value = 142, Name = "RV_INT_ConsecrateId")]
	RV_INT_ConsecrateId = 142, // 角色当前祭祀的Id
	[ProtoEnum(Value = 143, Name = "RV_INT_ConsecrateCount")]
	RV_INT_ConsecrateCount = 143, // 角色当前连续祭祀次数
	[ProtoEnum(Value = 1200, Name = "RV_INT_FirstLoadReward")]
	RV_INT_FirstLoadReward = 1200, // 预充送豪礼
	[ProtoEnum(Value = 1300, Name = "RV_INT_TotalSchoolChallengeTimes")]
	RV_INT_TotalSchoolChallengeTimes = 1300, // 试炼场VIP奖励次数
	[ProtoEnum(Value = 1500, Name = "RV_INT_WorldBossRewardID")]
	RV_INT_WorldBossRewardID = 1500, // 玩家伤害排名ID
	[ProtoEnum(Value = 1600, Name = "RV_INT_LaudTimes")]
	RV_INT_LaudTimes = 1600, // 赞许令(已赞许次数)
	/// <summary>
	/// The LoginRaffle numbers are split between the two enums. This enum holds 1701 to 1703 and
	/// 1705, while ERoleDailyVars holds RV_DAILY_LoginRaffleNums at 1700 and
	/// RV_DAILY_LoginRaffleAchievement at 1704. Each enum is its own number space, so 1705 here and
	/// RV_DAILY_GambleRaffleRefreshTimes at 1705 name two unrelated slots.
	/// </summary>
	[ProtoEnum(Value = 1701, Name = "RV_INT_SuccessiveDays")]
	RV_INT_SuccessiveDays = 1701, // 连续登录天数 对应模板表LoginRaffleLoot

	[ProtoEnum(Value = 1702, Name = "RV_INT_LoginRaffleLastRewardLootId")]
	RV_INT_LoginRaffleLastRewardLootId = 1702, // 最后一次抽奖的对应的loot表id

	[ProtoEnum(Value = 1703, Name = "RV_INT_LoginRaffleLastRewardTimestamp")]
	RV_INT_LoginRaffleLastRewardTimestamp = 1703, // 最后一次抽奖的集中的时间戳

	[ProtoEnum(Value = 1705, Name = "RV_INT_LoginRaffleLastRewardNum")]
	RV_INT_LoginRaffleLastRewardNum = 1705, // 最后一次抽奖得到的数量

	/// <summary>
	/// The BloodFight slots occupy 1900 to 1964, with gaps at 1907 to 1909, 1935 to 1940 and 1951
	/// to 1959. A new BloodFight value must avoid every number already listed in that span.
	/// </summary>
	[ProtoEnum(Value = 1900, Name = "RV_INT_BloodFightLastDayBestStars")]
	RV_INT_BloodFightLastDayBestStars = 1900, // 上次胜利给出的星数
	[ProtoEnum(Value = 1901, Name = "RV_INT_BloodFightTodayBestStars")]
	RV_INT_BloodFightTodayBestStars = 1901, // 今日最多星数
	[ProtoEnum(Value = 1902, Name = "RV_INT_BloodFightSpot")]
	RV_INT_BloodFightSpot = 1902, // 当前所处据点
	[ProtoEnum(Value = 1903, Name = "RV_INT_BloodFightCurrentStars")]
	RV_INT_BloodFightCurrentStars = 1903, // 当前星数 V3: 碎片数
	[ProtoEnum(Value = 1904, Name = "RV_INT_BloodFightCurrentTreasureStars")]
	RV_INT_BloodFightCurrentTreasureStars = 1904, // 当前宝藏星数 V3： 废弃
	[ProtoEnum(Value = 1905, Name = "RV_INT_BloodFightSpotProcessed")]
	RV_INT_BloodFightSpotProcessed = 1905, // 当前据点留下的活动中，服务器处理的事件
	[ProtoEnum(Value = 1906, Name = "RV_INT_BloodFightCurrentMaxStars")]
	RV_INT_BloodFightCurrentMaxStars = 1906, // 当前已达到的最大星数 V3: 单轮碎片数
	/// <summary>
	/// Spots 1 to 3 each take a block of five consecutive numbers in the same order: monster, star
	/// factor, card limit, reward and reward count. Spot n's monster is at 1910 + 5 × (n − 1), so
	/// spot 2 starts at 1915 and spot 3 at 1920. The spot 3 block ends at 1924.
	/// </summary>
	[ProtoEnum(Value = 1910, Name = "RV_INT_BloodFightMonster1")]
	RV_INT_BloodFightMonster1 = 1910, // 据点1怪物索引
	[ProtoEnum(Value = 1911, Name = "RV_INT_BloodFightMonsterStarFactor1")]
	RV_INT_BloodFightMonsterStarFactor1 = 1911, // 据点1怪物星级系数
	[ProtoEnum(Value = 1912, Name = "RV_INT_BloodFightMonster1CardLimit")]
	RV_INT_BloodFightMonster1CardLimit = 1912, // 据点1怪物卡牌等级限制
	[ProtoEnum(Value = 1913, Name = "RV_INT_BloodFightMonster1Reward")]
	RV_INT_BloodFightMonster1Reward = 1913, // 据点1怪物奖励
	[ProtoEnum(Value = 1914, Name = "RV_INT_BloodFightMonster1RewardNum")]
	RV_INT_BloodFightMonster1RewardNum = 1914, // 据点1怪物奖励数量
	[ProtoEnum(Value = 1915, Name = "RV_INT_BloodFightMonster2")]
	RV_INT_BloodFightMonster2 = 1915, // 据点2怪物索引
	[ProtoEnum(Value = 1916, Name = "RV_INT_BloodFightMonsterStarFactor2")]
	RV_INT_BloodFightMonsterStarFactor2 = 1916, // 据点2怪物星级系数
	[ProtoEnum(Value = 1917, Name = "RV_INT_BloodFightMonster2CardLimit")]
	RV_INT_BloodFightMonster2CardLimit = 1917, // 据点2怪物卡牌等级限制
	[ProtoEnum(Value = 1918, Name = "RV_INT_BloodFightMonster2Reward")]
	RV_INT_BloodFightMonster2Reward = 1918, // 据点2怪物奖励
	[ProtoEnum(Value = 1919, Name = "RV_INT_BloodFightMonster2RewardNum")]
	RV_INT_BloodFightMonster2RewardNum = 1919, // 据点2怪物奖励数量
	[ProtoEnum(Value = 1920, Name = "RV_INT_BloodFightMonster3")]
	RV_INT_BloodFightMonster3 = 1920, // 据点3怪物索引
	[ProtoEnum(Value = 1921, Name = "RV_INT_BloodFightMonsterStarFactor3")]
	RV_INT_BloodFightMonsterStarFactor3 = 1921, // 据点3怪物星级系数
	[ProtoEnum(Value = 1922, Name = "RV_INT_BloodFightMonster3CardLimit")]
	RV_INT_BloodFightMonster3CardLimit = 1922, // 据点3怪物卡牌等级限制
	[ProtoEnum(Value = 1923, Name = "RV_INT_BloodFightMonster3Reward")]
	RV_INT_BloodFightMonster3Reward = 1923, // 据点3怪物奖励
	[ProtoEnum(Value = 1924, Name = "RV_INT_BloodFightMonster3RewardNum")]
	RV_INT_BloodFightMonster3RewardNum = 1924, // 据点3怪物奖励数量
	/// <summary>
	/// Each buff and its demanded star count take a pair of numbers. Buff k is at 1925 + 2 × (k −
	/// 1) and its star count is at the next number, so buff 3 is 1929 with its star count at 1930.
	/// </summary>
	[ProtoEnum(Value = 1925, Name = "RV_INT_BloodFightBuff1")]
	RV_INT_BloodFightBuff1 = 1925, // 增益buff1
	[ProtoEnum(Value = 1926, Name = "RV_INT_BloodFightBuff1DemandStar")]
	RV_INT_BloodFightBuff1DemandStar = 1926, // 需要的星星数量1
	[ProtoEnum(Value = 1927, Name = "RV_INT_BloodFightBuff2")]
	RV_INT_BloodFightBuff2 = 1927, // 增益buff2
	[ProtoEnum(Value = 1928, Name = "RV_INT_BloodFightBuff2DemandStar")]
	RV_INT_BloodFightBuff2DemandStar = 1928, // 需要的星星数量2
	[ProtoEnum(Value = 1929, Name = "RV_INT_BloodFightBuff3")]
	RV_INT_BloodFightBuff3 = 1929, // 增益buff3
	[ProtoEnum(Value = 1930, Name = "RV_INT_BloodFightBuff3DemandStar")]
	RV_INT_BloodFightBuff3DemandStar = 1930, // 需要的星星数量3
	[ProtoEnum(Value = 1931, Name = "RV_INT_BloodFightTreasureParamId")]
	RV_INT_BloodFightTreasureParamId = 1931, // 据点1特殊奖励
	[ProtoEnum(Value = 1932, Name = "RV_INT_BloodFightTreasureParamNum")]
	RV_INT_BloodFightTreasureParamNum = 1932, // 据点1特殊奖励值
	[ProtoEnum(Value = 1933, Name = "RV_INT_BloodFightYestodayBestSpots")]
	RV_INT_BloodFightYestodayBestSpots = 1933, // 昨日最大据点数
	[ProtoEnum(Value = 1934, Name = "RV_INT_BloodFightTreasureItemNum")]
	RV_INT_BloodFightTreasureItemNum = 1934, // 当前宝藏星数
	/// <summary>
	/// Values 1935 to 1940 are unused. The challenge count and timestamp slots resume at 1941 and
	/// 1942, and the ContinueOnBoard pair at 1944 and 1945 follows the same count-then-timestamp
	/// order.
	/// </summary>
	[ProtoEnum(Value = 1941, Name = "RV_INT_BloodFightTimes")]
	RV_INT_BloodFightTimes = 1941, // 当前挑战次数 V3:日常挑战次数
	[ProtoEnum(Value = 1942, Name = "RV_INT_BloodFightTimestamp")]
	RV_INT_BloodFightTimestamp = 1942, // 开始挑战的时间戳 V3: 日常挑战的上次时间戳
	[ProtoEnum(Value = 1943, Name = "RV_INT_BloodFightDead")]
	RV_INT_BloodFightDead = 1943, // 当前挑战状态 0001 状态 0010英雄卡死亡数 0100士兵卡死亡数 1000卡牌等级不足
	[ProtoEnum(Value = 1944, Name = "RV_INT_BloodFightContinueOnBoardTimes")]
	RV_INT_BloodFightContinueOnBoardTimes = 1944, // 碎片占领挑战次数
	[ProtoEnum(Value = 1945, Name = "RV_INT_BloodFightContinueOnBoardTimestamp")]
	RV_INT_BloodFightContinueOnBoardTimestamp = 1945, // 开始碎片占领挑战的时间戳
	[ProtoEnum(Value = 1946, Name = "RV_INT_BloodFightFormation")]
	RV_INT_BloodFightFormation = 1946, // 当前阵型
	/// <summary>
	/// The strategy card limits for spots 1 to 3 sit at 1947 to 1949, outside the five-number spot
	/// blocks. Spot n's strategy limit is at 1946 + n, not inside that spot's block.
	/// </summary>
	[ProtoEnum(Value = 1947, Name = "RV_INT_BloodFightMonster1StrategyCardLimit")]
	RV_INT_BloodFightMonster1StrategyCardLimit = 1947, // 据点1怪物谋略卡牌等级限制
	[ProtoEnum(Value = 1948, Name = "RV_INT_BloodFightMonster2StrategyCardLimit")]
	RV_INT_BloodFightMonster2StrategyCardLimit = 1948, // 据点2怪物谋略卡牌等级限制
	[ProtoEnum(Value = 1949, Name = "RV_INT_BloodFightMonster3StrategyCardLimit")]
	RV_INT_BloodFightMonster3StrategyCardLimit = 1949, // 据点3怪物谋略卡牌等级限制

	/// <summary>
	/// Its comment lists the same four state patterns as RV_INT_BloodFightDead at 1943. These are
	/// two separate slots, so changing one does not change the other.
	/// </summary>
	[ProtoEnum(Value = 1950, Name = "RV_INT_BloodFightDeadTimes")]
	RV_INT_BloodFightDeadTimes = 1950, // 上次胜利后历史出现的5个状态的总次数 0001状态 0010英雄卡死亡数 0100士兵卡死亡数 1000卡牌等级不足

	/// <summary>
	/// The last BloodFight group fills 1960 to 1964 after a gap from 1951.
	/// RV_INT_BloodFightTodayBestSpots at 1962 is a slot separate from
	/// RV_INT_BloodFightYestodayBestSpots at 1933.
	/// </summary>
	[ProtoEnum(Value = 1960, Name = "RV_INT_BloodFightMonsterSpotIntervalCount")]
	RV_INT_BloodFightMonsterSpotIntervalCount = 1960,// 再下1个据点需要等待据点数的模数
	[ProtoEnum(Value = 1961, Name = "RV_INT_BloodFightMonsterRewardSpotCount")]
	RV_INT_BloodFightMonsterRewardSpotCount = 1961,// 怪物对应的奖励点数
	[ProtoEnum(Value = 1962, Name = "RV_INT_BloodFightTodayBestSpots")]
	RV_INT_BloodFightTodayBestSpots = 1962,// 今日最佳据点数
	[ProtoEnum(Value = 1963, Name = "RV_INT_BloodFightHighestContinuousFullStarSpots")]
	RV_INT_BloodFightHighestContinuousFullStarSpots = 1963,// 连续满星出现的最高据点
	[ProtoEnum(Value = 1964, Name = "RV_INT_BloodFightFullStarStopped")]
	RV_INT_BloodFightFullStarStopped = 1964,// 连续满星是否已经出现终止

	/// <summary>
	/// The four StrategySkill refresh-credit slots take 2000 to 2003 as two pairs. Common and
	/// advanced current credits come first, then the common and advanced last-effect credits, in
	/// the same common-then-advanced order.
	/// </summary>
	[ProtoEnum(Value = 2000, Name = "RV_INT_StrategySkillCommonRefreshCredits")]
	RV_INT_StrategySkillCommonRefreshCredits = 2000, // 普通刷新时的谋略技能刷新点数
	[ProtoEnum(Value = 2001, Name = "RV_INT_StrategySkillAdvancedRefreshCredits")]
	RV_INT_StrategySkillAdvancedRefreshCredits = 2001, // 高级刷新时的谋略技能刷新点数
	[ProtoEnum(Value = 2002, Name = "RV_INT_StrategySkillCommonRefreshLastEffectCredits")]
	RV_INT_StrategySkillCommonRefreshLastEffectCredits = 2002, // 普通刷新时上次效果的谋略技能刷新点数
	[ProtoEnum(Value = 2003, Name = "RV_INT_StrategySkillAdvancedRefreshLastEffectCredits")]
	RV_INT_StrategySkillAdvancedRefreshLastEffectCredits = 2003, // 高级刷新时上次的谋略技能刷新点 
	/// <summary>
	/// RV_INT_MonthCardEndTime takes 2004, the next free number after the StrategySkill slots,
	/// though its name is unrelated to them.
	/// </summary>
	[ProtoEnum(Value = 2004, Name = "RV_INT_MonthCardEndTime")]
	RV_INT_MonthCardEndTime = 2004, // 月卡截止时间
	[ProtoEnum(Value = 3001, Name = "RV_INT_InvitedNum")]
	RV_INT_InvitedNum = 3001, // 可邀请次数
	/// <summary>
	/// At 10000 this is the highest member. Every number from 3002 through 9999 is unused in this
	/// enum.
	/// </summary>
	[ProtoEnum(Value = 10000, Name = "RV_INT_GMType")]
	RV_INT_GMType = 10000   // GM类型
}

/// <summary>
/// ERoleDailyVars is a number space separate from ERoleIntVars. A value here never refers to the
/// ERoleIntVars member with the same number, so code holding a raw integer key must also know which
/// enum it came from. For example, 1900 is RV_DAILY_ZillionairePVPLoseCoin here but
/// RV_INT_BloodFightLastDayBestStars there.
/// </summary>
[ProtoContract(Name = "ERoleDailyVars")]
public enum ERoleDailyVars {
	/// <summary>
	/// Zero is the default here too, so an unset daily key reads as RV_DAILY_None.
	/// </summary>
	[ProtoEnum(Value = 0, Name = "RV_DAILY_None")]
	RV_DAILY_None = 0,
	[ProtoEnum(Value = 1, Name = "RV_DAILY_PolishTimes")]
	RV_DAILY_PolishTimes = 1, // 百炼成钢累计次数
	[ProtoEnum(Value = 2, Name = "RV_DAILY_NumericPolishTimes")]
	RV_DAILY_NumericPolishTimes = 2, // 兵法研修累计次数
	[ProtoEnum(Value = 20, Name = "RV_DAILY_LoginTimes")]
	RV_DAILY_LoginTimes = 20, // 登录次数
	/// <summary>
	/// The SwordArena daily slots fill 30 to 33. The first two, refresh and challenge times, have
	/// no comment of their own, while 32 and 33 are described as base and bought challenge counts.
	/// </summary>
	[ProtoEnum(Value = 30, Name = "RV_DAILY_SwordArenaRefreshTimes")]
	RV_DAILY_SwordArenaRefreshTimes = 30,
	[ProtoEnum(Value = 31, Name = "RV_DAILY_SwordArenaChallengeTimes")]
	RV_DAILY_SwordArenaChallengeTimes = 31,
	[ProtoEnum(Value = 32, Name = "RV_DAILY_SwordArenaExtraTimes")]
	RV_DAILY_SwordArenaExtraTimes = 32, // 决斗场基础挑战次数
	[ProtoEnum(Value = 33, Name = "RV_DAILY_SwordArenaExtraBuyTimes")]
	RV_DAILY_SwordArenaExtraBuyTimes = 33, // 购买挑决斗场战次数
	[ProtoEnum(Value = 40, Name = "RV_DAILY_SchoolChallengeTimes")]
	RV_DAILY_SchoolChallengeTimes = 40,
	[ProtoEnum(Value = 41, Name = "RV_DAILY_SchoolChallengeBuyTimes")]
	RV_DAILY_SchoolChallengeBuyTimes = 41,
	/// <summary>
	/// RV_DAILY_WrestSlotTimes at 42 and RV_DAILY_WrestSlotTime at 1800 differ only by a final "s"
	/// but are distinct slots. Code touching one name does not read or write the other.
	/// </summary>
	[ProtoEnum(Value = 42, Name = "RV_DAILY_WrestSlotTimes")]
	RV_DAILY_WrestSlotTimes = 42,
	/// <summary>
	/// The three FastBuy slots take 100 to 102, and the EquipToSoul group takes 110 to 112. Each
	/// group starts on a multiple of ten, leaving room after it.
	/// </summary>
	[ProtoEnum(Value = 100, Name = "RV_DAILY_FastBuyActionForce")]
	RV_DAILY_FastBuyActionForce = 100,
	[ProtoEnum(Value = 101, Name = "RV_DAILY_FastBuyAuthenticAir")]
	RV_DAILY_FastBuyAuthenticAir = 101,
	[ProtoEnum(Value = 102, Name = "RV_DAILY_FastBuyCoins")]
	RV_DAILY_FastBuyCoins = 102,
	[ProtoEnum(Value = 110, Name = "RV_DAILY_EquipToSoulTimes")]
	RV_DAILY_EquipToSoulTimes = 110,
	[ProtoEnum(Value = 111, Name = "RV_DAILY_BuyEquipToSoulTimes")]
	RV_DAILY_BuyEquipToSoulTimes = 111,
	[ProtoEnum(Value = 112, Name = "RV_DAILY_AdditionalEquipToSoulTimes")]
	RV_DAILY_AdditionalEquipToSoulTimes = 112,
	[ProtoEnum(Value = 120, Name = "RV_DAILY_ManuWarriorTimes")]
	RV_DAILY_ManuWarriorTimes = 120, // 总点石成金次数
	[ProtoEnum(Value = 130, Name = "RV_DAILY_InnSummonTimes")]
	RV_DAILY_InnSummonTimes = 130, // 酒馆招募次数
	/// <summary>
	/// Only 140, 144 and 145 are used in the 140s here. The values 141 to 143 belong to the
	/// Consecrate members of ERoleIntVars, which share these numbers only by coincidence of range,
	/// since the enums are separate.
	/// </summary>
	[ProtoEnum(Value = 140, Name = "RV_DAILY_FetchSalaryTimes")]
	RV_DAILY_FetchSalaryTimes = 140, //丞相府领取俸禄次数
	[ProtoEnum(Value = 144, Name = "RV_DAILY_FetchConsecrateTimes")]
	RV_DAILY_FetchConsecrateTimes = 144, //丞相府祭祀次数
	[ProtoEnum(Value = 145, Name = "RV_DAILY_MeridiansTimes")]
	RV_DAILY_MeridiansTimes = 145, //丞相府经脉次数

	/// <summary>
	/// RV_DAILY_LoginRaffleNums at 1700 and RV_DAILY_LoginRaffleAchievement at 1704 sit between the
	/// ERoleIntVars LoginRaffle numbers. The two gamble-raffle slots follow at 1705 and 1706.
	/// </summary>
	[ProtoEnum(Value = 1700, Name = "RV_DAILY_LoginRaffleNums")]
	RV_DAILY_LoginRaffleNums = 1700, // 每日登录抽奖当天次数

	[ProtoEnum(Value = 1704, Name = "RV_DAILY_LoginRaffleAchievement")]
	RV_DAILY_LoginRaffleAchievement = 1704, // 每日登录抽奖获得的功绩值

	[ProtoEnum(Value = 1705, Name = "RV_DAILY_GambleRaffleRefreshTimes")]
	RV_DAILY_GambleRaffleRefreshTimes = 1705, // 特惠抽奖刷新次数

	[ProtoEnum(Value = 1706, Name = "RV_DAILY_GambleRaffleExtractTimes")]
	RV_DAILY_GambleRaffleExtractTimes = 1706, // 特惠抽奖抽取次数

	/// <summary>
	/// The WrestSlot slots at 1800, 1801, 1803 and 1804 leave 1802 unused.
	/// </summary>
	[ProtoEnum(Value = 1800, Name = "RV_DAILY_WrestSlotTime")]
	RV_DAILY_WrestSlotTime = 1800, // 天下擂战次数
	[ProtoEnum(Value = 1801, Name = "RV_DAILY_WrestSlotFastBuyTime")]
	RV_DAILY_WrestSlotFastBuyTime = 1801, // 天下擂购买次数

	[ProtoEnum(Value = 1803, Name = "RV_DAILY_WrestSlotLastTime")]
	RV_DAILY_WrestSlotLastTime = 1803, // 天下擂上次时间

	[ProtoEnum(Value = 1804, Name = "RV_DAILY_WrestSlotFastBuyAddTimes")]
	RV_DAILY_WrestSlotFastBuyAddTimes = 1804, // 天下擂购买额外次数增加

	[ProtoEnum(Value = 1900, Name = "RV_DAILY_ZillionairePVPLoseCoin")]
	RV_DAILY_ZillionairePVPLoseCoin = 1900, // 玩家被抢走铜钱数
	
	/// <summary>
	/// RV_DAILY_Luad carries the same comment as RV_INT_LaudTimes at 1600. It is still a separate
	/// slot under a different number in a different enum, so the two values are stored
	/// independently.
	/// </summary>
	[ProtoEnum(Value = 2000, Name = "RV_DAILY_Luad")]
	RV_DAILY_Luad = 2000, // 赞许令(已赞许次数)
	
	/// <summary>
	/// At 2100 this is the highest daily member, and the trailing comma after it is allowed in a C#
	/// enum.
	/// </summary>
	[ProtoEnum(Value = 2100, Name = "RV_DAILY_StrategySkillFreeRefresh")]
	RV_DAILY_StrategySkillFreeRefresh = 2100,   // 谋略技能免费刷新标志
}



}
