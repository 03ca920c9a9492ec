// Stand-in for the game's TCP game server: one client connection. Each request type maps to one
// handler method (the table in Register, filled by the Handlers*.cs files); a handler reads the
// request and the account's state, changes the state and sends the replies and notices the
// client's handlers read. Nothing is sent except in answer to a request.
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace GameServerStandIn
{
    partial class GameSession
    {
        readonly Account account;
        readonly Action<object> send;
        readonly Dictionary<string, Action<object>> handlers = new Dictionary<string, Action<object>>();

        public GameSession(Account account, Action<object> send)
        {
            this.account = account;
            this.send = send;
            RegisterLogin();
            RegisterWarriors();
            RegisterFights();
            RegisterAdventures();
            RegisterShops();
            RegisterSocial();
        }

        PBRole Role { get { return account.Role; } }

        void On<T>(Action<T> handler)
        {
            handlers[typeof(T).FullName] = msg => handler((T)msg);
        }

        public void Handle(string name, object msg)
        {
            Action<object> handler;
            if (handlers.TryGetValue(name, out handler))
            {
                GameServer.Log("<- " + name);
                handler(msg);
            }
            else
            {
                GameServer.Log("<- " + name + " (no reply)");
            }
        }

        void Send(object msg)
        {
            send(msg);
        }

        #region role vars

        uint Int(ERoleIntVars id)
        {
            foreach (PBIntRoleVar v in Role.properties.int_vars)
            {
                if (v.id == (uint)id)
                    return v.val;
            }
            return 0;
        }

        /// <summary>Sets role int vars (id, value pairs) and tells the client.</summary>
        void SetInts(params uint[] idValues)
        {
            GCSyncPropNtf ntf = new GCSyncPropNtf();
            ntf.props = new PBRolePropertiesTransfer();
            for (int i = 0; i + 1 < idValues.Length; i += 2)
            {
                PBIntRoleVar found = null;
                foreach (PBIntRoleVar v in Role.properties.int_vars)
                {
                    if (v.id == idValues[i])
                        found = v;
                }
                if (found == null)
                {
                    found = new PBIntRoleVar();
                    found.id = idValues[i];
                    Role.properties.int_vars.Add(found);
                }
                found.val = idValues[i + 1];
                PBIntRoleVar copy = new PBIntRoleVar();
                copy.id = found.id;
                copy.val = found.val;
                ntf.props.int_vars.Add(copy);
            }
            Send(ntf);
        }

        void AddInt(ERoleIntVars id, uint delta)
        {
            SetInts((uint)id, Int(id) + delta);
        }

        PBTimedRoleVar Timed(ERoleTimedRecoverVars id)
        {
            foreach (PBTimedRoleVar v in Role.properties.timed_vars)
            {
                if (v.id == (uint)id)
                    return v;
            }
            return null;
        }

        /// <summary>The timed var after its recovery of one point every 5 minutes.</summary>
        PBTimedRoleVar Recovered(ERoleTimedRecoverVars id)
        {
            PBTimedRoleVar v = Timed(id);
            uint now = Rules.Now();
            uint ticks = (now - v.last_recover_timestamp) / 300;
            if (v.current_val >= v.max_val || ticks == 0)
            {
                if (v.current_val >= v.max_val)
                    v.last_recover_timestamp = now;
                return v;
            }
            v.current_val = Math.Min(v.max_val, v.current_val + ticks);
            v.last_recover_timestamp += ticks * 300;
            return v;
        }

        void SetTimed(ERoleTimedRecoverVars id, uint value)
        {
            PBTimedRoleVar v = Recovered(id);
            v.current_val = value;
            GCSyncPropNtf ntf = new GCSyncPropNtf();
            ntf.props = new PBRolePropertiesTransfer();
            PBTimedRoleVar copy = new PBTimedRoleVar();
            copy.id = v.id;
            copy.current_val = v.current_val;
            copy.max_val = v.max_val;
            copy.last_recover_timestamp = v.last_recover_timestamp;
            ntf.props.timed_vars.Add(copy);
            Send(ntf);
        }

        void SetString(ERoleStringVars id, string value)
        {
            PBStringRoleVar found = null;
            foreach (PBStringRoleVar v in Role.properties.str_vars)
            {
                if (v.id == (uint)id)
                    found = v;
            }
            if (found == null)
            {
                found = new PBStringRoleVar();
                found.id = (uint)id;
                Role.properties.str_vars.Add(found);
            }
            found.val = value;
            GCSyncPropNtf ntf = new GCSyncPropNtf();
            ntf.props = new PBRolePropertiesTransfer();
            PBStringRoleVar copy = new PBStringRoleVar();
            copy.id = found.id;
            copy.val = found.val;
            ntf.props.str_vars.Add(copy);
            Send(ntf);
        }

        /// <summary>Today's value of a daily role var (0 when last set before today).</summary>
        uint Daily(ERoleDailyVars id)
        {
            PBDailyRoleVar v = Role.properties.daily_vars.Find(d => d.id == (uint)id);
            return v != null && v.last_reset_timestamp >= Rules.TodayStart() ? v.val : 0;
        }

        /// <summary>Sets a daily role var, as counted from today, and tells the client.</summary>
        void SetDaily(ERoleDailyVars id, uint value)
        {
            PBDailyRoleVar found = Role.properties.daily_vars.Find(v => v.id == (uint)id);
            if (found == null)
            {
                found = new PBDailyRoleVar();
                found.id = (uint)id;
                Role.properties.daily_vars.Add(found);
            }
            found.val = value;
            found.last_reset_timestamp = Rules.Now();
            GCSyncPropNtf ntf = new GCSyncPropNtf();
            ntf.props = new PBRolePropertiesTransfer();
            PBDailyRoleVar copy = new PBDailyRoleVar();
            copy.id = found.id;
            copy.val = found.val;
            copy.last_reset_timestamp = found.last_reset_timestamp;
            ntf.props.daily_vars.Add(copy);
            Send(ntf);
        }

        string GetString(ERoleStringVars id)
        {
            foreach (PBStringRoleVar v in Role.properties.str_vars)
            {
                if (v.id == (uint)id)
                    return v.val;
            }
            return string.Empty;
        }

        /// <summary>Pays coins and gold if the role has both; returns the error code (0 = paid).</summary>
        uint Pay(uint coin, uint gold)
        {
            if (Int(ERoleIntVars.RV_INT_Coin) < coin)
                return Err.NoCoin;
            if (Int(ERoleIntVars.RV_INT_Gold) < gold)
                return Err.NoGold;
            if (coin > 0)
                AddInt(ERoleIntVars.RV_INT_Coin, unchecked((uint)-(int)coin));
            if (gold > 0)
            {
                AddInt(ERoleIntVars.RV_INT_Gold, unchecked((uint)-(int)gold));
                AddInt(ERoleIntVars.RV_INT_TotalCosumeGold, gold);
            }
            return Err.Ok;
        }

        uint Pay(Offer offer, uint num)
        {
            return offer.Gold ? Pay(0, offer.Price * num) : Pay(offer.Price * num, 0);
        }

        uint PayStamina(uint n)
        {
            PBTimedRoleVar v = Recovered(ERoleTimedRecoverVars.RV_TIMED_ActionForce);
            if (v.current_val < n)
                return Err.NoStamina;
            SetTimed(ERoleTimedRecoverVars.RV_TIMED_ActionForce, v.current_val - n);
            return Err.Ok;
        }

        uint PayAuthenticAir(uint n)
        {
            PBTimedRoleVar v = Recovered(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);
            if (v.current_val < n)
                return Err.NoAuthenticAir;
            SetTimed(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir, v.current_val - n);
            return Err.Ok;
        }

        /// <summary>The role's amount of a consumption param.</summary>
        uint Have(EConsumptionParams param)
        {
            switch (param)
            {
                case EConsumptionParams.CP_ActionForce: return Recovered(ERoleTimedRecoverVars.RV_TIMED_ActionForce).current_val;
                case EConsumptionParams.CP_AuthenticAir: return Recovered(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir).current_val;
                case EConsumptionParams.CP_Prestige: return Int(ERoleIntVars.RV_INT_Prestige);
                case EConsumptionParams.CP_Coin: return Int(ERoleIntVars.RV_INT_Coin);
                case EConsumptionParams.CP_Gold: return Int(ERoleIntVars.RV_INT_Gold);
                case EConsumptionParams.CP_VIPLevel: return VipLevel();
                case EConsumptionParams.CP_Level: return HeroLevel;
                case EConsumptionParams.CP_SoulStone: return Int(ERoleIntVars.RV_INT_SoulStone);
                case EConsumptionParams.CP_LoginDays: return Int(ERoleIntVars.RV_INT_LoginDays);
            }
            return 0;
        }

        /// <summary>The VIP level the role's VIP exp reaches (vip_level.txt).</summary>
        uint VipLevel()
        {
            uint level = 0;
            foreach (Row row in Tables.Rows("vip_level"))
            {
                if (row["NeedMoney"] <= Int(ERoleIntVars.RV_INT_VipExp))
                    level = row["VIPLevel"];
            }
            return level;
        }

        /// <summary>
        /// Pays a consumption.txt row, times over: its items (花费道具) and its params (花费参数),
        /// of which the level, VIP level and login days are requirements, not paid. Returns the error
        /// code: 20000 + the item lacking, or the code of the param lacking.
        /// </summary>
        uint Consume(uint consumptionId, uint times = 1)
        {
            Row row = Tables.Find("consumption", consumptionId);
            if (row == null)
                return Err.NotFound;
            foreach (uint[] item in row.Lists("花费道具"))
            {
                if (ItemCount(item[0]) < item[1] * times)
                    return Err.ItemBase + item[0];
            }
            foreach (uint[] p in row.Lists("花费参数"))
            {
                EConsumptionParams param = (EConsumptionParams)p[0];
                bool requirement = param == EConsumptionParams.CP_Level || param == EConsumptionParams.CP_VIPLevel || param == EConsumptionParams.CP_LoginDays;
                if (Have(param) < (requirement ? p[1] : p[1] * times))
                {
                    return param == EConsumptionParams.CP_Coin ? Err.NoCoin : param == EConsumptionParams.CP_Gold ? Err.NoGold
                        : param == EConsumptionParams.CP_ActionForce ? Err.NoStamina : param == EConsumptionParams.CP_AuthenticAir ? Err.NoAuthenticAir
                        : requirement ? Err.Limit : Err.Failed;
                }
            }
            foreach (uint[] item in row.Lists("花费道具"))
                TakeItem(item[0], item[1] * times);
            foreach (uint[] p in row.Lists("花费参数"))
            {
                uint n = p[1] * times;
                switch ((EConsumptionParams)p[0])
                {
                    case EConsumptionParams.CP_ActionForce: PayStamina(n); break;
                    case EConsumptionParams.CP_AuthenticAir: PayAuthenticAir(n); break;
                    case EConsumptionParams.CP_Prestige: AddInt(ERoleIntVars.RV_INT_Prestige, unchecked((uint)-(int)n)); break;
                    case EConsumptionParams.CP_SoulStone: AddInt(ERoleIntVars.RV_INT_SoulStone, unchecked((uint)-(int)n)); break;
                    case EConsumptionParams.CP_Coin: Pay(n, 0); break;
                    case EConsumptionParams.CP_Gold: Pay(0, n); break;
                }
            }
            return Err.Ok;
        }

        /// <summary>The first item and its count, and the first param and its value, of a consumption row.</summary>
        static uint[] ConsumptionItem(uint consumptionId)
        {
            Row row = Tables.Find("consumption", consumptionId);
            List<uint[]> items = row != null ? row.Lists("花费道具") : new List<uint[]>();
            return items.Count > 0 ? items[0] : new uint[] { 0, 0 };
        }

        #endregion

        #region warriors

        PBBaseWarrior Hero { get { return Role.formation_positions.hero.hero.base_warrior; } }

        uint HeroLevel { get { return Rules.GetProp(Hero, EWarriorIntProps.WarriorIntProps_Level); } }

        IEnumerable<PBBaseWarrior> Warriors()
        {
            yield return Hero;
            foreach (PBCardWarriorFormationPosition p in Role.formation_positions.fight_cards)
                yield return p.card.base_warrior;
            foreach (PBCardWarriorFormationPosition p in Role.formation_positions.five_element_cards)
                yield return p.card.base_warrior;
            foreach (PBCardWarrior c in Role.bags.cards)
                yield return c.base_warrior;
        }

        PBBaseWarrior FindWarrior(uint templateId)
        {
            foreach (PBBaseWarrior w in Warriors())
            {
                if (w.template_id == templateId)
                    return w;
            }
            return null;
        }

        /// <summary>Recomputes a warrior and sends its new state.</summary>
        void SyncWarrior(PBBaseWarrior w)
        {
            Rules.Recalc(w);
            if (w == Hero)
            {
                GCUpdateHeroWarriorNtf ntf = new GCUpdateHeroWarriorNtf();
                ntf.hero = Role.formation_positions.hero.hero;
                Send(ntf);
            }
            else
            {
                GCUpdateCardWarriorNtf ntf = new GCUpdateCardWarriorNtf();
                ntf.card = new PBCardWarrior();
                ntf.card.base_warrior = w;
                Send(ntf);
            }
        }

        bool HasWarrior(uint templateId)
        {
            return FindWarrior(templateId) != null;
        }

        #endregion

        #region bags

        uint ItemCount(uint templateId)
        {
            foreach (PBTemplateItem item in Role.bags.template_items)
            {
                if (item.template_id == templateId)
                    return item.num;
            }
            return 0;
        }

        /// <summary>Takes items; returns the error code (20000 + id when lacking).</summary>
        uint TakeItem(uint templateId, uint num)
        {
            PBTemplateItem found = null;
            foreach (PBTemplateItem item in Role.bags.template_items)
            {
                if (item.template_id == templateId)
                    found = item;
            }
            if (found == null || found.num < num)
                return Err.ItemBase + templateId;
            found.num -= num;
            if (found.num == 0)
                Role.bags.template_items.Remove(found);
            GCBagsDelTemplateItemNtf ntf = new GCBagsDelTemplateItemNtf();
            ntf.template_id = templateId;
            ntf.num = num;
            Send(ntf);
            return Err.Ok;
        }

        void GiveItem(uint templateId, uint num)
        {
            PBTemplateItem found = null;
            foreach (PBTemplateItem item in Role.bags.template_items)
            {
                if (item.template_id == templateId)
                    found = item;
            }
            if (found == null)
            {
                found = new PBTemplateItem();
                found.template_id = templateId;
                Role.bags.template_items.Add(found);
            }
            found.num += num;
            GCBagsAddTemplateItemNtf ntf = new GCBagsAddTemplateItemNtf();
            ntf.template_id = templateId;
            ntf.num = num;
            Send(ntf);
        }

        static bool Same(PBUniqueId a, PBUniqueId b)
        {
            return a != null && b != null && a.id == b.id && a.server_id == b.server_id && a.server_init_time == b.server_init_time;
        }

        /// <summary>An equipment piece in the bag or worn, with its wearer (null when in the bag).</summary>
        PBEquip FindEquip(PBUniqueId id, out PBBaseWarrior wearer)
        {
            wearer = null;
            foreach (PBEquip e in Role.bags.equips)
            {
                if (Same(e.id, id))
                    return e;
            }
            foreach (PBBaseWarrior w in Warriors())
            {
                foreach (PBEquipSlot slot in w.equip_slots.slots)
                {
                    if (Same(slot.equip.id, id))
                    {
                        wearer = w;
                        return slot.equip;
                    }
                }
            }
            return null;
        }

        PBSkill FindSkill(PBUniqueId id, out PBBaseWarrior owner)
        {
            owner = null;
            foreach (PBSkill s in Role.bags.skills)
            {
                if (Same(s.id, id))
                    return s;
            }
            foreach (PBBaseWarrior w in Warriors())
            {
                foreach (PBSkillSlot slot in w.skill_slots.slots)
                {
                    if (Same(slot.skill.id, id))
                    {
                        owner = w;
                        return slot.skill;
                    }
                }
            }
            return null;
        }

        /// <summary>Sends the new state of an equipment piece, worn or not.</summary>
        void SyncEquip(PBEquip equip, PBBaseWarrior wearer)
        {
            GCUpdateEquipNtf ntf = new GCUpdateEquipNtf();
            ntf.equip = equip;
            Send(ntf);
            if (wearer != null)
                SyncWarrior(wearer);
        }

        void SyncSkill(PBSkill skill, PBBaseWarrior owner)
        {
            GCUpdateSkillNtf ntf = new GCUpdateSkillNtf();
            ntf.skill = skill;
            Send(ntf);
            if (owner != null)
                SyncWarrior(owner);
        }

        void RemoveEquipFromBag(PBEquip equip)
        {
            Role.bags.equips.Remove(equip);
            GCBagsDelEquipNtf ntf = new GCBagsDelEquipNtf();
            ntf.id = equip.id;
            Send(ntf);
        }

        void RemoveSkillFromBag(PBSkill skill)
        {
            Role.bags.skills.Remove(skill);
            GCBagsDelSkillNtf ntf = new GCBagsDelSkillNtf();
            ntf.id = skill.id;
            Send(ntf);
        }

        void AddCard(uint templateId)
        {
            PBCardWarrior card = RoleFactory.Card(templateId, 1);
            Role.bags.cards.Add(card);
            GCBagsAddCardWarriorNtf ntf = new GCBagsAddCardWarriorNtf();
            ntf.card = card;
            Send(ntf);
        }

        #endregion

        #region loot

        /// <summary>Makes a reward of one template: equipment, skills, form books and warriors one
        /// piece each, the rest (items, boxes, souls, gems, fragments) as a count.</summary>
        PBLootReward Loot(uint templateId, uint num)
        {
            PBLootReward loot = new PBLootReward();
            for (uint i = 0; i < num; ++i)
            {
                switch (Tables.ItemType(templateId))
                {
                    case EItemType.IT_Equip:
                        loot.equips.Add(RoleFactory.Equip(account, templateId));
                        continue;
                    case EItemType.IT_Skill:
                        loot.skill.Add(RoleFactory.Skill(account, templateId));
                        continue;
                    case EItemType.IT_FormBook:
                        loot.form_book.Add(RoleFactory.FormBook(account, templateId));
                        continue;
                    case EItemType.IT_Card:
                        loot.warrior_cards.Add(RoleFactory.Card(templateId, 1));
                        continue;
                }
                PBTemplateItemLootAward item = new PBTemplateItemLootAward();
                item.template_id = templateId;
                item.num = num;
                loot.template_awards.Add(item);
                break;
            }
            return loot;
        }

        /// <summary>A chance out of 10000.</summary>
        bool Roll(uint chance)
        {
            return random.Next(10000) < chance;
        }

        /// <summary>
        /// What a loot.txt row gives: each param (its base value plus up to its spread) and each
        /// item (its count), each at its chance out of 10000, and the entries of its TC lists
        /// ([item, chance, count]).
        /// </summary>
        PBLootReward LootOf(uint lootId)
        {
            PBLootReward loot = new PBLootReward();
            Row row = Tables.Find("loot", lootId);
            for (int i = 1; row != null && i <= 4; ++i)
            {
                string p = "掉落参数" + i;
                if (row[p + "类型"] != 0 && row[p + "基准值"] != 0 && Roll(row[p + "几率"]))
                    Rules.AddParam(loot, (EParamAwardType)row[p + "类型"], row[p + "基准值"] + (uint)random.Next((int)row[p + "浮动值"] + 1));
                string item = "掉落道具" + i;
                if (row[item + "ID"] != 0 && Roll(row[item + "几率"]))
                    Merge(loot, Loot(row[item + "ID"], row[item + "最小值"]));
                foreach (uint[] tc in i <= 3 ? row.Lists("TC库" + i) : new List<uint[]>())
                {
                    if (Roll(tc[1]))
                        Merge(loot, Loot(tc[0], tc[2]));
                }
            }
            return loot;
        }

        static void Merge(PBLootReward into, PBLootReward from)
        {
            into.param_awards.AddRange(from.param_awards);
            into.template_awards.AddRange(from.template_awards);
            into.equips.AddRange(from.equips);
            into.skill.AddRange(from.skill);
            into.form_book.AddRange(from.form_book);
            into.warrior_cards.AddRange(from.warrior_cards);
        }

        /// <summary>Gives experience to the hero and, for each level it reaches, that level's loot
        /// (level.txt lootId), as the level-up popup lists it.</summary>
        void GiveHeroExp(uint exp)
        {
            List<uint> levels = Rules.AddExp(Hero, exp, Rules.MaxLevel(), Rules.LevelUpExp(Rules.MaxLevel(), Hero.quality));
            SyncWarrior(Hero);
            foreach (uint level in levels)
            {
                Row row = Tables.Find("level", level);
                if (row != null)
                    Give(LootOf(row["lootId"]));
            }
        }

        /// <summary>Gives a reward to the role (with the notices) and returns it for the reply.</summary>
        PBLootReward Give(PBLootReward loot)
        {
            foreach (PBParamLootAward p in loot.param_awards)
            {
                switch ((EParamAwardType)p.param_award_type)
                {
                    case EParamAwardType.PAT_Coin: AddInt(ERoleIntVars.RV_INT_Coin, p.value); break;
                    case EParamAwardType.PAT_Gold: AddInt(ERoleIntVars.RV_INT_Gold, p.value); break;
                    case EParamAwardType.PAT_Prestige: AddInt(ERoleIntVars.RV_INT_Prestige, p.value); break;
                    case EParamAwardType.PAT_SoulStone: AddInt(ERoleIntVars.RV_INT_SoulStone, p.value); break;
                    case EParamAwardType.PAT_VipExp: AddInt(ERoleIntVars.RV_INT_VipExp, p.value); break;
                    case EParamAwardType.PAT_Exp: GiveHeroExp(p.value); break;
                    case EParamAwardType.PAT_ActionForce:
                        SetTimed(ERoleTimedRecoverVars.RV_TIMED_ActionForce, Recovered(ERoleTimedRecoverVars.RV_TIMED_ActionForce).current_val + p.value);
                        break;
                    case EParamAwardType.PAT_AuthenticAir:
                        SetTimed(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir, Recovered(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir).current_val + p.value);
                        break;
                }
            }
            foreach (PBTemplateItemLootAward item in loot.template_awards)
            {
                // Gems are kept as template items, as the client counts them.
                GiveItem(item.template_id, item.num);
            }
            foreach (PBEquip e in loot.equips)
            {
                Role.bags.equips.Add(e);
                GCBagsAddEquipNtf ntf = new GCBagsAddEquipNtf();
                ntf.equip = e;
                Send(ntf);
            }
            foreach (PBSkill s in loot.skill)
            {
                Role.bags.skills.Add(s);
                GCBagsAddSkillNtf ntf = new GCBagsAddSkillNtf();
                ntf.skill = s;
                Send(ntf);
            }
            foreach (PBFormBook f in loot.form_book)
            {
                Role.bags.form_book.Add(f);
                GCBagsAddFormBookNtf ntf = new GCBagsAddFormBookNtf();
                ntf.form_book = f;
                Send(ntf);
            }
            for (int i = loot.warrior_cards.Count - 1; i >= 0; --i)
            {
                // A warrior held already comes as its souls instead (warrior.txt 精华ID and 精华数量),
                // or as coins when it has none.
                PBCardWarrior c = loot.warrior_cards[i];
                if (HasWarrior(c.base_warrior.template_id))
                {
                    loot.warrior_cards.RemoveAt(i);
                    Row warrior = Tables.Sub("warrior", c.base_warrior.template_id);
                    if (warrior != null && warrior["精华ID"] != 0)
                    {
                        PBTemplateItemLootAward s = new PBTemplateItemLootAward();
                        s.template_id = warrior["精华ID"];
                        s.num = warrior["精华数量"];
                        loot.template_awards.Add(s);
                        GiveItem(s.template_id, s.num);
                    }
                    else
                    {
                        uint coin = Rules.RefineCoin(c.base_warrior.quality, 1);
                        Rules.AddParam(loot, EParamAwardType.PAT_Coin, coin);
                        AddInt(ERoleIntVars.RV_INT_Coin, coin);
                    }
                    continue;
                }
                Role.bags.cards.Add(c);
                GCBagsAddCardWarriorNtf ntf = new GCBagsAddCardWarriorNtf();
                ntf.card = c;
                Send(ntf);
            }
            return loot;
        }

        /// <summary>The soul item of a warrior (warrior.txt 精华ID), 0 for none.</summary>
        static uint SoulOf(uint warrior)
        {
            Row row = Tables.Sub("warrior", warrior);
            return row != null ? row["精华ID"] : 0;
        }

        #endregion
    }
}
