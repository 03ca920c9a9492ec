/*
 * Fills one skill card in the bag and handles its buttons. Init finds the skill in the skills bag
 * by unique id, then finds its item and skill config rows, and draws the icon, quality, name and
 * owner. It then wires the buttons for the current mode and ends by calling Refresh, which writes
 * the level and power text. Refresh and the click handlers depend on the id, spriteLink and sb
 * fields that Init sets, so Init must run first. Install sends a CGInstallSkillReq and closes the
 * bag, Upgrade opens the upgrade module, and clicking the card opens a detail view.
 */
using protocol;
using UnityEngine;

/// <summary>
/// Bag card for a skill: shows its level and power, and in assembly mode equips it, otherwise
/// offers an upgrade.
/// </summary>
public class SkillItem : IBagItemBase
{
    public SkillItem()
    {
    }

    /// <summary>
    /// Config item for the skill's template, set by Init.
    /// </summary>
    private ItemBase item;
    /// <summary>
    /// Gives named access to the card's child widgets. It is set only after the item and skill
    /// config lookups succeed, and Refresh reads it.
    /// </summary>
    private SpriteLink spriteLink;
    private WrapPBUniqueId id;

    /// <summary>
    /// Skill config row, found through the item's SublistID. Refresh returns early when it is null.
    /// </summary>
    SkillBase sb;

    /// <summary>
    /// Each early return below leaves the card only partly drawn, and also skips wiring the buttons
    /// and the closing Refresh call.
    /// </summary>
    public override void Init(object info)
    {
        // info must be a WrapPBUniqueId; the skill is looked up again by id on every refresh and
        // click, so stale wrappers are never kept.
        id = info as WrapPBUniqueId;

        WrapSkill skill = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id);
        if (skill == null)
        {
            return;
        }
        item = ConfigInstance.Instance().GetItem(skill.skill.template_id);
        if (item == null)
        {
            return;
        }
        // The skill row is found by the item's SublistID, not by the skill's template id.
        sb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(item.SublistID);
        if (sb == null)
        {
            return;
        }
        spriteLink = this.gameObject.GetComponent<SpriteLink>();

