// Stand-in for the game's servers: the plain rules the server stand-in computes with (costs,
// experience, warrior values, fights). They should agree with the shipped formula.lua where the
// client shows the same numbers.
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

        public static Template Find(uint templateId)
        {
            foreach (Template t in Ids.Templates)
            {
                if (t.Id == templateId)
                    return t;
            }
            return null;
        }

        public static Dungeon FindDungeon(uint id)
        {
            foreach (Dungeon d in Ids.Dungeons)
            {
                if (d.Id == id)
                    return d;
            }
            return null;
        }

        public static Offer FindOffer(Offer[] offers, uint id)
        {
            foreach (Offer o in offers)
            {
                if (o.Id == id)
                    return o;
            }
            return null;
        }

        /// <summary>Experience to go from a level to the next.</summary>
        public static uint LevelUpExp(uint level)
        {
            return level * 100;
        }

        /// <summary>Coins to raise equipment one level: (level + 1) * 100 * (stars + 1).</summary>
        public static uint EquipUpgradeCoin(PBEquip equip)
        {
            return (equip.level + 1) * 100 * (equip.stars + 1);
        }

        /// <summary>Highest equipment level: 10 per quality.</summary>
        public static uint EquipMaxLevel(uint quality)
        {
            return 10 * quality;
        }

        /// <summary>Star exp an equipment gives when swallowed, and the exp a star needs.</summary>
        public static uint EquipSwallowExp(PBEquip equip)
        {
            return 10 * equip.quality * (equip.stars + 1) + equip.stars_exp;
        }

        public static uint EquipStarExp(uint stars)
        {
            return 20 * (stars + 1);
        }

        /// <summary>Exp an item (skill, form book) of a quality needs to pass its level
        /// (formula.lua item.level_up_exp).</summary>
        public static uint ItemLevelUpExp(uint quality, uint level)
        {
            return 100 * quality * (level + 1);
        }

        /// <summary>Exp an item gives when swallowed (formula.lua item.swallow_exp).</summary>
        public static uint ItemSwallowExp(uint quality, uint level, uint exp)
        {
            return 50 * quality * (level + 1) + exp;
        }

        public static uint QualityOf(uint templateId)
        {
            Template t = Find(templateId);
            return t != null ? t.Quality : 1;
        }

        /// <summary>Coins back for refining: 500 per quality and 100 per star level
        /// (formula.lua lianhua.equip_ret and skill_ret).</summary>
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

        /// <summary>Gold to summon ten in the paid inn: nine times one.</summary>
        public static uint InnSeriesGold()
        {
            return Ids.InnPayGold * 9;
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

        /// <summary>A warrior's values from its template, level, stars and what it wears.</summary>
        public static void Recalc(PBBaseWarrior w)
        {
            Template t = Find(w.template_id);
            uint baseHp = t != null ? t.Value : 300;
            uint level = GetProp(w, EWarriorIntProps.WarriorIntProps_Level);
            uint stars = GetProp(w, EWarriorIntProps.WarriorIntProps_Stars);
            uint develop = GetProp(w, EWarriorIntProps.WarriorIntProps_IncDevelopBlood);
            uint attack = baseHp / 5 + 5 * level + 10 * stars;
            uint defence = baseHp / 10 + 2 * level + 5 * stars;
            uint hp = baseHp + baseHp * level / 10 + baseHp * stars / 5 + develop;
            if (w.equip_slots != null)
            {
                foreach (PBEquipSlot slot in w.equip_slots.slots)
                {
                    Template et = Find(slot.equip.template_id);
                    uint value = (et != null ? et.Value : 10) * (5 + slot.equip.level + 2 * slot.equip.stars) / 5;
                    if (slot.type == (uint)EEquipType.EquipType_Weapon)
                        attack += value;
                    else
                        defence += value;
                    foreach (uint gem in slot.equip.holes)
                    {
                        Template gt = Find(gem);
                        if (gt != null)
                            hp += gt.Value * 10;
                    }
                }
            }
            if (w.skill_slots != null)
            {
                foreach (PBSkillSlot slot in w.skill_slots.slots)
                {
                    Template st = Find(slot.skill.template_id);
                    attack += (st != null ? st.Value : 10) * slot.skill.level / 2;
                }
            }
            SetProp(w, EWarriorIntProps.WarriorIntProps_Attack, attack);
            SetProp(w, EWarriorIntProps.WarriorIntProps_Defence, defence);
            SetProp(w, EWarriorIntProps.WarriorIntProps_MaxHp, hp);
            SetProp(w, EWarriorIntProps.WarriorIntProps_Hp, hp);
            SetProp(w, EWarriorIntProps.WarriorIntProps_Blood, hp);
            SetProp(w, EWarriorIntProps.WarriorIntProps_OutterPower, attack);
            SetProp(w, EWarriorIntProps.WarriorIntProps_InnerPower, attack / 2);
            SetProp(w, EWarriorIntProps.WarriorIntProps_AgilityPower, defence);
            SetProp(w, EWarriorIntProps.WarriorIntProps_StaminaPower, hp / 10);
            w.social_status = attack * 2 + defence + hp / 10;
            SetProp(w, EWarriorIntProps.WarriorIntProps_SocialStatus, w.social_status);
            // Every stat the warrior detail lists is sent, as the client compares them by key.
            SetProp(w, EWarriorIntProps.WarriorIntProps_Crit, attack / 20);
            SetProp(w, EWarriorIntProps.WarriorIntProps_Shove, defence / 20);
            SetProp(w, EWarriorIntProps.WarriorIntProps_Potentiality, GetProp(w, EWarriorIntProps.WarriorIntProps_Potentiality));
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

        /// <summary>Gives experience to a warrior and raises its level while the exp suffices;
        /// returns whether the level rose.</summary>
        public static bool AddExp(PBBaseWarrior w, uint exp)
        {
            uint level = GetProp(w, EWarriorIntProps.WarriorIntProps_Level);
            uint have = GetProp(w, EWarriorIntProps.WarriorIntProps_Exp) + exp;
            bool up = false;
            while (have >= LevelUpExp(level))
            {
                have -= LevelUpExp(level);
                ++level;
                up = true;
            }
            SetProp(w, EWarriorIntProps.WarriorIntProps_Level, level);
            SetProp(w, EWarriorIntProps.WarriorIntProps_Exp, have);
            if (up)
                Recalc(w);
            return up;
        }
    }
}
