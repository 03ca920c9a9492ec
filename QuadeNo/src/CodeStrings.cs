/*
 * Declares the shared constants, small structs and callback signatures used across the game
 * client. These are numeric result codes grouped by game module, UI, tutorial and help state
 * values, item-id ranges, network event and packet-header shapes, and LitJson exporter and
 * importer delegates. Nothing here holds state or runs logic: other code compares or stores these
 * values as integers, so each member's number, not its name, carries its meaning. Renumbering a
 * member silently changes what an already stored or received value means.
 */
using LitJson;
/// <summary>
/// Result codes are laid out in blocks. General codes 0 to 37 sit below 100. Each module then gets
/// a *_BASE marker, followed by its own codes counting up from base+1. For example,
/// SKILL_ERROR_BASE is 400 and SKILL_ERROR_NO_BOOK is 402, its second code. So 1102 can be
/// recognised as an instance code because it lies between 1100 and the next base at 1200.
/// </summary>
public enum EERRORCODE
{
    /// <summary>
    /// ERROR_OK is the only success value, and at 0 it is also what an unassigned EERRORCODE field
    /// holds. Every other member reports a failure or a prompt.
    /// </summary>
    ERROR_OK = 0,    //        	成功
    ERROR_FAILED = 1,    //    	失败
    ERROR_INCERFICIANT_COIN = 2,    //    	<银>钱不够
    ERROR_INCERFICIANT_GOLD = 3,    //    	<元宝>不够
    ERROR_LEVEL_LIMIT = 4,    //     <等级>不足
    ERROR_INCERFICIANT_ITEM = 5,    //    	道具不够
    ERROR_INCERFICIANT_PRESTIGE = 6,    //    	声望不够
    ERROR_INCERFICIANT_ACTION_FORCE = 7,    //    	行动力不够
    ERROR_INCERFICIANT_AUTHENTIC_AIR = 8,    //    	正气不够
    ERROR_INCERFICIANT_PRACTICE = 9,    //    	历练不够
    ERROR_INCERFICIANT_WISDOM = 10,    //    	阅历不够
    ERROR_INCERFICIANT_VIP_LEVEL = 11,    //    	VIP等级不够
    ERROR_INCERFICIANT_GLORY = 12,    //    	威名不够
    ERROR_INCERFICIANT_ACHIEVEMENT = 13,    //    	成就值不够
    ERROR_LEVEL_MAX = 14,    //    	到顶级了！
    ERROR_NOT_EXIST = 15,    //    	物品不存在
    ERROR_WRONG_JOB = 16,    //    	错误的职业属性
    ERROR_NOT_ENOUGH_SOUL_STONE = 17,    //    	没有足够的精魄
    ERROR_NOT_ENOUGH_FIGHT_STAR = 18,    //    	没有足够的江湖历练
    ERROR_NOT_ENOUGH_INTENSIFY_POINTS = 19,    //    	没有足够的强化点
    ERROR_NOT_ENOUGH_ACTIVITY = 20,    //    	没有足够的活跃度
    ERROR_MAX_ACTION_FORCE = 21,    //    	满行动力啦！
    ERROR_MAX_AUTHENTIC_AIR = 22,    //    	满正气啦！
    /// <summary>
    /// ERROR_ITEM_CONNOT_FOUND carries the same description as ERROR_NOT_EXIST at 15, yet the two
    /// are distinct numbers, so a check against one does not match the other.
    /// </summary>
    ERROR_ITEM_CONNOT_FOUND = 23,    //物品不存在
    ERROR_FULL_EXP = 24,   //经验已满
    ERROR_QUEST_LIMIT = 25,
    ERROR_NOT_ENOUGH_LAUD_POINTS = 26,   //荣誉不足
    ERROR_GEMBAG_FULL = 27,   //		宝石背包已满
    ERROR_BAN_CHAT = 28,   //  禁止聊天
    ERROR_BAN_LOGIN = 29,   //禁止登陆
    ERROR_NOT_ENOUGH_POTENTIALITY = 30,   //潜能不足

    ERROR_NOT_ENOUGH_LOGINDAYS = 31,   //没有足够的登陆天数
    ERROR_MSG_LEN_THAN_LIMIT = 32,   //信件太长
    ERROR_MAX_BAG_USE_NUM = 33,   //背包扩展次数已满
    ERROR_FUNCTION_LEVEL_LIMIT = 34,   //功能尚未解锁
    ERROR_NAME_EXIST = 35,   //名字已存在
    ERROR_OUT_OF_RANGE = 36,   //输入超出范围
    ERROR_INVALID = 37,   //输入的格式不正确

    /// <summary>
    /// The *_BASE members are range markers rather than outcomes. The codes of this block occupy
    /// 101 to 103, and base 200 begins the next block.
    /// </summary>
    LOGIN_ERROR_BASE = 100,    //LOGIN返回的错误码以
    LOGIN_ERROR_ERROR = 101,    //错误
    LOGIN_ERROR_DENIED = 102,    //无权限
    LOGIN_ERROR_FORBIDDEN = 103,    //禁止登陆

    CHOOSE_ROLE_ERROR_BASE = 200,    //CHOOSE_ROLE返回的错误码以
    CHOOSE_ROLE_ERROR_DENIED = 201,    //无权限选择
    CHOOSE_ROLE_ERROR_MAXONLINE = 202,    //超过最高人，数不能选择
    CHOOSE_ROLE_ERROR_FORBIDDEN = 203,    //禁止登陆

    CREATE_ROLE_ERROR_BASE = 300,    //CREATE_BASE返回的错误码以
    CREATE_ROLE_ERROR_FAILED = 301,    //失败
    CREATE_ROLE_ERROR_DUP_NAME = 302,    //角色名称重复

