using ProtoBuf;

namespace data
{
    /// <summary>
    /// 配置表所需要定义的常量
    /// </summary>
    [ProtoContract(Name = "EServerJsonConstants")]
    public enum EServerJsonConstants
    {
        /// <summary>
        /// 战将卡默认初始值
        /// </summary>
        [ProtoEnum(Name = "SJC_InitRoleWarriorCard", Value = 20)]
        SJC_InitRoleWarriorCard = 20,

        /// <summary>
        /// 战将卡升级所需的经验配置的Id
        /// </summary>
        [ProtoEnum(Name = "SJC_WarriorCardLevelUpExp", Value = 100)]
        SJC_WarriorCardLevelUpExp = 100,

        /// <summary>
        /// 副本购买增加挑战次数的配置的Id
        /// </summary>
        [ProtoEnum(Name = "SJC_AddInstanceMonsterKillTimesPrice", Value = 200)]
        SJC_AddInstanceMonsterKillTimesPrice = 200,

        /// <summary>
        /// 英雄岛初始怪物
        /// </summary>
        [ProtoEnum(Name = "SJC_HeroIslandInitMonsters", Value = 300)]
        SJC_HeroIslandInitMonsters = 300,

        /// <summary>
        /// 论剑：首次加载奖励id
        /// </summary>
        [ProtoEnum(Name = "SJC_FirstLoadReward", Value = 1601)]
        SJC_FirstLoadReward = 1601,

        /// <summary>
        /// 幸运转盘：登陆抽奖的次数
        /// </summary>
        [ProtoEnum(Name = "SJC_LoginRaffleNum", Value = 1801)]
        SJC_LoginRaffleNum = 1801,

        /// <summary>
        /// 幸运转盘：登陆抽奖排行榜的人数
        /// </summary>
        [ProtoEnum(Name = "SJC_LoginRaffleRankingListNum", Value = 1803)]
        SJC_LoginRaffleRankingListNum = 1803,

        /// <summary>
        /// 首冲奖励
        /// </summary>
        [ProtoEnum(Name = "SJC_FirstRechargeReward", Value = 2100)]
        SJC_FirstRechargeReward = 2100,
        
        /// <summary>
        /// 签到奖励id
        /// </summary>
        [ProtoEnum(Name = "SJC_SigninReward", Value = 2006)]
        SJC_SigninReward = 2006,

    }

    /// <summary>
    /// 技能攻击排
    /// </summary>
    [ProtoContract(Name = "ESkillAttackRow")]
    public enum ESkillAttackRow
    {
        /// <summary>
        /// 无怪物
        /// </summary>
        [ProtoEnum(Name = "SkillAttackRow_None", Value = 0)]
        SkillAttackRow_None = 0,

        /// <summary>
        /// 第一排
        /// </summary>
        [ProtoEnum(Name = "SkillAttackRow_First", Value = 1)]
        SkillAttackRow_First = 1,

        /// <summary>
        /// 第二排
        /// </summary>
        [ProtoEnum(Name = "SkillAttackRow_Second", Value = 2)]
        SkillAttackRow_Second = 2,

        /// <summary>
        /// Third row, after SkillAttackRow_First (1) and SkillAttackRow_Second (2);
        /// SkillAttackRow_None (0) stands for no monster in the row. The number is the value sent
        /// on the wire and stored in the tables, so renumbering any row changes what existing data
        /// and peers mean by it. The ProtoEnum Name and Value must stay equal to the enum member
        /// name and number, or the contract and the C# value drift apart.
        /// </summary>
        [ProtoEnum(Name = "SkillAttackRow_Third", Value = 3)]
        SkillAttackRow_Third = 3,
    }

    /// <summary>
    /// 技能影响目标类型
    /// </summary>
    [ProtoContract(Name = "ESkillEffectType")]
    public enum ESkillEffectType
    {
        /// <summary>
        /// 单体
        /// </summary>
        [ProtoEnum(Name = "SkillEffectType_EnemySingle", Value = 0)]
        SkillEffectType_EnemySingle = 0,

        /// <summary>
        /// 同排
        /// </summary>
        [ProtoEnum(Name = "SkillEffectType_EnemyRow", Value = 1)]
        SkillEffectType_EnemyRow = 1,

        /// <summary>
        /// 同列
        /// </summary>
        [ProtoEnum(Name = "SkillEffectType_EnemyCol", Value = 2)]
        SkillEffectType_EnemyCol = 2,

