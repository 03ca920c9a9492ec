/*
 * Sets up a battle from a request through to resource loading. StartFight records the fight type,
 * parameters and talk ids, then either asks the server for a companion card list or calls
 * SendFightReq. SendFightReq records the current formation's warrior levels and experience and
 * sends the request that matches the fight type. InitWithFightData takes the matching reply and
 * turns it into the primary fight procedure and loot reward. It then works out whether the local
 * player won, keeps a protobuf copy in _procedure, releases old resources and starts loading,
 * either in steps or through the LoadAllResources coroutine.
 */
using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

public partial class FightController : MonoBehaviour
{
    public UISprite blackBG;

    private UILabel roundLabel;

    public Transform fightRoot;

    private const int STRATAGY_CARD_COUNT = 3;

    /// <summary>
    /// With three positions per line, the nine positions make three lines.
    /// </summary>
    private const int MAX_POS = 9;

    private const int MAX_NUM_PER_LINE = 3;

    /// <summary>
    /// The Instance getter sets this and OnDestroy clears it.
    /// </summary>
    private static FightController m_Instance;

    /// <summary>
    /// Defaults to Common. StartFight and InitWithFightData overwrite it. SendFightReq reads it
    /// when it is called with a null argument.
    /// </summary>
    private FightType _fightType = FightType.Common;

    private string FIGHT_TALK_MUSIC_PATH = "Audio/Scene/fight_talk";

    /// <summary>
    /// Starts with the same value as FIGHT_DEFAULT_MUSIC_PATH.
    /// </summary>
    private string FIGHT_MUSIC_PATH = "Audio/Scene/fight02";

    private string FIGHT_DEFAULT_MUSIC_PATH = "Audio/Scene/fight02";

    private Transform fightUI;

    private Transform leftCSParent;

    private Transform rightCSParent;

    private Transform sceneBG;

    private GameObject oneCampHeroPrefab;

    private GameObject fightCharactorPrefab;

    private SpriteLink spriteLink;

    private OneCampContent leftCampContent;

    private OneCampContent rightCampContent;

    private OneFighter leftNowFighter;

    private OneFighter rightNowFighter;

    private FightController.FightEndDelegate fightEndDel;

    private FightController.LoadAllResourceEndDelegate loadEndDel;

    /// <summary>
    /// When this is greater than zero, InitWithFightData loads resources in steps through
    /// ConstructLoadRange and KeepOnStepLoadResources. At zero it runs the LoadAllResources
    /// coroutine instead.
    /// </summary>
    private int totalSteps = 0;

    private FightController.StepLoadEndDelegate stepLoadDel = null;

    /// <summary>
    /// Holds the payload passed to StartFight before it is wrapped with the type. CallRefightDel
    /// and the null-argument path of SendFightReq reuse it. For Common fights, InitWithFightData
    /// reads element 0 of it as the dungeon ID.
    /// </summary>
    private object startFightData;

    /// <summary>
    /// Holds the raw acknowledgement object last passed to InitWithFightData.
    /// </summary>
    private object primiFightData;

    /// <summary>
    /// Holds the copy made by Utility.ProtoBufBak from primiProcedure, kept separate from the
    /// procedure as received.
    /// </summary>
    private PBFightProcedure _procedure;

    /// <summary>
    /// Holds the procedure as received or loaded from a prefab. NowProcedure exposes this one, not
    /// the copy.
    /// </summary>
    private PBFightProcedure primiProcedure;

    /// <summary>
    /// InitWithFightData resets this to null on every call. Only fight types whose reply carries a
    /// reward fill it, so Revenge, BloodFight, Test and FirstFight leave it null.
    /// </summary>
    PBLootReward m_lootReward;

    private const uint LEFT = 1;

    private const uint RIGHT = 2;

    private int nowSequenceIndex;

    /// <summary>
    /// These are public fields of a MonoBehaviour, so Unity serializes them. Values set on a scene
    /// or prefab instance replace these initializers.
    /// </summary>
    public float PHYSIC_ATTACK_DIS = 100;

    public float SKILL_ATTACK_DIS = 100;

    public float JUMP_CHAR_DIS = 80;

    public float CHAR_VERTICAL_DIS = 100;

    public float CHAR_HORIZONTAL_DIS = 60;

    public float CHAR_HORIZONTAL_DIS_DIFF = 15;

    public float CHAR_Z_DIS = 15;

    public float CAMP_HERO_DIS = 70;
           
