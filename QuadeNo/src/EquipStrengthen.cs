/*
 * Drives the strengthen tab for the equipment whose id the strengthen panel holds. It shows the
 * item's icon, quality, stars, gems and current and next-level property values, and sends single
 * or fast upgrade requests. Awake resolves the target and its templates through SetInitInfo and
 * RefreshData. OnStart wires both buttons and calls Init, which draws the fixed parts and then
 * calls RefreshSpec and Refresh for the changing ones. ShowChangeNotice compares the current
 * equipment with oldEquip, which the first RefreshData captures, and then moves oldEquip forward.
 */
using UnityEngine;

public class EquipStrengthen : IPanelBase
{
    /// <summary>
    /// Font size passed to ShowNotice for both change notices.
    /// </summary>
    private const int WAVE_LABEL_SIZE = 35;
    private static EquipStrengthen instance;                         
    private SpriteLink spriteLink;
    private WrapPBUniqueId m_Id;
    private ItemBase item;
    private EquipTemplate et;
    /// <summary>
    /// Equipment state the next ShowChangeNotice compares against. It is captured by the first
    /// RefreshData and replaced after each notice.
    /// </summary>
    private WrapEquip oldEquip;
    /// <summary>
    /// The strengthen animation this class last created, if any. It is destroyed before a new one
    /// is created or a fast upgrade is sent.
    /// </summary>
    private GameObject nowAniGO;

    public static EquipStrengthen Instance
    {
        get
        {
            return EquipStrengthen.instance;
        }
    }

    void Awake()
    {
        instance = this;
        spriteLink = this.gameObject.GetComponent<SpriteLink>();

        SetInitInfo();
    }

    /// <summary>
    /// Public so the id can be re-read. When the panel has no id, it returns without touching item
    /// or et.
    /// </summary>
    public void SetInitInfo()
    {
        m_Id = EquipStrengthenPanel.Instance.GetGlobeUniqueId();
        if (m_Id == null)
        {
            return;
        }

        RefreshData();
    }

    private void RefreshData()
    {
        WrapEquip tempEquip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);
        // Captured only once, even when the lookup returns null. In that case oldEquip stays null
        // and ShowChangeNotice does nothing until a later RefreshData finds the equipment.
        if (oldEquip == null)
        {
            oldEquip = tempEquip;
        }

        if (tempEquip == null)
        {
            return;
        }
        

        data.PBEquip pbEquip = tempEquip.equip;
        if (pbEquip== null)
        {
            return;
        }
        
        item = ConfigInstance.Instance().GetItem(pbEquip.template_id);
        if (item == null)
        {
            return;
        }