        /// <summary>
        /// 目标全体
        /// </summary>
        [ProtoEnum(Name = "SkillEffectType_EnemyAll", Value = 3)]
        SkillEffectType_EnemyAll = 3,

        /// <summary>
        /// 目标周围
        /// </summary>
        [ProtoEnum(Name = "SkillEffectType_EnemyArea", Value = 4)]
        SkillEffectType_EnemyArea = 4,

        /// <summary>
        /// 已方随机
        /// </summary>
        [ProtoEnum(Name = "SkillEffectType_SelfRandomNum", Value = 5)]
        SkillEffectType_SelfRandomNum = 5,

        /// <summary>
        /// 敌方随机
        /// </summary>
        [ProtoEnum(Name = "SkillEffectType_EnemyRandomNum", Value = 6)]
        SkillEffectType_EnemyRandomNum = 6,
    }

    /// <summary>
    /// 技能类型
    /// </summary>
    [ProtoContract(Name = "ESkillType")]
    public enum ESkillType
    {
        /// <summary>
        /// 主动技能
        /// </summary>
        [ProtoEnum(Name = "SkillType_Active", Value = 0)]
        SkillType_Active = 0,

        /// <summary>
        /// 被动技能(光环类)
        /// </summary>
        [ProtoEnum(Name = "SkillType_Passive", Value = 1)]
        SkillType_Passive = 1,

        /// <summary>
        /// 战前技能
        /// </summary>
        [ProtoEnum(Name = "SkillType_Strategy", Value = 2)]
        SkillType_Strategy = 2,
    }

    /// <summary>
    /// 神将栏类型
    /// </summary>
    [ProtoContract(Name = "ESlotType")]
    public enum ESlotType
    {
        /// <summary>
        /// 无效
        /// </summary>
        [ProtoEnum(Name = "EST_None", Value = 0)]
        EST_None = 0,

        /// <summary>
        /// 经验栏
        /// </summary>
        [ProtoEnum(Name = "EST_Exp", Value = 1)]
        EST_Exp = 1,

        /// <summary>
        /// 英雄岛(占地)
        /// </summary>
        [ProtoEnum(Name = "EST_WorldBoss", Value = 10)]
        EST_WorldBoss = 10,
    }

    /// <summary>
    /// 夺宝活动类型
    /// </summary>
    [ProtoContract(Name = "ESnatchActivityType")]
    public enum ESnatchActivityType
    {
        /// <summary>
        /// 无效
        /// </summary>
        [ProtoEnum(Name = "SAT_None", Value = 0)]
        SAT_None = 0,

        /// <summary>
        /// 金币
        /// </summary>
        [ProtoEnum(Name = "SAT_Gold", Value = 1)]
        SAT_Gold = 1,

        /// <summary>
        /// 道具
        /// </summary>
        [ProtoEnum(Name = "SAT_Item", Value = 2)]
        SAT_Item = 2,
    }

    /// <summary>
    /// 战将状态类型
    /// </summary>
    [ProtoContract(Name = "EStatusType")]
    public enum EStatusType
    {
        /// <summary>
        /// 无效
        /// </summary>
        [ProtoEnum(Name = "StatusType_None", Value = 0)]
        StatusType_None = 0,

        /// <summary>
        /// 减少生命
        /// </summary>
        [ProtoEnum(Name = "StatusType_Hurt", Value = 1)]
        StatusType_Hurt = 1,

        /// <summary>
        /// 百分比减少生命
        /// </summary>
        [ProtoEnum(Name = "StatusType_HurtRate", Value = 2)]
        StatusType_HurtRate = 2,

        /// <summary>
        /// 百分比减少最大生命
        /// </summary>
        [ProtoEnum(Name = "StatusType_HurtMaxRate", Value = 3)]
        StatusType_HurtMaxRate = 3,

        /// <summary>
        /// 增加内力
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncInnerPower", Value = 4)]
        StatusType_IncInnerPower = 4,

        /// <summary>
        /// 百分比增加内力
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncInnerPowerRate", Value = 5)]
        StatusType_IncInnerPowerRate = 5,

        /// <summary>
        /// 增加外功
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncOutterPower", Value = 6)]
        StatusType_IncOutterPower = 6,

        /// <summary>
        /// 百分比增加外功
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncOutterPowerRate", Value = 7)]
        StatusType_IncOutterPowerRate = 7,

