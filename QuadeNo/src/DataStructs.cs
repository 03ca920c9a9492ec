/*
 * Keeps a client-side copy of a player's warriors, line-ups and inventory, built from protobuf
 * messages and changed locally as the player edits them. CreateWarriorFromPBWarrior turns a
 * PBBaseWarrior into a Warrior whose props and slots sit in dictionaries keyed by enum, position
 * or unique id. WrapWarrior ties a Warrior to its player, so skill slots can be resolved through
 * the player's skills Bag and config tables to rebuild combat stats and social status. Formation
 * records warrior template ids by position for the fight and five-element rows, tracks the hero's
 * position and supports a temporary swap that can be undone. A warrior's price is its
 * social-status prop, and a formation's price adds up the prices of the warriors the player holds
 * for its template ids.
 */
using System.Collections.Generic;

using data;

using UnityEngine;

/// <summary>
/// Holds one warrior's state. Missing props read as empty or zero instead of throwing, and slot
/// maps are edited in place by the Install/UnInstall methods.
/// </summary>
public class Warrior
{
    public Dictionary<EWarriorStringProps, string> stringProps = new Dictionary<EWarriorStringProps, string>();
    public Dictionary<EWarriorIntProps, uint> intProps = new Dictionary<EWarriorIntProps, uint>();
    public Dictionary<EEquipType, WrapPBUniqueId> equipSlots = new Dictionary<EEquipType, WrapPBUniqueId>();
    /// <summary>
    /// Keyed by skill slot position, so a position holds at most one skill.
    /// </summary>
    public Dictionary<uint, WrapPBUniqueId> skillSlots = new Dictionary<uint, WrapPBUniqueId>();
    /// <summary>
    /// Maps a target id to its hearts count, copied from like_relations; hateRalations below is
    /// filled the same way from hate_relations.
    /// </summary>
    public Dictionary<uint, uint> likeRalations = new Dictionary<uint, uint>();
    public Dictionary<uint, uint> hateRalations = new Dictionary<uint, uint>();
    /// <summary>
    /// Keyed by the acupoint's index in the incoming meridians list, not by any id in the acupoint
    /// itself.
    /// </summary>
    public Dictionary<uint, PBAcupoint> acupoints = new Dictionary<uint, PBAcupoint>();
    public bool isHero;
    public uint templateId;
    /// <summary>
    /// Set from skill_slots.size when a warrior is created and not changed by the slot methods
    /// here, so it can differ from skillSlots.Count.
    /// </summary>
    public uint skillSlotSize;
    public Warrior()
    {
    }

    //
    // Warrior Prop.
    //
    public string GetStringProp(EWarriorStringProps prop)
    {
        // ContainsKey is checked first because the Dictionary indexer throws KeyNotFoundException
        // for an absent key; string.Empty is returned instead.
        if (!stringProps.ContainsKey(prop))
        {
            return string.Empty;
        }

        return stringProps[prop];
    }

    public uint GetIntProp(EWarriorIntProps prop)
    {
        if (!intProps.ContainsKey(prop))
        {
            // An absent int prop reads as 0, so callers can't tell a missing prop from one stored
            // as 0.
            return 0;
        }

        return intProps[prop];
    }

    //
    // For Client .
    //
    public void InstallEquip(EEquipType Type, WrapPBUniqueId id)
    {
        // Indexer assignment replaces any equip already in this slot type without a check, unlike
        // UnInstallEquip, which checks that the slot is filled.
        equipSlots[Type] = id;
    }

    public void UnInstallEquip(EEquipType type)
    {
        if (!equipSlots.ContainsKey(type))
        {
            Debug.LogError("Equip not find in warrior, EquipType is: " + type + ",warrior Id is: " + templateId);
            return;
        }

        equipSlots.Remove(type);
    }

    public void InstallSkill(uint pos, WrapPBUniqueId id)
    {
        // Installing into a filled position replaces the skill there.
        skillSlots[pos] = id;
    }

