/*
 * Drives a scroll list of slave slots built from the hero's slave data, showing each held slave's
 * income, flog cooldown and release countdown. Awake and OnStart prepare the scroll and read
 * config values, and the content provider then calls back into FetchObj, InitObj and ReleaseObj
 * per row. Rows are indexed by position in mySlavers, which is the same list object HeroData
 * holds. OnUpdate rewrites the labels of every row registered in refreshSprites about once a
 * second. Button handlers send network requests, and their answers come back through the public
 * OnRecv and On…Success methods.
 */
using System.Collections.Generic;

using UnityEngine;

using data;
using protocol;

public class SlaverMineList : IPanelBase {
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null while no panel exists.
    /// </summary>
    static SlaverMineList instance;
    SpriteLink spriteLink;

    ScrollList scroll;

    /// <summary>
    /// Taken by reference from HeroData, so entries that OnUpdate nulls in db.slavers show up here
    /// as empty slots; a null entry or role_id 0 means an empty slot.
    /// </summary>
    List<PBMySlaver> mySlavers;

    uint originalIncome;
    /// <summary>
    /// Used only in the flog success text, divided by 100 with integer division.
    /// </summary>
    uint addRate;
    uint addKeepTime;
    uint incRate;
    /// <summary>
    /// Seconds during which OnClickGetSlaver reuses lastRecvRoleIds instead of asking the server
    /// again.
    /// </summary>
    uint refreshListCD;
    /// <summary>
    /// OnClickGetSlaver reuses the cached free list while this plus refreshListCD is later than the
    /// server's current time.
    /// </summary>
    public uint lastRefreshListTimeStamp;

    /// <summary>
    /// Daily cap from the VIP config for the current VIP level, written through a ref parameter in
    /// OnStart.
    /// </summary>
    uint getSlaverMaxNum;

    /// <summary>
    /// Collects real frame time so the body of OnUpdate runs roughly once a second.
    /// </summary>
    float refreshCD = 0f;//handle income refresh

    /// <summary>
    /// While true, OnUpdate sends no data request for expired rows; OnRecvNewData clears it.
    /// </summary>
    bool sending = false;

    bool canRefreshList = false;

    /// <summary>
    /// Sum of the row totals from the last update tick; only rows present in refreshSprites add to
    /// it.
    /// </summary>
    uint nowTotalIncome = 0;

    /// <summary>
    /// Slot index of the empty row whose get button was clicked; it is handed to SlaverFreeList.
    /// </summary>
    int lastSelectedIdx = 0;

    /// <summary>
    /// The last free list shown, passed again as-is while the refresh cooldown lasts.
    /// </summary>
    List<uint> lastRecvRoleIds;

    string lastFlogSlaverNick = string.Empty;
    /// <summary>
    /// The single flog result animation; it is reused while it exists and is destroyed on click.
    /// </summary>
    GameObject nowFlogAniGO = null;

    /// <summary>
    /// Label and button references for occupied rows that are on screen, keyed by row index.
    /// InitObj adds them, while ReleaseObj and the expiry pass in OnUpdate remove them.
    /// </summary>
    Dictionary<int, NeedRefreshSprites> refreshSprites = new Dictionary<int, NeedRefreshSprites>();

    public SlaverMineList () {}

    public static SlaverMineList Instance {
        get {
            return instance;
        }
    }

    /// <summary>
    /// Runs before OnStart, so scroll is ready when the content provider is attached.
    /// </summary>
    void Awake () {
        instance = this;

        spriteLink = this.gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("list");
    }

    /// <summary>
    /// The provider is attached last, after the config values and mySlavers are set, because its
    /// callbacks index mySlavers and compare against the VIP cap.
    /// </summary>
    protected override void OnStart () {
        base.OnStart();

        // Sends clicks on the panel's "get" button to OnClickGet by method name.
        UIButtonMessage getMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("get").gameObject);
        getMsg.target = this.gameObject;
        getMsg.functionName = "OnClickGet";

        originalIncome = ConfigInstance.Instance().SCGetConstantValueById(31007);
        addRate = ConfigInstance.Instance().SCGetConstantValueById(31008);
        addKeepTime = ConfigInstance.Instance().SCGetConstantValueById(31004);
        incRate = ConfigInstance.Instance().SCGetConstantValueById(31013);
        refreshListCD = (uint)ConfigInstance.Instance().GetConstantFloatValue(701);

