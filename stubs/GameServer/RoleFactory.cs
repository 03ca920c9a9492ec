// Stand-in for the game's servers: builds the role and the things a role holds (warriors,
// equipment, skills, form books) as the protocol's data classes, from their item.txt rows.
using System;
using System.Collections.Generic;
using data;

namespace GameServerStandIn
{
    static class RoleFactory
    {
        public const uint HeroPos = 1;

        public static PBRole Create(Account account, string nick, uint gender, uint job)
        {
            uint now = Rules.Now();
            PBRole role = new PBRole();

            role.properties = new PBRoleProperties();
            SetInt(role, ERoleIntVars.RV_INT_RoleId, Ids.RoleId);
            SetInt(role, ERoleIntVars.RV_INT_Coin, Ids.StartCoin);
            SetInt(role, ERoleIntVars.RV_INT_Gold, Ids.StartGold);
            SetInt(role, ERoleIntVars.RV_INT_CreateTime, now);
            SetInt(role, ERoleIntVars.RV_INT_LastLoginTime, now);
            SetInt(role, ERoleIntVars.RV_INT_LoginDays, 1);
            SetInt(role, ERoleIntVars.RV_INT_ContinueLoginDays, 1);
            SetInt(role, ERoleIntVars.RV_INT_SuccessiveDays, 1);
            SetInt(role, ERoleIntVars.RV_INT_PlatformGender, gender);
            SetInt(role, ERoleIntVars.RV_INT_TitleId, Ids.StartTitle);
            role.properties.timed_vars.Add(Timed(ERoleTimedRecoverVars.RV_TIMED_ActionForce, Ids.StartStamina, Ids.MaxStamina, now));
            role.properties.timed_vars.Add(Timed(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir, Ids.StartAuthenticAir, Ids.MaxAuthenticAir, now));
            // The client reads daily counts (login raffle flips, arena and wrest slot attempts...)
            // without a check for their absence: every one is there from the start.
            foreach (ERoleDailyVars id in Enum.GetValues(typeof(ERoleDailyVars)))
            {
                PBDailyRoleVar daily = new PBDailyRoleVar();
                daily.id = (uint)id;
                daily.last_reset_timestamp = now;
                role.properties.daily_vars.Add(daily);
            }
            PBStringRoleVar code = new PBStringRoleVar();
            code.id = (uint)ERoleStringVars.RV_STR_InviteCode;
            code.val = "SI" + Ids.RoleId;
            role.properties.str_vars.Add(code);

            // The hero (the first warrior of the job and gender), wearing a skill, and one card
            // beside it.
            Row heroItem = Tables.Rows("item").Find(i => (EItemType)i["物品类型"] == EItemType.IT_Card
                && Tables.Sub("warrior", i["ID"])["职业"] == job && Tables.Sub("warrior", i["ID"])["性别"] == gender);
            PBBaseWarrior hero = Warrior(heroItem["ID"], 1);
            Rules.SetStringProp(hero, EWarriorStringProps.WarriorStringProps_Nick, nick);
            Rules.SetProp(hero, EWarriorIntProps.WarriorIntProps_Gender, gender);
            Rules.SetProp(hero, EWarriorIntProps.WarriorIntProps_Job, job);
            PBSkillSlot skillSlot = new PBSkillSlot();
            skillSlot.pos = 1;
            skillSlot.skill = Skill(account, Ids.HeroSkill);
            hero.skill_slots.slots.Add(skillSlot);
            Rules.Recalc(hero);

            role.formation_positions = new PBFormation();
            role.formation_positions.hero = new PBHeroWarriorFormationPosition();
            role.formation_positions.hero.hero = new PBHeroWarrior();
            role.formation_positions.hero.hero.base_warrior = hero;
            role.formation_positions.hero.pos = HeroPos;
            PBCardWarriorFormationPosition fc = new PBCardWarriorFormationPosition();
            fc.card = Card(Ids.CardInFormation, 1);
            fc.pos = 2;
            role.formation_positions.fight_cards.Add(fc);

            role.bags = new PBBags();
            foreach (uint id in Ids.CardsInBag)
                role.bags.cards.Add(Card(id, id == Ids.CardAtLevel2 ? 2u : 1u));
            foreach (uint id in Ids.EquipsInBag)
                role.bags.equips.Add(Equip(account, id));
            foreach (uint id in Ids.SkillsInBag)
                role.bags.skills.Add(Skill(account, id));
            foreach (uint id in Ids.FormBooksInBag)
                role.bags.form_book.Add(FormBook(account, id));
            for (int i = 0; i < Ids.ItemsInBag.GetLength(0); ++i)
            {
                PBTemplateItem item = new PBTemplateItem();
                item.template_id = Ids.ItemsInBag[i, 0];
                item.num = Ids.ItemsInBag[i, 1];
                role.bags.template_items.Add(item);
            }

            role.instances = new PBInstances();
            role.instances.normal_instance = Instance(1, now);
            role.instances.hard_instance = Instance(2, now);
            role.instances.hero_instance = Instance(3, now);

            role.timing_reward_info = new PBTimingRewardInfo();
            foreach (Row row in Tables.Rows("timing_reward"))
            {
                if (!role.timing_reward_info.infos.Exists(i => i.type == row["枚举"]))
                    role.timing_reward_info.infos.Add(new PBSingleTimingRewardInfo { type = row["枚举"] });
            }

            role.friends = new PBFriends();
            // One of the other players follows the role and another robbed it: the friends panel
            // has a fan and an enemy to show.
            role.friends.fans.Add(Ids.OtherRoles[0]);
            PBEnemyInfo enemy = new PBEnemyInfo();
            enemy.enemy = Ids.OtherRoles[1];
            enemy.timestamp = now;
            role.friends.enemies.Add(enemy);
            role.game_setting = new PBGameSettings();
            role.have_buy_gift_ids = new PBHaveBuyGiftIds();
            role.inn_infos = new PBInnInfos();
            role.inn_infos.last_reset_timestamp = Rules.TodayStart();
            foreach (Row row in Tables.Rows("inn"))
                role.inn_infos.infos.Add(new PBInnSummonTimesInfo { id = row["ID"] });
            role.rob_infos = new PBRobInfos();
            role.expert_advices = new PBExpertAdvices();
            foreach (uint type in Ids.ExpertAdvices)
            {
                PBExpertAdvice advice = new PBExpertAdvice();
                advice.id = type;
                advice.type = type;
                advice.left_time = 0;
                role.expert_advices.advices.Add(advice);
            }
            role.consecrate = new PBConsecrate();
            // The client looks the tale and the online reward up by these config ids.
            role.consecrate.consecrate_tmpl_id = 1;
            role.consecrate.sign_tmpl_index = 1;
            role.dailytarget_infos = new PBDailyTargetInfos();
            role.dailytarget_infos.ts_reset = Rules.TodayStart() + 86400;
            role.login_raffle = new PBLoginRaffle();
            role.fake_random_infos = new PBFakeRandomInfos();
            role.joust = new PBInstanceJoust();
            role.grow_gift_process = new PBGrowGiftProcess();
            return role;
        }