    public float COMPOSE_SKILL_VERTICAL_DIS = 40;

    public float CHAR_MOVE_SPEED = 2000;

    /// <summary>
    /// StartFight sets these three on every call and defaults each to 0 when no id is given.
    /// </summary>
    private uint _beginTalkId = 0;
    private uint _endWinTalkId = 0;
    private uint _endLoseTalkId = 0;

    private GameObject nowFightSenceGO;

    /// <summary>
    /// SendFightReq sets this true, and ResetFightController sets it false. The IsFighting getter
    /// also forces it false whenever the socket is not connected.
    /// </summary>
    private bool isFighting = false;

    Dictionary<uint, List<string>> warriorType2AudioPath = new Dictionary<uint, List<string>>();

    /// <summary>
    /// Both snapshots are cleared and refilled in SendFightReq, keyed by warrior id, so they hold
    /// values from before the current fight.
    /// </summary>
    Dictionary<uint, uint> m_WarriorLevelInfo = new Dictionary<uint, uint>();

    Dictionary<uint, uint> m_warriorExpInfo = new Dictionary<uint, uint>();

    /// <summary>
    /// Start loads these. The "as AudioClip" cast leaves a field null when the loaded resource is
    /// missing or is not an AudioClip.
    /// </summary>
    AudioClip maleAttacked = null;
    AudioClip femaleAttacked = null;

    public bool ShowSetStateLog = false;

    /// <summary>
    /// Creates the controller lazily on a new GameObject. Creation happens only while
    /// Application.isPlaying, so outside play mode the getter can return null.
    /// </summary>
    public static FightController Instance
    {
        get
        {
            if (m_Instance == null && Application.isPlaying)
            {
                GameObject go = new GameObject("FightController");
                go.name = "FightController";
                m_Instance = go.AddComponent<FightController>();
            }
            return m_Instance;
        }
    }

    public void SetLoadEndDelegate(FightController.LoadAllResourceEndDelegate del)
    {
        loadEndDel = del;
    }

    /// <summary>
    /// A steps value above zero makes the next InitWithFightData load in steps and report through
    /// del.
    /// </summary>
    public void SetLoadResourceStepsAndDelegate(int steps, FightController.StepLoadEndDelegate del)
    {
        totalSteps = steps;
        stepLoadDel = del;
    }

    /// <summary>
    /// Returns primiProcedure rather than the _procedure copy.
    /// </summary>
    public PBFightProcedure NowProcedure
    {
        get
        {
            return primiProcedure;
        }
    }

    /// <summary>
    /// Reading this has a side effect. A disconnected socket clears isFighting for good, so it
    /// stays false after a reconnect until SendFightReq sets it again.
    /// </summary>
    public bool IsFighting
    {
        get
        {
            if (!CSocket.Instance.IsConnect())
            {
                isFighting = false;
            }
            return isFighting;
        }
    }

    public FightType fightType
    {
        get
        {
            return _fightType;
        }
    }

    void Awake()
    {
        // Awake runs before Start, so this end-button delay comes from config constant 100 before
        // any fight begins.
        ShowEndFightBtnTime = ConfigInstance.Instance().GetConstantFloatValue(100);
    }


	void Start() 
	{
        maleAttacked = ResourceLoader.LoadResourceByName(Consts.AudioPath + Consts.Audio_Ani + "Male") as AudioClip;
        femaleAttacked = ResourceLoader.LoadResourceByName(Consts.AudioPath + Consts.Audio_Ani + "Female") as AudioClip;
	}

    void OnDestroy()
    {
        // Clearing the reference lets the Instance getter build a fresh controller the next time
        // it is asked.
        m_Instance = null;
    }

    bool isPlaying = false;
    /// <summary>
    /// CallRefightDel sets this, and InitWithFightData clears it once the reply arrives.
    /// </summary>
    bool refightWaiting = false;
    public bool ReFightWaiting
    {
        get { return refightWaiting; }
    }
    /// <summary>
    /// Refight方法，会使用上次的战斗参数再打一场
    /// </summary>
    public void CallRefightDel()
    {
        // The current scene object is destroyed before the new request is sent. The argument has
        // the same {type, payload} shape that StartFight builds. SendFightReq returns early while
        // sending is still true, so no request goes out until the previous reply or
        // ResetFightController has cleared it. hasCompanion is not reset here.
        Destroy(nowFightSenceGO);
        object[] paraList = new object[] { _fightType, startFightData};
        SendFightReq(paraList,false);
        refightWaiting = true;
    }