    public void UnInstallSkill(uint pos)
    {
        if (!skillSlots.ContainsKey(pos))
        {
            Debug.LogError("Skill not find in warrior, Skill pos is: " + pos + ",warrior Id is: " + templateId);
            return;
        }

        skillSlots.Remove(pos);
    }

    public void UpdateIntProp(EWarriorIntProps prop, uint value)
    {
        intProps[prop] = value;
    }

    public void UpdateMeridians(PBMeridians pbMeridians)
    {
        // Clearing first drops stale entries: if the old list had 5 acupoints and the new one has
        // 3, keys 3 and 4 would otherwise stay.
        acupoints.Clear();
        for (int i = 0; i < pbMeridians.acupoints.Count; i++)
        {
            PBAcupoint acupoint = pbMeridians.acupoints[i];
            acupoints[(uint)i] = acupoint;
        }
    }

    //
    // End .
    //
    public uint GetHurt(data.PBSkill skill, uint skillLevel = 0)
    {
        // The division is integer division because the result must fit the uint return type, so a
        // ratio of 250 gives 2 and anything below 100 gives 0.
        return (LuaCalcValue.CalcSkillRatioOnWarrior(this, skill, skillLevel) / 100);
    }

    public static Warrior CreateWarriorFromPBWarrior(PBBaseWarrior pbWarrior, bool isHero)
    {
        Warrior temp = new Warrior();
        // isHero is always set from the argument, so both branches equal a plain assignment.
        if (isHero)
        {
            temp.isHero = true;
        }
        else
        {
            temp.isHero = false;
        }

        temp.templateId = pbWarrior.template_id;
        // Each repeated list is skipped when null, which leaves that dictionary empty. Duplicate
        // prop ids overwrite earlier entries, so the last one in the list wins.
        if (pbWarrior.string_props != null)
        {
            for (int i = 0; i < pbWarrior.string_props.Count; ++i)
            {
                temp.stringProps[(EWarriorStringProps)pbWarrior.string_props[i].prop_id] = pbWarrior.string_props[i].value;
            }
        }

        if (pbWarrior.int_props != null)
        {
            for (int i = 0; i < pbWarrior.int_props.Count; ++i)
            {
                temp.intProps[(EWarriorIntProps)pbWarrior.int_props[i].prop_id] = pbWarrior.int_props[i].value;
            }
        }

        if (pbWarrior.equip_slots != null && pbWarrior.equip_slots.slots != null)
        {
            for (int i = 0; i < pbWarrior.equip_slots.slots.Count; ++i)
            {
                // The slot's integer type is cast to EEquipType without a range check, and only
                // the equip's unique id is kept, not the equip message.
                temp.equipSlots[(EEquipType)pbWarrior.equip_slots.slots[i].type] = new WrapPBUniqueId(pbWarrior.equip_slots.slots[i].equip.id);
            }
        }

        if (pbWarrior.skill_slots != null && pbWarrior.skill_slots.slots != null)
        {
            // skillSlotSize is only set when both skill_slots and its slots list are present;
            // otherwise it stays 0.
            temp.skillSlotSize = pbWarrior.skill_slots.size;
            for (int i = 0; i < pbWarrior.skill_slots.slots.Count; ++i)
            {
                // Slots are keyed by the pos field, so two slots with the same pos leave only the
                // later skill.
                temp.skillSlots[pbWarrior.skill_slots.slots[i].pos] = new WrapPBUniqueId(pbWarrior.skill_slots.slots[i].skill.id);
            }
        }

        if (pbWarrior.like_relations != null)
        {
            for (int i = 0; i < pbWarrior.like_relations.Count; ++i)
            {
                temp.likeRalations[pbWarrior.like_relations[i].target] = pbWarrior.like_relations[i].hearts;
            }
        }

        if (pbWarrior.hate_relations != null)
        {
            for (int i = 0; i < pbWarrior.hate_relations.Count; ++i)
            {
                temp.hateRalations[pbWarrior.hate_relations[i].target] = pbWarrior.hate_relations[i].hearts;
            }
        }

        if (pbWarrior.meridians != null && pbWarrior.meridians.acupoints != null)
        {
            for (int i = 0; i < pbWarrior.meridians.acupoints.Count; ++i)
            {
                PBAcupoint acupoint = pbWarrior.meridians.acupoints[i];
                // Same index-keyed layout as UpdateMeridians, so both paths give matching keys for
                // the same list.
                temp.acupoints[(uint)i] = acupoint;
            }
        }

        return temp;
    }
}