        static PBInstance Instance(uint type, uint now)
        {
            PBInstance inst = new PBInstance();
            Row first = Tables.Rows("dungeon").Find(d => d["关卡类型"] == type);
            inst.current_instance_object_id = first != null ? first["ID"] : 0;
            inst.daily_instance_reset_timestamp = Rules.TodayStart() + 86400;
            return inst;
        }

        static PBTimedRoleVar Timed(ERoleTimedRecoverVars id, uint cur, uint max, uint now)
        {
            PBTimedRoleVar v = new PBTimedRoleVar();
            v.id = (uint)id;
            v.current_val = cur;
            v.max_val = max;
            v.last_recover_timestamp = now;
            return v;
        }

        static void SetInt(PBRole role, ERoleIntVars id, uint val)
        {
            PBIntRoleVar v = new PBIntRoleVar();
            v.id = (uint)id;
            v.val = val;
            role.properties.int_vars.Add(v);
        }

        public static PBBaseWarrior Warrior(uint templateId, uint level)
        {
            PBBaseWarrior w = new PBBaseWarrior();
            w.template_id = templateId;
            w.quality = Tables.Quality(templateId);
            w.equip_slots = new PBEquipsSlots();
            w.skill_slots = new PBSkillSlots();
            w.skill_slots.size = 3;
            w.meridians = new PBMeridians();
            // The first meridian position opens at level 0 (acupoint_unlockLevel).
            PBAcupoint acupoint = new PBAcupoint();
            acupoint.id = Tables.Rows("acupoint")[0]["ID"];
            acupoint.level = 1;
            w.meridians.acupoints.Add(acupoint);
            Rules.SetProp(w, EWarriorIntProps.WarriorIntProps_Level, level);
            Rules.SetProp(w, EWarriorIntProps.WarriorIntProps_Exp, 0);
            Rules.SetProp(w, EWarriorIntProps.WarriorIntProps_Stars, 0);
            Row warrior = Tables.Sub("warrior", templateId);
            if (warrior != null)
                Rules.SetProp(w, EWarriorIntProps.WarriorIntProps_Job, warrior["职业"]);
            Rules.Recalc(w);
            return w;
        }

        public static PBCardWarrior Card(uint templateId, uint level)
        {
            PBCardWarrior card = new PBCardWarrior();
            card.base_warrior = Warrior(templateId, level);
            return card;
        }

        public static PBEquip Equip(Account account, uint templateId)
        {
            PBEquip e = new PBEquip();
            e.id = account.NewId();
            e.template_id = templateId;
            e.quality = Tables.Quality(templateId);
            e.level = 1;
            e.holes.Add(0);
            e.holes.Add(0);
            e.cost = Rules.EquipUpgradeCoin(e);
            return e;
        }

        public static PBSkill Skill(Account account, uint templateId)
        {
            PBSkill s = new PBSkill();
            s.id = account.NewId();
            s.template_id = templateId;
            s.level = 1;
            return s;
        }

        public static PBFormBook FormBook(Account account, uint templateId)
        {
            PBFormBook f = new PBFormBook();
            f.id = account.NewId();
            f.template_id = templateId;
            f.level = 1;
            return f;
        }

        /// <summary>Puts the equipment in the warrior's slot of its type (equip.txt equipType),
        /// returning what was there.</summary>
        public static PBEquip Wear(PBBaseWarrior w, PBEquip equip)
        {
            uint type = Tables.Sub("equip", equip.template_id)["equipType"];
            PBEquip old = null;
            for (int i = 0; i < w.equip_slots.slots.Count; ++i)
            {
                if (w.equip_slots.slots[i].type == type)
                {
                    old = w.equip_slots.slots[i].equip;
                    w.equip_slots.slots.RemoveAt(i);
                    break;
                }
            }
            PBEquipSlot slot = new PBEquipSlot();
            slot.type = type;
            slot.equip = equip;
            w.equip_slots.slots.Add(slot);
            return old;
        }
    }
}