        // The VIP level picks the daily get limit stored in getSlaverMaxNum.
        uint viplv = ConfigInstance.Instance().GetMyVIPLV();
        (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPControl) as VIPControlConfig)
         .GetParamFuncParam(data.EVIPControlType.VCT_MaxHoldNumDay, viplv, ref getSlaverMaxNum);

        RefreshGetSlaverTimes();

        GetMineSlaversData();

        scroll.gridDyn.SetContentProvider(new SlaverMineListContentProvider(this));
    }

    protected override void OnDestroyCallBack () {
        base.OnDestroyCallBack();

        instance = null;
    }

    /// <summary>
    /// Once a second, recomputes each registered row's rate, total, flog state and release
    /// countdown, then drops the rows whose release time has passed.
    /// </summary>
    protected override void OnUpdate () {
        base.OnUpdate();

        // The timer resets to zero and does not subtract, so any time over one second is dropped.
        // At 0.016 s per frame the body runs about every 63 frames.
        refreshCD += RealTime.deltaTime;
        if (refreshCD < 1) return;
        refreshCD = 0;

        PBSlaveDataDB db = HeroData.Instance.mSlaveData;
        // Without slave entries there is nothing to refresh, and nowTotalIncome keeps its last
        // value.
        if (db == null || db.slavers == null || db.slavers.Count == 0) return;

        uint nowTime = LocalServerTimeManager.Instance.GetNowTime();

        nowTotalIncome = 0;

        if (refreshSprites.Count > 0) {
            // Expired keys are collected here and removed after the loop, because removing from a
            // Dictionary while enumerating its Keys throws.
            List<int> delSlaverIdx = new List<int>();
            foreach(int key in refreshSprites.Keys) {
                NeedRefreshSprites sprites = refreshSprites[key];
                // refresh per income
                uint per = LuaCalcValue.CalcIncomePerMin(sprites.slaverInfo.start_cal_income_time, sprites.slaverInfo.end_flog_time, sprites.slaverInfo.end_time, HeroData.Instance.HeroLevel, nowTime);
                // refresh total income

                uint totalIncome = sprites.slaverInfo.cur_income + LuaCalcValue.GetSlaveIncome(HeroData.Instance.HeroLevel, sprites.slaverInfo.start_cal_income_time, sprites.slaverInfo.end_flog_time, db.slaveholder_over_time, nowTime);
                
                // An end_flog_time later than start_cal_income_time counts as a flog having been
                // applied. The button stays disabled until end_flog_time passes. For example, end
                // 1000 and now 940 shows IntToTime(60) as the cooldown.
                if (sprites.slaverInfo.end_flog_time > sprites.slaverInfo.start_cal_income_time) {//has flog
                    if (sprites.slaverInfo.end_flog_time < nowTime) {//flog cd finished
                        if (!sprites.flogBtn.isEnabled) {
                            sprites.flogBtn.isEnabled = true;
                            sprites.flogCDLabel.text = string.Empty;
                        }
                    } else {//still has cd
                        if (sprites.flogBtn.isEnabled) {
                            sprites.flogBtn.isEnabled = false;
                        }
                        LanguageManager.Instance.SetSpriteTextWithStringId(sprites.flogCDLabel, "slaver.mine.canflog", Utility.IntToTime((int)(sprites.slaverInfo.end_flog_time - nowTime)));
                    }
                } else {//no flog
                    // With no flog applied, the button is re-enabled once end_flog_time is in the
                    // past.
                    if (sprites.slaverInfo.end_flog_time < nowTime && !sprites.flogBtn.isEnabled) {
                        sprites.flogBtn.isEnabled = true;
                        sprites.flogCDLabel.text = string.Empty;
                    }
                }

                // The label shows 60 times the value returned, so a result of 5 is displayed as
                // 300.
                per *= 60;
                sprites.perLabel.text = per.ToString();
                sprites.totalLabel.text = totalIncome.ToString();

                nowTotalIncome += totalIncome;

                // A release time in the future shows a countdown; otherwise the row is marked free
                // and queued for removal.
                if (sprites.slaverInfo.end_time > nowTime) {
                    LanguageManager.Instance.SetSpriteTextWithStringId(sprites.cdLabel, "slaver.mine.befree", Utility.IntToTime((int)(sprites.slaverInfo.end_time - nowTime)));
                } else {//expired
                    delSlaverIdx.Add(key);

                    LanguageManager.Instance.SetSpriteTextWithStringId(sprites.cdLabel, "slaver.mine.free", null);

                    // A fresh data request goes out only while SlaverPanel is open and no request
                    // is pending.
                    if (SlaverPanel.Instance != null && !sending) {
                        GSNetManager.Instance.SendCGSlaveDataReq();
                    }
                }
            }

            // The ContainsKey check skips keys that are no longer in the dictionary.
            for (int i = 0; i < delSlaverIdx.Count; ++i) {
                if (!refreshSprites.ContainsKey(delSlaverIdx[i])) continue;

                PBMySlaver delSlave = refreshSprites[delSlaverIdx[i]].slaverInfo;
                refreshSprites.Remove(delSlaverIdx[i]);
                
                // Nulls the first entry with a matching role_id instead of removing it, so the
                // list length and the row indices of the other slots stay the same.
                for (int j = 0; j < db.slavers.Count; ++j) {
                    if (db.slavers[j] != null && db.slavers[j].role_id == delSlave.role_id) {
                        db.slavers[j] = null;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Leaves mySlavers unchanged when HeroData has no slave data yet.
    /// </summary>
    void GetMineSlaversData () {
        if (HeroData.Instance.mSlaveData == null) return;

        mySlavers = HeroData.Instance.mSlaveData.slavers;
    }

    /// <summary>
    /// The row count is the VIP limit on slaves held at once, not the number held, so the rows past
    /// the occupied entries render as empty slots.
    /// </summary>
    public int GetContentCount () {
        uint slaverCount = 0;

        uint viplv = ConfigInstance.Instance().GetMyVIPLV();
        (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPControl) as VIPControlConfig)
         .GetParamFuncParam(data.EVIPControlType.VCT_MaxHoldNumMeanWhile, viplv, ref slaverCount);

        return (int)slaverCount;
    }

    /// <summary>
    /// Returns -1 beyond the row count, 0 for an empty slot (past the list end, null, or role_id 0)
    /// and 1 for an occupied slot.
    /// </summary>
    public int GetItemTypeByIdx (int idx) {
        if (idx >= GetContentCount()) return -1;

        if (idx >= mySlavers.Count || mySlavers[idx] == null || mySlavers[idx].role_id == 0) return 0;

        return 1;
    }

    /// <summary>
    /// Uses the same empty-slot test as GetItemTypeByIdx to choose which pooled prefab to fetch.
    /// </summary>
    public GameObject FetchObj (int idx) {
        if (idx >= GetContentCount()) return null;

        GameObject ret = null;
        if (idx >= mySlavers.Count || mySlavers[idx] == null || mySlavers[idx].role_id == 0) {
            ret = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_071NuLi_MineList_NullRes);
        } else {
            ret = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_071NuLi_MineList_Res);
        }
        return ret;
    }

    /// <summary>
    /// An empty row only wires its get button. An occupied row gets placeholder text and icon, is
    /// registered for per-second refresh, and then requests the player's base info, which arrives
    /// in InitOneObj with idx as state.
    /// </summary>
    public void InitObj (int idx) {
        if (idx >= GetContentCount()) return;

        PBMySlaver slaver = null;
        if (idx < mySlavers.Count) {
            slaver = mySlavers[idx];
        }

        if (slaver == null || slaver.role_id == 0) {
            GameObject lGO = scroll.gridDyn.GetGOByIndex(idx);
            if(lGO == null) return;
            SpriteLink lBindInfo = lGO.GetComponent<SpriteLink>();

            UIButton getBtn = lBindInfo.GetButton("getBtn");
            UIButtonMessage getMsg = UIButtonMessage.AttachUIButtonMessageForGO(getBtn.gameObject);
            getMsg.target = this.gameObject;
            getMsg.functionName = "OnClickGetSlaver";
            // The row index travels on the button so OnClickGetSlaver knows which slot was chosen.
            getMsg.data = idx;
        } else {
            GameObject lGO = scroll.gridDyn.GetGOByIndex(idx);
            if(lGO == null) return;
            SpriteLink lBindInfo = lGO.GetComponent<SpriteLink>();

            LanguageManager.Instance.SetSpriteText(lBindInfo.GetSpriteText("nick"), slaver.nick);
            IconDynAtlasManager.Instance.SetSprite(lBindInfo.GetPackedSprite("icon"), Consts.OraginalHeadIconAtlas, Consts.OraginalHeadIconSpriteName);
            LanguageManager.Instance.SetSpriteTextWithStringId(lBindInfo.GetSpriteText("lv"), "lvAppend", 0);
            // Stays disabled until OnUpdate checks the flog cooldown on its next tick.
            lBindInfo.GetButton("flogBtn").isEnabled = false;

            NeedRefreshSprites sprites = new NeedRefreshSprites();
            sprites.cdLabel = lBindInfo.GetSpriteText("time");
            sprites.totalLabel = lBindInfo.GetSpriteText("hasget");
            sprites.perLabel = lBindInfo.GetSpriteText("getmin");
            sprites.flogCDLabel = lBindInfo.GetSpriteText("flogCD");
            sprites.flogBtn = lBindInfo.GetButton("flogBtn");
            sprites.slaverInfo = slaver;
            // Re-initialising the same row overwrites its earlier entry.
            refreshSprites[idx] = sprites;

            LocalCacheInfoController.Instance.GetPlayerBaseInfo(slaver.role_id, InitOneObj, idx);
        }
    }

    /// <summary>
    /// Runs when the player info arrives. It re-reads mySlavers[idx] with bounds and null checks
    /// because the row may have changed meanwhile. If no role config matches, it returns before
    /// wiring the flog and role buttons.
    /// </summary>
    void InitOneObj (PlayerBaseInfo info, object obj) {
        int idx = (int)obj;
        if (idx >= mySlavers.Count) return;

        PBMySlaver slaver = mySlavers[idx];
        if (slaver == null) return;

        GameObject lGO = scroll.gridDyn.GetGOByIndex(idx);
        if(lGO == null) return;
        SpriteLink lBindInfo = lGO.GetComponent<SpriteLink>();

        LanguageManager.Instance.SetSpriteTextWithStringId(lBindInfo.GetSpriteText("lv"), "lvAppend", info.baseInfo.level.ToString());

        LanguageManager.Instance.SetSpriteText(lBindInfo.GetSpriteText("nick"), info.baseInfo.nick);
        LanguageManager.Instance.SetSpriteText(lBindInfo.GetSpriteText("vipLv"), info.baseInfo.vip_level.ToString());

        UISprite icon = lBindInfo.GetPackedSprite("icon");
        RoleBase roleBase = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level));
        if (roleBase == null) return;
        IconDynAtlasManager.Instance.SetSprite(icon, roleBase.iconAtlasPath, roleBase.iconSpriteName);
        string avatarUrl = info.baseInfo.icon;
        // When the avatar texture loads, OnImageLoaded replaces the config icon; the icon sprite
        // is passed as the callback state.
        if (!string.IsNullOrEmpty(avatarUrl))
            ImageManager.Instance.GetTexture(avatarUrl, OnImageLoaded, icon);

        UIButtonMessage flogMsg = UIButtonMessage.AttachUIButtonMessageForGO(lBindInfo.GetButton("flogBtn").gameObject);
        flogMsg.target = this.gameObject;
        flogMsg.functionName = "OnClickFlog";
        // Holds the index and the nick in this order, and OnClickFlog unpacks them the same way.
        flogMsg.data = new object[2] { idx, info.baseInfo.nick };

        flogMsg = UIButtonMessage.AttachUIButtonMessageForGO(lBindInfo.GetButton("roleBtn").gameObject);
        flogMsg.target = this.gameObject;
        flogMsg.functionName = "OnClickOneRole";
        flogMsg.data = slaver.role_id;
    }

    /// <summary>
    /// Dropping the entry stops OnUpdate from writing to a pooled object that may be reused for
    /// another row.
    /// </summary>
    public void ReleaseObj (GameObject go, int idx) {
        if (go != null)
            PoolManager.Instance().ReleaseObj(go);

        if (refreshSprites.ContainsKey(idx)) {
            refreshSprites.Remove(idx);
        }
    }

    /// <summary>
    /// Refuses when today's count has reached the daily cap. Otherwise it records the slot and
    /// shows the cached free list or requests a new one, depending on the cooldown.
    /// </summary>
    void OnClickGetSlaver (GameObject go) {
        PBSlaveDataDB db = HeroData.Instance.mSlaveData;
        if (db == null) return;

        if(db.today_get_slaver_num >= getSlaverMaxNum) {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("slaver.mine.getslavernumlimit"), string.Empty);
            return;
        }

        lastSelectedIdx = (int)go.GetComponent<UIButtonMessage>().data;

        // With stamp 1000, CD 60 and now 1030, the cached list is reused. At now 1060 the sum is
        // no longer greater, so a request is sent.
        if (lastRefreshListTimeStamp + refreshListCD > LocalServerTimeManager.Instance.GetNowTime()) {
            OnRecvFreeSlaverList(lastRecvRoleIds);
        } else {
            GSNetManager.Instance.SendCGRefreshSlaverListReq();
        }
    }

    /// <summary>
    /// Shows the free list panel and caches roleIds for reuse within the cooldown.
    /// </summary>
    public void OnRecvFreeSlaverList (List<uint> roleIds) {
        GameObject freeListGO = GameSceneController.Instance.ShowGO(
            GameSceneController.CAMERA_LAYER.GS_CMAP,
            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
            Consts.GamePrefabPath + Consts.GM_071NuLi_FreeList);

        lastRecvRoleIds = roleIds;

        // The slot index is set before Init, so SlaverFreeList has it while building its list.
        freeListGO.GetComponent<SlaverFreeList>().SetGetSlaverIdx(lastSelectedIdx);
        freeListGO.GetComponent<SlaverFreeList>().Init(roleIds);
    }

    void OnClickFlog (GameObject go) {
        object[] objs = go.GetComponent<UIButtonMessage>().data as object[];
        int idxInMySlave = (int)objs[0];
        lastFlogSlaverNick = (string)objs[1];

        CGFlogReq req = new CGFlogReq();
        // The row index doubles as the index into the slave list.
        req.index = (uint)idxInMySlave;
        GSNetManager.Instance.SendData("protocol.CGFlogReq", req, false);
    }

    /// <summary>
    /// Decides from the total computed on the last update tick, not from fresh data.
    /// </summary>
    void OnClickGet () {
        if (nowTotalIncome > 0) {
            CGCollectReq req = new CGCollectReq();
            GSNetManager.Instance.SendData("protocol.CGCollectReq", req, false);
        } else {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("slaver.mine.noIncome"), string.Empty);
        }
    }

    void OnClickOneRole (GameObject go) {
        uint roleId = (uint)go.GetComponent<UIButtonMessage>().data;
        LocalCacheInfoController.Instance.GetAllPlayerInfo(roleId, CheckRoleInfo, null);
    }

    /// <summary>
    /// Opens the other-player view and hands it the info together with a hero record built from the
    /// role id in that info.
    /// </summary>
    void CheckRoleInfo(PlayerAllInfo info, object obj) {
        if (info == null) return;
        GameObject iconPrefab = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi)) as GameObject;

        GameSceneController.Instance.ShowGO(0, 12, iconPrefab);

        PBHero pbHero = new PBHero();
        pbHero.type = (uint)Hero_Const.HERO_TYPE_HERO;
        pbHero.id = info.allInfo.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);

        CheckPlayerInfoController checkPlayerInfo = iconPrefab.GetComponent<CheckPlayerInfoController>();
        checkPlayerInfo.SetInfo(info, pbHero);
    }

    /// <summary>
    /// obj is the sprite given to ImageManager.GetTexture in InitOneObj.
    /// </summary>
    void OnImageLoaded (UIAtlasDyn atlas, string spriteName, object obj) {
        if (obj == null) return;
        UISprite spr = (UISprite)obj;
        spr.atlas = atlas;
        spr.spriteName = spriteName;
    }

    /// <summary>
    /// Shows the success or failure animation with the slave's nick. An existing nowFlogAniGO is
    /// reused rather than a second one being created.
    /// </summary>
    public void OnFlogSuccess (bool success) {
        SpriteLink uiControl = null;

        if (!success) {
            if(nowFlogAniGO == null) nowFlogAniGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
                                                                                        GameSceneController.ANCHOR_LAYER.GS_UI_ANIM,
                                                                                        Consts.GamePrefabPath + Consts.GM_071NuLi_bianchi_aniFaild);
            uiControl = nowFlogAniGO.GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteTextWithStringId(uiControl.GetSpriteText("title1"), "slaver.mini.flogfaildtitle", null);
            LanguageManager.Instance.SetSpriteTextWithStringId(uiControl.GetSpriteText("desc"), "slaver.mine.flogfaild", lastFlogSlaverNick);
        } else {
            if(nowFlogAniGO == null) nowFlogAniGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
                                                                                        GameSceneController.ANCHOR_LAYER.GS_UI_ANIM,
                                                                                        Consts.GamePrefabPath + Consts.GM_071NuLi_bianchi_aniSuccess);
            uiControl = nowFlogAniGO.GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteTextWithStringId(uiControl.GetSpriteText("title"), "slaver.mini.flogsuccesstitle", null);
            // The rate is shown with integer division, so addRate 250 is shown as 2.
            LanguageManager.Instance.SetSpriteTextWithStringId(uiControl.GetSpriteText("desc"), "slaver.mine.flogsuccess", lastFlogSlaverNick, addRate / 100);
        }

        // The dismiss handler is attached after half a second, so clicks before then do not close
        // the animation.
        Invoke("AddButtonMsg", 0.5f);
    }

    void AddButtonMsg () {
        if (nowFlogAniGO == null) return;

        UIButtonMessage msg = nowFlogAniGO.AddComponent<UIButtonMessage>();
        msg.target = this.gameObject;
        msg.functionName = "OnClickDestroyFlogAnim";
    }

    /// <summary>
    /// After Destroy, Unity's null comparison treats nowFlogAniGO as null, so the next result
    /// creates a new animation.
    /// </summary>
    void OnClickDestroyFlogAnim () {
        if (nowFlogAniGO != null) {
            Destroy(nowFlogAniGO);
        }
    }

    /// <summary>
    /// Clears the pending flag. Only while the panel is active does it re-read the slave list,
    /// re-initialise the visible rows and update the header counts.
    /// </summary>
    public void OnRecvNewData () {
        this.sending = false;

        if (this.gameObject.activeSelf) {
            GetMineSlaversData();

            scroll.gridDyn.ReInitAllShowedItems(0);
            RefreshGetSlaverTimes();
        }
    }

    /// <summary>
    /// Counts occupied entries and fills the header with VIP level, held count, hold limit, today's
    /// gets and daily cap, in that order.
    /// </summary>
    void RefreshGetSlaverTimes () {
        PBSlaveDataDB db = HeroData.Instance.mSlaveData;
        if (db == null) return;
        int nowMineSlaverNum = 0;
        for (int i = 0; i < db.slavers.Count; ++i) {
            if (db.slavers[i] != null && db.slavers[i].role_id != 0) {
                ++nowMineSlaverNum;
            }
        }
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("hasGetTimes"), "slaver.mine.todayHasGetTimes",
                                                           ConfigInstance.Instance().GetMyVIPLV(), nowMineSlaverNum, GetContentCount(),
                                                           db.today_get_slaver_num, getSlaverMaxNum);
    }

    public void OnGetSuccess (data.PBLootReward reward) {
        GameSceneController.Instance.ShowRewards(reward, string.Empty, false);
    }

    /// <summary>
    /// Per-row references that OnUpdate rewrites each second, together with the slave record they
    /// display.
    /// </summary>
    class NeedRefreshSprites {
        public PBMySlaver slaverInfo;
        public UILabel totalLabel;
        public UILabel perLabel;
        public UILabel cdLabel;
        public UIButton flogBtn;
        public UILabel flogCDLabel;

        public NeedRefreshSprites () { }
    }
}