    SKILL_ERROR_BASE = 400,    //Skill相关功能模块返回的错误码以SKILL_ERROR_BASE为起始
    SKILL_ERROR_NO_SUCH_SKILL = 401,    //配置文件中没有此技能
    SKILL_ERROR_NO_BOOK = 402,    //没有这个秘籍
    SKILL_ERROR_ALREADY_ACTIVATED = 403,    //此技能已安装
    SKILL_ERROR_NOT_ACTIVATED = 404,    //此技能未安装
    SKILL_ERROR_NOT_UNIQUE_SKILL = 405,    //外功、内功、轻功都不能大于1
    SKILL_ERROR_NEED_PRE_SKILL = 406,    //该技能需要先安装前置技能
    SKILL_ERROR_ACUPOINT_ALREADY_VALIDATED = 407,    //穴位已经修炼
    SKILL_ERROR_INSTALL_SAME = 408,    //心法不能安装相同的

    MANUFACTURE_ERROR_BASE = 500,    //制造相关功能模块返回的错误码以MANUFACTURE_ERROR_BASE为起始
    MANUFACTURE_ERROR_NO_SUCH_RECIPE = 501,    //配置文件中没有此图纸

    TREASURE_BOX_ERROR_BASE = 600,    //宝箱相关功能模块返回的错误码以TREASURE_BOX_ERROR_BASE为起始
    TREASURE_BOX_ERROR_NO_SUCH_BOX = 601,    //配置文件中没有此宝箱
    TREASURE_BOX_ERROR_NO_KEY = 602,    //没有对应宝箱的钥匙
    TREASURE_BOX_ERROR_BAG_FULL = 603,    //背包已满
    TREASURE_BOX_ERROR_NO_THIS_BOX = 604,    //此宝箱不存在

    WARRIOR_CARD_ERROR_BASE = 700,    //卡牌相关功能模块返回的错误码以WARRIOR_CARD_ERROR_BASE为起始
    WARRIOR_CARD_ERROR_FAILED = 701,    //失败
    WARRIOR_CARD_ERROR_ALREADY_UNLOCKED = 702,    //卡牌已解锁
    WARRIOR_CARD_ERROR_NOT_UNLOCKED = 703,    //卡牌未解锁
    WARRIOR_CARD_ERROR_MOUNTED = 704,    //卡牌已上阵
    WARRIOR_CARD_ERROR_GEM_LEVEL_TOO_HIGH = 705,    //宝石等级过高，不能装配
    WARRIOR_CARD_ERROR_NO_GEM_IN_BAG = 706,    //包裹中无宝石
    WARRIOR_CARD_ERROR_FULL_BAG = 707,    //包裹已满
    WARRIOR_CARD_ERROR_CONFLICT = 708,    //卡牌有相同对应装备或宝石
    WARRIOR_CARD_ERROR_HAS_EQUALITY_GEM = 709,    //卡牌已有相同类型宝石
    WARRIOR_CARD_ERROR_INLAYED = 710,
    WARRIOR_CARD_ERROR_LEVEL_LIMIT = 711,    //卡牌等级不足
    WARRIOR_CARD_ERROR_STAR_FULL = 712,    //卡牌已满星
    WARRIOR_CARD_ERROR_STAR_TEMPLATE = 713,    //模板错误
    /// <summary>
    /// The equipment block follows the card block without a blank line, but its range 800 to 805 is
    /// separate from the card range 700 to 713.
    /// </summary>
    EQUIP_ERROR_BASE = 800,    //装备相关功能模块返回的错误码以EQUIP_ERROR_BASE为起始
    EQUIP_ERROR_MAX_LEVEL = 801,    //装备已满级
    EQUIP_ERROR_NONE = 802,    //没有这个装备
    EQUIP_ERROR_NONE_GEM = 803,    //卡牌孔位上没有镶嵌宝石
    EQUIP_ERROR_NOT_ENOUGH_GEM = 804,    //没有足够的宝石
    EQUIP_ERROR_TYPE_GEM_ID = 805,    //宝石类型与ID不符

    LOOT_ERROR_BASE = 900,    //掠夺相关功能模块返回的错误码以LOOT_ERROR_BASE为起始
    LOOT_ERROR_BAGFULL = 901,    //对方包裹已满 ，无法掠夺
    LOOT_ERROR_ERROR = 902,    //对方不存在

    BAG_ERROR_BASE = 1000,    //背包相关功能模块返回的错误码以BAG_ERROR_BASE为起始   
    BAG_ERROR_MAX = 1001,    //背包位置超过上限   
    BAG_ERROR_FAILED = 1002,    //失败

    INSTANCE_ERROR_BASE = 1100,    //副本相关功能模块返回的错误码以INSTANCE_ERROR_BASE为起始
    INSTANCE_ERROR_LOCKED = 1101,    //副本未解锁
    INSTANCE_ERROR_CD = 1102,    //副本冷却中
    INSTANCE_ERROR_MAX = 1103,    //副本刷满
    INSTANCE_ERROR_TASK_LIMIT = 1104,    //任务副本不可挑战
    INSTANCE_ERROR_BUY_MONSTER_TIMES = 1105,    //购买副本限制

    TASK_ERROR_BASE = 1200,    //任务相关功能模块返回的错误码以TASK_ERROR_BASE为起始
    TASK_ERROR_INCERFICIANT_ITEM = 1201,    //物品不够
    TASK_ERROR_INCERFICIANT_MONSTER = 1202,    //怪物数量不足

    SWORD_ARENA_ERROR_BASE = 1300,    //剑斗场错误码
    SWORD_ARENA_ERROR_CD = 1301,    //剑斗场冷却中
    SWORD_ARENA_ERROR_ALREADY = 1302,    //剑斗场已领取过奖励
    SWORD_ARENA_ERROR_MAX = 1303,
    SWORD_ARENA_ERROR_INCMAX = 1304,
    SWORD_ARENA_ERROR_INTEGRAL = 1305,    //积分不够
    SWORD_ARENA_ERROR_RANK_REWARD = 1306,    //没有排名奖励
    SWORD_ARENA_ERROR_ENOUGH_INTEGRAL = 1307,    //积分不够
    SWORD_ARENA_ERROR_RANK_REWARDED = 1308,    //以获得奖励
    SWORD_ARENA_ERROR_MAX_REWARD_NUM = 1309,    //领取挑战切磋奖励达到上限

