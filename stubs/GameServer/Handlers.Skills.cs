// Stand-in for the game's game server: a fighter's turn in a fight (the fight rule of
// Handlers.Fights.cs): a plain hit, the active skill of its lowest skill slot (skill.txt) when its
// charge allows, or the joint skill (compose_skill.txt) of its line-up once the members' turns have
// filled its 怒气; a cast lays the skill's status (statu.txt), settled at the start of the next rounds.
using System;
using System.Collections.Generic;
using System.Linq;
using data;

namespace GameServerStandIn
{
    partial class GameSession
    {
        /// <summary>The fighter's turn: its attack added to the round. False when no foe is left.</summary>
        bool Attack(PBRound round, Fighter f, List<Fighter> foes, List<Fighter> friends)
        {
            if (!Alive(foes))
                return false;

            PBAttackPrimitive hit = new PBAttackPrimitive();
            List<Fighter> attackers = new List<Fighter> { f };
            uint skill = 0, level = 1;
            Row compose = Tables.Rows("compose_skill").Find(r => Members(r).Contains(f.Template)
                && Members(r).All(t => friends.Exists(x => x.Template == t && x.Hp > 0)));
            List<uint> members = compose != null ? Members(compose) : null;
            if (compose != null && friends.Where(x => members.Contains(x.Template)).Sum(x => x.Rage) >= compose["怒气"])
            {
                hit.compose_skill_id = compose["ID"];
                skill = compose["技能ID"];
                attackers = friends.FindAll(x => x.Hp > 0 && members.Contains(x.Template));
                attackers.ForEach(x => x.Rage = 0);
            }
            else
            {
                f.Rage++;
                if (f.Skill != 0 && Charge(ref f.SkillCharge, Tables.Sub("skill", f.Skill)["技能发动概率"]))
                {
                    skill = f.Skill;
                    level = f.SkillLevel;
                }
            }

            // Ranges (ESkillEffectType): 0 one, 1 the row (positions by threes), 2 the column, 3 all.
            Row row = skill != 0 ? Tables.Sub("skill", skill) : null;
            uint range = row != null ? row["攻击范围"] : 0;
            Fighter target = foes.Find(x => x.Hp > 0 && (row == null || x.Pos / 3 + 1 >= row["攻击排"])) ?? foes.Find(x => x.Hp > 0);
            List<Fighter> targets = foes.FindAll(x => x.Hp > 0 && (x == target || range == 1 && x.Pos / 3 == target.Pos / 3
                || range == 2 && x.Pos % 3 == target.Pos % 3 || range == 3));
            bool status = row != null && row["状态ID"] != 0 && Charge(ref f.StatusCharge, row["状态发动概率"]);
            foreach (Fighter a in attackers)
            {
                PBAttacker pa = new PBAttacker();
                pa.camp = a.Camp;
                pa.pos = a.Pos;
                pa.skill = skill;
                pa.major_target_camp = target.Camp;
                pa.major_target_pos = target.Pos;
                hit.attackers.Add(pa);
            }
            foreach (Fighter t in targets)
            {
                PBDefender d = new PBDefender();
                d.camp = t.Camp;
                d.pos = t.Pos;
                d.skill = skill;
                for (int i = 0; i < attackers.Count; ++i)
                {
                    uint power = attackers[i].Attack + (row != null ? SkillHit(attackers[i], row, level) : 0);
                    uint hurt = Math.Min(Math.Max(1, power > t.Defence / 2 ? power - t.Defence / 2 : 1), t.Hp);
                    t.Hp -= hurt;
                    attackers[i].Dealt += hurt;
                    d.hurt += hurt;
                }
                if (status && t.Hp > 0 && t.StatusRounds == 0)
                {
                    t.Status = row["状态ID"];
                    t.StatusRounds = Tables.Find("statu", t.Status)["持续回合数"];
                    d.status.Add(t.Status);
                }
                hit.defenders.Add(d);
            }
            round.attacks.Add(hit);
            return true;
        }

        static List<uint> Members(Row compose)
        {
            List<uint> members = new List<uint>();
            for (int i = 1; i <= 5; ++i)
            {
                if (compose["侠客" + i] != 0)
                    members.Add(compose["侠客" + i]);
            }
            return members;
        }

        /// <summary>Adds the rate (of 10000) to the charge; when it is full, takes 10000 off and says so.</summary>
        static bool Charge(ref uint charge, uint rate)
        {
            charge += rate;
            if (charge < 10000)
                return false;
            charge -= 10000;
            return true;
        }

        /// <summary>The skill's own hit (formula.lua skill.get_ratio, over 100, as Warrior.GetHurt reads it).</summary>
        static uint SkillHit(Fighter a, Row skill, uint level)
        {
            double power = a.InnerPower * skill["内功比例"] + a.Outer * skill["外功比例"] + a.Agility * skill["轻功比例"];
            return (uint)(power * skill["伤害系数"] / 100 * (1 + level / 10.0)) / 100;
        }

        /// <summary>A round's start (Fight, before its turns) for a fighter under a status: one of its
        /// rounds spent, and what a StatusType_Hurt status takes off its hp in the round's status
        /// balances of its camp.</summary>
        static void Settle(PBRound round, Fighter x)
        {
            if (x.Hp == 0 || x.StatusRounds == 0)
                return;
            x.StatusRounds--;
            Row statu = Tables.Find("statu", x.Status);
            if (statu["状态类型"] != (uint)EStatusType.StatusType_Hurt)
                return;
            PBStatusBalance b = new PBStatusBalance();
            b.camp = x.Camp;
            b.pos = x.Pos;
            b.status = x.Status;
            b.hurt = Math.Min(statu["值"], x.Hp);
            x.Hp -= b.hurt;
            if (x.Camp == 1)
                (round.status_balances1 = round.status_balances1 ?? new PBStatusBalances()).status_balances.Add(b);
            else
                (round.status_balances2 = round.status_balances2 ?? new PBStatusBalances()).status_balances.Add(b);
        }
    }
}
