/*
 * Drives the sword-arena ranking screen: it asks the server for the challenge list, turns the
 * reply into a row list with an optional separator row, and feeds those rows to a dynamic scroll
 * grid through LunJianContentProvider, which calls GetContentCount, FetchGO, InitGO and
 * ReleaseObj. Row cells come from an object pool and are filled through LocalCacheInfoController
 * callbacks that carry the row index, rank and hero. Header texts are rebuilt from HeroData in
 * Refresh and from each challenge-list reply. A static Instance is set in Awake and cleared on
 * destroy, and OnUpdate polls server time to request score info once per timestamp received.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;
using data;

//主页面
public class LunJianPanel : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null after the panel is
    /// destroyed.
    /// </summary>
    private static LunJianPanel instance;

    private SpriteLink spriteLink;
    private ScrollList rankList;

    /// <summary>
    /// Minimum rank gap between the 10th and 11th list entries that triggers a separator row; a gap
    /// of exactly 10 inserts none.
    /// </summary>
    private const uint MIN_INTERVAL = 10;
    //下次可更新时间
    private uint nextRefreshTimeStamp;
    //我的排名
    private uint nowMyRank;
    //需要下发刷新列表
    private bool needRefersh = true;

    /// <summary>
    /// Index in rankHeroList of the player's own row, separator included; only updated when the
    /// rank is above 3, otherwise the previous value stays (0 at start). InitHeroGO uses it to
    /// decide which rows get a challenge button.
    /// </summary>
    private int myIndex;
    /// <summary>
    /// Rows shown by the grid in server order; entries whose hero.id is 0 are separator rows built
    /// in OnRecvChallengeList.
    /// </summary>
    private List<PBSwordArenaChallengeListItem> rankHeroList = new List<PBSwordArenaChallengeListItem>();
    /// <summary>
    /// Reward window created on first click; Unity's null check on a destroyed object lets it be
    /// created again.
    /// </summary>
    private GameObject exchangeUI;
    
    public LunJianPanel()
    {
    }

    public static LunJianPanel Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Sets the static instance and caches the scroll, then sends SendCGSetHideStateReq(true);
    /// OnClickClose sends false to undo it.
    /// </summary>
    void Awake()
    {

        instance = this;

        spriteLink = this.GetComponent<SpriteLink>();

        rankList = spriteLink.GetScroll("rankList");


        //第一次点入吾剑元帅发送CGSetHideState协议告诉服务器别隐藏非组队角色
        HeroData.Instance.hasOpenLunJianPanel = true;
        GSNetManager.Instance.SendCGSetHideStateReq(true);
    }

    /// <summary>
    /// Binds close and reward buttons by method name, requests the challenge list, fills header
    /// texts, and only then hands the grid its provider; rankHeroList stays empty until
    /// OnRecvChallengeList replaces it.
    /// </summary>
    protected override void OnStart()
    {
        UIButtonMessage um = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        um.target = this.gameObject;
        um.functionName = "OnClickClose";

        um = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("reward").gameObject);
        um.target = this.gameObject;
        um.functionName = "OnClickReward";

        GSNetManager.Instance.SendCGGetSwordArenaChallengeListReq();

        Refresh();

        rankList.gridDyn.SetContentProvider(new LunJianContentProvider(this));
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    //初始化

    public override void Refresh()
    {
        base.Refresh();
        PlayerInfoBase.RolePropertiesTransfer.TimeRoleVar tRoleVar = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);
        // Shows the AuthenticAir label followed by current/max, e.g. 30/100.
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("vigor"), LanguageManager.Instance.GetTextById(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir.ToString()) + tRoleVar.m_Current + "/" + tRoleVar.m_Max);
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("continuousTimes"), "lunjian.continuousTimes", HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_SwordArenaContinueWinTimes));
        // Remaining challenges = daily base count + extra bought - used today; e.g. base 5, bought
        // 2, used 3 gives 4, and the label shows 4 out of 7.
        uint leave = (ConfigInstance.Instance().SCGetConstantValueById(ECONST.ECONST_SWORD_ARENA_CHALLENGE_COUNT) + (uint)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_SwordArenaExtraBuyTimes)) - HeroData.Instance.GetDailyRoleVarInRolePropertiesTransfer(ERoleDailyVars.RV_DAILY_SwordArenaChallengeTimes).m_Val;
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("challengetimes"), "lunjian.lastchallengetimes", leave, ConfigInstance.Instance().SCGetConstantValueById(ECONST.ECONST_SWORD_ARENA_CHALLENGE_COUNT) + (uint)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_SwordArenaExtraBuyTimes));


    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();
    }

    /// <summary>
    /// Ranks from the server are zero-based and shown plus one; this sets the rank and best-record
    /// texts, rebuilds the rows and scrolls the grid near the player's row.
    /// </summary>
    public void OnRecvChallengeList(GCGetSwordArenaChallengeListAck data)
    {
        uint nowRank = data.my_rank;
        nowMyRank = nowRank;

        // A larger rank number means the player dropped; the attacker's info is fetched and the
        // drop size passed along, e.g. last_rank 5 and my_rank 8 pass 3 to ShowBeAttackedGO.
        if(data.my_rank>data.last_rank)
        {
            LocalCacheInfoController.Instance.GetPlayerBaseInfo(data.last_be_attacked_by_id, ShowBeAttackedGO,data.my_rank-data.last_rank);
        }
        // A best record at or past the configured maximum rank counts as unranked; otherwise it is
        // shown one-based.
        if (data.history_highest >= ConfigInstance.Instance().SCGetConstantValueById(ECONST.ECONST_SWORD_ARENA_MAX_RANK))
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("info"), "static.sword.outofrank", null);
        }
        else
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("info"), "static.sword.info", data.history_highest + 1);
        // Rank 0 is first place and shows the record text instead of a number; ranks at or past
        // the maximum show the unranked text.
        if(nowRank == 0)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("rank1"), "static.sword.record.max", null);
            spriteLink.GetSpriteText("rank").text = string.Empty;
            spriteLink.GetSpriteText("rankTitle").text = string.Empty;
        }
        else if (nowRank >= ConfigInstance.Instance().SCGetConstantValueById(ECONST.ECONST_SWORD_ARENA_MAX_RANK))
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("rank1"), "static.sword.outofrank", null);
            spriteLink.GetSpriteText("rank").text = string.Empty;
            spriteLink.GetSpriteText("rankTitle").text = string.Empty;
        }
        else
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("rank"),(nowRank + 1).ToString());
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("rankTitle"), "lunjian.myMank", null);
            spriteLink.GetSpriteText("rank1").text = string.Empty;
        }
        // Score per refresh is looked up by the one-based rank.
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("scorerefresh"), "lunjian.scoreget", (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_SwordReward) as SwordRewardConfig).GetScoreByRank(nowRank+1));
        rankHeroList = new List<PBSwordArenaChallengeListItem>(data.challenge_list);

        //插入分割线
        List<PBSwordArenaChallengeListItem> list = new List<PBSwordArenaChallengeListItem>();
        // A separator goes in only with more than 10 entries and entry 10's rank exceeding entry
        // 9's by more than MIN_INTERVAL; e.g. ranks 9 and 50 differ by 41, so a row with hero id 0
        // is placed before entry 10 and 20 entries become 21 rows.
        if (data.challenge_list.Count > 10)
        {
            if ((data.challenge_list[10].rank - data.challenge_list[9].rank) > MIN_INTERVAL)
            {
                for (int i = 0; i < data.challenge_list.Count; i++)
                {
                    if (i == 10)
                    {
                        PBSwordArenaChallengeListItem add = new PBSwordArenaChallengeListItem();
                        PBHero addHero = new PBHero();
                        addHero.id = 0;
                        addHero.type = 0;
                        add.hero = addHero;
                        list.Add(add);
                    }
                    list.Add(data.challenge_list[i]);
                }
                rankHeroList = list;
            }
        }

        // Ranks 0 to 3 just reset the provider; otherwise the grid starts two rows above the
        // player's row, or three if that row is last, clamped to 0. E.g. own row 12 of 21 starts
        // at 10, own row 20 of 21 starts at 17.
        int scrollIndex = 0;
        //排名3位之前不重新刷新可挑战队列
        if (nowRank <= 3)
        {
            rankList.gridDyn.ResetContentProvider();
        }
        else
        {            
            //设置第一个显示的index
            for (int i = 0; i < rankHeroList.Count; i++)
            {
                // Matches on hero id only and does not stop at the first match, so the last
                // matching row sets myIndex; with no match the grid starts at 0 and myIndex keeps
                // its old value.
                if (rankHeroList[i].hero.id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId))
                {
                    myIndex = i;
                    if (i == rankHeroList.Count - 1)
                    {
                        scrollIndex = i - 3;
                    }
                    else
                        scrollIndex = i - 2;
                }
            }
            rankList.gridDyn.ClearAndInitFromIndex(scrollIndex >= 0 ? scrollIndex : 0);
        }
    }

    /// <summary>
    /// Callback for the attacker lookup: opens a popup on GS_UI_MODULE_2 with the attacker's name
    /// colored by the quality of the item from template_id, job, level, worth and a description
    /// including the rank drop passed as obj.
    /// </summary>
    void ShowBeAttackedGO(PlayerBaseInfo info, object obj)
    {
        if (info == null || info.baseInfo == null || !info.baseInfo.existance)
            return;
        GameObject par = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, Consts.GamePrefabPath + Consts.GM_0015LunJian_Res02);
        SpriteLink controller = par.GetComponent<SpriteLink>();
        ItemBase item = ConfigInstance.Instance().GetItem(info.baseInfo.template_id);
        // A missing item ends the method before any text is filled.
        if(item == null)
            return;
        LanguageManager.Instance.SetSpriteText(controller.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + info.baseInfo.nick);
        LanguageManager.Instance.SetSpriteTextWithStringId(controller.GetSpriteText("job"), string.Empty+(ERoleJob)info.baseInfo.job, null);
        LanguageManager.Instance.SetSpriteTextWithStringId(controller.GetSpriteText("lv"), "lv", info.baseInfo.level);
        LanguageManager.Instance.SetSpriteText(controller.GetSpriteText("worth"), info.baseInfo.price.ToString());
        LanguageManager.Instance.SetSpriteTextWithStringId(controller.GetSpriteText("des"), "lunjian.beAttackedDesc", info.baseInfo.nick,obj);
        // Relation icon shows friend when HasRespect is true for this role, else stranger.
        if (HeroData.Instance.HasRespect(info.baseInfo.role_id))
            controller.GetPackedSprite("relation").spriteName = Consts.RelationIcon_Friend;
        else
            controller.GetPackedSprite("relation").spriteName = Consts.RelationIcon_Stranger;
        RoleBase roleBase = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level));
        if (roleBase == null)
            return;
        IconDynAtlasManager.Instance.SetSprite(controller.GetPackedSprite("icon"), roleBase.iconAtlasPath, roleBase.iconSpriteName);
        // A non-empty icon URL loads a texture that later replaces the template icon through
        // OnImageLoaded, which receives the sprite as its state.
        string url = info.baseInfo.icon;
        if (!string.IsNullOrEmpty(url))
            ImageManager.Instance.GetTexture(url, new TextureLoadedDelegate(OnImageLoaded), controller.GetPackedSprite("icon"));
        
        // Cancel adds the attacker as an enemy, carrying role_id in the button data; sure and
        // close only close the popup.
        UIButtonMessage um = UIButtonMessage.AttachUIButtonMessageForGO(controller.GetButton("cancel").gameObject);
        um.target = gameObject;
        um.functionName = "OnClickAddEnemy";
        um.data = info.baseInfo.role_id;

        um = UIButtonMessage.AttachUIButtonMessageForGO(controller.GetButton("sure").gameObject);
        um.target = gameObject;
        um.functionName = "OnClickCloseBeAttackedGO";

        um = UIButtonMessage.AttachUIButtonMessageForGO(controller.GetButton("close").gameObject);
        um.target = gameObject;
        um.functionName = "OnClickCloseBeAttackedGO";
    }

    /// <summary>
    /// Closes the popup first, then reads role_id back from the button's data and sends
    /// CGAddEnemyReq.
    /// </summary>
    void OnClickAddEnemy(GameObject go)
    {
        OnClickCloseBeAttackedGO();
        UInt32 data = (UInt32)go.GetComponent<UIButtonMessage>().data;
        CGAddEnemyReq req = new CGAddEnemyReq();
        req.role_id = data;
        GSNetManager.Instance.SendData("protocol.CGAddEnemyReq",req,false);
    }

    void OnClickCloseBeAttackedGO()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
    }
    /// <summary>
    /// Requests a fresh challenge list, the same request OnStart sends.
    /// </summary>
    public void OnRecvChallengeResult()
    {
        GSNetManager.Instance.SendCGGetSwordArenaChallengeListReq();
    }

    /// <summary>
    /// Fills one row once its player info arrives; the cell is looked up by index at callback time,
    /// and missing info or cell skips the row.
    /// </summary>
    void InitHeroGO(int index, PlayerBaseInfo info, PBHero hero,uint heroRank)
    {
        GameObject go = spriteLink.GetScroll("rankList").gridDyn.GetGOByIndex(index);
        if (info == null || go == null)
            return;
        SpriteLink controller = go.GetComponent<SpriteLink>();
        // heroRank is zero-based: ranks 0 to 2 get the glow, 0 and 1 have their own backgrounds, 2
        // to 9 share one and the rest share another.
        if (heroRank + 1 <= 3)
            controller.GetTransform("guangTrans").gameObject.SetActive(true);
        else
            controller.GetTransform("guangTrans").gameObject.SetActive(false);
        if (heroRank == 0)
            controller.GetPackedSprite("bg").spriteName = "LunJian_ShiTou04";
        else if (heroRank == 1)
            controller.GetPackedSprite("bg").spriteName = "LunJian_ShiTou03";
        else if (heroRank >=2 && heroRank<=9)
            controller.GetPackedSprite("bg").spriteName = "LunJian_ShiTou02";
        else
            controller.GetPackedSprite("bg").spriteName = "LunJian_ShiTou01";

        // Rows past the configured maximum show the beyond marker instead of a number; e.g. with
        // maximum 1000, rank 999 shows 1000 and rank 1000 shows beyond.
        if (heroRank + 1 > ConfigInstance.Instance().SCGetConstantValueById(ECONST.ECONST_SWORD_ARENA_MAX_RANK))
        {
            controller.GetTransform("beyond").gameObject.SetActive(true);
            controller.GetTransform("myRank").gameObject.SetActive(false);
        }
        else
        {
            controller.GetTransform("beyond").gameObject.SetActive(false);
            controller.GetTransform("myRank").gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteTextWithStringId(controller.GetSpriteText("rank"), "rank", heroRank + 1);
        }

        LanguageManager.Instance.SetSpriteText(controller.GetSpriteText("name"), info.baseInfo.nick);
        LanguageManager.Instance.SetSpriteTextWithStringId(controller.GetSpriteText("lv"), "lvAppend", info.baseInfo.level);
        LanguageManager.Instance.SetSpriteText(controller.GetSpriteText("worth"), info.baseInfo.price.ToString());
        UIButtonMessage um = UIButtonMessage.AttachUIButtonMessageForGO(controller.GetButton("detect").gameObject);
        // Re-enabled on every fill because cells are reused from the pool and the player's own row
        // disables it.
        controller.GetButton("detect").isEnabled = true;
        um.target = this.gameObject;
        um.functionName = "OnClickDetectHero";
        um.data = hero;

        // The player's own row, matched on both type and id, hides the challenge controls and
        // disables detect.
        if (hero.type == (uint)ERoleType.ERT_Player && hero.id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId))
        {
            controller.GetTransform("challengeTrans").gameObject.SetActive(false);
            controller.GetButton("detect").isEnabled = false;
            controller.GetTransform("mySelf").gameObject.SetActive(true);
        }
        else
        {
            controller.GetTransform("mySelf").gameObject.SetActive(false);
            // Other rows can be challenged when within 3 rows of the player's row or when myIndex
            // is below 10; e.g. myIndex 12 allows rows 9 to 15. Indices count the separator row.
            if (Mathf.Abs(myIndex - index) < 4 || myIndex < 10)
            {
                controller.GetTransform("challengeTrans").gameObject.SetActive(true);
                um = UIButtonMessage.AttachUIButtonMessageForGO(controller.GetButton("challenge").gameObject);
                um.target = this.gameObject;
                um.functionName = "OnClickChallengeHero";
                um.data = hero;
            }
            else
                controller.GetTransform("challengeTrans").gameObject.SetActive(false);
        }

        RoleBase roleBase = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level));
        if (roleBase == null)
            return;
        UISprite sprite = controller.GetPackedSprite("icon");
        IconDynAtlasManager.Instance.SetSprite(sprite, roleBase.iconAtlasPath, roleBase.iconSpriteName);
        string url = info.baseInfo.icon;
        if (!string.IsNullOrEmpty(url))
            ImageManager.Instance.GetTexture(url, new TextureLoadedDelegate(OnImageLoaded), sprite);
        // Old animation children are destroyed before a new one is added, since reused cells keep
        // their previous model.
        Transform t = controller.GetTransform("heroTrans");
        foreach (Transform item in t)
        {
            DestroyImmediate(item.gameObject);
        }
        // The animation id is the job and gender values joined as text and parsed, e.g. job 3 and
        // gender 1 give 31.
        FightAnimaBase fight = ConfigInstance.Instance().GetFightAnimaById(uint.Parse(roleBase.m_Job.ToString() + roleBase.m_Gender.ToString()));
        GameObject goAnimation = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(fight.m_PrefabPath);
        goAnimation.AddComponent<UIPanel>();
        UIHelper.AddGO2ExistPanel(t.gameObject, goAnimation);
        BoneAnimationElvato2 goAnim = goAnimation.GetComponent<BoneAnimationElvato2>();
        goAnim.CharShaderName = Consts.CharCutShader2;
        goAnim.Play(Consts.AnimName_01DaiJi, 1);

    }

    /// <summary>
    /// Resets a reused cell before its data arrives: unknown name, level 0, worth 0, no detect
    /// handler, hidden challenge button and the default head icon.
    /// </summary>
    void ClearGO(GameObject go)
    {
        SpriteLink controller = go.GetComponent<SpriteLink>();
       
        LanguageManager.Instance.SetSpriteTextWithStringId(controller.GetSpriteText("name"), "static.unknown", null);
        LanguageManager.Instance.SetSpriteTextWithStringId(controller.GetSpriteText("lv"), "lvAppend", 0);
        LanguageManager.Instance.SetSpriteText(controller.GetSpriteText("worth"), "0");
        UIButtonMessage um = UIButtonMessage.AttachUIButtonMessageForGO(controller.GetButton("detect").gameObject);
        um.functionName = string.Empty;
        controller.GetButton("challenge").gameObject.SetActive(false);
        IconDynAtlasManager.Instance.SetSprite(controller.GetPackedSprite("icon"), Consts.OraginalHeadIconAtlas, Consts.OraginalHeadIconSpriteName);
    }

    /// <summary>
    /// Texture callback: obj is the UISprite passed to GetTexture, which receives the dynamic atlas
    /// and sprite name.
    /// </summary>
    void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        UISprite obj2 = (UISprite)obj;
        obj2.atlas = atlas;
        obj2.spriteName = spriteName;
    }

    #region
    /// <summary>
    /// Row count includes any separator row.
    /// </summary>
    public int GetContentCount()
    {
        return rankHeroList.Count;
    }

    /// <summary>
    /// Returns null for indices past the row count; otherwise takes a row prefab from the pool,
    /// which ReleaseObj gives back.
    /// </summary>
    public GameObject FetchGO(int idx)
    {
        if (idx >= this.GetContentCount())
        {
            return null;
        }
        GameObject item = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_015Sword_Res);

        return item;
    }

    /// <summary>
    /// Separator rows (hero id 0) only hide the hero part; other rows ask the cache for player
    /// info, passing index, rank and hero in an object array that InitRankHeroGO unpacks.
    /// </summary>
    public void InitGO(int idx)
    {
        if (idx >= this.GetContentCount())
        {
            return;
        }
        GameObject item = this.spriteLink.GetScroll("rankList").gridDyn.GetGOByIndex(idx);
        if (item == null)
        {
            return;
        }
        this.ClearGO(item);
        PBSwordArenaChallengeListItem pBSwordArenaChallengeListItem = rankHeroList[idx];
        if (pBSwordArenaChallengeListItem.hero.id == 0)
        {
            item.GetComponent<SpriteLink>().GetTransform("hasHero").gameObject.SetActive(false);
        }
        else
        {
            item.GetComponent<SpriteLink>().GetTransform("hasHero").gameObject.SetActive(true);
            object[] obj = new object[] { idx, pBSwordArenaChallengeListItem.rank,pBSwordArenaChallengeListItem.hero};
            LocalCacheInfoController.Instance.GetPlayerBaseInfo(pBSwordArenaChallengeListItem.hero,InitRankHeroGO,obj);
        }
    }

    /// <summary>
    /// Unpacks the array built in InitGO; the order index, rank, hero must match there.
    /// </summary>
    void InitRankHeroGO(PlayerBaseInfo info, object obj)
    {
        object[] objA = obj as object[];
        int idx = (int)objA[0];
        uint rank = (uint)objA[1];
        PBHero hero = (PBHero)objA[2];
        this.InitHeroGO(idx, info,hero, rank);
    }

    public void ReleaseObj(GameObject go)
    {
        if (go != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }
    #endregion

    /// <summary>
    /// Detect-button callback: shows the full player info in a modal squad view, with the hero
    /// passed as state.
    /// </summary>
    void DetateHero(PlayerAllInfo info, object obj)
    {
        if (info == null)
            return;
        GameObject detate = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_015Sword_Detate)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, detate);
        CheckSquadController checkController = detate.GetComponent<CheckSquadController>();
        checkController.SetInfo(info, (PBHero)obj,true);
    }

    /// <summary>
    /// Sends one score request once server time passes nextRefreshTimeStamp + 1; needRefersh stays
    /// false until OnRecvScoreInfo stores the next timestamp. E.g. timestamp 1000 sends at 1002 or
    /// later; with the initial 0 the first request goes once time exceeds 1.
    /// </summary>
    protected override void OnUpdate()
    {
        uint time = LocalServerTimeManager.Instance.GetNowTime();
        if (time > nextRefreshTimeStamp + 1 && needRefersh)
        {
            SendCGGetSwordArenaIntegralReq();
        }
    }

    /// <summary>
    /// Destroys the panel and sends the hide-state request with false, undoing Awake's request.
    /// </summary>
    void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO(0,GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        GSNetManager.Instance.SendCGSetHideStateReq(false);
    }

    void OnClickReward()
    {
        if (exchangeUI == null)
        {
            exchangeUI = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_015Sword_Reward)) as GameObject;
            GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, exchangeUI);
        }
       
    }

    void OnClickDetectHero(GameObject go)
    {
        PBHero hero = (PBHero)go.GetComponent<UIButtonMessage>().data;
        LocalCacheInfoController.Instance.GetAllPlayerInfo(hero, DetateHero, hero);
    }

    /// <summary>
    /// Blocked when challenges used today reach base plus bought, e.g. base 5, bought 1, used 6,
    /// which opens a fast-buy prompt. Next the AuthenticAir cost from the consumption template is
    /// checked, and only if both pass does the fight start with the hero stored on the button.
    /// </summary>
    void OnClickChallengeHero(GameObject go)
    {
        if (HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_SwordArenaChallengeTimes) >= HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_SwordArenaExtraBuyTimes) + ConfigInstance.Instance().SCGetConstantValueById(ECONST.ECONST_SWORD_ARENA_CHALLENGE_COUNT))
        {
            FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_HeroIslandIncLimit, ERemindTipType.FB_Sword_ChallengeTimes, null, false);
            return;
        }
        uint cId = ConfigInstance.Instance().SCGetConstantValueById(ECONST.ECONST_SWORD_ARENA_CONSUME);
        ConsumptionTemplate consumeTemplate = ConfigInstance.Instance().GetConsumption(cId);
        if (consumeTemplate != null && HeroData.Instance.GetTimedRoleVarInRolePropertiesTransferCur(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir) < consumeTemplate.GetConsumptionParamByType(EConsumptionParams.CP_AuthenticAir))
        {
            FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_AuthenticAir,ERemindTipType.FB_Sword_Auther, null, false);
            return;
        }
        
        PBHero hero = (PBHero)go.GetComponent<UIButtonMessage>().data;
        FightController.Instance.StartFight(FightType.SwordArena, hero,0,0,0);
    }

    /// <summary>
    /// Clears needRefersh so OnUpdate sends no more requests until a reply arrives.
    /// </summary>
    private void SendCGGetSwordArenaIntegralReq()
    {
        CGGetSwordArenaIntegralReq req = new CGGetSwordArenaIntegralReq();
        GSNetManager.Instance.SendData("protocol.CGGetSwordArenaIntegralReq", req, false);
        needRefersh = false;
    }

    /// <summary>
    /// Stores the server's next allowed time and re-enables polling in OnUpdate.
    /// </summary>
    public void OnRecvScoreInfo(uint timeStamp)
    {
        nextRefreshTimeStamp = timeStamp;
        needRefersh = true;
    }
}