    SCHOOL_CHALLENGE_ERROR_BASE = 1400,    //门战错误码
    SCHOOL_CHALLENGE_ERROR_MAX = 1401,
    SCHOOL_CHALLENGE_ERROR_BUY_LIMIT = 1402,    //门战_购买挑战次数限制

    SNATCH_BOOK_ERROR_BASE = 1500,    //抢夺秘籍_ 相关功能模块返回的错误码以SNATCH_BOOK_ERROR_BASE为起始
    SNATCH_BOOK_ERROR_FULL_BAG = 1501,    //抢夺秘籍_背包已满

    INN_ERROR_BASE = 1600,    //客栈相关功能模块返回的错误码以INN_ERROR_BASE为起始   
    INN_ERROR_FREE_SUMMON_CD = 1601,    //客栈免费冷却中 
    INN_ERROR_FREE_SUMMON_MAX = 1602,    //客栈免费召唤最大上限

    GIFT_ERROR_BASE = 1700,    //礼包相关返回错误码
    GIFT_ERROR_USED = 1701,    //礼包使用记录
    GIFT_ERROR_TIMED = 1702,    //礼包超时
    GIFT_ERROR_LEVEL = 1703,    //礼包等级不足
    GIFT_ERROR_DUP = 1704,    //礼包不能使用多次
    GIFT_ERROR_NONE = 1705,    //礼包不存在
    GIFT_ERROR_NONE_INFO = 1706,    //没有这个礼包信息

    FRIEND_ERROR_BASE = 1800,    //好友错误码
    FRIEND_ERROR_ENEMY_LOCK_LIMIT = 1801,
    FRIEND_ERROR_RESPECT_LIMIT = 1802,    //尊敬次数达到上限

    FAST_BUY_ERROR_BASE = 1900,
    FAST_BUY_PROP_FULL = 1901,                // 物品已满

    DAILY_TARGET_ERROR_BASE = 2000,
    DAILY_TARGET_ERROR_MAX = 2001,
    DAILY_TARGET_ERROR_ALREADY = 2002,

    ZILLIONAIRE_ERROR_BASE = 2100,    //亿万相关错误码
    ZILLIONAIRE_ERROR_MAX = 2101,    //掠夺银票数量达到上限
    ZILLIONAIRE_ERROR_BEATBACK_NOT_FOUND = 2102,    //报复对象未找到
    ZILLIONAIRE_ERROR_BEATBACK_CD = 2103,    //报复冷却中


    WORLDBOSS_ERROR_BASE = 2200,    //世界BOSS错误码
    WORLDBOSS_ERROR_COOL = 2201,   //世界BOSS冷却中
    WORLDBOSS_ERROR_ERRORTIME = 2202, //世界BOSS没在开放时间内
    WORLDBOSS_ERROR_REVIVE = 2203,    //世界Boss复活时冷却
    WORLDBOSS_ERROR_ADDATTACK = 2204,  //世界BOSS追加攻击
    WORLDBOSS_ERROR_LEVEL = 2205,   //世界BOSS达到要求等级
    WORLDBOSS_ERROR_REWARD = 2206,   //世界BOSS不可领取
    WORLDBOSS_ERROR_REVIVETIME = 2207,   //世界BOSS复活时间没到
    WORLDBOSS_ERROR_IS_EXE = 2208, //世界BOSS是执行中
    WORLDBOSS_SCAPEGOAT_NOT_USE = 2209,    //没有挡箭牌
    WORLDBOSS_SCAPEGOAT_USE = 2210,    //有挡箭牌可以消耗

    LAUD_ERROR_BASE = 2300,    //嘉奖错误码
    LAUD_ERROR_CD = 2301,    //嘉奖冷却错误
    LAUD_ERROR_OTHER_LIMIT = 2302,    //对方嘉奖目标已满
    LAUD_ERROR_SELF_LIMIT = 2303,    //自己嘉奖目标已满
    LAUD_ERROR_LIMIT = 2304,    //嘉奖次数已用完，等次日解锁！

    LOGIN_RAFFLE_ERROR_BASE = 2400,    //登陆转盘错误码
    LOGIN_RAFFLE_ERROR_NOT_REWARD = 2401,    //登陆转盘未领取
    LOGIN_RAFFLE_ERROR_NOT_NUM_TO_RAFFLE = 2402,    //无可抽次数
    LOGIN_RAFFLE_ERROR_RANKINGLIST_NO_REWARD = 2403,    //排名没有奖励

    SIGN_IN_ERROR_BASE = 2500,    //签到错误码
    SIGN_IN_ERROR_SIGNINED = 2501,   //已经签到了
    SIGN_IN_ERROR_ERROR_DAY = 2502,   //日期错误
    SIGN_IN_ERROR_ERROR_REWARD = 2503,    //已经领取过了

    RECHARGE_ERROR_BASE = 2600,    //充值错误码
    RECHARGE_ERROR_FIRST_REWARDED = 2601, //首充已领取

    WREST_SLOT_ERROR_BASE = 2700,    //抢位置错误码
    WREST_SLOT_ERROR_TIME = 2701,   //抢位置时间已到
    WREST_SLOT_ERROR_NO_PEOPLE = 2702,   //已经没有人
    WREST_SLOT_ERROR_FASTBUY_TIME = 2703,   //立即购买您的可抢时间已经大于其他人的可抢时间，立即购买无意义
    /// <summary>
    /// The wrest-slot block skips 2704. Casting 2704 to EERRORCODE still yields a value, but no
    /// member has that number, and ToString returns the digits "2704".
    /// </summary>
    WREST_SLOT_ERROR_LEVEL = 2705,    //玩家等级不足
    WREST_SLOT_ERROR_TIMEOUT = 2706,
    WREST_SLOT_ERROR_HAVE_SLOT = 2707,  //玩家已经拥有武位，提示
    WREST_SLOT_ERROR_HAVE_NO_SLOT = 2708, //玩家没有武位，提示
    WREST_SLOT_ERROR_HAVE_NO_TIMES = 2709,    //没有抢位置次数
    WREST_SLOT_ERROR_NO_SAFE_ID = 2710,   //没有对应的保护区ID