        /// <summary>
        /// 增加身法
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncAgilityPower", Value = 8)]
        StatusType_IncAgilityPower = 8,

        /// <summary>
        /// 百分比增加身法
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncAgilityPowerRate", Value = 9)]
        StatusType_IncAgilityPowerRate = 9,

        /// <summary>
        /// 增加防御
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncDefencePower", Value = 10)]
        StatusType_IncDefencePower = 10,

        /// <summary>
        /// 百分比增加防御
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncDefencePowerRate", Value = 11)]
        StatusType_IncDefencePowerRate = 11,

        /// <summary>
        /// 减少内力
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecInnerPower", Value = 12)]
        StatusType_DecInnerPower = 12,

        /// <summary>
        /// 百分比减少内力
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecInnerPowerRate", Value = 13)]
        StatusType_DecInnerPowerRate = 13,

        /// <summary>
        /// 减少外功
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecOutterPower", Value = 14)]
        StatusType_DecOutterPower = 14,

        /// <summary>
        /// 百分比减少外功
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecOutterPowerRate", Value = 15)]
        StatusType_DecOutterPowerRate = 15,

        /// <summary>
        /// 减少身法
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecAgilityPower", Value = 16)]
        StatusType_DecAgilityPower = 16,

        /// <summary>
        /// 百分比减少身法
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecAgilityPowerRate", Value = 17)]
        StatusType_DecAgilityPowerRate = 17,

        /// <summary>
        /// 减少防御
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecDefencePower", Value = 18)]
        StatusType_DecDefencePower = 18,

        /// <summary>
        /// 百分比减少防御
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecDefencePowerRate", Value = 19)]
        StatusType_DecDefencePowerRate = 19,

        /// <summary>
        /// 吸血状态
        /// </summary>
        [ProtoEnum(Name = "StatusType_Hemophagia", Value = 20)]
        StatusType_Hemophagia = 20,

        /// <summary>
        /// 晕眩状态
        /// </summary>
        [ProtoEnum(Name = "StatusType_Faint", Value = 21)]
        StatusType_Faint = 21,

        /// <summary>
        /// 睡眠状态
        /// </summary>
        [ProtoEnum(Name = "StatusType_Sleep", Value = 22)]
        StatusType_Sleep = 22,

        /// <summary>
        /// 僵直状态
        /// </summary>
        [ProtoEnum(Name = "StatusType_Rigid", Value = 23)]
        StatusType_Rigid = 23,

        /// <summary>
        /// 混乱状态
        /// </summary>
        [ProtoEnum(Name = "StatusType_Chaos", Value = 24)]
        StatusType_Chaos = 24,

        /// <summary>
        /// 回复生命
        /// </summary>
        [ProtoEnum(Name = "StatusType_Recover", Value = 25)]
        StatusType_Recover = 25,

        /// <summary>
        /// 百分比回复生命
        /// </summary>
        [ProtoEnum(Name = "StatusType_RecoverRate", Value = 26)]
        StatusType_RecoverRate = 26,

        /// <summary>
        /// 百分比回复最大生命
        /// </summary>
        [ProtoEnum(Name = "StatusType_RecoverMaxRate", Value = 27)]
        StatusType_RecoverMaxRate = 27,

        /// <summary>
        /// 增加命中
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncHit", Value = 28)]
        StatusType_IncHit = 28,

        /// <summary>
        /// 增加闪避
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncDodge", Value = 29)]
        StatusType_IncDodge = 29,

        /// <summary>
        /// 增加暴击
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncCrit", Value = 30)]
        StatusType_IncCrit = 30,

        /// <summary>
        /// 增加坚韧
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncTenacity", Value = 31)]
        StatusType_IncTenacity = 31,

        /// <summary>
        /// 增加破击
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncWreck", Value = 32)]
        StatusType_IncWreck = 32,

        /// <summary>
        /// 增加冲击
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncShove", Value = 33)]
        StatusType_IncShove = 33,

        /// <summary>
        /// 减少命中
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecHit", Value = 34)]
        StatusType_DecHit = 34,

        /// <summary>
        /// 减少闪避
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecDodge", Value = 35)]
        StatusType_DecDodge = 35,

        /// <summary>
        /// 减少暴击
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecCrit", Value = 36)]
        StatusType_DecCrit = 36,

        /// <summary>
        /// 减少坚韧
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecTenacity", Value = 37)]
        StatusType_DecTenacity = 37,

