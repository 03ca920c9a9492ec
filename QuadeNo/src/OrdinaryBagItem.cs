/*
 * Shows one ordinary bag slot and wires its clicks. Init looks up the config item from the base
 * class's itemInfo, fills the icon, quality frames and name, and then picks, by item type, which
 * handler the "item" and "use" buttons call through UIButtonMessage. Using an item goes from
 * OnClickUseOneBagItem to ShowChangeNumModal. That either sends a use request at once or opens a
 * quantity dialog, whose buttons change nowNum through OnClickChangePlayerNum and confirm with
 * OnClickSureToChangeNum. The fields item, maxNum, nowNum and numLabel carry state between these
 * calls, so Init must run before any handler, and ShowChangeNumModal must run before the quantity
 * handlers.
 */
using UnityEngine;
using data;
using protocol;

public class OrdinaryBagItem : IBagItemBase
{
    public OrdinaryBagItem()
    {
    }

    /// <summary>
    /// Config entry for this slot, set in Init and null when the lookup fails. Only OnClickOneItem
    /// and Refresh test it for null; the other handlers rely on Init having found it.
    /// </summary>
    private ItemBase item;
    /// <summary>
    /// Looks up child widgets by name; while it is null, Refresh leaves the count label alone.
    /// </summary>
    private SpriteLink spriteLink;

    public override void Init(object info)
    {
        base.Init(info);

        // itemInfo, a base-class member filled by base.Init, is cast to the item id used for the
        // config lookup.
        item = ConfigInstance.Instance().GetItem((uint)itemInfo);
        if (item == null)
        {
            // Returning here leaves spriteLink null, so later Refresh calls change nothing on
            // screen.
            return;
        }
        spriteLink = this.gameObject.GetComponent<SpriteLink>();

        IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath,item.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("quality"), item.Quality);
        UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualityBG"), item.Quality);
        // Puts the quality colour string first and appends "[-]", which ends the colour in NGUI
        // label markup, so only the name is tinted.
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");

