/*
 * Shows the player's VIP level, the progress toward the next level, and a scroll list with one
 * entry per VIP level. Each entry lists that level's new functions and its gift bag. Awake builds
 * the description entries once and starts the list at the player's own level, while
 * VIPItemProvider forwards grid requests to FetchGO, InitGO and ReleaseGO. Refresh redraws the
 * header, and RefreshSpec asks the grid to reinitialize the shown entries so the buy buttons
 * follow the current state. Clicks open a gift preview, send a gift request, or switch to the
 * recharge panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Forwards grid calls to the panel, answering with zero, null or nothing when it was built without
/// one.
/// </summary>
public class VIPItemProvider : IUIGridDynContentProvider
{
    private VIPPanel panel;

    public VIPItemProvider(VIPPanel inputPanel)
    {
        this.panel = inputPanel;
    }

    public override int GetContentCount()
    {
        if (null != panel)
        {
            return panel.GetContentCount();
        }
        return 0;
    }

    public override GameObject FetchGameObject(int index)
    {
        if (null != panel)
        {
            return panel.FetchGO(index);
        }
        return null;
    }

    public override void InitGameObject(int index)
    {
        if (null != panel)
        {
            panel.InitGO(index);
        }
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        if (null != panel)
        {
            panel.ReleaseGO(go);
        }
    }
}

/// <summary>
/// One list entry: a VIP level and its numbered description text. The text stays null when no
/// function list is configured for that level.
/// </summary>
public class VIPDescData
{
    public uint vipLevel;
    public string desc;
}



public class VIPPanel : IPanelBase
{
#region ----------- Mono methods -----------
    void Awake()
    {
        instance = this;
        maxVIP = ConfigInstance.Instance().GetMaxVIPLevel();

        uint myVIP = ConfigInstance.Instance().GetMyVIPLV();
        // Each entry is added before its text is built, so a level with no function list still
        // appears, only with a null desc.
        for (uint level = 1; level <= maxVIP; ++level)
        {
            VIPDescData vipData = new VIPDescData();
            showDatas.Add(vipData);
            vipData.vipLevel = level;
            List<VIPControlNewFunction> vipNewFuncList = ConfigInstance.Instance().GetVIPNewFunctionByLevel(level);
            if (null == vipNewFuncList)
            {
                Debug.LogError("No new funcs found at VIP level: " + level);
                continue;
            }
            // Lines are numbered from 1. Switch entries use the plain text, and Param entries pass
            // m_VIPParam as a format argument. Any other type gets empty text but still takes a
            // number.
            int count = 1;
            string splitStr = "\n";
            for (int i = 0; i < vipNewFuncList.Count; ++i)
            {
                VIPControlNewFunction vipNewFunc = vipNewFuncList[i];
                string contentStr = string.Empty;
                data.EVIPControlVarType controlType = vipNewFunc.m_VIPControlType;
                if (controlType == data.EVIPControlVarType.VCVT_Switch)
                {
                    contentStr = LanguageManager.Instance.GetTextById(vipNewFunc.m_VIPDescStringId);
                }
                else if (controlType == data.EVIPControlVarType.VCVT_Param)
                {
                    object[] args = { vipNewFunc.m_VIPParam };
                    contentStr = LanguageManager.Instance.GetTextByIdWithArgs(vipNewFunc.m_VIPDescStringId, args);
                }
                vipData.desc += (count.ToString() + ". " + contentStr + splitStr);
                ++count;
            }
            // Trims the final separator; e.g. two functions give "1. A\n2. B" with no trailing
            // newline.
            if (!string.IsNullOrEmpty(vipData.desc))
            {
                vipData.desc = vipData.desc.Substring(0, vipData.desc.Length - splitStr.Length);
            }
        }

        // List index of the player's own level, since showDatas starts at level 1. VIP 3 maps to
        // index 2, and VIP 0 gives -1, which is clamped to 0.
        nowIndex = (int)myVIP - 1;
        nowIndex = nowIndex < 0 ? 0 : nowIndex;

        spriteLink = gameObject.GetComponent<SpriteLink>();

        // 按钮
        UIButtonMessage close = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        close.functionName = "OnClickClose";
        close.target = gameObject;

        UIButtonMessage recharge = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("rechargeBtn").gameObject);
        recharge.functionName = "OnClickRecharge";
        recharge.target = gameObject;

        // 滚动条
        scrollList = spriteLink.GetScroll("list");
        scrollList.gridDyn.SetContentProvider(new VIPItemProvider(this));
        scrollList.gridDyn.initType = UIGridDyn.InitType.FromMiddle;

        Refresh();
    }

    // 开始后才能做拨动和specialcellcenter操作
    protected override void OnStart()
    {
        base.OnStart();

        // nowIndex is set on the grid before the reset, so the rebuild starts from the player's
        // own entry.
        scrollList.gridDyn.manualMinIndex = nowIndex;
        scrollList.gridDyn.ResetContentProvider();
        scrollList.gridDyn.Reposition(true);
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Clears the static reference so Instance returns null once the panel is gone.
        instance = null;
    }
#endregion
#region ----------- public methods and fileds -----------
    public static VIPPanel Instance
    {
        get
        {
            return instance;
        }
    }

    // 升级VIP和VIP等级变动时候刷新
    override public void Refresh()
    {
        base.Refresh();
        uint myVIP = ConfigInstance.Instance().GetMyVIPLV();
        Transform nextLevelT = spriteLink.GetTransform("nextLevel");
        Transform maxLevelT = spriteLink.GetTransform("maxLevel");

        UILabel nowLevelLabel = spriteLink.GetSpriteText("nowLevel");
        nowLevelLabel.text = "" + myVIP;

        // component
        UILabel upgradeTo = spriteLink.GetSpriteText("upgradeTo");
        UILabel needGold = spriteLink.GetSpriteText("needGold");
        UILabel propLabel = spriteLink.GetSpriteText("progress");
        UISlider progressSlider = spriteLink.GetSlider("progress");
        // At or above the top level the next-level group is hidden and the bar is full. Below it,
        // the header shows the next level and the gold still needed.
        if (myVIP >= maxVIP)
        {
            nextLevelT.gameObject.SetActive(false);
            maxLevelT.gameObject.SetActive(true);

            propLabel.text = string.Empty;
            progressSlider.value = 1.0f;
        }
        else
        {
            nextLevelT.gameObject.SetActive(true);
            maxLevelT.gameObject.SetActive(false);

            uint nextLevel = myVIP + 1;
            upgradeTo.text = "" + nextLevel;

            VIPLevelTemplate lvTemplate = ConfigInstance.Instance().GetVIPTemplateByLevel(nextLevel);

            uint nowGold = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_VipExp);
            // E.g. with 500 needed and 300 held, the labels show 200 left and "300/500", and the
            // bar is set to 0.6.
            uint leftGold = lvTemplate.m_NeedMoney - nowGold;
            needGold.text = "" + leftGold;

            propLabel.text = string.Format("{0}/{1}", nowGold, lvTemplate.m_NeedMoney);
            // A requirement of 0 fills the bar and logs an error instead of dividing by zero.
            if (lvTemplate.m_NeedMoney == 0)
            {
                progressSlider.value = 1.0f;
                Debug.LogError("Must be config error!");
            }
            else
            {
                progressSlider.value = (float)nowGold / (float)lvTemplate.m_NeedMoney;
            }
        }
    }

    /// <summary>
    /// Asks the grid to reinitialize the entries currently shown, so level-dependent button states
    /// can change without rebuilding the list.
    /// </summary>
    override public void RefreshSpec()
    {
        base.RefreshSpec();
        // 刷新VIP内容
        if (null != scrollList.gridDyn)
        {
            scrollList.gridDyn.ReInitAllShowedItems(0);
        }
    }

    // VIP item provider
    public int GetContentCount()
    {
        return showDatas.Count;
    }

    /// <summary>
    /// Builds a pooled cell for one VIP level, with its description, gift icon and prices. It
    /// returns null when the gift template, its loot, the loot's first item or the consumption is
    /// missing.
    /// </summary>
    public GameObject FetchGO(int index)
    {
        if (index >= showDatas.Count)
        {
            Debug.LogError("Index out of count!");
            return null;
        }

        VIPDescData vipdata = showDatas[index];
        GameObject newItem = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_043VIP_Res);
        SpriteLink sl = newItem.GetComponent<SpriteLink>();

        LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("descTitle"), "vip.descTitle", new object[] { vipdata.vipLevel });
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("desc"), vipdata.desc);
        // 对应的标题和价格
        sl.GetSpriteText("giftBagTitleVIP").text = "" + vipdata.vipLevel;

        // The gift for an entry is looked up by VIP level in the gift config.
        GiftTemplate giftTemplate = (ConfigInstance.Instance().GetConfigByType(
            ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetVIPGiftTemplateByVIPLevel(vipdata.vipLevel);
        if (null == giftTemplate)
        {
            return null;
        }

        sl.GetSpriteText("origPrice").text = "" + giftTemplate.origPrice;

        LootBase loot = ConfigInstance.Instance().GetLoot(giftTemplate.lootID);
        if (null == loot)
        {
            return null;
        }

        ItemBase itemBase = ConfigInstance.Instance().GetItem(loot.GetFirstItemID());
        if (null == itemBase)
        {
            return null;
        }

        // The bag is described by the loot's first item only.
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("giftBagDesc"), itemBase.effect);
        IconDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite("icon"), itemBase.m_AtlasPath, itemBase.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(sl.GetPackedSprite("quality"), itemBase.Quality);

        ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(giftTemplate.consumptionID);
        if (null == consumption)
        {
            return null;
        }

        // The current price is the gold amount of the gift's consumption, shown next to origPrice
        // from the gift template.
        uint nowPrice = consumption.GetConsumptionParamByType(data.EConsumptionParams.CP_Gold);
        sl.GetSpriteText("nowPrice").text = "" + nowPrice;

        UIButtonMessage showGift = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("item").gameObject);
        showGift.functionName = "OnClickGiftBag";
        showGift.target = gameObject;
        // Stores the loot id for OnClickGiftBag, not the gift id.
        showGift.data = giftTemplate.lootID;

        return newItem;
    }

    /// <summary>
    /// Sets the buy button for one entry. Above the player's VIP level it reads "buy" but stays
    /// disabled. At or below it, the button is disabled and marked bought if HasBoughtGiftID is
    /// true; otherwise it is enabled and wired to OnClickBuy with the gift id. It expects both the
    /// cell and the gift template to exist.
    /// </summary>
    public void InitGO(int index)
    {
        VIPDescData vipdata = showDatas[index];
        GameObject newItem = scrollList.gridDyn.GetGOByIndex(index);
        SpriteLink sl = newItem.GetComponent<SpriteLink>();

        GiftTemplate giftTemplate = (ConfigInstance.Instance().GetConfigByType(
            ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetVIPGiftTemplateByVIPLevel(vipdata.vipLevel);

        uint myVIPLevel = ConfigInstance.Instance().GetMyVIPLV();
        // 购买状态
        if (myVIPLevel < vipdata.vipLevel)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("btnLabel"), "vip.buy", null);
            sl.GetButton("buy").isEnabled = false;
        }
        // 已购买
        else if (HeroData.Instance.HasBoughtGiftID(giftTemplate.giftID))
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("btnLabel"), "vip.hasBought", null);
            sl.GetButton("buy").isEnabled = false;
        }
        //未购买
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("btnLabel"), "vip.buy", null);
            sl.GetButton("buy").isEnabled = true;

            UIButtonMessage buy = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("buy").gameObject);
            buy.functionName = "OnClickBuy";
            buy.target = gameObject;
            buy.data = giftTemplate.giftID;
        }
    }

    /// <summary>
    /// Previews only the first item of the loot in a GiftController modal; an unknown or empty loot
    /// does nothing.
    /// </summary>
    void OnClickGiftBag(GameObject go)
    {
        UInt32 tmpLootID = (UInt32)go.GetComponent<UIButtonMessage>().data;
        LootBase loot = ConfigInstance.Instance().GetLoot(tmpLootID);
        if (null == loot)
        {
            return;
        }

        if (loot.AllItemIDs.Count <= 0)
        {
            return;
        }
        uint itemID = loot.AllItemIDs[0];

        // 展示礼包中物品
        GameObject prefab = Instantiate(
            ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_014LiBaoYuLan)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, prefab);

        GiftController gc = prefab.GetComponent<GiftController>();
        gc.SetGiftInfo(itemID, false);
    }

    // 购买VIP礼包
    void OnClickBuy(GameObject go)
    {
        // The gift id was stored by InitGO, which wires this handler only on entries that can be
        // bought.
        uint giftID = (UInt32)go.GetComponent<UIButtonMessage>().data;
        SendCGGetGiftReq(giftID);
    }

    public void ReleaseGO(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }
#endregion

#region ----------- private methods and fields -----------

    // 滚动条
    private int nowIndex;
    /// <summary>
    /// Highest configured VIP level, read once in Awake; it sets the list length and the top-level
    /// check in Refresh.
    /// </summary>
    private uint maxVIP;

    private static VIPPanel instance;
    private SpriteLink spriteLink;
    private ScrollList scrollList;

    /// <summary>
    /// Index i holds VIP level i + 1.
    /// </summary>
    private List<VIPDescData> showDatas = new List<VIPDescData>();

    // 发送礼包消息
    void SendCGGetGiftReq(uint giftID)
    {
        
        // Sends only the gift id; nothing local changes here.
        protocol.CGGetGiftReq req = new protocol.CGGetGiftReq();
        req.id = giftID;
        GSNetManager.Instance.SendData("protocol.CGGetGiftReq", req, false);
    }

    void OnClickClose(GameObject go)
    {
        // Destroys this panel through the scene controller with layer 0 and index 8.
        GameSceneController.Instance.DestroyGO(0, 8);
    }

    void OnClickRecharge(GameObject obj)
    {
        // The recharge panel replaces this one: this panel is destroyed first, then the recharge
        // prefab is shown with the same layer and index.
        GameSceneController.Instance.DestroyGO(0, 8);
        GameObject rechargePanelObj = Instantiate(
            ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_043ChongZhi)) as GameObject;
        GameSceneController.Instance.ShowGO(0, 8, rechargePanelObj);
    }
#endregion
}