    /// <summary>
    /// Talk ids default to 0. The begin, win and lose ids are stored for the fight that this call
    /// starts.
    /// </summary>
    public void StartFight(FightType type, object param = null, uint beginTalkId = 0, uint endWinTalkId = 0, uint endLoseTalkId = 0)
    {
        _fightType = type;
        startFightData = param;

        _beginTalkId = beginTalkId;
        _endWinTalkId = endWinTalkId;
        _endLoseTalkId = endLoseTalkId;

        // These are cleared on every start so that a companion from an earlier fight is not picked
        // up by the Common branch of InitWithFightData.
        hasCompanion = false;
        mRoc = null;

        // From here on, param has the {type, original payload} shape that SendFightReq expects,
        // while startFightData keeps the unwrapped payload.
        param = new object[] { type, param };

        // For Common fights the payload must be an object[] whose element 0 is a boxed uint
        // monster ID; otherwise the cast throws. IDs at or above config constant 714 are looked up
        // as dungeons. A dungeon with monsterType 2 or higher sends CGRelyOnCardListReq instead,
        // sets hasCompanion and sends no fight request here. Every other path sends the fight
        // request at once.
        if (fightType == FightType.Common)
        {
            object[] list = param as object[];
            list = list[1] as object[];
            uint monsterID = (uint)list[0];
            uint normalMonsterLimit = ConfigInstance.Instance().SCGetConstantValueById(714);
            if (monsterID >= normalMonsterLimit)
            {
                DungeonBase db = ConfigInstance.Instance().GetDungeon(monsterID);
                if (null != db)
                {
                    if (db.monsterType >= 2)
                    {
                        CGRelyOnCardListReq req = new CGRelyOnCardListReq();
                        hasCompanion = true;
                        GSNetManager.Instance.SendData(typeof(CGRelyOnCardListReq).ToString(), req, false);
                    }
                    else
                    {
                        SendFightReq(param, false);
                    }
                }
                else
                {
                    SendFightReq(param, false);
                }

            }
            else
            {
                SendFightReq(param, false);
            }
        }
        else
        {
            SendFightReq(param, false);
        }
        
    }

    /// <summary>
    /// Clears the request guard and fight flags so that a new SendFightReq can go out. It leaves
    /// refightWaiting, _fightType and startFightData unchanged.
    /// </summary>
    public void ResetFightController()
    {
        sending = false;
        allOutInJoust = false;
        isFighting = false;
        hasCompanion = false;
    }

    /// <summary>
    /// Acts as a one-request-at-a-time guard. It is set at the start of SendFightReq and cleared by
    /// InitWithFightData or ResetFightController.
    /// </summary>
    bool sending = false;

    bool allOutInJoust = false;

    /// <summary>
    /// Holds the level of the formation's hero warrior, recorded in SendFightReq. If the formation
    /// has no hero, it keeps its earlier value.
    /// </summary>
    uint primiLevel = 0;

    bool hasCompanion = false;

    /// <summary>
    /// Recorded in the Common branch of InitWithFightData for the dungeon ID in startFightData.
    /// </summary>
    uint monsterStarBeforeThisFight;

    bool reviewNow;