/// <summary>
/// Links a Warrior to its owning player, whose bags and config lookups it needs to work out prices
/// and derived stats.
/// </summary>
public class WrapWarrior : IWrapClassBase
{
    public Warrior warrior;
    public uint pos = Consts.INVALID_WARRIORPOSITION;
    public EWhereWarriorGo disposition = EWhereWarriorGo.EWWG_Bag;

    public WrapWarrior(PlayerInfoBase p)
        : base(p)
    {
    }

    /// <summary>
    /// A warrior's price is its WarriorIntProps_SocialStatus value, or 0 when the prop is absent.
    /// </summary>
    public override uint GetPrice()
    {
        // A wrapper with no Warrior yet has price 0.
        if (warrior == null)
        {
            return 0;
        }

        // Goes through GetIntProp, so a warrior without the SocialStatus prop is priced at 0.
        uint warriorPower = warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_SocialStatus);
        return warriorPower;
    }

    /// <summary>
    /// Adds up the social status of each slotted skill whose config skillType is 0. Skills missing
    /// from the player's skills bag, or with no item or skill config entry, are skipped and add
    /// nothing.
    /// </summary>
    public uint CalSkillSocialStatus(uint skillLevel = 0)
    {
        uint socialStatus = 0;
        foreach (WrapPBUniqueId skillId in warrior.skillSlots.Values)
        {
            // Slots store only unique ids, so the skill itself is fetched from the player's skills
            // Bag by that id.
            WrapSkill wrapSkill = player.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(skillId);
            if (wrapSkill == null)
            {
                continue;
            }

            ItemBase skillItem = ConfigInstance.Instance().GetItem(wrapSkill.skill.template_id);
            if (skillItem != null)
            {
                // The item's SublistID leads to the SkillBase entry in the skill config, which
                // holds skillType.
                SkillBase skillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(skillItem.SublistID);
                if (skillBase != null && skillBase.skillType == 0)
                {
                    socialStatus += LuaCalcValue.CalcSkillSocialStatus(warrior, wrapSkill.skill, skillLevel);
                }
            }
        }

        return socialStatus;
    }

    /// <summary>
    /// Rebuilds base and current HP, defence and attack from the warrior's growth props, config
    /// growth rates and its level template, then adds bonuses from slotted skills whose skillType
    /// is 1. Apart from Level, it reads Blood, StaminaPower, OutterPower, InnerPower and
    /// AgilityPower with the indexer, so each must be present in intProps.
    /// </summary>
    public void CalcExtendProps()
    {
        ItemBase warriorItem = ConfigInstance.Instance().GetItem(warrior.templateId);
        if (warriorItem == null)
        {
            Debug.LogError("Item not found! ID: " + warrior.templateId);
            return;
        }

        WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(warriorItem.SublistID);
        if (warriorBase == null)
        {
            Debug.LogError("Warrior not found! ID: " + warriorItem.SublistID);
            return;
        }

        // The indexer throws if WarriorIntProps_Level was never set; GetIntProp would return 0 instead.
        WarriorLevelTemplate warriorlevelTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel) as WarriorLevelConfig).GetWarriorLevelTemplateByLevel(warrior.intProps[data.EWarriorIntProps.WarriorIntProps_Level]);
        // With no template for this level, no stats change at all.
        if (warriorlevelTemplate == null)
        {
            return;
        }

        WarriorPropsBase warriorProps = ConfigInstance.Instance().GetWarriorPropsById(warriorBase.warrorPropsId);

        // Config factors are stored scaled by 10000: a monsterPropFactor of 15000 gives a
        // levelFactor of 1.5.
        float levelFactor = (float)warriorlevelTemplate.monsterPropFactor / 10000.0f;

        // Example: growth rate 12000 (1.2), Blood 100, levelFactor 1.5 gives BaseMaxHp 180. The
        // cast to uint drops any fraction.
        warrior.intProps[data.EWarriorIntProps.WarriorIntProps_BaseMaxHp] = (uint)((float)warriorProps.GetGrowthRateByPropType(data.EWarriorIntProps.WarriorIntProps_Blood) / 10000.0f * warrior.intProps[data.EWarriorIntProps.WarriorIntProps_Blood] * levelFactor);
        warrior.intProps[data.EWarriorIntProps.WarriorIntProps_BaseDefense] = (uint)((float)warriorProps.GetGrowthRateByPropType(data.EWarriorIntProps.WarriorIntProps_StaminaPower) / 10000.0f * warrior.intProps[data.EWarriorIntProps.WarriorIntProps_StaminaPower] * levelFactor);
        // Base attack adds up three growth-weighted props, each scaled by the same levelFactor,
        // before one truncation to uint.
        warrior.intProps[data.EWarriorIntProps.WarriorIntProps_BaseAttack] = (uint)((float)warriorProps.GetGrowthRateByPropType(data.EWarriorIntProps.WarriorIntProps_OutterPower) / 10000.0f * warrior.intProps[data.EWarriorIntProps.WarriorIntProps_OutterPower] * levelFactor
            + (float)warriorProps.GetGrowthRateByPropType(data.EWarriorIntProps.WarriorIntProps_InnerPower) / 10000.0f * warrior.intProps[data.EWarriorIntProps.WarriorIntProps_InnerPower] * levelFactor
            + (float)warriorProps.GetGrowthRateByPropType(data.EWarriorIntProps.WarriorIntProps_AgilityPower) / 10000.0f * warrior.intProps[data.EWarriorIntProps.WarriorIntProps_AgilityPower] * levelFactor);

        // Current values are reset to the base values before the skill bonuses are added, so
        // repeated calls rebuild the stats instead of adding bonuses on top of earlier ones. Hp is
        // refilled to the new maximum.
        warrior.intProps[data.EWarriorIntProps.WarriorIntProps_MaxHp] = warrior.intProps[data.EWarriorIntProps.WarriorIntProps_BaseMaxHp];
        warrior.intProps[data.EWarriorIntProps.WarriorIntProps_Hp] = warrior.intProps[data.EWarriorIntProps.WarriorIntProps_BaseMaxHp];
        warrior.intProps[data.EWarriorIntProps.WarriorIntProps_Defence] = warrior.intProps[data.EWarriorIntProps.WarriorIntProps_BaseDefense];
        warrior.intProps[data.EWarriorIntProps.WarriorIntProps_Attack] = warrior.intProps[data.EWarriorIntProps.WarriorIntProps_BaseAttack];

        if (warrior.skillSlots.Count > 0)
        {
            foreach (WrapPBUniqueId skillId in warrior.skillSlots.Values)
            {
                WrapSkill wrapSkill = player.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(skillId);
                if (wrapSkill != null)
                {
                    ItemBase skillItem = ConfigInstance.Instance().GetItem(wrapSkill.skill.template_id);
                    if (skillItem != null)
                    {
                        SkillBase skillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(skillItem.SublistID);
                        // Only skillType 1 skills add flat bonuses here, while
                        // CalSkillSocialStatus counts skillType 0, so the two sets don't overlap.
                        if (skillBase != null && skillBase.skillType == 1)
                        {
                            // cittaType holds an EWarriorIntProps value. Only MaxHp, Defence and
                            // Attack get a bonus; any other value is ignored. Hp was set before
                            // this bonus, so it is not raised along with MaxHp.
                            switch (skillBase.cittaType)
                            {
                                case (uint)EWarriorIntProps.WarriorIntProps_MaxHp:
                                case (uint)EWarriorIntProps.WarriorIntProps_Defence:
                                case (uint)EWarriorIntProps.WarriorIntProps_Attack:
                                    // Each matching skill adds its computed power at level 1 to
                                    // the current stat, not to the Base stat, so base values keep
                                    // the pre-skill numbers.
                                    warrior.intProps[(EWarriorIntProps)skillBase.cittaType] += LuaCalcValue.CalcSkillPower(skillItem.ItemID, 1);
                                    break;
                            }
                        }
                    }
                }
            }
        }
    }
}

