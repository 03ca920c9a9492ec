/*
 * Lists gift packs from the gift config in a dynamic scroll grid and handles checking and buying
 * them. GetData fills allGifts with level gifts, then puts prestige gifts in front of them.
 * GiftContentProvider forwards the grid's count, fetch, init and release calls back to this panel.
 * InitGameObject fills each pooled row and stores an object[] on its check and buy buttons, which
 * OnClickCheckItem and OnClickBuy read back by position. RefreshPanel rebuilds the list and the
 * grid, while Refresh only updates the player's prestige label.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

public class StoreSubLiBao : IPanelBase
{
    /// <summary>
    /// The values cast to uint serve three purposes: the type key passed to GetGiftTemplatesByType,
    /// GiftContent.giftType, and element 0 of every button payload. ELT_ConfigLevelGift is 1 and
    /// ELT_ConfigPrestigeGift is 2.
    /// </summary>
    private enum ELiBaoType{ELT_None, ELT_ConfigLevelGift, ELT_ConfigPrestigeGift}
    private static StoreSubLiBao instance = null;
    public static StoreSubLiBao Instance
    {
        get
        {
            return instance;
        }
    }
    private SpriteLink spriteLink;
    private ScrollList scroll;

    /// <summary>
    /// One grid row: giftType holds an ELiBaoType cast to uint, and obj holds the GiftTemplate,
    /// which InitGameObject casts back according to that type.
    /// </summary>
    public class GiftContent
    {
        public uint giftType;
        public object obj;
    }
    List<GiftContent> allGifts = new List<GiftContent>();

    void Awake()
    {
        instance = this;
        spriteLink = GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("gifts");
    }

    protected override void OnStart()
    {
        // The data is loaded before the provider is attached, so the grid's first GetContentCount
        // sees the filled list rather than an empty one.
        GetData();
        scroll.gridDyn.SetContentProvider(new GiftContentProvider(this));
        Refresh();
    }
    
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    private void GetData()
    {
        // Clearing first makes GetData safe to call again from RefreshPanel without duplicating
        // rows.
        allGifts.Clear();
        List<GiftTemplate> allLevelGift = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetGiftTemplatesByType((uint)ELiBaoType.ELT_ConfigLevelGift);
        if (allLevelGift != null)
        {
            // SortLevelGift puts unbought gifts ahead of bought ones, then orders by required
            // level, ascending.
            allLevelGift.Sort(SortLevelGift);
            for (int i = 0; i < allLevelGift.Count; i++)
            {
                GiftContent giftContent = new GiftContent();
                giftContent.giftType = (uint)ELiBaoType.ELT_ConfigLevelGift;
                giftContent.obj = allLevelGift[i];
                allGifts.Add(giftContent);
            }
        }
        List<GiftTemplate> allPrestigeGift = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetGiftTemplatesByType((uint)ELiBaoType.ELT_ConfigPrestigeGift);
        if (allPrestigeGift != null && allPrestigeGift.Count > 0)
        {
            // Prestige gifts are sorted by prestige cost, descending, and each one is then
            // inserted at index 0. This reverses them, so they end up ascending and ahead of every
            // level gift. Example: costs 100, 300, 200 sort to 300, 200, 100, and the inserts give
            // 100, 200, 300 at the top of the list.
            allPrestigeGift.Sort(SortPrestigeGift);
            for (int i = 0; i < allPrestigeGift.Count; i++)
            {
                GiftContent giftContent = new GiftContent();
                giftContent.giftType = (uint)ELiBaoType.ELT_ConfigPrestigeGift;
                giftContent.obj = allPrestigeGift[i];
                allGifts.Insert(0, giftContent);
            }
        }
    }

    private int SortPrestigeGift(GiftTemplate a, GiftTemplate b)
    {
        // If either consumption template is missing, the two gifts compare as equal.
        ConsumptionTemplate aTmp = ConfigInstance.Instance().GetConsumption(a.consumptionID);
        if (aTmp == null)
            return 0;
        ConsumptionTemplate bTmp = ConfigInstance.Instance().GetConsumption(b.consumptionID);
        if (bTmp == null)
            return 0;
        return (int)(bTmp.GetConsumptionParamByType(EConsumptionParams.CP_Prestige) - aTmp.GetConsumptionParamByType(EConsumptionParams.CP_Prestige));
    }

    private int SortLevelGift(GiftTemplate a, GiftTemplate b)
    {
        // Each gift maps to 0 if bought and 1 if not, and an unequal pair returns B minus A.
        // Example: A unbought (1) and B bought (0) returns -1, so A sorts first. Equal pairs fall
        // through to required level, ascending.
        int hasBoughtNumA = HeroData.Instance.HasBoughtGiftID(a.giftID) ? 0 : 1;
        int hasBoughtNumB = HeroData.Instance.HasBoughtGiftID(b.giftID) ? 0 : 1;
        if(hasBoughtNumA != hasBoughtNumB)
            return hasBoughtNumB - hasBoughtNumA;
        ConsumptionTemplate aTmp = ConfigInstance.Instance().GetConsumption(a.consumptionID);
        if (aTmp == null)
            return 0;
        ConsumptionTemplate bTmp = ConfigInstance.Instance().GetConsumption(b.consumptionID);
        if (bTmp == null)
            return 0;
        return (int)(aTmp.GetConsumptionParamByType(EConsumptionParams.CP_Level) - bTmp.GetConsumptionParamByType(EConsumptionParams.CP_Level));
    }

    public int GetContentCount()
    {
        return allGifts.Count;
    }

    public GameObject FetchGameObject(int idx)
    {
        // Only hands out a pooled row prefab; InitGameObject fills its contents once the grid has
        // placed it.
        if (idx >= allGifts.Count)
        {
            return null;
        }
        GameObject store = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_022ShangCheng_02ShangCheng_Res);
        return store;
    }

    public void InitGameObject(int idx)
    {
        if (idx >= allGifts.Count)
            return;
        // Reads back the row the grid placed at idx and skips the fill if there is none.
        GameObject obj = scroll.gridDyn.GetGOByIndex(idx);
        if (obj == null)
            return;
        SpriteLink store = obj.GetComponent<SpriteLink>();
        GiftContent tmpGift = allGifts[idx];
        ItemBase item = null;
        uint primiPrice = 0;
        uint buyPrice = 0;
        object buyData = null;
        object checkData = null;
        // Pooled rows can still carry the prestige price text from an earlier use, so it is
        // blanked before either branch runs.
        store.GetSpriteText("notGoldPrice").text = string.Empty;
        switch (tmpGift.giftType)
        {
            case (uint)ELiBaoType.ELT_ConfigLevelGift:
                GiftTemplate giftTmp = (GiftTemplate)tmpGift.obj;
                if (giftTmp == null)
                    return;
                // Payload layouts: buy holds giftType, giftID and consumptionID; check holds
                // giftType and lootID. OnClickBuy reads indexes 1 and 2, and OnClickCheckItem
                // reads index 1 as the loot id.
                buyData = new object[] { tmpGift.giftType, giftTmp.giftID, giftTmp.consumptionID };
                checkData = new object[] { tmpGift.giftType, giftTmp.lootID };
                LootBase loot = ConfigInstance.Instance().GetLoot(giftTmp.lootID);
                if (loot == null)
                    return;
                if (loot.AllItemIDs.Count <= 0)
                    return;
                // The first item of the gift's loot represents the whole gift in the row's name,
                // icon and description.
                uint itemId = loot.AllItemIDs[0];
                item = ConfigInstance.Instance().GetItem(itemId);
                if (item == null)
                    return;
                primiPrice = giftTmp.origPrice;
                ConsumptionTemplate consumeLevelTemplate = ConfigInstance.Instance().GetConsumption(giftTmp.consumptionID);
                if (consumeLevelTemplate != null)
                    buyPrice = consumeLevelTemplate.GetConsumptionParamByType(EConsumptionParams.CP_Gold);
                // Buying is enabled only if the consumption template exists and its required level
                // is at or below the hero's level. Example: required 30 with hero level 25
                // disables it. Already owning the gift overrides this, disabling buy and showing
                // the haveGet mark.
                store.GetButton("buy").isEnabled = (consumeLevelTemplate != null && consumeLevelTemplate.GetConsumptionParamByType(EConsumptionParams.CP_Level) <= HeroData.Instance.GetHeroIntProp(EWarriorIntProps.WarriorIntProps_Level));
                if (HeroData.Instance.HasBoughtGiftID(giftTmp.giftID))
                {
                    store.GetButton("buy").isEnabled = false;
                    store.GetPackedSprite("haveGet").gameObject.SetActive(true);
                }
                else { store.GetPackedSprite("haveGet").gameObject.SetActive(false); }
                store.GetSpriteText("notGoldPrice").text = string.Empty;
                LanguageManager.Instance.SetSpriteTextWithStringId(store.GetSpriteText("btnLabel"), "knight.get");
                break;
            case (uint)ELiBaoType.ELT_ConfigPrestigeGift:
                GiftTemplate prestigeTmp = (GiftTemplate)tmpGift.obj;
                if (prestigeTmp == null)
                    return;
                buyData = new object[] { tmpGift.giftType, prestigeTmp.giftID, prestigeTmp.consumptionID };
                checkData = new object[] { tmpGift.giftType, prestigeTmp.lootID };
                LootBase loot2 = ConfigInstance.Instance().GetLoot(prestigeTmp.lootID);
                if (loot2 == null)
                    return;
                if (loot2.AllItemIDs.Count <= 0)
                    return;
                // Prestige gifts always enable buy and hide haveGet. primiPrice and buyPrice stay
                // 0, so the code below hides both price blocks and the prestige cost shows only in
                // notGoldPrice.
                store.GetButton("buy").isEnabled = true;
                store.GetPackedSprite("haveGet").gameObject.SetActive(false);
                uint itemId2 = loot2.AllItemIDs[0];
                item = ConfigInstance.Instance().GetItem(itemId2);
                if (item == null)
                    return;
                ConsumptionTemplate consumpPrestigeTmp = ConfigInstance.Instance().GetConsumption(prestigeTmp.consumptionID);
                if (consumpPrestigeTmp != null)
                {
                    // Text is the localized prestige label followed by the prestige amount, with
                    // no separator.
                    LanguageManager.Instance.SetSpriteText(store.GetSpriteText("notGoldPrice"), LanguageManager.Instance.GetTextById(EConsumptionParams.CP_Prestige.ToString()) + consumpPrestigeTmp.GetConsumptionParamByType(EConsumptionParams.CP_Prestige));
                    store.GetSpriteText("notGoldPrice").gameObject.SetActive(true);
                }
                LanguageManager.Instance.SetSpriteTextWithStringId(store.GetSpriteText("btnLabel"), "static.exchange");
                break;
        }

        UISprite moneyType01 = store.GetPackedSprite("moneyType01");
        UISprite moneyType02 = store.GetPackedSprite("moneyType02");
        // Both currency sprites are set to gold whatever the gift type.
        UIHelper.InitConsumeSprite(moneyType01, EConsumptionParams.CP_Gold);
        UIHelper.InitConsumeSprite(moneyType02, EConsumptionParams.CP_Gold);
        LanguageManager.Instance.SetSpriteText(store.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)(int)item.Quality] + item.m_ItemName);
        LanguageManager.Instance.SetSpriteTextWithStringId(store.GetSpriteText("own"), "store.own", HeroData.Instance.GetItem(item.ItemID));
        Transform trsPrimi = store.GetTransform("primiPrice");
        Transform trsPrice = store.GetTransform("nowPrice");
        // With no original price, the current price moves to the centre. Otherwise it drops by
        // 18.5 so that both prices fit. Separately, a zero buyPrice hides the current price.
        if (primiPrice == 0)
        {
            trsPrimi.gameObject.SetActive(false);
            trsPrice.localPosition = Vector3.zero;
        }
        else
        {
            trsPrimi.gameObject.SetActive(true);
            trsPrice.localPosition = new Vector3(0, -18.5f, 0);
            LanguageManager.Instance.SetSpriteText(store.GetSpriteText("primiPrice"), primiPrice.ToString());
        }
        if (buyPrice != 0)
        {
            trsPrice.gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteText(store.GetSpriteText("price"), buyPrice.ToString());
        }
        else
        {
            trsPrice.gameObject.SetActive(false);
        }
        LanguageManager.Instance.SetSpriteText(store.GetSpriteText("desc"), item.effect);

        Transform trsHot = store.GetTransform("hot");
        trsHot.gameObject.SetActive(false);

        IconDynAtlasManager.Instance.SetSprite(store.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(store.GetPackedSprite("quality"), item.Quality);
        UIHelper.SetQualityBGByQuality(store.GetPackedSprite("bg"), item.Quality);
        
        UIButtonMessage msg = null;
        //查看
        msg = UIButtonMessage.AttachUIButtonMessageForGO(store.GetButton("check").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickCheckItem";
        msg.data = checkData;
        //购买
        if (store.GetButton("buy").gameObject.activeSelf)
        {
            msg = UIButtonMessage.AttachUIButtonMessageForGO(store.GetButton("buy").gameObject);
            msg.target = gameObject;
            msg.functionName = "OnClickBuy";
            msg.data = buyData;
        }
    }

    /// <summary>
    /// The row goes back to the pool only if the pool manager still exists.
    /// </summary>
    public void ReleaseObj(GameObject go)
    {
        if (PoolManager.Instance() != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }
	
    /// <summary>
    /// 查看道具详情
    /// </summary>
    /// <param name="go"></param>
    private void OnClickCheckItem(GameObject go)
    {
        object[] data = go.GetComponent<UIButtonMessage>().data as object[];
        // Element 0 is the gift type; both gift types share the same check path, using element 1
        // as the loot id.
        switch ((uint)data[0])
        {
            case (uint)ELiBaoType.ELT_ConfigLevelGift:
            case (uint)ELiBaoType.ELT_ConfigPrestigeGift:
                uint lootId = (uint)data[1];
                LootBase loot = ConfigInstance.Instance().GetLoot(lootId);
                if (loot == null)
                    return;
                if (loot.AllItemIDs.Count <= 0)
                    return;
                uint itemId = loot.AllItemIDs[0];
                ItemBase item = ConfigInstance.Instance().GetItem(itemId);
                if (item == null)
                    return;
                // The item's SublistID selects a box. If that box's loot has a random item, the
                // single-item view opens; otherwise a gift preview modal is built and filled
                // through GiftController.SetGiftInfo.
                BoxBase box = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxById(item.SublistID);
                if (box == null)
                    return;
                LootBase boxLoot = ConfigInstance.Instance().GetLoot(box.lootId);
                if (boxLoot.hasRandomItem == true)
                {
                    OnClickOneItem(itemId);
                    return;
                }
                //必出物品
                if (loot.AllItemIDs.Count <= 0)
                {
                    return;
                }
                GameObject previewStore = (GameObject)GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_014LiBaoYuLan));
                GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, previewStore);
                GiftController controller = previewStore.GetComponent<GiftController>();
                controller.SetGiftInfo(itemId, false);
                break;
        }
    }

    /// <summary>
    /// 购买物品
    /// </summary>
    /// <param name="go"></param>
    private void OnClickBuy(GameObject go)
    {
        object[] data = go.GetComponent<UIButtonMessage>().data as object[];
        switch ((uint)data[0])
        {
            case (uint)ELiBaoType.ELT_ConfigLevelGift:
                // Level gifts go through a cost confirmation dialog keyed by consumptionID (index
                // 2), which passes giftID (index 1) to SendCGGetGiftReq on confirm. Prestige gifts
                // send the request at once, with no dialog.
                GameSceneController.Instance.ShowCostModalDialogByConsumptionId(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, ERemindTipType.StoreConsume, (uint)data[2], data[1], string.Empty, GSNetManager.Instance.SendCGGetGiftReq);
                break;
            case(uint)ELiBaoType.ELT_ConfigPrestigeGift:
                GSNetManager.Instance.SendCGGetGiftReq(data[1]);
                break;
        }
    }

    private void OnClickOneItem(uint itemId)
    {
        GameSceneController.Instance.InitTemplateItemSecondaryUI(itemId, ENModalType.Check);
    }

    public void RefreshPanel()
    {
        // Reloads allGifts, makes the grid recount and redraw from the provider, and scrolls back
        // to the start.
        GetData();
        scroll.gridDyn.ResetContentProvider();
        scroll.gridDyn.Reposition(true);
        scroll.panel.ResetPosition();
    }
    public override void Refresh()
    {
        // Shows the localized prestige label, a colon, and the player's current prestige.
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("prestige"), LanguageManager.Instance.GetTextById(EConsumptionParams.CP_Prestige.ToString()) + ":" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Prestige));
    }
}

/// <summary>
/// Adapter handed to the grid; each call goes to the panel, and with no panel it reports 0 rows,
/// returns null and ignores init and release.
/// </summary>
public class GiftContentProvider : IUIGridDynContentProvider
{
    StoreSubLiBao panel;
    public GiftContentProvider(StoreSubLiBao inputPanel)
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
            return panel.FetchGameObject(index);
        }
        return null;
    }

    public override void InitGameObject(int index)
    {
        if (panel != null)
        {
            panel.InitGameObject(index);
        }
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        if (panel != null)
        {
            panel.ReleaseObj(go);
        }
    }
}