    ESSENCE_ERROR_BASE = 2800,    //情史错误码
    ESSENCE_ERROR_CHOSE_ROLE = 2801,
    ESSENCE_ERROR_UNLOCK = 2802,   //解锁情缘要按顺序来
    ESSENCE_ERROR_KILL_TIME = 2803,   //情敌击杀次数超过上限
    ESSENCE_ERROR_ROLE_CD = 2804,   //人物冷却时间
    ESSENCE_ERROR_TOTAL_KILL_TIME = 2805, //总杀敌次数超过上限

    TITLE_ERROR_BASE = 2900,    //称号错误码
    TITLE_ERROR_NONE = 2901,    //称号不可使用

    FORMATION_ERROR_BASE = 3000,    //远古阵图错误码
    FORMATION_ERROR_NONE = 3001,    //远古阵图不存在
    FORMATION_ERROR_MAX_LEVEL = 3002,   //远古阵图已满级

    BLOOD_FIGHT_ERROR_BASE = 3100,    //血斗错误码
    BLOOD_FIGHT_ERROR_TIMES_LIMIT = 3101, //无外出次数
    BLOOD_FIGHT_ERROR_LACK_STAR = 3102, //无江湖历练
    BLOOD_FIGHT_ERROR_DEAD = 3103,  //玩家已死亡

    CARD_COLLECT_BASE = 3200,    //卡牌收集错误码
    CARD_COLLECT_REWARD_NONE = 3201,    //没有对应的奖励
    CARD_COLLECT_REWARDED = 3202, //以领取奖励
    CARD_COLLECT_REWARD_NUM_NONE = 3203,    //星数不够

    /// <summary>
    /// From here bases no longer step by 100. They advance by 50 (3250, 3300, 3350 and on to 3550)
    /// and later by 10 (3560, 3570, 3600, 3610, 3620). A block must stay below the next base: the
    /// slave block ends at 3590, just under NPC_SHOP_BASE_ERROR at 3600, so a new code there has
    /// room only up to 3599.
    /// </summary>
    EXPERT_ADVICE_BASE = 3250,    //高人叮嘱错误码
    EXPERT_ADVICE_HAVE_GET_REWARD = 3251, //已领取
    EXPERT_ADVICE_CDTIME_NOT_END = 3252,

    DAILYTARGET_BASE = 3300,    //每日目标错误码
    DAILYTARGET_NOTMEET = 3301,    //每日目标不达标
    DAILYTARGET_REPEATED_REWARD = 3302,    //每日目标已领取奖励
    DAILYTARGET_WRONG_TYPE = 3303,    //每日目标类型错误码

    CHANGENAME_BASE = 3350,    //改名错误码
    CHANGENAME_ILLEGAL = 3351,    //名字不合法
    CHANGENAME_LACKOFITEM = 3352, //没有道具

    CHANGEICON_BASE = 3400,    //改变头像错误码
    CHANGEICON_ILLEGALIMG = 3401,   //头像不合法
    CHANGEICON_LACKOFITEM = 3402,   //道具不足


    SOUL_BASE = 3450,    //添加命魂错误码
    SOUL_RECUIT_TOOFEW = 3451,  //招募太少
    SOUL_RECUIT_EXISTCARD = 3452,   //已有此命魂
    SOUL_STARUPGRADE_TOOFEW = 3453, //数量太少
    SOUL_STARUPGRADE_NOCARD = 3454, //对应卡牌不存在
    SOUL_STARUPGRADE_FULLSTAR = 3455,   //满星命魂无法吃

    RELY_ON_CARD_BASE = 3500,    //依赖卡牌错误码
    RELY_ON_CARD_BASE_HAVE_CARD = 3501, //有依赖卡牌返回错误
    RELY_ON_CARD_BASE_NO_CARD = 3502,   //没有依赖卡牌返回错误

    JOUST_ERROR_BASE = 3550,    //切磋错误码
    JOUST_ERROR_ROLE = 3551,    //不能挑战自己
    JOUST_ERROR_COUNTERATTACK_ROLE = 3552,  //对方次数已满,不能挑战


    ROB_ERROR_BASE = 3560,    //抢夺错误码
    ROB_NO_THIS_ITEM = 3561,    //没有指定道具
    ROB_ROLE_NOT_ITEM = 3562,    //抢夺着没有道具

    SLAVE_ERROR_BASE = 3570,    //猎奴错误码
    SLAVE_CD_NOT_END = 3571,    //冷却时间没有结束
    SLAVE_BE_SLAVE_OWNER = 3572,    //你是被抓对象不能抓人
    SLAVE_BE_SLAVER = 3573,    //你是猎奴目标不能复仇
    SLAVE_SLAVER_FULL = 3574,    //猎物已满
    SLAVE_HAVE_BE_OWNER = 3575,    //你已经是猎人
    SLAVE_MAX_REFRESH_NUM = 3576,    //刷新次数达到上限
    SLAVE_IS_NO_SLAVER = 3577,    //目标不存在
    SLAVE_NOT_SLAVER_STATE = 3578,    //目标不是猎物状态
    SLAVE_GAINST_MAX_NUM = 3579,    //复仇次数达到上限
    SLAVE_NOT_WIN = 3580,    //战斗胜利才能继续进入
    SLAVE_MAX_FLOG_NUM = 3581,    //鞭刑次数达到上限
    SLAVE_MAX_GAINST_NUM = 3582,    //挑战次数达到上限
    SLAVE_IS_YOUR_OWNER = 3583,    //你的猎人
    SLAVE_SLAVER_PROTECTOR = 3584,    //正在抢夺的猎物
    SLAVE_IS_MY_SLAVER = 3585,    //你的猎物
    SLAVE_MAX_SLAVER_NUM = 3586,    //猎物拥有上限
    SLAVE_MAX_HOLD_NUM_DAY = 3587,    //您今天已达到可挑战次数。明天再来吧
    SLAVE_POS_HAVE_NO_ROLE = 3588,    //位置上没有角色 
    SLAVE_POS_HAVE_ROLE = 3589,    //位置上已经有角色
    SLAVE_NO_REWARD = 3590,    //猎奴系统 没有可领取的奖励

