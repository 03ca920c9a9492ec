/*
 * Fills a fighter's detail panel with its description and its bond ("karma") lines, colouring each
 * bond 307900 when its conditions are met and 000000 when they are not. RefreshSpec resolves the
 * shown fighter through its item and warrior configs. It then writes the joint-hit compose skill
 * into its own label and icon, and writes the multi-fighter bonds and the fighter's own bonds
 * together into karmaDesc. Conditions are checked against Owner's formation, fighters and bags.
 * RefreshSpec also sets canCompose, which OnClickCsSkill reads later, so a click uses the state
 * left by the last refresh.
 */
using UnityEngine;
using System.Collections.Generic;

public class WarriorSubYuanFen : IPanelBase 
{
    /// <summary>
    /// Set by the last Awake and cleared in OnDestroyCallBack.
    /// </summary>
    static WarriorSubYuanFen instance;
    SpriteLink spriteLink;

    /// <summary>
    /// Localized prefixes keyed by KarmaType value, filled in Awake; only the passive, follow and
    /// double-hit types get entries, and the own-bond loop indexes this with karmaBase.effectType.
    /// </summary>
    Dictionary<uint, string> karmaTypeString = new Dictionary<uint, string>();
    /// <summary>
    /// Localized fragments looked up from karma.* keys in Awake and spliced into the bond sentences
    /// built by RefreshSpec.
    /// </summary>
    string withStr = string.Empty;
    string joinBattleStr = string.Empty;
    string wearStr = string.Empty;
    string equipStr = string.Empty;
    string jointHit = string.Empty;

    /// <summary>
    /// True when every other fighter of the compose skill is in the owner's formation; recomputed
    /// on each RefreshSpec and read by OnClickCsSkill to choose between an averaged and a solo
    /// damage figure.
    /// </summary>
    bool canCompose = true;

    public WarriorSubYuanFen()
    {
    }

    /// <summary>
    /// The fighter shown and the player whose formation, skills and equipment meet its bonds: the
    /// role's fighter open in WarriorDetailPanel; PlayerWarriorSubYuanFen shows another player's.
    /// </summary>
    protected virtual WrapWarrior ShownWarrior
    {
        // Null when the detail panel does not exist, which makes RefreshSpec return without
        // drawing anything.
        get { return null == WarriorDetailPanel.Instance ? null : WarriorDetailPanel.Instance.NowWarrior; }
    }

    protected virtual PlayerInfoBase Owner
    {
        // The base version reads the local player's data; an override changes whose formation,
        // fighters and bags decide every met or unmet check.
        get { return HeroData.Instance; }
    }

    public static WarriorSubYuanFen Instance
    {
        get{ return instance; }
    }

	/// <summary>
	/// Caches the SpriteLink and all localized strings; RefreshSpec relies on both, so it must not
	/// run before Awake.
	/// </summary>
	void Awake ()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();

