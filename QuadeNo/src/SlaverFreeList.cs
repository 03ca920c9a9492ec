/*
 * Runs a panel that lists free roles, lets the player try to claim one through a three-way pick,
 * and plays the server's answer as an animation. The scroll grid calls back into FetchObj, InitObj
 * and ReleaseObj through SlaverFreeListContentProvider. A claim runs OnClickGetSlaver,
 * ShowSelectAnim, OnClickOneIdx and SendGetSlaver; the reply arrives in OnRecvGetSlaverResult and
 * runs ShowSelectResultAnim, OnSelectResultAnimEnd, AddSuccessAni and OnClickDelateResultGO in
 * that order. The refresh cooldown is kept as a timestamp on SlaverMineList.Instance, so this
 * panel's refresh button is enabled only while that panel exists.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public class SlaverFreeList : IPanelBase 
{
    /// <summary>
    /// The player's pick in the selection prefab; ESI_None is only the default before any pick and
    /// maps to an empty sprite name.
    /// </summary>
    private enum ESelectIdx
    {
        ESI_None,
        ESI_STone,
        ESI_Scissor,
        ESI_Cloth,
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so it is null whenever no panel is alive.
    /// </summary>
    private static SlaverFreeList instance;
    public static SlaverFreeList Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;
    private ScrollList scroll;

    private List<uint> freeList;
    /// <summary>
    /// Cooldown length in the same units as LocalServerTimeManager's time, read once in OnStart.
    /// </summary>
    private uint refreshListCD;
    /// <summary>
    /// Slot index passed through SetGetSlaverIdx and sent unchanged in each claim request.
    /// </summary>
    private int getIdx;

    private UIButton refreshBtn;
    private UILabel refreshCDLabel;
    /// <summary>
    /// Accumulates frame time so OnUpdate does its work about once a second, not every frame.
    /// </summary>
    private float refreshCD;

    private bool canRefreshList;

    /// <summary>
    /// Selection prefab, created lazily by ShowSelectAnim and reused while this reference is set.
    /// </summary>
    private GameObject nowSlectGO;
    /// <summary>
    /// Stored by OnClickOneIdx and read again when the result animation ends, to pick both shown
    /// sprites.
    /// </summary>
    private ESelectIdx lastSelectedIdx;
    private GameObject nowSelectResultGO;
    /// <summary>
    /// Set by OnSelectResultAnimEnd and read by OnClickDelateResultGO to decide between closing the
    /// panel and redrawing the list.
    /// </summary>
    bool success;

    /// <summary>
    /// Role ids whose claim came back as 0; such rows show slaverSign and a disabled get button
    /// until the panel is destroyed.
    /// </summary>
    private List<uint> getFailList = new List<uint>();

    /// <summary>
    /// Role id of the row whose get button was pressed last; the claim request and the result
    /// lookup both use it.
    /// </summary>
    private uint lastSelectedSlaver;

    void Awake()
    {
        instance = this;

        spriteLink = gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("list");
    }

    /// <summary>
    /// Replaces the list without touching the grid; OnRecvNewSlaverList resets the grid after
    /// calling this.
    /// </summary>
    public void Init(List<uint> roleIds)
    {
        freeList = roleIds;

        UILabel warn = spriteLink.GetSpriteText("warn");
        // An empty list clears nothing from the grid itself; it only swaps the warning text in.
        if (freeList.Count > 0)
        {
            warn.text = string.Empty;
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(warn,"slaver.free.noOneWarn");
        }
        // Stamping the mine list's time starts the shared refresh cooldown each time a list
        // arrives.
        if (SlaverMineList.Instance != null)
        {
            SlaverMineList.Instance.lastRefreshListTimeStamp = LocalServerTimeManager.Instance.GetNowTime();
        }
    }

    public void SetGetSlaverIdx(int idx)
    {
        getIdx = idx;
    }
    
    protected override void OnStart()
    {
        base.OnStart();

        refreshBtn = spriteLink.GetButton("refreshBtn");
        refreshCDLabel = spriteLink.GetSpriteText("times");

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("refreshBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickRefreshList";
        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";

        // The config value is read as a float and truncated to whole units.
        refreshListCD = (uint)ConfigInstance.Instance().GetConstantFloatValue(701);

        // The provider must be set here, after the buttons and cooldown are ready, because the
        // grid starts calling FetchObj and InitObj through it.
        scroll.gridDyn.SetContentProvider(new SlaverFreeListContentProvider(this));
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();

        // With refreshCD at 0.98 and a 0.03 frame, it reaches 1.01, the check passes and it resets
        // to 0.
        refreshCD += RealTime.deltaTime;
        if (refreshCD < 1.0f) { return; }
        refreshCD = 0.0f;

        uint nowTime = LocalServerTimeManager.Instance.GetNowTime();

        if (SlaverMineList.Instance == null)
        {
            return;
        }

        // Example: cooldown 30, stamp 1000, now 1010 gives 1030 > 1010, so the button is disabled
        // and the label shows 20. After a successful claim the stamp is 0, so 30 > now fails and
        // the button comes back at once.
        if (SlaverMineList.Instance.lastRefreshListTimeStamp + refreshListCD > nowTime)
        {
            if (refreshBtn.isEnabled)
            {
                refreshBtn.isEnabled = false;
            }
            // The subtraction is safe in uint because this branch runs only while stamp plus
            // cooldown exceeds now.
            refreshCDLabel.text = string.Empty + (SlaverMineList.Instance.lastRefreshListTimeStamp + refreshListCD - nowTime);
        }
        else
        {
            // The label is cleared only on the switch to enabled, so the per-second tick does not
            // rewrite it.
            if (!refreshBtn.isEnabled)
            {
                refreshBtn.isEnabled = true;
                refreshCDLabel.text = string.Empty ;
            }
        }
    }

    #region implement of ScrollList content func

    /// <summary>
    /// Only pulls a pooled row and binds its get button to the role id; names and icons are filled
    /// later by InitObj.
    /// </summary>
    public GameObject FetchObj(int idx)
    {
        if (idx >= freeList.Count)
        {
            return null;
        }

        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_071NuLi_FreeList_Res);
        SpriteLink link = go.GetComponent<SpriteLink>();
        // The role id rides on the button message so OnClickGetSlaver can read it back from the
        // clicked object.
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("getBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickGetSlaver";
        msg.data = freeList[idx];
        return go;
    }

    public int GetContentCount()
    {
        if (freeList == null)
        {
            return 0;
        }
        return freeList.Count;
    }

    /// <summary>
    /// Player data loads asynchronously; the row index is passed as callback data so InitGameObject
    /// can find the row again.
    /// </summary>
    public void InitObj(int idx)
    {
        if (idx >= freeList.Count)
        {
            return;
        }
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(freeList[idx], InitGameObject,idx);
    }

    private void InitGameObject(PlayerBaseInfo info,object data)
    {
        if (info == null) { return; }

        int idx = (int)data;
        // The row is fetched again by index because the grid may have released or reused it before
        // the data arrived.
        GameObject go = scroll.gridDyn.GetGOByIndex(idx);
        if (go == null) { return; }
        // Guards against a list replaced by OnRecvNewSlaverList while the lookup was pending.
        if (idx >= freeList.Count) { return; }

        SpriteLink link = go.GetComponent<SpriteLink>();

        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("name"), info.baseInfo.nick);
        LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("level"), "lvAppend", info.baseInfo.level);

        // The icon comes from job, gender and level; without a matching role config the row keeps
        // its name and level but skips every later step.
        RoleBase roleConfig = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level));
        if (roleConfig == null) { return; }
        UISprite icon = link.GetPackedSprite("icon");
        IconDynAtlasManager.Instance.SetSprite(icon, roleConfig.iconAtlasPath, roleConfig.iconSpriteName);
        string imageName = info.baseInfo.icon;

        if (!string.IsNullOrEmpty(imageName))
        {
            // The icon sprite is passed as callback data so OnImageLoaded can swap its atlas when
            // the texture arrives.
            ImageManager.Instance.GetTexture(imageName, OnImageLoaded,icon);
        }

        Transform TSlaverSign = link.GetTransform("slaverSign");
        // Rows for roles in getFailList show this mark.
        TSlaverSign.gameObject.SetActive(getFailList.Contains(info.baseInfo.role_id));

        // A named holder takes precedence; otherwise the text depends on whether slavernum is
        // above zero.
        if (!string.IsNullOrEmpty(info.baseInfo.slaveholder_name))
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("info"), "slaver.ownner", info.baseInfo.slaveholder_name);
        }
        else
        {
            if (info.baseInfo.slavernum > 0)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("info"), "slaver.info.ownner");
            }
            else
            {                
                LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("info"), "slaver.info.free");
            }
        }

        UIButtonMessage msg = null;

        if (getFailList.Contains(info.baseInfo.role_id))
        {
            link.GetButton("getBtn").isEnabled = false;
        }
        else
        {
            link.GetButton("getBtn").isEnabled = true;
        }

        // Attached on every init because pooled rows are reused with a different role.
        msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("roleBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickOneRole";
        msg.data = info.baseInfo.role_id;
    }

    private void OnImageLoaded(UIAtlasDyn atlas,string spriteName, object obj)
    {
        if (obj == null)
        {
            return;
        }
        UISprite icon = (UISprite)obj;
        icon.atlas = atlas;
        icon.spriteName = spriteName;
    }

    /// <summary>
    /// The index is not used; every row goes back to the shared pool.
    /// </summary>
    public void ReleaseObj(GameObject go, int idx)
    {
        if(go != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }

    #endregion

    #region get slaver

    // send get slaver req package
    private void SendGetSlaver()
    {
        protocol.CGGetSlaverReq req = new protocol.CGGetSlaverReq();
        req.role_id = lastSelectedSlaver;
        req.index = (uint)getIdx;
        GSNetManager.Instance.SendData("protocol.CGGetSlaverReq", req, false);
    }

    /// <summary>
    /// Rewires all four buttons on each call, including when the prefab already exists.
    /// </summary>
    private void ShowSelectAnim()
    {
        if (nowSlectGO == null)
        {
            nowSlectGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.GM_071NuLi_CaiQuan);
            if (nowSlectGO == null) { return; }
        }

        SpriteLink link = nowSlectGO.GetComponent<SpriteLink>();
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("item1").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickOneIdx";
        msg.data = ESelectIdx.ESI_STone;
        msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("item2").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickOneIdx";
        msg.data = ESelectIdx.ESI_Scissor;
        msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("item3").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickOneIdx";
        msg.data = ESelectIdx.ESI_Cloth;

        msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("close").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickCloseSelectAnim";

    }

    /// <summary>
    /// The choice is only stored here; its sprite is shown once the server reply comes back.
    /// </summary>
    private void OnClickOneIdx(GameObject go)
    {
        lastSelectedIdx = (ESelectIdx)(int)go.GetComponent<UIButtonMessage>().data;
        if (nowSlectGO != null)
        {
            // Removes whatever sits on the GS_UI_ANIM anchor, which is where the selection prefab
            // was shown.
            GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_ANIM);
        }
        //先发包获得结果，在实现后端逻辑
        SendGetSlaver();
    }

    /// <summary>
    /// obj is the server result boxed as uint; 0 is handled as a failed claim, and any other value
    /// leads to the success path later on.
    /// </summary>
    private void ShowSelectResultAnim(PlayerBaseInfo info,object obj)
    {
        if (info == null)
        {
            return;
        }

        uint ret = (uint)obj;
        // Recording the failure before the animation lets the redraw in OnClickDelateResultGO
        // disable that row's button.
        if (ret == 0)
        {
            if (!getFailList.Contains(info.baseInfo.role_id))
            {
                getFailList.Add(info.baseInfo.role_id);
            }
        }
        if (nowSelectResultGO == null)
        {
            nowSelectResultGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.GM_071NuLi_CaiQuan02);
            if (nowSelectResultGO == null) { return; }
        }

        SpriteLink link = nowSelectResultGO.GetComponent<SpriteLink>();

        PlayerBaseInfo hero = LocalCacheInfoController.Instance.GetHeroBaseInfo();

        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("myName"), hero.baseInfo.nick);
        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("otherName"), info.baseInfo.nick);

        // Every tween on the prefab is started, but only the first reports its end, carrying the
        // result as data.
        for (int i = 0; i < link.sprites.Length; i++)
        {
            TweenPosition pos = link.sprites[i].sprite.GetComponent<TweenPosition>();
            pos.enabled = true;

            if (i == 0)
            {
                pos.eventReceiver = gameObject;
                pos.callWhenFinished = "OnSelectResultAnimEnd";
                pos.data = ret;
            }
        }
        
    }

    /// <summary>
    /// Called when the first position tween ends; it fills in both picks and adds the win or loss
    /// overlay.
    /// </summary>
    private void OnSelectResultAnimEnd(UITweener tween)
    {
        if (nowSelectResultGO == null)
        {
            return;
        }

        uint ret = (uint)tween.data;

        SpriteLink link = nowSelectResultGO.GetComponent<SpriteLink>();

        UISprite mySprite = link.GetPackedSprite("mySelect");
        mySprite.spriteName = GetSpriteNameBySelectIdx(lastSelectedIdx);
        UISprite otherSprite = link.GetPackedSprite("otherSelect");

        // The opponent's sprite is derived from the player's pick. Result 0 shows Cloth against
        // Scissor, Scissor against STone, STone against Cloth; result 1 shows the reverse pairing,
        // Cloth against STone, Scissor against Cloth, STone against Scissor. Other values leave it
        // unchanged.
        switch (ret)
        {
            case 0:
                //失败
                switch (lastSelectedIdx)
                {
                    case ESelectIdx.ESI_Cloth:
                        otherSprite.spriteName = GetSpriteNameBySelectIdx(ESelectIdx.ESI_Scissor);
                        break;
                    case ESelectIdx.ESI_Scissor:
                        otherSprite.spriteName = GetSpriteNameBySelectIdx(ESelectIdx.ESI_STone);
                        break;
                    case ESelectIdx.ESI_STone:
                        otherSprite.spriteName = GetSpriteNameBySelectIdx(ESelectIdx.ESI_Cloth);
                        break;
                }

                break;
            case 1:
                //胜利
                switch (lastSelectedIdx)
                {
                    case ESelectIdx.ESI_Cloth:
                        otherSprite.spriteName = GetSpriteNameBySelectIdx(ESelectIdx.ESI_STone);
                        break;
                    case ESelectIdx.ESI_Scissor:
                        otherSprite.spriteName = GetSpriteNameBySelectIdx(ESelectIdx.ESI_Cloth);
                        break;
                    case ESelectIdx.ESI_STone:
                        otherSprite.spriteName = GetSpriteNameBySelectIdx(ESelectIdx.ESI_Scissor);
                        break;
                }
                break;
        }

        // add result animation
        Transform aniTransform = link.GetTransform("ani");

        // The overlay child named 01 carries a scale tween whose end triggers AddSuccessAni.
        GameObject go = UIHelper.AddChild(aniTransform.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_071NuLi_CaiQuan02_Ani));

        Transform tran = go.transform.FindChild("01");
        TweenScale scale = tran.GetComponent<TweenScale>();
        scale.eventReceiver = gameObject;
        scale.callWhenFinished = "AddSuccessAni";

        UISprite sprite = tran.FindChild("01").GetComponent<UISprite>();
        // success is set here, so OnClickDelateResultGO must not run before this animation
        // finishes.
        if(ret == 0)
        {
            sprite.spriteName = "NuLi_Bai";
            success = false;
        }
        else
        {
            success = true;
            sprite.spriteName = "NuLi_Sheng";
        }
    }
    
    /// <summary>
    /// Shows the reminder and makes the whole result prefab clickable only after the overlay
    /// finishes scaling.
    /// </summary>
    private void AddSuccessAni(UITweener tween)
    {
        if (nowSelectResultGO == null)
        {
            return;
        }
        
        SpriteLink link = nowSelectResultGO.GetComponent<SpriteLink>();

        link.GetTransform("reminder").localScale = Vector3.one;

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(nowSelectResultGO);
        msg.target = gameObject;
        msg.functionName = "OnClickDelateResultGO";
    }

    private void OnClickCloseSelectAnim()
    {
        if (nowSlectGO != null)
        {
            Destroy(nowSlectGO);
        }
    }

    /// <summary>
    /// On success the panel closes and the cooldown stamp is zeroed so a refresh is allowed at
    /// once; on failure the visible rows redraw to show the new fail mark.
    /// </summary>
    private void OnClickDelateResultGO()
    {
        if (success)
        {
            OnClickClose();
            if (SlaverMineList.Instance != null)
            {
                SlaverMineList.Instance.lastRefreshListTimeStamp = 0;
            }
        }
        else
        {
            scroll.gridDyn.ReInitAllShowedItemWithoutRefresh();
        }

        if (nowSelectResultGO != null)
        {
            Destroy(nowSelectResultGO);
        }
    }

    /// <summary>
    /// Maps a pick to its sprite; ESI_None returns an empty string.
    /// </summary>
    private string GetSpriteNameBySelectIdx(ESelectIdx idx)
    {
        string name = string.Empty;
        switch (idx)
        {
            case ESelectIdx.ESI_Cloth:
                name = "NuLi_B";
                break;
            case ESelectIdx.ESI_Scissor:
                name = "NuLi_JD";
                break;
            case ESelectIdx.ESI_STone:
                name = "NuLi_ST";
                break;
        }
        return name;
    }
    #endregion

    #region buttn click

    private void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI);
    }
    
    /// <summary>
    /// Only sends the request; the new list comes back through OnRecvNewSlaverList.
    /// </summary>
    private void OnClickRefreshList()
    {
        GSNetManager.Instance.SendCGRefreshSlaverListReq();
    }

    /// <summary>
    /// The request is not sent yet; it goes out only after a pick in the selection prefab.
    /// </summary>
    private void OnClickGetSlaver(GameObject go)
    {
        lastSelectedSlaver = (uint)go.GetComponent<UIButtonMessage>().data;
        //需要先弹出选择界面 选中了石头剪刀布，才能获取
        ShowSelectAnim();
    }

    private void OnClickOneRole(GameObject go)
    {
        uint roleId = (uint)go.GetComponent<UIButtonMessage>().data;
        LocalCacheInfoController.Instance.GetAllPlayerInfo(roleId,CheckRoleInfo,null);
    }

    /// <summary>
    /// Opens the player detail view on the message box layer and hands it the full info with a
    /// player-type hero carrying the role id.
    /// </summary>
    private void CheckRoleInfo(PlayerAllInfo info,object obj)
    {
        if(info == null)
        {
            return;
        }
        GameObject tempGo = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_MAIN_CANVAS, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MESSAGE_BOX, tempGo);
        
        PBHero hero = new PBHero();
        hero.type = (int)ERoleType.EROLE_TYPE_PLAYER;
        hero.id = info.allInfo.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
        
        CheckPlayerInfoController control = tempGo.GetComponent<CheckPlayerInfoController>();
        control.SetInfo(info, hero);
    }

    #endregion

    /// <summary>
    /// Resetting the provider makes the grid fetch rows again for the new list.
    /// </summary>
    public void OnRecvNewSlaverList(List<uint> roleIds)
    {
        Init(roleIds);

        scroll.gridDyn.ResetContentProvider();
    }

    /// <summary>
    /// Looks up the last chosen role first, so the result animation can show that role's name next
    /// to the hero's.
    /// </summary>
    public void OnRecvGetSlaverResult(uint result)
    {
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(lastSelectedSlaver, ShowSelectResultAnim, result);
    }
    
}