        /// <summary>
        /// 减少破击
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecWreck", Value = 38)]
        StatusType_DecWreck = 38,

        /// <summary>
        /// 减少冲击
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecShove", Value = 39)]
        StatusType_DecShove = 39,

        /// <summary>
        /// 暴击伤害提升
        /// </summary>
        [ProtoEnum(Name = "StatusType_IncCritHurtRate", Value = 40)]
        StatusType_IncCritHurtRate = 40,

        /// <summary>
        /// 暴击伤害降低
        /// </summary>
        [ProtoEnum(Name = "StatusType_DecCritHurtRate", Value = 41)]
        StatusType_DecCritHurtRate = 41,
    }

    /// <summary>
    /// Type of system icon. ESIT_None (0) is the invalid entry and ESIT_GambleRaffle (1) is the
    /// lucky wheel shown at login. Protocol-buffer enums take 0 as the default when a field is
    /// absent, so a message that never sets this field reads as ESIT_None, not as a real icon. Keep
    /// 0 as the invalid value and add new icons with new numbers, never by reusing or shifting the
    /// existing ones.
    /// </summary>
    [ProtoContract(Name = "ESysIconType")]
    public enum ESysIconType
    {
        /// <summary>
        /// 无效
        /// </summary>
        [ProtoEnum(Name = "ESIT_None", Value = 0)]
        ESIT_None = 0,

        /// <summary>
        /// 登入：幸运转盘
        /// </summary>
        [ProtoEnum(Name = "ESIT_GambleRaffle", Value = 1)]
        ESIT_GambleRaffle = 1,

        /// <summary>
        /// 首充
        /// </summary>
        [ProtoEnum(Name = "ESIT_FirstRecharge", Value = 2)]
        ESIT_FirstRecharge = 2,

    }

    /// <summary>
    /// 目标偏向
    /// </summary>
    [ProtoContract(Name = "ETargetType")]
    public enum ETargetType
    {
        /// <summary>
        /// 无效
        /// </summary>
        [ProtoEnum(Name = "TT_None", Value = 0)]
        TT_None = 0,

        /// <summary>
        /// 已方
        /// </summary>
        [ProtoEnum(Name = "TT_Self", Value = 1)]
        TT_Self = 1,

        /// <summary>
        /// 对方
        /// </summary>
        [ProtoEnum(Name = "TT_Enemy", Value = 2)]
        TT_Enemy = 2,
    }

    /// <summary>
    /// Type of task target: none (0), item (1), monster (2) or dialog (3). Task data that is
    /// already stored or sent holds these numbers rather than the names. Renumbering an entry would
    /// make old data point at a different kind of target, so new target kinds should take the next
    /// unused number. The zero entry is what an unset field deserializes to, so it must keep
    /// meaning "no target".
    /// </summary>
    [ProtoContract(Name = "ETaskTargetType")]
    public enum ETaskTargetType
    {
        /// <summary>
        /// 无
        /// </summary>
        [ProtoEnum(Name = "TTT_None", Value = 0)]
        TTT_None = 0,

        /// <summary>
        /// 道具
        /// </summary>
        [ProtoEnum(Name = "TTT_Item", Value = 1)]
        TTT_Item = 1,

        /// <summary>
        /// 怪物
        /// </summary>
        [ProtoEnum(Name = "TTT_Monster", Value = 2)]
        TTT_Monster = 2,

        /// <summary>
        /// Dialog target, the last entry after item (1) and monster (2). As elsewhere in this file,
        /// the Name and Value in the ProtoEnum attribute repeat the member name and number exactly.
        /// A change to one without the other makes protobuf-net serialize a different name or
        /// number than the C# code expects.
        /// </summary>
        [ProtoEnum(Name = "TTT_Dialog", Value = 3)]
        TTT_Dialog = 3,
    }

    /// <summary>
    /// 定时奖励类型
    /// </summary>
    [ProtoContract(Name = "ETimingRewardType")]
    public enum ETimingRewardType
    {
        /// <summary>
        /// 无
        /// </summary>
        [ProtoEnum(Name = "TRT_None", Value = 0)]
        TRT_None = 0,

        /// <summary>
        /// 摆擂
        /// </summary>
        [ProtoEnum(Name = "TRT_BaiJiaYan", Value = 1)]
        TRT_BaiJiaYan = 1,
    }

