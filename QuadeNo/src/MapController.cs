/*
 * Runs the field map scene: it shows or hides the map model, spawns NPCs, buildings, the local
 * hero and other players as children of its own transform, turns touches into hero moves or NPC
 * interactions, and keeps other players' positions in step with the server. Awake publishes the
 * single instance, and StartInitMap must follow Start: it loads NPCs, then the hero, then asks the
 * server for every role's coordinates. Update runs a state machine that hides all non-hero
 * characters while the main UI or a fight is open. While in town, Update also throttles proximity
 * checks, ticks active characters and destroys queued ones. Server updates fill otherRolesPos and
 * otherGMType, and UpdataSinglePlayer turns them into MapPlayer objects, capped by the configured
 * player count and reused through hidePlayersCache.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using protocol;
using data;

/// <summary>
/// 野外页地图控制器，控制镜头及点击响应
/// </summary>
public class MapController : MonoBehaviour,IMessageHander
{
    /// <summary>
    /// Held in loadEndDel and invoked at most once per load, after LoadMapModelAsync has
    /// reactivated the model.
    /// </summary>
    public delegate void LoadMapModelEndDelegate();

    //角色移动速度
    public const float MOVE_SPEED = 8f;
    //角色动画移动速度倍率
    public const float DEFAULT_SPEED_RATIO = 1f;
    //角色到达NPC距离
    public const float NPC_REACH_DISTANCE = 3f;

    //射线检测距离
    private const float DISTANCE = 100f;
    //和服务器进行数据交互时，坐标比例
    private const float POS_RATIO = 10000f;
    //场景中人物的最高Y坐标
    private const float HIGHEST_Y = 0f;

    /// <summary>
    /// The Y used for every NPC and building, both when spawned in Step1_LoadNPC and as the walk
    /// target in MoveToNPC, so the hero heads for the same point the NPC stands on.
    /// </summary>
    private const float NPC_HEIGHT = -5.7f;

    public const string TAG_NPC = "NPC";
    public const string TAG_PLAYER = "Player";
    public const string TAG_PLANE = "Plane";
    /// <summary>
    /// 1024 has only bit 10 set, so the hero-camera raycasts in HandleClick and
    /// HandClickWhenRelease only hit colliders on layer 10. The UI raycasts pass no mask.
    /// </summary>
    public const int LAYER_MASK = 1024;

    /// <summary>
    /// Used for map raycasts and for SmoothFollow on the hero. Input is ignored whenever its
    /// GameObject is inactive.
    /// </summary>
    public Camera heroCamera;
    /// <summary>
    /// Raycast before the map on every touch, so a touch that lands on any collider in front of
    /// this camera never reaches the map.
    /// </summary>
    public Camera uiCamera;
    //地图模型的挂载目标
    public GameObject mapModelAnchor;

    //地图模型
    private GameObject mapModel;

    /// <summary>
    /// Shared by every raycast in this class and overwritten by each one, so it is only meaningful
    /// right after the call that filled it.
    /// </summary>
    private RaycastHit hitInfo;

    private uint nowMapID = 1;
    private int layerMask = -1;
    private Ray ray;
    private Ray uiRay;
    private string MapModelPrefabPath = "Prefab/MapModel";
    private MapBase mapTemplate;

    //所有场景中镜头
    private List<MapCharactorBase> allMapChars = new List<MapCharactorBase>();
    //  所有要隐藏的角色（因测试新加入的）
    private float xHideDistance;

    //之前待删除的NPC
    private List<MapCharactorBase> tobeDeletedChars = new List<MapCharactorBase>();
    //镜头加载完成的委托
    private LoadMapModelEndDelegate loadEndDel;

    /// <summary>
    /// Width in local X units used both as the area size for coordinate refreshes and as the
    /// distance beyond which other players are dropped. It stays 0 until Step2_LoadHero reads it
    /// from the constant table.
    /// </summary>
    private uint maxMapPos;

    #region 单例方法
    /// <summary>
    /// Set in Awake and reset to null in OnDestroy, so callers reaching Instance outside that
    /// window get null.
    /// </summary>
    private static MapController instance;
    public static MapController Instance
    {
        get { return instance; }        
    }

    void Awake()
    {
        instance = this;
        // Read before any character is created, so OtherPlayer colliders spawned later by
        // CreateCharactor start in the saved state.
        switchCheckRoleInfo = SystemConfigSave.Instance().isJiaoHuOn;

        if (mapModelAnchor != null)
        {
            // The anchor must already hold a direct child named MapModel, because the found
            // transform is dereferenced at once; LoadMapModel only ever reactivates this object.
            mapModel = mapModelAnchor.transform.FindChild("MapModel").gameObject;
        }
        LoadMapModel();
    }

    void Start()
    {
        // The block stays up until StartInitMap calls Unblock, so StartInitMap has to run after
        // Start; run earlier, this Block would come last and the scene would stay blocked.
        BlockManager.Instance().Block(string.Empty, true);
        SoundManager.Instance().PlayGameSceneMusic();
    }

    void OnDestroy()
    {
        otherPlayers.Clear();
        otherRolesPos.Clear();
        allMapChars.Clear();
        tobeDeletedChars.Clear();

        // After this, Instance returns null, and static callers such as the dungeon or UI code
        // have to check for it.
        instance = null;
    }
    #endregion

    public void SetLoadEndDelegate(LoadMapModelEndDelegate del)
    {
        // Only one delegate is held, so a second call before LoadMapModelAsync finishes replaces
        // the first one, which is then never called.
        loadEndDel = del;
    }

    #region Map模型读取
    /// <summary>
    /// 载入镜头资源
    /// </summary>
    public void LoadMapModel()
    {
        if (mapModelAnchor == null)
        {
            Debug.LogError("Map model anchor incorrect!");
            return;
        }

        // Nothing is instantiated here: when the model found in Awake exists, it is just switched
        // back on, and when it is null the method does nothing.
        if (mapModel != null)
        {
            mapModel.gameObject.SetActive(true);
            return;
        }
    }
    
    public IEnumerator LoadMapModelAsync()
    {
        // WaitForSeconds uses scaled time, so the 0.5 s pause before the model reappears stretches
        // if the time scale is lowered.
        yield return new WaitForSeconds(0.5f);
        LoadMapModel();
        if (loadEndDel != null)
        {
            loadEndDel();
            // Cleared after the call so a later load, which may not set a new delegate, cannot
            // fire this one a second time.
            loadEndDel = null;
        }
        // Pairs with the ShowLoading in LoadMapIfNeeded.
        BlockManager.Instance().HideLoading();
    }

    public void ReleaseMapModel()
    {
        if (mapModel != null)
        {
            // Only deactivates the model, so LoadMapModel can bring it back without reloading
            // anything.
            mapModel.gameObject.SetActive(false);
        }
    }
    #endregion

    /// <summary>
    /// 加载镜头
    /// </summary>
    public void LoadMapIfNeeded(LoadMapModelEndDelegate del)
    {
        // The load runs only when the model is hidden and the main UI is closed; in every other
        // case the callback runs synchronously in this frame. mapModel must not be null here,
        // because it is dereferenced without a check.
        if (!mapModel.gameObject.activeSelf && !GameSceneController.Instance.CheckIfOpenMainUI())
        {
            BlockManager.Instance().ShowLoading();
            // Stored first so that LoadMapModelAsync finds and fires it after its delay.
            Instance.SetLoadEndDelegate(del);
            StartCoroutine(LoadMapModelAsync());
        }
        else if (del != null)
        {
            del();
        }
    }

    public void PlayMapMusic()
    {
        if (mapTemplate != null)
            SoundManager.Instance().PlayMusic(mapTemplate.m_Music);
    }

    #region 地图角色显示
    /// <summary>
    /// Order matters: Step2_LoadHero sets mapHero, heroCharactor and maxMapPos, which Update and
    /// SendCGChangeMapReq read, and the coordinate request is sent only after the hero exists.
    /// </summary>
    public void StartInitMap()
    {
        if (MainMenu.Instance != null)
        {
            MainMenu.Instance.OnMapSwitch();
        }

        Step1_LoadNPC();

        Step2_LoadHero();
        SendCGGetMapRolesCoordinateReq();

        // Ends the block that Start put up: the map is ready for input.
        BlockManager.Instance().Unblock();
        OnLoadMapCompleted();
    }

    // 读取NPC
    private void Step1_LoadNPC()
    {
        // A null NPC list aborts the whole load, but a missing template for a single id only skips
        // that id.
        NPCConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_NPC) as NPCConfig;
        List<uint> npcIds = config.GetNPCs();
        if (npcIds == null)
        {
            Debug.LogError("No npcIds");
            return;
        }

        for (int i = 0; i < npcIds.Count; i++)
        {
            NPCTemplate npcTemplate = config.GetNPCById(npcIds[i]);
            if (npcTemplate == null)
                continue;

            MapCharactorBase mapCharactor = null;
            // Only NPC and Building types get a map object; any other type reaches the error log
            // below and is not added.
            if (npcTemplate.npcType == (uint)ENPCType.NPCType_NPC)
            {
                mapCharactor = Instance.CreateCharactor(MapCharactorBase.EMapCharType.NPC, npcTemplate);
            }
            else if (npcTemplate.npcType == (uint)ENPCType.NPCType_Building)
            {
                mapCharactor = Instance.CreateCharactor(MapCharactorBase.EMapCharType.Building, npcTemplate);
            }

            if (mapCharactor != null)
            {
                Vector2 npcMapPos = npcTemplate.mapPos;
                // The template's 2D map position maps X to X and its second component to Z, with
                // the fixed NPC height as Y; for example (12, -4) becomes (12, -5.7, -4).
                Vector3 mapPos = new Vector3(npcMapPos.x, NPC_HEIGHT, npcMapPos.y);
                Instance.AddMapCharactor(mapCharactor, mapPos);

                // A duplicate id replaces the dictionary entry, but the earlier object is still in
                // allMapChars and keeps being shown and ticked.
                npcs[npcTemplate.id] = mapCharactor;
            }
            else
            {
                Debug.LogError(string.Format("Npc id : {0} type incorrect: {1}", npcTemplate.id, npcTemplate.npcType));
            }
        }
    }

    // 读取英雄
    private void Step2_LoadHero()
    {
        PlayerBaseInfo heroBaseInfo = LocalCacheInfoController.Instance.GetHeroBaseInfo();
        // Remembered so that UpdataSinglePlayer can let one GM player past the player cap while
        // the local hero is not a GM.
        hasGMCharactor = (heroBaseInfo.baseInfo.gm_type == (uint)ERoleGMType.ERoleGMType_GM);

        MapCharactorBase hero = Instance.CreateCharactor(MapCharactorBase.EMapCharType.Hero, heroBaseInfo);
        heroCharactor = hero;
        xHideDistance = 15f;
        // Unity's float Random.Range includes both ends, so the hero starts at X in [0, 20] and Z
        // in [-7.5, -4.5]; other players spawn in the same box in OnGetPlayerInfo.
        float hero_pos_Z = -6f + UnityEngine.Random.Range(-1.5f, 1.5f);
        float hero_pos_X = 10f + UnityEngine.Random.Range(-10f, 10f);
        Instance.AddMapCharactor(hero, new Vector3(hero_pos_X, 0, hero_pos_Z));
        // Origin for the area index computed in Update; only movement relative to this starting X
        // triggers coordinate refreshes.
        primiHeroPosX = hero.transform.localPosition.x;

        maxMapPos = ConfigInstance.Instance().SCGetConstantValueById((uint)(ConstantIDConst.ConstantIDConst_CAMERA_LEFT_RIGHT_RANGE));

        // Runs after AddMapCharactor has set mapHero, which SendCGChangeMapReq needs.
        SendCGChangeMapReq();
    }

    private MapCharactorBase heroCharactor;
    private float primiHeroPosX;
    /// <summary>
    /// Index of the maxMapPos-wide strip the hero was last in; a change of strip makes Update
    /// re-request all role coordinates.
    /// </summary>
    private int nowHeroAreaIdx = 0;

    private MapHero mapHero;
    public MapHero NowMapHero { get { return mapHero; } }

    /// <summary>
    /// Both timers run only while a touch is held. They are reset when the hold starts and when it
    /// ends, and Update subtracts the interval so the remainder carries over.
    /// </summary>
    private float pressSendPosElapse = 0f;
    private float PRESS_SEND_POS_INTERVAL = 3f;
    private float pressShowFloorFlowerElapse = 0f;
    private float PRESS_SHOW_FLOORFLOWER_INTERVAL = 0.5f;

    //场景中NPC
    Dictionary<uint, MapCharactorBase> npcs = new Dictionary<uint, MapCharactorBase>();
    /// <summary>
    /// Last server-reported position of each other role in map units. It drives the scans in
    /// Update, and a role missing here is treated as being at the origin.
    /// </summary>
    Dictionary<uint, Vector3> otherRolesPos = new Dictionary<uint, Vector3>();
    /// <summary>
    /// Role id to spawned player. A null value marks a role whose base info has been requested but
    /// has not arrived yet, which stops a second request.
    /// </summary>
    Dictionary<uint, MapPlayer> otherPlayers = new Dictionary<uint, MapPlayer>();
    Dictionary<uint, bool> otherGMType = new Dictionary<uint, bool>();
    /// <summary>
    /// Players removed from view but kept for reuse. DeleteSingleRoleInfo caps its size at twice
    /// OtherPlayersNum, and UpdataSinglePlayer takes entries back out.
    /// </summary>
    Dictionary<uint, MapPlayer> hidePlayersCache = new Dictionary<uint, MapPlayer>();

    /// <summary>
    /// 创建新的镜头
    /// </summary>
    public MapCharactorBase CreateCharactor(MapCharactorBase.EMapCharType type, object param)
    {
        GameObject objOfChar = null;
        MapCharactorBase mapChar = null;

        // Hero and OtherPlayer share one prefab, and NPC and Building share the NPC prefab. The
        // component added decides the behaviour, and Init receives a PlayerBaseInfo or NPCTemplate
        // to match; an unknown type returns null.
        switch (type)
        {
            case MapCharactorBase.EMapCharType.Hero:
                objOfChar = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_65MapCharactor)) as GameObject;
                mapChar = objOfChar.AddComponent<MapHero>();
                ((MapHero)mapChar).Init(param);
                break;
            case MapCharactorBase.EMapCharType.NPC:
                objOfChar = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_65MapCharactor_NPC)) as GameObject;
                mapChar = objOfChar.AddComponent<MapNPC>();
                ((MapNPC)mapChar).Init(param);
                break;
            case MapCharactorBase.EMapCharType.Building:
                objOfChar = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_65MapCharactor_NPC)) as GameObject;
                mapChar = objOfChar.AddComponent<MapBuilding>();
                ((MapBuilding)mapChar).Init(param);
                break;
            case MapCharactorBase.EMapCharType.OtherPlayer:
                objOfChar = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_65MapCharactor)) as GameObject;
                mapChar = objOfChar.AddComponent<MapPlayer>();
                ((MapPlayer)mapChar).Init(param);
                // 禁用NPC模型射线检测
                BoxCollider bc = objOfChar.GetComponent<BoxCollider>();
                // Keeps the collider in line with switchCheckRoleInfo, because a tap only opens
                // the player-info button when this collider is hit.
                if(bc != null && bc.enabled != switchCheckRoleInfo)
                {
                    bc.enabled = switchCheckRoleInfo;
                }
                break;
            default:
                break;
        }

        return mapChar;
    }

    /// <summary>
    /// 给场景加镜头
    /// </summary>
    public void AddMapCharactor(MapCharactorBase oneChar, Vector3 mapPos)
    {
        // Only the hero gets the arrival callback and becomes the camera target; SetToInitPos
        // moves the camera straight to its follow position instead of easing there.
        if (oneChar.CharType == MapCharactorBase.EMapCharType.Hero)
        {
            mapHero = (MapHero)oneChar;
            mapHero.SetMoveToTargetDelegate(OnCharactorMoveToTarget);

            SmoothFollow sf = heroCamera.GetComponent<SmoothFollow>();
            sf.target = mapHero.transform;
            sf.SetToInitPos();
        }

        allMapChars.Add(oneChar);
        // Parenting to this transform makes every localPosition in the class, including server
        // positions and primiHeroPosX, relative to the controller; the scale reset undoes any
        // scale change from reparenting.
        oneChar.transform.parent = this.transform;
        oneChar.transform.localScale = Vector3.one;
        oneChar.transform.localPosition = mapPos;
    }

    /// <summary>
    /// Adds the object to the tick and show/hide lists without reparenting or placing it; the
    /// caller owns its transform.
    /// </summary>
    public void AddExistMapCharatorToList(MapCharactorBase oneChar)
    {
        allMapChars.Add(oneChar);
    }

    /// <summary>
    /// 控制角色移动
    /// </summary>
    public void CharactorMove(MapCharactorBase oneChar, Vector3 targetPos, object purpose, bool moveToNPC = false, float speedRatio = DEFAULT_SPEED_RATIO)
    {
        if (oneChar == null)
        {
            Debug.LogError("Char is null!");
            return;
        }

        // The purpose given here comes back as NowMovePurpose when the hero arrives, and
        // OnCharactorMoveToTarget turns an NPCTemplate purpose into OnReachNPC.
        Vector3 endPos = oneChar.Move(targetPos, purpose, moveToNPC, speedRatio);
    }

    public void HeroStopMove()
    {
        if (mapHero != null)
        {
            mapHero.StopMove();
            // Also clears the searching marker that MoveToNPC shows.
            mapHero.HideSearching();
        }
    }

    private void OnCharactorMoveToTarget(MapCharactorBase oneChar)
    {
        if (oneChar.CharType == MapCharactorBase.EMapCharType.Hero)
        {
            if (mapHero != null)
            {
                mapHero.HideSearching();
            }

            // Every non-null purpose passed in this class is an NPCTemplate, which this cast
            // relies on; plain ground moves pass null and end without interaction.
            if (oneChar.NowMovePurpose != null)
            {
                NPCTemplate npcTemplate = (NPCTemplate)(oneChar.NowMovePurpose);
                OnReachNPC(npcTemplate);
            }
        }
    }

    /// <summary>
    /// 和NPC说话（UI中调用）
    /// </summary>
    public void ShowHelloNpc(ENPCID id)
    {
        uint npcId = (uint)id;
        if (npcs.ContainsKey(npcId))
        {
            // Runs the arrival logic straight away without walking, using the template held by the
            // map object.
            MapCharactorBase mapChar = npcs[npcId];
            NPCTemplate npcTemplate = ConfigInstance.Instance().GetNpcTemplateById(npcId);
            if (mapChar.CharType == MapCharactorBase.EMapCharType.NPC)
            {
                MapNPC mapNpc = (MapNPC)mapChar;
                OnReachNPC(mapNpc.GetNPCTemplate());
            }
            else if (mapChar.CharType == MapCharactorBase.EMapCharType.Building)
            {
                MapBuilding mapBuilding = (MapBuilding)mapChar;
                OnReachNPC(mapBuilding.GetNPCTemplate());
            }
        }
        else
        {
            Debug.LogError("NPC not found: " + npcId);
        }
    }

    /// <summary>
    /// 到达了某个NPC
    /// </summary>
    /// <param name="npcTemplate"></param>
    private void OnReachNPC(NPCTemplate npcTemplate)
    {
        if (npcTemplate == null)
        {
            Debug.LogError("Npc template not found!");
            return;
        }

        uint heroLev = HeroData.Instance.HeroLevel;
        uint currDungeonId = HeroData.Instance.CurrentDungeonId;
        // An unlock dungeon above 1 gates by dungeon progress and ignores the level; otherwise the
        // level gates. For example, unlockDungeonId 3 with current dungeon 2 shows the
        // dungeon-locked text, and unlockDungeonId 0 with level 5 against unlockLevel 8 shows the
        // level-locked text.
        if (npcTemplate.unlockDungeonId > 1)
        {
            if (currDungeonId < npcTemplate.unlockDungeonId)
            {
                DungeonBase template = ConfigInstance.Instance().GetDungeon(npcTemplate.unlockDungeonId);
                string content = LanguageManager.Instance.GetTextByIdWithArgs("static.buildingLocked.dungeonId", template.name);

                GameSceneController.Instance.ShowErrorGO(content);
                return;
            }
        }
        else
        {
            if (heroLev < npcTemplate.unlockLevel)
            {
                string content = LanguageManager.Instance.GetTextByIdWithArgs("static.buildingLocked.level", npcTemplate.unlockLevel);

                GameSceneController.Instance.ShowErrorGO(content);
                return;
            }
        }

        // Reports the hero's position to the server on every successful interaction.
        SendCGChangeMapReq();

        // The configured float is truncated to a whole percent before the random check; a voice
        // plays only when the template lists at least one sound.
        uint randomPercent = (uint)ConfigInstance.Instance().GetConstantFloatValue((uint)(ConstantIDConst.ConstantIDConst_NPC_VOICE_RANDOM_PERCENT));
        if (UIHelper.RandomChecker(randomPercent) && npcTemplate.soundResourceNameList.Count > 0)
        {
            int randomVoiceIndex = UnityEngine.Random.Range(0, npcTemplate.soundResourceNameList.Count);
            SoundManager.Instance().PlaySound(npcTemplate.soundResourceNameList[randomVoiceIndex]);
        }
        
        // Three outcomes: a tip dialog when the NPC has tip text, the dungeon map for the Dungeon
        // NPC, or the NPC's panel opened directly.
        if (!string.IsNullOrEmpty(npcTemplate.tipText))
        {
            GameObject tipObj = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_062NPC_DuiHuaKuang)) as GameObject;
            GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAIN, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, tipObj);
            SpriteLink sl = tipObj.GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("tip"), npcTemplate.tipText);

            FightAnimaBase fightAnimaTemplate = ConfigInstance.Instance().GetFightAnimaById(npcTemplate.npcImage);
            if (null != fightAnimaTemplate)
            {
                WarriorDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite("icon"), fightAnimaTemplate.m_ImageAtlasPath, fightAnimaTemplate.m_ImageSpriteName);
            }

            OpenPanelConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_OpenPanel) as OpenPanelConfig;
            OpenPanelTemplate openPanelTemplate = config.GetOpenPanelTempalteById(npcTemplate.openPanelId);
            if (null != openPanelTemplate)
            {
                uint vipLvl = ConfigInstance.Instance().GetMyVIPLV();
                ExchangeConfig exchangeConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange) as ExchangeConfig;
                uint maxExchangeId = exchangeConfig.GetMaxExchangeId();

                // For the shop NPC, the enter button is hidden once the VIP level reaches the
                // highest exchange id.
                if (npcTemplate.id == (uint)ENPCID.ShangDian && vipLvl >= maxExchangeId)
                {
                    sl.GetButton("enter").gameObject.SetActive(false);
                }
                else
                {
                    sl.GetButton("enter").gameObject.SetActive(true);
                    UIButtonMessage uiButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("enter").gameObject);
                    // The button calls the method by this name on this object, so renaming
                    // OnClickEnterUI or OnClickCloseTipObj breaks the dialog buttons.
                    uiButtonMessage.functionName = "OnClickEnterUI";
                    uiButtonMessage.target = this.gameObject;
                    uiButtonMessage.data = npcTemplate;
                }
            }
            else
            {
                sl.GetButton("enter").gameObject.SetActive(false);
            }

            {
                UIButton btn = sl.GetButton("closeBtn");
                UIButtonMessage uiButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
                uiButtonMessage.functionName = "OnClickCloseTipObj";
                uiButtonMessage.target = this.gameObject;
            }
        }
        else if (npcTemplate.id == (uint)ENPCID.Dungeon)
        {
            PBGameSetting lastDungeonId = HeroData.Instance.GameSettingGetValue(EClientSaveData.LastDungeon);
            // On first use, the last-dungeon setting is created with value 1 both locally and on
            // the server before the dungeon map reads it.
            if (lastDungeonId == null)
            {
                lastDungeonId = new PBGameSetting();
                lastDungeonId.id = (uint)EClientSaveData.LastDungeon;
                lastDungeonId.int_val = 1;
                HeroData.Instance.GameSettingChangeValue(lastDungeonId);
                GSNetManager.Instance.SendCGSetGameSettingReq((uint)EClientSaveData.LastDungeon, 1, string.Empty);
            }

            GameObject objOfMap = (Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + "06Map")) as UnityEngine.Object) as GameObject;
            // The dungeon map replaces the content of the map camera layer, and the hide-state
            // request is sent after it is shown.
            objOfMap.GetComponent<NewDungeonMapController>().Init(HeroData.Instance.GetLastDungeonMainId(1), 1);
            GameSceneController.Instance.DestroyAndShow(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, objOfMap);
            GSNetManager.Instance.SendCGSetHideStateReq(true);
        }
        else
        {
            OpenPanelManager.Instance.OpenPanelByID(npcTemplate.openPanelId);
        }
    }

    private void OnClickEnterUI(GameObject obj)
    {
        // The tip dialog is closed before the panel opens, so the new panel is not stacked under
        // it.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);

        UIButtonMessage btnMessage = obj.GetComponent<UIButtonMessage>();
        if (null != btnMessage)
        {
            NPCTemplate npcTemplate = (NPCTemplate)btnMessage.data;
            GameObject openPanel = OpenPanelManager.Instance.OpenPanelByID(npcTemplate.openPanelId);
            // Only the Dungeon NPC's panel gets an extra Init; other panels open with their
            // defaults.
            if (openPanel != null && npcTemplate.id == (uint)ENPCID.Dungeon)
            {
                NewSingleDungeonController dungeonController = openPanel.GetComponent<NewSingleDungeonController>();
                if (dungeonController != null)
                {
                    dungeonController.Init(0, 1);
                }
            }
        }
    }

    private void OnClickCloseTipObj(GameObject obj)
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    /// <summary>
    /// 根据NpcId寻径到npc旁（）
    /// </summary>
    /// <param name="npcId"></param>
    public void MoveToNPC(uint npcId)
    {
        if (npcs.ContainsKey(npcId))
        {
            MapCharactorBase mapChar = npcs[npcId];
            NPCTemplate npcTemplate = ConfigInstance.Instance().GetNpcTemplateById(npcId);
            // The walk target is recomputed from the config with the same height as at spawn, not
            // taken from the object's current position.
            Vector3 mapPos = new Vector3(npcTemplate.mapPos.x, NPC_HEIGHT, npcTemplate.mapPos.y);
            if (mapChar.CharType == MapCharactorBase.EMapCharType.NPC)
            {
                MapNPC mapNpc = (MapNPC)mapChar;
                CharactorMove(mapHero, mapPos, mapNpc.GetNPCTemplate(), true);
            }
            else if (mapChar.CharType == MapCharactorBase.EMapCharType.Building)
            {
                MapBuilding mapBuilding = (MapBuilding)mapChar;
                CharactorMove(mapHero, mapPos, mapBuilding.GetNPCTemplate(), true);
            }
            if (mapHero != null)
            {
                // The searching marker stays until the hero arrives, a map tap hits something, or
                // HeroStopMove runs.
                mapHero.ShowSearching();
            }
        }
        else
        {
            Debug.LogError("NPC not found: " + npcId);
        }
    }

    /// <summary>
    /// 地图状态枚举
    /// </summary>
    private enum ENowPanelState
    {
        /// <summary>
        /// Hiding and Hidden are passing states between MainUI or Fighting and InTown; Update sends
        /// MainUI and Fighting to Hiding on the very next frame.
        /// </summary>
        InTown,//显示镜头
        MainUI,//不显示镜头
        Fighting,//不显示镜头
        Hiding,//过滤状态，从隐藏 到 开始显示
        Hidden,//过滤状态，从主界面等地方到地图开始
    }

    private ENowPanelState mNowPanelState;

    /// <summary>
    /// Counts how long the main UI or a fight has stayed open; characters are hidden only after 5
    /// s, so brief menus do not make the map flicker.
    /// </summary>
    private float hideCD = 0;
    /// <summary>
    /// Seconds since the last proximity scan. From 1 s on, the area check runs every frame, and at
    /// 2 s the full scan runs and the counter resets.
    /// </summary>
    private float hideOutScreen = 0;

    private bool hasGMCharactor;
    
    void Update()
    {
        switch (mNowPanelState)
        {
            #region 【照顾隐藏NPC】
            case ENowPanelState.MainUI:
                hideCD = 0;
                mNowPanelState = ENowPanelState.Hiding;
                break;
            case ENowPanelState.Fighting:
                hideCD = 0;
                mNowPanelState = ENowPanelState.Hiding;
                break;
            case ENowPanelState.Hiding:
                // When both the main UI and the fight close within 5 s, the state moves to Hidden
                // without hiding anything, and Hidden then shows everything again.
                if (GameSceneController.Instance.CheckIfOpenMainUI() || FightController.Instance.IsFighting)
                {
                    hideCD += RealTime.deltaTime;
                    if (hideCD < 5f)
                        return;

                    HideAllMapCharactor();
                }
                mNowPanelState = ENowPanelState.Hidden;
                break;
            case ENowPanelState.Hidden:
                if (GameSceneController.Instance.CheckIfOpenMainUI())
                    return;
                if (FightController.Instance.IsFighting)
                    return;
                mNowPanelState = ENowPanelState.InTown;
                // Switches to InTown before showing, so a ChangeSingleRoleInfo that arrives later
                // updates players immediately.
                ShowAllMapCharactor();
                break;
            case ENowPanelState.InTown:
                if (GameSceneController.Instance.CheckIfOpenMainUI())
                {
                    mNowPanelState = ENowPanelState.MainUI;
                    return;
                }
                if (FightController.Instance.IsFighting)
                {
                    mNowPanelState = ENowPanelState.Fighting;
                    return;
                }

                #region 实时角色检测(坐标，添加，更新，删除)
                try
                {
                    hideOutScreen += Time.deltaTime;
                    if (hideOutScreen >= 1f)
                    {
                        if (heroCharactor != null)
                        {
                            float diff = heroCharactor.transform.localPosition.x - primiHeroPosX;
                            // The cast truncates toward zero, and any remainder pushes the index
                            // one step further from zero. With maxMapPos 30, diff 45 gives 1 then
                            // 2, diff -10 gives 0 then -1, and diff 0 stays 0.
                            int heroCurrAreaIdx = (int)(diff / maxMapPos);
                            if ((diff % (float)maxMapPos) != 0)
                            {
                                heroCurrAreaIdx += (diff > 0 ? 1 : -1);
                            }
                            if(heroCurrAreaIdx != nowHeroAreaIdx)
                            {
                                //刷新地图内所有玩家
                                SendCGGetMapRolesCoordinateReq();
                                nowHeroAreaIdx = heroCurrAreaIdx;
                            }
                        }
                    }

                    if (hideOutScreen >= 2f)
                    {
                        // Keys are copied because DeleteSingleRoleInfo removes entries from
                        // otherRolesPos during this loop.
                        List<uint> rolesRecordList = new List<uint>(otherRolesPos.Keys);
                        foreach (uint roleId in rolesRecordList)
                        {
                            Vector3 roleRecordPos = otherRolesPos[roleId];

                            float heroPosX = heroCharactor.transform.localPosition.x;
                            float distance = Mathf.Abs(heroPosX - roleRecordPos.x);
                            // Three bands by X distance from the hero. With hero X 10 and
                            // maxMapPos 40, a role at 60 (distance 50) goes to the cache, a role
                            // at 30 (20 > 15) is hidden, and a role at 20 (10) is created or shown
                            // and moved.
                            if (distance > maxMapPos)
                            {
                                // 超出两屏的，考虑删除
                                DeleteSingleRoleInfo(roleId);
                            }
                            else if (distance > xHideDistance)
                            {
                                if (otherPlayers.ContainsKey(roleId) && otherPlayers[roleId] != null)
                                {
                                    Vector3 playerPos = otherPlayers[roleId].transform.localPosition;
                                    // Hidden only when the spawned object itself is also beyond
                                    // the range, not only its recorded position.
                                    if (Mathf.Abs(heroPosX - playerPos.x) > xHideDistance)
                                    {
                                        otherPlayers[roleId].gameObject.SetActive(false);
                                    }
                                }
                            }
                            else
                            {
                                if (!otherPlayers.ContainsKey(roleId))
                                {
                                    // 创建角色
                                    UpdataSinglePlayer(roleId);
                                }
                                else if (otherPlayers[roleId] != null && !otherPlayers[roleId].gameObject.activeSelf)
                                {
                                    otherPlayers[roleId].gameObject.SetActive(true);
                                    UpdataSinglePlayer(roleId);
                                }
                            }
                        }
                        hideOutScreen = 0f;
                    }

                    // 显示角色
                    foreach (MapCharactorBase one in allMapChars)
                    {
                        // Hidden characters are not ticked, so their movement pauses while they
                        // are off.
                        if (one.gameObject.activeSelf)
                        {
                            one.OnUpdate(Time.deltaTime);
                        }
                    }

                    // 删除角色
                    if (tobeDeletedChars.Count > 0)
                    {
                        foreach (MapCharactorBase one in tobeDeletedChars)
                        {
                            if (one == null)
                                continue;

                            allMapChars.Remove(one);
                            if (one.CharType == MapCharactorBase.EMapCharType.OtherPlayer)
                            {
                                MapPlayer mapPlayer = (one as MapPlayer);
                                uint roleId = mapPlayer.RoleId;
                                otherPlayers.Remove(roleId);
                            }
                            Destroy(one.gameObject);
                        }
                        tobeDeletedChars.Clear();
                    }
                }
                catch (Exception e)
                {
                    // Any exception skips the rest of this block for the frame, but the held-touch
                    // timers below still run.
                    Debug.LogError("Something error in MapController.." + e.ToString());
                }

                // 持续行走和千里传音时间触发
                if (touching)
                {
                    pressSendPosElapse += Time.deltaTime;
                    if (pressSendPosElapse >= PRESS_SEND_POS_INTERVAL)
                    {
                        // Subtracting keeps the overshoot; for example, 3.02 s leaves 0.02 s
                        // toward the next send instead of dropping it.
                        pressSendPosElapse -= PRESS_SEND_POS_INTERVAL;
                        SendCGChangeMapReq();
                    }

                    pressShowFloorFlowerElapse += Time.deltaTime;
                    if (pressShowFloorFlowerElapse >= PRESS_SHOW_FLOORFLOWER_INTERVAL)
                    {
                        pressShowFloorFlowerElapse -= PRESS_SHOW_FLOORFLOWER_INTERVAL;
                        ShowFloorFlower(mapHero.EndPosition);
                    }
                }
                #endregion

                return;
            default: return;
        }
        #endregion
    }
    #endregion

    void OnLoadMapCompleted()
    {
        uint heroLevel = HeroData.Instance.HeroLevel;
        // A level-1 hero fires the level-1 help trigger; any other level resumes a help sequence
        // that was interrupted, if one is stored.
        if (1 == heroLevel)
        {
            HelpModuleTriggerCondition inCond = new HelpModuleTriggerCondition();
            inCond.condType = HelpModuleTriggerConditionType.Cond_Level;
            inCond.condValue = 1;
            HelpManager.Instance().OnModuleTrigger(inCond);
        }
        else
        {
            if (HelpManager.Instance().HasBrokenHelp())
            {
                HelpManager.Instance().ContinueStoredHelp();
            }
        }
    }

    #region 本服角色同步信息逻辑部分
    /// <summary>
    /// 单个角色信息改变
    /// </summary>
    /// <param name="data"></param>
    public void ChangeSingleRoleInfo(PBSyncChangeMapCoordinate data)
    {
        // 非本服 屏蔽掉
        uint srvRoleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
        // Updates about the local role are ignored, so the hero is never spawned as another
        // player.
        if(data.role_id == srvRoleId)
        {
            return;
        }
        // Server values are scaled integers; for example, 125000 becomes 12.5. The int cast reads
        // large uint values as negative, matching the uint of int cast in SendCGChangeMapReq, so
        // -5.0 is sent as the bits of -50000 and read back as -5.0.
        otherRolesPos[data.role_id] = new Vector3((int)data.x / POS_RATIO, 0, (int)data.y / POS_RATIO);
        otherGMType[data.role_id] = (data.gm_pro == (uint)ERoleGMType.ERoleGMType_GM);
        // 立即刷新
        if (mNowPanelState == ENowPanelState.InTown)
        {
            // Outside InTown, the position is only recorded; the 2 s scan or
            // RefreshPlayersWhenChangeSetting picks it up later.
            UpdataSinglePlayer(data.role_id);
        }
    }

    public void DeleteSingleRoleInfo(uint roleId)
    {
        if (otherPlayers.ContainsKey(roleId))
        {
            MapPlayer player = otherPlayers[roleId];
            // A role whose info request is still pending (null value) is left as it is, with its
            // entry and position untouched.
            if (player == null)
                return;

            otherPlayers.Remove(roleId);
            // The position is dropped too, so the role leaves the Update scan until the server
            // reports it again.
            otherRolesPos.Remove(roleId);

            hidePlayersCache[roleId] = player;
            player.gameObject.SetActive(false);

            // The cache holds at most twice OtherPlayersNum. With 5 allowed, a cache of 12 evicts
            // 2 entries, taken from the start of the dictionary's key enumeration, and queues them
            // for destruction in Update.
            if (hidePlayersCache.Count > (SystemConfigSave.Instance().OtherPlayersNum * 2))
            {
                int needRemoveCount = hidePlayersCache.Count - SystemConfigSave.Instance().OtherPlayersNum * 2;
                List<uint> roleIds = new List<uint>(hidePlayersCache.Keys);
                for (int idx = 0; idx < needRemoveCount; ++idx)
                {
                    uint deleteId = roleIds[idx];
                    if (hidePlayersCache[deleteId] != null)
                    {
                        tobeDeletedChars.Add(hidePlayersCache[deleteId]);
                    }
                    hidePlayersCache.Remove(deleteId);
                }
            }
            return;
        }
    }

    /// <summary>
    /// 某个角色登出游戏
    /// </summary>
    /// <param name="roleId"></param>
    public void OnSingleRoleLogOut(uint roleId)
    {
        if(otherGMType.ContainsKey(roleId))
        {
            otherGMType.Remove(roleId);
        }
        if(otherRolesPos.ContainsKey(roleId))
        {
            otherRolesPos.Remove(roleId);
        }
        // Position and GM flag are removed first, so the player is cached and not brought back by
        // the next scan.
        DeleteSingleRoleInfo(roleId);
    }

    /// <summary>
    /// 清除记录角色坐标信息
    /// </summary>
    public void ClearRoleInfo()
    {
        // Destroys every spawned other player at once, bypassing the hide cache and the deferred
        // deletion queue.
        List<uint> rolesList = new List<uint>(otherPlayers.Keys);
        for (int i = 0; i < rolesList.Count; i++)
        {
            MapPlayer player = otherPlayers[rolesList[i]];
            if (player != null && player.gameObject != null)
            {
                Destroy(player.gameObject);
            }
        }

        otherRolesPos.Clear();
        otherPlayers.Clear();
    }

    private Vector3 GetOtherPlayerPos(uint roleId)
    {
        // An unknown role maps to the origin, so a move toward it walks to (0, 0, 0).
        if (!otherRolesPos.ContainsKey(roleId))
            return Vector3.zero;

        return otherRolesPos[roleId];
    }

    private void UpdataSinglePlayer(uint roleId)
    {
        bool isGM = false;
        if(otherGMType.ContainsKey(roleId))
        {
            isGM = otherGMType[roleId];
        }

        // A cached player is restored first, so it is reused instead of being requested and
        // spawned again.
        if (hidePlayersCache.ContainsKey(roleId))
        {
            otherPlayers[roleId] = hidePlayersCache[roleId];
            hidePlayersCache.Remove(roleId);
        }

        if(!otherPlayers.ContainsKey(roleId))
        {
            // A new player is requested only while under the configured count, except that one GM
            // role may pass when the local hero is not a GM. The null entry stops repeat requests
            // until OnGetPlayerInfo fills it.
            if (otherPlayers.Count < SystemConfigSave.Instance().OtherPlayersNum
                || (isGM && !hasGMCharactor)
                )
            {
                otherPlayers[roleId] = null;
                LocalCacheInfoController.Instance.GetPlayerBaseInfo(roleId, OnGetPlayerInfo, null);
            }
        }
        else if (otherPlayers[roleId] != null && otherPlayers[roleId].gameObject.activeSelf)
        {
            // Players that are pending (null) or hidden are not moved; they catch up when shown.
            CharactorMove(otherPlayers[roleId], GetOtherPlayerPos(roleId), null);
        }
    }

    private void OnGetPlayerInfo(PlayerBaseInfo info, object param)
    {
        if (info == null)
        {
            return;
        }
        // Creates a player only if the slot is missing or still the pending placeholder, so a late
        // second reply does not spawn a duplicate.
        if (!otherPlayers.ContainsKey(info.hero.m_hero.id) || otherPlayers[info.hero.m_hero.id] == null)
        {
            MapCharactorBase player = CreateCharactor(MapCharactorBase.EMapCharType.OtherPlayer, info);
            float hero_pos_Z = -6f + UnityEngine.Random.Range(-1.5f, 1.5f);
            float hero_pos_X = 10f + UnityEngine.Random.Range(-10f, 10f);
            AddMapCharactor(player, new Vector3(hero_pos_X, 0, hero_pos_Z));
            // The player appears at a random spot like the hero, then walks to its server
            // position.
            CharactorMove(player, GetOtherPlayerPos(info.baseInfo.role_id), null);
            otherPlayers[info.hero.m_hero.id] = (MapPlayer)player;
        }
    }

    private void ShowAllMapCharactor()
    {
        for (int i = 0; i < allMapChars.Count; i++)
        {
            if (allMapChars[i] != null && allMapChars[i].gameObject != null)
            {
                if (allMapChars[i].CharType == MapCharactorBase.EMapCharType.OtherPlayer)
                {
                    MapPlayer player = (MapPlayer)allMapChars[i];
                    // Other players are shown only when they are still the tracked object for
                    // their role and their recorded X is within xHideDistance of the hero; all
                    // other characters are shown without condition.
                    if (!otherPlayers.ContainsKey(player.RoleId) || otherPlayers[player.RoleId] != player || heroCharactor == null
                        || Mathf.Abs(heroCharactor.transform.localPosition.x - GetOtherPlayerPos(player.RoleId).x) > xHideDistance)
                        continue;
                    player.gameObject.SetActive(true);
                    CharactorMove(player, GetOtherPlayerPos(player.RoleId), null);
                    continue;
                }
                allMapChars[i].gameObject.SetActive(true);
            }
        }
        // Runs afterwards so the player count matches the current setting once the map is visible
        // again.
        RefreshPlayersWhenChangeSetting();
    }

    private void HideAllMapCharactor()
    {
        for (int i = 0; i < allMapChars.Count; i++)
        {
            // The hero is never hidden, so the camera target stays active.
            if (allMapChars[i] != null && allMapChars[i].gameObject != null && allMapChars[i].CharType!=MapCharactorBase.EMapCharType.Hero)
            {
                allMapChars[i].gameObject.SetActive(false);
            }
        }
    }

    //  开关检查角色信息
    private bool switchCheckRoleInfo = true;
    /// <summary>
    /// Changes colliders of players that already exist; players created later read
    /// switchCheckRoleInfo in CreateCharactor.
    /// </summary>
    public bool SwitchCheckRoleInfo
    {
        set
        {
            switchCheckRoleInfo = value;
            for (int i = 0; i < allMapChars.Count; i++)
            {
                if (allMapChars[i] == null || allMapChars[i].gameObject == null)
                    continue;

                switch (allMapChars[i].CharType)
                {
                    case MapCharactorBase.EMapCharType.OtherPlayer:
                        BoxCollider bc = allMapChars[i].GetComponent<BoxCollider>();
                        if (bc == null || bc.enabled == switchCheckRoleInfo)
                        {
                            continue;
                        }
                        bc.enabled = switchCheckRoleInfo;
                        break;
                }
            }

        }
    }

    /// <summary>
    /// 刷新列表中其他玩家信息
    /// </summary>
    public void RefreshPlayersWhenChangeSetting()
    {
        List<uint> otherRoles = new List<uint>(otherRolesPos.Keys);
        int playerCount = SystemConfigSave.Instance().OtherPlayersNum;
        for (int i = 0; i < otherRoles.Count; i++)
        {
            uint oneRoleId = otherRoles[i];
            // The position in the key list decides visibility. With a limit of 3 and 5 known
            // roles, the first 3 keys are created if missing and tracked players at positions 3
            // and 4 are moved to the cache.
            if (!otherPlayers.ContainsKey(oneRoleId) && i < playerCount)
            {
                // 创建角色
                UpdataSinglePlayer(oneRoleId);
            }
            else if (i >= playerCount && otherPlayers.ContainsKey(oneRoleId))
            {
                // move角色到隐藏列表
                DeleteSingleRoleInfo(oneRoleId);
            }
        }
    }
    #endregion

    #region 处理触屏点击
    private bool touching = false;
    private Vector2 lastTouchPos;
    public void SendEvent(TouchCommand cmd, Vector2 touchPos)
    {
        if (heroCamera == null)
            return;

        if (!heroCamera.gameObject.activeSelf)
            return;
        // Only a hold that has reached Touching ends here; a TouchEnd without a prior Touching
        // falls through to the switch below and does nothing, so a quick tap never opens player
        // info.
        if (touching && cmd == TouchCommand.TouchEnd)
        {
            touching = false;
            pressShowFloorFlowerElapse = 0f;
            pressSendPosElapse = 0f;

            // The release is tested at the last touch position, because the end event's own
            // position is not used.
            uiRay = uiCamera.ScreenPointToRay(lastTouchPos);
            if (Physics.Raycast(uiRay, out hitInfo, uiCamera.farClipPlane - uiCamera.nearClipPlane))
            {
                return;
            }
            HandClickWhenRelease(lastTouchPos);
        }
        else
        {
            uiRay = uiCamera.ScreenPointToRay(touchPos);
            if (Physics.Raycast(uiRay, out hitInfo, uiCamera.farClipPlane - uiCamera.nearClipPlane))
            {
                return;
            }

            switch (cmd)
            {
                case TouchCommand.TouchBegin:
                    // A touch begin moves the hero at once, and each Touching event below
                    // re-targets it, so the hero follows a held finger.
                    HandleClick(touchPos);
                    lastTouchPos = touchPos;
                    break;
                case TouchCommand.Touching:
                    // On the first Touching event, the hold starts: the position is sent and a
                    // floor marker is placed, then Update repeats both on their timers.
                    if (!touching)
                    {
                        pressSendPosElapse = 0f;
                        touching = true;
                        SendCGChangeMapReq();
                        if (mapHero != null)
                        {
                            ShowFloorFlower(mapHero.EndPosition);
                        }
                    }
                    HandleClick(touchPos);
                    lastTouchPos = touchPos;
                    break;
                default:
                    break;
            }
        }
    }


    private void HandleClick(Vector2 touchPos)
    {
        if (heroCamera == null)
            return;

        if (!heroCamera.gameObject.activeSelf)
            return;

        if (MainMenu.Instance != null)
        {
            // Any map touch hides the player-info button, so it only stays up until the next tap.
            MainMenu.Instance.HideCheckBtn();
        }

        ray = heroCamera.ScreenPointToRay(touchPos);
        if (Physics.Raycast(ray, out hitInfo, DISTANCE, LAYER_MASK))
        {
            // Ground taps walk with no purpose. NPC-tagged hits walk with the NPC's template as
            // purpose so arrival runs OnReachNPC, or with none when no map character is found in
            // the parents.
            if (hitInfo.transform.tag == TAG_PLANE)
            {
                CharactorMove(mapHero, hitInfo.point, null,false,1f);
            }
            else if (hitInfo.transform.tag == TAG_NPC)
            {
                MapCharactorBase mapChar = NGUITools.FindInParents<MapCharactorBase>(hitInfo.transform.gameObject);
                if (mapChar == null)
                {
                    CharactorMove(mapHero, hitInfo.point, null, true);
                    return;
                }
                if (mapChar.CharType == MapCharactorBase.EMapCharType.NPC)
                {
                    MapNPC mapNpc = (MapNPC)mapChar;
                    CharactorMove(mapHero, hitInfo.point, mapNpc.GetNPCTemplate(), true);
                }
                else if (mapChar.CharType == MapCharactorBase.EMapCharType.Building)
                {
                    MapBuilding mapBuilding = (MapBuilding)mapChar;
                    CharactorMove(mapHero, hitInfo.point, mapBuilding.GetNPCTemplate(), true);
                }
            }

            // Any hit clears the searching marker left by MoveToNPC, even a hit on an untagged
            // collider that starts no move.
            if (mapHero != null)
            {
                mapHero.HideSearching();
            }
        }
    }

    private void HandClickWhenRelease(Vector2 touchPos)
    {
        if (heroCamera == null)
            return;

        if (!heroCamera.gameObject.activeSelf)
            return;

        ray = heroCamera.ScreenPointToRay(touchPos);
        if (Physics.Raycast(ray, out hitInfo, DISTANCE, LAYER_MASK))
        {
            if (hitInfo.transform.tag == TAG_PLAYER)
            {
                MapPlayer mapPlayer = NGUITools.FindInParents<MapPlayer>(hitInfo.transform.gameObject);
                // Taps on the local hero do not open the info button; only other players' role ids
                // are passed on.
                if (mapPlayer != mapHero)
                    OnClickCheckPlayerInfo(mapPlayer.RoleId);
            }
        }
    }

    private void OnClickCheckPlayerInfo(uint playerRoleId)
    {
        MainMenu.Instance.ShowCheckBtn(playerRoleId);
    }

    private void ShowFloorFlower(Vector3 pos)
    {
        // A new marker is created on every call, parented under the controller so pos is read in
        // map space.
        GameObject floorFlowerObj = Instantiate(Resources.Load("Map/FloorFlower")) as GameObject;
        floorFlowerObj.transform.parent = this.transform;
        floorFlowerObj.transform.localScale = Vector3.one;
        floorFlowerObj.transform.localPosition = pos;
    }

    private void SendCGChangeMapReq()
    {
        if (mapHero == null)
            return;
        Vector3 currentPos = mapHero.EndPosition;
        // Nothing is sent while the hero's end position is exactly the origin.
        if (currentPos == Vector3.zero)
            return;

        //加入随机数使服务器能通知玩家离开
        CGChangeMapReq req = new CGChangeMapReq();
        // X is jittered by up to ±10 map units. For Z, the integer Random.Range(0, 5) gives 0 to
        // 4, so the offset is -2.5 to 1.5; for example, Z -6 with a roll of 3 sends -5.5, which
        // becomes -55000 after scaling.
        req.x = (uint)(int)((currentPos.x + UnityEngine.Random.Range(0f, 20f) - 10f) * POS_RATIO);
        req.y = (uint)(int)((currentPos.z + UnityEngine.Random.Range(0, 5) - 2.5f) * POS_RATIO);
        GSNetManager.Instance.SendData("protocol.CGChangeMapReq", req, false);
    }

    private void SendCGGetMapRolesCoordinateReq()
    {
        // The request carries no fields.
        CGGetMapRolesCoordinateReq req = new CGGetMapRolesCoordinateReq();
        GSNetManager.Instance.SendData("protocol.CGGetMapRolesCoordinateReq", req, false);
    }
    #endregion
}