/// <summary>
/// Holds a line-up as position to template id maps, one for fight warriors including the hero and
/// one for five-element warriors, with the hero's position kept in heroPos.
/// </summary>
public class Formation : IWrapClassBase
{
    public Dictionary<uint, uint> fightWarriors = new Dictionary<uint, uint>(); // key is "pos", value is "templateId"
    public Dictionary<uint, uint> elementWarriors = new Dictionary<uint, uint>(); // key is "pos", value is "templateId"
    /// <summary>
    /// Set only from a PBFormation whose formbook id is fully filled in; otherwise it keeps its
    /// previous value, which may be null.
    /// </summary>
    public WrapPBUniqueId formBookId;
    public uint heroPos;

    public Formation(PlayerInfoBase p)
        : base(p)
    {
    }

    /// <summary>
    /// Merges the message into the existing maps without clearing them, so positions missing from
    /// the message keep their old entries.
    /// </summary>
    public void SetDataWithPBFormation(PBFormation inputFormation)
    {
        PBUniqueId pbId = inputFormation.formbook_id;
        // The formbook id is taken only when id, server_id and server_init_time are all non-zero.
        if (pbId != null && pbId.id != 0 && pbId.server_id != 0 && pbId.server_init_time != 0)
        {
            formBookId = new WrapPBUniqueId(inputFormation.formbook_id);
        }

        // The hero goes into fightWarriors like any fighter. A fight card at the same position,
        // written after it, would replace its template id while heroPos still points there.
        fightWarriors[inputFormation.hero.pos] = inputFormation.hero.hero.base_warrior.template_id;
        heroPos = inputFormation.hero.pos;
        for (int i = 0; i < inputFormation.fight_cards.Count; ++i)
        {
            fightWarriors[inputFormation.fight_cards[i].pos] = inputFormation.fight_cards[i].card.base_warrior.template_id;
        }

        for (int i = 0; i < inputFormation.five_element_cards.Count; ++i)
        {
            elementWarriors[inputFormation.five_element_cards[i].pos] = inputFormation.five_element_cards[i].card.base_warrior.template_id;
        }
    }