    /// <summary>
    /// 称号条件类型
    /// </summary>
    [ProtoContract(Name = "ETitleCondType")]
    public enum ETitleCondType
    {
        /// <summary>
        /// 无效
        /// </summary>
        [ProtoEnum(Name = "ETitleCondType_None", Value = 0)]
        ETitleCondType_None = 0,

        /// <summary>
        /// 完成剧情
        /// </summary>
        [ProtoEnum(Name = "ETitleCondType_Quest", Value = 1)]
        ETitleCondType_Quest = 1,

        /// <summary>
        /// 收集图鉴
        /// </summary>
        [ProtoEnum(Name = "ETitleCondType_IllustratedHandbook", Value = 2)]
        ETitleCondType_IllustratedHandbook = 2,

        /// <summary>
        /// 荣誉
        /// </summary>
        [ProtoEnum(Name = "ETitleCondType_Glory", Value = 3)]
        ETitleCondType_Glory = 3,

        /// <summary>
        /// 成就
        /// </summary>
        [ProtoEnum(Name = "ETitleCondType_Achievement", Value = 4)]
        ETitleCondType_Achievement = 4,

        /// <summary>
        /// 声望
        /// </summary>
        [ProtoEnum(Name = "ETitleCondType_Prestige", Value = 5)]
        ETitleCondType_Prestige = 5,
    }

    /// <summary>
    /// VIP控制类型
    /// </summary>
    [ProtoContract(Name = "EVIPControlType")]
    public enum EVIPControlType
    {
        /// <summary>
        /// 无
        /// </summary>
        [ProtoEnum(Name = "VCT_None", Value = 0)]
        VCT_None = 0,

        /// <summary>
        /// 英雄岛可否被间谍
        /// </summary>
        [ProtoEnum(Name = "VCT_HeroIslandSpy", Value = 1)]
        VCT_HeroIslandSpy = 1,

        /// <summary>
        /// 英雄岛可否清除冷却
        /// </summary>
        [ProtoEnum(Name = "VCT_HeroIslandCleanCD", Value = 2)]
        VCT_HeroIslandCleanCD = 2,

        /// <summary>
        /// 英雄岛额外挑战次数
        /// </summary>
        [ProtoEnum(Name = "VCT_HeroIslandIncChallengeLimit", Value = 3)]
        VCT_HeroIslandIncChallengeLimit = 3,

        /// <summary>
        /// 可以快速购买体力
        /// </summary>
        [ProtoEnum(Name = "VCT_FastBuyActionForce", Value = 4)]
        VCT_FastBuyActionForce = 4,

        /// <summary>
        /// 可以开启元气时间
        /// </summary>
        [ProtoEnum(Name = "VCT_FastBuyAuthenticAir", Value = 5)]
        VCT_FastBuyAuthenticAir = 5,

        /// <summary>
        /// 极速扫荡
        /// </summary>
        [ProtoEnum(Name = "VCT_InstanceMonsterMopUpSwitch", Value = 6)]
        VCT_InstanceMonsterMopUpSwitch = 6,

        /// <summary>
        /// 扫荡，普通副本最大次数
        /// </summary>
        [ProtoEnum(Name = "VCT_NormalInstanceMonsterKillTimes", Value = 7)]
        VCT_NormalInstanceMonsterKillTimes = 7,

        /// <summary>
        /// 扫荡，精英副本最大次数
        /// </summary>
        [ProtoEnum(Name = "VCT_HardInstanceMonsterKillTimes", Value = 8)]
        VCT_HardInstanceMonsterKillTimes = 8,

        /// <summary>
        /// 扫荡，英雄副本最大次数
        /// </summary>
        [ProtoEnum(Name = "VCT_HeroInstanceMonsterKillTimes", Value = 9)]
        VCT_HeroInstanceMonsterKillTimes = 9,

        /// <summary>
        /// 神将栏快速购买时间(单位：小时)
        /// </summary>
        [ProtoEnum(Name = "VCT_WrestSlotFastBuyTime", Value = 10)]
        VCT_WrestSlotFastBuyTime = 10,

        /// <summary>
        /// 世界Boss自动挑战
        /// </summary>
        [ProtoEnum(Name = "VCT_WorldBossAutoAttack", Value = 11)]
        VCT_WorldBossAutoAttack = 11,

        /// <summary>
        /// 购买当前VIP等级礼包功能
        /// </summary>
        [ProtoEnum(Name = "VCT_BuyCurVipGift", Value = 12)]
        VCT_BuyCurVipGift = 12,

