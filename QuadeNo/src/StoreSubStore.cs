/*
 * Runs a shop whose goods come from a server store config. Awake wires the VIP button and sends
 * the config request. OnRecvGCGetStoreConfigAck stores the settings, attaches StoreItemProvider to
 * the grid, jumps to the item StorePanel needs, and sets the page label. FetchGO builds each row
 * from the first loot award with a nonzero count, while InitGO only refreshes the owned count.
 * Buying runs through a quantity dialog whose state (currentIndex, buyLink, buyNum) is set by
 * OnClickBuyBtn and read by OnClickChangeBuyNum and OnClickBuyOneItem.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// Adapter handed to the grid, forwarding to FetchGO, InitGO and ReleaseGO. With no panel it
/// reports 0 rows, returns null and ignores init and release.
/// </summary>
public class StoreItemProvider : IUIGridDynContentProvider
{
    StoreSubStore panel;
    public StoreItemProvider(StoreSubStore inputPanel)
    {
        panel = inputPanel;
    }

    public override int GetContentCount()
    {
        if (panel != null)
        {
            return panel.GetContentCount();
        }
        return 0;
    }

    public override UnityEngine.GameObject FetchGameObject(int index)
    {
        if (panel != null)
        {
            return panel.FetchGO(index);
        }
        return null;
    }

    public override void InitGameObject(int index)
    {
        if (panel != null)
        {
            panel.InitGO(index);
        }
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        if (panel != null)
        {
            panel.ReleaseGO(go);
        }
    }
}

public class StoreSubStore : IPanelBase
{
    private static StoreSubStore instance = null;
    public static StoreSubStore Instance
    {
        get
        {
            return instance;
        }
    }
    private SpriteLink spriteLink;
    ScrollList scrollList;
    /// <summary>
    /// Page numbers shown to the player start at 1 and are clamped to at least 1.
    /// </summary>
    int totalPage = 1;
    int nowPage = 1;
    

    /// <summary>
    /// Stays empty until the store config reply replaces it, so the grid has no rows before then.
    /// </summary>
    List<data.PBStoreSetting> allSettings = new List<data.PBStoreSetting>();
    /// <summary>
    /// Index into allSettings for the row whose buy dialog is open; quantity changes and the final
    /// purchase both read it.
    /// </summary>
    int currentIndex = 0;

    SpriteLink buyLink = null;
    /// <summary>
    /// Quantity chosen in the buy dialog, kept at 1 or more; buyLink is that dialog's SpriteLink.
    /// </summary>
    int buyNum = 0;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        UIButtonMessage msg;
        //VIP
        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("vip").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickVIP";
        scrollList = spriteLink.GetScroll("itemList");
        // The grid gets its provider only when OnRecvGCGetStoreConfigAck runs, so rows cannot
        // appear before the reply.
        SendCGGetStoreConfigReq();
    }
    protected override void OnStart()
    {
        base.OnStart();
    }
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    void OnClickVIP(GameObject go)
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_043VIP);
    }
    public override void RefreshSpec()
    {
        base.RefreshSpec();
        // Re-inits the rows currently shown, and does nothing if the scroll list was never found.
        if (scrollList != null)
            scrollList.gridDyn.ReInitAllShowedItems();
    }

    public int GetContentCount()
    {
        return allSettings.Count;
    }

    /// <summary>
    /// 取商品信息的唯一接口
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public GameObject FetchGO(int index)
    {
        if (index >= allSettings.Count)
        {
            Debug.LogError("Index out of count!");
            return null;
        }
        data.PBStoreSetting setting = allSettings[index];
        data.PBLootReward lootReward = setting.goods;
        // Picks the first template award with a nonzero count as the item this row shows.
        data.PBTemplateItemLootAward lootItem = GetTemplateByLootReward(lootReward);
        if (lootItem == null)
        {
            Debug.LogError("reward item not found!");
            return null;
        }
        ItemBase item = ConfigInstance.Instance().GetItem((uint)lootItem.template_id);
        if (item == null)
        {
            Debug.LogError("Item not found in lootReward!");
            return null;
        }
        GameObject store = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_022ShangCheng_02ShangCheng_Res);
        SpriteLink storeLink = store.GetComponent<SpriteLink>();
        //购买按钮
        LanguageManager.Instance.SetSpriteTextWithStringId(storeLink.GetSpriteText("btnLabel"), "store.store.buy");
        
        //--设置物品信息
        LanguageManager.Instance.SetSpriteText(storeLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)(int)item.Quality] + item.m_ItemName);
        LanguageManager.Instance.SetSpriteText(storeLink.GetSpriteText("desc"), item.effect);
        UISprite moneyType01 = storeLink.GetPackedSprite("moneyType01");
        UISprite moneyType02 = storeLink.GetPackedSprite("moneyType02");
        // cost_type, cast to EConsumptionParams, selects both currency icons and the price
        // adjustment.
        UIHelper.InitConsumeSprite(moneyType01, (EConsumptionParams)setting.cost_type);
        UIHelper.InitConsumeSprite(moneyType02, (EConsumptionParams)setting.cost_type);
        UILabel priceLab = storeLink.GetSpriteText("price");
        // The row shows the price after RealConsumeMoney adjustments, and the quantity dialog
        // multiplies that adjusted price.
        priceLab.text = "" + HeroData.Instance.RealConsumeMoney(EPlayBehaviorType.PBT_Buy, (EConsumptionParams)setting.cost_type, setting.money);
        storeLink.GetTransform("primiPrice").gameObject.SetActive(false);
        storeLink.GetTransform("nowPrice").localPosition = Vector3.zero;
        storeLink.GetTransform("nowPrice").gameObject.SetActive(true);
        //折扣
        storeLink.GetSpriteText("notGoldPrice").gameObject.SetActive(false);
        storeLink.GetPackedSprite("haveGet").gameObject.SetActive(false);
        UISprite iconSprite = storeLink.GetPackedSprite("icon");
        IconDynAtlasManager.Instance.SetSprite(iconSprite, item.m_AtlasPath, item.m_SpriteName);
        UISprite qualitySprite = storeLink.GetPackedSprite("quality");
        UIHelper.SetQualitySpriteByQuality(qualitySprite, item.Quality);
        UISprite bgSprite = storeLink.GetPackedSprite("bg");
        UIHelper.SetQualityBGByQuality(bgSprite, item.Quality);
        // Pooled rows are reused, so the count text is cleared here.
        storeLink.GetSpriteText("num").text = string.Empty;

        //--设置推荐
        Transform hotTrans = storeLink.GetTransform("hot");

        hotTrans.gameObject.SetActive(false);


        Transform signTrans = storeLink.GetTransform("sign");
        // Fragment item types show a sign with the "static.notfull" text, card fragments use
        // "acupoint.hun", and every other type hides the sign.
        switch (item.ItemType)
        {
            case (uint)EItemType.IT_EquipFragment:
            case (uint)EItemType.IT_OrgAirFragment:
            case (uint)EItemType.IT_FormBookFragment:
            case (uint)EItemType.IT_WordsFragment:
            case (uint)EItemType.IT_SkillFragment:
                signTrans.gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(signTrans.FindChild("Label").GetComponent<UILabel>(), "static.notfull");
                break;
            case (uint)EItemType.IT_CardFragment:
                signTrans.gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(signTrans.FindChild("Label").GetComponent<UILabel>(), "acupoint.hun");
                break;
            default:
                signTrans.gameObject.SetActive(false);
                break;
        }
        //--设置查看按钮
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(storeLink.GetButton("check").gameObject);
        msg.functionName = "OnClickCheck";
        msg.target = gameObject;
        // The check button carries the item id as a uint and the buy button carries the row index
        // as an int; each handler casts back to that exact type.
        msg.data = item.ItemID;
        //--设置最后的点击按钮
        storeLink.GetButton("buy").isEnabled = true;
        msg = UIButtonMessage.AttachUIButtonMessageForGO(storeLink.GetButton("buy").gameObject);
        msg.functionName = "OnClickBuyBtn";
        msg.target = gameObject;
        msg.data = index;
        return store;
    }

    /// <summary>
    /// 查看
    /// </summary>
    /// <param name="go"></param>
    void OnClickCheck(GameObject go)
    {
        UIButtonMessage msg = go.GetComponent<UIButtonMessage>();
        uint itemId = (uint)msg.data;
        GameSceneController.Instance.InitTemplateItemSecondaryUI(itemId, ENModalType.Check);
    }

    /// <summary>
    /// 打开购买窗口
    /// </summary>
    /// <param name="go"></param>
    void OnClickBuyBtn(GameObject go)
    {
        UIButtonMessage msg = go.GetComponent<UIButtonMessage>();
        // The index is kept so that later quantity changes and the purchase refer to the same
        // setting.
        currentIndex = (int)msg.data;
        PBStoreSetting setting = allSettings[currentIndex];
        data.PBLootReward lootReward = setting.goods;
        data.PBTemplateItemLootAward lootItem = GetTemplateByLootReward(lootReward);
        if (lootItem == null)
        {
            Debug.LogError("reward item not found!");
            return;
        }
        ItemBase item = ConfigInstance.Instance().GetItem((uint)lootItem.template_id);
        if (item == null)
        {
            Debug.LogError("Item not found in lootReward!");
            return;
        }




        GameObject buyObj = (GameObject)GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_067GouMai));
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, buyObj);
        buyLink = buyObj.GetComponent<SpriteLink>();
        // Each opening of the dialog starts again at a quantity of 1.
        buyNum = 1;
        LanguageManager.Instance.SetSpriteText(buyLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)(int)item.Quality] + item.m_ItemName);
        buyLink.GetSpriteText("num").text = string.Empty + buyNum;
        buyLink.GetSpriteText("cost").text = string.Empty + HeroData.Instance.RealConsumeMoney(EPlayBehaviorType.PBT_Buy, (EConsumptionParams)setting.cost_type, setting.money) * buyNum;
        //add
        msg = UIButtonMessage.AttachUIButtonMessageForGO(buyLink.GetButton("add").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickChangeBuyNum";
        // The four step buttons share one handler and differ only in payload: +1, +10, -1 and -10.
        msg.data = 1;
        //addTen
        msg = UIButtonMessage.AttachUIButtonMessageForGO(buyLink.GetButton("addTen").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickChangeBuyNum";
        msg.data = 10;
        //minus
        msg = UIButtonMessage.AttachUIButtonMessageForGO(buyLink.GetButton("minus").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickChangeBuyNum";
        msg.data = -1;
        //minusTen
        msg = UIButtonMessage.AttachUIButtonMessageForGO(buyLink.GetButton("minusTen").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickChangeBuyNum";
        msg.data = -10;
        //ok
        msg = UIButtonMessage.AttachUIButtonMessageForGO(buyLink.GetButton("ok").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickBuyOneItem";
        //cancel
        msg = UIButtonMessage.AttachUIButtonMessageForGO(buyLink.GetButton("cancel").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickCloseBuyObj";
        //close
        msg = UIButtonMessage.AttachUIButtonMessageForGO(buyLink.GetButton("close").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickCloseBuyObj";
    }

    /// <summary>
    /// 修改购买数量
    /// </summary>
    /// <param name="go"></param>
    void OnClickChangeBuyNum(GameObject go)
    {
        UIButtonMessage msg = go.GetComponent<UIButtonMessage>();
        int addNum = (int)msg.data;
        // Stepping up by more than 1 from the starting quantity of 1 counts from 0, so +10 gives
        // 10 rather than 11, while +1 gives 2. Any result of 1 or less becomes 1. Example: 10 with
        // -10 gives 0, which becomes 1.
        if (buyNum == 1 && addNum > 1)
            buyNum = 0;
        buyNum += addNum;
        if (buyNum <= 1)
            buyNum = 1;
        buyLink.GetSpriteText("num").text = string.Empty + buyNum;
        // Total cost is the adjusted unit price from RealConsumeMoney times buyNum; for example, a
        // unit price of 50 and quantity 3 shows 150.
        buyLink.GetSpriteText("cost").text = string.Empty + HeroData.Instance.RealConsumeMoney(EPlayBehaviorType.PBT_Buy, (EConsumptionParams)allSettings[currentIndex].cost_type, allSettings[currentIndex].money) * buyNum;
    }

    /// <summary>
    /// 购买道具
    /// </summary>
    /// <param name="go"></param>
    void OnClickBuyOneItem(GameObject go)
    {
        // Closes the dialog first, then requests buyNum units of the setting's goods_id.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        data.PBStoreSetting setting = allSettings[currentIndex];
        SendCGBuyReq(setting.goods_id, (uint)buyNum);
    }

    /// <summary>
    /// 关闭购买界面
    /// </summary>
    /// <param name="go"></param>
    void OnClickCloseBuyObj(GameObject go)
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    void OnClickSureBuyItem(object obj)
    {
        // Requests exactly one unit of the setting at currentIndex.
        data.PBStoreSetting setting = allSettings[currentIndex];
        SendCGBuyReq(setting.goods_id, 1);
    }
    public void InitGO(int index)
    {
        // Reads back the row the grid placed at index and fills only the player's owned count of
        // the shown item.
        GameObject store = scrollList.gridDyn.GetGOByIndex(index);
        SpriteLink storeLink = store.GetComponent<SpriteLink>();

        data.PBLootReward lootReward = allSettings[index].goods;
        data.PBTemplateItemLootAward lootItem = GetTemplateByLootReward(lootReward);
        if (lootItem == null)
        {
            Debug.LogError("reward item not found!");
            return;
        }
        ItemBase item = ConfigInstance.Instance().GetItem((uint)lootItem.template_id);
        if (item == null)
        {
            Debug.LogError("Item not found in lootReward!");
            return;
        }
        uint num = HeroData.Instance.GetItem((uint)lootItem.template_id);
        LanguageManager.Instance.SetSpriteTextWithStringId(storeLink.GetSpriteText("own"), "store.own", num);
    }

    public void ReleaseGO(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }

    void OnGotoNeedItemId()
    {
        // Only a nonzero needed item id triggers the jump. Each matching setting restarts the grid
        // from the start of its group of four, so the last match wins. Example: a match at index 9
        // starts from 8.
        uint needItemId = StorePanel.Instance.NeedItemId;
        if (needItemId != 0)
        {
            for (int i = 0; i < allSettings.Count; i++)
            {
                data.PBStoreSetting setting = allSettings[i];
                data.PBLootReward lootReward = setting.goods;
                if (null != lootReward)
                {
                    data.PBTemplateItemLootAward lootItem = GetTemplateByLootReward(lootReward);
                    if (null != lootItem && lootItem.template_id == needItemId && scrollList != null)
                    {
                        scrollList.gridDyn.ClearAndInitFromIndex((i / 4) * 4);
                    }
                }

            }
        }
    }
    /// <summary>
    /// 发送请求
    /// </summary>
    void SendCGGetStoreConfigReq()
    {
        CGGetStoreConfigReq req = new CGGetStoreConfigReq();
        GSNetManager.Instance.SendData("protocol.CGGetStoreConfigReq", req, false);
    }

    public void OnRecvGCGetStoreConfigAck(GCGetStoreConfigAck recvData)
    {
        // Replaces the list with the server's settings. The provider is attached before
        // OnGotoNeedItemId and SetPageInfo because both read the grid.
        allSettings = recvData.settings.settings;
        scrollList.gridDyn.SetContentProvider(new StoreItemProvider(this));
        scrollList.panel.onPageChanged = OnPageChangedDeletegate;
        scrollList.panel.ResetPosition();
        OnGotoNeedItemId();
        SetPageInfo();
    }

    void SendCGBuyReq(uint id, uint num)
    {
        CGBuyReq req = new CGBuyReq();
        // The setting's goods_id goes out as order_id together with the quantity.
        req.order_id = id;
        req.num = num;
        GSNetManager.Instance.SendData("protocol.CGBuyReq", req, false);
    }

    PBTemplateItemLootAward GetTemplateByLootReward(data.PBLootReward reward)
    {
        // Returns the first award with a nonzero count, or null if every count is 0 or the list is
        // empty. Example: counts 0 and 3 return the second award.
        for (int i = 0; i < reward.template_awards.Count; i++)
        {
            data.PBTemplateItemLootAward item = reward.template_awards[i];
            if (item.num != 0)
                return item;
        }
        return null;
    }

    void SetPageInfo()
    {
        if (scrollList.gridDyn == null || spriteLink == null)
            return;
        totalPage = scrollList.gridDyn.totalPage;
        // The grid's nowPage starts at 0, so 1 is added for display; both values are clamped to 1.
        // Example: nowPage 0 of 3 shows "1/3".
        nowPage = scrollList.gridDyn.nowPage + 1;

        if (totalPage <= 1)
            totalPage = 1;
        if (nowPage <= 1)
            nowPage = 1;
        spriteLink.GetSpriteText("page").text = nowPage + "/" + totalPage;
    }

    void OnPageChangedDeletegate(int page)
    {
        if (spriteLink == null || scrollList.gridDyn == null)
            return;
        totalPage = scrollList.gridDyn.totalPage;
        if (totalPage <= 1)
            totalPage = 1;
        // The callback's page starts at 0 and is shown from 1, alongside a freshly read total page
        // count.
        page++;
        if (page <= 1)
            page = 1;
        spriteLink.GetSpriteText("page").text = page + "/" + totalPage;
    }
}