    /// <summary>
    /// Expects obj to be an object[] of {FightType, payload}; a null obj is rebuilt from _fightType
    /// and startFightData. If the payload has the wrong type for the chosen case, the cast throws.
    /// </summary>
    public void SendFightReq(object obj = null, bool useBorrowWarrior = false)
    {
        if (sending)
        {
            return;
        }
        // The guard is set before any work. For the default case the guard stays set after the
        // error is logged, so later requests are blocked until ResetFightController or
        // InitWithFightData clears it.
        sending = true;
        isFighting = true;

        allOutInJoust = false;
        m_WarriorLevelInfo.Clear();
        m_warriorExpInfo.Clear();

        Formation formation = HeroData.Instance.GetFormation();
        // Ids with no matching warrior in HeroData are skipped, so the snapshots cover only
        // warriors that exist.
        foreach (uint wId in formation.fightWarriors.Values)
        {
            if (HeroData.Instance.GetWarriorById(wId) != null)
            {
                Warrior warrior = HeroData.Instance.GetWarriorById(wId).warrior;
                m_WarriorLevelInfo.Add(wId, warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level));
                m_warriorExpInfo.Add(wId, warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Exp));

                if (warrior.isHero)
                {
                    primiLevel = warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level);
                }
            }
        }

        if (obj == null)
        {
            obj = new object[] { _fightType, startFightData };
        }

        object[] paraList = obj as object[];
        FightType fightType = (FightType)paraList[0];

        switch (fightType)
        {
            // fightInfo[0] is the id and fightInfo[1] the type. Both the borrow and normal
            // requests take them in that order.
            case FightType.Common:
                object[] fightInfo = paraList[1] as object[];
                if (useBorrowWarrior)
                {
                    //使用租借系统
                    CGEnterInstanceReq req = new CGEnterInstanceReq();
                    req.type = (uint)fightInfo[1];
                    req.id = (uint)fightInfo[0];
                    GSNetManager.Instance.SendData(typeof(CGEnterInstanceReq).ToString(), req, false);
                }
                else
                {
                    GSNetManager.Instance.SendCGInstanceMonsterReq((uint)fightInfo[1], (uint)fightInfo[0]);
                }
                break;
            case FightType.JoustFight:
                // The Joust payload is a bool that is also kept in allOutInJoust.
                allOutInJoust = (bool)paraList[1];
                GSNetManager.Instance.SendCGRoleJoustReq(allOutInJoust);
                break;
            case FightType.Revenge:
                uint role_id = (uint)paraList[1];
                CGRevengeReq req2 = new CGRevengeReq();
                req2.role_id = role_id;
                GSNetManager.Instance.SendData(typeof(CGRevengeReq).ToString(), req2, false);
                break;
            case FightType.Rob:
                // The Rob payload is an object[] of {uint, PBHero}.
                object[] robInfo = paraList[1] as object[];
                GSNetManager.Instance.SendCGRobReq((uint)robInfo[0], (PBHero)robInfo[1]);
                break;
            case FightType.SwordArena:
                PBHero hero = (PBHero)paraList[1];
                GSNetManager.Instance.SendCGSwordArenaChallengeReq(hero);
                break;
            case FightType.WrestSlot:
                // The payload is parsed from its text, so either a boxed uint 12 or the string
                // "12" gives slot 12.
                uint slotId = uint.Parse(paraList[1].ToString());
                GSNetManager.Instance.SendCGGotoWrestSlotReq(slotId);
                break;
            case FightType.WorldBoss:
                GSNetManager.Instance.SendCGWorldBossAttackReq();
                break;
            case FightType.BloodFight:
                uint monster_id = (uint)paraList[1];
                GSNetManager.Instance.SendCGBloodFightChooseMonsterReq(monster_id);
                break;
            case FightType.FirstFight:
                // FirstFight needs no server. The procedure comes from the FightProcedureContainer
                // on the prefab at this path and goes straight to InitWithFightData, which clears
                // the sending guard.
                string path = (string)paraList[1];
                GameObject ptcGO = ResourceLoader.GetPrefab(path);
                if (null != ptcGO)
                {
                    FightProcedureContainer container = ptcGO.GetComponent<FightProcedureContainer>();
                    if (null != container)
                    {
                        InitWithFightData( FightType.FirstFight, container.GetFightProcedure(true));
                    }
                    else
                    {
                        Debug.LogError("FightProcedureContainer not found!");
                        OnClose();
                    }
                }
                else
                {
                    Debug.LogError("FightProcedure prefab not found: " + path );
                    OnClose();
                }
                break;
            case FightType.CounterAttack:
                PBHero enemyHero = (PBHero)paraList[1];
                GSNetManager.Instance.SendCGRoleCounterAttackReq(enemyHero);
                break;
            default:
                Debug.LogError("Wrong Fight type:" + fightType);
                break;
        }
    }

    /// <summary>
    /// Set only in the Common branch of InitWithFightData, when a first-clear procedure is loaded
    /// from a prefab.
    /// </summary>
    bool perfectlyFightAsLocalProcedure = false;    // Only used in First Dungeon

    public bool PerfectlyFightAsLocalProcedure
    {
        get { return perfectlyFightAsLocalProcedure; }
    }

    /// <summary>
    /// obj must be the reply type that matches type, or a PBFightProcedure for Test and FirstFight.
    /// Each error branch shows the error code, calls OnClose and returns before any win check or
    /// loading.
    /// </summary>
    public void InitWithFightData(FightType type, object obj)
    {
        // Clearing these first reopens SendFightReq and ends a pending refight, whatever the reply
        // contains.
        sending = false;
        refightWaiting = false;

        primiFightData = obj;
        _fightType = type;

        m_lootReward = null;

        reviewNow = false;
        perfectlyFightAsLocalProcedure = false;
        switch (type)
        {
            case FightType.Common:

                // Companion setup runs only when StartFight marked a companion and both companion
                // controllers exist. addPoint comes from constant 715 when the player HasRespect
                // for the card's master, otherwise from constant 716. The master's base info is
                // then fetched into SaveRelyRoleBaseInfo after the old value is cleared.
                if (hasCompanion)
                {
                    if (null != CompanionFormationController.Instance && null != CompanionController.Instance)
                    {
                        mRoc = CompanionController.Instance.lastSelectedRoc;
                        mRelyRoleBseInfo = null;
                        if (HeroData.Instance.HasRespect(mRoc.master_id))
                        {
                            addPoint = ConfigInstance.Instance().SCGetConstantValueById(715);
                        }
                        else
                        {
                            addPoint = ConfigInstance.Instance().SCGetConstantValueById(716);
                        }
                        CompanionFormationController.Instance.CloseSelf();
                        LocalCacheInfoController.Instance.GetPlayerBaseInfo(mRoc.master_id, SaveRelyRoleBaseInfo, null);
                    }
                }
                GCInstanceMonsterAck ack1 = (GCInstanceMonsterAck)obj;
                if (ack1.error_code == 0)
                {
                    // On a first clear, the procedure comes from the dungeon's
                    // firstFightProcedureResourceName prefab. If the dungeon, the prefab or its
                    // container is missing, the flag stays false and the server procedure is used.
                    if (ack1.is_first)
                    {
                        DungeonBase db = ConfigInstance.Instance().GetDungeon(ack1.monster_id);
                        if (null != db)
                        {
                            GameObject prefab = ResourceLoader.GetPrefab(db.firstFightProcedureResourceName);
                            if (null != prefab)
                            {
                                FightProcedureContainer container = prefab.GetComponent<FightProcedureContainer>();
                                if (null != container)
                                {
                                    primiProcedure = container.GetFightProcedure(true);
                                    perfectlyFightAsLocalProcedure = true;
                                }
                            }
                        }
                        if (!perfectlyFightAsLocalProcedure)
                        {
                            primiProcedure = ack1.fight_procedure;
                        }
                    }
                    else
                    {
                        primiProcedure = ack1.fight_procedure;
                    }

                    m_lootReward = ack1.rewards;

                    // Element 0 of the stored payload is the same ID that StartFight compared with
                    // constant 714.
                    object[] list = startFightData as object[];
                    uint dungeonID = (uint)list[0];
                    monsterStarBeforeThisFight = HeroData.Instance.GetMonsterStar(dungeonID);

                    // Sends an analytics event with the dungeon ID, a "1" or "0" result for
                    // camp1_win and the player's level.
                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    dictionary.Add("副本ID", "" + dungeonID);
                    dictionary.Add("胜负", primiProcedure.camp1_win ? "1" : "0");
                    dictionary.Add("自己等级", "" + HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.WarriorIntProps_Level));
                    TalkingDataGA.OnEvent("战斗_副本", dictionary);
                    Debug.Log("TalkingData Event FB Fight");
                }
                else
                {
                    ErrorCodeController.Instance.ShowError(ack1.error_code);
                    OnClose();
                    return;
                }
                break;
            case FightType.JoustFight:
                GCRoleJoustAck ack2 = (GCRoleJoustAck)obj;
                if (ack2.err_code == 0)
                {
                    primiProcedure = ack2.procedure;
                    m_lootReward = ack2.loot_reward;

                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    dictionary.Add("对方ID", "" + ack2.procedure.camp2[0].master.id);
                    dictionary.Add("胜负", ack2.procedure.camp1_win ? "1" : "0");
                    dictionary.Add("自己等级", "" + HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.WarriorIntProps_Level));
                    TalkingDataGA.OnEvent("战斗_比武", dictionary);
                }
                else
                {
                    ErrorCodeController.Instance.ShowError(ack2.err_code);
                    OnClose();
                    return;
                }
                break;
            case FightType.Revenge:
                GCRevengeAck ack3 = (GCRevengeAck)obj;
                if (ack3.err_code == 0)
                {
                    primiProcedure = ack3.fight_procedure;
                    m_lootReward = null;

                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    dictionary.Add("对方ID", "" + ack3.fight_procedure.camp2[0].master.id);
			        dictionary.Add("胜负", ack3.fight_procedure.camp1_win ? "1" : "0");
                    dictionary.Add("自己等级", "" + HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.WarriorIntProps_Level));
                    TalkingDataGA.OnEvent("战斗_复仇", dictionary);
                }
                else
                {
                    ErrorCodeController.Instance.ShowError(ack3.err_code);
                    OnClose();
                    return;
                }
                break;
            case FightType.Rob:
                GCRobAck ack4 = (GCRobAck)obj;
                if (ack4.err_code == 0)
                {
                    primiProcedure = ack4.fight_procedure;
                    m_lootReward = ack4.reward;
                }
                else
                {
                    ErrorCodeController.Instance.ShowError(ack4.err_code);
                    OnClose();
                    return;
                }
                // For Rob, the analytics event is sent only when the item template is found in
                // config.
                ItemBase item = ConfigInstance.Instance().GetItem(ack4.template_id);
                if (item != null)
                {
                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    dictionary.Add("残本名字", item.m_ItemName);
                    dictionary.Add("对方ID", "" + ack4.fight_procedure.camp2[0].master.id);
                    dictionary.Add("胜负", ack4.fight_procedure.camp1_win ? "1" : "0");
                    dictionary.Add("自己等级", "" + HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.WarriorIntProps_Level));
                    TalkingDataGA.OnEvent("战斗_残本抢夺", dictionary);
                }
                break;
            case FightType.SwordArena:
                GCSwordArenaChallengeAck ack5 = (GCSwordArenaChallengeAck)obj;
                if (ack5.err_code == 0)
                {
                    primiProcedure = ack5.fight_procedure;
                    m_lootReward = ack5.loot_reward;
                }
                else
                {
                    ErrorCodeController.Instance.ShowError(ack5.err_code);
                    OnClose();
                    return;
                }

                Dictionary<string, object> dictionary5 = new Dictionary<string, object>();
                dictionary5.Add("对方ID", "" + ack5.fight_procedure.camp2[0].master.id);
                dictionary5.Add("胜负", ack5.fight_procedure.camp1_win ? "1" : "0");
                dictionary5.Add("自己等级", "" + HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.WarriorIntProps_Level));
                TalkingDataGA.OnEvent("战斗_英雄岛", dictionary5);
                break;
            case FightType.WrestSlot:
                GCGotoWrestSlotAck ack6 = (GCGotoWrestSlotAck)obj;
                if (ack6.err_code == 0)
                {
                    primiProcedure = ack6.fight_procedure;
                    m_lootReward = ack6.loot_reward;
                    // A successful reply with no procedure closes the fight without showing an
                    // error.
                    if (null == primiProcedure)
                    {
                        OnClose();
                        return;
                    }
                }
                else
                {
                    ErrorCodeController.Instance.ShowError(ack6.err_code);
                    OnClose();
                    return;
                }
                if (primiProcedure != null)
                {
                    Dictionary<string, object> dictionary6 = new Dictionary<string, object>();
                    dictionary6.Add("对方ID", "" + ack6.fight_procedure.camp2[0].master.id);
                    dictionary6.Add("胜负", ack6.fight_procedure.camp1_win ? "1" : "0");
                    dictionary6.Add("自己等级", "" + HeroData.Instance.HeroLevel);
                    TalkingDataGA.OnEvent("战斗_抢坑", dictionary6);
                }
                else
                {
                    return;
                }
                
                break;
            case FightType.Test:
                // For Test and FirstFight, obj is already the procedure, so there is no loot and
                // no error check.
                primiProcedure = (PBFightProcedure)obj;
                break;
            case FightType.FirstFight:
                primiProcedure = (PBFightProcedure)obj;
                break;
            case FightType.WorldBoss:
                GCWorldBossAttackAck ack7 = (GCWorldBossAttackAck)obj;
                if (ack7.err_code == 0)
                {
                    primiProcedure = ack7.fight_procedure;
                    m_lootReward = ack7.loot_reward;
                }
                else
                {
                    ErrorCodeController.Instance.ShowError(ack7.err_code);
                    OnClose();
                    return;
                }
                Dictionary<string, object> dictionary7 = new Dictionary<string, object>();
                dictionary7.Add("胜负", ack7.fight_procedure.camp1_win ? "1" : "0");
                dictionary7.Add("自己等级", "" + HeroData.Instance.HeroLevel);
                TalkingDataGA.OnEvent("战斗_世界Boss", dictionary7);
                break;
            case FightType.BloodFight:
                GCBloodFightChooseMonsterAck ack8 = (GCBloodFightChooseMonsterAck)obj;
                if (ack8.err_code == 0)
                {
                    primiProcedure = ack8.fight_procedure;
                }
                else
                {
                    ErrorCodeController.Instance.ShowError(ack8.err_code);
                    OnClose();
                    return;
                }
                Dictionary<string, object> dictionary8 = new Dictionary<string, object>();
                dictionary8.Add("胜负", ack8.fight_procedure.camp1_win ? "1" : "0");
                dictionary8.Add("自己等级", "" + HeroData.Instance.HeroLevel);
                TalkingDataGA.OnEvent("战斗_血战", dictionary8);
                break;
            case FightType.CounterAttack:
                GCRoleCounterAttackAck nack = (GCRoleCounterAttackAck)obj;
                if (nack.err_code == 0)
                {
                    primiProcedure = nack.procedure;
                    m_lootReward = nack.loot_reward;
                }
                else
                {
                    ErrorCodeController.Instance.ShowError(nack.err_code);
                    OnClose();
                    return;
                }
                Dictionary<string, object> dictionary9 = new Dictionary<string, object>();
                dictionary9.Add("胜负", nack.procedure.camp1_win ? "1" : "0");
                dictionary9.Add("自己等级", "" + HeroData.Instance.HeroLevel);
                TalkingDataGA.OnEvent("比武-回击", dictionary9);
                break;
            // Other types leave primiProcedure holding whatever value it had before.
            default:
                break;
        }

        // world1Win is true when the local role id is the master of any camp1 team, meaning the
        // player is on camp1. isWin is true when the player's side matches the winning side. For
        // example, a player on camp2 (world1Win false) wins when camp1_win is false.
        bool world1Win = false;
        uint roleID = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);


        if ( null != primiProcedure)
        {
            for (int i = 0; i < primiProcedure.camp1.Count; i++)
            {
                PBFightFormation team = primiProcedure.camp1[i];
                if (team.master.id == roleID)
                {
                    world1Win = true;
                    break;
                }
            }
        }
            
        isWin = world1Win == primiProcedure.camp1_win;

        // Only a win fires the Cond_FirstFightWin help trigger.
        if (isWin)
        {
            if (HelpManager.Instance() != null)
            {
                HelpModuleTriggerCondition cond = new HelpModuleTriggerCondition();
                cond.condType = HelpModuleTriggerConditionType.Cond_FirstFightWin;
                HelpManager.Instance().OnModuleTrigger(cond);
            }
        }

        isInited = false;

        // FirstFight skips the loading overlay.
        if (fightType != FightType.FirstFight) BlockManager.Instance().ShowLoading();

        // Loading and playback work from this protobuf copy, while primiProcedure keeps the
        // original.
        _procedure = Utility.ProtoBufBak(primiProcedure) as PBFightProcedure;

        if (null != MapController.Instance)
        {
            MapController.Instance.ReleaseMapModel();
        }

        // Destroy unused
        PoolManager.Instance().ReleaseAllUnused();
        // Old map models, unused pool objects and earlier resources are released before the new
        // paths are collected, so the load that follows starts from an emptied set.
        ReleaseResource(true);

        GetAllResourcesPath();
        if (totalSteps > 0)
        {
            ConstructLoadRange();
            KeepOnStepLoadResources();
        }
        else
        {
            StartCoroutine(LoadAllResources());
        }
    }

    bool isWin = false;

	bool isInited = false;

	bool isExist = false;

    int nowStep;

    GameObject nowCompanionGO;

    /// <summary>
    /// Read in Awake from config constant 100.
    /// </summary>
    float ShowEndFightBtnTime;

    bool showEndButtonAfterFirstRound;

    int attackIdx;

    int attackedEffectIdx;

    int attackerToPrimiPosCount;

    int attackedIdx;

    PBAttackPrimitive nowAttackPrimitive;
    PBRound nowRound;
    PBFightSequence nowSequence;

    GameObject nowAddSpeedWarnGO;

    EFightState nowFightState;
    int nowRoundIdx;
    int nowAttackPrimitiveIdx;

    GameObject nowCompareInnerPowerGO;

    GameObject csSNGO;
    GameObject csSceneGO;

    /// <summary>
    /// 抖动动画。
    /// </summary>
    Animation jitterAnim;

    GameObject nowSkillScreenGO;

    bool nowEffectPlayOver;

    bool BulanceOver = false;

    PBRelyOnCard mRoc;

    PlayerBaseInfo mRelyRoleBseInfo;

    /// <summary>
    /// Holds the config constant 715 or 716, chosen in InitWithFightData by whether the player
    /// HasRespect for the companion card's master.
    /// </summary>
    uint addPoint;

    public bool hasModal = false; 

    public bool bWestFightProcedure = true;

    List<object> allResourceObj = new List<object>();

    List<string> resPaths = new List<string>();

    /// <summary>
    /// Used only by the step-loading route, which runs when totalSteps is greater than zero.
    /// </summary>
    List<FightController.StepLoadRange> loadRanges = new List<FightController.StepLoadRange>();

    Dictionary<uint, FightController.ComposeSkillInfo> leftComposeSkills = new Dictionary<uint, FightController.ComposeSkillInfo>();

    Dictionary<uint, FightController.ComposeSkillInfo> rightComposeSkills = new Dictionary<uint, FightController.ComposeSkillInfo>();

    /// <summary>
    /// Starts at 1.
    /// </summary>
    uint speedSet = 1;

    Dictionary<int, Dictionary<int, bool>> randomResult1s = new Dictionary<int, Dictionary<int, bool>>();
    Dictionary<int, Dictionary<int, bool>> randomResult2s = new Dictionary<int, Dictionary<int, bool>>();
    Dictionary<int, Dictionary<int, bool>> randomResult3s = new Dictionary<int, Dictionary<int, bool>>();

    GameObject valuateWinGO;

    int starIdx;

    GameObject handGO;

    bool hasShowAfterFlyAnim;

    int destroyAnimGOIdx;

    GameObject nowMapComplatedGO;

    GameObject nowEndEvaluateGO;

    SpriteLink fightLink;

    bool isRecording;

    List<PBLootReward> robRaffleRewards = new List<PBLootReward>();

    List<PBLootReward> swordRaffleRewards = new List<PBLootReward>();

    /// <summary>
    /// Holds four box positions in two columns (x 150 and 300) and two rows (y -30 and -150). The z
    /// value falls from 4 to 1 in list order.
    /// </summary>
    Vector3[] boxPos = new Vector3[]
    {
        new Vector3(150f, -30f, 4f),
        new Vector3(300f, -30f, 3f),
        new Vector3(150f, -150f, 2f),
        new Vector3(300f, -150f, 1f)
    };

    /// <summary>
    /// Scales each box to 0.6 of its size on x and y and leaves z unchanged.
    /// </summary>
    Vector3 boxSize = new Vector3(0.6f, 0.6f, 1f);

    List<GameObject> rewardAnimGO = new List<GameObject>();

    /// <summary>
    /// Each meet flag below is paired with the data it needs: a type and last time for the expert,
    /// a notification for the joust role and one for the shop.
    /// </summary>
    bool meetExpert;
    uint meetExpertType;
    uint meetExpertLastTime;

    bool meetJoust;
    GCAddJoustRoleNtf joustRole;

    bool meetMysteriousStore;
    GCAppearNpcShopNtf meetMysteriousData;

    List<GameObject> templateGOs = new List<GameObject>();

    uint m_talkId;

    /// <summary>
    /// Stores the talk-end callback together with the data that goes with it in endTalkDelData.
    /// </summary>
    OnTalkEndDel onTalkEndDel;

    object endTalkDelData;

    List<FightTalkBase> details = new List<FightTalkBase>();

    /// <summary>
    /// Indexes into details, the talk entries being shown.
    /// </summary>
    int fightTalkDetailIndex;

    List<string> allStrings;

    List<string> availableStrings = new List<string>();

    /// <summary>
    /// Moving text speeds range from 50 to 500, sizes from 18 to 50, and the longest wait is 2.5.
    /// </summary>
    float textMaxMoveSpeed = 500f;
    float textMinMoveSpeed = 50f;
    int textMinSize = 18;
    int textMaxSize = 50;
    float maxWaitTime = 2.5f;

    /// <summary>
    /// Holds five colour prefixes written as bracketed hex codes, the tag form used by NGUI labels.
    /// </summary>
    string[] colorTC = new string[] { "[f9f605]", "[fdfdfd]", "[0848fe]", "[fd3203]", "[efa519]" };

    List<GameObject> allTextGos = new List<GameObject>();

    GameObject bubbleLeft;
    GameObject bubbleRight;

    bool tweening;
}