        et = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);
    }

    protected override void OnStart()
    {
        UIButtonMessage tempCompMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("strengthenBtn").gameObject);
        tempCompMessage.target = this.gameObject;
        tempCompMessage.functionName = "OnClickStrengthen";

        tempCompMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("oneKeyStrengthenBtn").gameObject);
        tempCompMessage.target = this.gameObject;
        tempCompMessage.functionName = "OnClickAdvancedStrengthen";

        Init();
        // The level cap shown is the hero's level, which RefreshSpec also uses to disable
        // strengthening.
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("maxlv"), "static.equipstrengthen.maxlv", HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.WarriorIntProps_Level));
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Requires item and et from RefreshData. Draws the parts that do not change with upgrades,
    /// then the changing ones through RefreshSpec and the coin amount through Refresh.
    /// </summary>
    private void Init()
    {
        IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);

        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("type"), ((data.EEquipType)(int)et.equipType).ToString());

        WrapEquip wrapEquip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);

        Transform star = spriteLink.GetTransform("starBG");
        star.gameObject.SetActive(true);
        // Hides background slots from maxStarCount upward, so a template with maxStarCount 5
        // leaves children 00 to 04 alone and hides 05 onward.
        for (int i = (int)et.maxStarCount; i < star.childCount; i++)
        {
            star.FindChild("0" + i).gameObject.SetActive(false);
        }

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("explain"), item.effect);
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("primi"), "primi", et.primiVal1);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("proptype"), LanguageManager.Instance.GetTextById(((data.EWarriorIntProps)(int)et.propType1).ToString()) + ":");
        RefreshSpec();
        Refresh();
    }

    /// <summary>
    /// 强化每次点击产生的动画
    /// </summary>
    public void ShowStrengthenAnim()
    {
        // Destroying the previous animation first keeps repeated clicks from stacking animations.
        if (nowAniGO != null)
        {
            GameObject.Destroy(nowAniGO);
        }

        nowAniGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.Ani011_HeCheng);

        UILabel aniLabel = (nowAniGO.transform.FindChild("Label")).GetComponent<UILabel>();
        TweenScale tempTween = aniLabel.GetComponent<TweenScale>();
        // When the label's scale tween ends, MakeAniCoverInvailid is called on this object by
        // name.
        tempTween.eventReceiver = this.gameObject;
        //容错期间不允许用通用按钮关闭界面
        tempTween.callWhenFinished = "MakeAniCoverInvailid";

        WrapEquip wrapEquip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);
        // Reads the equipment again, so the label shows its level as stored at call time.
        LanguageManager.Instance.SetSpriteTextWithStringId(aniLabel, "static.equipstrengthen.tolevel",wrapEquip.equip.level);
    }

    /// <summary>
    /// Turns off the animation's BoxCollider after the tween, so the animation stops catching input
    /// once it has played. It does nothing if the animation is gone or has no collider.
    /// </summary>
    private void MakeAniCoverInvailid(UITweener tween)
    {
        if (nowAniGO == null)
        {
            return;
        }
        BoxCollider tempCollider = nowAniGO.GetComponent<BoxCollider>();
        if (tempCollider == null)
        {
            return;
        }
        tempCollider.enabled = false;
    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();
        // Gold transfer state is off on this tab; the rebuild tab's RefreshSpec turns it on.
        EquipStrengthenPanel.Instance.SetGoldTranState(false);
        WrapEquip wrapEquip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);
        uint starValue = wrapEquip.equip.stars;
        uint starColorValue = LuaCalcValue.GetColorByStar(starValue);
        uint lastStar = LuaCalcValue.GetLastStarByStar(starValue);

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(data.EItemQuality)(int)starColorValue]  + item.m_ItemName + "[-]");        

        UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("quality"), starColorValue);
        UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("bgquality"), starColorValue);
        UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualitybg"), starColorValue); 

        // Growth is stored in units of PERCENT_BASE and shown as a percentage.
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("growth"), "growth", (float)LuaCalcValue.GetEquipGrowthValue(wrapEquip) / Consts.PERCENT_BASE * 100);

        float tempHalfStars = (float)(lastStar) / 2;
        uint maxStarCount = et.maxStarCount;

        Transform star = spriteLink.GetTransform("star");
        star.gameObject.SetActive(true);
        // Child i is full when tempHalfStars - i is at least 1, half when it lies between 0 and 1,
        // and hidden otherwise. For example, 3.5 stars shows 00 to 02 full and 03 half.
        for (int i = 0; i < star.childCount; i++)
        {
            float point = tempHalfStars - i;
            if (point > 0)
            {
                star.FindChild("0" + i).gameObject.SetActive(true);
                if (point < 1)
                {
                    star.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.HalfStar;
                }
                else
                {
                    star.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.Star;
                }
            }
            else
            {
                star.FindChild("0" + i).gameObject.SetActive(false);
            }
        }

        // Gem slot 0 is used only when it exists and holds a non-zero item id; if the item or gem
        // template is missing, the label keeps its previous text. Shove and Crit values are in
        // PERCENT_BASE units and shown with two decimals, so half of PERCENT_BASE shows '50.00%'.
        // Other types show the raw value.
        if (wrapEquip.equip.holes.Count > 0 && wrapEquip.equip.holes[0] != 0)
        {
            ItemBase tempGemItem = ConfigInstance.Instance().GetItem(wrapEquip.equip.holes[0]);
            if (tempGemItem != null)
            {
                GemBase tempGemBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(tempGemItem.SublistID);
                if (tempGemBase != null)
                {
                    if (tempGemBase.propType == (int)data.EWarriorIntProps.WarriorIntProps_Shove || tempGemBase.propType == (int)data.EWarriorIntProps.WarriorIntProps_Crit)
                    {
                        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop1"), LanguageManager.Instance.GetTextById(((data.EWarriorIntProps)(int)tempGemBase.propType).ToString()) + "+" + ((float)tempGemBase.propValue / Consts.PERCENT_BASE * 100).ToString("f2") + "%");
                    }
                    else
                    {
                        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop1"), LanguageManager.Instance.GetTextById(((data.EWarriorIntProps)(int)tempGemBase.propType).ToString()) + "+" + tempGemBase.propValue);
                    }
                }
            }
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("gemprop1"), "static.none");
        }
        // Slot 1 follows the same rules with the second label.
        if (wrapEquip.equip.holes.Count > 1 && wrapEquip.equip.holes[1] != 0)
        {
            ItemBase tempGemItem = ConfigInstance.Instance().GetItem(wrapEquip.equip.holes[1]);
            if (tempGemItem != null)
            {
                GemBase tempGemBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(tempGemItem.SublistID);
                if (tempGemBase != null)
                {
                    if (tempGemBase.propType == (int)data.EWarriorIntProps.WarriorIntProps_Shove || tempGemBase.propType == (int)data.EWarriorIntProps.WarriorIntProps_Crit)
                    {
                        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop2"), LanguageManager.Instance.GetTextById(((data.EWarriorIntProps)(int)tempGemBase.propType).ToString()) + "+" + ((float)tempGemBase.propValue / Consts.PERCENT_BASE * 100).ToString("f2") + "%");
                    }
                    else
                    {
                        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop2"), LanguageManager.Instance.GetTextById(((data.EWarriorIntProps)(int)tempGemBase.propType).ToString()) + "+" + tempGemBase.propValue);
                    }
                }
            }
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("gemprop2"), "static.none");
        }

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("prop"), LanguageManager.Instance.GetTextById(((data.EWarriorIntProps)(int)et.propType1).ToString()) + "：+" + LuaCalcValue.CalcEquipProp(wrapEquip));

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("lv"), LanguageManager.Instance.GetTextById("static.equipstrengthen.lv") + wrapEquip.equip.level);
        spriteLink.GetSpriteText("propvalue").text = string.Empty + LuaCalcValue.CalcEquipProp(wrapEquip);
        // The next-level value comes from the same calculation with level + 1 and unchanged stars.
        spriteLink.GetSpriteText("strengthenvalue").text = string.Empty + LuaCalcValue.CalcEquipProp(wrapEquip.equip.template_id, wrapEquip.equip.level + 1, wrapEquip.equip.stars);
        spriteLink.GetSpriteText("primilv").text = string.Empty + wrapEquip.equip.level;
        spriteLink.GetSpriteText("strengthenlv").text = string.Empty + (wrapEquip.equip.level + 1);

        spriteLink.GetSpriteText("cost").text = string.Empty + LuaCalcValue.GetEquipUpgradeConsumptionCoin(wrapEquip.equip.stars, wrapEquip.equip.level);

        uint heroLv = HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.WarriorIntProps_Level);
        // Equipment level cannot pass the hero level. At hero level 30, equipment at level 30 gets
        // both buttons disabled and the single button relabelled.
        if (wrapEquip.equip.level >= heroLv)
        {
            UIButton tempButton = spriteLink.GetButton("strengthenBtn");

            tempButton.isEnabled = false;
            LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(tempButton.gameObject), "static.strengthen.maxlv");
            tempButton = spriteLink.GetButton("oneKeyStrengthenBtn");
            tempButton.isEnabled = false;
        }
    }

    public override void Refresh()
    {
        base.Refresh();
        // Shows the player's current coin amount.
        spriteLink.GetSpriteText("gold").text = string.Empty + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin);
    }

    public void ShowChangeNotice()
    {
        // Without a captured oldEquip, nothing is shown.
        if (oldEquip != null)
        {
            WrapEquip wrapEquip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);

            if (wrapEquip == null)
            {
                return;
            }

            string propValue = string.Empty;
            // The difference shown is the larger value minus the smaller, with the sign given by '
            // + ' or ' - ' and the colour green or red. When the values are equal, the notice text
            // stays empty.
            if (LuaCalcValue.CalcEquipProp(wrapEquip) > LuaCalcValue.CalcEquipProp(oldEquip))
            {
                propValue = "[00ff00]" +LanguageManager.Instance.GetTextByIdWithArgs(((data.EWarriorIntProps)(int)et.propType1).ToString()) + " + " + (LuaCalcValue.CalcEquipProp(wrapEquip) - LuaCalcValue.CalcEquipProp(oldEquip)) + "[-]";
            }
            else if (LuaCalcValue.CalcEquipProp(wrapEquip) < LuaCalcValue.CalcEquipProp(oldEquip))
            {
                propValue = "[ff0000]" + LanguageManager.Instance.GetTextByIdWithArgs(((data.EWarriorIntProps)(int)et.propType1).ToString()) + " - " + (LuaCalcValue.CalcEquipProp(oldEquip) - LuaCalcValue.CalcEquipProp(wrapEquip)) + "[-]";
            }
            GameSceneController.Instance.ShowNotice(propValue, WAVE_LABEL_SIZE);


            string priceValue = string.Empty;
            // Price uses the same scheme without colour tags.
            if (wrapEquip.GetPrice() > oldEquip.GetPrice())
            {
                priceValue = LanguageManager.Instance.GetTextByIdWithArgs("warriorDetail.price") + " + " + (wrapEquip.GetPrice() - oldEquip.GetPrice());
            }
            else if (wrapEquip.GetPrice() < oldEquip.GetPrice())
            {
                priceValue = LanguageManager.Instance.GetTextByIdWithArgs("warriorDetail.price") + " - " + (oldEquip.GetPrice() - wrapEquip.GetPrice());
            }
            GameSceneController.Instance.ShowNotice(priceValue, WAVE_LABEL_SIZE);

            // Moves the baseline forward so the next notice shows only the change since this one.
            oldEquip = wrapEquip;
        }
    }

    private void OnClickStrengthen()
    {
        // Sends only the target's unique id; nothing on the panel changes here.
        GSNetManager.Instance.SendCGUpgradeEquipReq(m_Id.m_uniqueId);
    }

    private void OnClickAdvancedStrengthen()
    {
        //检查VIP是否开放快速强化
        uint tempOpenFuncVipLevel = 0;
        // The required VIP level is written through ref into a variable that starts at 0. If the
        // player's VIP level is below it, e.g. 2 against 3, an error naming the required level is
        // shown and no request is sent.
        ConfigInstance.Instance().GetOpenFuncVIPLevel(data.EVIPControlType.VCT_EquipFastUpgradeEquip, ref tempOpenFuncVipLevel);

        if (ConfigInstance.Instance().GetMyVIPLV() < tempOpenFuncVipLevel)
        {
            ISceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.onekeyviplimit",tempOpenFuncVipLevel), "");
            return;
        }

        // Any running strengthen animation is removed before the fast upgrade request goes out.
        if (nowAniGO != null)
        {
            GameObject.Destroy(nowAniGO);
        }

        protocol.CGFastUpgradeEquipReq tempCGFastUpgradeEquipReq = new protocol.CGFastUpgradeEquipReq();
        tempCGFastUpgradeEquipReq.id = m_Id.m_uniqueId;
        GSNetManager.Instance.SendData("protocol.CGFastUpgradeEquipReq", tempCGFastUpgradeEquipReq, false);
    }
}