        // An effect of null, empty or "0" means none, and the effect label keeps whatever text it
        // had.
        if (!string.IsNullOrEmpty(item.effect) && item.effect != "0")
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("effect"), Utility.GetStringFromUnicode(item.effect));
        }        
        
        // Default caption for the use button; the exchange branch below replaces it.
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "static.bag.btnName");

        UIButtonMessage buttonMessage = null;
        // The use button starts hidden and each branch shows it only when it wires a handler for
        // it. The item button gets a handler in every branch that does not return first.
        spriteLink.GetButton("use").gameObject.SetActive(false);
        // Gift bags and normal boxes share one path. The box entry is found by the item's
        // SublistID, and its loot entry decides what tapping the item opens.
        if (item.ItemType == (uint)EItemInBagType.BIT_GIFT_BAG|| item.ItemType == (uint)EItemInBagType.BIT_NORMAL_BOX)
        {
            buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
            buttonMessage.target = this.gameObject;
            BoxBase box = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxById(item.SublistID);
            if (box == null)
            {
                Debug.LogError("Box is null! id:" + item.SublistID);
                // Returning here, or on a missing loot entry, keeps the use button hidden and
                // skips Refresh, so the count label is not updated.
                return;
            }
            else
            {
                LootBase loot = ConfigInstance.Instance().GetLoot(box.lootId);
                if (loot == null)
                {
                    return;
                }
                // A box with key 0 whose loot has no random item opens the gift preview when
                // tapped; any other box opens the generic item view.
                if (box.key == 0 && !loot.hasRandomItem)
                {
                    buttonMessage.functionName = "OnClickGiftBag";
                }
                else
                {
                    buttonMessage.functionName = "OnClickOneItem";
                }
                spriteLink.GetButton("use").gameObject.SetActive(true);
                // The variable is reused for the use button; the item button keeps the message set
                // above.
                buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
                buttonMessage.target = this.gameObject;
                buttonMessage.functionName = "OnClickUseOneBagItem";
                
            }
        }
        else if(item.ItemType == (uint)EItemInBagType.BIT_KEY)
        {
            buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
            buttonMessage.target = this.gameObject;
            buttonMessage.functionName = "OnClickOneItem";
            spriteLink.GetButton("use").gameObject.SetActive(true);
            buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
            buttonMessage.target = this.gameObject;
            buttonMessage.functionName = "OnClickUseOneBagItem";
        }
        else if(item.ItemType == (uint)EItemInBagType.BIT_ICON_ITEM)
        {
            buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
            buttonMessage.target = this.gameObject;
            buttonMessage.functionName = "OnClickOneItem";
            spriteLink.GetButton("use").gameObject.SetActive(true);
            buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
            buttonMessage.target = this.gameObject;
            buttonMessage.functionName = "OnClickUseIconItem";
        }
        else if(item.ItemType == (uint)EItemInBagType.BIT_NAME_ITEM)
        {
            buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
            buttonMessage.target = this.gameObject;
            buttonMessage.functionName = "OnClickOneItem";
            spriteLink.GetButton("use").gameObject.SetActive(true);
            buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
            buttonMessage.target = this.gameObject;
            buttonMessage.functionName = "OnClickUseNameItem";
        }
        else if (item.ItemType == (uint)EItemInBagType.BIT_TEAM_ITEM)
        {
            buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
            buttonMessage.target = this.gameObject;
            buttonMessage.functionName = "OnClickOneItem";
            spriteLink.GetButton("use").gameObject.SetActive(true);
            buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
            buttonMessage.target = this.gameObject;
            buttonMessage.functionName = "OnClickUseOneBagItem";
        }
        else
        {
            buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
            buttonMessage.target = this.gameObject;
            buttonMessage.functionName = "OnClickOneItem";

            ExchangeConfig exchangeConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange) as ExchangeConfig;
            
            if (exchangeConfig.GetAllItemsCanExchange().Contains(item.ItemID))
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "static.gotoExchange");
                spriteLink.GetButton("use").gameObject.SetActive(true);
                buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
                buttonMessage.target = this.gameObject;
                buttonMessage.functionName = "OnClickGoToExchange";
            }
            else
            { 
                BagTypeTemplate bagTypeTemplate = ConfigInstance.Instance().GetBagType(item.ItemType);
                if (bagTypeTemplate != null && bagTypeTemplate.isUse)
                {
                    spriteLink.GetButton("use").gameObject.SetActive(true);
                    buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
                    buttonMessage.target = this.gameObject;
                    buttonMessage.functionName = "OnClickUseOneBagItem";   
                }
            }
        }
        // Fills the owned count; it runs only on paths that did not return early.
        Refresh();
    }

    /// <summary>
    /// Clears the secondary, module, modal and top UI anchors so no panel stays over the map, turns
    /// the main menu command line back on if the menu is showing, and then asks the map controller
    /// to move to NPC 4.
    /// </summary>
    private void OnClickGoToExchange(GameObject go)
    {
        GameSceneController.Instance.DestroyAllGO((uint)GameSceneController.CAMERA_LAYER.GS_UI, (uint)GameSceneController.ANCHOR_LAYER.GS_UI_SECONDARY);
        GameSceneController.Instance.DestroyAllGO((uint)GameSceneController.CAMERA_LAYER.GS_UI, (uint)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        GameSceneController.Instance.DestroyAllGO((uint)GameSceneController.CAMERA_LAYER.GS_UI, (uint)GameSceneController.ANCHOR_LAYER.GS_UI_MODAL);
        GameSceneController.Instance.DestroyAllGO((uint)GameSceneController.CAMERA_LAYER.GS_UI, (uint)GameSceneController.ANCHOR_LAYER.GS_UI_TOP);

        if (MainMenu.Instance && MainMenu.Instance.gameObject.activeSelf)
        {
            MainMenu.Instance.ControlCommandLine(true);
        }
        if (MapController.Instance != null)
        {
            MapController.Instance.MoveToNPC(4);
        }
    }

    /// <summary>
    /// Instantiates the preview prefab, shows it as a module-layer modal and passes the item id
    /// with a true flag to its GiftController; the prefab must carry that component.
    /// </summary>
    private void OnClickGiftBag(GameObject go)
    {
        GameObject liBaoCC = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_014LiBaoYuLan)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, liBaoCC);
        GiftController giftController = liBaoCC.GetComponent<GiftController>();
        giftController.SetGiftInfo(item.ItemID, true);
    }

    /// <summary>
    /// Opens the shared item detail view in in-bag mode; the null test covers a failed lookup in
    /// Init.
    /// </summary>
    private void OnClickOneItem(GameObject go)
    {
        if (item == null)
        {
            return;
        }
        GameSceneController.Instance.InitTemplateItemSecondaryUI(item.ItemID, ENModalType.InBag);
    }

    private void OnClickUseIconItem(GameObject go)
    {
        GameObject modifyPhotoPrefab = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_047XiuGaiTouXiang)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, modifyPhotoPrefab);
    }

    private void OnClickUseNameItem(GameObject go)
    {
        GameObject itemAppend = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_046XiuGaiNiCheng)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, itemAppend);
    }

    /// <summary>
    /// The bag-type template's parameters decide the flow. "0" runs the local quantity flow; any
    /// other value is taken as a prefab path under GamePrefabPath and shown on the map camera's
    /// main anchor. With no template, nothing happens.
    /// </summary>
    private void OnClickUseOneBagItem(GameObject go)
    {
        BagTypeTemplate bagTypeTemplate = ConfigInstance.Instance().GetBagType(item.ItemType);
        if (bagTypeTemplate != null)
        {
            if (bagTypeTemplate.parameters == "0")
            {
                // Normal boxes check their box entry again, so a missing entry is logged and stops
                // here before any dialog opens.
                if (item.ItemType == (uint)EItemInBagType.BIT_NORMAL_BOX)
                {
                    BoxBase boxBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxById(item.SublistID);
                    if (boxBase == null)
                    {
                        Debug.LogError("Box is null! id:" + item.SublistID);
                        return;
                    }
                }
                ShowChangeNumModal();
            }
            else
            {
                GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + bagTypeTemplate.parameters);
            }
        }
    }

    /// <summary>
    /// Writes the count the hero owns as plain digits; string.Empty + num turns the uint into text.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();
        if (item != null)
        {
            uint num = HeroData.Instance.GetItem(item.ItemID);
            if (spriteLink != null)
            {
                spriteLink.GetSpriteText("num").text = string.Empty + num;
            }
        }
    }


    /// <summary>
    /// Owned count, read each time the quantity dialog opens and used as the upper bound for
    /// nowNum.
    /// </summary>
    private uint maxNum;
    /// <summary>
    /// Quantity chosen in the dialog. It starts at 1, and clamping in OnClickChangePlayerNum can
    /// bring it down to 0.
    /// </summary>
    private int nowNum;
    /// <summary>
    /// Count label inside the quantity dialog; it is only set once ShowChangeNumModal opens that
    /// dialog, and RefreshNum needs it.
    /// </summary>
    private UILabel numLabel;
    /// <summary>
    /// Checks that the partner item exists before any dialog opens. A box that needs a key, with no
    /// keys owned, shows error 20000 plus the key id (key 305 gives 20305). A key with no matching
    /// box owned shows 20000 plus the box id.
    /// </summary>
    private void ShowChangeNumModal()
    {
        uint itemId = item.ItemID;
        maxNum = HeroData.Instance.GetItem(itemId);

        if (item.ItemType == (uint)EItemInBagType.BIT_NORMAL_BOX||item.ItemType==(uint)EItemInBagType.BIT_GIFT_BAG)
        {
            BoxBase boxBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxById(item.SublistID);
            if (boxBase != null && boxBase.key != 0)
            {
                uint keyNum = HeroData.Instance.GetItem(boxBase.key);
                if (keyNum == 0)
                {
                    uint errorId = 20000 + boxBase.key;
                    ErrorCodeController.Instance.ShowError(errorId);
                    return;
                }
            }
        }
        else if(item.ItemType == (uint)EItemInBagType.BIT_KEY)
        {
            uint boxId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxTemplateIdByKeyId(item.ItemID);
            uint boxNum = HeroData.Instance.GetItem(boxId);
            if(boxNum==0)
            {
                uint errorId = 20000 + boxId;
                ErrorCodeController.Instance.ShowError(errorId);
                return;
            }
        }

        
        
        // A single owned item is used at once with count 1, without the dialog.
        if (maxNum == 1)
        {
            GSNetManager.Instance.SendCGUseItemReq(item.ItemID, maxNum);
            return;
        }

        nowNum = 1;

        // The dialog prefab must provide a SpriteLink with the num label and the add, addTen,
        // minus, minusTen, ok, cancel and close buttons.
        GameObject itemUseMore = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_001BeiBao_Res01_Item_UseMore)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, itemUseMore);

        SpriteLink _link = itemUseMore.GetComponent<SpriteLink>();

        numLabel = _link.GetSpriteText("num");

        // All four step buttons call the same handler and differ only in the data value: +1, +10,
        // -1 and -10.
        UIButtonMessage buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(_link.GetButton("add").gameObject);
        buttonMessage.target = gameObject;
        buttonMessage.functionName = "OnClickChangePlayerNum";
        buttonMessage.data = 1;

        buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(_link.GetButton("addTen").gameObject);
        buttonMessage.target = gameObject;
        buttonMessage.functionName = "OnClickChangePlayerNum";
        buttonMessage.data = 10;

        buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(_link.GetButton("minus").gameObject);
        buttonMessage.target = gameObject;
        buttonMessage.functionName = "OnClickChangePlayerNum";
        buttonMessage.data = -1;

        buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(_link.GetButton("minusTen").gameObject);
        buttonMessage.target = gameObject;
        buttonMessage.functionName = "OnClickChangePlayerNum";
        buttonMessage.data = -10;

        buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(_link.GetButton("ok").gameObject);
        buttonMessage.target = gameObject;
        buttonMessage.functionName = "OnClickSureToChangeNum";

        // Cancel and close both just close the modal without sending anything.
        buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(_link.GetButton("cancel").gameObject);
        buttonMessage.target = gameObject;
        buttonMessage.functionName = "OnClickCloseModal";

        buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(_link.GetButton("close").gameObject);
        buttonMessage.target = gameObject;
        buttonMessage.functionName = "OnClickCloseModal";

        RefreshNum();
    }

    /// <summary>
    /// Adds the step stored on the pressed button and then clamps in this order: down to the owned
    /// count, up to 1, down to constant 12, and for keyed boxes or keys down to the partner item
    /// count. The last clamp comes after the floor of 1, so it can give 0. Example: nowNum 1, step
    /// +10, 7 owned, constant 5 and 3 keys gives 11, then 7, then 5, then 3.
    /// </summary>
    private void OnClickChangePlayerNum(GameObject go)
    {
        var data = go.GetComponent<UIButtonMessage>().data;
        // data is a boxed object, so this unboxing cast only works because the step buttons store
        // int literals.
        int addNum = (int)data;
        nowNum = nowNum + addNum;
        if (nowNum > maxNum)
        {
            nowNum = (int)maxNum;
        }

        if (nowNum < 1)
        {
            nowNum = 1;
        }


        uint maxCanUseNum = ConfigInstance.Instance().SCGetConstantValueById(12);

        if (nowNum > maxCanUseNum)
        {
            nowNum = (int)maxCanUseNum;
        }


        if (item.ItemType == (uint)EItemInBagType.BIT_NORMAL_BOX||item.ItemType==(uint)EItemInBagType.BIT_GIFT_BAG)
        {
            BoxBase boxBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxById(item.SublistID);
            if (boxBase != null && boxBase.key != 0)
            {
                uint keyNum = HeroData.Instance.GetItem(boxBase.key);

                if (nowNum > keyNum)
                {
                    nowNum = (int)keyNum;
                }
            }
        }
        else if(item.ItemType == (uint)EItemInBagType.BIT_KEY)
        {
            uint boxId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxTemplateIdByKeyId(item.ItemID);
            uint boxNum = HeroData.Instance.GetItem(boxId);
            if (nowNum > boxNum)
            {
                nowNum = (int)boxNum;
            }
        }

        RefreshNum();
    }

    /// <summary>
    /// Closes the dialog first, then sends the use request unless the partner-count clamp left
    /// nowNum at 0.
    /// </summary>
    private void OnClickSureToChangeNum()
    {

        OnClickCloseModal();
        if (nowNum == 0)
        {
            return;
        }

        GSNetManager.Instance.SendCGUseItemReq(item.ItemID, (uint)nowNum);
    }

    private void OnClickCloseModal()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    /// <summary>
    /// Shows nowNum in the dialog; numLabel must already be set by ShowChangeNumModal.
    /// </summary>
    private void RefreshNum()
    {
        numLabel.text = nowNum.ToString();
    }
}