    NPC_SHOP_BASE_ERROR = 3600,    //npc商店基础错误码
    NPC_SHOP_TIME_END = 3601,    //时间到了
    NPC_SHOP_CD_NOT_END = 3602,    //冷却时间没有结束
    NPC_SHOP_NOT_INIT = 3603,    //数据没有初始化
    NPC_SHOP_BUY_ITEM_INDEX_ERROR = 3604,    //购买物品的index或者商店列表的index有问题
    NPC_SHOP_HAVE_BUY_ITEM = 3605,    //是否购买过物品

    CDKEY_ERROR_BASE = 3610,     //兑换码错误码
    CDKEY_ERROR_REWARD = 3611,     //兑换码已经兑换
    CDKEY_ERROR_NO_KEY = 3612,     //兑换码不存在
    CDKEY_ERROR_CONDITION = 3613,     //兑换码条件不满足
    CDKEY_ERROR_LIMIT = 3614,     //兑换码用完了

    THIRTY_DAY_SIGN_IN_ERROR_BASE = 3620,    //签到错误码
    THIRTY_DAY_SIGN_IN_ERROR_HAVE_GET_REWARD = 3621,   //已经领取过了
    THIRTY_DAY_SIGN_IN_ERROR_LEVEL_LOW = 3622,     //等级不足

    /// <summary>
    /// Client-side prompt codes begin at 10000, far above the highest module code (3622), so they
    /// cannot collide with the module ranges. Their sub-blocks step by 100: friend at 10100,
    /// instance at 10200.
    /// </summary>
    CLIENTBASE = 10000,   //客户端提示
    CLIENT_FRIEND_BASE = 10100,   //好友
    CLIENT_FRIEND_RESPECTED = 10101,     //此人已经尊敬过你了
    CLIENT_INSTANCE_BASE = 10200,   //副本提示
    /// <summary>
    /// ClIENT_INSTANCE_ERROR_BAG_MAX is 10202, leaving 10201 in the instance prompt range without a
    /// member.
    /// </summary>
    ClIENT_INSTANCE_ERROR_BAG_MAX = 10202,    //副本背包已经满，提示 

    /// <summary>
    /// This marker opens a separate range at 20000 and has no members after it.
    /// </summary>
    CLIENT_NO_ENOUGH_ITEM_BASE = 20000,   //客户端提示
}

/// <summary>
/// Application identifiers start at 100 and run consecutively to 133 with no gaps. The member at
/// 100 is the one named for testing, and each other member names a distribution target.
/// </summary>
public enum EFeedbackAppId
{
    FeedbackAppId_Test = 100,
    FeedbackAppId_IOS_AppStore_CH = 101,
    FeedbackAppId_IOS_PP = 102,
    FeedbackAppId_IOS_PPNew = 103,
    FeedbackAppId_Android_DJ = 104,
    FeedbackAppId_Android_UC = 105,
    FeedbackAppId_Android_GF = 106,
    FeedbackAppId_IOS_AppStore_EN = 107,
    FeedbackAppId_Elvato_Android = 108,
    FeedbackAppId_IOS_91 = 109,
    FeedbackAppId_IOS_TB = 110,
    FeedbackAppId_IOS_ElmeRo = 111,
    FeedbackAppId_Android_91 = 112,
    FeedbackAppId_IOS_KY = 113,
    FeedbackAppId_IOS_UC = 114,
    FeedbackAppId_ANDROID_UM = 115,
    FeedbackAppId_ANDROID_OPPO = 116,
    FeedbackAppId_ANDROID_360 = 117,
    FeedbackAppId_Ios_Itools = 118,
    FeedbackAppId_IOS_I4 = 119,
    FeedbackAppId_IOS_DJ = 120,
    FeedbackAppId_IOS_XY = 121,
    FeedbackAppId_IOS_HM = 122,
    FeedbackAppId_IOS_YmAppStore = 123,
    FeedbackAppId_ANDROID_Baidu = 124,
    FeedbackAppId_ANDROID_4399 = 125,
    FeedbackAppId_ANDROID_JinLi = 126,
    FeedbackAppId_ANDROID_HuaWei = 127,
    FeedbackAppId_ANDROID_Vivo = 128,
    FeedbackAppId_ANDROID_MeiZu = 129,
    FeedbackAppId_ANDROID_37 = 130,
    FeedbackAppId_ANDROID_KuPai = 131,
    FeedbackAppId_ANDROID_LianXiang = 132,
    FeedbackAppId_ANDROID_AnZhi = 133,
}

/// <summary>
/// Gem kinds use 0 for none, which is the value any unassigned EGemType field holds. The five real
/// kinds take 1 to 5.
/// </summary>
public enum EGemType
{
    EGT_None = 0,
    EGT_Attack = 1,
    EGT_Hp = 2,
    EGT_Crit = 3,
    EGT_Shove = 4,
    EGT_Defence = 5,
}

/// <summary>
/// Guild positions ascend 0, 1, 2 from ordinary member to president, with the unassigned default
/// being member.
/// </summary>
public enum EGuildPosition
{
    GuildPosition_Member = 0,
    GuildPosition_VicePresident = 1,
    GuildPosition_President = 2,
}

