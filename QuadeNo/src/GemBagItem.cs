using UnityEngine;
using data;

/// <summary>
/// Bag card for a gem (info is its template id as a boxed uint): shows what it raises and how many
/// are owned. In the gem install bag its button inlays it into the hole the bag was opened for.
/// </summary>
public class GemBagItem : IBagItemBase
{
    private SpriteLink spriteLink;
    private ItemBase item;

    public override void Init(object info)
    {
        base.Init(info);
        item = ConfigInstance.Instance().GetItem((uint)itemInfo);
        if (item == null)
        {
            return;
        }
        spriteLink = gameObject.GetComponent<SpriteLink>();

        IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("quality"), item.Quality);
        UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualityBG"), item.Quality);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName);

        GemBase gem = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(item.SublistID);
        if (gem != null)
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("effect"),
                LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)gem.propType) + "+" + gem.propValue);
        }

        UIButtonMessage buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
        buttonMessage.target = gameObject;
        buttonMessage.functionName = "OnClickItem";

        // Only the install bag has something to do with a gem.
        UIButton useBtn = spriteLink.GetButton("use");
        bool isInlay = BagManager.Instance.CurrentBagShowController.AssemblyData is GemAssembleData;
        useBtn.gameObject.SetActive(isInlay);
        buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(useBtn.gameObject);
        buttonMessage.target = gameObject;
        buttonMessage.functionName = "OnClickInlay";

        Refresh();
    }

    public override void Refresh()
    {
        base.Refresh();
        if (item != null && spriteLink != null)
        {
            spriteLink.GetSpriteText("num").text = string.Empty + HeroData.Instance.GetItem(item.ItemID);
        }
    }

    private void OnClickItem()
    {
        if (item != null)
        {
            GameSceneController.Instance.InitTemplateItemSecondaryUI(item.ItemID, ENModalType.InBag);
        }
    }

    /// <summary>
    /// Sends the inlay and closes the bag; the reply redraws the inlay panel.
    /// </summary>
    private void OnClickInlay()
    {
        if (item == null || BagManager.Instance.CurrentBagShowController == null)
        {
            return;
        }
        GemAssembleData assemblyData = BagManager.Instance.CurrentBagShowController.AssemblyData as GemAssembleData;
        if (assemblyData == null)
        {
            return;
        }
        GSNetManager.Instance.SendCGGemInlayReq(assemblyData.equipId, assemblyData.idx, item.ItemID);
        BagManager.Instance.CurrentBagShowController.CloseNowBag();
    }
}
