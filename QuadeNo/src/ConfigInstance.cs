/*
 * Builds and serves every config table the game reads, through one shared instance. The
 * constructor only creates the table objects and registers each under its name in allConfigs, and
 * under a ConfigIndex in configByIndex or in a typed field when it is read directly. LoadAllConfig
 * must run after that and before any lookup: it rebuilds every table in server.db when the stamped
 * version differs, then loads the text-only parts. The many Get methods pick a table by index or
 * field, cast it to its class and forward the query to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;
using QuadeNo;
using data;

/// <summary>
/// Owns every config table. Each table is made in server.db from the text shipped under
/// Resources/configs (Consts.ConfigResPath + table name); the tables are made again only when
/// server.db's version differs from ConstVersion.CONFIG_DB_VERSION. Reads then go through the
/// table classes.
/// </summary>
public class ConfigInstance
{
    /// <summary>
    /// Keys of configByIndex. Every member is registered in the constructor. A member added here
    /// without an AddConfig call carrying it makes GetConfigByType throw KeyNotFoundException.
    /// </summary>
    public enum ConfigIndex
    {
        ConfigIdx_BagShowController,
        ConfigIdx_BagType,
        ConfigIdx_Box,
        ConfigIdx_BtnLevCtr,
        ConfigIdx_Client_Constants,
        ConfigIdx_ComposeSkill,
        ConfigIdx_Consumption,
        ConfigIdx_DailyTarget,
        ConfigIdx_Dungeon,
        ConfigIdx_DungeonMain,
        ConfigIdx_Equip,
        ConfigIdx_Error,
        ConfigIdx_Exchange,
        ConfigIdx_FakeRandom,
        ConfigIdx_FastBuy,
        ConfigIdx_FightAnima,
        ConfigIdx_FightBG,
        ConfigIdx_FightTalk,
        ConfigIdx_FormBook,
        ConfigIdx_FormBookData,
        ConfigIdx_Gem,
        ConfigIdx_Gift,
        ConfigIdx_Help,
        ConfigIdx_InviteReward,
        ConfigIdx_Instraction,
        ConfigIdx_Item,
        ConfigIdx_Karma,
        ConfigIdx_LastDungeon,
        ConfigIdx_Level,
        ConfigIdx_LevelUpTip,
        ConfigIdx_Monster,
        ConfigIdx_MultiWarriorKarma,
        ConfigIdx_NPC,
        ConfigIdx_NewPlay,
        ConfigIdx_OpenPanel,
        ConfigIdx_Resource,
        ConfigIdx_Robot,
        ConfigIdx_Skill,
        ConfigIdx_Statu,
        ConfigIdx_StoryTalk,
        ConfigIdx_SwordMonster,
        ConfigIdx_SwordRankReward,
        ConfigIdx_SwordReward,
        ConfigIdx_Title,
        ConfigIdx_U3dPack,
        ConfigIdx_VIPControl,
        ConfigIdx_VIPLevel,
        ConfigIdx_Warrior,
        ConfigIdx_WarriorDevelop,
        ConfigIdx_WarriorLevel,
        ConfigIdx_WarriorProps,
        ConfigIdx_WarriorUpgradeStar,
        ConfigIdx_WrestSlot,
        ConfigIdx_WrestSlotTime,
    }

    /// <summary>
    /// Config address of the chosen server, set when a server is chosen.
    /// </summary>
    public static string ClientConfigUrl = string.Empty;

    /// <summary>
    /// Created on the first call to Instance() and kept for the rest of the run.
    /// </summary>
    private static ConfigInstance instance;

    /// <summary>
    /// Every table by its name in server.db.
    /// </summary>
    private Dictionary<string, QuadeNoConfigBase> allConfigs = new Dictionary<string, QuadeNoConfigBase>();
    /// <summary>
    /// Holds the same objects as allConfigs, but only for tables registered with an index.
    /// allConfigs drives the rebuild; this map only serves the indexed lookups.
    /// </summary>
    private Dictionary<ConfigIndex, QuadeNoConfigBase> configByIndex = new Dictionary<ConfigIndex, QuadeNoConfigBase>();

    /// <summary>
    /// Tables read directly, without a ConfigIndex. Each is set in the constructor from AddConfig's
    /// typed return, so no cast is needed when it is read. filterConfig and nickNameFilterConfig
    /// are the same class but built from different tables, "filter" and "nick_name_filter".
    /// </summary>
    private AcupointConfig acupointConfig;
    private BloodFightConfig bloodFightConfig;
    private ConsecrateConfig consecrateConfig;
    private FightBuffConfig fightBuffConfig;
    private NickNameFilterConfig filterConfig;
    private IconUpdateConfig iconUpdateConfig;
    private InnConfig innConfig;
    private LangTextConfig langTextConfig;
    private LocalPushConfig localPushConfig;
    private LootConfig lootConfig;
    private NameConfig nameConfig;
    private NickNameFilterConfig nickNameFilterConfig;
    private RoleConfig roleConfig;
    private Server_ConstantsConfig serverConstantsConfig;
    private SignInRewardConfig signInRewardConfig;
    private SwordExchangeConfig swordExchangeConfig;
    private ThankListConfig thankListConfig;
    private TimedvarssettingsConfig timedvarssettingsConfig;
    private TimingRewardConfig timingRewardConfig;
    private Timing_var_settingsConfig timingVarSettingsConfig;
    private UrlLinkConfig urlLinkConfig;
    private WorldBossConfig worldBossConfig;
    private WuLinAnecdotesConfig wuLinAnecdotesConfig;

    /// <summary>
    /// Recharge options as the server last sent them.
    /// </summary>
    private List<PBRechargeSetting> rechargeSettings = new List<PBRechargeSetting>();

    /// <summary>
    /// The first call runs the constructor, which only creates the table objects. Their data is
    /// ready only after LoadAllConfig has returned true.
    /// </summary>
    public static ConfigInstance Instance()
    {
        if (instance == null)
        {
            instance = new ConfigInstance();
        }
        return instance;
    }

    /// <summary>
    /// Each name passed here is both the table name in server.db and the resource name under
    /// Consts.ConfigResPath, because LoadAllConfig uses the allConfigs key for both. Registering a
    /// name or index twice would silently replace the earlier entry.
    /// </summary>
    private ConfigInstance()
    {
        AddConfig(ConfigIndex.ConfigIdx_BagType, "bag_type", n => new BagTypeConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Box, "box", n => new BoxConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_BtnLevCtr, "btn_lev_ctr", n => new BtnLevCtrConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Client_Constants, "client_constants", n => new Client_ConstantsConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_ComposeSkill, "compose_skill", n => new ComposeSkillConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Consumption, "consumption", n => new ConsumptionConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_DailyTarget, "daily_target", n => new DailyTargetConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Dungeon, "dungeon", n => new DungeonConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_DungeonMain, "dungeon_main", n => new DungeonMainConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Equip, "equip", n => new EquipConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Error, "error", n => new ErrorConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Exchange, "exchange", n => new ExchangeConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_FakeRandom, "fake_random", n => new FakeRandomConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_FastBuy, "fast_buy", n => new FastBuyConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_FightAnima, "fight_anima", n => new FightAnimaConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_FightBG, "fight_bg", n => new FightBGConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_FightTalk, "fight_talk", n => new FightTalkConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_FormBook, "form_book", n => new FormBookConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_FormBookData, "form_book_data", n => new FormBookDataConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Gem, "gem", n => new GemConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Gift, "gift", n => new GiftConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Item, "item", n => new ItemConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Karma, "karma", n => new KarmaConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_LastDungeon, "last_dungeon", n => new LastDungeonConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Level, "level", n => new LevelConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_LevelUpTip, "level_up_tip", n => new LevelUpTipConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Monster, "monster", n => new MonsterConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_MultiWarriorKarma, "multi_warrior_karma", n => new MultiWarriorKarmaConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_NPC, "npc", n => new NPCConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_NewPlay, "new_play", n => new NewPlayConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_OpenPanel, "open_panel", n => new OpenPanelConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Resource, "resource", n => new ResourceConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Robot, "robot", n => new RobotConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Skill, "skill", n => new SkillConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Statu, "statu", n => new StatuConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_StoryTalk, "story_talk", n => new StoryTalkConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_SwordMonster, "sword_monster", n => new SwordMonsterConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_SwordRankReward, "sword_rank_reward", n => new SwordRankRewardConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_SwordReward, "sword_reward", n => new SwordRewardConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Title, "title", n => new TitleConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_U3dPack, "u3d_pack", n => new U3dPackConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_VIPControl, "vip_control", n => new VIPControlConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_VIPLevel, "vip_level", n => new VIPLevelConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Warrior, "warrior", n => new WarriorConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_WarriorDevelop, "warrior_develop", n => new WarriorDevelopConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_WarriorLevel, "warrior_level", n => new WarriorLevelConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_WarriorProps, "warrior_props", n => new WarriorPropsConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_WarriorUpgradeStar, "warrior_upgrade_star", n => new WarriorUpgradeStarConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_WrestSlot, "wrest_slot", n => new WrestSlotConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_WrestSlotTime, "wrest_slot_time", n => new WrestSlotTimeConfig(n));

        // This group uses the generic overload so typed fields can be filled. Tables kept neither
        // in a field nor under an index, such as "map" or "prompt", still go into allConfigs, so
        // LoadAllConfig still builds them.
        acupointConfig = AddConfig("acupoint", n => new AcupointConfig(n));
        // This one is registered under an index amid the named group. Its table name "bag_show"
        // differs from the enum name.
        AddConfig(ConfigIndex.ConfigIdx_BagShowController, "bag_show", n => new BagShowControllerConfig(n));
        bloodFightConfig = AddConfig("blood_fight", n => new BloodFightConfig(n));
        AddConfig("card_skill_effect", n => new CardSkillEffectConfig(n));
        AddConfig("channel_table", n => new ChannelTableConfig(n));
        consecrateConfig = AddConfig("consecrate", n => new ConsecrateConfig(n));
        AddConfig("dungeon_respect", n => new DungeonRespectConfig(n));
        fightBuffConfig = AddConfig("fight_buff", n => new FightBuffConfig(n));
        // Chat words come from "filter" and nickname words from "nick_name_filter". GetAllFilter
        // and GetAllNickNameFilter read them apart even though both use NickNameFilterConfig.
        filterConfig = AddConfig("filter", n => new NickNameFilterConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Help, "help", n => new HelpConfig(n));
        iconUpdateConfig = AddConfig("icon_update", n => new IconUpdateConfig(n));
        innConfig = AddConfig("inn", n => new InnConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_Instraction, "instraction", n => new InstractionConfig(n));
        AddConfig(ConfigIndex.ConfigIdx_InviteReward, "invite_reward", n => new InviteRewardConfig(n));
        langTextConfig = AddConfig("lang_text", n => new LangTextConfig(n));
        localPushConfig = AddConfig("local_push", n => new LocalPushConfig(n));
        lootConfig = AddConfig("loot", n => new LootConfig(n));
        AddConfig("map", n => new MapConfig(n));
        nameConfig = AddConfig("role_name", n => new NameConfig(n));
        nickNameFilterConfig = AddConfig("nick_name_filter", n => new NickNameFilterConfig(n));
        AddConfig("prompt", n => new PromptConfig(n));
        roleConfig = AddConfig("role", n => new RoleConfig(n));
        serverConstantsConfig = AddConfig("server_constants", n => new Server_ConstantsConfig(n));
        signInRewardConfig = AddConfig("sign_in_reward", n => new SignInRewardConfig(n));
        swordExchangeConfig = AddConfig("sword_exchange", n => new SwordExchangeConfig(n));
        thankListConfig = AddConfig("thank_list", n => new ThankListConfig(n));
        timedvarssettingsConfig = AddConfig("timedvarssettings", n => new TimedvarssettingsConfig(n));
        timingRewardConfig = AddConfig("timing_reward", n => new TimingRewardConfig(n));
        timingVarSettingsConfig = AddConfig("timing_var_settings", n => new Timing_var_settingsConfig(n));
        urlLinkConfig = AddConfig("url_link", n => new UrlLinkConfig(n));
        worldBossConfig = AddConfig("world_boss", n => new WorldBossConfig(n));
        wuLinAnecdotesConfig = AddConfig("wu_lin_anecdotes", n => new WuLinAnecdotesConfig(n));
    }

    /// <summary>
    /// Makes every table in server.db from its shipped text when server.db's version is not
    /// ConstVersion.CONFIG_DB_VERSION, then loads what is read from text only and adds the
    /// table-borne language text to the current language. False when a table could not be made.
    /// </summary>
    public bool LoadAllConfig()
    {
        DbAccess db = ServerData.Instance.DB;
        // Without an open server.db the tables can be neither built nor read, so it fails before
        // even the version is checked.
        if (!db.IsConnectSuccess)
        {
            Debug.LogError("server.db not open!");
            return false;
        }

        // For example, a file stamped 3 with CONFIG_DB_VERSION at 4 rebuilds every table. A new
        // file reads 0 from GetDBVersion and is built as well. When the numbers match, the tables
        // already in server.db are used as they are.
        if (GetDBVersion(db) != ConstVersion.CONFIG_DB_VERSION)
        {
            // Stops at the first table that fails. The version is then not stamped, so the next
            // call compares unequal again and rebuilds the whole set.
            foreach (KeyValuePair<string, QuadeNoConfigBase> pair in allConfigs)
            {
                // A missing resource reaches CreateDBTableWithText as string.Empty, not null,
                // because GetConfigText logs and returns an empty string.
                if (!pair.Value.CreateDBTableWithText(db, GetConfigText(pair.Key)))
                {
                    Debug.LogError("Config table not made: " + pair.Key);
                    return false;
                }
            }
            // The stamp is written only after every table was built. Stamping first would make a
            // half-built file look current on the next start. The reader is closed so the command
            // is released before the next query.
            SqliteDataReader reader = db.Command("PRAGMA user_version = " + ConstVersion.CONFIG_DB_VERSION);
            if (reader != null)
            {
                reader.Close();
            }
        }

        // These two steps run on every call, whatever the version. thank_list is kept in memory
        // from its text, and the language text is added to the current language each time
        // LoadAllConfig runs.
        thankListConfig.LoadConfigFromText(GetConfigText("thank_list"));
        langTextConfig.AddTextToCurrentLanguage();
        return true;
    }

    /// <summary>
    /// The version stamped on server.db when its tables were last made; 0 for a new file.
    /// </summary>
    private int GetDBVersion(DbAccess db)
    {
        // Stays 0 when the command gives no reader or no row, so the caller treats the file as
        // never built.
        int version = 0;
        SqliteDataReader reader = db.Command("PRAGMA user_version");
        if (reader == null)
        {
            return version;
        }
        if (reader.Read())
        {
            version = Convert.ToInt32(reader.GetValue(0));
        }
        reader.Close();
        return version;
    }

    /// <summary>
    /// Resources.Load takes the path without extension, e.g. Consts.ConfigResPath + "item". Returns
    /// string.Empty rather than null on a missing asset, after logging an error.
    /// </summary>
    private string GetConfigText(string tableName)
    {
        TextAsset text = Resources.Load(Consts.ConfigResPath + tableName) as TextAsset;
        if (text == null)
        {
            Debug.LogError("Config text not found: " + tableName);
            return string.Empty;
        }
        return text.text;
    }

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for an index that was never registered.
    /// The wrappers below cast its result with 'as', so a table of another class gives null and the
    /// forwarded call throws NullReferenceException.
    /// </summary>
    public QuadeNoConfigBase GetConfigByType(ConfigIndex index)
    {
        return configByIndex[index];
    }

    /// <summary>
    /// Each wrapper from here on fetches its table by index, casts it to the one class registered
    /// for that index in the constructor, and forwards the id. What is returned for an unknown id
    /// is up to the table class.
    /// </summary>
    public ItemBase GetItem(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_Item) as ItemConfig).GetItemById(id);
    }

    public uint GetSpecialItemID(uint type)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_Item) as ItemConfig).GetSpecialID(type);
    }

    public ConsumptionTemplate GetConsumption(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_Consumption) as ConsumptionConfig).GetConsumptionById(id);
    }

    public DungeonBase GetDungeon(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).GetDungeonById(id);
    }

    public MonsterBase GetMonsterById(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_Monster) as MonsterConfig).GetMonsterById(id);
    }

    public WarriorBase GetWarriorById(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_Warrior) as WarriorConfig).GetWarriorById(id);
    }

    public WarriorPropsBase GetWarriorPropsById(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_WarriorProps) as WarriorPropsConfig).GetWarriorPropsById(id);
    }

    public BagTypeTemplate GetBagType(uint itemType)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_BagType) as BagTypeConfig).GetBagTypeTemplate(itemType);
    }

    public BtnLevCtrBase GetBtnLevCtrById(EFunctionLevelOpenType id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_BtnLevCtr) as BtnLevCtrConfig).GetBtnLevCtrById(id);
    }

    public NPCTemplate GetNpcTemplateById(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_NPC) as NPCConfig).GetNPCById(id);
    }

    public ResourceTemplate GetResourceByName(string name)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_Resource) as ResourceConfig).GetResourceByName(name);
    }

    public FightAnimaBase GetFightAnimaById(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_FightAnima) as FightAnimaConfig).GetFightAnimaById(id);
    }

    public ErrorBase GetError(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_Error) as ErrorConfig).GetErrorById(id);
    }

    public uint GetMinLevelToWrestSlot(uint type)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_WrestSlot) as WrestSlotConfig).GetMinLevelToWrestSlot(type);
    }

    public WrestSlotBase GetWrestSlotInfoByID(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_WrestSlot) as WrestSlotConfig).GetWrestSlotById(id);
    }

    public WrestSlotTimeTemplate GetWrestSlotTimeById(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_WrestSlotTime) as WrestSlotTimeConfig).GetWrestSlotTimeById(id);
    }

    public WrestSlotTimeTemplate GetNearestNextWrestSlotOpenTimeByType(uint type)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_WrestSlotTime) as WrestSlotTimeConfig).GetNearestNextWrestSlotOpenTimeByType(type);
    }

    /// <summary>
    /// The three client-constant readers share one table and differ only in how the row's value is
    /// returned.
    /// </summary>
    public float GetConstantFloatValue(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_Client_Constants) as Client_ConstantsConfig).GetConstantFloatValueById(id);
    }

    public string GetConstantStringById(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_Client_Constants) as Client_ConstantsConfig).GetConstantStringById(id);
    }

    public ArrayList GetConstantArrayById(uint id)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_Client_Constants) as Client_ConstantsConfig).GetConstantArrayById(id);
    }

    /// <summary>
    /// The SC methods read the server_constants table through its field; it has no ConfigIndex.
    /// </summary>
    public uint SCGetConstantValueById(uint id)
    {
        return serverConstantsConfig.GetConstantValueById(id);
    }

    public ArrayList SCGetConstantArrayById(uint id)
    {
        return serverConstantsConfig.GetConstantArrayById(id);
    }

    /// <summary>
    /// The player's VIP level, from the VIP exp the role holds.
    /// </summary>
    public uint GetMyVIPLV()
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_VIPLevel) as VIPLevelConfig).GetMyVIPLV();
    }

    public uint GetMaxVIPLevel()
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_VIPLevel) as VIPLevelConfig).GetMaxVIPLevel();
    }

    public VIPLevelTemplate GetVIPTemplateByLevel(uint level)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_VIPLevel) as VIPLevelConfig).GetVIPLevelTemplateByLevel(level);
    }

    /// <summary>
    /// Writes into vipLevel the lowest VIP level that opens the function; false when no level
    /// does.
    /// </summary>
    public bool GetOpenFuncVIPLevel(EVIPControlType type, ref uint vipLevel)
    {
        // vipLevel is passed by ref so the table can write the level. The bool tells whether that
        // written value means anything.
        return (GetConfigByType(ConfigIndex.ConfigIdx_VIPControl) as VIPControlConfig).GetOpenFuncVIPLevel(type, ref vipLevel);
    }

    public List<VIPControlNewFunction> GetVIPNewFunctionByLevel(uint level)
    {
        return (GetConfigByType(ConfigIndex.ConfigIdx_VIPControl) as VIPControlConfig).GetVIPNewFunctionByLevel(level);
    }

    public AcupointTemplate GetAcupointByID(uint id)
    {
        return acupointConfig.GetAcupointByID(id);
    }

    /// <summary>
    /// These three methods share the blood_fight table. The two GetNext methods return an id from
    /// it for the id given.
    /// </summary>
    public BloodFightTemplate GetBlootFightBaseById(uint id)
    {
        return bloodFightConfig.GetBlootFightBaseById(id);
    }

    public uint GetNextBuffWithId(uint id)
    {
        return bloodFightConfig.GetNextBuffWithId(id);
    }

    public uint GetNextBoxWithId(uint id)
    {
        return bloodFightConfig.GetNextBoxWithId(id);
    }

    public ConsecrateTemplate GetConsecrateTemplateByID(uint id)
    {
        return consecrateConfig.GetConsecrateTemplateByID(id);
    }

    public FightBuffBase GetFightBuffById(uint id)
    {
        return fightBuffConfig.GetFightBuffById(id);
    }

    /// <summary>
    /// Words that chat messages may not hold.
    /// </summary>
    public List<string> GetAllFilter()
    {
        // Comes from the "filter" table, not "nick_name_filter".
        return filterConfig.GetAllFilterStrs();
    }

    public List<string> GetAllNickNameFilter()
    {
        return nickNameFilterConfig.GetAllFilterStrs();
    }

    public string GetNewIconName(string index)
    {
        return iconUpdateConfig.GetNewIconName(index);
    }

    public InnTemplate GetInn(uint type, uint credit)
    {
        return innConfig.GetInnByTypeAndCredit(type, credit);
    }

    public List<LocalPushBase> GetAllLocalPush()
    {
        return localPushConfig.GetAllLocalPush();
    }

    public LootBase GetLoot(uint id)
    {
        return lootConfig.GetLootById(id);
    }

    /// <summary>
    /// Turns a loot id into a PBLootReward through the loot table, next to GetLoot, which returns
    /// the loot row itself.
    /// </summary>
    public PBLootReward GetRewardFromLoot(uint id)
    {
        return lootConfig.GetRewardFromLoot(id);
    }

    /// <summary>
    /// A random name for a new role of that gender.
    /// </summary>
    public string GetName(uint gender)
    {
        return nameConfig.GetRandomName(gender);
    }

    public RoleBase GetRole(uint id)
    {
        return roleConfig.GetRoleById(id);
    }

    /// <summary>
    /// Id of the role image row for a job, gender and level.
    /// </summary>
    public uint GetRoleImageId(uint job, uint gender, uint level)
    {
        // Forwards job, gender and level in that order to the role table's lookup.
        return roleConfig.GetRoleIdByJob2Gender(job, gender, level);
    }

    public SignInRewardTemplate GetSignInRewardTemplateByIndex(uint id)
    {
        return signInRewardConfig.GetSignInRewardTemplateByIndex(id);
    }

    public Dictionary<uint, SwordExchangeBase> GetAllExchangeList()
    {
        return swordExchangeConfig.GetAllExchangeList();
    }

    public TimedvarssettingsBase GetTimedvarsseting(uint id)
    {
        return timedvarssettingsConfig.GetTimedvarssettingById(id);
    }

    /// <summary>
    /// The timing reward of that type whose time window holds the present time, or null.
    /// </summary>
    public TimingRewardbase GetTimingReward(uint id)
    {
        return timingRewardConfig.GetTimingRewardById(id);
    }

    public TimingVarSettingsBase GetLastTimingVarSettingVal(uint id, uint timeStamp)
    {
        // The timeStamp goes with the id to the table, which picks the setting matching that time.
        return timingVarSettingsConfig.GetLastTimingVarSettingValByIdAndTimeStamp(id, timeStamp);
    }

    public UrlLinkTemplate GetUrlTemplate(uint clientType)
    {
        return urlLinkConfig.GetUrlTemplateByClientType(clientType);
    }

    /// <summary>
    /// With isNow the world boss whose time window holds the present time (null when none);
    /// otherwise the boss running now or, when none runs, the first of the day.
    /// </summary>
    public WorldBossTemplate GetWorldBossTime(bool isNow = true)
    {
        // With isNow false, false is passed on to GetNextWrestSlotTime of the world boss table.
        return isNow ? worldBossConfig.GetWorldBossTime() : worldBossConfig.GetNextWrestSlotTime(false);
    }

    public WorldBossTemplate GetWorldBossTimeById(uint id)
    {
        return worldBossConfig.GetWorldBossTimeById(id);
    }

    public WuLinAnecdotesTemplate GetOneAnecdoteTemplate()
    {
        return wuLinAnecdotesConfig.GetOneAnecdoteTemplate();
    }

    public void SetRechargeSettings(List<PBRechargeSetting> settings)
    {
        // Keeps the caller's list itself, not a copy, so later changes to that list show in
        // GetRechargeByID. A null list would make the next GetRechargeByID throw
        // NullReferenceException.
        rechargeSettings = settings;
    }

    /// <summary>
    /// The recharge option with that pay id, or null.
    /// </summary>
    public PBRechargeSetting GetRechargeByID(uint payId)
    {
        // List.Find returns the first match, so with duplicate pay ids the earlier entry wins. It
        // returns null when nothing matches or the list is empty.
        return rechargeSettings.Find(setting => setting.pay_id == payId);
    }

    /// <summary>
    /// Puts one object into both maps: into allConfigs through the generic overload, then into
    /// configByIndex under the index. Indexer assignment rather than Add means a repeated index
    /// replaces the earlier entry instead of throwing.
    /// </summary>
    private void AddConfig(ConfigIndex index, string tableName, Func<string, QuadeNoConfigBase> create)
    {
        configByIndex[index] = AddConfig(tableName, create);
    }

    /// <summary>
    /// The factory receives the table name, so the object knows its own name. The same instance is
    /// stored by name and returned typed, which lets the constructor keep it in a field without a
    /// cast.
    /// </summary>
    private T AddConfig<T>(string tableName, Func<string, T> create) where T : QuadeNoConfigBase
    {
        T config = create(tableName);
        allConfigs[tableName] = config;
        return config;
    }
}
