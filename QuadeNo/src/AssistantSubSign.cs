using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

/// <summary>
/// The 30-day sign-in: one row per day of the server's sign-in config with its reward. The day
/// after the last one claimed can be claimed once a day; a day whose reward has a VIP level can be
/// claimed a second time by a player of that VIP level. The single live instance is exposed through
/// Instance for the config and claim replies.
/// </summary>
public class AssistantSubSign : IPanelBase
{
    private static AssistantSubSign instance;
    public static AssistantSubSign Instance
    {
        get { return instance; }
    }

    private SpriteLink spriteLink;
    private ScrollList list;
    private List<GameObject> rows = new List<GameObject>();

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        list = spriteLink.GetScroll("list");
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
    }

    protected override void OnStart()
    {
        base.OnStart();
        RefreshGiftList();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Draws a row per configured day. Until the config has come (it is asked for again on a new
    /// day) the list is empty.
    /// </summary>
    public void RefreshGiftList()
    {
        PBThirtyDaySignInCfgDB cfg = HeroData.Instance.tdsi_cfg_DB;
        int dayCount = cfg == null ? 0 : cfg.cfg_units.Count;
        int claimDay = GetClaimableDay();
        GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_072QianDao_Item);
        for (int i = 0; i < dayCount; i++)
        {
            if (i >= rows.Count)
            {
                GameObject row = UIHelper.AddChild(list.grid.gameObject, prefab);
                row.name = "day " + (i + 1);
                rows.Add(row);
            }
            rows[i].SetActive(true);
            SetRow(rows[i], i, cfg.cfg_units[i], i == claimDay);
        }
        for (int i = dayCount; i < rows.Count; i++)
        {
            rows[i].SetActive(false);
        }
        list.grid.Reposition();
        spriteLink.GetSpriteText("count").text = string.Empty + HeroData.Instance.tdsi_haveGetNum;
    }

    /// <summary>
    /// A first claim today moves on to the next day; a second (VIP) claim does not.
    /// </summary>
    public void OnGetRewardSuccess(bool isFirstGetReward)
    {
        if (isFirstGetReward)
        {
            HeroData.Instance.tdsi_haveGetNum++;
        }
        RefreshGiftList();
        if (MainMenu.Instance != null)
        {
            MainMenu.Instance.RefreshSignNewInfo();
        }
    }

    /// <summary>
    /// The day that can be claimed now, from 0, or -1: the day after those claimed while nothing
    /// was claimed today, else the day claimed today while its VIP level lets it be claimed again.
    /// </summary>
    private int GetClaimableDay()
    {
        PBThirtyDaySignInCfgDB cfg = HeroData.Instance.tdsi_cfg_DB;
        if (cfg == null)
        {
            return -1;
        }
        int haveGetNum = (int)HeroData.Instance.tdsi_haveGetNum;
        if (HeroData.Instance.tdsi_todayGetFlag == 0)
        {
            return haveGetNum < cfg.cfg_units.Count ? haveGetNum : -1;
        }
        if (HeroData.Instance.tdsi_todayGetFlag == 1 && haveGetNum > 0 && haveGetNum <= cfg.cfg_units.Count)
        {
            uint vipLevel = cfg.cfg_units[haveGetNum - 1].vip_level;
            if (vipLevel > 0 && ConfigInstance.Instance().GetMyVIPLV() >= vipLevel)
            {
                return haveGetNum - 1;
            }
        }
        return -1;
    }

    /// <summary>
    /// Shows the first item of the day's reward, or its first value award when it has no item.
    /// </summary>
    private void SetRow(GameObject row, int day, PBThirtyDaySignInCfgUnit unit, bool canGet)
    {
        SpriteLink link = row.GetComponent<SpriteLink>();
        link.GetSpriteText("day").text = string.Empty + (day + 1);
        link.GetSpriteText("vip").text = unit.vip_level > 0 ? "VIP" + unit.vip_level : string.Empty;

        PBLootReward reward = unit.loot_reward;
        if (reward != null && reward.template_awards.Count > 0)
        {
            ItemBase item = ConfigInstance.Instance().GetItem(reward.template_awards[0].template_id);
            if (item != null)
            {
                IconDynAtlasManager.Instance.SetSprite(link.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
                UIHelper.SetQualitySpriteByQuality(link.GetPackedSprite("quality"), item.Quality);
                LanguageManager.Instance.SetSpriteText(link.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName);
            }
            link.GetSpriteText("num").text = string.Empty + reward.template_awards[0].num;
        }
        else if (reward != null && reward.param_awards.Count > 0)
        {
            EParamAwardType paramType = (EParamAwardType)reward.param_awards[0].param_award_type;
            UIHelper.InitRewardParamSprite(link.GetPackedSprite("icon"), paramType);
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("name"), paramType.ToString());
            link.GetSpriteText("num").text = string.Empty + reward.param_awards[0].value;
        }

        link.GetTransform("got").gameObject.SetActive(day < (int)HeroData.Instance.tdsi_haveGetNum && !canGet);
        UIButton getBtn = link.GetButton("get");
        getBtn.gameObject.SetActive(canGet);
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(getBtn.gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickGet";
    }

    /// <summary>
    /// The reply shows the reward and comes back through OnGetRewardSuccess.
    /// </summary>
    private void OnClickGet(GameObject go)
    {
        GSNetManager.Instance.SendData("protocol.CGThirtyDaySignInGetRewardReq", new CGThirtyDaySignInGetRewardReq());
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO(0, (uint)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
}