    public void ChangeHeroTemplateId()
    {
    }

    /// <summary>
    /// Refuses a filled position and returns false rather than overwriting; the caller has to
    /// uninstall first.
    /// </summary>
    public bool InstallFightWarrior(uint templateId, uint pos)
    {
        if (fightWarriors.ContainsKey(pos))
        {
            Debug.LogError("Warrior exists at this pos: " + pos);
            return false;
        }
        fightWarriors[pos] = templateId;
        return true;
    }

    public bool InstallElementWarrior(uint templateId, uint pos)
    {
        if (elementWarriors.ContainsKey(pos))
        {
            Debug.LogError("Warrior exists at this pos: " + pos);
            return false;
        }
        elementWarriors[pos] = templateId;
        return true;
    }

    public bool UninstallFightWarrior(uint pos)
    {
        // The hero's position can't be emptied this way, which keeps heroPos pointing at a filled
        // slot; ChangeHeroPos moves the hero instead.
        if (heroPos == pos)
        {
            Debug.LogError("Trying to uninstall hero, pos: " + pos);
            return false;
        }

        if (!fightWarriors.ContainsKey(pos))
        {
            Debug.LogError("Warrior Id not found in warriors, pos: " + pos);
            return false;
        }

        fightWarriors.Remove(pos);
        return true;
    }

    public bool UninstallElementWarrior(uint pos)
    {
        if (!elementWarriors.ContainsKey(pos))
        {
            Debug.LogError("Warrior Id not found in warriors, pos: " + pos);
            return false;
        }

        elementWarriors.Remove(pos);
        return true;
    }

