// Stand-in for the game's game server: dungeons and every fight. A fight is decided by a plain
// rule from the fighters' values: in each round every living fighter, camp 1 first, in position
// order, hits the first living enemy for max(1, attack - defence / 2); a camp with no one left
// loses, and after 20 rounds the camp with the larger share of hp left wins.
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace GameServerStandIn
{
    class Fighter
    {
        public uint Camp;
        public uint Pos;
        public uint Template;
        public string Nick = string.Empty;
        public uint Level;
        public uint Hp;
        public uint MaxHp;
        public uint Attack;
        public uint Defence;
        public uint Dealt;

        public static Fighter Of(PBBaseWarrior w, uint camp, uint pos)
        {
            Fighter f = new Fighter();
            f.Camp = camp;
            f.Pos = pos;
            f.Template = w.template_id;
            f.Nick = Rules.GetStringProp(w, EWarriorStringProps.WarriorStringProps_Nick);
            f.Level = Rules.GetProp(w, EWarriorIntProps.WarriorIntProps_Level);
            f.MaxHp = f.Hp = Rules.GetProp(w, EWarriorIntProps.WarriorIntProps_MaxHp);
            f.Attack = Rules.GetProp(w, EWarriorIntProps.WarriorIntProps_Attack);
            f.Defence = Rules.GetProp(w, EWarriorIntProps.WarriorIntProps_Defence);
            return f;
        }

        public static Fighter Monster(uint template, uint level, uint hp, uint attack, uint pos)
        {
            Fighter f = new Fighter();
            f.Camp = 2;
            f.Pos = pos;
            f.Template = template;
            f.Level = level;
            f.MaxHp = f.Hp = hp;
            f.Attack = attack;
            f.Defence = attack / 2;
            return f;
        }
    }

    partial class GameSession
    {
        const int MaxRounds = 20;
        uint worldBossNextAttack;
        uint worldBossAddAttack;
        PBRelyOnCard relyCard;
        uint relyPos;

        void RegisterFights()
        {
            On<CGInstanceMonsterReq>(req => Send(InstanceFight(req.instance_type, req.id)));
            On<CGEnterInstanceReq>(req => Send(InstanceFight(req.type, req.id)));
            On<CGInstanceMonsterMopUpReq>(OnMopUp);
            On<CGMapFightStarGiftReq>(OnMapFightStarGift);
            On<CGInstanceAdventureReq>(OnInstanceAdventure);
            On<CGClearInstanceAdventureCDReq>(req => { GCClearInstanceAdventureCDAck ack = new GCClearInstanceAdventureCDAck(); ack.error_code = Pay(0, 10); Send(ack); });
            On<CGRelyOnCardListReq>(OnRelyOnCardList);
            On<CGSetRelyOnCardReq>(OnSetRelyOnCard);
            On<CGRelyOnSetFormationReq>(req => { relyPos = req.pos; GCRelyOnSetFormationAck ack = new GCRelyOnSetFormationAck(); ack.err_code = relyCard == null ? Err.NotFound : Err.Ok; Send(ack); });
            On<CGRoleJoustReq>(OnRoleJoust);
            On<CGRevengeReq>(req => { GCRevengeAck ack = new GCRevengeAck(); bool win; ack.fight_procedure = RoleFight(req.role_id, 1, out win); Send(ack); });
            On<CGRoleCounterAttackReq>(OnCounterAttack);
            On<CGRobListReq>(OnRobList);
            On<CGRobReq>(OnRob);
            On<CGFragmentComposeReq>(OnFragmentCompose);
            On<CGFightInterveneReq>(OnFightIntervene);
            On<CGGetSwordArenaChallengeListReq>(OnSwordArenaList);
            On<CGSwordArenaChallengeReq>(OnSwordArenaChallenge);
            On<CGGetSwordArenaIntegralReq>(req => { GCGetSwordArenaIntegralAck ack = new GCGetSwordArenaIntegralAck(); ack.refresh_time = Rules.TodayStart() + 86400; Send(ack); SetInts((uint)ERoleIntVars.RV_INT_SwordArenaIntegral, account.ArenaPoints); });
            On<CGWrestSlotReq>(OnWrestSlot);
            On<CGGotoWrestSlotReq>(OnGotoWrestSlot);
            On<CGLeaveWrestSlotReq>(OnLeaveWrestSlot);
            On<CGWorldBossInfosReq>(OnWorldBossInfos);
            On<CGWorldBossAttakInfosReq>(OnWorldBossAttackInfos);
            On<CGWorldBossAttackReq>(OnWorldBossAttack);
            On<CGWorldBossReviveReq>(req => { GCWorldBossReviveAck ack = new GCWorldBossReviveAck(); ack.err_code = Pay(0, 10); if (ack.err_code == Err.Ok) worldBossNextAttack = 0; Send(ack); });
            On<CGWorldBossAddAttackReq>(req => { GCWorldBossAddAttackAck ack = new GCWorldBossAddAttackAck(); ack.err_code = Pay(0, 20); if (ack.err_code == Err.Ok) worldBossAddAttack++; Send(ack); });
            On<CGGetWorldBossRoleInfoReq>(req => { GCGetWorldBossRoleInfoAck ack = new GCGetWorldBossRoleInfoAck(); ack.add_attack_num = worldBossAddAttack; ack.next_attack_time = worldBossNextAttack; ack.role_hurt = account.WorldBossMyHurt; Send(ack); });
            On<CGUseScapegoatBabyReq>(req => { GCUseScapegoatBabyAck ack = new GCUseScapegoatBabyAck(); ack.err_code = Pay(0, 30); Send(ack); });
            On<CGUnuseScapegoatBabyReq>(req => Send(new GCUnuseScapegoatBabyAck()));
            On<CGScapegoatBabyStateChgReq>(req => { GCScapegoatBabyStateChgAck ack = new GCScapegoatBabyStateChgAck(); ack.state = req.state; ack.next_attack_time = worldBossNextAttack; Send(ack); });
            On<CGWorldBossAttackRolesReq>(OnWorldBossAttackRoles);
            On<CGBloodFightInfoRefreshReq>(req => { Send(new GCBloodFightInfoRefreshAck()); SyncBloodFight(); });
            On<CGBloodFightChooseMonsterReq>(OnBloodFightChooseMonster);
            On<CGBloodFightChooseBuffReq>(OnBloodFightChooseBuff);
            On<CGBloodFightChooseTreasureReq>(OnBloodFightChooseTreasure);
            On<CGGetBloodFightRankReq>(OnBloodFightRank);
            On<CGBloodFightMopUpReq>(OnBloodFightMopUp);
            On<CGBloodFightResetReq>(req => { account.BloodFightSpot = 0; account.BloodFightStars = 0; Send(new GCBloodFightResetAck()); SyncBloodFight(); });
        }

        #region the fight rule

        List<Fighter> MyFighters()
        {
            List<Fighter> list = new List<Fighter>();
            list.Add(Fighter.Of(Hero, 1, Role.formation_positions.hero.pos));
            foreach (PBCardWarriorFormationPosition p in Role.formation_positions.fight_cards)
                list.Add(Fighter.Of(p.card.base_warrior, 1, p.pos));
            if (relyCard != null && relyPos != 0 && !list.Exists(f => f.Pos == relyPos))
            {
                PBBaseWarrior borrowed = RoleFactory.Warrior(relyCard.card.template_id, 1);
                list.Add(Fighter.Of(borrowed, 1, relyPos));
            }
            relyCard = null;
            relyPos = 0;
            return list;
        }

        /// <summary>Another role's fighters: its warrior at its level.</summary>
        static List<Fighter> OtherFighters(uint roleId)
        {
            int i = Math.Max(0, Array.IndexOf(Ids.OtherRoles, roleId));
            PBBaseWarrior w = RoleFactory.Warrior(Ids.OtherWarrior, Ids.OtherLevels[i]);
            Fighter f = Fighter.Of(w, 2, 1);
            f.Nick = Ids.OtherNicks[i];
            return new List<Fighter> { f };
        }

        static PBHero HeroRef(EHeroType type, uint id)
        {
            PBHero h = new PBHero();
            h.type = (uint)type;
            h.id = id;
            return h;
        }

        /// <summary>Plays the fight by the rule and returns the procedure the client plays back.</summary>
        PBFightProcedure Fight(List<Fighter> camp1, PBHero master1, List<Fighter> camp2, PBHero master2, out bool camp1Win)
        {
            PBFightProcedure proc = new PBFightProcedure();
            proc.camp1.Add(Formation(camp1, master1));
            proc.camp2.Add(Formation(camp2, master2));
            PBFightSequence seq = new PBFightSequence();
            List<Fighter> order = new List<Fighter>();
            camp1.Sort((a, b) => a.Pos.CompareTo(b.Pos));
            camp2.Sort((a, b) => a.Pos.CompareTo(b.Pos));
            order.AddRange(camp1);
            order.AddRange(camp2);
            for (int r = 0; r < MaxRounds && Alive(camp1) && Alive(camp2); ++r)
            {
                PBRound round = new PBRound();
                foreach (Fighter f in order)
                {
                    if (f.Hp == 0)
                        continue;
                    Fighter target = (f.Camp == 1 ? camp2 : camp1).Find(x => x.Hp > 0);
                    if (target == null)
                        break;
                    uint hurt = Math.Max(1, f.Attack > target.Defence / 2 ? f.Attack - target.Defence / 2 : 1);
                    hurt = Math.Min(hurt, target.Hp);
                    target.Hp -= hurt;
                    f.Dealt += hurt;
                    PBAttackPrimitive hit = new PBAttackPrimitive();
                    PBAttacker a = new PBAttacker();
                    a.camp = f.Camp;
                    a.pos = f.Pos;
                    a.major_target_camp = target.Camp;
                    a.major_target_pos = target.Pos;
                    a.hurt = hurt;
                    hit.attackers.Add(a);
                    PBDefender d = new PBDefender();
                    d.camp = target.Camp;
                    d.pos = target.Pos;
                    d.hurt = hurt;
                    hit.defenders.Add(d);
                    round.attacks.Add(hit);
                }
                seq.rounds.Add(round);
            }
            camp1Win = !Alive(camp2) || (Alive(camp1) && HpShare(camp1) > HpShare(camp2));
            seq.camp1_win = camp1Win;
            proc.sequences.Add(seq);
            proc.camp1_win = camp1Win;
            return proc;
        }

        static bool Alive(List<Fighter> camp)
        {
            return camp.Exists(f => f.Hp > 0);
        }

        static double HpShare(List<Fighter> camp)
        {
            double hp = 0, max = 0;
            foreach (Fighter f in camp)
            {
                hp += f.Hp;
                max += f.MaxHp;
            }
            return max == 0 ? 0 : hp / max;
        }

        static PBFightFormation Formation(List<Fighter> camp, PBHero master)
        {
            PBFightFormation form = new PBFightFormation();
            form.master = master;
            form.hero = camp.Count > 0 ? camp[0].Pos : 0;
            foreach (Fighter f in camp)
            {
                PBFighter p = new PBFighter();
                p.template_id = f.Template;
                p.pos = f.Pos;
                p.nick = f.Nick;
                p.level = f.Level;
                p.hp = f.Hp;
                p.max_hp = f.MaxHp;
                form.fighters.Add(p);
            }
            return form;
        }

        PBHero Me { get { return HeroRef(EHeroType.HT_Role, Ids.RoleId); } }

        /// <summary>A fight against another role; attackRate (percent) scales my attack.</summary>
        PBFightProcedure RoleFight(uint roleId, uint attackRate, out bool win)
        {
            List<Fighter> mine = MyFighters();
            foreach (Fighter f in mine)
                f.Attack = f.Attack * Math.Max(100, attackRate) / 100;
            return Fight(mine, Me, OtherFighters(roleId), HeroRef(EHeroType.HT_Role, roleId), out win);
        }

        #endregion

        #region dungeons

        PBInstance InstanceOf(uint type)
        {
            return type == 2 ? Role.instances.hard_instance : type == 3 ? Role.instances.hero_instance : Role.instances.normal_instance;
        }

        GCInstanceMonsterAck InstanceFight(uint type, uint id)
        {
            GCInstanceMonsterAck ack = new GCInstanceMonsterAck();
            ack.instance_type = type;
            ack.monster_id = id;
            Dungeon d = Rules.FindDungeon(id);
            PBInstance inst = InstanceOf(type);
            PBInstanceMonster kills = d != null ? inst.monsters.Find(m => m.id == id) : null;
            if (d == null || d.Type != type || id > inst.current_instance_object_id)
                ack.error_code = Err.NotFound;
            else if (kills != null && kills.kill_times >= KillLimit(inst, id))
                ack.error_code = Err.Limit;
            else
                ack.error_code = PayStamina(d.Stamina);
            if (ack.error_code != Err.Ok)
                return ack;

            List<Fighter> mine = MyFighters();
            bool win;
            ack.fight_procedure = Fight(mine, Me, new List<Fighter> { Fighter.Monster(Ids.DungeonMonsters[d.Id], d.Level, d.Hp, d.Attack, 1) }, HeroRef(EHeroType.HT_Monster, d.Id), out win);
            PBInstanceStarInfo star = inst.star_infos.Find(s => s.id == id);
            ack.is_first = win && star == null;
            if (win)
            {
                ack.rewards = Give(DungeonLoot(d));
                RecordWin(type, inst, d, mine);
                MeetExpert();
            }
            return ack;
        }

        /// <summary>Daily wins allowed on a stage, with those bought.</summary>
        static uint KillLimit(PBInstance inst, uint id)
        {
            PBInstanceMonsterAdditionKillTimes extra = inst.monster_additional_counts.Find(m => m.id == id);
            return Ids.DailyKills + (extra != null ? extra.additional_kill_times : 0);
        }

        PBLootReward DungeonLoot(Dungeon d)
        {
            PBLootReward loot = Loot(d.DropItem, 1);
            Rules.AddParam(loot, EParamAwardType.PAT_Coin, d.Coin);
            Rules.AddParam(loot, EParamAwardType.PAT_Exp, d.Exp);
            return loot;
        }

        /// <summary>Counts the win, keeps the best stars (3 with no loss, 2 with half left, else 1)
        /// and opens the next stage after a first win.</summary>
        void RecordWin(uint type, PBInstance inst, Dungeon d, List<Fighter> mine)
        {
            PBInstanceMonster kills = inst.monsters.Find(m => m.id == d.Id);
            if (kills == null)
            {
                kills = new PBInstanceMonster();
                kills.id = d.Id;
                inst.monsters.Add(kills);
            }
            kills.kill_times++;
            kills.kill_counts++;
            DailyTargetDone(Ids.DailyTargetWins);
            GCSyncMonsterKillTimesNtf k = new GCSyncMonsterKillTimesNtf();
            k.instance_type = type;
            k.id = d.Id;
            k.kill_times = kills.kill_times;
            Send(k);

            int alive = mine.FindAll(f => f.Hp > 0).Count;
            uint stars = alive == mine.Count ? 3u : alive * 2 >= mine.Count ? 2u : 1u;
            PBInstanceStarInfo star = inst.star_infos.Find(s => s.id == d.Id);
            bool first = star == null;
            if (first)
            {
                star = new PBInstanceStarInfo();
                star.id = d.Id;
                inst.star_infos.Add(star);
            }
            if (stars > star.star)
            {
                star.star = stars;
                GCSyncInstanceStarInfoNtf s = new GCSyncInstanceStarInfoNtf();
                s.instance_type = type;
                s.id = d.Id;
                s.star = stars;
                Send(s);
            }
            if (first)
            {
                foreach (Dungeon next in Ids.Dungeons)
                {
                    if (next.Type == type && next.Id > d.Id && next.Id > inst.current_instance_object_id)
                    {
                        inst.current_instance_object_id = next.Id;
                        GCSyncCurrentInstanceObjectIdNtf c = new GCSyncCurrentInstanceObjectIdNtf();
                        c.instance_type = type;
                        c.current_instance_object_id = next.Id;
                        Send(c);
                        break;
                    }
                }
            }
        }

        void OnMopUp(CGInstanceMonsterMopUpReq req)
        {
            GCInstanceMonsterMopUpAck ack = new GCInstanceMonsterMopUpAck();
            ack.instance_type = req.instance_type;
            Dungeon d = Rules.FindDungeon(req.id);
            PBInstance inst = InstanceOf(req.instance_type);
            PBInstanceMonster kills = inst.monsters.Find(m => m.id == req.id);
            if (d == null || !inst.star_infos.Exists(s => s.id == req.id))
                ack.error_code = Err.NotFound;
            else if (kills != null && kills.kill_times >= KillLimit(inst, req.id))
                ack.error_code = Err.Limit;
            else
            {
                List<Fighter> mine = MyFighters();
                bool win;
                Fight(mine, Me, new List<Fighter> { Fighter.Monster(Ids.DungeonMonsters[d.Id], d.Level, d.Hp, d.Attack, 1) }, HeroRef(EHeroType.HT_Monster, d.Id), out win);
                // 901: too weak to sweep this stage.
                ack.error_code = win ? PayStamina(d.Stamina) : 901u;
                if (ack.error_code == Err.Ok)
                {
                    ack.win = true;
                    ack.rewards = Give(DungeonLoot(d));
                    RecordWin(req.instance_type, inst, d, mine);
                }
            }
            Send(ack);
        }

        void OnMapFightStarGift(CGMapFightStarGiftReq req)
        {
            // gift_id = map * 10000 + type * 100 + idx; box idx needs 3 * (idx + 1) stars on the map.
            GCMapFightStarGiftAck ack = new GCMapFightStarGiftAck();
            ack.gift_id = req.gift_id;
            uint map = req.gift_id / 10000, type = req.gift_id / 100 % 100, idx = req.gift_id % 100;
            PBInstance inst = InstanceOf(type);
            uint stars = 0;
            foreach (PBInstanceStarInfo s in inst.star_infos)
            {
                Dungeon d = Rules.FindDungeon(s.id);
                if (d != null && d.MapId == map)
                    stars += s.star;
            }
            if (inst.rewarded_gift.Contains(req.gift_id))
                ack.err_code = Err.Limit;
            else if (stars < 3 * (idx + 1))
                ack.err_code = Err.Failed;
            else
            {
                inst.rewarded_gift.Add(req.gift_id);
                PBLootReward loot = Rules.ParamLoot(EParamAwardType.PAT_Coin, 1000 * (idx + 1));
                Rules.AddParam(loot, EParamAwardType.PAT_Gold, 10 * (idx + 1));
                ack.loot_reward = Give(loot);
                GCMapFightStarGiftNtf ntf = new GCMapFightStarGiftNtf();
                ntf.gift_id = req.gift_id;
                Send(ntf);
            }
            Send(ack);
        }

        void OnInstanceAdventure(CGInstanceAdventureReq req)
        {
            // An adventure at a cleared stage: costs 2 energy, gives the stage's coins.
            GCInstanceAdventureAck ack = new GCInstanceAdventureAck();
            Dungeon d = Rules.FindDungeon(req.id);
            if (d == null || !InstanceOf(d.Type).star_infos.Exists(s => s.id == req.id))
                ack.error_code = Err.NotFound;
            else
                ack.error_code = PayAuthenticAir(2);
            if (ack.error_code == Err.Ok)
                ack.rewards = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, d.Coin));
            Send(ack);
        }

        #endregion

        #region other fights

        void OnRelyOnCardList(CGRelyOnCardListReq req)
        {
            GCRelyOnCardListAck ack = new GCRelyOnCardListAck();
            for (int i = 0; i < Ids.OtherRoles.Length; ++i)
                ack.card.Add(RelyCard((uint)i));
            Send(ack);
        }

        static PBRelyOnCard RelyCard(uint i)
        {
            PBBaseWarrior w = RoleFactory.Warrior(Ids.OtherWarrior, Ids.OtherLevels[i]);
            PBRelyOnCard c = new PBRelyOnCard();
            c.id = i + 1;
            c.master_id = Ids.OtherRoles[i];
            c.master_nick = Ids.OtherNicks[i];
            c.social_price = w.social_status;
            c.card = new PBCardWarriorBase();
            c.card.template_id = w.template_id;
            c.card.int_props.AddRange(w.int_props);
            c.card.string_props.AddRange(w.string_props);
            return c;
        }

        void OnSetRelyOnCard(CGSetRelyOnCardReq req)
        {
            GCSetRelyOnCardAck ack = new GCSetRelyOnCardAck();
            if (req.id < 1 || req.id > Ids.OtherRoles.Length)
                ack.err_code = Err.NotFound;
            else
            {
                relyCard = RelyCard(req.id - 1);
                for (uint pos = 1; pos <= 6; ++pos)
                {
                    if (pos != Role.formation_positions.hero.pos && !Role.formation_positions.fight_cards.Exists(p => p.pos == pos))
                    {
                        relyPos = pos;
                        break;
                    }
                }
                ack.pos = relyPos;
            }
            Send(ack);
        }

        void OnRoleJoust(CGRoleJoustReq req)
        {
            // An all-out joust costs 10 gold and hits half again as hard.
            GCRoleJoustAck ack = new GCRoleJoustAck();
            ack.err_code = req.add_attack_rate ? Pay(0, 10) : Err.Ok;
            if (ack.err_code == Err.Ok)
            {
                bool win;
                ack.procedure = RoleFight(Ids.OtherRoles[0], req.add_attack_rate ? 150u : 100u, out win);
                if (win)
                    ack.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Prestige, 10));
            }
            Send(ack);
        }

        void OnCounterAttack(CGRoleCounterAttackReq req)
        {
            GCRoleCounterAttackAck ack = new GCRoleCounterAttackAck();
            bool win;
            ack.procedure = RoleFight(req.hero != null ? req.hero.id : Ids.OtherRoles[0], 100, out win);
            if (win)
                ack.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, 500));
            Send(ack);
        }

        void OnRobList(CGRobListReq req)
        {
            // Every other role holds every fragment here.
            GCRobListAck ack = new GCRobListAck();
            ack.template_id = req.template_id;
            foreach (uint id in Ids.OtherRoles)
                ack.heros.Add(HeroRef(EHeroType.HT_Role, id));
            Send(ack);
        }

        void OnRob(CGRobReq req)
        {
            GCRobAck ack = new GCRobAck();
            ack.template_id = req.template_id;
            Template t = Rules.Find(req.template_id);
            if (t == null || t.Kind != Kind.Fragment)
                ack.err_code = Err.NotFound;
            else
                ack.err_code = PayAuthenticAir(2);
            if (ack.err_code == Err.Ok)
            {
                bool win;
                ack.fight_procedure = RoleFight(req.hero != null ? req.hero.id : Ids.OtherRoles[0], 100, out win);
                ack.rob = win;
                ack.reward = win ? Give(Rules.ItemLoot(req.template_id, 1)) : Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, 100));
                GCRobInfoChangeNtf ntf = new GCRobInfoChangeNtf();
                ntf.template_id = req.template_id;
                ntf.timestamp = Rules.Now();
                Send(ntf);
            }
            Send(ack);
        }

        void OnFragmentCompose(CGFragmentComposeReq req)
        {
            // equality_id is the fragments' equality flag, the item they make (item config);
            // enough of them make the item.
            GCFragmentComposeAck ack = new GCFragmentComposeAck();
            ack.equality_id = req.equality_id;
            Template t = Array.Find(Ids.Templates, f => f.Kind == Kind.Fragment && f.Sub == req.equality_id);
            if (t == null || t.Kind != Kind.Fragment)
                ack.err_code = Err.NotFound;
            else
                ack.err_code = TakeItem(t.Id, Ids.FragmentsPerCompose);
            if (ack.err_code == Err.Ok)
                ack.reward = Give(Loot(t.Sub, 1));
            Send(ack);
        }

        void OnFightIntervene(CGFightInterveneReq req)
        {
            // The inner-power contest is played on the client, which reports its outcome.
            GCFightInterveneAck ack = new GCFightInterveneAck();
            ack.camp1_win = req.camp1_win;
            if (req.camp1_win != 0)
                ack.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, 100));
            Send(ack);
        }

        #endregion

        #region arena

        /// <summary>The other roles stand just above my rank.</summary>
        uint RankOf(uint roleId)
        {
            int i = Array.IndexOf(Ids.OtherRoles, roleId);
            return i < 0 ? account.ArenaRank : (uint)Math.Max(1, (int)account.ArenaRank - 1 - i);
        }

        void OnSwordArenaList(CGGetSwordArenaChallengeListReq req)
        {
            GCGetSwordArenaChallengeListAck ack = new GCGetSwordArenaChallengeListAck();
            foreach (uint id in Ids.OtherRoles)
            {
                PBSwordArenaChallengeListItem item = new PBSwordArenaChallengeListItem();
                item.rank = RankOf(id);
                item.hero = HeroRef(EHeroType.HT_Role, id);
                ack.challenge_list.Add(item);
            }
            ack.my_rank = account.ArenaRank;
            ack.history_highest = account.ArenaRank;
            ack.last_rank = account.ArenaRank;
            ack.next_reward_rank = Math.Max(1, account.ArenaRank - 10);
            ack.next_reward_gold = 50;
            Send(ack);
        }

        void OnSwordArenaChallenge(CGSwordArenaChallengeReq req)
        {
            // A challenge costs 2 energy; a win takes the rival's rank if it is better and gives
            // 10 arena points.
            GCSwordArenaChallengeAck ack = new GCSwordArenaChallengeAck();
            ack.err_code = PayAuthenticAir(2);
            if (ack.err_code == Err.Ok)
            {
                // The client counts today's attempts left from this daily var.
                PBDailyRoleVar used = Role.properties.daily_vars.Find(v => v.id == (uint)ERoleDailyVars.RV_DAILY_SwordArenaChallengeTimes);
                SetDaily(ERoleDailyVars.RV_DAILY_SwordArenaChallengeTimes, (used != null && used.last_reset_timestamp >= Rules.TodayStart() ? used.val : 0) + 1);
                uint rival = req.hero != null ? req.hero.id : Ids.OtherRoles[0];
                uint rank = RankOf(rival);
                bool win;
                ack.fight_procedure = RoleFight(rival, 100, out win);
                if (win)
                {
                    if (rank < account.ArenaRank)
                        account.ArenaRank = rank;
                    account.ArenaPoints += 10;
                    SetInts((uint)ERoleIntVars.RV_INT_SwordArenaIntegral, account.ArenaPoints);
                    ack.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, 300));
                }
            }
            Send(ack);
        }

        #endregion

        #region wrest slot

        void OnWrestSlot(CGWrestSlotReq req)
        {
            // The slots are WrestSlotConfig ids 1..3; the client keeps the first as the safe area,
            // where nobody is listed. The others are held by rivals, or by me once I won one.
            GCWrestSlotAck ack = new GCWrestSlotAck();
            for (uint i = 2; i <= 3; ++i)
            {
                PBWrestSlotUnitInfo unit = new PBWrestSlotUnitInfo();
                unit.id = i;
                unit.role_id = account.WrestSlotHeld == unit.id ? Ids.RoleId : Ids.OtherRoles[i - 2];
                ack.info.Add(unit);
            }
            Send(ack);
        }

        void OnGotoWrestSlot(CGGotoWrestSlotReq req)
        {
            GCGotoWrestSlotAck ack = new GCGotoWrestSlotAck();
            uint i = req.id;
            if (i < 2 || i > 3)
                ack.err_code = Err.NotFound;
            else if (account.WrestSlotHeld != 0)
                ack.err_code = Err.Limit;
            else
            {
                // The client counts today's challenges left from this daily var.
                PBDailyRoleVar used = Role.properties.daily_vars.Find(v => v.id == (uint)ERoleDailyVars.RV_DAILY_WrestSlotTime);
                SetDaily(ERoleDailyVars.RV_DAILY_WrestSlotTime, (used != null && used.last_reset_timestamp >= Rules.TodayStart() ? used.val : 0) + 1);
                bool win;
                ack.fight_procedure = RoleFight(Ids.OtherRoles[i - 2], 100, out win);
                if (win)
                {
                    account.WrestSlotHeld = req.id;
                    account.WrestSlotSince = Rules.Now();
                    ack.loot_reward = new PBLootReward();
                }
            }
            Send(ack);
        }

        void OnLeaveWrestSlot(CGLeaveWrestSlotReq req)
        {
            // Leaving pays 10 coins a second held, at least 100.
            GCLeaveWrestSlotAck ack = new GCLeaveWrestSlotAck();
            if (account.WrestSlotHeld == 0 || account.WrestSlotHeld != req.id)
                ack.err_code = Err.NotFound;
            Send(ack);
            if (ack.err_code == Err.Ok)
            {
                GCWrestSlotRewardNtf ntf = new GCWrestSlotRewardNtf();
                ntf.id = req.id;
                ntf.role_id = Ids.RoleId;
                ntf.active_time = Rules.Now() - account.WrestSlotSince;
                ntf.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, Math.Max(100, 10 * ntf.active_time)));
                account.WrestSlotHeld = 0;
                Send(ntf);
            }
        }

        #endregion

        #region world boss

        void OnWorldBossInfos(CGWorldBossInfosReq req)
        {
            GCWorldBossInfosAck ack = new GCWorldBossInfosAck();
            ack.boss_id = Ids.WorldBossId;
            ack.blood = account.WorldBossHp;
            ack.max_blood = Ids.WorldBossHp;
            ack.count = 1;
            Send(ack);
        }

        void OnWorldBossAttackInfos(CGWorldBossAttakInfosReq req)
        {
            GCWorldBossAttakInfosAck ack = new GCWorldBossAttakInfosAck();
            ack.boss_id = Ids.WorldBossId;
            ack.my_hurt = account.WorldBossMyHurt;
            if (account.WorldBossMyHurt > 0)
            {
                PBWorldBossRoleHurt h = new PBWorldBossRoleHurt();
                h.role_id = Ids.RoleId;
                h.hurt = account.WorldBossMyHurt;
                ack.hurt_info.Add(h);
            }
            Send(ack);
        }

        void OnWorldBossAttack(CGWorldBossAttackReq req)
        {
            // One attack a minute (revive clears the wait); each bought "add attack" adds 20%.
            GCWorldBossAttackAck ack = new GCWorldBossAttackAck();
            ack.boss_id = Ids.WorldBossId;
            if (account.WorldBossHp == 0)
                ack.err_code = Err.Limit;
            else if (Rules.Now() < worldBossNextAttack)
                ack.err_code = Err.Failed;
            else
            {
                List<Fighter> mine = MyFighters();
                foreach (Fighter f in mine)
                    f.Attack = f.Attack * (100 + 20 * worldBossAddAttack) / 100;
                Fighter boss = Fighter.Monster(Ids.WorldBossWarrior, 30, account.WorldBossHp, Ids.WorldBossAttack, 1);
                bool win;
                ack.fight_procedure = Fight(mine, Me, new List<Fighter> { boss }, HeroRef(EHeroType.HT_Monster, Ids.WorldBossId), out win);
                ack.this_hurt = account.WorldBossHp - boss.Hp;
                account.WorldBossHp = boss.Hp;
                account.WorldBossMyHurt += ack.this_hurt;
                ack.hurted = account.WorldBossMyHurt;
                worldBossNextAttack = Rules.Now() + 60;
                ack.next_timestamp = worldBossNextAttack;
                ack.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, ack.this_hurt / 10 + 1));
                if (account.WorldBossHp == 0)
                {
                    CGWorldBossLastHurtNtf last = new CGWorldBossLastHurtNtf();
                    last.boss_id = Ids.WorldBossId;
                    last.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Gold, 100));
                    Send(ack);
                    Send(last);
                    return;
                }
            }
            Send(ack);
        }

        void OnWorldBossAttackRoles(CGWorldBossAttackRolesReq req)
        {
            GCWorldBossAttackRolesAck ack = new GCWorldBossAttackRolesAck();
            for (int i = 0; i < Ids.OtherRoles.Length; ++i)
            {
                WorldBossAttackRoleUnit unit = new WorldBossAttackRoleUnit();
                unit.id = Ids.OtherRoles[i];
                unit.info = new PBRoleAppearInfo();
                unit.info.role_id = Ids.OtherRoles[i];
                unit.info.nick = Ids.OtherNicks[i];
                unit.info.job = 1;
                unit.info.gender = 1;
                ack.infos.Add(unit);
            }
            Send(ack);
        }

        #endregion

        #region blood fight

        void SyncBloodFight()
        {
            // The three monsters on offer: each slot's star factor is the stars its win gives.
            SetInts((uint)ERoleIntVars.RV_INT_BloodFightSpot, account.BloodFightSpot,
                (uint)ERoleIntVars.RV_INT_BloodFightCurrentStars, account.BloodFightStars,
                (uint)ERoleIntVars.RV_INT_BloodFightMonsterStarFactor1, 1,
                (uint)ERoleIntVars.RV_INT_BloodFightMonsterStarFactor2, 2,
                (uint)ERoleIntVars.RV_INT_BloodFightMonsterStarFactor3, 3);
        }

        /// <summary>Monster of difficulty index (1..3) at the current spot: the warrior of the blood
        /// fight's monster (MonsterConfig id), stronger by spot and difficulty.</summary>
        Fighter BloodFightMonster(uint index)
        {
            uint spot = account.BloodFightSpot + 1;
            return Fighter.Monster(Ids.DungeonMonsters[Ids.BloodFightMonster], spot, 200 * spot * index, 30 * spot * index, 1);
        }

        void OnBloodFightChooseMonster(CGBloodFightChooseMonsterReq req)
        {
            // A win gives the fight's stars times the difficulty (1..3), as the result screen shows
            // them; a loss ends the run.
            GCBloodFightChooseMonsterAck ack = new GCBloodFightChooseMonsterAck();
            if (req.index < 1 || req.index > 3)
                ack.err_code = Err.NotFound;
            else
            {
                bool win;
                ack.fight_procedure = Fight(MyFighters(), Me, new List<Fighter> { BloodFightMonster(req.index) }, HeroRef(EHeroType.HT_Monster, Ids.BloodFightMonster), out win);
                ack.factor = req.index;
                if (win)
                {
                    account.BloodFightSpot++;
                    ack.stars = FightStars(ack.fight_procedure) * req.index;
                    account.BloodFightStars += ack.stars;
                    ack.rewards = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, 200 * req.index));
                }
                ack.pos = account.BloodFightSpot;
                SyncBloodFight();
                if (!win)
                    Send(new GCBloodFightForceQuitNtf());
            }
            Send(ack);
        }

        void OnBloodFightChooseBuff(CGBloodFightChooseBuffReq req)
        {
            // Buff index 1..3 costs 3, 6 or 9 stars.
            GCBloodFightChooseBuffAck ack = new GCBloodFightChooseBuffAck();
            ack.index = req.index;
            uint cost = 3 * req.index;
            if (req.index < 1 || req.index > 3)
                ack.err_code = Err.NotFound;
            else if (account.BloodFightStars < cost)
                ack.err_code = Err.Failed;
            else
            {
                account.BloodFightStars -= cost;
                ack.chosen_buff = req.index;
                ack.consume_stars = cost;
                if (Role.blood_fight_buff_infos == null)
                    Role.blood_fight_buff_infos = new PBBloodFightBuffInfos();
                Role.blood_fight_buff_infos.buffs.Add(req.index);
                GCBloodFightBuffInfosChangeNtf ntf = new GCBloodFightBuffInfosChangeNtf();
                ntf.infos = Role.blood_fight_buff_infos;
                Send(ntf);
                SyncBloodFight();
            }
            Send(ack);
        }

        void OnBloodFightChooseTreasure(CGBloodFightChooseTreasureReq req)
        {
            // Handing in the treasure turns every star into 100 coins.
            GCBloodFightChooseTreasureAck ack = new GCBloodFightChooseTreasureAck();
            if (account.BloodFightStars == 0)
                ack.err_code = Err.Failed;
            else
            {
                ack.rewards = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, 100 * account.BloodFightStars));
                account.BloodFightStars = 0;
                SyncBloodFight();
            }
            Send(ack);
        }

        void OnBloodFightRank(CGGetBloodFightRankReq req)
        {
            GCGetBloodFightRankAck ack = new GCGetBloodFightRankAck();
            ack.type = req.type;
            PBBloodFightRankItem me = new PBBloodFightRankItem();
            me.role_id = Ids.RoleId;
            me.level = HeroLevel;
            me.nick = Rules.GetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Nick);
            me.final_spot = account.BloodFightSpot;
            me.final_stars = account.BloodFightStars;
            me.timestamp = Rules.Now();
            ack.rank.Add(me);
            Send(ack);
        }

        /// <summary>The stars the client rates a played fight with: 3 for up to 3 rounds, 2 for up to 5,
        /// else none.</summary>
        static uint FightStars(PBFightProcedure proc)
        {
            int rounds = proc.sequences[0].rounds.Count;
            return rounds <= 3 ? 3u : rounds <= 5 ? 2u : 0u;
        }

        void OnBloodFightMopUp(CGBloodFightMopUpReq req)
        {
            // Sweeps the next spot at difficulty 1.
            GCBloodFightMopUpAck ack = new GCBloodFightMopUpAck();
            bool win;
            Fight(MyFighters(), Me, new List<Fighter> { BloodFightMonster(1) }, HeroRef(EHeroType.HT_Monster, Ids.BloodFightMonster), out win);
            ack.win = win;
            ack.factor = 1;
            if (win)
            {
                account.BloodFightSpot++;
                account.BloodFightStars++;
                ack.stars = 1;
                ack.rewards = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, 200));
                SyncBloodFight();
            }
            Send(ack);
        }

        #endregion
    }
}
