/*
 * Shows one bag slot for an item spent to recruit a warrior. The name, icon and quality frames
 * come from the item config. A second config item, reached through EqualityFlag, leads to a
 * warrior whose growth trait is shown and whose item id opens when the slot is tapped. Refresh
 * compares the owned count with a recruit cost worked out from quality and sets the count text,
 * status text and recruit button; OnClickRecurit checks that cost again before sending the
 * request.
 */
using data;
using UnityEngine;

public class SoulBagItem : IBagItemBase
{
    SpriteLink spriteLink;
    /// <summary>
    /// Item id taken from the init data before any lookup, so Refresh and OnClickRecurit use it
    /// even when Init returns early.
    /// </summary>
    uint id;

    public override void Init(object info)
    {
        base.Init(info);
        // info is cast straight to uint, so callers must pass a boxed uint.
        id = (uint)info;

        ItemBase itemBase = ConfigInstance.Instance().GetItem(id);
        if (itemBase == null)
        {
            return;
        }
        spriteLink = this.gameObject.GetComponent<SpriteLink>();

        UILabel nameLabel = spriteLink.GetSpriteText("name");
        LanguageManager.Instance.SetSpriteText(nameLabel, Consts.ItemQualityColorStr[(EItemQuality)itemBase.Quality] + itemBase.m_ItemName);

        UISprite warriorIcon = spriteLink.GetPackedSprite("warrior");
        IconDynAtlasManager.Instance.SetSprite(warriorIcon, itemBase.m_AtlasPath, itemBase.m_SpriteName);

        UISprite quality = spriteLink.GetPackedSprite("quality");
        UIHelper.SetQualitySpriteByQuality(quality, itemBase.Quality);

        UISprite qualityBG = spriteLink.GetPackedSprite("qualityBG");
        UIHelper.SetQualityBGByQuality(qualityBG, itemBase.Quality);

        UISprite jiayi = spriteLink.GetPackedSprite("jiayi");
        UIHelper.SetJiaYiBingDingByQuality(jiayi, itemBase.Quality);

        Transform _check = spriteLink.GetTransform("check");
        // The check marker is always hidden when the slot is set up.
        _check.gameObject.SetActive(false);

        {
            // The item's EqualityFlag names another item whose SublistID is a warrior id. Any
            // missing link returns before the tap handler is attached and before Refresh runs.
            ItemBase equalityItem = ConfigInstance.Instance().GetItem(itemBase.EqualityFlag);
            if (equalityItem == null)
            {
                return;
            }
            WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(equalityItem.SublistID);
            if (warrior == null)
            {
                return;
            }
            WarriorPropsBase warriorProps = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorProps) as WarriorPropsConfig).GetWarriorPropsById(warrior.warrorPropsId);
            if (warriorProps == null)
            {
                return;
            }

            UILabel recurit = spriteLink.GetSpriteText("desc");
            // A growthTrait of 0 clears the description. Any other value is cast to
            // EWarriorTraits, and its text form (the member name, or the number if undefined) is
            // used as the string id.
            if (warrior.growthTrait == 0)
            {
                recurit.text=string.Empty;
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(recurit, string.Empty + (EWarriorTraits)warrior.growthTrait);
            }


            // The tap handler sits on this slot's own GameObject, and its data carries the
            // equality item's id for OnClickCheck.
            UIButtonMessage buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(this.gameObject);
            buttonMessage.target = this.gameObject;
            buttonMessage.functionName = "OnClickCheck";
            buttonMessage.data = equalityItem.ItemID;
        }

        Refresh();
    }

    public override void Refresh()
    {
        base.Refresh();

        // Looks the item up again by id on every refresh rather than storing it.
        ItemBase itemBase = ConfigInstance.Instance().GetItem(id);
        if (itemBase != null)
        {
            uint myNum = HeroData.Instance.GetItem(itemBase.ItemID);
            if (spriteLink != null)
            {
                UILabel numLabel = spriteLink.GetSpriteText("num");
                UILabel ownTitle = spriteLink.GetSpriteText("ownTitle");
                UILabel composeNum = spriteLink.GetSpriteText("composeNum");

                UIButton btn = spriteLink.GetButton("btn");

                LanguageManager.Instance.SetSpriteText(numLabel, myNum.ToString());
                LanguageManager.Instance.SetSpriteTextWithStringId(ownTitle, "static.ownnum");

                // If the hero already has the warrior named by EqualityFlag, the button is hidden
                // and the status turns grey.
                if (HeroData.Instance.GetWarriorById(itemBase.EqualityFlag) != null)
                {
                    btn.gameObject.SetActive(false);
                    numLabel.text = string.Empty + myNum;
                    LanguageManager.Instance.SetSpriteTextWithStringId(composeNum, "static.hunpo.hasRecruited");
                    composeNum.color = Color.gray;
                }
                else
                {
                    btn.gameObject.SetActive(true);

                    // Cost comes from quality. For example, 3 owned against a cost of 10 shows
                    // "[ff0000]3[-]/10" with red status text and a disabled button; 10 owned shows
                    // "10/10" and wires the click.
                    uint num = LuaCalcValue.CalcGetRecuritCost(itemBase.Quality);
                    if (myNum < num)
                    {
                        numLabel.text = "[ff0000]" + myNum + "[-]/" + num;
                        LanguageManager.Instance.SetSpriteTextWithStringId(composeNum, "static.hunpo.notEnough");
                        composeNum.color = Color.red;
                        btn.isEnabled = false;
                    }
                    else
                    {
                        btn.isEnabled = true;
                        numLabel.text = string.Empty + myNum + "/" + num;
                        LanguageManager.Instance.SetSpriteTextWithStringId(composeNum, "static.hunpo.canRecruit");
                        composeNum.color = new Color(0, 0.4705882f, 0.02352941f);

                        UIButtonMessage warning = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
                        warning.functionName = "OnClickRecurit";
                        warning.target = this.gameObject;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Counts again at click time, since the shown state may be out of date. If the count is short,
    /// it shows a modal filled in with the cost; otherwise it sends the recruit request for this
    /// item id.
    /// </summary>
    private void OnClickRecurit(GameObject go)
    {
        uint num = HeroData.Instance.GetItem(id);
        ItemBase itemBase = ConfigInstance.Instance().GetItem(id);
        if (itemBase == null)
        {
            return;
        }
        if (num < LuaCalcValue.CalcGetRecuritCost(itemBase.Quality))
        {
            GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, false, LanguageManager.Instance.GetTextByIdWithArgs("static.hunpo.canRecurit", LuaCalcValue.CalcGetRecuritCost(itemBase.Quality)), LanguageManager.Instance.GetTextById("static.cancel"), LanguageManager.Instance.GetTextById("static.sure"), OnClickWarningModalBtn, string.Empty);
            return;
        }

        GSNetManager.Instance.SendCGSoulRecuitReq(id);
    }

    /// <summary>
    /// Closes the warning modal whichever button was pressed.
    /// </summary>
    private void OnClickWarningModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
    {
        GameSceneController.Instance.CloseModalDialog(anchorLayer);
    }


    private void OnClickCheck(GameObject go)
    {
        // This local id hides the field: it is the equality item's id stored in Init, not this
        // slot's item id.
        uint id = (uint)go.GetComponent<UIButtonMessage>().data;
        GameSceneController.Instance.ShowItem(id);
    }
}