    //
    // Changing Warrior's pos.
    // Supporting lineup page.
    public bool ChangeHeroPos(uint heroNewPos)
    {
        // Moving to the same position is treated as a failure and returns false.
        if (heroPos == heroNewPos)
        {
            Debug.LogError("Hero pos not change: " + heroNewPos);
            return false;
        }

        // While a trial swap is active, the check that the old hero position is filled is skipped.
        if (!isFakeChangingPos)
        {
            if (!fightWarriors.ContainsKey(heroPos))
            {
                Debug.LogError("Old hero pos doesnt have hero. Old pos: " + heroPos);
                return false;
            }
        }

        // The hero's template id is moved to the new position, and any warrior already there is
        // replaced rather than swapped.
        uint tempId = fightWarriors[heroPos];
        fightWarriors.Remove(heroPos);
        fightWarriors[heroNewPos] = tempId;
        
        heroPos = heroNewPos;
        return true;
    }

    /// <summary>
    /// State for one trial swap. Only the latest pair of positions is kept, so a second
    /// FakeChangeFighterPos before a reset means the reset undoes only the second swap.
    /// </summary>
    bool isFakeChangingPos = false;
    uint fakePos1 = 0;
    uint fakePos2 = 0;
    /// <summary>
    /// Swaps the warriors at two positions, or moves one into the other if only one is filled, and
    /// moves heroPos with the hero. A template id of 0 counts as an empty position.
    /// </summary>
    public void FakeChangeFighterPos(uint pos1, uint pos2)
    {
        fakePos1 = pos1;
        fakePos2 = pos2;
        uint currentHeroPos = heroPos;
        uint templateId1 = 0;
        uint templateId2 = 0;
        if (fightWarriors.ContainsKey(pos1))
        {
            templateId1 = fightWarriors[pos1];
            fightWarriors.Remove(pos1);
        }
        if (fightWarriors.ContainsKey(pos2))
        {
            templateId2 = fightWarriors[pos2];
            fightWarriors.Remove(pos2);
        }
        if (templateId1 != 0)
        {
            fightWarriors[pos2] = templateId1;
            // currentHeroPos is captured before either move, so heroPos follows the hero even
            // though it is reassigned in the middle of the swap.
            if (pos1 == currentHeroPos)
            {
                heroPos = pos2;
            }
        }
        if (templateId2 != 0)
        {
            fightWarriors[pos1] = templateId2;
            if (pos2 == currentHeroPos)
            {
                heroPos = pos1;
            }
        }

        isFakeChangingPos = true;
    }
    /// <summary>
    /// Undoes the trial swap by running the same swap again, since swapping two positions twice
    /// restores them. Example: hero 101 at pos 1, pos 3 empty. The swap puts 101 at 3 with heroPos
    /// 3, and the reset puts 101 back at 1 with heroPos 1.
    /// </summary>
    public void ResetFakeChangeFighterPos()
    {
        if (isFakeChangingPos)
        {
            // FakeChangeFighterPos sets isFakeChangingPos back to true, so the flag is cleared
            // only after that call returns.
            FakeChangeFighterPos(fakePos1, fakePos2);
            isFakeChangingPos = false;
        }
    }

    public uint GetFightWarriorTemplateIdByPos(uint pos)
    {
        if (!fightWarriors.ContainsKey(pos))
        {
            Debug.LogError("TemplateId not found ?! Pos: " + pos);
            return 0;
        }

        return fightWarriors[pos];
    }

    public List<uint> GetFightWarriorsTemplateId()
    {
        // Returns a copy of the values in dictionary order, not sorted by position; changing the
        // list does not change the formation.
        List<uint> tIdList = new List<uint>(fightWarriors.Values);
        return tIdList;
    }

    public uint GetElementWarriorTemplateIdByPos(uint pos)
    {
        if (!elementWarriors.ContainsKey(pos))
        {
            Debug.LogError("UniqueId not found ?! Pos: " + pos);
            return 0;
        }

        return elementWarriors[pos];
    }

    public List<uint> GetElementWarriorsTemplateId()
    {
        return new List<uint>(elementWarriors.Values);
    }

    public uint GetHeroWarriorTemplateId()
    {
        // Logs an error and returns 0 if heroPos has no entry.
        return GetFightWarriorTemplateIdByPos(heroPos);
    }

