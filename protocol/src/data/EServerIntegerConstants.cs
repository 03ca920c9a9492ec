/*
 * Declares integer identifiers, tagged with protobuf-net attributes, whose names point to game
 * settings such as bag sizes, fight rates, prices, cooldowns and loot ids. Every member states its
 * number explicitly and repeats that number and its own name in its ProtoEnum attribute, so the C#
 * value and the value written on the wire are the same integer. The numbers are grouped into bands
 * by name prefix, with gaps between bands and inside some of them. The type holds no setting
 * values itself: each member is only a name for an integer. Nothing depends on declaration order,
 * because every number is written out.
 */
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using ProtoBuf;


namespace data
{
	/// <summary>
	/// The Name here only affects the name protobuf-net gives the enum in a generated schema. The
	/// binary protobuf form of an enum carries just its number as a varint, so renaming the type or
	/// any member changes no encoded byte, while changing any member's number does. The underlying
	/// type is the default int, so every number must fit a signed 32-bit value; the largest here is
	/// 34001.
	/// </summary>
	[ProtoContract(Name=@"EServerIntegerConstants")]
	public enum EServerIntegerConstants
	{
		/// <summary>
		/// No member has the value 0. As a result, default(EServerIntegerConstants), an unset field
		/// of this type and a new array element all hold 0, which matches no named member, and
		/// Enum.IsDefined returns false for it. Numbers from 1 to 127 encode as a single varint
		/// byte, so this member goes on the wire as 0x01.
		/// </summary>
		[ProtoEnum(Name=@"SIC_InitEquipBagSize", Value=1)]
		SIC_InitEquipBagSize = 1,
		[ProtoEnum(Name=@"SIC_InitGemBagSize", Value=2)]
		SIC_InitGemBagSize = 2,
		[ProtoEnum(Name=@"SIC_InitEliteBagSize", Value=3)]
		SIC_InitEliteBagSize = 3,
		[ProtoEnum(Name=@"SIC_InitBookBagSize", Value=4)]
		SIC_InitBookBagSize = 4,
		[ProtoEnum(Name=@"SIC_InitOtherBagSize", Value=5)]
		SIC_InitOtherBagSize = 5,
		/// <summary>
		/// Each Max bag id is its Init id plus 5, and this holds for all five kinds: Equip 1 and 6,
		/// Gem 2 and 7, Elite 3 and 8, Book 4 and 9, Other 5 and 10. The pairing comes only from
		/// these numbers; nothing in the type links them.
		/// </summary>
		[ProtoEnum(Name=@"SIC_MaxEquipBagSize", Value=6)]
		SIC_MaxEquipBagSize = 6,
		[ProtoEnum(Name=@"SIC_MaxGemBagSize", Value=7)]
		SIC_MaxGemBagSize = 7,
		[ProtoEnum(Name=@"SIC_MaxEliteBagSize", Value=8)]
		SIC_MaxEliteBagSize = 8,
		[ProtoEnum(Name=@"SIC_MaxBookBagSize", Value=9)]
		SIC_MaxBookBagSize = 9,
		[ProtoEnum(Name=@"SIC_MaxOtherBagSize", Value=10)]
		SIC_MaxOtherBagSize = 10,
		[ProtoEnum(Name=@"SIC_BagRowSize", Value=11)]
		SIC_BagRowSize = 11,
		/// <summary>
		/// The bag band ends at 12 and the next band starts at 100, so 13 to 99 are unassigned. A
		/// new bag member can take one of those numbers without moving any existing value.
		/// </summary>
		[ProtoEnum(Name=@"SIC_MaxBagUseNum", Value=12)]
		SIC_MaxBagUseNum = 12,
		/// <summary>
		/// 100 is still below 128, so it encodes as one varint byte, 0x64. Every number from 128
		/// upward needs at least two bytes.
		/// </summary>
		[ProtoEnum(Name=@"SIC_WarriorCardBagSize", Value=100)]
		SIC_WarriorCardBagSize = 100,
		/// <summary>
		/// The color tiers appear in the same order, Green, Blue, Purple, Golden, in four bands:
		/// 121 to 124, 131 to 138, 1210 to 1217 and 1240 to 1247. Here each tier takes one
		/// consecutive number.
		/// </summary>
		[ProtoEnum(Name=@"SIC_WarriorCardMaxIntensifyLimitGreen", Value=121)]
		SIC_WarriorCardMaxIntensifyLimitGreen = 121,
		[ProtoEnum(Name=@"SIC_WarriorCardMaxIntensifyLimitBlue", Value=122)]
		SIC_WarriorCardMaxIntensifyLimitBlue = 122,
		[ProtoEnum(Name=@"SIC_WarriorCardMaxIntensifyLimitPurple", Value=123)]
		SIC_WarriorCardMaxIntensifyLimitPurple = 123,
		[ProtoEnum(Name=@"SIC_WarriorCardMaxIntensifyLimitGolden", Value=124)]
		SIC_WarriorCardMaxIntensifyLimitGolden = 124,
		/// <summary>
		/// Taking Green as tier 0 and Golden as tier 3, each tier's Min id is 131 plus 2 times the
		/// tier and its Max id is one more. For Purple, tier 2, that gives 135 and 136, which match
		/// the declarations below.
		/// </summary>
		[ProtoEnum(Name=@"SIC_WarriorCardInitIntensifyLimitMinGreen", Value=131)]
		SIC_WarriorCardInitIntensifyLimitMinGreen = 131,
		[ProtoEnum(Name=@"SIC_WarriorCardInitIntensifyLimitMaxGreen", Value=132)]
		SIC_WarriorCardInitIntensifyLimitMaxGreen = 132,
		[ProtoEnum(Name=@"SIC_WarriorCardInitIntensifyLimitMinBlue", Value=133)]
		SIC_WarriorCardInitIntensifyLimitMinBlue = 133,
		[ProtoEnum(Name=@"SIC_WarriorCardInitIntensifyLimitMaxBlue", Value=134)]
		SIC_WarriorCardInitIntensifyLimitMaxBlue = 134,
		[ProtoEnum(Name=@"SIC_WarriorCardInitIntensifyLimitMinPurple", Value=135)]
		SIC_WarriorCardInitIntensifyLimitMinPurple = 135,
		[ProtoEnum(Name=@"SIC_WarriorCardInitIntensifyLimitMaxPurple", Value=136)]
		SIC_WarriorCardInitIntensifyLimitMaxPurple = 136,
		[ProtoEnum(Name=@"SIC_WarriorCardInitIntensifyLimitMinGolden", Value=137)]
		SIC_WarriorCardInitIntensifyLimitMinGolden = 137,
		[ProtoEnum(Name=@"SIC_WarriorCardInitIntensifyLimitMaxGolden", Value=138)]
		SIC_WarriorCardInitIntensifyLimitMaxGolden = 138,
		/// <summary>
		/// 141 to 143 continue the warrior card band after the tier blocks; 139 and 140 are
		/// unassigned.
		/// </summary>
		[ProtoEnum(Name=@"SIC_WarriorCardIntensifySuccessRatePerGold", Value=141)]
		SIC_WarriorCardIntensifySuccessRatePerGold = 141,
		[ProtoEnum(Name=@"SIC_ManuWarriorCardCount", Value=142)]
		SIC_ManuWarriorCardCount = 142,
		[ProtoEnum(Name=@"SIC_ManuWarriorCardMaxStars", Value=143)]
		SIC_ManuWarriorCardMaxStars = 143,
		/// <summary>
		/// Equipment members use the consecutive numbers 200 to 203.
		/// </summary>
		[ProtoEnum(Name=@"SIC_EquipPolishPrice", Value=200)]
		SIC_EquipPolishPrice = 200,
		[ProtoEnum(Name=@"SIC_EquipNumericPolishPrice", Value=201)]
		SIC_EquipNumericPolishPrice = 201,
		[ProtoEnum(Name=@"SIC_EquipIntensifiedRaiseRatePerLevel", Value=202)]
		SIC_EquipIntensifiedRaiseRatePerLevel = 202,
		[ProtoEnum(Name=@"SIC_MaxEquipToSoulNum", Value=203)]
		SIC_MaxEquipToSoulNum = 203,
		/// <summary>
		/// The fight rate bounds come in Min/Max pairs, with the even number for Min and the odd
		/// number for Max, from 300 to 305. 300 is the first two-byte varint in this band: its low
		/// seven bits 0x2C get the continuation bit, giving 0xAC, followed by 0x02.
		/// </summary>
		[ProtoEnum(Name=@"SIC_FightMinHitRate", Value=300)]
		SIC_FightMinHitRate = 300,
		[ProtoEnum(Name=@"SIC_FightMaxHitRate", Value=301)]
		SIC_FightMaxHitRate = 301,
		[ProtoEnum(Name=@"SIC_FightMinWreckRate", Value=302)]
		SIC_FightMinWreckRate = 302,
		[ProtoEnum(Name=@"SIC_FightMaxWreckRate", Value=303)]
		SIC_FightMaxWreckRate = 303,
		[ProtoEnum(Name=@"SIC_FightMinCritRate", Value=304)]
		SIC_FightMinCritRate = 304,
		[ProtoEnum(Name=@"SIC_FightMaxCritRate", Value=305)]
		SIC_FightMaxCritRate = 305,
		/// <summary>
		/// The cost ids are 400 to 402. The change bounds for develop step N sit at 400 plus 10
		/// times N for Min and one more for Max; step 3, for example, gives 430 and 431.
		/// </summary>
		[ProtoEnum(Name=@"SIC_RoleDevelopCost1", Value=400)]
		SIC_RoleDevelopCost1 = 400,
		[ProtoEnum(Name=@"SIC_RoleDevelopCost2", Value=401)]
		SIC_RoleDevelopCost2 = 401,
		[ProtoEnum(Name=@"SIC_RoleDevelopCost3", Value=402)]
		SIC_RoleDevelopCost3 = 402,
		[ProtoEnum(Name=@"SIC_RoleDevelop1MinChange", Value=410)]
		SIC_RoleDevelop1MinChange = 410,
		[ProtoEnum(Name=@"SIC_RoleDevelop1MaxChange", Value=411)]
		SIC_RoleDevelop1MaxChange = 411,
		[ProtoEnum(Name=@"SIC_RoleDevelop2MinChange", Value=420)]
		SIC_RoleDevelop2MinChange = 420,
		[ProtoEnum(Name=@"SIC_RoleDevelop2MaxChange", Value=421)]
		SIC_RoleDevelop2MaxChange = 421,
		[ProtoEnum(Name=@"SIC_RoleDevelop3MinChange", Value=430)]
		SIC_RoleDevelop3MinChange = 430,
		[ProtoEnum(Name=@"SIC_RoleDevelop3MaxChange", Value=431)]
		SIC_RoleDevelop3MaxChange = 431,
		[ProtoEnum(Name=@"SIC_RoleDevelop4MinChange", Value=440)]
		SIC_RoleDevelop4MinChange = 440,
		[ProtoEnum(Name=@"SIC_RoleDevelop4MaxChange", Value=441)]
		SIC_RoleDevelop4MaxChange = 441,
		/// <summary>
		/// 500 to 511 form six pairs, each pair sharing its source name: InnerPower, Agility,
		/// Comprehension, ArmStrength, Bone and Blood, in that order, each taking an even number
		/// followed by the next odd one.
		/// </summary>
		[ProtoEnum(Name=@"SIC_InnerPowerToUniqueAP", Value=500)]
		SIC_InnerPowerToUniqueAP = 500,
		[ProtoEnum(Name=@"SIC_InnerPowerToUniqueDP", Value=501)]
		SIC_InnerPowerToUniqueDP = 501,
		[ProtoEnum(Name=@"SIC_AgilityToDodge", Value=502)]
		SIC_AgilityToDodge = 502,
		[ProtoEnum(Name=@"SIC_AgilityToHit", Value=503)]
		SIC_AgilityToHit = 503,
		[ProtoEnum(Name=@"SIC_ComprehensionToCrit", Value=504)]
		SIC_ComprehensionToCrit = 504,
		[ProtoEnum(Name=@"SIC_ComprehensionToTenacity", Value=505)]
		SIC_ComprehensionToTenacity = 505,
		[ProtoEnum(Name=@"SIC_ArmStrengthToAP", Value=506)]
		SIC_ArmStrengthToAP = 506,
		[ProtoEnum(Name=@"SIC_ArmStrengthToDP", Value=507)]
		SIC_ArmStrengthToDP = 507,
		[ProtoEnum(Name=@"SIC_BoneToShove", Value=508)]
		SIC_BoneToShove = 508,
		[ProtoEnum(Name=@"SIC_BoneToWreck", Value=509)]
		SIC_BoneToWreck = 509,
		[ProtoEnum(Name=@"SIC_BloodToHP", Value=510)]
		SIC_BloodToHP = 510,
		[ProtoEnum(Name=@"SIC_BloodToDP", Value=511)]
		SIC_BloodToDP = 511,
		/// <summary>
		/// A second set of conversions starts at 520 and another at 530. Each source–target name
		/// has its own number, so the same target stays distinct across sources; for example,
		/// BoneToDP is 521 while BloodToDP is 511 and ArmStrengthToDP is 507.
		/// </summary>
		[ProtoEnum(Name=@"SIC_InnerPowerToShove", Value=520)]
		SIC_InnerPowerToShove = 520,
		[ProtoEnum(Name=@"SIC_BoneToDP", Value=521)]
		SIC_BoneToDP = 521,
		[ProtoEnum(Name=@"SIC_ArmStrengthToHit", Value=522)]
		SIC_ArmStrengthToHit = 522,
		[ProtoEnum(Name=@"SIC_ComprehensionToUniqueAP", Value=530)]
		SIC_ComprehensionToUniqueAP = 530,
		[ProtoEnum(Name=@"SIC_BoneToHP", Value=531)]
		SIC_BoneToHP = 531,
		[ProtoEnum(Name=@"SIC_ArmStrengthToCrit", Value=532)]
		SIC_ArmStrengthToCrit = 532,
		[ProtoEnum(Name=@"SIC_ArmStrengthToTenacity", Value=533)]
		SIC_ArmStrengthToTenacity = 533,
		/// <summary>
		/// 534 is skipped, so the two hero upgrade members take 535 and 536.
		/// </summary>
		[ProtoEnum(Name=@"SIC_HeroGreenUpBlueConsum", Value=535)]
		SIC_HeroGreenUpBlueConsum = 535,
		[ProtoEnum(Name=@"SIC_HeroBlueUpPurpleConsum", Value=536)]
		SIC_HeroBlueUpPurpleConsum = 536,
		/// <summary>
		/// Only 600 and 601 are assigned in the 600 band.
		/// </summary>
		[ProtoEnum(Name=@"SIC_RigidCardFightRate", Value=600)]
		SIC_RigidCardFightRate = 600,
		[ProtoEnum(Name=@"SIC_RigidCardFightHurtRate", Value=601)]
		SIC_RigidCardFightHurtRate = 601,
		/// <summary>
		/// The instance band runs from 700 to 717, holding adventure, monster, joust and
		/// rely-on-card members.
		/// </summary>
		[ProtoEnum(Name=@"SIC_ClearInstanceAdventureCDPricePerMin", Value=700)]
		SIC_ClearInstanceAdventureCDPricePerMin = 700,
		[ProtoEnum(Name=@"SIC_AddInstanceMonsterKillTimesFormat", Value=701)]
		SIC_AddInstanceMonsterKillTimesFormat = 701,
		[ProtoEnum(Name=@"SIC_KillInstanceMonsterActionForceCost", Value=702)]
		SIC_KillInstanceMonsterActionForceCost = 702,
		[ProtoEnum(Name=@"SIC_FirstAdventureReward", Value=703)]
		SIC_FirstAdventureReward = 703,
		[ProtoEnum(Name=@"SIC_NormalInstanceInitId", Value=704)]
		SIC_NormalInstanceInitId = 704,
		[ProtoEnum(Name=@"SIC_HardInstanceInitId", Value=705)]
		SIC_HardInstanceInitId = 705,
		[ProtoEnum(Name=@"SIC_HeroInstanceInitId", Value=706)]
		SIC_HeroInstanceInitId = 706,
		[ProtoEnum(Name=@"SIC_InstanceJoustRate", Value=707)]
		SIC_InstanceJoustRate = 707,
		[ProtoEnum(Name=@"SIC_InstanceJoustAddAttackRate", Value=708)]
		SIC_InstanceJoustAddAttackRate = 708,
		[ProtoEnum(Name=@"SIC_InstanceJoustAddAttackConsumption", Value=709)]
		SIC_InstanceJoustAddAttackConsumption = 709,
		[ProtoEnum(Name=@"SIC_InstanceJoustLevelLimit", Value=710)]
		SIC_InstanceJoustLevelLimit = 710,
		[ProtoEnum(Name=@"SIC_RelyOnCardFriendShowNum", Value=711)]
		SIC_RelyOnCardFriendShowNum = 711,
		[ProtoEnum(Name=@"SIC_RelyOnCardStrangerShowNum", Value=712)]
		SIC_RelyOnCardStrangerShowNum = 712,
		/// <summary>
		/// These three members, 715 to 717, are declared before 713 and 714. Since every number is
		/// explicit, declaration order has no effect on the values. Enum.GetValues returns members
		/// sorted by value, so it lists 713 and 714 before 715 regardless of the order in the
		/// source.
		/// </summary>
		[ProtoEnum(Name=@"SIC_RelyOnCardFriendPrestige", Value=715)]
		SIC_RelyOnCardFriendPrestige = 715,
		[ProtoEnum(Name=@"SIC_RelyOnCardStrangerPrestige", Value=716)]
		SIC_RelyOnCardStrangerPrestige = 716,
		[ProtoEnum(Name=@"SIC_RelyOnCardCD", Value=717)]
		SIC_RelyOnCardCD = 717,
		[ProtoEnum(Name=@"SIC_CardLevelListStayHour", Value=713)]
		SIC_CardLevelListStayHour = 713,
		[ProtoEnum(Name=@"SIC_OpenRelyOnCardAfter", Value=714)]
		SIC_OpenRelyOnCardAfter = 714,
		/// <summary>
		/// The anger and intervene members use 800 to 806, in consecutive numbers.
		/// </summary>
		[ProtoEnum(Name=@"SIC_InitAngerAndMaxAngerDifference", Value=800)]
		SIC_InitAngerAndMaxAngerDifference = 800,
		[ProtoEnum(Name=@"SIC_PassiveGatherAngerSpeed", Value=801)]
		SIC_PassiveGatherAngerSpeed = 801,
		[ProtoEnum(Name=@"SIC_UniqueSkillAngerConsume", Value=802)]
		SIC_UniqueSkillAngerConsume = 802,
		[ProtoEnum(Name=@"SIC_PositiveGatherAngerSpeed", Value=803)]
		SIC_PositiveGatherAngerSpeed = 803,
		[ProtoEnum(Name=@"SIC_FightInterveneCriticalValue", Value=804)]
		SIC_FightInterveneCriticalValue = 804,
		[ProtoEnum(Name=@"SIC_FightInterveneDesValue", Value=805)]
		SIC_FightInterveneDesValue = 805,
		[ProtoEnum(Name=@"SIC_FightInterveneMaxNum", Value=806)]
		SIC_FightInterveneMaxNum = 806,
		/// <summary>
		/// 810 stands alone, and the anti-job pair takes 820 and 821; 807 to 809 and 811 to 819 are
		/// unassigned.
		/// </summary>
		[ProtoEnum(Name=@"SIC_MaxFightCardTimes", Value=810)]
		SIC_MaxFightCardTimes = 810,
		[ProtoEnum(Name=@"SIC_FightAntiJobCritRaise", Value=820)]
		SIC_FightAntiJobCritRaise = 820,
		[ProtoEnum(Name=@"SIC_FightAntiJobHitRaise", Value=821)]
		SIC_FightAntiJobHitRaise = 821,
		/// <summary>
		/// The arena and hero island members start at 905; 900 to 904, 910 and 911 are unassigned
		/// in this band.
		/// </summary>
		[ProtoEnum(Name=@"SIC_SwordArenaChallengeAuthenticAirCost", Value=905)]
		SIC_SwordArenaChallengeAuthenticAirCost = 905,
		[ProtoEnum(Name=@"SIC_SwordArenaChallengeBaseLimit", Value=906)]
		SIC_SwordArenaChallengeBaseLimit = 906,
		[ProtoEnum(Name=@"SIC_HeroIslandIncChallengeLimitCost", Value=907)]
		SIC_HeroIslandIncChallengeLimitCost = 907,
		[ProtoEnum(Name=@"SIC_HeroIslandIncChallengeLimitUnit", Value=908)]
		SIC_HeroIslandIncChallengeLimitUnit = 908,
		[ProtoEnum(Name=@"SIC_SwordArenaRankSize", Value=909)]
		SIC_SwordArenaRankSize = 909,
		[ProtoEnum(Name=@"SIC_SwordArenaIntegralRefreshTime", Value=912)]
		SIC_SwordArenaIntegralRefreshTime = 912,
		/// <summary>
		/// The loot pairs follow one rule: SingleLootId n is 911 plus 2n and ShowSingleLootId n is
		/// one more. For n = 2 that gives 915 and 916.
		/// </summary>
		[ProtoEnum(Name=@"SIC_SwordArenaSingleLootId1", Value=913)]
		SIC_SwordArenaSingleLootId1 = 913,
		[ProtoEnum(Name=@"SIC_SwordArenaShowSingleLootId1", Value=914)]
		SIC_SwordArenaShowSingleLootId1 = 914,
		[ProtoEnum(Name=@"SIC_SwordArenaSingleLootId2", Value=915)]
		SIC_SwordArenaSingleLootId2 = 915,
		[ProtoEnum(Name=@"SIC_SwordArenaShowSingleLootId2", Value=916)]
		SIC_SwordArenaShowSingleLootId2 = 916,
		[ProtoEnum(Name=@"SIC_SwordArenaSingleLootId3", Value=917)]
		SIC_SwordArenaSingleLootId3 = 917,
		[ProtoEnum(Name=@"SIC_SwordArenaShowSingleLootId3", Value=918)]
		SIC_SwordArenaShowSingleLootId3 = 918,
		/// <summary>
		/// The school challenge members take 1000 to 1002.
		/// </summary>
		[ProtoEnum(Name=@"SIC_DailySchoolChallengeLimit", Value=1000)]
		SIC_DailySchoolChallengeLimit = 1000,
		[ProtoEnum(Name=@"SIC_SchoolChallengeActionForceCost", Value=1001)]
		SIC_SchoolChallengeActionForceCost = 1001,
		[ProtoEnum(Name=@"SIC_FirstSchoolChallengeReward", Value=1002)]
		SIC_FirstSchoolChallengeReward = 1002,
		/// <summary>
		/// The snatch rates follow the order lower, equal, higher at 1100, 1101 and 1102. Cost and
		/// loot ids follow at 1103 to 1105.
		/// </summary>
		[ProtoEnum(Name=@"SIC_BookFragmentSnatchLowerLevelPlayerSuccessRate", Value=1100)]
		SIC_BookFragmentSnatchLowerLevelPlayerSuccessRate = 1100,
		[ProtoEnum(Name=@"SIC_BookFragmentSnatchEqualLevelPlayerSuccessRate", Value=1101)]
		SIC_BookFragmentSnatchEqualLevelPlayerSuccessRate = 1101,
		[ProtoEnum(Name=@"SIC_BookFragmentSnatchHigherLevelPlayerSuccessRate", Value=1102)]
		SIC_BookFragmentSnatchHigherLevelPlayerSuccessRate = 1102,
		[ProtoEnum(Name=@"SIC_BookFragmentSnatchAuthenticAirCost", Value=1103)]
		SIC_BookFragmentSnatchAuthenticAirCost = 1103,
		[ProtoEnum(Name=@"SIC_BookFragmentSnatchSingleLootId", Value=1104)]
		SIC_BookFragmentSnatchSingleLootId = 1104,
		[ProtoEnum(Name=@"SIC_BookFragmentSnatchShowSingleLootId", Value=1105)]
		SIC_BookFragmentSnatchShowSingleLootId = 1105,
		/// <summary>
		/// These are the per-tier Min/Max pairs, with Min at 1210 plus 2 times the tier (Green 0 to
		/// Golden 3) and Max one more. For Golden, 1210 + 6 = 1216 and 1217.
		/// </summary>
		[ProtoEnum(Name=@"SIC_GreenWarriorCardMin", Value=1210)]
		SIC_GreenWarriorCardMin = 1210,
		[ProtoEnum(Name=@"SIC_GreenWarriorCardMax", Value=1211)]
		SIC_GreenWarriorCardMax = 1211,
		[ProtoEnum(Name=@"SIC_BlueWarriorCardMin", Value=1212)]
		SIC_BlueWarriorCardMin = 1212,
		[ProtoEnum(Name=@"SIC_BlueWarriorCardMax", Value=1213)]
		SIC_BlueWarriorCardMax = 1213,
		[ProtoEnum(Name=@"SIC_PurpleWarriorCardMin", Value=1214)]
		SIC_PurpleWarriorCardMin = 1214,
		[ProtoEnum(Name=@"SIC_PurpleWarriorCardMax", Value=1215)]
		SIC_PurpleWarriorCardMax = 1215,
		[ProtoEnum(Name=@"SIC_GoldenWarriorCardMin", Value=1216)]
		SIC_GoldenWarriorCardMin = 1216,
		[ProtoEnum(Name=@"SIC_GoldenWarriorCardMax", Value=1217)]
		SIC_GoldenWarriorCardMax = 1217,
		/// <summary>
		/// The inn list and refresh members take 1220 to 1222, and the inn prices take 1230 to
		/// 1232.
		/// </summary>
		[ProtoEnum(Name=@"SIC_InnWarriorListSize", Value=1220)]
		SIC_InnWarriorListSize = 1220,
		[ProtoEnum(Name=@"SIC_InnRefreshCD", Value=1221)]
		SIC_InnRefreshCD = 1221,
		[ProtoEnum(Name=@"SIC_InnFilterNum", Value=1222)]
		SIC_InnFilterNum = 1222,
		[ProtoEnum(Name=@"SIC_InnRefreshPrice", Value=1230)]
		SIC_InnRefreshPrice = 1230,
		[ProtoEnum(Name=@"SIC_InnSummonPrice", Value=1231)]
		SIC_InnSummonPrice = 1231,
		[ProtoEnum(Name=@"SIC_InnFilterPrice", Value=1232)]
		SIC_InnFilterPrice = 1232,
		/// <summary>
		/// The elite pairs use the same tier layout as the warrior card pairs, each exactly 30
		/// higher. For example, GreenWarriorCardMin 1210 corresponds to GreenEliteMin 1240, and
		/// GoldenWarriorCardMax 1217 corresponds to GoldenEliteMax 1247.
		/// </summary>
		[ProtoEnum(Name=@"SIC_GreenEliteMin", Value=1240)]
		SIC_GreenEliteMin = 1240,
		[ProtoEnum(Name=@"SIC_GreenEliteMax", Value=1241)]
		SIC_GreenEliteMax = 1241,
		[ProtoEnum(Name=@"SIC_BlueEliteMin", Value=1242)]
		SIC_BlueEliteMin = 1242,
		[ProtoEnum(Name=@"SIC_BlueEliteMax", Value=1243)]
		SIC_BlueEliteMax = 1243,
		[ProtoEnum(Name=@"SIC_PurpleEliteMin", Value=1244)]
		SIC_PurpleEliteMin = 1244,
		[ProtoEnum(Name=@"SIC_PurpleEliteMax", Value=1245)]
		SIC_PurpleEliteMax = 1245,
		[ProtoEnum(Name=@"SIC_GoldenEliteMin", Value=1246)]
		SIC_GoldenEliteMin = 1246,
		[ProtoEnum(Name=@"SIC_GoldenEliteMax", Value=1247)]
		SIC_GoldenEliteMax = 1247,
		/// <summary>
		/// The summon credit members take 1250 to 1253, and the purple cool time member below takes
		/// 1254.
		/// </summary>
		[ProtoEnum(Name=@"SIC_InnSumonOneOfTenThousandCredits", Value=1250)]
		SIC_InnSumonOneOfTenThousandCredits = 1250,
		[ProtoEnum(Name=@"SIC_InnSumonOneOfHundredCredits", Value=1251)]
		SIC_InnSumonOneOfHundredCredits = 1251,
		[ProtoEnum(Name=@"SIC_InnSumonOneOfTenCredits", Value=1252)]
		SIC_InnSumonOneOfTenCredits = 1252,
		[ProtoEnum(Name=@"SIC_BlueInnSummonMaxCredits", Value=1253)]
		SIC_BlueInnSummonMaxCredits = 1253,
		/// <summary>
		/// 1260 is declared before 1254. As in the 713 case, this changes no value, and a
		/// value-sorted listing places 1254 first.
		/// </summary>
		[ProtoEnum(Name=@"SIC_AcupointMaxCredits", Value=1260)]
		SIC_AcupointMaxCredits = 1260,
		[ProtoEnum(Name=@"SIC_PurpleCoolTime", Value=1254)]
		SIC_PurpleCoolTime = 1254,
		/// <summary>
		/// Each of 1300 and 1301 uses two varint bytes, as does every number up to 16383.
		/// </summary>
		[ProtoEnum(Name=@"SIC_EnemyPersistHours", Value=1300)]
		SIC_EnemyPersistHours = 1300,
		[ProtoEnum(Name=@"SIC_EnemyMaxLockNum", Value=1301)]
		SIC_EnemyMaxLockNum = 1301,
		/// <summary>
		/// The chat and month card members take 1400 and 1411 respectively; the numbers between
		/// them are unassigned.
		/// </summary>
		[ProtoEnum(Name=@"SIC_WorldChatConsumption", Value=1400)]
		SIC_WorldChatConsumption = 1400,
		[ProtoEnum(Name=@"SIC_MonthCardEndDay", Value=1411)]
		SIC_MonthCardEndDay = 1411,
		/// <summary>
		/// The world boss band starts at 1701, leaving 1700 unassigned, and runs consecutively to
		/// 1709.
		/// </summary>
		[ProtoEnum(Name=@"SIC_WorldBossRewardNum", Value=1701)]
		SIC_WorldBossRewardNum = 1701,
		[ProtoEnum(Name=@"SIC_WorldBossFightWithoutCool", Value=1702)]
		SIC_WorldBossFightWithoutCool = 1702,
		[ProtoEnum(Name=@"SIC_WorldBossReviveConsumption", Value=1703)]
		SIC_WorldBossReviveConsumption = 1703,
		[ProtoEnum(Name=@"SIC_WorldBossAddAttackConsumption", Value=1704)]
		SIC_WorldBossAddAttackConsumption = 1704,
		[ProtoEnum(Name=@"SIC_WorldBossAddAttackCount", Value=1705)]
		SIC_WorldBossAddAttackCount = 1705,
		[ProtoEnum(Name=@"SIC_WorldBossPerAttackAdd", Value=1706)]
		SIC_WorldBossPerAttackAdd = 1706,
		[ProtoEnum(Name=@"SIC_WorldBossReviveIntervalTime", Value=1707)]
		SIC_WorldBossReviveIntervalTime = 1707,
		[ProtoEnum(Name=@"SIC_WorldBossScapegoatBabyConsumption", Value=1708)]
		SIC_WorldBossScapegoatBabyConsumption = 1708,
		[ProtoEnum(Name=@"SIC_WorldBossRewardAllPeople", Value=1709)]
		SIC_WorldBossRewardAllPeople = 1709,
		/// <summary>
		/// Only 1804 and 1805 are assigned in the 1800 band.
		/// </summary>
		[ProtoEnum(Name=@"SIC_LoginRaffleLootID", Value=1804)]
		SIC_LoginRaffleLootID = 1804,
		[ProtoEnum(Name=@"SIC_LoginRaffleAchievement", Value=1805)]
		SIC_LoginRaffleAchievement = 1805,
		/// <summary>
		/// The laud members take the consecutive numbers 1900 to 1903.
		/// </summary>
		[ProtoEnum(Name=@"SIC_LaudCD", Value=1900)]
		SIC_LaudCD = 1900,
		[ProtoEnum(Name=@"SIC_LaudListSize", Value=1901)]
		SIC_LaudListSize = 1901,
		[ProtoEnum(Name=@"SIC_LaudUnit", Value=1902)]
		SIC_LaudUnit = 1902,
		[ProtoEnum(Name=@"SIC_LaudSelfUnit", Value=1903)]
		SIC_LaudSelfUnit = 1903,
		/// <summary>
		/// The sign-in members take 2001 to 2005, with 2000 unassigned. The digits 10 and 20 inside
		/// two of the names are part of the names and are not their numbers: those members are 2003
		/// and 2004.
		/// </summary>
		[ProtoEnum(Name=@"SIC_MakeUpSignInConsumption", Value=2001)]
		SIC_MakeUpSignInConsumption = 2001,
		[ProtoEnum(Name=@"SIC_SignInLootReward", Value=2002)]
		SIC_SignInLootReward = 2002,
		[ProtoEnum(Name=@"SIC_SignIn10LootReward", Value=2003)]
		SIC_SignIn10LootReward = 2003,
		[ProtoEnum(Name=@"SIC_SignIn20LootReward", Value=2004)]
		SIC_SignIn20LootReward = 2004,
		[ProtoEnum(Name=@"SIC_SignInFullMonthLootReward", Value=2005)]
		SIC_SignInFullMonthLootReward = 2005,
		/// <summary>
		/// The slot members here take 2200 to 2202, but one more slot member,
		/// WrestSlotDailyMaxTimes, sits at 2533. A member's band therefore does not reliably tell
		/// its name group.
		/// </summary>
		[ProtoEnum(Name=@"SIC_WrestSlotRewardUnitTime", Value=2200)]
		SIC_WrestSlotRewardUnitTime = 2200,
		[ProtoEnum(Name=@"SIC_WrestSlotTimes", Value=2201)]
		SIC_WrestSlotTimes = 2201,
		[ProtoEnum(Name=@"SIC_WrestSlotBroadGoldLimit", Value=2202)]
		SIC_WrestSlotBroadGoldLimit = 2202,
		/// <summary>
		/// The 2300 band holds essence monster members, but ChangeName and ChangeIcon also sit
		/// inside it at 2304 and 2305. For this reason, a range check on 2300 to 2306 would include
		/// both of them.
		/// </summary>
		[ProtoEnum(Name=@"SIC_KillEssenceMonsterForceCost", Value=2300)]
		SIC_KillEssenceMonsterForceCost = 2300,
		[ProtoEnum(Name=@"SIC_EssenceMonsterFightRoleChoseListCount", Value=2301)]
		SIC_EssenceMonsterFightRoleChoseListCount = 2301,
		[ProtoEnum(Name=@"SIC_EssenceMonsterRoleCD", Value=2302)]
		SIC_EssenceMonsterRoleCD = 2302,
		[ProtoEnum(Name=@"SIC_EssenceMonsterKillTime", Value=2303)]
		SIC_EssenceMonsterKillTime = 2303,
		[ProtoEnum(Name=@"SIC_ChangeName", Value=2304)]
		SIC_ChangeName = 2304,
		[ProtoEnum(Name=@"SIC_ChangeIcon", Value=2305)]
		SIC_ChangeIcon = 2305,
		[ProtoEnum(Name=@"SIC_EssenceMonsterKillTotalTime", Value=2306)]
		SIC_EssenceMonsterKillTotalTime = 2306,
		/// <summary>
		/// 2400 is the only member in its band.
		/// </summary>
		[ProtoEnum(Name=@"SIC_FirstRechargeRewardRate", Value=2400)]
		SIC_FirstRechargeRewardRate = 2400,
		[ProtoEnum(Name=@"SIC_BloodFightDailyTimesLimit", Value=2500)]
		SIC_BloodFightDailyTimesLimit = 2500,
		/// <summary>
		/// The buff members come in pairs: PropId k is 2499 plus 2k and BaseValue k is one more.
		/// For k = 4 this gives 2507 and 2508.
		/// </summary>
		[ProtoEnum(Name=@"SIC_BloodFightInitBuffPropId1", Value=2501)]
		SIC_BloodFightInitBuffPropId1 = 2501,
		[ProtoEnum(Name=@"SIC_BloodFightInitBuffBaseValue1", Value=2502)]
		SIC_BloodFightInitBuffBaseValue1 = 2502,
		[ProtoEnum(Name=@"SIC_BloodFightInitBuffPropId2", Value=2503)]
		SIC_BloodFightInitBuffPropId2 = 2503,
		[ProtoEnum(Name=@"SIC_BloodFightInitBuffBaseValue2", Value=2504)]
		SIC_BloodFightInitBuffBaseValue2 = 2504,
		[ProtoEnum(Name=@"SIC_BloodFightInitBuffPropId3", Value=2505)]
		SIC_BloodFightInitBuffPropId3 = 2505,
		[ProtoEnum(Name=@"SIC_BloodFightInitBuffBaseValue3", Value=2506)]
		SIC_BloodFightInitBuffBaseValue3 = 2506,
		[ProtoEnum(Name=@"SIC_BloodFightInitBuffPropId4", Value=2507)]
		SIC_BloodFightInitBuffPropId4 = 2507,
		[ProtoEnum(Name=@"SIC_BloodFightInitBuffBaseValue4", Value=2508)]
		SIC_BloodFightInitBuffBaseValue4 = 2508,
		/// <summary>
		/// 2509 to 2512 sit between the buff pairs and the card limit pairs, so the numbering stays
		/// consecutive from 2500 through 2518.
		/// </summary>
		[ProtoEnum(Name=@"SIC_BloodFightSkipStarNum", Value=2509)]
		SIC_BloodFightSkipStarNum = 2509,
		[ProtoEnum(Name=@"SIC_BloodFightLevelLimit", Value=2510)]
		SIC_BloodFightLevelLimit = 2510,
		[ProtoEnum(Name=@"SIC_BloodFightBankRoleNum", Value=2511)]
		SIC_BloodFightBankRoleNum = 2511,
		[ProtoEnum(Name=@"SIC_BloodFightMapLength", Value=2512)]
		SIC_BloodFightMapLength = 2512,
		/// <summary>
		/// The card limit bounds use Min at 2511 plus 2N and Max one more, where N is the star
		/// multiple in the name. For N = 3 this gives 2517 and 2518.
		/// </summary>
		[ProtoEnum(Name=@"SIC_BloodFightMinCardLimitBy1TimesStar", Value=2513)]
		SIC_BloodFightMinCardLimitBy1TimesStar = 2513,
		[ProtoEnum(Name=@"SIC_BloodFightMaxCardLimitBy1TimesStar", Value=2514)]
		SIC_BloodFightMaxCardLimitBy1TimesStar = 2514,
		[ProtoEnum(Name=@"SIC_BloodFightMinCardLimitBy2TimesStar", Value=2515)]
		SIC_BloodFightMinCardLimitBy2TimesStar = 2515,
		[ProtoEnum(Name=@"SIC_BloodFightMaxCardLimitBy2TimesStar", Value=2516)]
		SIC_BloodFightMaxCardLimitBy2TimesStar = 2516,
		[ProtoEnum(Name=@"SIC_BloodFightMinCardLimitBy3TimesStar", Value=2517)]
		SIC_BloodFightMinCardLimitBy3TimesStar = 2517,
		[ProtoEnum(Name=@"SIC_BloodFightMaxCardLimitBy3TimesStar", Value=2518)]
		SIC_BloodFightMaxCardLimitBy3TimesStar = 2518,
		/// <summary>
		/// The next blood fight members resume at 2530, leaving 2519 to 2529 unassigned.
		/// </summary>
		[ProtoEnum(Name=@"SIC_BloodFightRewardMonsterInterval", Value=2530)]
		SIC_BloodFightRewardMonsterInterval = 2530,
		[ProtoEnum(Name=@"SIC_BloodFightMonsterRewardLootId", Value=2531)]
		SIC_BloodFightMonsterRewardLootId = 2531,
		[ProtoEnum(Name=@"SIC_BloodFightFiveCardTreasureScaleRate", Value=2532)]
		SIC_BloodFightFiveCardTreasureScaleRate = 2532,
		/// <summary>
		/// This slot member shares the blood fight numbers and takes 2533, directly after 2532.
		/// </summary>
		[ProtoEnum(Name=@"SIC_WrestSlotDailyMaxTimes", Value=2533)]
		SIC_WrestSlotDailyMaxTimes = 2533,
		[ProtoEnum(Name=@"SIC_FormationUseLevelLimit", Value=2600)]
		SIC_FormationUseLevelLimit = 2600,
		/// <summary>
		/// The grow rate members take 2700 to 2703, and the reset member takes 2704.
		/// </summary>
		[ProtoEnum(Name=@"SIC_WarriorCardGrowRate1", Value=2700)]
		SIC_WarriorCardGrowRate1 = 2700,
		[ProtoEnum(Name=@"SIC_WarriorCardGrowRate2", Value=2701)]
		SIC_WarriorCardGrowRate2 = 2701,
		[ProtoEnum(Name=@"SIC_WarriorCardGrowRate3", Value=2702)]
		SIC_WarriorCardGrowRate3 = 2702,
		[ProtoEnum(Name=@"SIC_WarriorCardGrowRatePotential", Value=2703)]
		SIC_WarriorCardGrowRatePotential = 2703,
		[ProtoEnum(Name=@"SIC_WarriorResetDevelopConsume", Value=2704)]
		SIC_WarriorResetDevelopConsume = 2704,
		/// <summary>
		/// 2800 and 2900 are each the only member of their band.
		/// </summary>
		[ProtoEnum(Name=@"SIC_ClearBlueInnCDLevel", Value=2800)]
		SIC_ClearBlueInnCDLevel = 2800,
		[ProtoEnum(Name=@"SIC_WarriorCardDecay", Value=2900)]
		SIC_WarriorCardDecay = 2900,
		/// <summary>
		/// The Common and Advanced refresh members share the same four suffixes in the same order,
		/// with Advanced exactly 10 higher. For example, CommonRefreshConsumption 3002 corresponds
		/// to AdvancedRefreshConsumption 3012.
		/// </summary>
		[ProtoEnum(Name=@"SIC_StrategySkillCommonRefreshMinCredits", Value=3000)]
		SIC_StrategySkillCommonRefreshMinCredits = 3000,
		[ProtoEnum(Name=@"SIC_StrategySkillCommonRefreshMaxCredits", Value=3001)]
		SIC_StrategySkillCommonRefreshMaxCredits = 3001,
		[ProtoEnum(Name=@"SIC_StrategySkillCommonRefreshConsumption", Value=3002)]
		SIC_StrategySkillCommonRefreshConsumption = 3002,
		[ProtoEnum(Name=@"SIC_StrategySkillCommonRefreshDefaultType", Value=3003)]
		SIC_StrategySkillCommonRefreshDefaultType = 3003,
		[ProtoEnum(Name=@"SIC_StrategySkillAdvancedRefreshMinCredits", Value=3010)]
		SIC_StrategySkillAdvancedRefreshMinCredits = 3010,
		[ProtoEnum(Name=@"SIC_StrategySkillAdvancedRefreshMaxCredits", Value=3011)]
		SIC_StrategySkillAdvancedRefreshMaxCredits = 3011,
		[ProtoEnum(Name=@"SIC_StrategySkillAdvancedRefreshConsumption", Value=3012)]
		SIC_StrategySkillAdvancedRefreshConsumption = 3012,
		[ProtoEnum(Name=@"SIC_StrategySkillAdvancedRefreshDefaultType", Value=3013)]
		SIC_StrategySkillAdvancedRefreshDefaultType = 3013,
		/// <summary>
		/// 3020 follows the two refresh groups and is their band's only daily member.
		/// </summary>
		[ProtoEnum(Name=@"SIC_StrategySkillDailyFreeTimes", Value=3020)]
		SIC_StrategySkillDailyFreeTimes = 3020,
		/// <summary>
		/// The acupoint members take the consecutive numbers 3100 to 3103.
		/// </summary>
		[ProtoEnum(Name=@"SIC_MaxAcupointLevel", Value=3100)]
		SIC_MaxAcupointLevel = 3100,
		[ProtoEnum(Name=@"SIC_ChangeAcupointFirstConsumption", Value=3101)]
		SIC_ChangeAcupointFirstConsumption = 3101,
		[ProtoEnum(Name=@"SIC_ChangeAcupointConsumption", Value=3102)]
		SIC_ChangeAcupointConsumption = 3102,
		[ProtoEnum(Name=@"SIC_ChangeAcupointDayTimes", Value=3103)]
		SIC_ChangeAcupointDayTimes = 3103,
		/// <summary>
		/// The numbering jumps from 3103 to 5000, leaving 3104 to 4999 unassigned. The summon
		/// members take 5000 to 5002.
		/// </summary>
		[ProtoEnum(Name=@"SIC_InnSummonIncFakeRandomCreditInterval", Value=5000)]
		SIC_InnSummonIncFakeRandomCreditInterval = 5000,
		[ProtoEnum(Name=@"SIC_InnSummonIncFakeRandomCreditNum", Value=5001)]
		SIC_InnSummonIncFakeRandomCreditNum = 5001,
		[ProtoEnum(Name=@"SIC_InnSummonIncFakeRandomMaxCredit", Value=5002)]
		SIC_InnSummonIncFakeRandomMaxCredit = 5002,
		/// <summary>
		/// The rob members take 6000 and 6001.
		/// </summary>
		[ProtoEnum(Name=@"SIC_RobBackTime", Value=6000)]
		SIC_RobBackTime = 6000,
		[ProtoEnum(Name=@"SIC_RobConsume", Value=6001)]
		SIC_RobConsume = 6001,
		/// <summary>
		/// Each Consumption member is its Rate member plus 4: Commom 7001 and 7005, Better 7002 and
		/// 7006, Best 7003 and 7007. 7004 is unassigned.
		/// </summary>
		[ProtoEnum(Name=@"SIC_CommomTransmissionRate", Value=7001)]
		SIC_CommomTransmissionRate = 7001,
		[ProtoEnum(Name=@"SIC_BetterTransmissionRate", Value=7002)]
		SIC_BetterTransmissionRate = 7002,
		[ProtoEnum(Name=@"SIC_BestTransmissionRate", Value=7003)]
		SIC_BestTransmissionRate = 7003,
		[ProtoEnum(Name=@"SIC_CommomTransmissionConsumption", Value=7005)]
		SIC_CommomTransmissionConsumption = 7005,
		[ProtoEnum(Name=@"SIC_BetterTransmissionConsumption", Value=7006)]
		SIC_BetterTransmissionConsumption = 7006,
		[ProtoEnum(Name=@"SIC_BestTransmissionConsumption", Value=7007)]
		SIC_BestTransmissionConsumption = 7007,
		/// <summary>
		/// 10000 still fits in two varint bytes, since the limit for two bytes is 16383.
		/// </summary>
		[ProtoEnum(Name=@"SIC_LevelListMinDetaLevel", Value=10000)]
		SIC_LevelListMinDetaLevel = 10000,
		[ProtoEnum(Name=@"SIC_LevelListMaxDetaLevel", Value=10001)]
		SIC_LevelListMaxDetaLevel = 10001,
		[ProtoEnum(Name=@"SIC_OpenTreasureBoxIntegral", Value=10002)]
		SIC_OpenTreasureBoxIntegral = 10002,
		[ProtoEnum(Name=@"SIC_CostGoldScore", Value=10003)]
		SIC_CostGoldScore = 10003,
		[ProtoEnum(Name=@"SIC_CostFreeGoldScore", Value=10004)]
		SIC_CostFreeGoldScore = 10004,
		[ProtoEnum(Name=@"SIC_GambleRaffleRefreshCost", Value=10005)]
		SIC_GambleRaffleRefreshCost = 10005,
		[ProtoEnum(Name=@"SIC_GambleRaffleFreeExtractTimes", Value=10006)]
		SIC_GambleRaffleFreeExtractTimes = 10006,
		/// <summary>
		/// 10007 to 10010 continue the 10000 band consecutively.
		/// </summary>
		[ProtoEnum(Name=@"SIC_ChatLenLimit", Value=10007)]
		SIC_ChatLenLimit = 10007,
		[ProtoEnum(Name=@"SIC_UploadOnlineNumCD", Value=10008)]
		SIC_UploadOnlineNumCD = 10008,
		[ProtoEnum(Name=@"SIC_MAXUpdateListNum", Value=10009)]
		SIC_MAXUpdateListNum = 10009,
		[ProtoEnum(Name=@"SIC_MaxClientMapPos", Value=10010)]
		SIC_MaxClientMapPos = 10010,
		/// <summary>
		/// 20000 is above 16383, so this member and every later one encodes as three varint bytes.
		/// </summary>
		[ProtoEnum(Name=@"SIC_ExpertAdviceLow", Value=20000)]
		SIC_ExpertAdviceLow = 20000,
		[ProtoEnum(Name=@"SIC_ExpertAdviceMiddle", Value=20001)]
		SIC_ExpertAdviceMiddle = 20001,
		[ProtoEnum(Name=@"SIC_ExpertAdviceHigh", Value=20002)]
		SIC_ExpertAdviceHigh = 20002,
		/// <summary>
		/// The joust members take 30000 and 30001.
		/// </summary>
		[ProtoEnum(Name=@"SIC_JoustByRobTime", Value=30000)]
		SIC_JoustByRobTime = 30000,
		[ProtoEnum(Name=@"SIC_JoustByRobRewardRate", Value=30001)]
		SIC_JoustByRobRewardRate = 30001,
		/// <summary>
		/// The slave members take every number from 31000 to 31014 with no gaps, fifteen members in
		/// all.
		/// </summary>
		[ProtoEnum(Name=@"SIC_SlaveWinProp", Value=31000)]
		SIC_SlaveWinProp = 31000,
		[ProtoEnum(Name=@"SIC_SlaveRefreshNumDay", Value=31001)]
		SIC_SlaveRefreshNumDay = 31001,
		[ProtoEnum(Name=@"SIC_SlaveRefreshCD", Value=31002)]
		SIC_SlaveRefreshCD = 31002,
		[ProtoEnum(Name=@"SIC_GetSlaverCD", Value=31003)]
		SIC_GetSlaverCD = 31003,
		[ProtoEnum(Name=@"SIC_FlogCD", Value=31004)]
		SIC_FlogCD = 31004,
		[ProtoEnum(Name=@"SIC_GainstCD", Value=31005)]
		SIC_GainstCD = 31005,
		[ProtoEnum(Name=@"SIC_FlogNumDay", Value=31006)]
		SIC_FlogNumDay = 31006,
		[ProtoEnum(Name=@"SIC_SlaveIncomeMin", Value=31007)]
		SIC_SlaveIncomeMin = 31007,
		[ProtoEnum(Name=@"SIC_SlaveFlogIncome", Value=31008)]
		SIC_SlaveFlogIncome = 31008,
		[ProtoEnum(Name=@"SIC_SlaverTime", Value=31009)]
		SIC_SlaverTime = 31009,
		[ProtoEnum(Name=@"SIC_GainstNum", Value=31010)]
		SIC_GainstNum = 31010,
		[ProtoEnum(Name=@"SIC_SlaverProtectTime", Value=31011)]
		SIC_SlaverProtectTime = 31011,
		[ProtoEnum(Name=@"SIC_SlaverReleaseProb", Value=31012)]
		SIC_SlaverReleaseProb = 31012,
		[ProtoEnum(Name=@"SIC_SlaverBeHolderDesIncomeProb", Value=31013)]
		SIC_SlaverBeHolderDesIncomeProb = 31013,
		[ProtoEnum(Name=@"SIC_GainstIncomeRatio", Value=31014)]
		SIC_GainstIncomeRatio = 31014,
		/// <summary>
		/// The shop members take 32000 to 32005.
		/// </summary>
		[ProtoEnum(Name=@"SIC_NpcShopLevelLimit", Value=32000)]
		SIC_NpcShopLevelLimit = 32000,
		[ProtoEnum(Name=@"SIC_NpcShopLowRefreshCD", Value=32001)]
		SIC_NpcShopLowRefreshCD = 32001,
		[ProtoEnum(Name=@"SIC_NpcShopHighRefreshCD", Value=32002)]
		SIC_NpcShopHighRefreshCD = 32002,
		[ProtoEnum(Name=@"SIC_NpcShopSuperRefreshConsumeId", Value=32003)]
		SIC_NpcShopSuperRefreshConsumeId = 32003,
		[ProtoEnum(Name=@"SIC_NpcShopHighValidTime", Value=32004)]
		SIC_NpcShopHighValidTime = 32004,
		[ProtoEnum(Name=@"SIC_NpcShopGrade1Num", Value=32005)]
		SIC_NpcShopGrade1Num = 32005,
		/// <summary>
		/// 33000 and 33001 make up the whole 33000 band.
		/// </summary>
		[ProtoEnum(Name=@"SIC_ShengXinLevelLimit", Value=33000)]
		SIC_ShengXinLevelLimit = 33000,
		[ProtoEnum(Name=@"SIC_DevelopLevelLimit", Value=33001)]
		SIC_DevelopLevelLimit = 33001,
		/// <summary>
		/// 34000 opens the last band.
		/// </summary>
		[ProtoEnum(Name=@"SIC_IsOpenAntiAddiction", Value=34000)]
		SIC_IsOpenAntiAddiction = 34000,
		/// <summary>
		/// This is the last and largest member, 34001, which still fits in int. Adding a member
		/// after it requires a comma after this line and a number that no other member uses. C#
		/// would accept a duplicate number, but two names sharing one value could not be told apart
		/// once read back as a number.
		/// </summary>
		[ProtoEnum(Name=@"SIC_InviteCodeReward", Value=34001)]
		SIC_InviteCodeReward = 34001
	}

}