        // The type label uses the ESkillMold enum member name as the string id.
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("type"), ((ESkillMold)sb.skillMold).ToString());
        IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("quality"), item.Quality);
        UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualityBG"), item.Quality);
        UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("jiayi"), item.Quality);
        // The name is prefixed with the color string for its quality, taken from
        // Consts.ItemQualityColorStr.
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(data.EItemQuality)item.Quality] + item.m_ItemName);

        // cardId 0 means no warrior holds the skill, so the owner line is hidden.
        if (skill.cardId == 0)
        {
            spriteLink.GetTransform("owner").gameObject.SetActive(false);
        }
        else
        {
            spriteLink.GetTransform("owner").gameObject.SetActive(true);
            WrapWarrior ww = HeroData.Instance.GetWarriorById(skill.cardId);
            // ww is used without a null check; a cardId must name a warrior the hero owns.
            ItemBase ib = ConfigInstance.Instance().GetItem(ww.warrior.templateId);
            if (ib == null)
            {
                return;
            }

            string name = string.Empty;
            // The player's hero shows the hero's name instead of its template item name.
            if (ww.warrior.isHero)
            {
                name = Consts.ItemQualityColorStr[(data.EItemQuality)ib.Quality] + HeroData.Instance.HeroName;
            }
            else
            {
                name = Consts.ItemQualityColorStr[(data.EItemQuality)ib.Quality] + ib.m_ItemName;
            }
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("owner"), "owner", name);
        }


        // UIButtonMessage calls a method on the target by name, so the private handlers below are
        // reached through functionName. That name is chosen later by mode.
        UIButtonMessage buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
        buttonMessage.target = this.gameObject;

        Transform _sign = spriteLink.GetTransform("sign");
        // The sign starts hidden and is shown only by a karma or recommendation match below.
        _sign.gameObject.SetActive(false);
        //组建用
        if (BagManager.Instance.CurrentBagShowController.IsAssemblyUI)
        {
            buttonMessage.functionName = "OnClickInstall";
            // IsChange picks the "change" label over "wear" when the target slot already holds a
            // skill.
            if (BagManager.Instance.CurrentBagShowController.IsChange)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "static.change");
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "static.wear");
            }

            SkillAssembleData assemblyData = BagManager.Instance.CurrentBagShowController.AssemblyData as SkillAssembleData;
            // Returning here skips wiring the item button and the Refresh call, so the level and
            // power text stay unset.
            if (assemblyData == null)
            {
                return;
            }

            // A karma match takes priority over the recommended skill type sign; only one sign is
            // shown.
            if (assemblyData.karmaObjTemplateIds.Contains(item.ItemID))
            {
                _sign.gameObject.SetActive(true);
                // The sign's text sprite marks a karma match.
                _sign.FindChild("text").GetComponent<UISprite>().spriteName = "059_05";
            }
            else
            {
                if (sb != null)
                {
                    // Recommendation keys are the skill mold, with the citta value type appended
                    // for citta skills.
                    string typeStr = sb.skillMold.ToString();
                    // Both parts are numbers joined as text, so a passive skill with mold 2 and
                    // citta value type 1 gives the key "21". An active skill with mold 2 gives
                    // just "2".
                    if (sb.skillType == (int)data.ESkillType.SkillType_Passive)
                    {
                        typeStr += sb.cittaValType.ToString();
                    }

                    if (assemblyData.recommendSkillType.Contains(typeStr))
                    {
                        _sign.gameObject.SetActive(true);
                        _sign.FindChild("text").GetComponent<UISprite>().spriteName = "059_07";
                    }
                }
            }
        }
        else//非组建用
        {
            // Outside assembly, the same button opens the upgrade module instead.
            buttonMessage.functionName = "OnClickUpgrade";
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "static.upgred");
        }
        // The card button goes to OnClickItem in both modes, which picks the detail view's modal
        // type itself.
        buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
        buttonMessage.target = this.gameObject;
        buttonMessage.functionName = "OnClickItem";

        // The level and power text are written by Refresh, so they can be redrawn later without
        // running Init again.
        Refresh();
    }

    /// <summary>
    /// Writes the level first, then the power line, whose form depends on whether the skill is
    /// active or passive. It relies on spriteLink and sb as Init left them.
    /// </summary>
    public override void Refresh()
    {
        WrapSkill skill = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id);

        if (skill == null)
        {
            return;
        }

        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lv"), "lvAppend", skill.skill.level.ToString());
        string desc = string.Empty;
        if (sb == null)
        {
            return;
        }

        Transform price = spriteLink.GetTransform("price");
        // Active skills show the predicted damage always, and real damage against the owner only
        // when equipped.
        if (sb.skillType == (int)data.ESkillType.SkillType_Active)
        {
            uint prehurt = 0;
            uint realhurt = 0;
            string name = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetActiveEffectDesc(sb);
            // The predicted value comes from the Lua-side skill power formula and does not depend
            // on any owner.
            prehurt = LuaCalcValue.CalcSkillPower(skill);
            if (skill.cardId == 0)
            {
                price.gameObject.SetActive(false);
            }
            else
            {
                WrapWarrior warrior = HeroData.Instance.GetWarriorById(skill.cardId);
                if (warrior == null)
                {
                    // If the owner warrior is missing, Refresh returns before writing the
                    // predicted value, so the effectValue text keeps whatever it held before.
                    return;
                }

                price.gameObject.SetActive(true);
                // The real value comes from the owning warrior's own GetHurt for this skill, with
                // 0 as the second argument.
                realhurt = warrior.warrior.GetHurt(skill.skill, 0);
                LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("worth"), LanguageManager.Instance.GetTextById("skillProp.realHurt") + ":" + name + realhurt);
            }
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("effectValue"), LanguageManager.Instance.GetTextById("skillProp.preHurt") + ":" + name + prehurt);
        }
        else if (sb.skillType == (int)data.ESkillType.SkillType_Passive)
        {
            price.gameObject.SetActive(false);
            // The cast to float keeps the percentage division below from truncating to an integer.
            float add = (float)LuaCalcValue.CalcSkillPower(skill);
            // Flat citta values print as they are; others are scaled by PERCENT_BASE, e.g. 250
            // with a base of 10000 shows "2.50%".
            if (sb.cittaValType == (uint)CittaValType.CVT_PROP)
            {
                desc += add;
            }
            else
            {
                string value = (add / Consts.PERCENT_BASE * 100).ToString("f2");
                desc += string.Format("{0}%", value);
            }
            // The attribute label is looked up by the EWarriorIntProps member name for cittaType,
            // followed by "+" and the formatted value.
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("effectValue"), LanguageManager.Instance.GetTextById(string.Empty + (data.EWarriorIntProps)sb.cittaType) + "+" + desc);
        }
    }

    /// <summary>
    /// Invoked by name from the "use" button in assembly mode. It equips the skill into the warrior
    /// and slot that the open bag was built for.
    /// </summary>
    private void OnClickInstall()
    {
        WrapSkill skill = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id);
        if(skill==null)
        {
            return;
        }

        if (BagManager.Instance.CurrentBagShowController == null)
        {
            return;
        }
        SkillAssembleData assemblyData = BagManager.Instance.CurrentBagShowController.AssemblyData as SkillAssembleData;
        if (assemblyData == null)
        {
            return;
        }
        // The warrior is sent by template id, together with the target slot and the skill's unique
        // id.
        SendCGInstallSkillReq(assemblyData.warriorTemplateId, assemblyData.pos, skill.skill.id);
        // The bag is closed right after the request is sent; the request's result is not awaited
        // here.
        BagManager.Instance.CurrentBagShowController.CloseNowBag();
    }

    /// <summary>
    /// Invoked by name from the "use" button outside assembly mode. It builds the upgrade module
    /// from its prefab and hands it the skill's id.
    /// </summary>
    private void OnClickUpgrade()
    {
        WrapSkill skill = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id);
        if (skill == null)
        {
            return;
        }
        GameObject skillUpgradePrefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_019WuGongShengJi);
        if (skillUpgradePrefab == null)
        {
            Debug.LogError("Prefab not found.");
            return;
        }
        // Instantiate returns an Object, so it is cast to GameObject before the controller is
        // fetched.
        GameObject skillUpgradeGO = Instantiate(skillUpgradePrefab) as GameObject;
        SkillUpgradeController skillUpgrade = skillUpgradeGO.GetComponent<SkillUpgradeController>();
        skillUpgrade.SetInitParam(new WrapPBUniqueId(skill.skill.id));

        // The module is placed on the UI camera layer under the module anchor.
        GameSceneController.Instance.ShowGO((uint)GameSceneController.CAMERA_LAYER.GS_UI, (uint)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, skillUpgradeGO);
    }

    /// <summary>
    /// Opens the skill detail view. The modal type follows the bag's mode, and IsChange is passed
    /// in both cases.
    /// </summary>
    private void OnClickItem()
    {
        WrapSkill skill = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id);
        if (skill == null)
        {
            return;
        }
        if (BagManager.Instance.CurrentBagShowController.IsAssemblyUI)
        {
            GameSceneController.Instance.InitSkillItemSecondaryUI(skill, ENModalType.Assembly, BagManager.Instance.CurrentBagShowController.IsChange);
        }
        else
        {
            GameSceneController.Instance.InitSkillItemSecondaryUI(skill, ENModalType.InBag, BagManager.Instance.CurrentBagShowController.IsChange);
        }
    }

    /// <summary>
    /// Packs the equip request and sends it under its full protocol message name; no reply is
    /// handled here.
    /// </summary>
    private void SendCGInstallSkillReq(uint warriorTemplateId, uint pos, data.PBUniqueId id)
    {
        CGInstallSkillReq req = new CGInstallSkillReq();
        req.id = id;
        req.pos = pos;
        req.warrior = warriorTemplateId;
        GSNetManager.Instance.SendData("protocol.CGInstallSkillReq", req);
    }
}