    /// <summary>
    /// Returns 0 and logs when there is no player. Otherwise it adds the prices of both rows'
    /// warriors as the player resolves them by template id; warriors the player can't resolve add
    /// nothing.
    /// </summary>
    public override uint GetPrice()
    {
        uint price = 0;
        if (player == null)
        {
            Debug.LogError("Player is null?");
            return 0;
        }

        foreach (uint warriorTId in fightWarriors.Values)
        {
            WrapWarrior wrapWarrior = player.GetWarriorById(warriorTId);
            if(wrapWarrior != null)
            {
                price += wrapWarrior.GetPrice();
            }
        }

        foreach (uint warriorUId in elementWarriors.Values)
        {
            WrapWarrior wrapWarrior = player.GetWarriorById(warriorUId);
            if (wrapWarrior != null)
            {
                price += wrapWarrior.GetPrice();
            }
        }

        return price;
    }
}

/// <summary>
/// Indexes a player's items by kind. Most kinds are keyed by unique id, warrior cards by template
/// id, and stackable template items by template id with a running count.
/// </summary>
public class Bag
{
    public uint bagType;
    public Dictionary<WrapPBUniqueId, WrapEquip> equips = new Dictionary<WrapPBUniqueId, WrapEquip>();
    public Dictionary<WrapPBUniqueId, WrapSkill> skills = new Dictionary<WrapPBUniqueId, WrapSkill>();
    /// <summary>
    /// Keyed by the warrior's template id, so the bag holds at most one card per template and
    /// adding another replaces it.
    /// </summary>
    public Dictionary<uint, WrapWarrior> warriorCards = new Dictionary<uint, WrapWarrior>();
    public Dictionary<WrapPBUniqueId, WrapOrgAri> orgAirs = new Dictionary<WrapPBUniqueId, WrapOrgAri>();
    public Dictionary<WrapPBUniqueId, WrapFormBook> formBooks = new Dictionary<WrapPBUniqueId, WrapFormBook>();
    public Dictionary<WrapPBUniqueId, WrapWords> words = new Dictionary<WrapPBUniqueId, WrapWords>();
    public Dictionary<uint, PBTemplateItem> templateItems = new Dictionary<uint, PBTemplateItem>();

    public uint itemNum
    {
        get
        {
            // Counts entries, not quantities: 3 equips plus one template item with num 10 gives 4.
            return (uint)(equips.Count + skills.Count + warriorCards.Count + orgAirs.Count + formBooks.Count
            + words.Count + templateItems.Count);
        }
    }

    public Bag()
    {
    }

    //
    // For Client.
    //
    public void Add(WrapEquip equip)
    {
        // The key is a new WrapPBUniqueId built from the item's id, so lookups and removals with
        // other instances match only through WrapPBUniqueId's own equality and hashing. Adding the
        // same id again replaces the stored item.
        WrapPBUniqueId updatedEquipId = new WrapPBUniqueId(equip.equip.id);
        equips[updatedEquipId] = equip;
    }

    public void DelateEquip(PBUniqueId uniqueId)
    {
        // Missing ids are logged and ignored instead of throwing.
        WrapPBUniqueId sUniqueId = new WrapPBUniqueId(uniqueId);
        if (!equips.ContainsKey(sUniqueId))
        {
            Debug.LogError("Equip is not Find! uniqueId.id: " + sUniqueId.m_uniqueId.id);
            return;
        }

        equips.Remove(sUniqueId);
    }

    public void Add(WrapSkill skill)
    {
        WrapPBUniqueId updatedSkillId = new WrapPBUniqueId(skill.skill.id);
        skills[updatedSkillId] = skill;
    }

    public void DelateSkill(PBUniqueId uniqueId)
    {
        WrapPBUniqueId sUniqueId = new WrapPBUniqueId(uniqueId);
        if (!skills.ContainsKey(sUniqueId))
        {
            Debug.LogError("Skill is not Find! uniqueId.id: " + sUniqueId.m_uniqueId.id);
            return;
        }

        skills.Remove(sUniqueId);
    }