        /// <summary>
        /// 开启低级VIP功能
        /// </summary>
        [ProtoEnum(Name = "VCT_OpenLowVipFunc", Value = 13)]
        VCT_OpenLowVipFunc = 13,

        /// <summary>
        /// 替身娃娃次数
        /// </summary>
        [ProtoEnum(Name = "VCT_UseScapegoatBaby", Value = 14)]
        VCT_UseScapegoatBaby = 14,

        /// <summary>
        /// 快速升级神装
        /// </summary>
        [ProtoEnum(Name = "VCT_EquipFastUpgradeEquip", Value = 15)]
        VCT_EquipFastUpgradeEquip = 15,

        /// <summary>
        /// 本服PVP话音开启
        /// </summary>
        [ProtoEnum(Name = "VCT_PVPVoice", Value = 16)]
        VCT_PVPVoice = 16,

        /// <summary>
        /// 夺宝活动跳过
        /// </summary>
        [ProtoEnum(Name = "VCT_BloodFightSkip", Value = 17)]
        VCT_BloodFightSkip = 17,

        /// <summary>
        /// 好友可添加数量
        /// </summary>
        [ProtoEnum(Name = "VCT_FriendNumLimit", Value = 18)]
        VCT_FriendNumLimit = 18,

        /// <summary>
        /// 可以快速购买金币
        /// </summary>
        [ProtoEnum(Name = "VCT_FastBuyCoins", Value = 19)]
        VCT_FastBuyCoins = 19,

        /// <summary>
        /// 可生效的经验物品最大数量
        /// </summary>
        [ProtoEnum(Name = "VCT_MaxHoldNumMeanWhile", Value = 20)]
        VCT_MaxHoldNumMeanWhile = 20,

        /// <summary>
        /// 每天可生效的经验物品最大数量
        /// </summary>
        [ProtoEnum(Name = "VCT_MaxHoldNumDay", Value = 21)]
        VCT_MaxHoldNumDay = 21,

        /// <summary>
        /// VIP增加移动速度
        /// </summary>
        [ProtoEnum(Name = "VCT_AddMoveSpeed", Value = 22)]
        VCT_AddMoveSpeed = 22,
        /// <summary>
        /// 夺宝活动
        /// </summary>
        [ProtoEnum(Name = "VCT_BloodFight", Value = 23)]
        VCT_BloodFight = 23,
    }

    /// <summary>
    /// VIP控制变量类型
    /// </summary>
    [ProtoContract(Name = "EVIPControlVarType")]
    public enum EVIPControlVarType
    {
        /// <summary>
        /// 无
        /// </summary>
        [ProtoEnum(Name = "VCVT_None", Value = 0)]
        VCVT_None = 0,

        /// <summary>
        /// 开关
        /// </summary>
        [ProtoEnum(Name = "VCVT_Switch", Value = 1)]
        VCVT_Switch = 1,

        /// <summary>
        /// 参数
        /// </summary>
        [ProtoEnum(Name = "VCVT_Param", Value = 2)]
        VCVT_Param = 2,
    }

    /// <summary>
    /// 战将的整型属性
    /// </summary>
    [ProtoContract(Name = "EWarriorIntProps")]
    public enum EWarriorIntProps
    {
        /// <summary>
        /// 无效
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_None", Value = 0)]
        WarriorIntProps_None = 0,

        /// <summary>
        /// 等级
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Level", Value = 1)]
        WarriorIntProps_Level = 1,

        /// <summary>
        /// 经验
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Exp", Value = 2)]
        WarriorIntProps_Exp = 2,

        /// <summary>
        /// 性别
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Gender", Value = 3)]
        WarriorIntProps_Gender = 3,

        /// <summary>
        /// 职业
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Job", Value = 4)]
        WarriorIntProps_Job = 4,

        /// <summary>
        /// 战将星级
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Stars", Value = 5)]
        WarriorIntProps_Stars = 5,

        /// <summary>
        /// 武道值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Potentiality", Value = 100)]
        WarriorIntProps_Potentiality = 100,

        /// <summary>
        /// 身价值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_SocialStatus", Value = 101)]
        WarriorIntProps_SocialStatus = 101,

        /// <summary>
        /// 培育奖励的生命值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_IncDevelopBlood", Value = 200)]
        WarriorIntProps_IncDevelopBlood = 200,

        /// <summary>
        /// 培育奖励的内力值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_IncDevelopInnerPower", Value = 201)]
        WarriorIntProps_IncDevelopInnerPower = 201,