        karmaTypeString[(uint)KarmaType.PASSIVITY] = LanguageManager.Instance.GetTextById("karma.type.passivity");
        karmaTypeString[(uint)KarmaType.FOLLOW] = LanguageManager.Instance.GetTextById("karma.type.follow");
        karmaTypeString[(uint)KarmaType.DOUBLE_HIT] = LanguageManager.Instance.GetTextById("karma.type.doubleHit");
        withStr = LanguageManager.Instance.GetTextById("karma.with");
        joinBattleStr = LanguageManager.Instance.GetTextById("karma.joinBattle");
        wearStr = LanguageManager.Instance.GetTextById("karma.wear");
        equipStr = LanguageManager.Instance.GetTextById("karma.equip");
        jointHit = LanguageManager.Instance.GetTextById("karma.type.jointHit");
	}

    protected override void OnStart()
    {
        base.OnStart();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Clears the static handle so Instance reports null once the panel is gone.
        instance = null;
    }

    public override void Refresh()
    {
        base.Refresh();
    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();

        // Any missing link in fighter, item and warrior config ends the refresh early and leaves
        // previously drawn text in place.
        WrapWarrior warrior = ShownWarrior;
        if (null == warrior)
        {
            return;
        }

        ItemBase itemBase = ConfigInstance.Instance().GetItem(warrior.warrior.templateId);
        if (null == itemBase)
        {
            return;
        }

        // The item's SublistID selects the warrior template whose karmaIdList drives the own-bond
        // section.
        WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(itemBase.SublistID);

        if (null == warriorBase)
        {
            return;
        }

        UILabel lb = spriteLink.GetSpriteText("desc");
        LanguageManager.Instance.SetSpriteText(lb, itemBase.effect);

        // 缘分
        lb = spriteLink.GetSpriteText("karmaDesc");
        string karmaStr = string.Empty;
        // Spacer placed between a bond's condition and its effect text.
        string spaceStr = "   ";

        // 将技
        uint comsSkillId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(warrior.warrior.templateId);
        ComposeSkillBase composeSkillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(comsSkillId);
        ItemBase skillItemBase = null == composeSkillBase ? null : ConfigInstance.Instance().GetItem(composeSkillBase.skillId);

        Transform t = spriteLink.GetTransform("cs");
        // Template ids of fighters placed in the owner's formation; every partner check in this
        // method is a Contains on this list.
        List<uint> warriorsInBattle = new List<uint>(Owner.GetFormation().fightWarriors.Values);
        // Reset on each refresh so a failed check from an earlier fighter does not carry over.
        canCompose = true;

        if (null != composeSkillBase && null != skillItemBase)
        {
            t.gameObject.SetActive(true);

            // Clicking the icon sends OnClickCsSkill to this panel with the skill id in data.
            UIButtonMessage last = UIButtonMessage.AttachUIButtonMessageForGO(t.gameObject);
            last.target = this.gameObject;
            last.functionName = "OnClickCsSkill";
            last.data = composeSkillBase.skillId;

            IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("csIcon"), skillItemBase.m_AtlasPath, skillItemBase.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("csQuality"), skillItemBase.Quality);

            // The line is built as prefix, bond name, ':', the "with" text, then the partner
            // names.
            karmaStr += jointHit;

            karmaStr = karmaStr + composeSkillBase.karmaName + ":";
            karmaStr += withStr;

            string addStr = ", ";
            // Lists every fighter in the compose skill except the shown one; a single partner
            // missing from the formation clears canCompose. Example: with partners A and B and
            // only A fielded, the list reads "A, B" and canCompose becomes false.
            for (int j = 0; j < composeSkillBase.warriors.Count; j++)
            {
                if (composeSkillBase.warriors[j] != warrior.warrior.templateId)
                {
                    ItemBase item = ConfigInstance.Instance().GetItem(composeSkillBase.warriors[j]);
                    // Partner names are always coloured 307900; only the colour of the whole line
                    // shows whether the skill can be composed.
                    karmaStr = karmaStr + "[307900]" + item.m_ItemName + "[-]" + addStr;
                    if (false == warriorsInBattle.Contains(composeSkillBase.warriors[j]))
                    {
                        canCompose = false;
                    }
                }
            }

            // 去掉多余的 ","
            karmaStr = karmaStr.Substring(0, karmaStr.Length - addStr.Length);

            karmaStr += joinBattleStr;
            karmaStr += spaceStr;
            
            if (canCompose)
            {
                LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("composeSkill"), "[307900]" + karmaStr + "[-]");
            }
            else
            {
                LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("composeSkill"), "[000000]" + karmaStr + "[-]");
            }

            // The name line puts the skill item's name into the karma.jointHitSkill template.
            ItemBase skillName = ConfigInstance.Instance().GetItem(composeSkillBase.skillId);
            if (null != skillName)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("composeSkillname"), "karma.jointHitSkill", skillName.m_ItemName);
            }
        }
        else
        {
            // With no compose skill, both labels are emptied and any UIButtonMessage attached by
            // an earlier refresh is removed before the block is hidden.
            spriteLink.GetSpriteText("composeSkill").text = string.Empty;
            spriteLink.GetSpriteText("composeSkillname").text = string.Empty;
            UIButtonMessage ub = t.GetComponent<UIButtonMessage>();
            if (ub != null)
            {
                Destroy(ub);
            }

            t.gameObject.SetActive(false);
        }

        // Emptied so the compose-skill text stays in its own label; from here the multi-fighter
        // bonds and the own bonds accumulate into one string for karmaDesc.
        karmaStr = string.Empty;
        // 多将技
        List<uint> multiWarriorKarmaIds;
        // Multi-fighter bond ids for this template; null skips the whole block.
        multiWarriorKarmaIds = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_MultiWarriorKarma) as MultiWarriorKarmaConfig).GetMultiWarriorKarmaIdByWarriorTemplateId(warrior.warrior.templateId);
        if (multiWarriorKarmaIds != null)
        {
            for (int i = 0; i < multiWarriorKarmaIds.Count; i++)
            {
                MultiWarriorKarmaTemplate multiWarriorKarmaBase;
                multiWarriorKarmaBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_MultiWarriorKarma) as MultiWarriorKarmaConfig).GetMultiWarriorKarmaById(multiWarriorKarmaIds[i]);
                if (multiWarriorKarmaBase != null)
                {
                    // Every multi-fighter bond uses the passive-type prefix, whatever its effect
                    // type.
                    karmaStr += karmaTypeString[(uint)KarmaType.PASSIVITY];

                    karmaStr = karmaStr + multiWarriorKarmaBase.karmaName + ":";

                    karmaStr += withStr;

                    string addStr = ", ";
                    bool meetCondition = true;
                    // Partner names gather here, each in parentheses; a partner not in the
                    // formation is shown in red ([ff0000]) and leaves meetCondition false.
                    string withStrTmp = string.Empty;

                    for (int j = 0; j < multiWarriorKarmaBase.warriors.Count; j++)
                    {
                        if (multiWarriorKarmaBase.warriors[j] != warrior.warrior.templateId)
                        {
                            ItemBase item = ConfigInstance.Instance().GetItem(multiWarriorKarmaBase.warriors[j]);
                            
                            if (false == warriorsInBattle.Contains(multiWarriorKarmaBase.warriors[j]))
                            {
                                // 队伍里没有这个武将
                                meetCondition = false;

                                withStrTmp = withStrTmp + "[ff0000](" + item.m_ItemName + ")[-]" + addStr;
                            }
                            else
                            {
                                withStrTmp = withStrTmp + "(" + item.m_ItemName + ")" + addStr;
                            }
                        }
                    }

                    karmaStr += withStrTmp;
                    // 去掉多余的 ","
                    karmaStr = karmaStr.Substring(0, karmaStr.Length - addStr.Length);

                    karmaStr += joinBattleStr;
                    karmaStr += spaceStr;

                    // Percentage stats show effectValue divided by PERCENT_BASE, times 100, to two
                    // decimals with '%'. If PERCENT_BASE were 10000, a value of 1250 would show
                    // 12.50%. Flat stats show the raw value, and other types add no effect text.
                    // The stat label is looked up using the enum member name as the text id.
                    switch (multiWarriorKarmaBase.effectType)
                    {
                        case (uint)data.EWarriorIntProps.WarriorIntProps_OutterPower:
                        case (uint)data.EWarriorIntProps.WarriorIntProps_StaminaPower:
                        case (uint)data.EWarriorIntProps.WarriorIntProps_InnerPower:
                        case (uint)data.EWarriorIntProps.WarriorIntProps_Defence:
                        case (uint)data.EWarriorIntProps.WarriorIntProps_Blood:
                        case (uint)data.EWarriorIntProps.WarriorIntProps_Hit:
                        case (uint)data.EWarriorIntProps.WarriorIntProps_Dodge:
                            {
                                string rate = ((float)multiWarriorKarmaBase.effectValue / (float)Consts.PERCENT_BASE * 100f).ToString("f2");
                                karmaStr += string.Format("{0}+{1}%", LanguageManager.Instance.GetTextById(string.Empty + (data.EWarriorIntProps)multiWarriorKarmaBase.effectType), rate);
                            }
                            break;
                        case (uint)data.EWarriorIntProps.WarriorIntProps_Crit:
                        case (uint)data.EWarriorIntProps.WarriorIntProps_Tenacity:
                        case (uint)data.EWarriorIntProps.WarriorIntProps_Shove:
                        case (uint)data.EWarriorIntProps.WarriorIntProps_Wreck:
                            {
                                karmaStr += string.Format("{0}+{1}", LanguageManager.Instance.GetTextById(string.Empty + (data.EWarriorIntProps)multiWarriorKarmaBase.effectType), multiWarriorKarmaBase.effectValue);
                            }
                            break;
                        default:
                            break;
                    }

                    // The colour tag wraps everything accumulated in karmaStr so far, and a
                    // newline ends the bond's line.
                    if (meetCondition)
                    {
                        karmaStr = "[307900]" + karmaStr + "[-]" + "\n";
                    }
                    else
                    {
                        karmaStr = "[000000]" + karmaStr + "[-]" + "\n";
                    }
                }
            }
        }

        // The fighter's own bonds from its warrior template; bonds with no config, no item, or a
        // usable item as their object are skipped without text.
        for (int i = 0; i < warriorBase.karmaIdList.Count; i++)
        {
            uint karmaID = warriorBase.karmaIdList[i];
            KarmaBase karmaBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Karma) as KarmaConfig).GetKarmaById(karmaID);

            if (null == karmaBase)
            {
                continue;
            }

            ItemBase karmaItemBase = ConfigInstance.Instance().GetItem(karmaBase.objId);

            if (null == karmaItemBase || karmaItemBase.ItemType == (uint)data.EItemType.IT_Usable)
            {
                continue;
            }

            // Prefix chosen by the bond's effect type from the dictionary filled in Awake.
            karmaStr += karmaTypeString[karmaBase.effectType];

            karmaStr = karmaStr + karmaBase.karmaName + ":";

            // Starts false; only the fighter, skill or equipment branches below can set it, so any
            // other item type stays unmet.
            bool meetCondition = false;
            // 武将
            if (karmaItemBase.ItemType == (uint)data.EItemType.IT_Card)
            {
                // A fighter bond is met only when the partner, looked up by item id, is owned and
                // positioned and the shown fighter is positioned too, meaning neither pos equals
                // INVALID_WARRIORPOSITION.
                if (null != Owner.GetWarriorById(karmaItemBase.ItemID))
                {
                    if (Owner.GetWarriorById(karmaItemBase.ItemID).pos != Consts.INVALID_WARRIORPOSITION)
                    {
                        if (warrior.pos != Consts.INVALID_WARRIORPOSITION)
                        {
                            // 已上阵
                            meetCondition = true;
                        }
                    }
                }

                if (meetCondition)
                {
                    karmaStr += withStr + "(" + karmaItemBase.m_ItemName + ")" + joinBattleStr;
                }
                else
                {
                    karmaStr += withStr + "[ff0000](" + karmaItemBase.m_ItemName + ")[-]" + joinBattleStr;
                }
            }
            // 技能
            else if (karmaItemBase.ItemType == (uint)data.EItemType.IT_Skill)
            {
                // A skill bond is met when any skill slotted on the shown fighter, resolved
                // through the owner's skill bag, has the bond item's template id; slots that
                // resolve to a null skill are skipped.
                foreach (WrapPBUniqueId id in warrior.warrior.skillSlots.Values)
                {
                    data.PBSkill skill = Owner.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id).skill;
                    if (null == skill)
                    {
                        continue;
                    }
                    if (skill.template_id == karmaItemBase.ItemID)
                    {
                        meetCondition = true;
                    }
                }

                if (meetCondition)
                {
                    karmaStr += equipStr + "(" + karmaItemBase.m_ItemName + ")";
                }
                else
                {
                    karmaStr += equipStr + "[ff0000](" + karmaItemBase.m_ItemName + ")[-]";
                }
            }
            // 装备
            else if (karmaItemBase.ItemType == (uint)data.EItemType.IT_Equip)
            {
                // The same check for equipment bonds, over the equipment slots via the equipment
                // bag.
                foreach (WrapPBUniqueId id in warrior.warrior.equipSlots.Values)
                {
                    data.PBEquip skill = Owner.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(id).equip;
                    if (skill.template_id == karmaItemBase.ItemID)
                    {
                        meetCondition = true;
                    }
                }

                if (meetCondition)
                {
                    karmaStr += wearStr + "(" + karmaItemBase.m_ItemName + ")";
                }
                else
                {
                    karmaStr += wearStr + "[ff0000](" + karmaItemBase.m_ItemName + ")[-]";
                }
            }

            karmaStr += spaceStr;

            // Passive bonds show a stat bonus formatted as in the multi-fighter block. Follow and
            // double-hit bonds show effectProbability divided by PERCENT_BASE, times 100, inside
            // their localized templates.
            if (karmaBase.effectType == (uint)KarmaType.PASSIVITY)
            {
                switch (karmaBase.effectPropType)
                {
                    case (uint)data.EWarriorIntProps.WarriorIntProps_OutterPower:
                    case (uint)data.EWarriorIntProps.WarriorIntProps_StaminaPower:
                    case (uint)data.EWarriorIntProps.WarriorIntProps_InnerPower:
                    case (uint)data.EWarriorIntProps.WarriorIntProps_Defence:
                    case (uint)data.EWarriorIntProps.WarriorIntProps_Blood:
                    case (uint)data.EWarriorIntProps.WarriorIntProps_Hit:
                    case (uint)data.EWarriorIntProps.WarriorIntProps_Dodge:
                        {
                            string strVal = ((float)karmaBase.effectPropVal / (float)Consts.PERCENT_BASE * 100f).ToString("f2");
                            karmaStr += string.Format("{0}+{1}%", LanguageManager.Instance.GetTextById(string.Empty + (data.EWarriorIntProps)karmaBase.effectPropType), strVal);
                            break;
                        }
                    case (uint)data.EWarriorIntProps.WarriorIntProps_Crit:
                    case (uint)data.EWarriorIntProps.WarriorIntProps_Tenacity:
                    case (uint)data.EWarriorIntProps.WarriorIntProps_Shove:
                    case (uint)data.EWarriorIntProps.WarriorIntProps_Wreck:
                        {
                            karmaStr += string.Format("{0}+{1}", LanguageManager.Instance.GetTextById(string.Empty + (data.EWarriorIntProps)karmaBase.effectPropType), karmaBase.effectPropVal);
                            break;
                        }
                    default:
                        break;
                }
            }
            else if (karmaBase.effectType == (uint)KarmaType.FOLLOW)
            {
                karmaStr += string.Format("{0}", LanguageManager.Instance.GetTextByIdWithArgs("karma.follow", ((float)karmaBase.effectProbability / (float)Consts.PERCENT_BASE * 100).ToString("f2")));
            }
            else if (karmaBase.effectType == (uint)KarmaType.DOUBLE_HIT)
            {
                karmaStr += string.Format("{0}", LanguageManager.Instance.GetTextByIdWithArgs("karma.doubleHit", ((float)karmaBase.effectProbability / (float)Consts.PERCENT_BASE * 100).ToString("f2")));
            }

            // As with multi-fighter bonds, the colour tag wraps all text accumulated so far and a
            // newline closes the line.
            if (meetCondition)
            {
                karmaStr = "[307900]" + karmaStr + "[-]" + "\n";
            }
            else
            {
                karmaStr = "[000000]" + karmaStr + "[-]" + "\n";
            }
        }

        // A single write of the combined multi-fighter and own-bond text; it is empty when the
        // fighter has neither.
        LanguageManager.Instance.SetSpriteText(lb, karmaStr);
    }

    /// <summary>
    /// Opens the skill view for the clicked compose skill as a level-1 non-gift skill, together
    /// with a damage figure computed here.
    /// </summary>
    void OnClickCsSkill(GameObject go)
    {
        // data was set to composeSkillBase.skillId when RefreshSpec attached the button, and it is
        // read back as a uint.
        uint skillId = (uint)go.GetComponent<UIButtonMessage>().data;

        data.PBSkill pskill = new data.PBSkill();
        pskill.template_id = skillId;
        pskill.level = 1;

        WrapSkill wrapper = new WrapSkill(null);
        wrapper.isGift = false;
        wrapper.skill = pskill;

        WrapWarrior warrior = ShownWarrior;
        // The fighter list comes from the shown fighter's compose-skill config; the click data
        // supplies only the skill id.
        uint comsSkillId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(warrior.warrior.templateId);
        ComposeSkillBase composeSkillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(comsSkillId);

        uint totalHurt = 0;

        // When every partner was fielded at the last refresh, damage is the sum of GetHurt over
        // the owned fighters in the list, divided by the full list count; fighters the owner lacks
        // add nothing. Example: 100, 200 and 250 over three gives 550 / 3 = 183 by integer
        // division. Otherwise only the shown fighter's damage is used.
        if (canCompose)
        {
            for (int i = 0; i < composeSkillBase.warriors.Count; i++)
            {
                WrapWarrior w = Owner.GetWarriorById(composeSkillBase.warriors[i]);
                if (null == w)
                {
                    continue;
                }

                totalHurt += w.warrior.GetHurt(pskill, 0);
            }
            totalHurt /= (uint)composeSkillBase.warriors.Count;
        }
        else
        {
            totalHurt = warrior.warrior.GetHurt(pskill, 0);
        }

        // Passes the built skill and the computed damage to the scene controller's skill view in
        // Check mode.
        GameSceneController.Instance.InitSkillItemSecondaryUI(wrapper, ENModalType.Check, false, totalHurt);
    }
}
