/*
 * Holds the game client's shared values as static members of one class: resource folder paths and
 * the asset names grouped beside them, keys for stored settings and accounts, format strings,
 * color values, push tag numbers and several lookup tables keyed by enums or ints. Field
 * initializers run first, in the order they are written, and then the static constructor fills the
 * lookup tables; both happen once, right before any member is first used. The constructor also
 * reads text through LanguageManager.Instance, so that object must be able to answer when Consts
 * is first touched. Three helper methods use only their arguments and these fields: one packs a
 * push tag and subtag into one int, one turns a gender and race pair into an avatar index, and one
 * maps a server type name to a sprite name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using data;
/// <summary>
/// Every member is static. Apart from the const fields, none is readonly, so any code can reassign
/// these values while the game runs, and arrays such as GenderStr can also have their elements
/// overwritten. A const value is compiled into the code that reads it, so changing one means
/// rebuilding that code.
/// </summary>
public class Consts
{
	/// <summary>
	/// Only indexes 0 and 1 exist. Any other index, such as 2, throws IndexOutOfRangeException.
	/// </summary>
	public  static string[] GenderStr = {"name.female",  "name.male"};
	/// <summary>
	/// The three keys sit at indexes 0 to 2, so an index of 3 or more throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static string[] GuildPositionStringId = { "static.mem", "static.vicePresident", "static.president" };
	public static uint INVALID_ITEMID = 0;
	public static uint INVALID_ROLEID = 0;
	public static uint INVALID_GUILDID = 0;
	public static uint INVALID_GUILD_TASKID = 0;
	/// <summary>
	/// 86400 is 24 × 60 × 60. Because the field is an int, multiplying it by 24856 or more in int
	/// arithmetic goes past int.MaxValue: 86400 × 24856 = 2,147,558,400.
	/// </summary>
	public static int TOTAL_SECONDS_OF_ONE_DAY = 86400;
	public static uint PHYSICAL_SKILLID = 0;
	public static uint INVALID_MONSTERID = 0;
	/// <summary>
	/// Unlike the INVALID_ values above and below it, which are all 0, this one is 1000.
	/// </summary>
	public static uint INVALID_WARRIORPOSITION = 1000;
	public static string SCENE_LOADTEXT = "01_Entrance";//加载公告场景名
	public static string SCENE_LOGIN = "02_Login";//加载登陆场景名
	public static string SCENE_ROLE = "03_Role";//加载角色场景名
	public static string SCENE_GAME = "04_Game";//加载游戏场景名
	/// <summary>
	/// Because this is a float, dividing an int by it gives a fractional result. For example, 2500
	/// / PERCENT_BASE is 0.25, where integer division by 10000 would give 0.
	/// </summary>
	public static float PERCENT_BASE = 10000;
	public const string TALKING_DATA_APP_ID = "YOUR_TALKING_DATA_APP_ID";
	/// <summary>
	/// OPEN_GM is a const false, so any code guarded by if (OPEN_GM) is skipped, and the compiler
	/// treats that branch as unreachable.
	/// </summary>
	public const bool OPEN_GM = false;
	public const bool OPEN_SPRITFIND = true;
	public const string TALKING_DATA_CHANNEL_ID = "UC_Android";
	public const bool MULTI_LANGUAGE_RESOURCE = true;
	public static uint skillReference = 1000;
	public static uint questReference = 1000;
	public static uint bagCellCount = 32;
	public static uint SwordFightBgId = 1000;
	public static uint WorldBossFightBgId = 2000;
	public static uint TiLiDan = 30011;
	public static uint biggerTiLiDan = 30012;
	public static uint biggestTiLiDan = 30013;
	public static uint ZhenQiDan = 30014;
	public static uint biggerZhenQiDan = 30015;
	public static uint biggestZhenQiDan = 30016;
	public static uint MAX_SCENE_ID = 10;
	public static int CHAT_LEN_DEFAULT = 512;
	public static int MAX_SKILL_SLOT_NUM = 5;
	/// <summary>
	/// These tag and subtag numbers fit GetTruePushTag's inputs. For example, PUSH_TAG_PROP 1 with
	/// PUSH_SUBTAG_HP 1 gives (1 &lt;&lt; 8) ^ 1 = 257, and with PUSH_SUBTAG_SP 3 gives 259.
	/// </summary>
	public static int PUSH_TAG_PROP = 1;
	public static int PUSH_SUBTAG_HP = 1;
	public static int PUSH_SUBTAG_EP = 2;
	public static int PUSH_SUBTAG_SP = 3;
	public static int PUSH_TAG_DAILY_SALARY = 2;
	public static int PUSH_TAG_OFFLINE = 3;
	/// <summary>
	/// Combined with PUSH_TAG_OFFLINE 3 in GetTruePushTag, the entries 2, 4 and 6 give 770, 772 and
	/// 774. The array itself is shared and can be changed element by element.
	/// </summary>
	public static int[] PUSH_SUBTAG_OFFLINE_DAYS = { 2, 4, 6 };
	/// <summary>
	/// Only None is given an explicit value. The rest count up from it, so White = 1, Green = 2,
	/// Blue = 3, Red = 4 and Yellow = 5. Inserting a member shifts every later value. Nothing in
	/// this class converts between QualityType and EItemQuality.
	/// </summary>
	public enum QualityType
	{
		None = 0,   //Easy for get default
		White,		//白色
		Green,		//绿色
		Blue,		//蓝色
		Red,		//紫色
		Yellow,		//金色
	}
	
	//合击招式图片
	public static string[] ComposeSkillSignIconSpriteName = { "059_01", "059_02", "059_03", "059_04" };
	//品质颜色字符码
	public static Dictionary<EItemQuality, string> ItemQualityColorStr = new Dictionary<EItemQuality, string>();
	//品质标签
	public static Dictionary<EItemQuality, string> ItemQualityLabelStr = new Dictionary<EItemQuality, string>();
	//品质Prefab
	public static Dictionary<EItemQuality, string> ItemQualityPrefab = new Dictionary<EItemQuality, string>();
	//背包类型Sprite
	public static Dictionary<EBagType, string> BagTypeSpriteStr = new Dictionary<EBagType, string>();
	//装备类型Prefab
	public static Dictionary<EEquipType, string> EquipTypePrefab = new Dictionary<EEquipType, string>();
	/// <summary>
	/// It is filled in the static constructor with five keys, where ESM_None maps to an empty
	/// string instead of being left out.
	/// </summary>
	public static Dictionary<ESkillMold, string> SkillMoldSpriteName = new Dictionary<ESkillMold, string>();
	/// <summary>
	/// Neither atlas path ends with a slash, unlike the folder paths such as OraginalHeadIconAtlas.
	/// </summary>
	public static string TreasureBoxAtlasPath = "Texture02/003UI_FB";
	public static string RechargeAtlasPath = "Texture02/011ChongZhi";
	public static string hasGotSpriteName = "002";
	public static string LockedMonsterSpriteName = "004";
	//机缘图片路径
	public static string OraginalHeadIconAtlas = "Texture/KaTouXiang/";
	public static string OraginalHeadIconSpriteName = "Head07";
	
	/// <summary>
	/// LevelShowHotKey and QuestTaskShowHotKey start empty, and nothing in this class adds to them.
	/// Their companion numbers NeedCheckHotKeyLevel and NeedCheckHotKeyQuestTaskId start at 0.
	/// </summary>
	public static Hashtable LevelShowHotKey = new Hashtable();
	public static uint NeedCheckHotKeyLevel = 0;
	public static Hashtable QuestTaskShowHotKey = new Hashtable();
	public static uint NeedCheckHotKeyQuestTaskId = 0;

    /// <summary>
    /// The static constructor fills this with string keys such as "3". Hashtable matches keys with
    /// Equals, so a lookup with a boxed int 3 does not find the "3" entry.
    /// </summary>
    public static Hashtable LevelUpSysInfo = new Hashtable();
 
    /// <summary>
    /// The static constructor fills keys 0 to 11 with no gaps. Reading key 12, or any negative key,
    /// through the indexer throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<int, EWarriorIntProps> pos2Prop = new Dictionary<int, EWarriorIntProps>();
	//迁移相关配置
	public static string Store_ClientConfigUrl = "clientConfigUrl";
	public static string Store_WebAuthenUrl = "webAuthenUrl";
	public static string Store_UploadImageUrl = "uploadImageUrl";
	public static string Store_CreateOrderUrl = "createOrderUrl";
	public static string Store_PayOrderUrl = "payOrderUrl";
	public static string Store_FeedbackUrl = "feedbackUrl";
	public static string Store_AssetBundleUrl = "assetBundleUrl";
	public static string Store_VoiceUrl = "clientVoiceUrl";
	
	public static string Store_PlatformType = "loginType";
	public static string Store_91_Uin = "91_uin";
	public static string Store_91_CheckSum = "91_checkSum";
	public static string Store_Quick_DeviceUDID = "quick_deviceUDID";
	public static string Store_FB_ID = "fb_Id";
	public static string Store_QQ_OPEN_ID = "qq_open_Id";
	public static string Store_GFan_Uid = "gfan_uid";
	public static string Store_DJ_Uin ="dj_uin";
	public static string Store_PP_Uid = "pp_uid";
	public static string Store_UC_Uin = "uc_uin";
	public static string Store_TestPlatformId = "test_platform_id";
	public static string Store_RK_Uid = "rk_uid";
	public static string Store_TB_Uid = "tb_uid";
	public static string Store_AppStore_Uid = "appStore_uid";
	public static string Store_KY_Uid = "ky_uid";
	public static string Store_UMI_Uin = "umi_uin";
	public static string Store_OPPO_Uin = "oppo_uin";
	public static string Store_UMI_CheckSum = "umi_checkSum";
	public static string Store_360_Uin = "360_uin";
	public static string Store_Itools_Uin = "itools_uin";
	public static string Store_I4_Uin = "i4_uin";
	public static string Store_HM_Uin = "hm_uin";
	public static string Store_XY_Uin = "xy_uin";
	public static string Store_YmAppStore_Uin = "ymAppStore_uin";
	public static string Store_YmAndroid_Uin = "ymAndroid_uin";
	public static string Store_Baidu_Uin="baidu_uin";
	public static string Store_4399_Uin="4399_uin";
	public static string Store_JinLi_Uin="jinli_uin";
	public static string Store_HuaWei_Uin="huawei_uin";
	public static string Store_Vivo_Uin="vivo_uin";
	public static string Store_Meizu_Uin="meizu_uin";
	public static string Store_37_Uin="37_uin";
	public static string Store_KuPai_Uin="kupai_uin";
	public static string Store_LianXiang_Uin="lianxiang_uin";
	public static string Store_AnZhi_Uin="anzhi_uin";
	public static string Store_KuPai_Token="kupai_token";
	
	public static string Store_NickName = "nickName";
	public static string Store_CanPush = "canPush";
	public static string Store_DeviceToken = "deviceToken";
	public static string Store_WorldChat = "worldChat";
	public static string Store_PrivateChat = "privateChat";
	public static string Store_GuildChat = "guildChat";
	public static string Store_GotProductInfo = "gotProductInfo";
	public static string Store_LoginNotice = "loginNotice";
	public static string Store_ClientType = "clientType";
	
	
    public static string UMengPage_Card = "Card";
    public static string UMengPage_Card_Bag = "Card.bag";
    public static string UMengPage_Card_Hecheng = "Card.hecheng";
    public static string UMengPage_Card_QiangHua = "Card.qianghua";
    public static string UMengPage_Card_XiangQian = "Card.xiangqian";
    public static string UMengPage_Help_DailyTarget = "Help.dailyTarget";
    public static string UMengPage_Help_GameStrategy = "Help.gameStrategy";
    public static string UMengPage_System_Config = "System.config";
    public static string UMengPage_Friend = "Friend";
    public static string UMengPage_Friend_Find = "Friend_Find";
    public static string UMengPage_Activity = "Activity";
    public static string UMengPage_Hero_Island = "Hero_Island";
    public static string UMengPage_Mall = "Mall";
    public static string UMengPage_Gifts_Get = "Gifts_Get";
    public static string UMengPage_Exchange = "Exchange";
    public static string UMengPage_School_Challenge = "School_Challenge";
    public static string UMengPage_Bag = "Bag";
    public static string UMengPage_Skill = "Skill";
    public static string UMengPage_Inn = "Inn";
    public static string UMengPage_Soul_Get = "Soul_Get";
    public static string UMengPage_Chat = "Chat";
    public static string UMengPage_Map_Select = "Map_Select";
    public static string UMengPage_Role_Property = "Role_Property";
	public static string UMengPage_Equip_Strengthen = "Equip_Strengthen";
	public static string UMengPage_Role_Foster = "Role_Foster";
	public static string AnimName_01DaiJi = "01DaiJi";
	public static string AnimName_02PaoBu = "02PaoBu";
	public static string AnimName_03GongJi = "03GongJi";
	public static string AnimName_04JueJi = "04JueJi";
	public static string AnimName_05ShouJi = "05ShouJi";
	public static string AnimName_06ShiYong = "06ShiYong";
	public static string AnimName_07SiWang = "07SiWang";
	public static string AnimName_08FaShu = "08FaShu";
	/// <summary>
	/// This field and the next two hold values ending in 01, 02 and 03, not the bare numbers their
	/// field names suggest. Only the string value matters when it is looked up.
	/// </summary>
	public static string AnimName_09DaiJi = "09DaiJi01";
	public static string AnimName_10DaiJi ="10DaiJi02";
	public static string AnimName_11DaiJi = "11DaiJi03";
	public static string AnimName_12PaoBu = "12PaoBu";
	public static string AnimName_ZhuJue = "P001";
	
	/// <summary>
	/// Like the other folder paths here, this ends with a slash, so a name can follow it directly
	/// without adding a separator.
	/// </summary>
	public static string ConfigResPath="configs/";
	public static string FontPath = "Font/";
	public static string FT_Arial = "ArialB Font";
	public static string FT_YH = "YH";
	
	/// <summary>
	/// Joining PublicPrefabPath with PB_01Blocker gives "Prefab/00Public/01Blocker".
	/// </summary>
	public static string PublicPrefabPath = "Prefab/00Public/";
    public static string PB_01Blocker = "01Blocker";
	
	/// <summary>
	/// Joining LoginPrefabPath with LG_04Account gives "Prefab/01Login/04Account". LG_01Login and
	/// LG_02Login differ only by the trailing 02 in their values.
	/// </summary>
	public static string LoginPrefabPath = "Prefab/01Login/";
	public static string LG_01Login = "01LoginNew";
	public static string LG_02Login = "01LoginNew02";
	public static string LG_02Servers = "02Servers";
	public static string LG_03ServerBtn = "03ServerBtn";
	public static string LG_04Account = "04Account";
	public static string LG_05LoadMapAni = "05LoadMap";
	public static string LG_06Logo = "06Logo";
    public static string LG_06Logo_00 = "06Logo_00";
	public static string LG_06CG = "CG";
    public static string LG_07FirstTimeAnim = "Login_Ani";
	
	/// <summary>
	/// Joining RolePrefabPath with RL_02RoleList gives "Prefab/02Role/02RoleList".
	/// </summary>
	public static string RolePrefabPath = "Prefab/02Role/";
	public static string RL_01CreateRole = "01CreateRole_new";
	public static string RL_02RoleList = "02RoleList";
	public static string RL_03OneRole = "03OneRole";
	public static string RL_04OneCreateRole = "04OneCreateRole";
	
	public static string SkillPrefabPath = "Skill/";
	public static string RS_ComposeSkillAni = "999HeJi_Ani";
	public static string RS_AttackedAnim = "998ShouJi_Ani";
	public static string RS_ComposeHeroAnim = "996HeJi_DiHua";
	public static string RS_ComposeTextAnim = "995HeJi_Ani";
	public static string RS_ComposeSceneAnim = "992HeJi_Ani02";
	public static string RS_HuiChen = "997HuiCheng_Ani";
	public static string RS_GMAnim = "991GM_DiHua";
	
	/// <summary>
	/// The GM_ values below carry no folder part. Joined to this path, GM_001BeiBao gives
	/// "Prefab/01Game/001BeiBao".
	/// </summary>
	public static string GamePrefabPath = "Prefab/01Game/";
	
	public static string GM_00MainMenu = "00MainMenu";
	public static string GM_001BeiBao = "001BeiBao";
	public static string GM_001BeiBao_Item = "001BeiBao_Res01_Item";
	public static string GM_001BeiBao_Res01_Item_UseMore = "001BeiBao_Res01_Item_UseMore";
    public static string GM_001BeiBao_Equip = "001BeiBao_Res02_Equip";
    public static string GM_001BeiBao_DiZi = "001BeiBao_Res03_DiZi";
    public static string GM_001BeiBao_Skill = "001BeiBao_Res02_Skill";
    public static string GM_001BeiBao_Kong = "001BeiBao_Res04_Kong";
    public static string GM_001BeiBao_Gem = "001BeiBao_Res02_BaoShi";
    public static string GM_001BeiBao_EquipFragment = "001BeiBao_Res03_EquipFragment";
	public static string GM_001BeiBao_Res03_HunPo = "001BeiBao_Res03_HunPo";
    
	
	
    public static string GM_ItemInfo = "002Item";
    public static string GM_EquipInfo = "012Equip";
    public static string GM_SkillInfo = "019WuGongXinXi";
	public static string GM_WarriorUpQualityModal = "068WanJia_LVup01";
	public static string GM_WarriorUpQualityPropModal = "068WanJia_LVup02";
	
	public static string GM_03FightScene02 = "003ZhanDou";
	public static string GM_03FightCharactor = "003ZhanDou_HP";
	public static string GM_03FightValuate = "024ZhanDouShengLi";
	public static string GM_03FightValuate_Res = "024ZhanDouJieSuan_Res";
	public static string GM_03Fight_SkillName = "003ZhanDou_SkillName";
	public static string GM_03Fight_StartAnim = "003ZhanDou_Ani01";
    public static string GM_03Fight_SkillNameLeft = "003ZhanDou_Ani04";
	public static string GM_03Fight_SkillNameRight = "003ZhanDou_Ani05";
	public static string GM_03Fight_ValuateWinAnim = "003ZhanDou_Ani02";
	public static string GM_03Fight_ValuateStar = "003ZhanDou_Ani02_01";
	public static string GM_03Fight_ValuateLoseAnim = "003ZhanDou_Ani03";
	public static string GM_03Fight_CS_CD = "003ZhanDou_CS_CD";
	public static string GM_03Fight_CSSkillName = "003ZhanDou_Ani06";
	public static string GM_03Fight_ComposeInnerPowerStartAnim = "003ZhanDou_Ani07";
	public static string GM_03Fight_ComposeInnerStartFightAnim = "003ZhanDou_Ani08";
	public static string GM_03Fight_ComposeInnerPower_HeroBloodAnim = "003ZhanDou_Ani09";
	public static string GM_03Fight_ComposeInnerPower_Ani10 = "003ZhanDou_Ani10";
	public static string GM_03Fight_ComposeInnerPower_HuiChen = "003ZhanDou_Ani11";
	public static string GM_03Fight_CompareInnerPower_BT = "003ZhanDou_Ani14PinNeiLi_BT";
	public static string GM_03Fight_CompareInnerPower_ClickBlood = "003ZhanDou_Ani13BiaoXue";
	public static string GM_03Fight_Compose_LoseSign = "003ZhanDou_Ani12";
	public static string GM_03Fight_CampHeroHead = "003ZhanDou_CampHeroHead";
	public static string GM_03Fight_TalkBubbleLeft = "044ZhanDouDuiHuaKuang01";
	public static string GM_03Fight_TalkBubbleRight = "044ZhanDouDuiHuaKuang02";
	public static string GM_03Fight_Hurted = "003ZhanDou_-HP";
	public static string GM_03Fight_TemplateRward="003ZhanDou_TemplateReward";
	public static string GM_03Fight_Award_MiniCoin="003ZhanDou_Ani15DiaoBaoXiang03";
	public static string GM_03Fight_Award_BigCoin="003ZhanDou_Ani15DiaoBaoXiang04";
	public static string GM_03Fight_Award_MiniGold="003ZhanDou_Ani15DiaoBaoXiang01";
	public static string GM_03Fight_Award_BigGold="003ZhanDou_Ani15DiaoBaoXiang02";
	public static string GM_03Fight_Award_Exp="003ZhanDou_Ani15DiaoBaoXiang06";
	public static string GM_03Fight_Award_Template="003ZhanDou_Ani15DiaoBaoXiang08";
	// 完成关卡
	public static string GM_03Fight_DungeonComplatedAward="Ani020_GuanKaWanCheng";
	
	public static string GM_03Fight_TuoWei = "003ZhanDou_Ani14TuoWei";
	public static string GM_03Fight_Award_Help = "003ZhanDou_Ani16";
	public static string GM_03Fight_JoustPropUp = "003ZhanDou_JoustPropUp";
	public static string GM_03Fight_Ani17 = "003ZhanDou_Ani17";
	//一骑讨
	
	// 2倍消耗
	public static string GM_03Fight_JoustMultiTwo = "Ani022_Item_X2Ani";
	// 全出战
	public static string GM_03Fight_JoustAllOut = "Ani023_Item_QCZ_Ani";

	//出击必胜
	public static string GM_03ZhanDou_DaXiaXiangZhu = "003ZhanDou_DaXiaXiangZhu";
	public static string GM_005DiZi = "005DiZi";
	public static string GM_005DiZi_Other = "005DiZi_Other";
	public static string GM_005DiZi_Res = "005DiZi_Res";
	public static string GM_005DiZi_JinMai = "005DiZi_JinMai";
	public static string GM_005DiZi_JinMai_Other = "005DiZi_JinMai_Other";
	public static string GM_005DiZi_JinMai_Ani = "005DiZi_JinMai_Ani";
	public static string GM_005DiZi_JinMai_Ani02 = "005DiZi_JinMai_Ani02";

    public static string GM_005DiZi_XinXi = "005DiZi_XinXi";
    public static string GM_005DiZi_XinXi_Other = "005DiZi_XinXi_Other";
	public static string GM_005DiZi_PeiYang = "005DiZi_PeiYang";
	
	public static string GM_005DiZi_YuanFen = "005DiZi_YuanFen";
	public static string GM_005DiZi_YuanFen_Other = "005DiZi_YuanFen_Other";
	
	public static string GM_005DiZi_shengxing = "005DiZi_shengxing";
	public static string GM_005DiZi_ShengXin_Ani = "005DiZi_ShengXin_Ani";
	
	public static string GM_06Map = "06Map";
	/// <summary>
	/// Field names and their values are not always spelled alike. This field's value is
	/// "006XuanWeiShengJi", and GM_0015LunJian_Res02 holds "015LunJian_Res02". Only the value is
	/// used at run time.
	/// </summary>
	public static string GM_006XueWeiShengJi = "006XuanWeiShengJi";
	public static string GM_007ItemIcon = "007ItemIcon";
	public static string GM_008Modal = "008Modal";
	public static string GM_009ZhenFa = "009ZhenFa";
   
	public static string GM_009ZhenFa_01BuZhen = "009ZhenFa_01BuZhen";
	
	public static string GM_009ZhenFa_01BuZhen_HuanRen = "009ZhenFa_01BuZhen_HuanRen";
    
	public static string GM_FormBook_Info = "070Item_ZhenFa";
	
	public static string GM_009ZhenFa_02ZhenFa = "009ZhenFa_02ZhenFa";
	public static string GM_009ZhenFa_02ZhenFa_Res = "009ZhenFa_02ZhenFa_Res";
    public static string GM_009ZhenFa_03LueZhen = "009ZhenFa_03LueZhen";
    public static string GM_009ZhenFa_04ZhenJue = "009ZhenFa_04ZhenJue";
    public static string GM_009ZhenFaZhenJueShengJi = "009ZhenFaZhenJueShengJi";
    public static string GM_009ZhenFaZhenJueShengJi_Res = "009ZhenFaZhenJueShengJi_Res";
	public static string GM_010SheZhi = "010SheZhi";
	public static string GM_010SheZhi_Res = "010SheZhi_Res";
	public static string GM_010SheZhi_Res02 = "010SheZhi_Res02";
	public static string GM_011QiYu = "011QiYu";
	public static string GM_011QiYu_Res = "011QiYu_Res";
	
	public static string GM_011QiYu_01TanFang = "011QiYu_01TanFang";
	public static string GM_011QiYu_02BauJiaYan = "011QiYu_02BauJiaYan";
	public static string GM_011QiYu_03ExpertAdvice = "011QiYu_03GaoRenZhiDian";
	public static string GM_011QiYu_03ExpertAdvice_Modal = "011QiYu_03GaoRenZhiDian_Res02";
	public static string GM_011QiYu_04WuLinYiShiLu = "011QiYu_04WuLinYiShiLu";
	public static string GM_011QiYu_04WuLinYiShiLu_Res = "011QiYu_04WuLinYiShiLu_Res";
	public static string GM_011QiYu_05ZhanShenShiLian = "011QiYu_05ZhanShenShiLian";
	public static string GM_011QiYu_05ZhanShenShiLian_01 = "011QiYu_05ZhanShenShiLian_01";
	public static string GM_011QiYu_05ZhanShenShiLian_Res = "011QiYu_05ZhanShenShiLian_Res";
	public static string GM_011QiYu_05ZhanShenShiLian_Res02 = "011QiYu_05ZhanShenShiLian_Res02";
	// 大战乱世
	public static string GM_011QiYu_07WrestSlot = "011QiYu_07DaZhanLuanShiGu";
	public static string GM_011QiYu_07WrestSlotPanel = "011QiYu_07DaZhanLuanShiGu_01";
	public static string GM_011QiYu_07WrestSlotPanel_Res01 = "011QiYu_07DaZhanLuanShiGu_01_Res01";
	public static string GM_011QiYu_07WrestSlotPanel_Res02 = "011QiYu_07DaZhanLuanShiGu_01_Res02";
	// 神秘商人
	public static string GM_011QiYu_08ShenMiShangRen_Res = "011QiYu_08ShenMiShangRen_Res";
	public static string GM_011QiYu_08ShenMiShangRen = "011QiYu_08ShenMiShangRen";
	public static string GM_011QiYu_08ShenMiShangRen_Res01 = "011QiYu_08ShenMiShangRen_Res01";
	
	public static string GM_011QiYu_011QiYu_06XueZhan = "011QiYu_06XueZhan";
	public static string GM_011QiYu_06XueZhan_01 = "011QiYu_06XueZhan_01";
	public static string GM_011QiYu_06XueZhan_01_Ani = "011QiYu_06XueZhan_01_Ani";
	public static string GM_011QiYu_06XueZhan_02 = "011QiYu_06XueZhan_02";
	public static string GM_011QiYu_06XueZhan_02_Ani = "011QiYu_06XueZhan_02_Ani";
	public static string GM_011QiYu_06XueZhan_03 = "011QiYu_06XueZhan_03";
    public static string GM_011QiYu_06XueZhan_JieSuan = "011QiYu_06XueZhan_JieSuan";
    public static string GM_011QiYu_06XueZhan_PaiHang = "011QiYu_06XueZhan_PaiHang";
    public static string GM_011QiYu_06XueZhan_PaiHang_Res = "011QiYu_06XueZhan_PaiHang_Res";
    public static string GM_011QiYu_06XueZhanSaoDang = "011QiYu_06XueZhanSaoDang";
    
	public static string GM_013Equip = "013Equip";
	public static string GM_013Equip_QiangHua = "013Equip_QiangHua";
	public static string GM_013Equip_Inlay = "013Equip_XIangQian";
	public static string GM_013Equip_GemInfo = "013Equip_XiangQian_Res";
	public static string GM_013Equip_Rebuild = "013Equip_ChongZhu";
	public static string GM_013Equip_Rebuild_Res = "013Equip_ChongZhu_Res";
	public static string GM_015Sword = "015LunJian";
	public static string GM_015Sword_Res = "015LunJian_Res";
 	public static string GM_015Sword_Reward = "015LunJian_LinJiang";
 	public static string GM_015Sword_Reward_Res = "015LunJian_LinJiang_Res";
	public static string GM_015Sword_Detate = "015LunJianXinXi";

	public static string GM_015lunjian_lszg = "015lunjian_lszg";
	public static string GM_0015LunJian_Res02 = "015LunJian_Res02";
 
    public static string GM_016LVUp = "016LVUp";
    public static string GM_018FB = "018FB";
    public static string GM_018NextFB = "018FB_Res01";
	public static string GM_018FB_StoryTalkLeft = "018FB_Respect";
	public static string GM_018FB_StoryTalkRight = "018FB_Respect1";
    public static string GM_019WuGongShengJi = "019WuGongShengJi";
	public static string GM_019WuGongShengJi_Res="019WuGongShengJi_Res";

	public static string GM_021XiaoXi = "021XiaoXi";
	public static string GM_021XiaoXi_01System = "021XiaoXi_01System";
	public static string GM_021XiaoXi_02World = "021XiaoXi_02World";
	public static string GM_021XiaoXi_03Private = "021XiaoXi_03Private";
    public static string GM_021XiaoXi_04Guild = "021XiaoXi_04Guild";
    public static string GM_021XiaoXi_Chat_Res = "021XiaoXi_Chat_Res";
    public static string GM_021XiaoXi_Message_Res = "021XiaoXi_Message_Res";
    public static string GM_021XiaoXi_Private_Res = "021XiaoXi_Private_Res";
	public static string GM_021XiaoXi_SiLiao = "021XiaoXi_SiLiao";
	public static string GM_021XiaoXi_SiLiao_Res = "021XiaoXi_SiLiao_Res";
	public static string GM_021XiaoXi_Voice_Res = "021XiaoXi_Voice_Res";
	public static string GM_022ShangCheng = "022ShangCheng";
	public static string GM_022ShangCheng_02ShangCheng = "022ShangCheng_02ShangCheng";
	public static string GM_022ShangCheng_02ShangCheng_Res = "022ShangCheng_02ShangCheng_Res";
	public static string GM_022ShangCheng_03LiBao = "022ShangCheng_03LiBao";
	public static string GM_022KeZhan_01GotCard = "022KeZhan_01GotCard";
	public static string GM_024ZhanDouJieSuan_YinDao = "024ZhanDouJieSuan_YinDao";
    public static string GM_026XinWanFa = "026XinWanFa";
	public static string GM_027ChouJiang = "027ChouJiang";
	public static string GM_027ChouJiang_Ani = "027ChouJiang_Ani";
	
	public static string GM_030DiZiZhanShi = "030DiZiZhanShi";
	
	public static string GM_031GeRenShuXin = "031GeRenShuXin";
	public static string GM_031GeRenShuXing_01ShuXing = "031GeRenShuXing_01ShuXing";
	public static string GM_031GeRenShuXing_02Title = "031GeRenShuXing_02Title";
 
    
    public static string GM_032Rob = "032LueDuo";
    public static string GM_032Rob_Res = "032LueDuo_Res";
    public static string GM_032Rob_Info = "032LueDuo_XinXi";
    public static string GM_032Rob_People = "032LueDuo_CanBen";
    public static string GM_032Rob_ComposeAni = "032LueDuo_Ani";
    public static string GM_032Rob_Raffle = "032LueDuo_ShiBaiChouJiang";
 
    public static string GM_036ChuanGong = "036ChuanGong";
    public static string GM_036ChuanGong_Res_Warrior = "036ChuanGong_Res";
    public static string GM_036ChuanGong_Res_Item = "036ChuanGong_Res02";
    public static string GM_036ChuanGong_Ani = "036ChuanGong_Ani";
	public static string GM_37Help = "37Help";
	public static string GM_038JiaHaoYou_Modal = "038JiaHaoYou_Modal";
	public static string GM_038Feedback = "38Feedback";
	public static string GM_038Feedback_Res = "38Feedback_Res01";
	public static string GM_039NPC_L = "039NPC_L";
	public static string GM_039NPC_R = "039NPC_R";
	public static string GM_040BiWu = "040BiWu";
	public static string GM_041HaoYou = "041HaoYou";
	public static string GM_041HaoYou_Res = "041HaoYou_Res";
	public static string GM_041HaoYou_EnemyRes = "041HaoYou_EnemyRes";
	public static string GM_041ZuiHouYiJi_Modal = "041ZuiHouYiJi_Modal";
	public static string GM_042NoticeShow = "042NoticeShow";
	public static string GM_043VIP = "043VIP";
	public static string GM_043VIP_Res = "043VIP_Res";
	public static string GM_043ChongZhi = "043ChongZhi";
	public static string GM_043ChongZhi_Res = "043ChongZhi_Res";
	public static string GM_045WanJiaXinXi = "045WanJiaXinXi";
	public static string GM_046XiuGaiNiCheng = "046XiuGaiNiCheng";
	public static string GM_047XiuGaiTouXiang = "047XiuGaiTouXiang";
	public static string GM_048XiaoZhuShou = "048XiaoZhuShou";
	public static string GM_048XiaoZhuShou_01BangZhu = "048XiaoZhuShou_01BangZhu";
	public static string GM_048XiaoZhuShou_01BangZhu_BtnRes = "050Help_Res01";
	public static string GM_048XiaoZhuShou_01BangZhu_DetailRes = "050Help_Res02";
	public static string GM_048XiaoZhuShou_02MeiRi = "048XiaoZhuShou_02MeiRi";
 	public static string GM_048XiaoZhuShou_04YaoQing = "048XiaoZhuShou_04YaoQing";
 	public static string GM_048XiaoZhuShou_04YaoQing_Res = "048XiaoZhuShou_04YaoQing_Res";
	public static string GM_048XiaoZhuShou_02MeiRi_Res = "048XiaoZhuShou_02MeiRi_Res";
	public static string GM_048XiaoZhuShou_03TuJian = "048XiaoZhuShou_03TuJian";
	
	public static string GM_070QiMiBao = "070QiMiBao";
	public static string GM_070QiMiBao_Res = "070QiMiBao_Res";
	public static string GM_049HunPo_Res = "049HunPo_Res";
	
	public static string GM_063KaiFuLibao = "063KaiFuLibao";
	public static string GM_063KaiFuLibao_Res = "063KaiFuLibao_Res";
	public static string GM_063KaiFuLibao_Res02 = "063KaiFuLibao_Res02";
	public static string GM_052KuaiJieGouMai = "052KuaiJieGouMai";
	public static string GM_053ChaKanTaRenXinXi = "053ChaKanTaRenXinXi";
	public static string GM_57YuanBaoBuZu = "057YuanBaoBuZu";
	public static string GM_054LiuYan = "054LiuYan";
	public static string GM_054Record_Ani = "054Record_Ani";
	public static string GM_056DuBo = "056DuBo";
	public static string GM_058DaXiaXiangZhu = "058DaXiaXiangZhu";
	public static string GM_058DaXiaXiangZhu_Res = "058DaXiaXiangZhu_Res";
	public static string GM_058DaXiaXiangZhu_BuZhen = "058DaXiaXiangZhu_BuZhen";
	public static string GM_059ChuangGuanChengGong = "059ChuangGuanChengGong";
	public static string GM_060HuoDeDaoJu = "060HuoDeDaoJu";
	public static string GM_060HuoDeDaoJu02 = "060HuoDeDaoJu02";
	public static string GM_060HuoDeDaoJu_Res = "060HuoDeDaoJu_Res";
	public static string GM_061VIP_LVUp = "061VIP_LVUp";
	public static string GM_062NPC_DuiHuaKuang = "062NPC_DuiHuaKuang";
	public static string GM_064YinDao01 = "064YinDao01";
	public static string GM_064YinDao02 = "064YinDao02";
	/// <summary>
	/// The value and its two Res variants spell "GengLuGongGao", although the field names say
	/// DengLuGongGao.
	/// </summary>
	public static string GM_065DengLuGongGao = "065GengLuGongGao";
	public static string GM_065DengLuGongGao_Res01 = "065GengLuGongGao_Res01";
	public static string GM_065DengLuGongGao_Res02 = "065GengLuGongGao_Res02";
	public static string GM_066KeZhan = "066KeZhan";
	public static string GM_066KeZhan_Res = "066KeZhan_Res";
	public static string GM_066KeZhan_Res_Ani = "066KeZhan_Res_Ani";
	public static string GM_067GouMai = "067GouMai";
	public static string GM_069HeiShiShangRen = "069HeiShiShangRen";
	public static string GM_069HeiShiShangRen_Res = "069HeiShiShangRen_Res";
	public static string GM_071NuLi = "071NuLi";
	public static string GM_071NuLi_FreeList = "071NuLi_FreeList";
	/// <summary>
	/// The numbers at the end of these Res values do not follow the order of the fields. FreeList
	/// gets "071NuLi_Res02", MineList gets "071NuLi_Res", the null entry gets "071NuLi_Res01" and
	/// MyInfo's message gets "071NuLi_Res03".
	/// </summary>
	public static string GM_071NuLi_FreeList_Res = "071NuLi_Res02";
	public static string GM_071NuLi_MineList = "071NuLi_MineList";
	public static string GM_071NuLi_MineList_Res = "071NuLi_Res";
	public static string GM_071NuLi_MineList_NullRes = "071NuLi_Res01";
	public static string GM_071NuLi_MyInfo = "071NuLi_MyInfo";
	public static string GM_071NuLi_MyInfo_MsgRes = "071NuLi_Res03";
	public static string GM_071NuLi_CaiQuan = "071NuLi_CaiQuan";
	public static string GM_071NuLi_CaiQuan02 = "071NuLi_CaiQuan02";
	public static string GM_071NuLi_CaiQuan02_Ani = "071NuLi_CaiQuan02_Ani";
    public static string GM_071NuLi_CaiQuan02_Ani02 = "071NuLi_CaiQuan02_Ani02";
	public static string GM_071NuLi_bianchi_aniFaild = "071NuLi_bianchi_ani01";
	public static string GM_071NuLi_bianchi_aniSuccess="071NuLi_bianchi_ani02";
	public static string GM_072QianDao = "072QianDao";
	public static string GM_072QianDao_Item = "072QianDao_Item";
	public static string GM_072QianDao_Res = "072QianDao_Res";
	public static string GM_073LianHua = "073LianHua";
	public static string GM_073LianHua_LianHua = "073LianHua_LianHua";//炼化
	public static string GM_073LianHua_ChongSheng = "073LianHua_ChongSheng";//重生
	public static string GM_073LianHua01 = "073LianHua01"; //炼化新
	public static string GM_073LianHua_Res = "073LianHua_Res";
	public static string GM_073LianHua_SoulBag_Res = "073LianHua_SoulBag_Res";
	public static string GM_075Help = "075Help";
	public static string GM_075Help_Res = "075Help_Res";
	public static string GM_65MapCharactor = "65MapCharactor";
	public static string GM_65MapCharactor_EliteMonster = "65MapCharactor_EliteMonster";
	public static string GM_65MapCharactor_StarReward = "65MapCharactor_StarReward";
	public static string GM_65MapCharactor_NPC = "65MapCharactor_NPC";
	public static string GM_077PaiHangBang = "077PaiHangBang";
	public static string GM_077PaiHangBang_Res = "077PaiHangBang_Res";
	public static string GM_010SheZhi_YaoQingMa = "010SheZhi_YaoQingMa";
	/// <summary>
	/// This holds the same "018FB" as GM_018FB. They are two independent fields, so changing one
	/// does not change the other.
	/// </summary>
	public static string GM_FB = "018FB";
    public static string GM_FB_Res = "018FB_Res";
    public static string GM_014LiBaoYuLan = "014LiBaoYuLan";
    public static string GM_014LiBaoYuLan_Res = "014LiBaoYuLan_Res";

    public static string GM_029Boss = "029Boss";
    public static string GM_029BossZhanKuang = "029BossZhanKuang";
    public static string GM_029BossTest = "029BossTest";

    public static string GM_037Mail = "037YouJian";
    public static string GM_037Mail_Res = "037YouJian_Res";
	
	public static string GM_SaoDang = "033SaoDang";
	public static string GM_SaoDangRes = "033SaoDang_Res";
	public static string GM_SaoDangRes01 = "033SaoDang_Res01";
	public static string GM_SaoDangSet = "033SaoDang_Set";
	public static string GM_ErrorGO="034errorGO";
	public static string GM_035ConsumeModal="035ConsumeModal";

	public static string GM_RewardGO="rewardGO";

    public static string GM_NewMessageGO = "NewMessage";
	//特效  多个
	public static string GM_Ani024_ClickEffect = "Ani024_ClickEffect";
	public static string GM_Ani05 = "Ani05RenWu_JT";
	public static string Ani001_ChengGong="Ani001_ChengGong";
    public static string Ani002_TiaoShuZi = "Ani002_TiaoShuZi";
	public static string Ani003_Bt_Ani="Ani003_Bt_Ani";
	public static string Ani004_Itme_Ani="Ani004_Itme_Ani";
    public static string Ani005_WuGongShengJi="Ani005_WuGongShengJi";
    public static string Ani006_BaoLiHua="Ani006_BaoLiHua";
    public static string Ani007_KaiBaoXiang="Ani007_KaiBaoXiang";
    public static string Ani008_XiangQian="Ani008_XiangQian";
    public static string Ani009_XuanRen="Ani009_XuanRen";
    public static string Ani010_WuPinXuanZe="Ani010_WuPinXuanZe";
	public static string Ani011_HeCheng="Ani011_HeCheng";
    public static string Ani012_FB_XuanZe="Ani012_FB_XuanZe";
	public static string Ani013_DiZiShengJi = "Ani013_DiZiShengJi";
	public static string GM_Ani014_YiJinHuanMai = "Ani014_YiJinHuanMai";
	public static string Ani015_BuZhen_Ani = "Ani015_BuZhen_Ani";
	public static string Ani016_NewFunc = "Ani016_NewFunc";
	public static string Ani016_Hand="Ani016_Hand";
	public static string Ani016_Hand01="Ani016_Hand01";
	public static string Ani017_ZiDongXunLu = "Ani017_ZiDongXunLu";
	//副本体力动画
	public static string GM_Ani018_FB_TiLi="Ani018_FB_TiLi";
	public static string Ani019_KaiChang_CG02="Ani019_KaiChang_CG02";
	public static string Ani019_KaiChang_CG01 = "Ani019_KaiChang_CG01";
	 
	 public static string Ani021_FB_JieSuo = "Ani021_FB_JieSuo";
	
	/// <summary>
	/// UI01_AtlasPath and BagTypeItemPath hold this same text. Each is a separate field.
	/// </summary>
	public static string UIAtlas_01="Texture02/001UI";

	//new动画
	public static string GM_NewSign = "NewSign";
    public static string GM_56Helper = "56Helper";
	public static string GM_20Modal = "20Modal";

	/// <summary>
	/// Joined with ST_XXLovePerson, this gives "Prefab/10ZhuangTai/20XiHuan".
	/// </summary>
	public static string StatusPath = "Prefab/10ZhuangTai/";
	public static string ST_XXLoveScreen = "20XiangXing_XH";
	public static string ST_XXLovePerson = "20XiHuan";
	public static string ST_XXHateScreen = "21XiangXing_SQ";
	public static string ST_XXHatePerson = "21SengQi";
	public static string ST_80SkillName_Other = "80SkillName_Other";
	public static string ST_80SkillName_Self = "80SkillName_Self";
	public static string ST_Formation="90ZhengFa";
	 
	public static string CardBtnWear = "XKK_shang";
	public static string CardBtnDrop = "XKK_xia";
	public static string CardBtnChange = "XKK_huan";
	public static string WrstSlotItemsPath = "Texture02/02Items";
	public static string WrstSlotShenMiItem = "052ShengMi";
	public static string CharCutShader2 = "Unlit/Transparent Colored (Stencil)";
	
	public static string UtilityIconAtlas = "Texture/000GongYong";
	public static string WarriorIconPath = "Texture/KaTouXiang/";
	public static string EquipIconPath = "Texture/Equip/";
	public static string ItemIconPath = "Texture/Items/";
	public static string SkillIconPath = "Texture/Skill/";
	/// <summary>
	/// This has no trailing slash, so text added to it joins straight onto the final "FB". For
	/// example, adding "3" gives "Texture/FBThumbnail/FB3".
	/// </summary>
	public static string FBIconPath = "Texture/FBThumbnail/FB";
	public static string Quality = "Quality_0";
	public static string HeiKuai = "HeiKuai";
	public static string Shuo = "Shuo";
	public static string Ditu03 = "DiTu03";
	
	public static string Lock = "Lock";
	
	public static string Star = "07Star01";
	public static string HalfStar = "07Star02";
	
	//箭头
	public static string Up ="Up";
	public static string Down="Down";
	
	public static string Blank = "blank";
	public static string MoneyType_Coin = "006Money01";
	public static string MoneyType_Yuanbao="006Money02";
	public static string Quest_Complete="RenWu001";
	public static string Quest_Open="RenWu002";
	public static string Quest_TalkSign="JQHG";
	public static string Quest_TalkComplete="000";
	public static string Point="Bar01_3";
	public static string FB_Complete="Complete";
	public static string FB_Signed="JT01";
	public static string FB_LightBG="BT17_O";
	public static string FB_DarkBG="BT17_N";
	public static string Gift_BtnDark="BT03_D";
	public static string GIft_BtnLight="BT03";
	/// <summary>
	/// RedBtnDark, Gift_BtnDark and Soul_BtnDark all hold "BT03_D", and RedBtnLight equals
	/// GIft_BtnLight. Reassigning one field affects only that field.
	/// </summary>
	public static string RedBtnDark="BT03_D";		// 红按键 暗
	public static string RedBtnLight="BT03";	// 红按键 亮
	public static string Btn04Light = "BT04_O";  //  层次  亮
	public static string Btn04Dark = "BT04_N";   //  层次  暗
	public static string Bag_BtnDark="BT02_D";
	public static string Bag_BtnLight="BT02";
	public static string Soul_BtnDark="BT03_D";
	public static string Soul_BtnLight="BT05";
	public static string Acopoint="0075";
	public static string AcopointDark="0076";
	public static string ScreenAnimations = "Prefab/ScreenClickAnim/ScreenClickAnim";
	//副本解锁标志
	public static string FB_Lock = "Shuo02";
	//给女玩家留言按钮
	public static string SenderMsgDark="BT14";
	/// <summary>
	/// SenderMsg equals feedbackLightBtnSpriteName, and SenderMsgDark equals
	/// feedbackDurkBtnSpriteName. They are separate fields with the same text.
	/// </summary>
	public static string SenderMsg="BT14_O";
	//问卷
	public static string ManIcon="Nan";
	public static string WomanIcon="Nv";
	public static string BinDao="BinDao";
	public static string Cike="CiKe";
	public static string QiZong="QiZong";
	
	public static string LaudBtnLight="HaoYou_Zan";		// 点赞按键 亮
	public static string LaudBtnDark="HaoYou_Zan02";	// 点赞按键 暗
	//Monster
	public static  string MonsterPath="Prefab/06Monster/";
	public static string MonsterAni="MonsterAni";
	
	//FB
	//场景建筑
	
	public static string MapPath="Map/";
	
	//建筑尺寸
	
	public static string Size11="Building_Size11";
	public static string Size12="Building_Size12";
	public static string Size21="Building_Size21";
	
	//地图场景装饰品
	public static string AdormentPath="Prefab/08Adornment/";
	
	//宝箱动画
	public static string TreasureAnim="Star01";
	//事件动画
	public static string EventAnim="Star02";
	//怪物动画
	public static string MonsterAnim="Star03";


	
	/// <summary>
	/// Each color value is a six-digit hex code in square brackets. The item quality codes set in
	/// the static constructor use the same form.
	/// </summary>
	public static string GoldColor="[f8d814]"; 
	public static string CoinColor="[ff9933]"; 
	public static string AuthenticAirColor="[418321]";
	public static string ActionForceColor="[9d7918]";
	public static string RedColor="[ff0000]";
	
	/// <summary>
	/// The channels are divided as floats to get values from 0 to 1. Integer division such as
	/// 185/255 would give 0. The fourth argument, 1, is full alpha.
	/// </summary>
	public static Color MaleChatColor=new Color(185f/255,210f/255,100f/255,1);
	public static Color FemaleChatColor=new Color(230f/255,187f/255,84f/255,1);
	
	//服务器类型
	public static string ServerType_New="State03";
	/// <summary>
	/// GetServerIconName has no branch that returns this field, so its empty value is never handed
	/// out by that method.
	/// </summary>
	public static string ServerType_Combine=string.Empty;
	public static string ServerType_Recommend="State02";
	public static string ServerType_Fine="State04";
	public static string ServerType_Hot="State06";
	public static string ServerType_Fiery="State05";
	
	
	//创建角色
	public static string clothes="10110";//衣服
	public static string head="10109";//帽子
	public static string pants="10111";//裤子
	public static string boot="10112";//鞋子
	public static string necklace="10113";//项链
	public static string ornament="10114";//首饰
	public static string weapon="10115";//武器

	public static string Eclothes="xiong";//衣服
	public static string Ehead="tou";//帽子
	public static string Epants="yao";//裤子
	public static string Eboot="zhu";//鞋子
	public static string Enecklace="jin";//项链
	public static string Eornament="shou";//首饰
	public static string Eweapon="wu";//武器

	
	//打勾checkbox.checkedSpriteName
	public static string checkedSpriteName="Item_BT";
	
	//问卷点击
	public static string feedbackLightBtnSpriteName="BT14_O";
	public static string feedbackDurkBtnSpriteName="BT14";
	
	//人际关系
	public static string RelationIcon_Stranger="014HuaWen81_02";
	public static string RelationIcon_Friend ="014HuaWen81_01";
	
	//行走动画
	public static string AnimPrefabPath="Prefab/05Animation/";
	/// <summary>
	/// These values start and end with underscores, so they fit inside a longer name rather than
	/// standing alone.
	/// </summary>
	public static string AnimaWalkUp="_a2_";
	public static string AnimaWalkDown="_a1_";
	public static string AnimaIdle="_a3_";
	public static string FightAnimBirth="clickEffect";
	
	//角色卡技能路径
	public static string CardSkillPath="CardSkill/";
	
	//界面卡牌动画
	public static string XKKAnimation="0014XKK_Ani";
	
	//出牌动画
	public  static string AndvertureCard = "49QYK"; //奇遇卡 
	public  static string RoundBegin = "00Start"; //回合开始动画
	public  static string CS_KaSucceed = "0001Ka_Success";//成功
	public  static string CS_KaFaild = "0002Ka_Failure";//失败
	public  static string CS_LevelUp = "0009LVUp";//升级
	public  static string CS_03Lost = "0003Lost";//失败
	public  static string CS_03LostWithReward = "0003Lost02";//失败(带退出奖励)
	public  static string CS_04Win = "0004Win";//成功
	
	public static int TIAN_CARD_NUM = 5;
	public static int DI_CARD_NUM = 3;
	
	public static string GM_XieZhanJieSuan = "XieZhanJieSuan";
	
	//特效路径
	public static string EffectPrefabPath="Prefab/98Effect/";
	public static string UI01_AtlasPath="Texture02/001UI";
	
	//卡牌的属性
	public  static string StrategyCardIcon = "Jiao01"; //策略卡
	public  static string FighterCardIcon = "Jiao02"; //角色卡
	
	//资源路径
	public static string ResPrefabPath="Prefab/02Res/";
	
	//音乐路径
	public static string AudioPath="Audio/";
	public static string Audio_Login="Scene/Login";
	public static string Audio_Ani = "Scene/Ani/";
	public static string AU_ShaiZi = "Shaizi";
	public static string AU_FruitMachine = "Du";
	public static string AU_DaBaoJian = "dabaojian";
	public static string AU_TemporaryFile = "Audio_temporaryFile";
	public static string AU_OpenModal = "poker";
	
	//配置文件名 也能认为文件后缀
	public static string FixingFile="fixing.txt";
	public static string UpdateFile="update.xml";
	public static string WelcomeFile="welcome.xml";
	public static string ServerFile="server.conf";
	//配置文件文件夹路径
	public static string ConfigPath="Config/";
	
	//配置文件资源名
	public static string RES_NAME_BAJDATA = "bajData";
	public static string RES_NAME_LOGIN_NOTICE = "JinCaiHuoDong";
	public static string RES_NAME_FIGHT_MUSIC = "fightMusic";
	public static string RES_NAME_MUSIC_INN="music.inn";
	public static string RES_NAME_MUSIC_GAMESCENE="music.city02";
	public static string BagTypeItemPath="Texture02/001UI";
	
	/// <summary>
	/// These are .NET custom date formats: MM is the month, mm the minute, dd the day and HH a
	/// 24-hour clock. Swapping MM and mm changes which part is printed.
	/// </summary>
	public static string DATE_DAY="yyyy-MM-dd";
	public static string DATE_MINUTE="yyyy-MM-dd HH:mm";
	public static string DATE_SECOND="yyyy-MM-dd HH:mm:ss";
	public static string DATE_MON_MIN="MM-dd HH:mm";
	public static string APPSTORE_PAY_KEY= "YOUR_APPSTORE_PAY_KEY";
	
	public static string nowVersion="1.0.0";
	/// <summary>
	/// string.Format puts its first argument at {0} and its second at {1}. The values are inserted
	/// exactly as given, with no escaping done here.
	/// </summary>
	public static string webAuthorize = "login.php?id={0}&password={1}";
	public static string ListOfServerList="http://203.0.113.10/mengzhu/listOfServerList/list.txt";
	/// <summary>
	/// This ends with a question mark, so any text added to it becomes its query string.
	/// </summary>
	public static string ServerListUrl="http://203.0.113.11/server_list/api.php?";
	//更新玩法公告弹出
	public static string WULIN_ANECDOTES="WuLinAnecdotes";
	public static string NEW_PLAY="NewPlay";
	//分享的url
	public static string SHARE_URL="share_url";
	//评价url
	public static string COMMENT_URL="comment_url";
	
	/// <summary>
	/// This is a static field, not a const, so the client type can be reassigned at run time.
	/// </summary>
	public static EClientType CLIENTTYPE=EClientType.ClientType_UC_Android;
	
	public  static string FeedbackGameName="jianghu_android_uc";
	/// <summary>
	/// Concatenating with an empty string turns 105 into the string "105".
	/// </summary>
	public  static string FeedbackGameId=""+105;
	
	public  static string Language="ch";
	
	/// <summary>
	/// Static field initializers run in the order they are written, so nowVersion already holds
	/// "1.0.0" when this line runs. If this field were moved above nowVersion, it would get null.
	/// </summary>
	public static string CURRENT_VERSION=nowVersion;
	public  static string FACEBOOK_APPID=string.Empty;
	public  static string TWITTER_CONSUMER_KEY=string.Empty;
	public  static string TWITTER_CONSUMER_SECRET=string.Empty;
	/// <summary>
	/// This and JAILBREAD_UPDATE_URL each have one {0} slot for string.Format.
	/// </summary>
	public static string APPSTORE_UPDATE_URL="itunes.apple.com/app/id{0}?l=zh&mt=8";
	public static string JAILBREAD_UPDATE_URL="itms-services://?action=download-manifest&url={0}";
	public static string FAST_LOGIN_MAGIC_APPEND = "YOUR_FAST_LOGIN_SALT";
	public static string REPORT_PHONESYSTEMINFO = "http://kom-g1.service.example/devicereport/report.php?";
	public static string LOGIN_SID_CHECK = "http://kom-g1.service.example/uclogin/login_formal.php?";
	public static string NITIFY_URL_360 = string.Empty;
	/// <summary>
	/// The account key values in this group are all different strings.
	/// </summary>
	public static string REKOO_ACCOUNT = "rekooAccountInfo";
	public static string TB_ACCOUNT="tongbutuiAccountInfo";
	public static string PP_ACCOUNT="ppAccountInfo";
	public static string ND91_ACCOUNT="ND91AccountInfo";
	public static string KY_ACCOUNT="kyAccountInfo";
	public static string UC_ACCOUNT="ucAccountInfo";
	public static string UMI_ACCOUNT="umiAccountInfo";
	public static string OPPO_ACCOUNT="oppoAccountInfo";
	public static string DJ_ACCOUNT="djAccountInfo";
	public static string Qihoo_ACCOUNT="qihooAccountInfo";
	public static string Itools_ACCOUNT="itoolsAccountInfo";
	public static string I4_ACCOUNT="i4Account";
	public static string HM_ACCOUNT="hmAccountInfo";
	public static string XY_ACCOUNT="xyAccount";
	public static string YmAppStore_ACCOUNT="ymAppStoreAccount";
	public static string YmAndroid_ACCOUNT="ymAndroidAccount";
	
	//当前角色Id
	public static string CreateNowRoleId = "newRoleId";

	/// <summary>
	/// Because the class declares a static constructor, the runtime calls this once, right before
	/// the first access to any static member and after every field initializer above. If anything
	/// here throws, such as a duplicate Add or a failing LanguageManager call, the runtime raises
	/// TypeInitializationException. After that, every later use of Consts fails for the rest of the
	/// run.
	/// </summary>
	static Consts()
	{
		// Hashtable.Add throws ArgumentException if a key is already present. So repeating a level
		// string such as "3" would fail the whole static constructor. The keys are strings, not
		// ints.
		LevelUpSysInfo.Add("3", "static.levelUp.info2");
		LevelUpSysInfo.Add("6", "static.levelUp.info3");
		LevelUpSysInfo.Add("11", "static.levelUp.info4");
		LevelUpSysInfo.Add("13", "static.levelUp.info5");
		LevelUpSysInfo.Add("15", "static.levelUp.info6");
		LevelUpSysInfo.Add("18", "static.levelUp.info7");
		LevelUpSysInfo.Add("21", "static.levelUp.info8");

		// The dictionaries are filled with the indexer, which replaces any earlier value for the
		// same key instead of throwing as Hashtable.Add does.
		ItemQualityColorStr[EItemQuality.IQ_WHITE] = "[000000]";
		ItemQualityColorStr[EItemQuality.IQ_GREEN] = "[148805]";
		ItemQualityColorStr[EItemQuality.IQ_BLUE] = "[054c88]";
		ItemQualityColorStr[EItemQuality.IQ_PURPLE] = "[7a0588]";
		ItemQualityColorStr[EItemQuality.IQ_GOLDEN] = "[964905]";

		// The text is fetched once, when the class is first used, and stored. If LanguageManager
		// later returns different text for these ids, this dictionary still holds the first
		// result.
		ItemQualityLabelStr[EItemQuality.IQ_WHITE] = LanguageManager.Instance.GetTextById("static.item.white");
		ItemQualityLabelStr[EItemQuality.IQ_GREEN] = LanguageManager.Instance.GetTextById("static.item.green");
		ItemQualityLabelStr[EItemQuality.IQ_BLUE] = LanguageManager.Instance.GetTextById("static.item.blue");
		ItemQualityLabelStr[EItemQuality.IQ_PURPLE] = LanguageManager.Instance.GetTextById("static.item.purple");
		ItemQualityLabelStr[EItemQuality.IQ_GOLDEN] = LanguageManager.Instance.GetTextById("static.item.golden");

		// IQ_GOLDEN is stored with an empty string rather than left out, so a lookup for it
		// succeeds and returns "".
		ItemQualityPrefab[EItemQuality.IQ_WHITE] = "025PinZhi04";
		ItemQualityPrefab[EItemQuality.IQ_GREEN] = "025PinZhi03";
		ItemQualityPrefab[EItemQuality.IQ_BLUE] = "025PinZhi02";
		ItemQualityPrefab[EItemQuality.IQ_PURPLE] = "025PinZhi01";
		ItemQualityPrefab[EItemQuality.IQ_GOLDEN] = string.Empty;

		// Only these two bag types are stored. Reading any other EBagType with the indexer throws
		// KeyNotFoundException, and TryGetValue returns false instead.
		BagTypeSpriteStr[EBagType.BagType_TemplateItems] = "004DaoJu";
		BagTypeSpriteStr[EBagType.BagType_Gem] = "027BaoShi";

		// Five equip types are stored. Any other EEquipType key is missing from the dictionary,
		// and the indexer throws for it.
		EquipTypePrefab[EEquipType.EquipType_Clothes] = "027YiFu";
		EquipTypePrefab[EEquipType.EquipType_Hat] = "027MaoZhi";
		EquipTypePrefab[EEquipType.EquipType_Ornament] = "027ShiPin";
		EquipTypePrefab[EEquipType.EquipType_Shoes] = "027XieZi";
		EquipTypePrefab[EEquipType.EquipType_Weapon] = "027WuQi";

		SkillMoldSpriteName[ESkillMold.ESM_None] = string.Empty;
		SkillMoldSpriteName[ESkillMold.ESM_Citta] = "030XinFa";
		SkillMoldSpriteName[ESkillMold.ESM_Inner] = "030NeiGong";
		SkillMoldSpriteName[ESkillMold.ESM_Out] = "030WaiGong";
		SkillMoldSpriteName[ESkillMold.ESM_QingGong] = "030QinGong";

		// These twelve assignments fill keys 0 to 11 with no gaps.
		pos2Prop[0] = EWarriorIntProps.WarriorIntProps_Potentiality;
		pos2Prop[1] = EWarriorIntProps.WarriorIntProps_Blood;
		pos2Prop[2] = EWarriorIntProps.WarriorIntProps_InnerPower;
		pos2Prop[3] = EWarriorIntProps.WarriorIntProps_OutterPower;
		pos2Prop[4] = EWarriorIntProps.WarriorIntProps_AgilityPower;
		pos2Prop[5] = EWarriorIntProps.WarriorIntProps_StaminaPower;
		pos2Prop[6] = EWarriorIntProps.WarriorIntProps_SocialStatus;
		pos2Prop[7] = EWarriorIntProps.WarriorIntProps_Hp;
		pos2Prop[8] = EWarriorIntProps.WarriorIntProps_Attack;
		pos2Prop[9] = EWarriorIntProps.WarriorIntProps_Crit;
		pos2Prop[10] = EWarriorIntProps.WarriorIntProps_Shove;
		pos2Prop[11] = EWarriorIntProps.WarriorIntProps_Defence;
	}

	/// <summary>
	/// Packs a tag and a subtag into one int: the tag is shifted into the bits above the low eight,
	/// and the subtag is XORed into the result.
	/// </summary>
	public static int GetTruePushTag(int tag, int subTag)
	{
		// Example: tag 2 and subtag 1 give (2 << 8) ^ 1 = 512 ^ 1 = 513. A subtag from 0 to 255
		// only touches the low eight bits, so it can't collide with the tag's bits. A larger or
		// negative subtag flips tag bits too. A tag of 2^23 or more pushes bits into the sign bit
		// or past 32 bits.
		tag = (tag << 8) ^ subTag;
		return tag;
	}

	/// <summary>
	/// Maps the pair so that gender 1 gives even results and gender 0 gives odd ones. Successive
	/// race numbers then fill alternating slots.
	/// </summary>
	public static int GetRoleAvatar(byte gender, byte race)
	{
		int avatar = 0;
		if(gender == 1) {
			// Gender 1: race 1 gives 0, race 2 gives 2 and race 3 gives 4. Race 0 gives -2, which
			// the check below rejects.
			avatar = 2 * (race - 1);
		} else if (gender == 0) {
			// Gender 0: race 1 gives 1, race 2 gives 3 and race 3 gives 5. Race 0 gives -1, which
			// is rejected. The bytes are promoted to int, so even race 255 gives 509 with no
			// overflow.
			avatar = 2 * race - 1;
		}
		// Only a race of 0 reaches this branch. Any gender other than 0 or 1 leaves avatar at 0
		// and returns 0 without logging.
		if (avatar < 0) {
			Debug.LogError("Gender and Race error: " + gender + ", " + race);
			return 0;
		}
		// A result of 0 comes back both for gender 1 with race 1 and for every rejected pair, so
		// the number alone does not tell them apart.
		return avatar;
	}

	/// <summary>
	/// Maps a server type name to its sprite name. Unknown or null input returns null.
	/// </summary>
	public static string GetServerIconName(string serverType)
	{
		// The tests compare against literal text that matches the field names, not the sprite
		// values. For example, "ServerType_Hot" returns "State06". String == is ordinal and
		// case-sensitive, so "servertype_hot" falls through to null.
		if (serverType == "ServerType_New")
		{
			return ServerType_New;
		}
		else if (serverType == "ServerType_Recommend")
		{
			return ServerType_Recommend;
		}
		else if (serverType == "ServerType_Fine")
		{
			return ServerType_Fine;
		}
		else if (serverType == "ServerType_Hot")
		{
			return ServerType_Hot;
		}
		else if (serverType == "ServerType_Fiery")
		{
			return ServerType_Fiery;
		}

		// This covers null input, names with different case or spacing, "ServerType_Combine" and
		// any other text. Callers get null rather than a sprite name.
		return null;
	}

}