    public void Add(WrapWarrior cardWarrior)
    {
        warriorCards[cardWarrior.warrior.templateId] = cardWarrior;
    }

    public void DeleteWarrior(uint templateId)
    {
        if (!warriorCards.ContainsKey(templateId))
        {
            Debug.LogError("Card is not Find! templateId: " + templateId);
            return;
        }

        warriorCards.Remove(templateId);
    }

    public void Add(WrapOrgAri orgAir)
    {
        WrapPBUniqueId orgAirId = new WrapPBUniqueId(orgAir.orgAir.id);
        orgAirs[orgAirId] = orgAir;
    }

    public void DelateOrgAir(PBUniqueId uniqueId)
    {
        WrapPBUniqueId sUniqueId = new WrapPBUniqueId(uniqueId);
        if (!orgAirs.ContainsKey(sUniqueId))
        {
            Debug.LogError("Org Air is not Find! UniqueId.id: " + sUniqueId.m_uniqueId.id);
            return;
        }

        orgAirs.Remove(sUniqueId);
    }

    public void Add(WrapFormBook formBook)
    {
        WrapPBUniqueId formBookId = new WrapPBUniqueId(formBook.formBook.id);
        formBooks[formBookId] = formBook;
    }

    public void DelateFormBook(PBUniqueId uniqueId)
    {
        WrapPBUniqueId sUniqueId = new WrapPBUniqueId(uniqueId);
        if (!formBooks.ContainsKey(sUniqueId))
        {
            Debug.LogError("Form Book is not Find! UniqueId.id: " + sUniqueId.m_uniqueId.id);
            return;
        }

        formBooks.Remove(sUniqueId);
    }

    public void Add(WrapWords oneWords)
    {
        WrapPBUniqueId oneWordsId = new WrapPBUniqueId(oneWords.words.id);
        words[oneWordsId] = oneWords;
    }

    public void DelateWord(PBUniqueId uniqueId)
    {
        WrapPBUniqueId sUniqueId = new WrapPBUniqueId(uniqueId);
        if (!words.ContainsKey(sUniqueId))
        {
            Debug.LogError("Word is not Find! UniqueId.id: " + sUniqueId.m_uniqueId.id);
            return;
        }

        words.Remove(sUniqueId);
    }

    /// <summary>
    /// Stores the bag's own PBTemplateItem per template rather than the caller's object, and adds
    /// the incoming num to it. Adding template 7 with num 2 and then num 3 leaves num 5.
    /// </summary>
    public void Add(PBTemplateItem templateItem)
    {
        if (!templateItems.ContainsKey(templateItem.template_id))
        {
            templateItems[templateItem.template_id] = new PBTemplateItem();
            templateItems[templateItem.template_id].template_id = templateItem.template_id;
            templateItems[templateItem.template_id].num = 0;
        }

        templateItems[templateItem.template_id].num += templateItem.num;
    }

    //
    // END For Client.
    //
    public WrapEquip GetWrapEquip(WrapPBUniqueId id)
    {
        // Each getter returns null for an absent key instead of throwing, so callers must
        // null-check.
        if (!equips.ContainsKey(id))
        {
            return null;
        }

        return equips[id];
    }

    public WrapSkill GetWrapSkill(WrapPBUniqueId id)
    {
        if (!skills.ContainsKey(id))
        {
            return null;
        }

        return skills[id];
    }

    public WrapWarrior GetWrapWarrior(uint templateId)
    {
        if (!warriorCards.ContainsKey(templateId))
        {
            return null;
        }

        return warriorCards[templateId];
    }

    public WrapFormBook GetWrapFormBook(WrapPBUniqueId id)
    {
        if (!formBooks.ContainsKey(id))
        {
            return null;
        }

        return formBooks[id];
    }

    /// <summary>
    /// An absent template reads as a count of 0.
    /// </summary>
    public uint GetTemplateItemNum(uint templateId)
    {
        if (!templateItems.ContainsKey(templateId))
        {
            return 0;
        }

        return templateItems[templateId].num;
    }
}
