/*
 * Drives a wrest-slot screen: on creation it builds one entry per configured slot of type 1 and
 * binds each to a prefab cell on one of three pages. Server acknowledgements (SetSlotInfo) and
 * push notices (OnMySlotChange, OnLeaveSuccess) update the occupant of each slot and redraw only
 * the cells that changed. allSlotInfo and mySlotId are the shared state every redraw reads:
 * mySlotId is 0 when the player holds no slot, and in that case the player is drawn on the
 * safe-area cell instead. OnUpdate shows a countdown to the close time and asks the server for
 * fresh slot data once more than 10 seconds have passed since the last refresh.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

/// <summary>
/// Exposes itself through a static Instance that is valid from Awake until the panel is destroyed.
/// </summary>
public class WrestSlotPanel : IPanelBase
{
    static private WrestSlotPanel instance;
    /// <summary>
    /// Keyed by slot id from config; filled only in InitSlotEarningInfo, so later lookups ignore
    /// ids that were not configured.
    /// </summary>
    private Dictionary<uint, WrestSlotInfo> allSlotInfo = new Dictionary<uint, WrestSlotPanel.WrestSlotInfo>();
    /// <summary>
    /// Maps slot quality 0 to 3 to a background sprite name; a quality outside these keys gets no
    /// background and no click handler in InitSingleSlotGO.
    /// </summary>
    private Dictionary<uint, string> slotQuality2ChiarSprite = new Dictionary<uint, string>();
    private SpriteLink spriteLink;
    private UILabel timeLabel;
    /// <summary>
    /// Close time as seconds since midnight, set in OnStart and compared with the time of day in
    /// OnUpdate.
    /// </summary>
    private int closeTimeStamp;
    /// <summary>
    /// Slot the player occupies, or 0 when none; it may also equal SafeSlotID if the server lists
    /// the player there.
    /// </summary>
    private uint mySlotId;
    /// <summary>
    /// The default is replaced in InitSlotEarningInfo by the id of the first configured slot.
    /// </summary>
    public uint SafeSlotID = 1000;  // 1000为安全区ID
    /// <summary>
    /// Server time in seconds of the last slot refresh, used to throttle requests in OnUpdate.
    /// </summary>
    private uint lastRefreshTimeStamp;
    /// <summary>
    /// Makes the scroll-to-my-page jump in SetSlotInfo happen only on the first acknowledgement.
    /// </summary>
    private bool isInited;

    static public WrestSlotPanel Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
        spriteLink = GetComponent<SpriteLink>();
        // Index is the slotQuality value read from the slot config.
        slotQuality2ChiarSprite[0] = "000BG59";
        slotQuality2ChiarSprite[1] = "000BG60";
        slotQuality2ChiarSprite[2] = "000BG58";
        slotQuality2ChiarSprite[3] = "000BG57";

        // 初始化抢位置信息
        InitSlotEarningInfo();
        // 清空原有角色头像
        ClearRoleIcon();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Cleared so callers of Instance see null once the panel is gone.
        instance = null;
    }

    // 清空角色头像
    private void ClearRoleIcon()
    {
        // Hides the occupant widget on every cell so no icon shows until server data names an
        // occupant.
        foreach (WrestSlotInfo info in allSlotInfo.Values)
        {
            Transform t = info.slotGO.transform;
            Transform Item = t.FindChild("Child/Item/bg/Item");
            Item.gameObject.SetActive(false);
        }
    }

    // 设置抢位置信息
    public void SetSlotInfo(GCWrestSlotAck slotData)
    {
        // Shows the first loot award as its localized type name followed by its value, or "0" when
        // the acknowledgement has no award.
        if (slotData.loot_reward != null && slotData.loot_reward.param_awards.Count > 0)
        {
            PBParamLootAward first = slotData.loot_reward.param_awards[0];  // loot_award只有一个
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("totalreward"), LanguageManager.Instance.GetTextById(((EParamAwardType)first.param_award_type).ToString()) + first.value);
        }
        else
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("totalreward"), "0");
        }
        uint myId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
        // Slot id to occupant role id; a slot missing from the acknowledgement is treated as
        // empty.
        Dictionary<uint, uint> tempDic = new Dictionary<uint,uint>();
        for (int i = 0; i < slotData.info.Count; ++i)
        {
            tempDic[slotData.info[i].id] = slotData.info[i].role_id;
        }
        // Walks only configured slots, and the continue branches skip any slot whose occupant did
        // not change, so an unchanged cell is not redrawn and does not reload its animation.
        foreach (uint slotId in allSlotInfo.Keys)
        {
            if (!tempDic.ContainsKey(slotId))
            {
                if (allSlotInfo[slotId].roleId == 0)
                {
                    continue;
                }
                else
                {
                    allSlotInfo[slotId].roleId = 0;
                }
            }
            else
            {
                if (allSlotInfo[slotId].roleId == tempDic[slotId])
                {
                    continue;
                }
                else
                {
                    allSlotInfo[slotId].roleId = tempDic[slotId];
                }
            }
            // mySlotId is only set here when a slot changes to the player, which on the first
            // acknowledgement covers every occupied slot because all roleIds start at 0.
            if (allSlotInfo[slotId].roleId == myId)
            {
                mySlotId = slotId;
                SetSafeAreaInfo(false);
            }
            // Redraws the cell either as empty or by an asynchronous fetch of the new occupant.
            InitSlotRoleInfo(slotId);
        }

        // Runs after the loop so earnings and buttons use the mySlotId decided above.
        RefreshPrimiEarning();
        RefreshAllSlotBtn();
        lastRefreshTimeStamp = LocalServerTimeManager.Instance.GetNowTime();
        // With no slot found for the player, the player's avatar is drawn on the safe-area cell.
        if (mySlotId == 0)
        {
            SetSafeAreaInfo(true);
        }

        // 当前玩家占用有位置或在抢占位置信息时，初始化时的滚动条定位到玩家所在页
        if (!isInited)
        {
            isInited = true;
            // Scrolls only when the player sits in a normal slot; the early return leaves isInited
            // true, so the jump is never retried.
            if (mySlotId != 0 && mySlotId != SafeSlotID)
            {
                if (!allSlotInfo.ContainsKey(mySlotId)) return;
                WrestSlotInfo info = allSlotInfo[mySlotId];
                ScrollList list = spriteLink.GetScroll("slotList");
                Vector3 orgLoc = list.panel.transform.localPosition;
                float width = list.grid.cellWidth;
                // Each page is one grid cell wide, so page 2 with a cell width of 600 springs the
                // panel to x = -1200, keeping y and z.
                SpringPanel.Begin(list.panel.gameObject, new Vector3(-info.page * width, orgLoc.y, orgLoc.z), 8f);
            }
        }
    }

    // 初始化抢位置角色信息
    private void InitSlotRoleInfo(uint slotId)
    {
        // Empty slot: hide the widget, remove the animation objects under Child/Sprite, and hide
        // the halo that only quality-3 slots get.
        if (!allSlotInfo.ContainsKey(slotId)) return;
        WrestSlotInfo info = allSlotInfo[slotId];
        if (info.roleId == 0)
        {
            Transform t = info.slotGO.transform;
            Transform Item = t.FindChild("Child/Item/bg/Item");
            Item.gameObject.SetActive(false);
            Transform sprite = t.FindChild("Child/Sprite");
            foreach (Transform t_child in sprite)
            {
                Destroy(t_child.gameObject);
            }
            if (info.slotQuality == 3)
            {
                Transform Ani = t.FindChild("Child/Ani");
                if (Ani != null)
                {
                    Ani.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // The slot id travels as the user object so OnRecvRoleBaseInfo knows which cell to
            // fill.
            LocalCacheInfoController.Instance.GetPlayerBaseInfo(info.roleId, OnRecvRoleBaseInfo, slotId);
        }
    }


    /// <summary>
    /// Callback of the base-info fetch; returns without change when the info, the slot or the role
    /// config is missing.
    /// </summary>
    private void OnRecvRoleBaseInfo(PlayerBaseInfo info, System.Object obj)
    {
        if (info == null) return;
        uint slotId = (uint)obj;
        if (!allSlotInfo.ContainsKey(slotId)) return;
        WrestSlotInfo slotInfo = allSlotInfo[slotId];
        // The displayed role config is chosen from the occupant's job, gender and level.
        RoleBase roleCfg = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level));
        if (roleCfg == null) return;
        Transform tf = slotInfo.slotGO.transform;
        // Quality-3 slots get a halo: an existing "Ani" child is reused, otherwise one is created
        // and named "Ani" so later FindChild calls locate it.
        if (slotInfo.slotQuality == 3)
        {
            Transform Ani = tf.FindChild("Child/Ani");
            if (Ani != null)
            {
                Ani.gameObject.SetActive(true);
            }
            else
            {
                GameObject ani = NGUITools.AddChild(tf.FindChild("Child").gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + "Ani025_Halo"));
                ani.name = "Ani";
                ani.transform.localPosition = new Vector3(0, 75, 0);
                ani.transform.localScale = new Vector3(0.6f, 0.6f, 1);
            }
        }
        Transform Item = tf.FindChild("Child/Item/bg/Item");
        Item.gameObject.SetActive(true);
        UISprite icon = Item.FindChild("Icon").GetComponent<UISprite>();
        // The config icon is set first; a non-empty remote icon url later replaces it in
        // OnImageLoaded.
        IconDynAtlasManager.Instance.SetSprite(icon, roleCfg.iconAtlasPath, roleCfg.iconSpriteName);
        string url = info.baseInfo.icon;
        if(!string.IsNullOrEmpty(url))
        {
            ImageManager.Instance.GetTexture(url, OnImageLoaded, icon);
        }
        UILabel name = Item.FindChild("Label01").GetComponent<UILabel>();
        LanguageManager.Instance.SetSpriteText(name, info.baseInfo.nick);
        Transform sprite = tf.FindChild("Child/Sprite");
        // Old occupant animations are removed before a new one is added, so a cell never keeps
        // two.
        foreach (Transform t_child in sprite)
        {
            Destroy(t_child.gameObject);
        }
        // The animation id is the job and gender digits joined as text, e.g. job 2 and gender 1
        // give "21", parsed as 21.
        FightAnimaBase fightAnimaCfg = ConfigInstance.Instance().GetFightAnimaById(uint.Parse(roleCfg.m_Job.ToString() + roleCfg.m_Gender.ToString()));
        GameObject animation = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(fightAnimaCfg.m_PrefabPath);
        // The added UIPanel gives the animation its own panel before it is attached under the
        // cell.
        animation.AddComponent<UIPanel>();
        UIHelper.AddGO2ExistPanel(sprite.gameObject, animation);
        BoneAnimationElvato2 bone = animation.GetComponent<BoneAnimationElvato2>();
        bone.CharShaderName = Consts.CharCutShader2;
        bone.Play(Consts.AnimName_01DaiJi, 1);
    }

    /// <summary>
    /// Receives a downloaded icon; obj is the UISprite passed to GetTexture.
    /// </summary>
    void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        // Both the UISprite's atlas and its sprite name are replaced by the downloaded ones.
        if (obj == null) return;
        UISprite sprite = (UISprite)obj;
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
    }

    // 刷新所有抢位置按钮
    private void RefreshAllSlotBtn()
    {
        // Player has no slot or sits in the safe area: every slot except the safe one shows an
        // "occupy" button carrying its slot id.
        if (mySlotId == 0 || mySlotId == SafeSlotID)
        {
            foreach (WrestSlotInfo info in allSlotInfo.Values)
            {
                Transform t = info.slotGO.transform;
                GameObject btn = t.FindChild("Child/Button").gameObject;
                if (info.slotId == SafeSlotID)
                {
                    btn.SetActive(false);
                }
                else
                {
                    btn.SetActive(true);
                }
                UILabel btnLabel = NGUITools.GetComponentInChildren<UILabel>(btn);
                LanguageManager.Instance.SetSpriteTextWithStringId(btnLabel, "wrest.occupy");
                // The handler is rewired on every refresh, so a button that showed "leave" before
                // now calls OnClickOccupy.
                UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(btn);
                message.target = this.gameObject;
                message.functionName = "OnClickOccupy";
                message.data = info.slotId;
            }
        }
        else
        {
            // Player holds a slot: only that slot's button is shown, as "leave"; all other buttons
            // are hidden.
            foreach (WrestSlotInfo info in allSlotInfo.Values)
            {
                Transform t = info.slotGO.transform;
                GameObject btn = t.FindChild("Child/Button").gameObject;
                if (info.slotId == mySlotId)
                {
                    btn.SetActive(true);
                    UILabel btnLabel = NGUITools.GetComponentInChildren<UILabel>(btn);
                    LanguageManager.Instance.SetSpriteTextWithStringId(btnLabel, "wrest.leave");
                    UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(btn);
                    message.target = this.gameObject;
                    message.functionName = "OnClickLeave";
                    message.data = info.slotId;
                }
                else
                {
                    btn.SetActive(false);
                }
            }
        }
    }

    // 初始化抢位置收益信息
    private void InitSlotEarningInfo()
    {
        // Any failed lookup (negative index, zero level range, no slots) returns before
        // allSlotInfo is filled, leaving the panel with no slots.
        int rangeIndex = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WrestSlot) as WrestSlotConfig).GetMyLevelRangeIndex(1);
        if (rangeIndex < 0)
        {
            return;
        }
        // The area label is one-based, so range index 0 is shown as area 1.
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("areaindex"), "wrest.area", rangeIndex + 1);
        Vector2 rangeValue = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WrestSlot) as WrestSlotConfig).GetMyLevelRange(1);
        if (rangeValue == Vector2.zero)
        {
            return;
        }
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("containlv"), "wrest.levelrange", rangeValue.x, rangeValue.y);
        List<WrestSlotBase> allSlots = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WrestSlot) as WrestSlotConfig).GetSlotInfosByTypeAndLevelRange(1);
        if (allSlots.Count == 0)
        {
            return;
        }
        Transform page1 = spriteLink.GetTransform("page1");
        Transform page2 = spriteLink.GetTransform("page2");
        Transform page3 = spriteLink.GetTransform("page3");
        // Cells are laid out eight per page: index 0 to 7 on page1, 8 to 15 on page2 and 16 to 23
        // on page3, each named "0" plus the position on its page, e.g. index 10 uses "02" on
        // page2.
        for (int i = 0; i < allSlots.Count; i++)
        {
            WrestSlotInfo info = new WrestSlotInfo();
            if (i == 0)
            {
                info.slotGO = page1.FindChild("0" + i).gameObject;
                // The first configured slot is the safe area, so its id becomes SafeSlotID.
                SafeSlotID = allSlots[i].Id;
                info.page = 0;
            }
            else if (i > 0 && i < 8)
            {
                info.slotGO = page1.FindChild("0" + i).gameObject;
                info.page = 0;
            }
            else if (i >= 8 && i < 16)
            {
                info.slotGO = page2.FindChild("0" + (i - 8)).gameObject;
                info.page = 1;
            }
            else if (i >= 16 && i < 24)
            {
                info.slotGO = page3.FindChild("0" + (i - 16)).gameObject;
                info.page = 2;
            }
            else
            {
                // Slots beyond the 24th have no cell and are left out of allSlotInfo.
                continue;
            }
            info.slotId = allSlots[i].Id;
            info.earningRate = allSlots[i].rate;
            info.slotQuality = allSlots[i].quality;
            allSlotInfo[info.slotId] = info;
            // Must follow the dictionary insert because InitSingleSlotGO looks the slot up by id.
            InitSingleSlotGO(info.slotId);
        }
    }

    // 初始化单个抢位置
    private void InitSingleSlotGO(uint slotId)
    {
        if (!allSlotInfo.ContainsKey(slotId)) return;
        WrestSlotInfo info = allSlotInfo[slotId];
        // Slots whose quality has no background sprite stay without a label, a background and a
        // click handler.
        if (!slotQuality2ChiarSprite.ContainsKey(info.slotQuality))
        {
            return;
        }
        Transform t = info.slotGO.transform;
        // 座位收益
        UILabel Label01 = t.FindChild("Child/01/Label01").GetComponent<UILabel>();
        // The float cast keeps the fraction when the rate is divided by PERCENT_BASE before it is
        // scaled by 100.
        LanguageManager.Instance.SetSpriteTextWithStringId(Label01, "wrest.earningRate", (float)info.earningRate / Consts.PERCENT_BASE * 100);
        // 底板
        UISprite bgSprite = t.FindChild("Child/Sprite").GetComponent<UISprite>();
        // Child/Sprite is both this background UISprite and the parent of the occupant animation
        // objects.
        bgSprite.spriteName = slotQuality2ChiarSprite[info.slotQuality];
        bgSprite.MakePixelPerfect();
        // 按钮 
        // 查看占用信息按钮
        UIButtonMessage chaKanZhanYongBtn = UIButtonMessage.AttachUIButtonMessageForGO(info.slotGO);
        // Clicking the cell itself opens the occupant's details through OnClickCheckInfo.
        chaKanZhanYongBtn.target = this.gameObject;
        chaKanZhanYongBtn.functionName = "OnClickCheckInfo";
        chaKanZhanYongBtn.data = slotId;
    }

    // 刷新主货币收益信息
    private void RefreshPrimiEarning()
    {
        // Without a slot the income shown is that of the safe area; otherwise it is that of
        // mySlotId.
        if (mySlotId == 0)
        {
            WrestSlotBase wrestSlotCfg = ConfigInstance.Instance().GetWrestSlotInfoByID(SafeSlotID);
            if (wrestSlotCfg == null) return;
            LootBase lootCfg = ConfigInstance.Instance().GetLoot(wrestSlotCfg.lootId);
            if (lootCfg == null) return;
            // Each non-zero loot entry rewrites the same label, so the text of the last non-zero
            // entry visited is what stays.
            foreach (uint paramType in lootCfg.allPrograms.Keys)
            {
                if (lootCfg.allPrograms[paramType] != 0 )
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("primireward"), "wrest.primiincome", LanguageManager.Instance.GetTextById(((EParamAwardType)paramType).ToString()) + lootCfg.allPrograms[paramType]);
                }
            }
        }
        else
        {
            WrestSlotBase wrestSlotCfg = ConfigInstance.Instance().GetWrestSlotInfoByID(mySlotId);
            if (wrestSlotCfg == null) return;
            LootBase lootCfg = ConfigInstance.Instance().GetLoot(wrestSlotCfg.lootId);
            if (lootCfg == null) return;
            foreach (uint paramType in lootCfg.allPrograms.Keys)
            {
                if (lootCfg.allPrograms[paramType] != 0 )
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("primireward"), "wrest.primiincome", LanguageManager.Instance.GetTextById(((EParamAwardType)paramType).ToString()) + lootCfg.allPrograms[paramType]);
                }
            }
        }
    }

    /// <summary>
    /// Reads the next opening of type 1; if none exists it returns before wiring the close button
    /// and before Refresh.
    /// </summary>
    protected override void OnStart()
    {
        timeLabel = spriteLink.GetSpriteText("opentime");
        WrestSlotTimeTemplate wrestSlotTimeTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WrestSlotTime) as WrestSlotTimeConfig).GetNearestNextWrestSlotOpenTimeByType(1);
        if (wrestSlotTimeTemplate == null) return;
        // Close time is the start time of day plus the duration, e.g. 20:30 with lastTime 1800
        // gives 73800 + 1800 = 75600.
        closeTimeStamp = (int)wrestSlotTimeTemplate.beginHour * 3600 + (int)wrestSlotTimeTemplate.beginMinute * 60 + (int)wrestSlotTimeTemplate.lastTime;
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickClose";
        // Draws the challenge counter once the time settings are read.
        Refresh();
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        // The same server time feeds both the countdown and the refresh throttle.
        uint nowTimeStamp = LocalServerTimeManager.Instance.GetNowTime();
        DateTime nowTime = LocalServerTimeManager.ConvertIntDateTime(nowTimeStamp);
        // Reduces now to seconds since midnight so it matches closeTimeStamp.
        int nowSecStamp = nowTime.Hour * 3600 + nowTime.Minute * 60 + nowTime.Second; 
        // After the close time the label keeps the last countdown value shown.
        if (nowSecStamp <= closeTimeStamp)
        {
            LanguageManager.Instance.SetSpriteText(timeLabel, Utility.IntToTime(closeTimeStamp - nowSecStamp)); 
        }
        // Requests new slot data when more than 10 seconds have passed since the last refresh;
        // SetSlotInfo also resets this timestamp.
        if (nowTimeStamp > lastRefreshTimeStamp + 10)
        {
            GSNetManager.Instance.SendCGWrestSlotReq();
            lastRefreshTimeStamp = nowTimeStamp;
        }
    }

    public override void Refresh()
    {
        base.Refresh();
        // Total challenges are the constant with id 2533 plus the extra times bought today.
        uint freeChallengeTimes = ConfigInstance.Instance().SCGetConstantValueById(2533) + HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_WrestSlotFastBuyAddTimes);
        uint haveChallengeTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_WrestSlotTime);
        // Shown as remaining/total, e.g. 5 + 2 total with 3 used gives "4/7".
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("times"), string.Empty + (freeChallengeTimes - haveChallengeTimes) + "/" + freeChallengeTimes);
    }

    /// <summary>
    /// The slot id comes from the data stored on the cell's UIButtonMessage in InitSingleSlotGO.
    /// </summary>
    private void OnClickCheckInfo(GameObject go)
    {
        uint slotId = (uint)go.GetComponent<UIButtonMessage>().data;
        if (!allSlotInfo.ContainsKey(slotId)) return;
        uint roleId = allSlotInfo[slotId].roleId;
        // Empty slots and the player's own slot open nothing.
        if (roleId == 0 || roleId == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId)) return;
        // The PBHero goes to the fetch as user data and comes back as obj in OnGetPlayerAllInfo.
        PBHero compreAll = new PBHero();
        compreAll.id = roleId;
        compreAll.type = 1;
        LocalCacheInfoController.Instance.GetAllPlayerInfo(roleId, OnGetPlayerAllInfo, compreAll);
    }

    /// <summary>
    /// Shows the fetched player in a modal squad view, passing true to SetInfo.
    /// </summary>
    private void OnGetPlayerAllInfo(PlayerAllInfo info, System.Object obj)
    {
        GameObject GM_015SwordDetate = (GameObject)GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_015Sword_Detate));
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, GM_015SwordDetate);
        CheckSquadController squad = GM_015SwordDetate.GetComponent<CheckSquadController>();
        squad.SetInfo(info, (PBHero)obj, true);
    }

    /// <summary>
    /// Opens a squad view on GS_UI_MODULE (SetInfo with false) and a player-info view on
    /// GS_UI_MODULE_2, both for the same PBHero.
    /// </summary>
    private void OnRecvAllInfo(PlayerAllInfo info, System.Object obj)
    {
        PBHero compreAll = (PBHero)obj;
        GameObject GM_015SwordDetate = (GameObject)GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_015Sword_Detate));
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, GM_015SwordDetate);
        GM_015SwordDetate.GetComponent<CheckSquadController>().SetInfo(info, compreAll, false);
        GameObject GM_053ChaKantaRenXinXi = (GameObject)GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi));
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, GM_053ChaKantaRenXinXi);
        CheckPlayerInfoController checkInfcontroller = GM_053ChaKantaRenXinXi.GetComponent<CheckPlayerInfoController>();
        checkInfcontroller.SetInfo(info, (PBHero)obj);
    }

    private void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO(0, 8);
    }

    /// <summary>
    /// Per-slot state: config values set once in InitSlotEarningInfo, and roleId changed by server
    /// updates, with 0 meaning empty.
    /// </summary>
    class WrestSlotInfo
    {
        public uint slotId;
        public uint roleId;
        public uint earningRate;
        public GameObject slotGO;
        /// <summary>
        /// Zero-based page index, used in SetSlotInfo to scroll the list.
        /// </summary>
        public uint page; // 在第几页
        /// <summary>
        /// Key into slotQuality2ChiarSprite; quality 3 also gets a halo animation.
        /// </summary>
        public uint slotQuality;
    }

    /// <summary>
    /// The object AddShakeAnim last shook, read by StopShakeAnim when its delayed call runs.
    /// </summary>
    GameObject nowGO;

    void AddShakeAnim(GameObject go)
    {
        // Shakes the button's parent, not the button itself.
        nowGO = go.transform.parent.gameObject;
        Animation anim = nowGO.GetComponent<Animation>();
        // The Shake clip is added only the first time an object is shaken; later calls reuse it.
        if (anim == null)
        {
            anim = nowGO.AddComponent<Animation>();
            AnimationClip animatonClip = ResourceLoader.LoadResourceByName(Consts.StatusPath + "Shake") as AnimationClip;
            anim.AddClip(animatonClip, "Shake");
        }
        anim.Play("Shake");
        // Invoke calls StopShakeAnim by name 0.2 seconds later, cutting the clip short.
        Invoke("StopShakeAnim", 0.2f);
    }

    void StopShakeAnim()
    {
        // Does nothing if the shaken object is gone or has no Animation.
        if (nowGO == null) return;
        Animation anim = nowGO.GetComponent<Animation>();
        if (anim == null) return;
        anim.Stop();
    }

    // 占领，抢位置操作
    private void OnClickOccupy(GameObject go)
    {
        uint slotId = (uint)go.GetComponent<UIButtonMessage>().data;
        // Only an occupied slot costs a challenge: if used challenges reach the daily limit
        // (bought times plus constant 2533), the fast-buy prompt opens and no fight starts; the
        // slot id must be a key of allSlotInfo.
        if (allSlotInfo[slotId].roleId != 0 && HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_WrestSlotTime) >= HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_WrestSlotFastBuyAddTimes) + ConfigInstance.Instance().SCGetConstantValueById(2533))
        {
            FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_WrestSlotTimes, ERemindTipType.FB_Wrest_ChallengeTimes, null);
            return;
        }
        // An empty slot, or an occupied one with challenges left, starts a WrestSlot fight for
        // this slot id.
        FightController.Instance.StartFight(FightType.WrestSlot, slotId);
        AddShakeAnim(go);

    }
    // 离开操作
    private void OnClickLeave(GameObject go)
    {
        // Sends the leave request only; the panel is not changed until OnLeaveSuccess is called.
        uint slotId = (uint)go.GetComponent<UIButtonMessage>().data;
        // type 1 matches the slot type the panel loads from config.
        CGLeaveWrestSlotReq msg = new CGLeaveWrestSlotReq();
        msg.type = 1;
        msg.id = slotId;
        GSNetManager.Instance.SendData("protocol.CGLeaveWrestSlotReq", msg);
        AddShakeAnim(go);
    }

    // 离开成功回调
    public void OnLeaveSuccess()
    {
        // Expects mySlotId to still name a known slot when called, as the dictionary indexer
        // throws on a missing key.
        allSlotInfo[mySlotId].roleId = 0;
        // Redraws the old slot as empty before mySlotId is cleared.
        InitSlotRoleInfo(mySlotId);
        mySlotId = 0;
        // With mySlotId now 0, this shows the safe-area income.
        RefreshPrimiEarning();
        RefreshAllSlotBtn();
        SetSafeAreaInfo(true);
    }

    // 某个位置角色变更回调
    public void OnMySlotChange(GCWrestSlotRewardNtf data)
    {
        // Notices for slot ids that are not configured are logged and ignored.
        if (!allSlotInfo.ContainsKey(data.id))
        {
            Debug.LogError("UnContain Slot Id: " + data.id);
            return;
        }
        // A notice about another player resets mySlotId to 0 only when it concerns the player's
        // own slot.
        if (data.role_id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId))
        {
            // The player's own move also removes the avatar from the safe-area cell.
            mySlotId = data.id;
            SetSafeAreaInfo(false);
        }
        else if (data.id == mySlotId)
        {
            mySlotId = 0;
        }
        // Runs after mySlotId is updated so the income matches the new seat.
        RefreshPrimiEarning();
        WrestSlotInfo info = allSlotInfo[data.id];
        // The occupant is stored before the redraw, which reads roleId.
        info.roleId = data.role_id;
        InitSlotRoleInfo(data.id);
        RefreshAllSlotBtn();
    }

    // 安全区信息
    public void SetSafeAreaInfo(bool siteOnSafeArea)
    {
        // The avatar is chosen from the hero's own job, gender and level; nothing is drawn if that
        // role config or the safe slot is missing.
        RoleBase roleCfg = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Job),
            HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Gender),
            HeroData.Instance.HeroLevel));
        if (roleCfg == null)
            return;
        if (!allSlotInfo.ContainsKey(SafeSlotID))
        {
            return;
        }
        Transform tf = allSlotInfo[SafeSlotID].slotGO.transform;
        Transform Item = tf.FindChild("Child/Item/bg/Item");
        Transform Icon = Item.FindChild("Icon");
        UISprite icon = Icon.GetComponent<UISprite>();
        UILabel name = Item.FindChild("Label01").GetComponent<UILabel>();
        // true places the player on the safe-area cell with icon, name and an animation.
        if (siteOnSafeArea)
        {
            Transform sprite = tf.FindChild("Child/Sprite");
            Item.gameObject.SetActive(true);
            IconDynAtlasManager.Instance.SetSprite(icon, roleCfg.iconAtlasPath, roleCfg.iconSpriteName);
            string url = HeroData.Instance.HeroIcon;
            if (!string.IsNullOrEmpty(url))
            {
                ImageManager.Instance.GetTexture(url, OnImageLoaded, icon);
            }
            LanguageManager.Instance.SetSpriteText(name, HeroData.Instance.HeroName);
            // An animation is added only when none is present, so repeated calls do not stack
            // avatars.
            if (sprite.childCount == 0)
            {
                FightAnimaBase fightAnimaCfg = ConfigInstance.Instance().GetFightAnimaById(uint.Parse(roleCfg.m_Job.ToString() + roleCfg.m_Gender.ToString()));
                GameObject animation = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(fightAnimaCfg.m_PrefabPath);
                animation.AddComponent<UIPanel>();
                UIHelper.AddGO2ExistPanel(sprite.gameObject, animation);
                BoneAnimationElvato2 bone = animation.GetComponent<BoneAnimationElvato2>();
                bone.CharShaderName = Consts.CharCutShader2;
                bone.Play(Consts.AnimName_01DaiJi, 1);
            }
        }
        else
        {
            // false removes the player from the safe-area cell: the animation objects are
            // destroyed and the widget is hidden.
            Transform sprite = tf.FindChild("Child/Sprite");
            foreach (Transform t_child in sprite)
            {
                Destroy(t_child.gameObject);
            }
            Item.gameObject.SetActive(false);
            // Updates the income label after the player leaves the safe area.
            RefreshPrimiEarning();
        }
    }
}