        /// <summary>
        /// 培育奖励的外功
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_IncDevelopOutterPower", Value = 202)]
        WarriorIntProps_IncDevelopOutterPower = 202,

        /// <summary>
        /// 培育奖励的身法
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_IncDevelopAgilityPower", Value = 203)]
        WarriorIntProps_IncDevelopAgilityPower = 203,

        /// <summary>
        /// 培育奖励的防御
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_IncDevelopStaminaPower", Value = 204)]
        WarriorIntProps_IncDevelopStaminaPower = 204,

        /// <summary>
        /// 培养奖励的暴击
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_IncDevelopCrit", Value = 220)]
        WarriorIntProps_IncDevelopCrit = 220,

        /// <summary>
        /// 培养奖励的冲击值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_IncDevelopShove", Value = 221)]
        WarriorIntProps_IncDevelopShove = 221,

        /// <summary>
        /// 培育的生命值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_DecDevelopBlood", Value = 400)]
        WarriorIntProps_DecDevelopBlood = 400,

        /// <summary>
        /// 培养的内力值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_DecDevelopInnerPower", Value = 401)]
        WarriorIntProps_DecDevelopInnerPower = 401,

        /// <summary>
        /// 培养的外功
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_DecDevelopOutterPower", Value = 402)]
        WarriorIntProps_DecDevelopOutterPower = 402,

        /// <summary>
        /// 培养的身法
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_DecDevelopAgilityPower", Value = 403)]
        WarriorIntProps_DecDevelopAgilityPower = 403,

        /// <summary>
        /// 培养的防御
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_DecDevelopStaminaPower", Value = 404)]
        WarriorIntProps_DecDevelopStaminaPower = 404,

        /// <summary>
        /// 培养的暴击
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_DecDevelopCrit", Value = 420)]
        WarriorIntProps_DecDevelopCrit = 420,

        /// <summary>
        /// 培养的冲击值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_DecDevelopShove", Value = 421)]
        WarriorIntProps_DecDevelopShove = 421,

        /// <summary>
        /// 可提升1属性ID
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_TryDevelopIncPropId1", Value = 600)]
        WarriorIntProps_TryDevelopIncPropId1 = 600,

        /// <summary>
        /// 可提升1属性可提升值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_TryDevelopIncValue1", Value = 601)]
        WarriorIntProps_TryDevelopIncValue1 = 601,

        /// <summary>
        /// 可提升2属性ID
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_TryDevelopIncPropId2", Value = 602)]
        WarriorIntProps_TryDevelopIncPropId2 = 602,

        /// <summary>
        /// 可提升2属性可提升值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_TryDevelopIncValue2", Value = 603)]
        WarriorIntProps_TryDevelopIncValue2 = 603,

        /// <summary>
        /// 生命提升值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_TryDevelopIncType1Value", Value = 604)]
        WarriorIntProps_TryDevelopIncType1Value = 604,

        /// <summary>
        /// 内力提升值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_TryDevelopIncType2Value", Value = 605)]
        WarriorIntProps_TryDevelopIncType2Value = 605,

        /// <summary>
        /// 外功提升值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_TryDevelopIncType3Value", Value = 606)]
        WarriorIntProps_TryDevelopIncType3Value = 606,

        /// <summary>
        /// 身法提升值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_TryDevelopIncType4Value", Value = 607)]
        WarriorIntProps_TryDevelopIncType4Value = 607,

        /// <summary>
        /// 基础血量
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_BaseBlood", Value = 800)]
        WarriorIntProps_BaseBlood = 800,

        /// <summary>
        /// 当前血量
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Blood", Value = 801)]
        WarriorIntProps_Blood = 801,

        /// <summary>
        /// 基础内力值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_BaseInnerPower", Value = 802)]
        WarriorIntProps_BaseInnerPower = 802,

        /// <summary>
        /// 当前内力值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_InnerPower", Value = 803)]
        WarriorIntProps_InnerPower = 803,

        /// <summary>
        /// 基础外功
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_BaseOutterPower", Value = 804)]
        WarriorIntProps_BaseOutterPower = 804,

        /// <summary>
        /// 当前外功
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_OutterPower", Value = 805)]
        WarriorIntProps_OutterPower = 805,

        /// <summary>
        /// 基础身法
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_BaseAgilityPower", Value = 806)]
        WarriorIntProps_BaseAgilityPower = 806,