/// <summary>
/// Help topics use 0 for none and 1 to 13 for topics, so a zero-initialised field selects no topic.
/// </summary>
public enum EHelpType
{
    EHT_None = 0,
    EHT_Formation = 1,
    EHT_Warrior = 2,
    EHT_Equip = 3,
    EHT_Skill = 4,
    EHT_ComposeSkill = 5,
    EHT_Gem = 6,
    EHT_JiangHU = 7,
    EHT_Sword = 8,
    EHT_Adventure = 9,
    EHT_Rob = 10,
    EHT_BloodFightRank = 11,
    EHT_Slaver = 12,
    EHT_Refine = 13,
}

/// <summary>
/// A card slot is either none (0), sky (1) or ground (2), and an unassigned field reads as none.
/// </summary>
public enum EInstalledCardType
{
    EICT_NONE = 0,
    EICT_SKY = 1,
    EICT_GROUND = 2,
}

/// <summary>
/// Members 4 and 5 use an ELT_ prefix unlike the EIT_ members, but they belong to this same enum
/// and continue its numbering.
/// </summary>
public enum EInstractionType
{
    EIT_None = 0,
    EIT_UpStar = 1,
    EIT_BloodFight = 2,
    EIT_WrestSlot = 3,
    ELT_SwordArena = 4,
    ELT_PropDesc = 5,
}

/// <summary>
/// This holds a single item identifier, 5001, on its own, outside the EN_ItemId ranges declared
/// below.
/// </summary>
public enum EItemIdForHelp
{
    canbenID = 5001,
}

public enum ELootSignType
{
    ELST_None = 0,
    ELST_Item = 1,
    ELST_Weapon = 2,
    ELST_Clothes = 3,
    ELST_SHOE = 4,
    ELST_Hat = 5,
    ELST_Belt = 6,
}

/// <summary>
/// Map types start at 1, so default(EMapType), which is 0, matches no named member.
/// </summary>
public enum EMapType
{
    CITY = 1,
    DUNGEON = 2,
    ZILLINARE = 3,
    PREEMPTION = 4,
    ELITE_DUNGEON = 5,
    WORLD_BOSS = 6,
    BLOOD_FIGHT = 7,
}

public enum EMoveToward
{
    EMT_Idle = 0,
    EMT_Left = 1,
    EMT_Right = 2,
}

/// <summary>
/// Talk actions also start at 1, leaving 0 unnamed, so a zero-initialised field is not a valid
/// action.
/// </summary>
public enum ENFightTalkActionType
{
    ENFTAT_Talk = 1,
    ENFTAT_Hide = 2,
    ENFTAT_Show = 3,
}

/// <summary>
/// Button indices 0 to 2 are positions in a modal dialog, with CLOSE counted as a third button
/// after LEFT and RIGHT.
/// </summary>
public enum ENModalButtonIndex
{
    LEFT = 0,
    RIGHT = 1,
    CLOSE = 2,
}

public enum ENModalType
{
    NewItem = 0,
    Assembly = 1,
    InBag = 2,
    hasWeared = 3,
    Check = 4,
}

/// <summary>
/// These four event kinds are the values carried by SNetEvent.enEvent below.
/// </summary>
public enum ENNetEvent
{
    EVENT_CONNECT = 0,
    EVENT_RECV = 1,
    EVENT_CLOSE = 2,
    EVENT_ERROR = 3,
}

public enum ENPCID
{
    None = 0,
    LunJian = 1,
    KeZhan = 2,
    CaiYuan = 3,
    ShangDian = 4,
    GuaJi = 5,
    BangPai = 6,
    GuanFu = 7,
    Dungeon = 8,
}

public enum ENPCType
{
    NPCType_None = 0,
    NPCType_NPC = 1,
    NPCType_Building = 2,
}

public enum EN_ChatListType
{
    Chat_All = 0,
    Chat_World = 1,
    Chat_Private = 2,
    Chat_Guild = 3,
}

/// <summary>
/// Quality values run 1 to 5 from white to gold with no 0 member, so a larger number sorts as a
/// higher tier.
/// </summary>
public enum EN_EquipQuanlity
{
    EQ_White = 1,
    EQ_Green = 2,
    EQ_Blue = 3,
    EQ_Purple = 4,
    EQ_Gold = 5,
}

public enum EN_ErrorType
{
    ErrorType_NotShown = 0,
    ErrorType_Show = 1,
}

/// <summary>
/// GENDER_SIZE equals the number of real genders (2) and fits as an array length indexed by the
/// other two. This numbering differs from Gender below: EN_Gender.GENDER_FEMALE is 0, and casting
/// it to Gender yields UNKNOW rather than FEMALE.
/// </summary>
public enum EN_Gender
{
    GENDER_FEMALE = 0,
    GENDER_MALE = 1,
    GENDER_SIZE = 2,
}

public enum EN_ImagePlatform
{
    ImgPlatform_TQ = 0,
    ImgPlatform_91 = 1,
}

/// <summary>
/// ItemClass_Size, at 3, is one past the last real class, since the classes start at 1.
/// </summary>
public enum EN_ItemClass
{
    ItemClass_Equip = 1,
    ItemClass_Item = 2,
    ItemClass_Size = 3,
}

/// <summary>
/// Begin/End pairs bound id ranges. Equip_End 10000 is followed directly by Item_Begin 10001, so
/// the pairs read as inclusive bounds with no gap. The experience range 17501 to 18000 and Property
/// 18004 lie inside the general item range, so a range test on 17600 matches both the item range
/// and the experience range. RobHelpItemId 8549 falls numerically in the equipment range, while
/// SummonItemId 30050 lies outside every range.
/// </summary>
public enum EN_ItemId
{
    BindMoney = 0,
    Equip_Begin = 1,
    Equip_End = 10000,
    Item_Begin = 10001,
    Item_End = 20000,
    Item_Exp_Begin = 17501,
    Item_Exp_End = 18000,
    Property = 18004,
    Box_Begin = 20001,
    Box_End = 20500,
    Combin_Begin = 20501,
    Combin_End = 21000,
    GoldId = 50000,
    GemId = 50001,
    LoginRaffleItemId = 50056,
    ResignInItemId = 50057,
    SummonItemId = 30050,
    MeridiansItemId = 30006,
    ResetDevelopItemId = 30060,
    WarriorUpgradeStarItemId = 30020,
    DevelopItemId = 30004,
    RobHelpItemId = 8549,
}

