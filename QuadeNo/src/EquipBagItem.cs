/*
 * Fills one bag card from the equip bag entry named by the WrapPBUniqueId passed to Init, with the
 * item config for its icon and name, and wires its item, use and sell buttons through
 * UIButtonMessage. Whether the use button installs or opens strengthening depends on the bag
 * controller that BagManager holds at Init time. The only state kept is spriteLink and id. Each
 * click handler looks the piece up again by id, so a piece that has left the bag since Init makes
 * the handler return without acting.
 */
using UnityEngine;
using data;
using protocol;

/// <summary>
/// Bag card for one piece of equipment (info is its WrapPBUniqueId). In an install bag its button
/// puts the piece on the slot's warrior; otherwise it opens the strengthen panel, and a piece no
/// warrior wears can be sold.
/// </summary>
public class EquipBagItem : IBagItemBase
{
    private SpriteLink spriteLink;
    private WrapPBUniqueId id;

    public override void Init(object info)
    {
        base.Init(info);
        // id is the only link back to the piece, and every handler below reads the bag again with
        // it instead of holding the WrapEquip.
        id = info as WrapPBUniqueId;

        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(id);
        if (equip == null)
        {
            // An early return here or below leaves every text unset and no button wired, so the
            // card stays inert.
            return;
        }
        ItemBase item = ConfigInstance.Instance().GetItem(equip.equip.template_id);
        if (item == null)
        {
            return;
        }
        spriteLink = gameObject.GetComponent<SpriteLink>();

        IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
        // Quality is derived from the piece's stars, not from the item's configured quality. The
        // one value picks the frame, the background and the color prefix of the name.
        uint quality = LuaCalcValue.GetColorByStar(equip.equip.stars);
        UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("quality"), quality);
        UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualityBG"), quality);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(EItemQuality)quality] + item.m_ItemName);
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("level"), "lvAppend", equip.equip.level);

        // The owner line names the warrior wearing the piece; cardId 0 means nobody does.
        WrapWarrior owner = equip.cardId == 0 ? null : HeroData.Instance.GetWarriorById(equip.cardId);
        // A set cardId whose warrior or warrior item cannot be found hides the owner line, the
        // same as an unworn piece.
        ItemBase ownerItem = owner == null ? null : ConfigInstance.Instance().GetItem(owner.warrior.templateId);
        if (ownerItem == null)
        {
            spriteLink.GetTransform("owner").gameObject.SetActive(false);
        }
        else
        {
            spriteLink.GetTransform("owner").gameObject.SetActive(true);
            // The player's own hero card shows the player's name instead of the card item's name,
            // tinted by that item's quality.
            string name = owner.warrior.isHero ? HeroData.Instance.HeroName : ownerItem.m_ItemName;
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("owner"), "owner", Consts.ItemQualityColorStr[(EItemQuality)ownerItem.Quality] + name);
        }

        UIButtonMessage buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
        buttonMessage.target = gameObject;
        buttonMessage.functionName = "OnClickItem";

        buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
        buttonMessage.target = gameObject;
        // The mode is fixed when the card is drawn. A later change of bag controller does not
        // rewire these buttons.
        bool isAssembly = BagManager.Instance.CurrentBagShowController.IsAssemblyUI;
        if (isAssembly)
        {
            buttonMessage.functionName = "OnClickInstall";
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"),
                BagManager.Instance.CurrentBagShowController.IsChange ? "static.change" : "static.wear");
        }
        else
        {
            buttonMessage.functionName = "OnClickStrengthen";
        }

        // Only a piece nobody wears can be sold, and not from an install bag.
        UIButton sellBtn = spriteLink.GetButton("sell");
        sellBtn.gameObject.SetActive(!isAssembly && equip.cardId == 0);
        buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(sellBtn.gameObject);
        buttonMessage.target = gameObject;
        buttonMessage.functionName = "OnClickSell";
    }

    private void OnClickItem()
    {
        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(id);
        if (equip == null)
        {
            return;
        }
        BagShowController bag = BagManager.Instance.CurrentBagShowController;
        bool isAssembly = bag != null && bag.IsAssemblyUI;
        // With no current bag controller, the detail view opens in the plain in-bag mode with
        // IsChange false.
        GameSceneController.Instance.InitEquipItemSecondaryUI(equip, isAssembly ? ENModalType.Assembly : ENModalType.InBag, bag != null && bag.IsChange);
    }

    /// <summary>
    /// Sends the install for the warrior of the bag's slot and closes the bag; the reply redraws
    /// the warrior.
    /// </summary>
    private void OnClickInstall()
    {
        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(id);
        if (equip == null || BagManager.Instance.CurrentBagShowController == null)
        {
            return;
        }
        EquipAssembleData assemblyData = BagManager.Instance.CurrentBagShowController.AssemblyData as EquipAssembleData;
        if (assemblyData == null)
        {
            return;
        }
        // The warrior is named by its template id and the piece by its unique id.
        GSNetManager.Instance.SendCGInstallEquipReq(assemblyData.warriorTemplateId, equip.equip.id);
        BagManager.Instance.CurrentBagShowController.CloseNowBag();
    }

    private void OnClickStrengthen()
    {
        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(id);
        if (equip == null)
        {
            return;
        }
        GameSceneController.Instance.ShowEquipStrengthen(new WrapPBUniqueId(equip.equip.id));
    }

    /// <summary>
    /// The reply tells the coins got and redraws the equip bag.
    /// </summary>
    private void OnClickSell()
    {
        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(id);
        // cardId is checked again because the piece may have been put on a warrior after the sell
        // button's visibility was set in Init.
        if (equip == null || equip.cardId != 0)
        {
            return;
        }
        // The request carries only the piece's unique id. It is sent by the request's type name.
        CGSellItemReq req = new CGSellItemReq();
        req.id = equip.equip.id;
        GSNetManager.Instance.SendData("protocol.CGSellItemReq", req);
    }
}
