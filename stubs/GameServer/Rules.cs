// Stand-in for the game's servers: the rules the server stand-in computes with. Each takes its
// numbers from the shipped tables and computes them as the shipped formula.lua does where the
// client shows the same value.
using System;
using System.Collections.Generic;
using data;

namespace GameServerStandIn
{
    static class Rules
    {
        public static uint Now()
        {
            return (uint)(DateTime.UtcNow.AddSeconds(GameServer.ClockOffset) - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        /// <summary>Start of today (local time) as Unix seconds.</summary>
        public static uint TodayStart()
        {
            DateTime local = DateTime.Now.AddSeconds(GameServer.ClockOffset).Date;
            return (uint)(local.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        public static Offer FindOffer(Offer[] offers, uint id)
        {
            return Array.Find(offers, o => o.Id == id);
        }

        /// <summary>Experience a warrior of a quality needs to pass a level (warrior_level.txt, the
        /// column of its quality grade); 0 past the last level.</summary>
        public static uint LevelUpExp(uint level, uint quality)
        {
            Row row = Tables.Find("warrior_level", level);
            string[] columns = { "丁级弟子升级所需经验", "丙级弟子升级所需经验", "乙级弟子升级所需经验", "甲级弟子升级所需经验" };
            return row != null && quality >= 1 && quality <= 4 ? row[columns[quality - 1]] : 0;
        }

        /// <summary>Coins to raise equipment one level (formula.lua equip.up_grade_consumption).</summary>
        public static uint EquipUpgradeCoin(PBEquip equip)
        {
            return (equip.level + 1) * 100 * (equip.stars + 1);
        }

        /// <summary>Highest equipment level (equip.max_level).</summary>
        public static uint EquipMaxLevel(uint quality)
        {
            return 10 * quality;
        }

        /// <summary>Star exp an equipment gives when swallowed, and the exp a star needs
        /// (equip.equip_get_add_star_exp, equip.equip_add_star_demand_exp).</summary>
        public static uint EquipSwallowExp(PBEquip equip)
        {
            return 10 * equip.quality * (equip.stars + 1) + equip.stars_exp;
        }

        public static uint EquipStarExp(uint stars)
        {
            return 20 * (stars + 1);
        }

        /// <summary>Exp an item (skill, form book) of a quality needs to pass its level
        /// (item.level_up_exp).</summary>
        public static uint ItemLevelUpExp(uint quality, uint level)
        {
            return 100 * quality * (level + 1);
        }

        /// <summary>Exp an item gives when swallowed (item.swallow_exp).</summary>
        public static uint ItemSwallowExp(uint quality, uint level, uint exp)
        {
            return 50 * quality * (level + 1) + exp;
        }

        /// <summary>Coins back for refining: 500 per quality and 100 per star level
        /// (lianhua.equip_ret and skill_ret).</summary>
        public static uint RefineCoin(uint quality, uint stars)
        {
            return 500 * quality + 100 * stars;
        }

        /// <summary>Coins back for the strengthening swallowed with an equipment (equip.swallow_gain_coin).</summary>
        public static uint SwallowGainCoin(uint cost)
        {
            return cost / 2;
        }

        /// <summary>Souls to recruit a warrior, by the soul's quality (constants.GetRecuritCost).</summary>
        public static uint RecruitCost(uint quality)
        {
            return 10 * quality;
        }

        /// <summary>Develop pills a develop try takes, the page's cost (warrior_develop.get_consumption):
        /// one a level and one a point of potential.</summary>
        public static uint DevelopPills(PBBaseWarrior w)
        {
            return GetProp(w, EWarriorIntProps.WarriorIntProps_Level) + GetProp(w, EWarriorIntProps.WarriorIntProps_Potentiality);
        }

        /// <summary>Exp an acupoint needs to pass a level (acupoint_level_exp over its acupoint.txt row).</summary>
        public static uint AcupointLevelUpExp(uint acupoint, uint level)
        {
            Row row = Tables.Find("acupoint", acupoint);
            return row == null ? 0 : (row["升级经验"] + row["升级经验成长率"] * level) * row["品质"];
        }

        /// <summary>A slave's income since its count began (slave.get_income): the owner's level
        /// each second up to now or the end of the slavery, and while a flog lasts (the flog cd up
        /// to its end) the flog income in 10000 more.</summary>
        public static uint SlaveIncome(uint level, uint start, uint endFlog, uint end, uint now)
        {
            uint finish = end > 0 && end < now ? end : now;
            long flogged = Math.Max(0, (long)Math.Min(finish, endFlog) - Math.Max(start, (long)endFlog - Tables.Constant(EServerIntegerConstants.SIC_FlogCD)));
            return finish > start ? (uint)((finish - start) * level + flogged * level * Tables.Constant(EServerIntegerConstants.SIC_SlaveFlogIncome) / 10000) : 0;
        }

        public static PBLootReward ItemLoot(uint templateId, uint num)
        {
            PBLootReward loot = new PBLootReward();
            PBTemplateItemLootAward item = new PBTemplateItemLootAward();
            item.template_id = templateId;
            item.num = num;
            loot.template_awards.Add(item);
            return loot;
        }

        public static PBLootReward ParamLoot(EParamAwardType type, uint value)
        {
            PBLootReward loot = new PBLootReward();
            AddParam(loot, type, value);
            return loot;
        }

        public static void AddParam(PBLootReward loot, EParamAwardType type, uint value)
        {
            PBParamLootAward p = new PBParamLootAward();
            p.param_award_type = (uint)type;
            p.value = value;
            loot.param_awards.Add(p);
        }

        /// <summary>The primary stats, their base values and the develop gains they take, and the
        /// warrior.txt growth column and warrior_props.txt base column of each.</summary>
        static readonly EWarriorIntProps[] Primary = { EWarriorIntProps.WarriorIntProps_Blood, EWarriorIntProps.WarriorIntProps_InnerPower,
            EWarriorIntProps.WarriorIntProps_OutterPower, EWarriorIntProps.WarriorIntProps_AgilityPower, EWarriorIntProps.WarriorIntProps_StaminaPower,
            EWarriorIntProps.WarriorIntProps_Crit, EWarriorIntProps.WarriorIntProps_Shove };
        static readonly EWarriorIntProps[] Develop = { EWarriorIntProps.WarriorIntProps_IncDevelopBlood, EWarriorIntProps.WarriorIntProps_IncDevelopInnerPower,
            EWarriorIntProps.WarriorIntProps_IncDevelopOutterPower, EWarriorIntProps.WarriorIntProps_IncDevelopAgilityPower, EWarriorIntProps.WarriorIntProps_IncDevelopStaminaPower,
            EWarriorIntProps.WarriorIntProps_IncDevelopCrit, EWarriorIntProps.WarriorIntProps_IncDevelopShove };
        static readonly string[] PrimaryColumns = { "气血", "内功", "外功", "轻功", "耐力", "暴击", "格挡" };

        /// <summary>
        /// A warrior's values. Each primary stat's base is formula.lua warrior_props over its
        /// warrior_props.txt value and warrior.txt growth, at the warrior's level and stars and its
        /// item quality; the stat adds the develop gains and what the worn equipment (equip_prop of
        /// its equip.txt row), the gems in them (gem.txt) and the acupoints (acupoint_level_prop)
        /// give to their stat types. Max hp is the blood, attack the outer, inner and agility
        /// powers, defence the stamina, each with what is given to it directly; the worth is
        /// warrior_props.social_status.
        /// </summary>
        public static void Recalc(PBBaseWarrior w)
        {
            uint level = GetProp(w, EWarriorIntProps.WarriorIntProps_Level);
            uint stars = GetProp(w, EWarriorIntProps.WarriorIntProps_Stars);
            Row warrior = Tables.Sub("warrior", w.template_id);
            Row props = warrior != null ? Tables.Find("warrior_props", warrior["数值表ID"]) : null;
            Dictionary<EWarriorIntProps, uint> bonus = Bonuses(w);
            for (int i = 0; i < Primary.Length; ++i)
            {
                double value = props != null ? props[PrimaryColumns[i]] : 0;
                double growth = warrior != null ? warrior.Float(PrimaryColumns[i] + "成长") : 0;
                uint baseValue = (uint)(value + growth * (level - 1) + value * stars / 10 + Tables.Quality(w.template_id));
                SetProp(w, Primary[i] - 1, baseValue);
                SetProp(w, Primary[i], baseValue + GetProp(w, Develop[i]) + Bonus(bonus, Primary[i]));
            }
            uint hp = GetProp(w, EWarriorIntProps.WarriorIntProps_Blood) + Bonus(bonus, EWarriorIntProps.WarriorIntProps_MaxHp);
            uint attack = GetProp(w, EWarriorIntProps.WarriorIntProps_OutterPower) + GetProp(w, EWarriorIntProps.WarriorIntProps_InnerPower)
                + GetProp(w, EWarriorIntProps.WarriorIntProps_AgilityPower) + Bonus(bonus, EWarriorIntProps.WarriorIntProps_Attack);
            uint defence = GetProp(w, EWarriorIntProps.WarriorIntProps_StaminaPower) + Bonus(bonus, EWarriorIntProps.WarriorIntProps_Defence);
            SetProp(w, EWarriorIntProps.WarriorIntProps_MaxHp, hp);
            SetProp(w, EWarriorIntProps.WarriorIntProps_Hp, hp);
            SetProp(w, EWarriorIntProps.WarriorIntProps_Attack, attack);
            SetProp(w, EWarriorIntProps.WarriorIntProps_Defence, defence);
            w.social_status = attack * 2 + defence + hp / 10 + GetProp(w, EWarriorIntProps.WarriorIntProps_Crit)
                + GetProp(w, EWarriorIntProps.WarriorIntProps_Shove) + GetProp(w, EWarriorIntProps.WarriorIntProps_AgilityPower);
            SetProp(w, EWarriorIntProps.WarriorIntProps_SocialStatus, w.social_status);
            // Every stat the warrior detail lists is sent, as the client compares them by key.
            SetProp(w, EWarriorIntProps.WarriorIntProps_Potentiality, GetProp(w, EWarriorIntProps.WarriorIntProps_Potentiality));
        }

        static uint Bonus(Dictionary<EWarriorIntProps, uint> bonus, EWarriorIntProps prop)
        {
            uint value;
            return bonus.TryGetValue(prop, out value) ? value : 0;
        }

        /// <summary>What the warrior's equipment, its gems, its acupoints and its skills give, by stat.</summary>
        static Dictionary<EWarriorIntProps, uint> Bonuses(PBBaseWarrior w)
        {
            Dictionary<EWarriorIntProps, uint> bonus = new Dictionary<EWarriorIntProps, uint>();
            Action<uint, uint> add = (type, value) => bonus[(EWarriorIntProps)type] = Bonus(bonus, (EWarriorIntProps)type) + value;
            foreach (PBEquipSlot slot in w.equip_slots != null ? w.equip_slots.slots : new List<PBEquipSlot>())
            {
                Row equip = Tables.Sub("equip", slot.equip.template_id);
                if (equip != null)
                {
                    double value = equip["primiVal1"];
                    add(equip["propType1"], (uint)(value + equip["growthVal"] * slot.equip.level + value * slot.equip.stars / 5 + Tables.Quality(slot.equip.template_id)));
                }
                foreach (uint gemId in slot.equip.holes)
                {
                    Row gem = gemId != 0 ? Tables.Sub("gem", gemId) : null;
                    if (gem != null)
                        add(gem["属性类型"], gem["属性数值"]);
                }
            }
            foreach (PBAcupoint a in w.meridians != null ? w.meridians.acupoints : new List<PBAcupoint>())
            {
                Row acupoint = Tables.Find("acupoint", a.id);
                if (acupoint != null)
                    add(acupoint["属性类型"], acupoint["初始效果"] + acupoint["效果成长率"] * a.level);
            }
            foreach (PBSkillSlot slot in w.skill_slots != null ? w.skill_slots.slots : new List<PBSkillSlot>())
            {
                // Skills of type 1 raise the stat their citta type names (skill_prop).
                Row skill = Tables.Sub("skill", slot.skill.template_id);
                if (skill != null && skill["技能类型"] == 1 && skill["心法属性类型"] != 0)
                    add(skill["心法属性类型"], skill["基础值"] + skill["成长值"] * (slot.skill.level - 1));
            }
            return bonus;
        }

        public static uint GetProp(PBBaseWarrior w, EWarriorIntProps id)
        {
            foreach (PBWarriorIntProp p in w.int_props)
            {
                if (p.prop_id == (uint)id)
                    return p.value;
            }
            return 0;
        }

        public static void SetProp(PBBaseWarrior w, EWarriorIntProps id, uint value)
        {
            foreach (PBWarriorIntProp p in w.int_props)
            {
                if (p.prop_id == (uint)id)
                {
                    p.value = value;
                    return;
                }
            }
            PBWarriorIntProp n = new PBWarriorIntProp();
            n.prop_id = (uint)id;
            n.value = value;
            w.int_props.Add(n);
        }

        public static string GetStringProp(PBBaseWarrior w, EWarriorStringProps id)
        {
            foreach (PBWarriorStringProp p in w.string_props)
            {
                if (p.prop_id == (uint)id)
                    return p.value;
            }
            return string.Empty;
        }

        public static void SetStringProp(PBBaseWarrior w, EWarriorStringProps id, string value)
        {
            foreach (PBWarriorStringProp p in w.string_props)
            {
                if (p.prop_id == (uint)id)
                {
                    p.value = value;
                    return;
                }
            }
            PBWarriorStringProp n = new PBWarriorStringProp();
            n.prop_id = (uint)id;
            n.value = value;
            w.string_props.Add(n);
        }

        /// <summary>Gives experience to a warrior and raises its level while the exp suffices, up
        /// to the cap level, where it holds at most capExp; what goes past is lost (a card's cap is
        /// the hero's level and exp, the hero's the last level of warrior_level.txt). Returns the
        /// levels reached.</summary>
        public static List<uint> AddExp(PBBaseWarrior w, uint exp, uint capLevel, uint capExp)
        {
            uint level = GetProp(w, EWarriorIntProps.WarriorIntProps_Level);
            uint have = GetProp(w, EWarriorIntProps.WarriorIntProps_Exp) + exp;
            uint quality = Tables.Quality(w.template_id);
            List<uint> reached = new List<uint>();
            while (level < capLevel && LevelUpExp(level, quality) > 0 && have >= LevelUpExp(level, quality))
            {
                have -= LevelUpExp(level, quality);
                reached.Add(++level);
            }
            if (level >= capLevel)
                have = Math.Min(have, capExp);
            SetProp(w, EWarriorIntProps.WarriorIntProps_Level, level);
            SetProp(w, EWarriorIntProps.WarriorIntProps_Exp, have);
            if (reached.Count > 0)
                Recalc(w);
            return reached;
        }

        /// <summary>The highest warrior level (the last row of warrior_level.txt).</summary>
        public static uint MaxLevel()
        {
            List<Row> rows = Tables.Rows("warrior_level");
            return rows[rows.Count - 1]["等级"];
        }
    }
}