/// <summary>
/// PROFESSION_SIZE is the only member, so the count it names is 0.
/// </summary>
public enum EN_Job
{
    PROFESSION_SIZE = 0,
}

public enum EN_MonsterType
{
    Monster_General = 0,
    Monster_Boss = 1,
}

public enum EN_RanklistType
{
    Rank_Level = 0,
}

/// <summary>
/// This enum and the Android one below give the same names different numbers: here CreateRole is 2
/// and LevelUp is 3.
/// </summary>
public enum EN_ReportInfoType
{
    ENRIT_Login = 1,
    ENRIT_CreateRole = 2,
    ENRIT_LevelUp = 3,
}

/// <summary>
/// Here LevelUp is 2 and CreateRole is 3. A raw 2 therefore means create-role under the enum above
/// and level-up under this one, so values cannot be cast between them.
/// </summary>
public enum EN_ReportInfoTypeAndroid
{
    ENRIT_Login = 1,
    ENRIT_LevelUp = 2,
    ENRIT_CreateRole = 3,
}

public enum EN_WarriorType
{
    None = 0,
    Boy = 1,
    Girl = 2,
    Geezer = 3,
}

/// <summary>
/// SafeArea takes 0, and the three contested tiers rise from 1 to 3.
/// </summary>
public enum EN_WrestSlotQuality
{
    SafeArea = 0,
    Normal = 1,
    Middle = 2,
    High = 3,
}

/// <summary>
/// End is 18, one past the last real tip kind. A loop from None up to but not including End visits
/// all 18 values, None included.
/// </summary>
public enum ERemindTipType
{
    None = 0,
    WorldBoss_Bonus = 1,
    ChatConsume = 2,
    WorldBoss_Receive = 3,
    GemCombine = 4,
    UseSubstitute = 5,
    StoreConsume = 6,
    FB_Dungeon_Action = 7,
    FB_Dungeon_AddNormalKillTimes = 8,
    FB_Dungeon_AddHardKillTimes = 9,
    FB_Rob_Auther = 10,
    FB_Sword_Auther = 11,
    FB_Sword_ChallengeTimes = 12,
    FB_Wrest_ChallengeTimes = 13,
    FB_HeroInfo_Action = 14,
    FB_HeroInfo_Auther = 15,
    FB_HeroInfo_Coin = 16,
    SMSR_RefreshConsume = 17,
    End = 18,
}

/// <summary>
/// Skill molds use 0 for none, then 1 to 4 for the four kinds.
/// </summary>
public enum ESkillMold
{
    ESM_None = 0,
    ESM_Out = 1,
    ESM_Inner = 2,
    ESM_QingGong = 3,
    ESM_Citta = 4,
}

public enum EUIPanelTypeForHelp
{
    QiYu = 0,
    CanBen = 1,
    XiangZhu = 2,
    PersonalInfo = 3,
}

/// <summary>
/// Members 3 and 4 use an EVP_ prefix unlike the EVT_ members, but they share this enum's 0 to 5
/// numbering.
/// </summary>
public enum EVoiceType
{
    EVT_None = 0,
    EVT_Sign = 1,
    EVT_PVP = 2,
    EVP_PrivateChat = 3,
    EVP_GuildChat = 4,
    EVT_WorldChat = 5,
}

/// <summary>
/// The destination is none by default (0), with 1 to 3 for fight, element and bag.
/// </summary>
public enum EWhereWarriorGo
{
    EWWG_None = 0,
    EWWG_Fight = 1,
    EWWG_Element = 2,
    EWWG_Bag = 3,
}

/// <summary>
/// The non-generic exporter receives the value as object and writes it into a LitJson JsonWriter.
/// The generic form below takes a typed T instead, so no cast is needed inside the callback.
/// </summary>
internal delegate void ExporterFunc(object obj, JsonWriter writer);

public delegate void ExporterFunc<T>(T obj, JsonWriter writer);

/// <summary>
/// Test is 0, so an unassigned FightType field reads as Test rather than Common.
/// </summary>
public enum FightType
{
    Test = 0,
    Common = 1,
    Rob = 2,
    SwordArena = 3,
    WorldBoss = 4,
    BloodFight = 5,
    FirstFight = 6,
    JoustFight = 7,
    Revenge = 8,
    WrestSlot = 9,
    CounterAttack = 10,
}

/// <summary>
/// This gender enum reserves 0 for unknown and numbers MALE 1 and FEMALE 2, unlike EN_Gender above.
/// </summary>
public enum Gender
{
    UNKNOW = 0,
    MALE = 1,
    FEMALE = 2,
}

/// <summary>
/// The callback receives the fetched info together with an opaque object, which is handed back
/// untouched to the caller that supplied it.
/// </summary>
public delegate void GetPlayerAllInfoDelegate(PlayerAllInfo info, object obj);

public delegate void GetPlayerBaseInfoDelegate(PlayerBaseInfo info, object obj);

/// <summary>
/// Content_None is -1, so the zero default of an unassigned field is Content_Button, not none. A
/// "no content" state must be set explicitly.
/// </summary>
public enum HelpContentType
{
    Content_None = -1,
    Content_Button = 0,
    Content_IntroduceOnly = 1,
    Content_CG = 2,
    Content_ShowNewButton = 3,
    Content_CloseAllUI = 4,
    Content_ShowNewPlay = 5,
    Content_GuideToMapPos = 6,
    Content_ShowNewBuilding = 7,
    Content_HeroMoveToBuilding = 8,
}

