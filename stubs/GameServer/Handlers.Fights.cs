// Stand-in for the game's game server: dungeons and every fight. A fight is decided by a plain
// rule from the fighters' values: in each round every living fighter, camp 1 first, in position
// order, takes its turn (Handlers.Skills.cs: a hit of max(1, attack - defence / 2) on the first living
// enemy, or its skill); a camp with no one left loses, and after five rounds (a sequence) the
// inner-power contest decides. The role's assist warriors take one turn first.
using System;
using System.Collections.Generic;
using System.Linq;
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
        public uint InnerPower;
        public uint Dealt;
        /// <summary>The active skill of its lowest skill slot (item id) and its level; the charges,
        /// rage and status of Handlers.Skills.cs.</summary>
        public uint Skill;
        public uint SkillLevel;
        public uint SkillCharge = 5000;
        public uint StatusCharge = 5000;
        public uint Rage;
        public uint Status;
        public uint StatusRounds;
        public uint Outer;
        public uint Agility;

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
            f.InnerPower = Rules.GetProp(w, EWarriorIntProps.WarriorIntProps_InnerPower);
            f.Outer = Rules.GetProp(w, EWarriorIntProps.WarriorIntProps_OutterPower);
            f.Agility = Rules.GetProp(w, EWarriorIntProps.WarriorIntProps_AgilityPower);
            foreach (PBSkillSlot slot in w.skill_slots != null ? w.skill_slots.slots.OrderBy(s => s.pos) : Enumerable.Empty<PBSkillSlot>())
            {
                Row skill = Tables.Sub("skill", slot.skill.template_id);
                if (f.Skill == 0 && skill != null && skill["技能类型"] == (uint)ESkillType.SkillType_Active)
                {
                    f.Skill = slot.skill.template_id;
                    f.SkillLevel = slot.skill.level;
                }
            }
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
        /// <summary>The rounds of a sequence: the client's round dial counts to five.</summary>
        const int MaxRounds = 5;
        uint worldBossNextAttack;
        uint worldBossAddAttack;
        PBRelyOnCard relyCard;
        uint relyPos;
        /// <summary>The rival a stage win met for a joust, until the joust is fought.</summary>
        uint joustRival;

        void RegisterFights()
        {
            On<CGInstanceMonsterReq>(req => Send(InstanceFight(req.instance_type, req.id)));
            On<CGEnterInstanceReq>(req => Send(InstanceFight(req.type, req.id)));
            On<CGInstanceMonsterMopUpReq>(OnMopUp);
            On<CGMapFightStarGiftReq>(OnMapFightStarGift);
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
            On<CGWorldBossReviveReq>(req => { GCWorldBossReviveAck ack = new GCWorldBossReviveAck(); ack.err_code = Consume(Tables.Constant(EServerIntegerConstants.SIC_WorldBossReviveConsumption)); if (ack.err_code == Err.Ok) worldBossNextAttack = 0; Send(ack); });
            On<CGWorldBossAddAttackReq>(req => { GCWorldBossAddAttackAck ack = new GCWorldBossAddAttackAck(); ack.err_code = Consume(Tables.Constant(EServerIntegerConstants.SIC_WorldBossAddAttackConsumption)); if (ack.err_code == Err.Ok) worldBossAddAttack++; Send(ack); });
            On<CGGetWorldBossRoleInfoReq>(req => { GCGetWorldBossRoleInfoAck ack = new GCGetWorldBossRoleInfoAck(); ack.add_attack_num = worldBossAddAttack; ack.next_attack_time = worldBossNextAttack; ack.role_hurt = account.WorldBossMyHurt; Send(ack); });
            // The protection opens at the VIP level of its vip_control.txt row, as the client shows it.
            On<CGUseScapegoatBabyReq>(req => { GCUseScapegoatBabyAck ack = new GCUseScapegoatBabyAck(); ack.err_code = Tables.Rows("vip_control").Any(r => r["controlType"] == (uint)EVIPControlType.VCT_UseScapegoatBaby && r["vipLevel"] > VipLevel()) ? Err.Limit : Consume(Tables.Constant(EServerIntegerConstants.SIC_WorldBossScapegoatBabyConsumption)); Send(ack); });
            On<CGScapegoatBabyStateChgReq>(req => { GCScapegoatBabyStateChgAck ack = new GCScapegoatBabyStateChgAck(); ack.state = req.state; ack.next_attack_time = worldBossNextAttack; Send(ack); });
            On<CGWorldBossAttackRolesReq>(OnWorldBossAttackRoles);
            On<CGBloodFightInfoRefreshReq>(req => { SyncBloodFight(); Send(new GCBloodFightInfoRefreshAck()); });
            On<CGBloodFightChooseMonsterReq>(OnBloodFightChooseMonster);
            On<CGBloodFightChooseBuffReq>(OnBloodFightChooseBuff);
            On<CGBloodFightChooseTreasureReq>(OnBloodFightChooseTreasure);
            On<CGBloodFightMopUpReq>(OnBloodFightMopUp);
            On<CGBloodFightResetReq>(OnBloodFightReset);
            On<CGGetBloodFightRankReq>(OnGetBloodFightRank);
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
                PBBaseWarrior borrowed = RoleFactory.Warrior(relyCard.card.template_id, relyCard.card.int_props.Find(p => p.prop_id == (uint)EWarriorIntProps.WarriorIntProps_Level).value);
                list.Add(Fighter.Of(borrowed, 1, relyPos));
            }
            relyCard = null;
            relyPos = 0;
            return list;
        }

        /// <summary>The fighters of a monster.txt row: its warriors at their positions and levels,
        /// their hp and attack times the strength.</summary>
        static List<Fighter> MonsterFighters(uint monsterId, uint strength)
        {
            List<Fighter> list = new List<Fighter>();
            Row row = Tables.Find("monster", monsterId);
            for (int i = 1; row != null && i <= 7; ++i)
            {
                if (row["上阵侠客" + i] == 0)
                    continue;
                Fighter f = Fighter.Of(RoleFactory.Warrior(row["上阵侠客" + i], row["上阵侠客等级" + i]), 2, row["上阵侠客位置" + i]);
                f.MaxHp = f.Hp = f.Hp * strength;
                f.Attack *= strength;
                list.Add(f);
            }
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
            List<Fighter> assists = Assists(proc.camp1[0]);
            PBFightSequence seq = new PBFightSequence();
            List<Fighter> order = new List<Fighter>();
            camp1.Sort((a, b) => a.Pos.CompareTo(b.Pos));
            camp2.Sort((a, b) => a.Pos.CompareTo(b.Pos));
            order.AddRange(camp1);
            order.AddRange(camp2);
            for (int r = 0; r < MaxRounds && Alive(camp1) && Alive(camp2); ++r)
            {
                PBRound round = new PBRound();
                foreach (Fighter x in order)
                    Settle(round, x);
                if (r == 0)
                    AssistHits(round, assists, camp2);
                foreach (Fighter f in order)
                {
                    if (f.Hp == 0)
                        continue;
                    if (!Attack(round, f, f.Camp == 1 ? camp2 : camp1, f.Camp == 1 ? camp1 : camp2))
                        break;
                }
                seq.rounds.Add(round);
            }
            camp1Win = Alive(camp1) && Alive(camp2) ? Contest(seq, camp1, camp2) : !Alive(camp2);
            seq.camp1_win = camp1Win;
            proc.sequences.Add(seq);
            proc.camp1_win = camp1Win;
            return proc;
        }

        static bool Alive(List<Fighter> camp)
        {
            return camp.Exists(f => f.Hp > 0);
        }

        /// <summary>The role's five-element assist warriors (the formation's assist tab), listed
        /// with its formation: off the field, they cannot be hit.</summary>
        List<Fighter> Assists(PBFightFormation form)
        {
            List<Fighter> list = new List<Fighter>();
            foreach (PBCardWarriorFormationPosition p in Role.formation_positions.five_element_cards)
                list.Add(Fighter.Of(p.card.base_warrior, 1, p.pos));
            form.five_element_fighters.AddRange(Formation(list, null).fighters);
            return list;
        }

        /// <summary>Each assist takes one turn (Handlers.Skills.cs) before the first round's fighters.</summary>
        void AssistHits(PBRound round, List<Fighter> assists, List<Fighter> foes)
        {
            foreach (Fighter f in assists)
            {
                if (!Attack(round, f, foes, assists))
                    return;
                round.attacks[round.attacks.Count - 1].attackers.ForEach(a => a.is_five_element = 1);
            }
        }

        /// <summary>The inner-power contest after a sequence the rounds left undecided: each camp's
        /// hp left plus its living fighters' inner power, the larger winning; the role (camp 1) may
        /// intervene, and reports the outcome (OnFightIntervene).</summary>
        static bool Contest(PBFightSequence seq, List<Fighter> camp1, List<Fighter> camp2)
        {
            PBCompareInnerPower c = new PBCompareInnerPower();
            foreach (Fighter f in camp1.FindAll(x => x.Hp > 0))
            {
                c.blood1 += f.Hp;
                c.inner_power1 += f.InnerPower;
            }
            foreach (Fighter f in camp2.FindAll(x => x.Hp > 0))
            {
                c.blood2 += f.Hp;
                c.inner_power2 += f.InnerPower;
            }
            c.intervene = 1;
            seq.compare_inner_power = c;
            return c.blood1 + c.inner_power1 > c.blood2 + c.inner_power2;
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
            // A stage of dungeon.txt: its daily wins (击杀次数, with those bought), the stamina of
            // its consumption (constant 702), its monster, its loot.
            GCInstanceMonsterAck ack = new GCInstanceMonsterAck();
            ack.instance_type = type;
            ack.monster_id = id;
            Row d = Tables.Find("dungeon", id);
            PBInstance inst = InstanceOf(type);
            PBInstanceMonster kills = d != null ? inst.monsters.Find(m => m.id == id) : null;
            if (d == null || d["关卡类型"] != type || id > inst.current_instance_object_id)
                ack.error_code = Err.NotFound;
            else if (kills != null && kills.kill_times >= KillLimit(inst, d))
                ack.error_code = Err.Limit;
            else
                ack.error_code = Consume(Tables.Constant(EServerIntegerConstants.SIC_KillInstanceMonsterActionForceCost));
            if (ack.error_code != Err.Ok)
                return ack;

            // A borrowed card's win gives the prestige of constant 715 (its owner respected) or 716.
            uint relyMaster = relyCard != null && relyPos != 0 ? relyCard.master_id : 0;
            List<Fighter> mine = MyFighters();
            bool win;
            ack.fight_procedure = Fight(mine, Me, MonsterFighters(d["对象ID"], 1), HeroRef(EHeroType.HT_Monster, id), out win);
            PBInstanceStarInfo star = inst.star_infos.Find(s => s.id == id);
            ack.is_first = win && star == null;
            if (win)
            {
                ack.rewards = Give(LootOf(d["掉落ID"]));
                GiveFightersExp(ack.rewards);
                RecordWin(type, inst, d, mine);
                if (relyMaster != 0)
                    AddInt(ERoleIntVars.RV_INT_Prestige, Tables.Constant(Role.friends.respects.Contains(relyMaster) ? EServerIntegerConstants.SIC_RelyOnCardFriendPrestige : EServerIntegerConstants.SIC_RelyOnCardStrangerPrestige));
                Meet();
            }
            return ack;
        }

        /// <summary>The loot's exp of a stage win or sweep run (the result panel's "Disciple exp") goes
        /// to the formation's cards as well as to the hero, each up to the hero's level and exp, as the panel shows each fighter's
        /// bar from the level and exp it had before the fight.</summary>
        void GiveFightersExp(PBLootReward loot)
        {
            uint exp = 0;
            foreach (PBParamLootAward p in loot.param_awards)
            {
                if (p.param_award_type == (uint)EParamAwardType.PAT_Exp)
                    exp += p.value;
            }
            if (exp == 0)
                return;
            foreach (PBCardWarriorFormationPosition p in Role.formation_positions.fight_cards)
            {
                Rules.AddExp(p.card.base_warrior, exp, HeroLevel, Rules.GetProp(Hero, EWarriorIntProps.WarriorIntProps_Exp));
                SyncWarrior(p.card.base_warrior);
            }
        }

        /// <summary>What a stage win meets, one at most, its notice coming with the fight's answer
        /// (the client shows it when the fight ends): an expert while the role holds no advice;
        /// else, on every second win, a rival who jousts, and on the others the travelling shop.</summary>
        void Meet()
        {
            account.StageWins++;
            if (MeetExpert())
                return;
            if (account.StageWins % 2 == 0)
            {
                joustRival = Ids.OtherRoles[account.StageWins / 2 % (uint)Ids.OtherRoles.Length];
                GCAddJoustRoleNtf ntf = new GCAddJoustRoleNtf();
                ntf.role_base = BaseInfo(joustRival);
                ntf.win_coin = JoustCoin(joustRival);
                Send(ntf);
            }
            else
                MeetNpcShop();
        }

        /// <summary>Coins a joust with the rival is worth.</summary>
        static uint JoustCoin(uint roleId)
        {
            return Ids.JoustCoinPerLevel * Ids.OtherLevels[Math.Max(0, Array.IndexOf(Ids.OtherRoles, roleId))];
        }

        /// <summary>Daily wins allowed on a stage, with those bought.</summary>
        static uint KillLimit(PBInstance inst, Row d)
        {
            PBInstanceMonsterAdditionKillTimes extra = inst.monster_additional_counts.Find(m => m.id == d["ID"]);
            return d["击杀次数"] + (extra != null ? extra.additional_kill_times : 0);
        }

        /// <summary>Counts the win, keeps the best stars (3 with no loss, 2 with half left, else 1)
        /// and opens the next stage of its type after a first win.</summary>
        void RecordWin(uint type, PBInstance inst, Row d, List<Fighter> mine)
        {
            uint id = d["ID"];
            PBInstanceMonster kills = inst.monsters.Find(m => m.id == id);
            if (kills == null)
            {
                kills = new PBInstanceMonster();
                kills.id = id;
                inst.monsters.Add(kills);
            }
            kills.kill_times++;
            kills.kill_counts++;
            DailyTargetDone((uint)EDailyTargetType.EAT_GatesFight_TIMES_15);
            GCSyncMonsterKillTimesNtf k = new GCSyncMonsterKillTimesNtf();
            k.instance_type = type;
            k.id = id;
            k.kill_times = kills.kill_times;
            Send(k);

            int alive = mine.FindAll(f => f.Hp > 0).Count;
            uint stars = alive == mine.Count ? 3u : alive * 2 >= mine.Count ? 2u : 1u;
            PBInstanceStarInfo star = inst.star_infos.Find(s => s.id == id);
            bool first = star == null;
            if (first)
            {
                star = new PBInstanceStarInfo();
                star.id = id;
                inst.star_infos.Add(star);
            }
            if (stars > star.star)
            {
                star.star = stars;
                GCSyncInstanceStarInfoNtf s = new GCSyncInstanceStarInfoNtf();
                s.instance_type = type;
                s.id = id;
                s.star = stars;
                Send(s);
            }
            Row next = Tables.Rows("dungeon").Find(n => n["关卡类型"] == type && n["ID"] > id && n["ID"] > inst.current_instance_object_id);
            if (first && next != null)
            {
                inst.current_instance_object_id = next["ID"];
                GCSyncCurrentInstanceObjectIdNtf c = new GCSyncCurrentInstanceObjectIdNtf();
                c.instance_type = type;
                c.current_instance_object_id = next["ID"];
                Send(c);
            }
        }

        void OnMopUp(CGInstanceMonsterMopUpReq req)
        {
            GCInstanceMonsterMopUpAck ack = new GCInstanceMonsterMopUpAck();
            ack.instance_type = req.instance_type;
            Row d = Tables.Find("dungeon", req.id);
            PBInstance inst = InstanceOf(req.instance_type);
            PBInstanceMonster kills = inst.monsters.Find(m => m.id == req.id);
            if (d == null || !inst.star_infos.Exists(s => s.id == req.id))
                ack.error_code = Err.NotFound;
            else if (kills != null && kills.kill_times >= KillLimit(inst, d))
                ack.error_code = Err.Limit;
            else
            {
                List<Fighter> mine = MyFighters();
                bool win;
                Fight(mine, Me, MonsterFighters(d["对象ID"], 1), HeroRef(EHeroType.HT_Monster, req.id), out win);
                // 901: too weak to sweep this stage.
                ack.error_code = win ? Consume(Tables.Constant(EServerIntegerConstants.SIC_KillInstanceMonsterActionForceCost)) : 901u;
                if (ack.error_code == Err.Ok)
                {
                    ack.win = true;
                    ack.rewards = Give(LootOf(d["掉落ID"]));
                    GiveFightersExp(ack.rewards);
                    RecordWin(req.instance_type, inst, d, mine);
                }
            }
            Send(ack);
        }

        void OnMapFightStarGift(CGMapFightStarGiftReq req)
        {
            // gift_id = map * 10000 + type * 100 + idx: the idx-th chest of the main dungeon's
            // dungeon_main.txt row (普通宝箱 for normal stages, 精英宝箱 for hard ones), a [loot,
            // stars] pair, opens once its stages of that type hold the stars.
            GCMapFightStarGiftAck ack = new GCMapFightStarGiftAck();
            ack.gift_id = req.gift_id;
            uint map = req.gift_id / 10000, type = req.gift_id / 100 % 100, idx = req.gift_id % 100;
            PBInstance inst = InstanceOf(type);
            uint stars = 0;
            foreach (PBInstanceStarInfo s in inst.star_infos)
            {
                Row d = Tables.Find("dungeon", s.id);
                if (d != null && d["dungeonMainId"] == map)
                    stars += s.star;
            }
            Row main = Tables.Find("dungeon_main", map);
            List<uint[]> chests = main == null || type > 2 ? new List<uint[]>() : main.Lists(type == 2 ? "精英宝箱" : "普通宝箱");
            if (idx >= chests.Count)
                ack.err_code = Err.NotFound;
            else if (inst.rewarded_gift.Contains(req.gift_id))
                ack.err_code = Err.Limit;
            else if (stars < chests[(int)idx][1])
                ack.err_code = Err.Failed;
            else
            {
                inst.rewarded_gift.Add(req.gift_id);
                ack.loot_reward = Give(LootOf(chests[(int)idx][0]));
                GCMapFightStarGiftNtf ntf = new GCMapFightStarGiftNtf();
                ntf.gift_id = req.gift_id;
                Send(ntf);
            }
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
            // The joust with the rival a stage win met: all out it costs the consumption of
            // constant 709 and hits half again as hard; a win gives the coins its notice named.
            GCRoleJoustAck ack = new GCRoleJoustAck();
            if (joustRival == 0)
                ack.err_code = Err.NotFound;
            else if (req.add_attack_rate)
                ack.err_code = Consume(Tables.Constant(EServerIntegerConstants.SIC_InstanceJoustAddAttackConsumption));
            if (ack.err_code == Err.Ok)
            {
                bool win;
                ack.procedure = RoleFight(joustRival, req.add_attack_rate ? 150u : 100u, out win);
                if (win)
                    ack.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, JoustCoin(joustRival)));
                joustRival = 0;
            }
            Send(ack);
        }

        void OnCounterAttack(CGRoleCounterAttackReq req)
        {
            // The counter-attack on a rival whose joust the role lost (its system message): a win
            // takes back the coins that joust took.
            GCRoleCounterAttackAck ack = new GCRoleCounterAttackAck();
            uint rival = req.hero != null ? req.hero.id : 0;
            if (!IsOther(rival))
                ack.err_code = Err.NotFound;
            else
            {
                bool win;
                ack.procedure = RoleFight(rival, 100, out win);
                if (win)
                    ack.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, JoustCoin(rival)));
            }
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
            if (Tables.ItemType(req.template_id) != EItemType.IT_EquipFragment)
                ack.err_code = Err.NotFound;
            else
                ack.err_code = Consume(Tables.Constant(EServerIntegerConstants.SIC_BookFragmentSnatchAuthenticAirCost));
            if (ack.err_code == Err.Ok)
            {
                // A won fight takes the fragment from a robot, and from a player at the chance out of
                // 10000 that constants 1100-1102 give for a player of lower, equal or higher level;
                // else the draw of the failed rob gives the loot of constant 1104, beside two of
                // constant 1105 it shows.
                bool win;
                uint rival = req.hero != null ? req.hero.id : Ids.OtherRoles[0];
                ack.fight_procedure = RoleFight(rival, 100, out win);
                uint level = Ids.OtherLevels[Math.Max(0, Array.IndexOf(Ids.OtherRoles, rival))];
                EServerIntegerConstants rate = level < HeroLevel ? EServerIntegerConstants.SIC_BookFragmentSnatchLowerLevelPlayerSuccessRate
                    : level == HeroLevel ? EServerIntegerConstants.SIC_BookFragmentSnatchEqualLevelPlayerSuccessRate : EServerIntegerConstants.SIC_BookFragmentSnatchHigherLevelPlayerSuccessRate;
                ack.rob = win && (req.hero != null && req.hero.type == (uint)EHeroType.HT_Robot || Roll(Tables.Constant(rate)));
                ack.reward = ack.rob ? Give(Rules.ItemLoot(req.template_id, 1)) : Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, Ids.RobFailedCoin));
                if (win && !ack.rob)
                {
                    GCRobRaffleNtf raffle = new GCRobRaffleNtf();
                    raffle.show_reward1 = LootOf(Tables.Constant(EServerIntegerConstants.SIC_BookFragmentSnatchShowSingleLootId));
                    raffle.show_reward2 = LootOf(Tables.Constant(EServerIntegerConstants.SIC_BookFragmentSnatchShowSingleLootId));
                    raffle.get_reward = Give(LootOf(Tables.Constant(EServerIntegerConstants.SIC_BookFragmentSnatchSingleLootId)));
                    Send(raffle);
                }
                GCRobInfoChangeNtf ntf = new GCRobInfoChangeNtf();
                ntf.template_id = req.template_id;
                ntf.timestamp = Rules.Now();
                Send(ntf);
            }
            Send(ack);
        }

        void OnFragmentCompose(CGFragmentComposeReq req)
        {
            // equality_id is the fragments' equality flag (item.txt 同等ID); as many of them as
            // their 合成数量 make the item of their 子表ID.
            GCFragmentComposeAck ack = new GCFragmentComposeAck();
            ack.equality_id = req.equality_id;
            Row t = Tables.Rows("item").Find(i => (EItemType)i["物品类型"] == EItemType.IT_EquipFragment && i["同等ID"] == req.equality_id);
            if (t == null)
                ack.err_code = Err.NotFound;
            else
                ack.err_code = TakeItem(t["ID"], t["合成数量"]);
            if (ack.err_code == Err.Ok)
                ack.reward = Give(Loot(t["子表ID"], 1));
            Send(ack);
        }

        void OnFightIntervene(CGFightInterveneReq req)
        {
            // The inner-power contest is played on the client, which reports its outcome.
            GCFightInterveneAck ack = new GCFightInterveneAck();
            ack.camp1_win = req.camp1_win;
            if (req.camp1_win != 0)
                ack.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, Ids.InterveneWinCoin));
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
            // The next first-reach reward: the sword_rank_reward.txt row of the nearest better rank.
            Row next = Tables.Rows("sword_rank_reward").Where(r => r["排名"] < account.ArenaRank).OrderBy(r => r["排名"]).LastOrDefault();
            if (next != null)
            {
                ack.next_reward_rank = next["排名"];
                ack.next_reward_gold = next["第一次排名奖励"];
            }
            Send(ack);
        }

        void OnSwordArenaChallenge(CGSwordArenaChallengeReq req)
        {
            // A challenge costs the consumption of constant 905; a win takes the rival's rank if
            // it is better and gives the arena points and coins of Ids, and adds one to the
            // streak of wins, which a loss resets.
            GCSwordArenaChallengeAck ack = new GCSwordArenaChallengeAck();
            ack.err_code = Consume(Tables.Constant(EServerIntegerConstants.SIC_SwordArenaChallengeAuthenticAirCost));
            if (ack.err_code == Err.Ok)
            {
                // The client counts today's attempts left from this daily var.
                PBDailyRoleVar used = Role.properties.daily_vars.Find(v => v.id == (uint)ERoleDailyVars.RV_DAILY_SwordArenaChallengeTimes);
                SetDaily(ERoleDailyVars.RV_DAILY_SwordArenaChallengeTimes, (used != null && used.last_reset_timestamp >= Rules.TodayStart() ? used.val : 0) + 1);
                uint rival = req.hero != null ? req.hero.id : Ids.OtherRoles[0];
                uint rank = RankOf(rival);
                bool win;
                ack.fight_procedure = RoleFight(rival, 100, out win);
                SetInts((uint)ERoleIntVars.RV_INT_SwordArenaContinueWinTimes, win ? Int(ERoleIntVars.RV_INT_SwordArenaContinueWinTimes) + 1 : 0);
                if (win)
                {
                    if (rank < account.ArenaRank)
                        account.ArenaRank = rank;
                    account.ArenaPoints += Ids.ArenaWinPoints;
                    SetInts((uint)ERoleIntVars.RV_INT_SwordArenaIntegral, account.ArenaPoints);
                    ack.loot_reward = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, Ids.ArenaWinCoin));
                }
            }
            Send(ack);
        }

        #endregion

        #region wrest slot

        void OnWrestSlot(CGWrestSlotReq req)
        {
            // The slots are WrestSlotConfig ids 1..3; the client keeps the first as the safe area,
            // where nobody is listed. The others are held by rivals, or by me once I won one. The
            // reward is what the role has earned in the slots in all.
            GCWrestSlotAck ack = new GCWrestSlotAck();
            for (uint i = 2; i <= 3; ++i)
            {
                PBWrestSlotUnitInfo unit = new PBWrestSlotUnitInfo();
                unit.id = i;
                unit.role_id = account.WrestSlotHeld == unit.id ? Ids.RoleId : Ids.OtherRoles[i - 2];
                ack.info.Add(unit);
            }
            if (account.WrestSlotEarned > 0)
                ack.loot_reward = Rules.ParamLoot(EParamAwardType.PAT_Coin, account.WrestSlotEarned);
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
                SetDaily(ERoleDailyVars.RV_DAILY_WrestSlotTime, Daily(ERoleDailyVars.RV_DAILY_WrestSlotTime) + 1);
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
            // Leaving pays the slot's income (the loot of its wrest_slot.txt 收益值, times its 倍率 in
            // 10000) for each minute begun there; the notice tells that the slot has no holder now.
            GCLeaveWrestSlotAck ack = new GCLeaveWrestSlotAck();
            Row slot = Tables.Find("wrest_slot", req.id);
            if (account.WrestSlotHeld == 0 || account.WrestSlotHeld != req.id || slot == null)
                ack.err_code = Err.NotFound;
            Send(ack);
            if (ack.err_code == Err.Ok)
            {
                GCWrestSlotRewardNtf ntf = new GCWrestSlotRewardNtf();
                ntf.id = req.id;
                ntf.active_time = Rules.Now() - account.WrestSlotSince;
                PBLootReward loot = LootOf(slot["收益值"]);
                foreach (PBParamLootAward p in loot.param_awards)
                {
                    p.value = (uint)((ulong)p.value * slot["倍率"] * Math.Max(1, (ntf.active_time + 59) / 60) / 10000);
                    if (p.param_award_type == (uint)EParamAwardType.PAT_Coin)
                        account.WrestSlotEarned += p.value;
                }
                ntf.loot_reward = Give(loot);
                account.WrestSlotHeld = 0;
                Send(ntf);
            }
        }

        #endregion

        #region world boss

        /// <summary>The world boss's monster (world_boss.txt 怪物ID).</summary>
        static uint WorldBossId()
        {
            return Tables.Rows("world_boss")[0].Numbers("怪物ID")[0];
        }

        void OnWorldBossInfos(CGWorldBossInfosReq req)
        {
            GCWorldBossInfosAck ack = new GCWorldBossInfosAck();
            ack.boss_id = WorldBossId();
            ack.blood = account.WorldBossHp;
            ack.max_blood = Ids.WorldBossHp;
            ack.count = 1;
            Send(ack);
        }

        void OnWorldBossAttackInfos(CGWorldBossAttakInfosReq req)
        {
            GCWorldBossAttakInfosAck ack = new GCWorldBossAttakInfosAck();
            ack.boss_id = WorldBossId();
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
            // One attack per cooldown of the boss's world_boss.txt row (revive clears the wait);
            // each bought "add attack" adds constant 1706 in 10000. An attack gives the row's
            // participation loot, the killing one its last-hit loot too.
            Row row = Tables.Rows("world_boss")[0];
            GCWorldBossAttackAck ack = new GCWorldBossAttackAck();
            ack.boss_id = WorldBossId();
            if (account.WorldBossHp == 0)
                ack.err_code = Err.Limit;
            else if (Rules.Now() < worldBossNextAttack)
                ack.err_code = Err.Failed;
            else
            {
                List<Fighter> mine = MyFighters();
                foreach (Fighter f in mine)
                    f.Attack = f.Attack * (10000 + Tables.Constant(EServerIntegerConstants.SIC_WorldBossPerAttackAdd) * worldBossAddAttack) / 10000;
                Fighter boss = MonsterFighters(WorldBossId(), 1)[0];
                boss.MaxHp = boss.Hp = account.WorldBossHp;
                boss.Attack = Ids.WorldBossAttack;
                bool win;
                ack.fight_procedure = Fight(mine, Me, new List<Fighter> { boss }, HeroRef(EHeroType.HT_Monster, WorldBossId()), out win);
                ack.this_hurt = account.WorldBossHp - boss.Hp;
                account.WorldBossHp = boss.Hp;
                account.WorldBossMyHurt += ack.this_hurt;
                ack.hurted = account.WorldBossMyHurt;
                worldBossNextAttack = Rules.Now() + row["攻击冷却"];
                ack.next_timestamp = worldBossNextAttack;
                ack.loot_reward = Give(LootOf(row["参与掉落"]));
                if (account.WorldBossHp == 0)
                {
                    CGWorldBossLastHurtNtf last = new CGWorldBossLastHurtNtf();
                    last.boss_id = WorldBossId();
                    last.loot_reward = Give(LootOf(row["最后一击掉落"]));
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

        /// <summary>The spot of blood_fight.txt the role stands at (null past the last).</summary>
        Row BloodFightSpot()
        {
            return Tables.Find("blood_fight", account.BloodFightSpot);
        }

        /// <summary>Today's runs ended and the runs a day has (vip_control.txt, the row of
        /// VCT_BloodFight for the role's VIP level).</summary>
        uint BloodFightRunsLeft()
        {
            Row row = null;
            foreach (Row r in Tables.Rows("vip_control"))
            {
                if (r["controlType"] == (uint)EVIPControlType.VCT_BloodFight && r["vipLevel"] <= VipLevel() && (row == null || r["vipLevel"] > row["vipLevel"]))
                    row = r;
            }
            uint runs = row != null ? row["param"] : 0;
            uint used = Int(ERoleIntVars.RV_INT_BloodFightTimestamp) >= Rules.TodayStart() ? Int(ERoleIntVars.RV_INT_BloodFightTimes) : 0;
            return runs > used ? runs - used : 0;
        }

        /// <summary>
        /// Sends the ladder as the client shows it: the spot and the stars; at a monster spot
        /// (类型 1) its three difficulties, whose star factor is the stars its win multiplies; at a
        /// buff spot (类型 2) three buffs of fight_buff.txt from its 子表ID on, for 3, 6 and 9
        /// stars; yesterday's best spot, up to which the sweep goes. The role starts with the whole
        /// ladder as yesterday's best.
        /// </summary>
        void SyncBloodFight()
        {
            Row spot = BloodFightSpot();
            bool monster = spot != null && spot["类型"] == 1 && Int(ERoleIntVars.RV_INT_BloodFightDead) == 0;
            List<uint> values = new List<uint>
            {
                (uint)ERoleIntVars.RV_INT_BloodFightSpot, account.BloodFightSpot,
                (uint)ERoleIntVars.RV_INT_BloodFightCurrentStars, account.BloodFightStars,
                (uint)ERoleIntVars.RV_INT_BloodFightYestodayBestSpots, (uint)Tables.Rows("blood_fight").Count,
            };
            ERoleIntVars[] factors = { ERoleIntVars.RV_INT_BloodFightMonsterStarFactor1, ERoleIntVars.RV_INT_BloodFightMonsterStarFactor2, ERoleIntVars.RV_INT_BloodFightMonsterStarFactor3 };
            ERoleIntVars[] buffs = { ERoleIntVars.RV_INT_BloodFightBuff1, ERoleIntVars.RV_INT_BloodFightBuff2, ERoleIntVars.RV_INT_BloodFightBuff3 };
            ERoleIntVars[] demands = { ERoleIntVars.RV_INT_BloodFightBuff1DemandStar, ERoleIntVars.RV_INT_BloodFightBuff2DemandStar, ERoleIntVars.RV_INT_BloodFightBuff3DemandStar };
            for (uint i = 0; i < 3; ++i)
            {
                bool buff = spot != null && spot["类型"] == 2 && Tables.Find("fight_buff", spot["子表ID"] + i) != null;
                values.AddRange(new[] { (uint)factors[i], monster ? i + 1 : 0, (uint)buffs[i], buff ? spot["子表ID"] + i : 0, (uint)demands[i], buff ? 3 * (i + 1) : 0 });
            }
            SetInts(values.ToArray());
        }

        /// <summary>Moves past the spot just taken: today's best is kept, and a treasure spot
        /// that comes next is told with its loot.</summary>
        void NextBloodFightSpot()
        {
            if (account.BloodFightSpot > Int(ERoleIntVars.RV_INT_BloodFightTodayBestSpots))
                SetInts((uint)ERoleIntVars.RV_INT_BloodFightTodayBestSpots, account.BloodFightSpot);
            account.BloodFightSpot++;
            Row spot = BloodFightSpot();
            if (spot != null && spot["类型"] == 3)
            {
                account.BloodFightTreasure = LootOf(spot["子表ID"]);
                Send(new GCBloodFightTreasureNtf { reward = account.BloodFightTreasure });
            }
        }

        /// <summary>A lost fight ends the run and uses one of the day's runs.</summary>
        void EndBloodFightRun()
        {
            uint used = Int(ERoleIntVars.RV_INT_BloodFightTimestamp) >= Rules.TodayStart() ? Int(ERoleIntVars.RV_INT_BloodFightTimes) : 0;
            SetInts((uint)ERoleIntVars.RV_INT_BloodFightTimes, used + 1, (uint)ERoleIntVars.RV_INT_BloodFightTimestamp, Rules.Now(),
                (uint)ERoleIntVars.RV_INT_BloodFightDead, 1);
            SyncBloodFight();
            Send(new GCBloodFightForceQuitNtf());
        }

        /// <summary>The fight at a monster spot: its monster.txt row, its hp and attack times the
        /// difficulty.</summary>
        PBFightProcedure BloodFight(uint index, out bool win)
        {
            Row spot = BloodFightSpot();
            return Fight(MyFighters(), Me, MonsterFighters(spot["子表ID"], index), HeroRef(EHeroType.HT_Monster, spot["子表ID"]), out win);
        }

        void OnBloodFightChooseMonster(CGBloodFightChooseMonsterReq req)
        {
            // A win gives the fight's stars times the difficulty (1..3), as the result screen shows
            // them, and Ids.BloodFightCoinPerDifficulty coins a difficulty; a loss ends the run.
            GCBloodFightChooseMonsterAck ack = new GCBloodFightChooseMonsterAck();
            Row spot = BloodFightSpot();
            if (req.index < 1 || req.index > 3 || spot == null || spot["类型"] != 1 || Int(ERoleIntVars.RV_INT_BloodFightDead) != 0)
                ack.err_code = Err.NotFound;
            else if (BloodFightRunsLeft() == 0)
                ack.err_code = Err.Limit;
            else
            {
                bool win;
                ack.fight_procedure = BloodFight(req.index, out win);
                ack.factor = req.index;
                if (win)
                {
                    ack.stars = FightStars(ack.fight_procedure) * req.index;
                    account.BloodFightStars += ack.stars;
                    ack.rewards = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, Ids.BloodFightCoinPerDifficulty * req.index));
                    NextBloodFightSpot();
                    SyncBloodFight();
                }
                else
                    EndBloodFightRun();
                ack.pos = account.BloodFightSpot;
            }
            Send(ack);
        }

        void OnBloodFightChooseBuff(CGBloodFightChooseBuffReq req)
        {
            // At a buff spot one of its buffs is bought with its stars, and the run goes on.
            GCBloodFightChooseBuffAck ack = new GCBloodFightChooseBuffAck();
            ack.index = req.index;
            Row spot = BloodFightSpot();
            uint buff = spot != null && spot["类型"] == 2 && req.index >= 1 && req.index <= 3 ? spot["子表ID"] + req.index - 1 : 0;
            uint cost = 3 * req.index;
            if (buff == 0 || Tables.Find("fight_buff", buff) == null)
                ack.err_code = Err.NotFound;
            else if (account.BloodFightStars < cost)
                ack.err_code = Err.Failed;
            else
            {
                account.BloodFightStars -= cost;
                ack.chosen_buff = buff;
                ack.consume_stars = cost;
                if (Role.blood_fight_buff_infos == null)
                    Role.blood_fight_buff_infos = new PBBloodFightBuffInfos();
                Role.blood_fight_buff_infos.buffs.Add(buff);
                NextBloodFightSpot();
                SyncBloodFight();
                GCBloodFightBuffInfosChangeNtf ntf = new GCBloodFightBuffInfosChangeNtf();
                ntf.infos = Role.blood_fight_buff_infos;
                Send(ntf);
            }
            Send(ack);
        }

        void OnBloodFightChooseTreasure(CGBloodFightChooseTreasureReq req)
        {
            // At a treasure spot its loot (the spot's 子表ID) is handed in, and the run goes on.
            GCBloodFightChooseTreasureAck ack = new GCBloodFightChooseTreasureAck();
            if (account.BloodFightTreasure == null)
                ack.err_code = Err.Failed;
            else
            {
                ack.rewards = Give(account.BloodFightTreasure);
                account.BloodFightTreasure = null;
                NextBloodFightSpot();
                SyncBloodFight();
            }
            Send(ack);
        }

        void OnBloodFightReset(CGBloodFightResetReq req)
        {
            // A new run from the first spot, while the day has runs left; the values go before
            // the answer, which redraws the ladder from them.
            GCBloodFightResetAck ack = new GCBloodFightResetAck();
            if (BloodFightRunsLeft() == 0)
                ack.error_code = Err.Limit;
            else
            {
                account.BloodFightSpot = 1;
                account.BloodFightStars = 0;
                account.BloodFightTreasure = null;
                Role.blood_fight_buff_infos = new PBBloodFightBuffInfos();
                SetInts((uint)ERoleIntVars.RV_INT_BloodFightDead, 0);
                SyncBloodFight();
            }
            Send(ack);
        }

        void OnGetBloodFightRank(CGGetBloodFightRankReq req)
        {
            // The role by today's best spot and the other roles by theirs, best first; the
            // stand-in keeps one ranking for every card tier the request names.
            GCGetBloodFightRankAck ack = new GCGetBloodFightRankAck();
            ack.type = req.type;
            List<PBBloodFightRankItem> all = new List<PBBloodFightRankItem>();
            all.Add(new PBBloodFightRankItem { role_id = Ids.RoleId, level = HeroLevel, nick = Rules.GetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Nick), final_spot = Int(ERoleIntVars.RV_INT_BloodFightTodayBestSpots) });
            for (int i = 0; i < Ids.OtherRoles.Length; ++i)
                all.Add(new PBBloodFightRankItem { role_id = Ids.OtherRoles[i], level = Ids.OtherLevels[i], nick = Ids.OtherNicks[i], final_spot = Ids.OtherBloodFightSpots[i] });
            ack.rank.AddRange(all.OrderByDescending(r => r.final_spot));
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
            // Sweeps the spot, up to yesterday's best: a monster at difficulty 1, or a treasure
            // handed in (a buff spot is chosen on the ladder).
            GCBloodFightMopUpAck ack = new GCBloodFightMopUpAck();
            Row spot = BloodFightSpot();
            if (spot == null || spot["类型"] == 2 || account.BloodFightSpot > Tables.Rows("blood_fight").Count || Int(ERoleIntVars.RV_INT_BloodFightDead) != 0)
                ack.error_code = Err.NotFound;
            else if (spot["类型"] == 3)
            {
                ack.win = true;
                ack.rewards = Give(account.BloodFightTreasure ?? LootOf(spot["子表ID"]));
                account.BloodFightTreasure = null;
                NextBloodFightSpot();
                SyncBloodFight();
            }
            else
            {
                bool win;
                PBFightProcedure proc = BloodFight(1, out win);
                ack.win = win;
                ack.factor = 1;
                if (win)
                {
                    ack.stars = FightStars(proc);
                    account.BloodFightStars += ack.stars;
                    ack.rewards = Give(Rules.ParamLoot(EParamAwardType.PAT_Coin, 200));
                    NextBloodFightSpot();
                    SyncBloodFight();
                }
                else
                    EndBloodFightRun();
            }
            Send(ack);
        }

        #endregion
    }
}