        /// <summary>
        /// 当前身法
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_AgilityPower", Value = 807)]
        WarriorIntProps_AgilityPower = 807,

        /// <summary>
        /// 基础防御
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_BaseStaminaPower", Value = 808)]
        WarriorIntProps_BaseStaminaPower = 808,

        /// <summary>
        /// 当前防御
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_StaminaPower", Value = 809)]
        WarriorIntProps_StaminaPower = 809,

        /// <summary>
        /// 基础暴击
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_BaseCrit", Value = 820)]
        WarriorIntProps_BaseCrit = 820,

        /// <summary>
        /// 当前暴击
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Crit", Value = 821)]
        WarriorIntProps_Crit = 821,

        /// <summary>
        /// 基础冲击
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_BaseShove", Value = 822)]
        WarriorIntProps_BaseShove = 822,

        /// <summary>
        /// 当前冲击
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Shove", Value = 823)]
        WarriorIntProps_Shove = 823,

        /// <summary>
        /// 基础最大生命值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_BaseMaxHp", Value = 840)]
        WarriorIntProps_BaseMaxHp = 840,

        /// <summary>
        /// 当前最大生命值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_MaxHp", Value = 841)]
        WarriorIntProps_MaxHp = 841,

        /// <summary>
        /// 基础防御力
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_BaseDefense", Value = 842)]
        WarriorIntProps_BaseDefense = 842,

        /// <summary>
        /// 当前防御力
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Defence", Value = 843)]
        WarriorIntProps_Defence = 843,

        /// <summary>
        /// 基础攻击力
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_BaseAttack", Value = 844)]
        WarriorIntProps_BaseAttack = 844,

        /// <summary>
        /// 当前攻击力
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Attack", Value = 845)]
        WarriorIntProps_Attack = 845,

        /// <summary>
        /// 血量值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Hp", Value = 846)]
        WarriorIntProps_Hp = 846,

        /// <summary>
        /// 资质值
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Aptitudes", Value = 847)]
        WarriorIntProps_Aptitudes = 847,

        /// <summary>
        /// 命中 (the fight attribute EFightBasePro_EMP_Hit; karma effects and detail rows name it)
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Hit", Value = 830)]
        WarriorIntProps_Hit = 830,

        /// <summary>
        /// 闪避 (EFightBasePro_EMP_Dodge)
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Dodge", Value = 831)]
        WarriorIntProps_Dodge = 831,

        /// <summary>
        /// 韧性 (EFightBasePro_EMP_Tenacity)
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Tenacity", Value = 832)]
        WarriorIntProps_Tenacity = 832,

        /// <summary>
        /// 破击 (EFightBasePro_EMP_Wreck)
        /// </summary>
        [ProtoEnum(Name = "WarriorIntProps_Wreck", Value = 833)]
        WarriorIntProps_Wreck = 833,
    }

    /// <summary>
    /// 战将属性类型
    /// </summary>
    [ProtoContract(Name = "EWarriorPropTypes")]
    public enum EWarriorPropTypes
    {
        /// <summary>
        /// 字符串类型
        /// </summary>
        [ProtoEnum(Name = "WarriorPropTypes_StringVars", Value = 1)]
        WarriorPropTypes_StringVars = 1,

        /// <summary>
        /// 整数类型
        /// </summary>
        [ProtoEnum(Name = "WarriorPropTypes_IntVars", Value = 2)]
        WarriorPropTypes_IntVars = 2,
    }

    /// <summary>
    /// 战将的字符串型属性
    /// </summary>
    [ProtoContract(Name = "EWarriorStringProps")]
    public enum EWarriorStringProps
    {
        /// <summary>
        /// 无效
        /// </summary>
        [ProtoEnum(Name = "WarriorStringProps_None", Value = 0)]
        WarriorStringProps_None = 0,

        /// <summary>
        /// 昵称
        /// </summary>
        [ProtoEnum(Name = "WarriorStringProps_Nick", Value = 1)]
        WarriorStringProps_Nick = 1,

        /// <summary>
        /// 图标名
        /// </summary>
        [ProtoEnum(Name = "WarriorStringProps_Icon", Value = 2)]
        WarriorStringProps_Icon = 2,

        /// <summary>
        /// 不能完成时的图标
        /// </summary>
        [ProtoEnum(Name = "WarriorStringProps_NotCheckedIcon", Value = 3)]
        WarriorStringProps_NotCheckedIcon = 3,
    }



}