/// <summary>
/// As above, Cond_None is -1, and a zero-initialised field reads as Cond_Level.
/// </summary>
public enum HelpModuleTriggerConditionType
{
    Cond_None = -1,
    Cond_Level = 0,
    Cond_FirstOpenUI = 1,
    Cond_FirstGotItem = 2,
    Cond_FirstGotEquip = 3,
    Cond_FirstFightWin = 4,
    Cond_DungeonID = 5,
    Cond_FirstEnterGame = 6,
    Cond_DungeonMapWithStar = 7,
}

/// <summary>
/// Here too Cond_None is -1, so an unassigned step condition reads as Cond_ButtonClick. Open and
/// closed dialog conditions each come in two variants (5/6 and 7/8).
/// </summary>
public enum HelpStepTriggerConditionType
{
    Cond_None = -1,
    Cond_ButtonClick = 0,
    Cond_TouchScreen = 1,
    Cond_ProtoRecv = 2,
    Cond_PanelSwitchOn = 3,
    Cond_PanelSwitchOff = 4,
    Cond_ModuleDialogOpen = 5,
    Cond_ModuleDialogClosed = 6,
    Cond_ModuleDialogOpen_2 = 7,
    Cond_ModuleDialogClosed_2 = 8,
    Cond_AnimationEnd = 9,
    Cond_ShowNewBtnEnd = 10,
    Cond_MapMoveToTargetEnd = 11,
    Cond_MapBuildingClick = 12,
    Cond_FightSceneDialogOpen = 13,
    Cond_FightEnd = 14,
    Cond_AllUIClosed = 15,
    Cond_CGEnd = 16,
}

/// <summary>
/// Step kinds start from None at 0, then BigCheckPoint, BigCheckPointAppend and SmallCheckPoint at
/// 1 to 3.
/// </summary>
public enum HelpStepType
{
    None = 0,
    BigCheckPoint = 1,
    BigCheckPointAppend = 2,
    SmallCheckPoint = 3,
}

/// <summary>
/// An implementer receives each touch phase together with its screen position as a
/// UnityEngine.Vector2.
/// </summary>
public interface IMessageHander
{
    void SendEvent(TouchCommand cmd, UnityEngine.Vector2 touchPos);
}

/// <summary>
/// The non-generic importer maps an object input to an object result. The generic form maps a typed
/// TJson input to a TValue.
/// </summary>
internal delegate object ImporterFunc(object input);

public delegate TValue ImporterFunc<TJson, TValue>(TJson input);

public enum ItemState
{
    Begin = 0,
    End = 1,
}

public enum LocalPushState
{
    LocalPush_Close = 0,
    LocalPush_Open = 1,
}

public enum LunJianExchange
{
    LJE_None = 0,
    LJE_Daily = 1,
    LJE_Once = 2,
}

public enum ModuleType
{
    MT_None = 0,
    MT_Skip = 1,
}

public enum MonsterStrength
{
    None = 0,
    Normal = 1,
    Master = 2,
    Boss = 3,
    WorldBoss = 4,
}

/// <summary>
/// The confirmation callback receives one opaque data object. The talk-end callback below takes no
/// arguments.
/// </summary>
public delegate void OnClickSureDelegate(object data);

public delegate void OnTalkEndDel();

public enum PlaySoundControlType
{
    Manual = 0,
    Anim = 1,
}

/// <summary>
/// Info is typed as the common reflection base MemberInfo, which covers both fields and properties.
/// IsField records which of the two it is, so the matching FieldInfo or PropertyInfo API can be
/// used, and Type holds a System.Type alongside it.
/// </summary>
internal struct PropertyMetadata
{
    public System.Reflection.MemberInfo Info;
    public bool IsField;
    public System.Type Type;
}

/// <summary>
/// Raffle kinds are none by default (0), with 1 and 2 for the two named kinds.
/// </summary>
public enum RaffleType
{
    RT_None = 0,
    RT_Rob = 1,
    RT_Sword = 2,
}

/// <summary>
/// A network event pairs one ENNetEvent kind with a single int parameter.
/// </summary>
public struct SNetEvent
{
    public ENNetEvent enEvent;
    public int nParam;
}

/// <summary>
/// The header's fields total 8 bytes: two 2-byte ushort values followed by a 4-byte uint. Placing
/// the uint after the two ushorts keeps it on a 4-byte boundary, so sequential struct layout adds
/// no padding.
/// </summary>
public struct SPacketHeader
{
    public ushort wCheckSum;
    public ushort wMark;
    public uint dwDataLen;
}

/// <summary>
/// All three values are negative, so they cannot be confused with zero or positive integers stored
/// in the same int.
/// </summary>
internal enum SelfDefSocketError
{
    RECV_OVERFLOW = -3,
    SEND_OVERFLOW = -2,
    PACKET_ERROR = -1,
}

/// <summary>
/// Server types run 0 to 6 with ServerType_Normal as the default value.
/// </summary>
public enum ServerType
{
    ServerType_Normal = 0,
    ServerType_New = 1,
    ServerType_Combine = 2,
    ServerType_Recommend = 3,
    ServerType_Fine = 4,
    ServerType_Hot = 5,
    ServerType_Fiery = 6,
}

/// <summary>
/// Scene states use 0 for none, then 1 to 3 for the city, instance and zillinare scenes.
/// </summary>
public enum StepSwitchState
{
    State_None = 0,
    State_CityScene = 1,
    State_InstanceScene = 2,
    State_ZillinareScene = 3,
}

/// <summary>
/// The callback receives the UIAtlasDyn atlas, the sprite name it was requested for, and an opaque
/// object supplied by the caller.
/// </summary>
public delegate void TextureLoadedDelegate(UIAtlasDyn atlas, string spriteName, object obj);

/// <summary>
/// The three commands follow the order of one touch: TouchBegin first, then repeated Touching, then
/// TouchEnd.
/// </summary>
public enum TouchCommand
{
    TouchBegin = 0,
    Touching = 1,
    TouchEnd = 2,
}

/// <summary>
/// The travel target is none by default (0), with equipment and skill as 1 and 2.
/// </summary>
public enum TraveToType
{
    TTT_None = 0,
    TTT_Equip = 1,
    TTT_Skill = 2,
}
