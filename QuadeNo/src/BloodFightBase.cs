/// <summary>
/// 血战基础类
/// </summary>
using UnityEngine;
using System.Collections;
using data;
using System.Collections.Generic;

/// <summary>
/// Entry panel of the blood-fight adventure. Awake finds the widgets, routes both buttons' clicks
/// to methods here by name, and asks the server for fresh blood-fight info. OnStart fills the three
/// portrait sprites. RefreshBloodFightInfo writes the hero's blood-fight counters into the labels.
/// Each button opens its popup at most once while the popup object exists.
/// </summary>
public class BloodFightBase : IAdventureBase
{
    /// <summary>
    /// None is the starting value of state. RefreshBloodFightInfo only ever passes RushState or
    /// ContinueState, so its first call always gets past the equality check in
    /// RefreshInfoWithState.
    /// </summary>
    enum BloodFightState
    {
        None = 0,
        RushState,        //冲关
        ContinueState,    //继续挑战
        UnableFight,      //无法挑战
    }
    SpriteLink spriteLink;
    UILabel points;
    UILabel stars;
    UILabel rushNum;
    UILabel lastNum;
    UILabel fail;
    UIButton rushBtn;
    UIButton rankBtn;
    UISprite btnIcon;
    UISprite image01;
    UISprite image02;
    UISprite image03;
    GameObject rankUI;
    GameObject bloodFightMainUI;
    BloodFightState state = BloodFightState.None;
    /// <summary>
    /// Maps each portrait sprite to the item id whose warrior image it shows; OnStart walks this
    /// map.
    /// </summary>
    Dictionary<UISprite, uint> imageList = new Dictionary<UISprite, uint>();
    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        points = spriteLink.GetSpriteText("points");
        stars = spriteLink.GetSpriteText("stars");
        rushNum = spriteLink.GetSpriteText("rushNum");
        lastNum = spriteLink.GetSpriteText("lastNum");
        fail = spriteLink.GetSpriteText("fail");
        rankBtn = spriteLink.GetButton("rank");
        // UIButtonMessage calls the method named in functionName on target, so renaming
        // OnClickRankBtn or OnClickRushBtn silently breaks the click.
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(rankBtn.gameObject);
        msg.functionName = "OnClickRankBtn";
        msg.target = gameObject;
        rushBtn = spriteLink.GetButton("rush");
        msg = UIButtonMessage.AttachUIButtonMessageForGO(rushBtn.gameObject);
        msg.functionName = "OnClickRushBtn";
        msg.target = gameObject;
        btnIcon = spriteLink.GetPackedSprite("btnIcon");
        image01 = spriteLink.GetPackedSprite("image01");
        image02 = spriteLink.GetPackedSprite("image02");
        image03 = spriteLink.GetPackedSprite("image03");
        imageList[image01] = 2114;
        imageList[image02] = 2039;
        imageList[image03] = 42113;
        // Sent last, after every widget field is assigned; RefreshBloodFightInfo does nothing
        // while spriteLink is still null.
        GSNetManager.Instance.SendCGBloodFightInfoRefreshReq();
    }

    protected override void OnStart()
    {
        base.OnStart();
        foreach (var item in imageList.Keys)
        {
            SetImageWithWarriorId(item, imageList[item]);
        }
    }
    /// <summary>
    /// Follows item, then warrior through SublistID, then fight animation, then the atlas sprite.
    /// Any missing link leaves the sprite as it was. The null check on sprite comes last, so the
    /// config lookups run even for a null sprite.
    /// </summary>
    void SetImageWithWarriorId(UISprite sprite, uint warriorId)
    {
        ItemBase item = ConfigInstance.Instance().GetItem(warriorId);
        if (item == null)//只要武将
            return;
        WarriorBase _warriorBase = ConfigInstance.Instance().GetWarriorById(item.SublistID);
        if (_warriorBase == null)
            return;

        FightAnimaBase fightAnim = ConfigInstance.Instance().GetFightAnimaById(_warriorBase.fightAnimId);
        if (fightAnim == null)
            return;
        if (sprite != null)
        {
            WarriorDynAtlasManager.Instance.SetSprite(sprite, fightAnim.m_ImageAtlasPath, fightAnim.m_ImageSpriteName);
        }
    }
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
    }
    public override void Refresh()
    {
        base.Refresh();
    }
    public override void SetDataAndRefresh(System.Object obj)
    {
        base.SetDataAndRefresh(obj);
        Refresh();
    }
    protected override void OnUpdate()
    {
        base.OnUpdate();
    }
    void OnClickRankBtn(GameObject obj)
    {
        // rankUI keeps the popup, so further clicks do nothing. If the popup is destroyed, Unity's
        // null comparison makes rankUI null again, and the next click builds a new one.
        if (rankUI == null)
        {
            rankUI = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_PaiHang)) as GameObject;
            GameSceneController.Instance.ShowGO((uint)EGUIWindow.Window_GamePlay, (uint)EUILayerOrder.Layer_Popup, rankUI);
        }
    }
    void OnClickRushBtn(GameObject obj)
    {
        // The click sound plays only when no effect is already playing. Constant 214 holds a list
        // whose element 1 is itself a list; that inner list's first entry is the sound name.
        // Constant 212 is the chance given to RandomChecker.
        if (!SoundManager.Instance().EffectIsPlaying())
        {
            ArrayList list = ConfigInstance.Instance().GetConstantArrayById(214);
            if (list != null && list.Count > 1)
            {
                list = list[1] as ArrayList;
                string soundName = list[0].ToString();
                if (string.IsNullOrEmpty(soundName))
                    return;
                uint randomValue = (uint)ConfigInstance.Instance().GetConstantFloatValue(212);
                if (UIHelper.RandomChecker(randomValue))
                {
                    SoundManager.Instance().PlaySound(soundName);
                }
            }
        }
        // Same once-only pattern as the rank popup. BloodFightPanel is added after ShowGO, and
        // only to a newly created popup.
        if (bloodFightMainUI == null)
        {
            bloodFightMainUI = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_01)) as GameObject;
            GameSceneController.Instance.ShowGO((uint)EGUIWindow.Window_GamePlay, (uint)EUILayerOrder.Layer_Popup, bloodFightMainUI);
            bloodFightMainUI.AddComponent<BloodFightPanel>();
        }
    }
    public void RefreshBloodFightInfo()
    {
        if (spriteLink != null)
        {
            BloodFightState nowState = BloodFightState.None;
            // Spot 0 or 1 gives RushState; spot 2 or higher gives ContinueState.
            if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightSpot) <= 1)//必须先挑战1层，之后才是继续
            {
                nowState = BloodFightState.RushState;
            }
            else
            {
                nowState = BloodFightState.ContinueState;
            }
            uint bloodFightID = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightTodayBestSpots);
            // Stays 0 when today's best spot is 0. Otherwise it is the point value of that spot's
            // config row, shown through the points string.
            uint pointId = 0;
            if (bloodFightID != 0)
            {
                pointId = ConfigInstance.Instance().GetBlootFightBaseById(bloodFightID).point;
            }
            LanguageManager.Instance.SetSpriteTextWithStringId(points, "static.bloodFight.points", pointId);
            stars.text = string.Empty + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightCurrentStars);
            // A count of 0 is shown as 1. For example, 0 becomes "1" and 3 stays "3".
            uint killNum = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightTimes) == 0 ? 1 : HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightTimes);
            lastNum.text = string.Empty + killNum;
            uint _free = 0;
            (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPControl) as VIPControlConfig).GetParamFuncParam(EVIPControlType.VCT_BloodFight, ConfigInstance.Instance().GetMyVIPLV(), ref _free);

            // _free is filled through the ref argument by the VIP control config for the player's
            // VIP level. It is the same limit that BloodFightDataBase.IsOpen compares against.
            rushNum.text = string.Empty + _free;
            // A nonzero dead flag shows the fail label with the point of the current spot. Spot 0
            // shows point 0 without a config lookup.
            bool isAttacted = (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightDead) == 0 ? false : true);
            if (isAttacted)
            {
                fail.gameObject.SetActive(true);
                uint failP = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightSpot);
                uint failId = 0;
                if (failP != 0)
                {
                    failId = ConfigInstance.Instance().GetBlootFightBaseById(failP).point;
                }
                LanguageManager.Instance.SetSpriteTextWithStringId(fail, "static.bloodFight.fail", failId);
            }
            else
            {
                fail.gameObject.SetActive(false);
            }
            RefreshInfoWithState(nowState);
        }
    }
    void RefreshInfoWithState(BloodFightState nowState)
    {
        // Skips work when the state is unchanged. state is stored only when btnIcon exists, so
        // without it every later call tries again. Apart from the error log for None, the branches
        // do nothing.
        if (state == nowState)
            return;
        if (btnIcon != null)
        {
            state = nowState;
            switch (state)
            {
                case BloodFightState.None:
                    Debug.LogError("BloodFightState is error.");
                    break;
                case BloodFightState.RushState:
                    break;
                case BloodFightState.ContinueState:
                    break;
                case BloodFightState.UnableFight:
                    break;
                default:
                    break;
            }
        }
    }
}
