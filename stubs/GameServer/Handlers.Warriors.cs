// Stand-in for the game's game server: the bag, warriors, equipment, skills, gems, meridians and
// formation requests. Costs are paid from the role's coins, gold and items; levels and stars are
// raised by the plain rules in Rules.cs.
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace GameServerStandIn
{
    partial class GameSession
    {
        /// <summary>
        /// Handles the session's requests on bag items, warriors, equipment, skills, gems,
        /// meridians, develop tries and formation places, which RegisterWarriors wires to their
        /// request types. Most handlers build an ack and check the role's state through lookups
        /// such as FindEquip and FindSkill. They change nothing unless the ack's err_code is still
        /// Err.Ok, and then send their notifications before the ack. The shared random field rolls
        /// develop gains and new acupoint ids. The swallow handlers for equipment, skills and form
        /// books gather their food first, keeping any failure in err_code, then turn the added exp
        /// into levels or stars in a loop. OnLianHua queues its removals as actions and runs them
        /// only when no id failed, while Place keeps fight and five-element positions in separate
        /// lists, holds the hero's fight place apart and handles a drop on the hero by calling
        /// itself for the hero.
        /// </summary>
        readonly Random random = new Random();

        void RegisterWarriors()
        {
            On<CGChangeIconReq>(OnChangeIcon);
            On<CGChangeIconStatusReq>(OnChangeIconStatus);
            On<CGUseItemReq>(OnUseItem);
            On<CGSellItemReq>(OnSellItem);
            On<CGSoulRecuitReq>(OnSoulRecruit);
            On<CGInstallEquipReq>(OnInstallEquip);
            On<CGUninstallEquipReq>(OnUninstallEquip);
            On<CGInstallSkillReq>(OnInstallSkill);
            On<CGUninstallSkillReq>(OnUninstallSkill);
            On<CGUpgradeEquipReq>(req => { GCUpgradeEquipAck ack = new GCUpgradeEquipAck(); ack.err_code = UpgradeEquip(req.id, false); Send(ack); });
            On<CGFastUpgradeEquipReq>(req => { GCFastUpgradeEquipAck ack = new GCFastUpgradeEquipAck(); ack.err_code = UpgradeEquip(req.id, true); Send(ack); });
            On<CGEquipSwallowReq>(OnEquipSwallow);
            On<CGGemInlayReq>(OnGemInlay);
            On<CGGemUnInlayReq>(OnGemUnInlay);
            On<CGGemInEquipSyntheticReq>(OnGemInEquipSynthetic);
            On<CGUpgradeSkillReq>(OnUpgradeSkill);
            On<CGUpQualityReq>(OnUpQuality);
            On<CGStarUpgradeReq>(OnStarUpgrade);
            On<CGWarriorDevelopReq>(OnWarriorDevelop);
            On<CGSaveWarriorDevelopReq>(OnSaveWarriorDevelop);
            On<CGCancleWarriorDevelopReq>(OnCancelWarriorDevelop);
            On<CGResetWarriorDevelopReq>(OnResetWarriorDevelop);
            On<CGChangeAcupointReq>(OnChangeAcupoint);
            On<CGAcupointSaveReq>(OnAcupointSave);
            On<CGAcupointEngulfReq>(OnAcupointEngulf);
            On<CGWarriorEngulfReq>(OnWarriorEngulf);
            On<CGLianHuaReq>(OnLianHua);
            On<CGSetFightWarriorReq>(req => { GCSetFightWarriorAck ack = new GCSetFightWarriorAck(); ack.err_code = Place(req.template_id, req.pos, false); Send(ack); });
            On<CGSetFiveElementWarriorReq>(req => { GCSetFiveElementWarriorAck ack = new GCSetFiveElementWarriorAck(); ack.err_code = Place(req.template_id, req.pos, true); Send(ack); });
            On<CGInstallFormBookReq>(OnInstallFormBook);
            On<CGUpgradeFormBookReq>(OnUpgradeFormBook);
        }

        void OnChangeIcon(CGChangeIconReq req)
        {
            // The change costs the consumption row of constant 2305; the new icon waits for
            // review, and the next status request passes it.
            GCChangeIconAck ack = new GCChangeIconAck();
            ack.icon_url = req.icon_url;
            ack.err_code = Consume(Tables.Constant(EServerIntegerConstants.SIC_ChangeIcon));
            if (ack.err_code == Err.Ok)
            {
                account.IconPending = req.icon_url;
                Rules.SetStringProp(Hero, EWarriorStringProps.WarriorStringProps_NotCheckedIcon, req.icon_url);
            }
            Send(ack);
        }

        void OnChangeIconStatus(CGChangeIconStatusReq req)
        {
            GCChangeIconStatusAck ack = new GCChangeIconStatusAck();
            if (account.IconPending != null)
            {
                Rules.SetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Icon, account.IconPending);
                Rules.SetStringProp(Hero, EWarriorStringProps.WarriorStringProps_NotCheckedIcon, string.Empty);
                account.IconPending = null;
                ack.suc = true;
            }
            ack.icon_url = Rules.GetStringProp(Hero, EWarriorStringProps.WarriorStringProps_Icon);
            Send(ack);
        }

        void OnUseItem(CGUseItemReq req)
        {
            GCUseItemAck ack = new GCUseItemAck();
            ack.template_id = req.template_id;
            ack.num = req.num;
            // A box opens into the loot of its box.txt row, once each; the exp pill gives the hero
            // its swallow exp (item.txt 吞噬经验).
            uint num = Math.Max(1, req.num);
            Row box = Tables.ItemType(req.template_id) == EItemType.IT_Box ? Tables.Sub("box", req.template_id) : null;
            if (box == null && req.template_id != Ids.ExpPill)
                ack.err_code = Err.Failed;
            else
                ack.err_code = TakeItem(req.template_id, num);
            if (ack.err_code == Err.Ok)
            {
                if (box != null)
                {
                    PBLootReward loot = new PBLootReward();
                    for (uint i = 0; i < num; ++i)
                        Merge(loot, LootOf(box["掉落表ID"]));
                    GCOpenTreasureBoxNtf ntf = new GCOpenTreasureBoxNtf();
                    ntf.rewards = Give(loot);
                    Send(ntf);
                }
                else
                {
                    Give(Rules.ParamLoot(EParamAwardType.PAT_Exp, Tables.Item(req.template_id)["吞噬经验"] * num));
                }
            }
            Send(ack);
        }

        void OnSellItem(CGSellItemReq req)
        {
            GCSelltemAck ack = new GCSelltemAck();
            PBBaseWarrior wearer;
            PBBaseWarrior owner;
            PBEquip equip = FindEquip(req.id, out wearer);
            PBSkill skill = equip == null ? FindSkill(req.id, out owner) : null;
            if (equip != null && wearer == null)
            {
                ack.coin = Rules.RefineCoin(equip.quality, equip.stars) / 2 + Rules.SwallowGainCoin(equip.cost);
                RemoveEquipFromBag(equip);
            }
            else if (skill != null && FindSkill(req.id, out owner) != null && owner == null)
            {
                ack.coin = Rules.RefineCoin(Tables.Quality(skill.template_id), 0) / 2;
                RemoveSkillFromBag(skill);
            }
            else
                ack.err_code = Err.NotFound;
            if (ack.err_code == Err.Ok)
                AddInt(ERoleIntVars.RV_INT_Coin, ack.coin);
            Send(ack);
        }

        void OnSoulRecruit(CGSoulRecuitReq req)
        {
            // The request names the soul item (its 子表ID is the warrior); a warrior id is taken
            // as well.
            bool isSoul = Tables.ItemType(req.template_id) == EItemType.IT_CardFragment;
            uint warrior = isSoul ? Tables.Item(req.template_id)["子表ID"] : req.template_id;
            uint soul = isSoul ? req.template_id : SoulOf(req.template_id);
            GCSoulRecuitAck ack = new GCSoulRecuitAck();
            ack.warrior_id = warrior;
            if (soul == 0)
                ack.err_code = Err.NotFound;
            else if (HasWarrior(warrior))
                ack.err_code = Err.Limit;
            else
                ack.err_code = TakeItem(soul, Rules.RecruitCost(Tables.Quality(soul)));
            if (ack.err_code == Err.Ok)
                AddCard(warrior);
            Send(ack);
        }

        void OnInstallEquip(CGInstallEquipReq req)
        {
            GCInstallEquipAck ack = new GCInstallEquipAck();
            PBBaseWarrior warrior = FindWarrior(req.warrior);
            PBBaseWarrior wearer;
            PBEquip equip = FindEquip(req.id, out wearer);
            if (warrior == null || equip == null || wearer != null)
                ack.err_code = Err.NotFound;
            else
            {
                RemoveEquipFromBag(equip);
                PBEquip old = RoleFactory.Wear(warrior, equip);
                if (old != null)
                {
                    GCEquipSlotsDelEquipNtf del = new GCEquipSlotsDelEquipNtf();
                    del.warrior = warrior.template_id;
                    del.id = old.id;
                    Send(del);
                    Role.bags.equips.Add(old);
                    GCBagsAddEquipNtf back = new GCBagsAddEquipNtf();
                    back.equip = old;
                    Send(back);
                }
                GCEquipSlotsAddEquipNtf add = new GCEquipSlotsAddEquipNtf();
                add.warrior = warrior.template_id;
                add.equip = equip;
                Send(add);
                SyncWarrior(warrior);
            }
            Send(ack);
        }

        void OnUninstallEquip(CGUninstallEquipReq req)
        {
            GCUninstallEquipAck ack = new GCUninstallEquipAck();
            PBBaseWarrior wearer;
            PBEquip equip = FindEquip(req.id, out wearer);
            if (equip == null || wearer == null || wearer.template_id != req.warrior)
                ack.err_code = Err.NotFound;
            else
            {
                wearer.equip_slots.slots.RemoveAll(s => Same(s.equip.id, req.id));
                GCEquipSlotsDelEquipNtf del = new GCEquipSlotsDelEquipNtf();
                del.warrior = wearer.template_id;
                del.id = equip.id;
                Send(del);
                Role.bags.equips.Add(equip);
                GCBagsAddEquipNtf back = new GCBagsAddEquipNtf();
                back.equip = equip;
                Send(back);
                SyncWarrior(wearer);
            }
            Send(ack);
        }

        void OnInstallSkill(CGInstallSkillReq req)
        {
            GCInstallSkillAck ack = new GCInstallSkillAck();
            PBBaseWarrior warrior = FindWarrior(req.warrior);
            PBBaseWarrior owner;
            PBSkill skill = FindSkill(req.id, out owner);
            if (warrior == null || skill == null || owner != null)
                ack.err_code = Err.NotFound;
            // The client numbers skill slots from 0, as many as the warrior's level opens.
            else if (req.pos >= warrior.skill_slots.size)
                ack.err_code = Err.Limit;
            else
            {
                RemoveSkillFromBag(skill);
                PBSkillSlot old = warrior.skill_slots.slots.Find(s => s.pos == req.pos);
                if (old != null)
                {
                    warrior.skill_slots.slots.Remove(old);
                    GCSkillSlotsDelSkillNtf del = new GCSkillSlotsDelSkillNtf();
                    del.warrior = warrior.template_id;
                    del.id = old.skill.id;
                    Send(del);
                    Role.bags.skills.Add(old.skill);
                    GCBagsAddSkillNtf back = new GCBagsAddSkillNtf();
                    back.skill = old.skill;
                    Send(back);
                }
                PBSkillSlot slot = new PBSkillSlot();
                slot.pos = req.pos;
                slot.skill = skill;
                warrior.skill_slots.slots.Add(slot);
                GCSkillSlotsAddSkillNtf add = new GCSkillSlotsAddSkillNtf();
                add.warrior = warrior.template_id;
                add.skill = skill;
                add.pos = req.pos;
                Send(add);
                SyncWarrior(warrior);
            }
            Send(ack);
        }

        void OnUninstallSkill(CGUninstallSkillReq req)
        {
            GCUninstallSkillAck ack = new GCUninstallSkillAck();
            PBBaseWarrior owner;
            PBSkill skill = FindSkill(req.id, out owner);
            if (skill == null || owner == null || owner.template_id != req.warrior)
                ack.err_code = Err.NotFound;
            else
            {
                owner.skill_slots.slots.RemoveAll(s => Same(s.skill.id, req.id));
                GCSkillSlotsDelSkillNtf del = new GCSkillSlotsDelSkillNtf();
                del.warrior = owner.template_id;
                del.id = skill.id;
                Send(del);
                Role.bags.skills.Add(skill);
                GCBagsAddSkillNtf back = new GCBagsAddSkillNtf();
                back.skill = skill;
                Send(back);
                SyncWarrior(owner);
            }
            Send(ack);
        }

        /// <summary>Raises equipment one level, or (fast) as many levels as the coins allow, never past
        /// the hero's level (the cap the client shows).</summary>
        uint UpgradeEquip(PBUniqueId id, bool fast)
        {
            PBBaseWarrior wearer;
            PBEquip equip = FindEquip(id, out wearer);
            if (equip == null)
                return Err.NotFound;
            uint coins = Int(ERoleIntVars.RV_INT_Coin);
            uint total = 0;
            uint levels = 0;
            uint err = Err.Ok;
            do
            {
                if (equip.level >= Rules.EquipMaxLevel(equip.quality) || equip.level >= HeroLevel)
                {
                    err = Err.MaxLevel;
                    break;
                }
                uint coin = Rules.EquipUpgradeCoin(equip);
                if (total + coin > coins)
                {
                    err = Err.NoCoin;
                    break;
                }
                total += coin;
                equip.level++;
                equip.cost += coin;
                levels++;
            } while (fast);
            if (levels == 0)
                return err;
            Pay(total, 0);
            SyncEquip(equip, wearer);
            return Err.Ok;
        }

        void OnEquipSwallow(CGEquipSwallowReq req)
        {
            GCEquipSwallowAck ack = new GCEquipSwallowAck();
            PBBaseWarrior wearer;
            PBEquip equip = FindEquip(req.id, out wearer);
            List<PBEquip> food = new List<PBEquip>();
            foreach (PBUniqueId fid in req.swallow_equips)
            {
                PBBaseWarrior foodWearer;
                PBEquip f = FindEquip(fid, out foodWearer);
                if (f == null || foodWearer != null || Same(fid, req.id))
                    ack.err_code = Err.NotFound;
                else
                    food.Add(f);
            }
            if (equip == null || food.Count == 0)
                ack.err_code = Err.NotFound;
            if (ack.err_code == Err.Ok)
            {
                foreach (PBEquip f in food)
                {
                    equip.stars_exp += Rules.EquipSwallowExp(f);
                    ack.gain_coin += Rules.SwallowGainCoin(f.cost);
                    RemoveEquipFromBag(f);
                }
                while (equip.stars < Tables.Sub("equip", equip.template_id)["maxStarCount"] && equip.stars_exp >= Rules.EquipStarExp(equip.stars))
                {
                    equip.stars_exp -= Rules.EquipStarExp(equip.stars);
                    equip.stars++;
                }
                SyncEquip(equip, wearer);
                if (ack.gain_coin > 0)
                    AddInt(ERoleIntVars.RV_INT_Coin, ack.gain_coin);
            }
            Send(ack);
        }

        void OnGemInlay(CGGemInlayReq req)
        {
            GCGemInlayAck ack = new GCGemInlayAck();
            ack.id = req.id;
            PBBaseWarrior wearer;
            PBEquip equip = FindEquip(req.id, out wearer);
            if (equip == null || Tables.ItemType(req.gem_id) != EItemType.IT_Gem || req.index >= equip.holes.Count)
                ack.err_code = Err.NotFound;
            else
                ack.err_code = TakeItem(req.gem_id, 1);
            if (ack.err_code == Err.Ok)
            {
                if (equip.holes[(int)req.index] != 0)
                    GiveItem(equip.holes[(int)req.index], 1);
                equip.holes[(int)req.index] = req.gem_id;
                SyncEquip(equip, wearer);
            }
            Send(ack);
        }

        void OnGemUnInlay(CGGemUnInlayReq req)
        {
            GCGemUnInlayAck ack = new GCGemUnInlayAck();
            ack.id = req.id;
            PBBaseWarrior wearer;
            PBEquip equip = FindEquip(req.id, out wearer);
            if (equip == null || req.index >= equip.holes.Count || equip.holes[(int)req.index] == 0)
                ack.err_code = Err.NotFound;
            else
            {
                GiveItem(equip.holes[(int)req.index], 1);
                equip.holes[(int)req.index] = 0;
                SyncEquip(equip, wearer);
            }
            Send(ack);
        }

        void OnGemInEquipSynthetic(CGGemInEquipSyntheticReq req)
        {
            // The set gem and the rest of the gem.txt row's 合成数量 of its kind from the bag make
            // its 合成目标 in place.
            GCGemInEquipSyntheticAck ack = new GCGemInEquipSyntheticAck();
            ack.index = req.index;
            PBBaseWarrior wearer;
            PBEquip equip = FindEquip(req.id, out wearer);
            uint gemId = equip != null && req.index < equip.holes.Count ? equip.holes[(int)req.index] : 0;
            Row gem = gemId != 0 ? Tables.Sub("gem", gemId) : null;
            if (gem == null)
                ack.err_code = Err.NotFound;
            else if (gem["合成目标"] == 0)
                ack.err_code = Err.MaxLevel;
            else
                ack.err_code = TakeItem(gemId, gem["合成数量"] - 1);
            if (ack.err_code == Err.Ok)
            {
                equip.holes[(int)req.index] = gem["合成目标"];
                SyncEquip(equip, wearer);
            }
            Send(ack);
        }

        void OnUpgradeSkill(CGUpgradeSkillReq req)
        {
            GCUpgradeSkillAck ack = new GCUpgradeSkillAck();
            PBBaseWarrior owner;
            PBSkill skill = FindSkill(req.id, out owner);
            List<PBSkill> food = new List<PBSkill>();
            foreach (PBUniqueId fid in req.swallow_skills)
            {
                PBBaseWarrior foodOwner;
                PBSkill f = FindSkill(fid, out foodOwner);
                if (f == null || foodOwner != null || Same(fid, req.id))
                    ack.err_code = Err.NotFound;
                else
                    food.Add(f);
            }
            if (skill == null || food.Count == 0)
                ack.err_code = Err.NotFound;
            if (ack.err_code == Err.Ok)
            {
                foreach (PBSkill f in food)
                {
                    skill.exp += Rules.ItemSwallowExp(Tables.Quality(f.template_id), f.level, f.exp);
                    RemoveSkillFromBag(f);
                }
                uint quality = Tables.Quality(skill.template_id);
                while (skill.exp >= Rules.ItemLevelUpExp(quality, skill.level))
                {
                    skill.exp -= Rules.ItemLevelUpExp(quality, skill.level);
                    skill.level++;
                }
                SyncSkill(skill, owner);
            }
            Send(ack);
        }

        void OnUpQuality(CGUpQualityReq req)
        {
            // The hero becomes the next warrior of its equality flag (item.txt 同等ID, by id), for
            // the consumption row of its quality (constant 535 at quality 2, 536 at quality 3).
            GCUpQualityAck ack = new GCUpQualityAck();
            Row next = Tables.Rows("item").Find(i => (EItemType)i["物品类型"] == EItemType.IT_Card && i["同等ID"] == Tables.Item(Hero.template_id)["同等ID"] && i["ID"] > Hero.template_id);
            if (next == null || (Hero.quality != 2 && Hero.quality != 3))
                ack.err_code = Err.MaxLevel;
            else
                ack.err_code = Consume(Tables.Constant(Hero.quality == 2 ? EServerIntegerConstants.SIC_HeroGreenUpBlueConsum : EServerIntegerConstants.SIC_HeroBlueUpPurpleConsum));
            if (ack.err_code == Err.Ok)
            {
                Hero.template_id = next["ID"];
                Hero.quality = next["品质"];
                SyncWarrior(Hero);
            }
            Send(ack);
        }

        void OnStarUpgrade(CGStarUpgradeReq req)
        {
            // The price the client shows from the warrior_upgrade_star.txt row of the stars held:
            // the hero pays its consumption row (主角升星消耗); another warrior the souls (when it
            // has a soul item), the star pills (item 30020, when the item table has it) and the
            // coins of its quality's columns. Stars stop at constant 143.
            GCStarUpgradeAck ack = new GCStarUpgradeAck();
            ack.warrior_id = req.template_id;
            PBBaseWarrior w = FindWarrior(req.template_id);
            uint stars = w != null ? Rules.GetProp(w, EWarriorIntProps.WarriorIntProps_Stars) : 0;
            Row row = Tables.Find("warrior_upgrade_star", stars);
            string grade = w == null ? null : w.quality == 4 ? "甲级" : w.quality == 3 ? "乙级" : w.quality == 2 ? "丙级" : null;
            uint soul = w != null && w != Hero ? SoulOf(w.template_id) : 0;
            uint pills = w != Hero && grade != null && row != null && Tables.Item(30020) != null ? row[grade + "升星丹数目"] : 0;
            uint souls = soul != 0 && grade != null && row != null ? row[grade + "魂魄数目"] : 0;
            if (w == null || row == null || (w != Hero && grade == null))
                ack.err_code = Err.NotFound;
            else if (stars >= Tables.Constant(EServerIntegerConstants.SIC_ManuWarriorCardMaxStars))
                ack.err_code = Err.MaxLevel;
            else if (w == Hero)
                ack.err_code = Consume(row["主角升星消耗"]);
            else if (ItemCount(soul) < souls)
                ack.err_code = Err.ItemBase + soul;
            else if (ItemCount(30020) < pills)
                ack.err_code = Err.ItemBase + 30020;
            else
                ack.err_code = Pay(row[grade + "银两"], 0);
            if (ack.err_code == Err.Ok)
            {
                if (pills > 0)
                    TakeItem(30020, pills);
                if (souls > 0)
                    TakeItem(soul, souls);
                Rules.SetProp(w, EWarriorIntProps.WarriorIntProps_Stars, stars + 1);
                SyncWarrior(w);
            }
            Send(ack);
        }

        void OnWarriorDevelop(CGWarriorDevelopReq req)
        {
            // A try costs the consumption row of its recipe (warrior_develop.txt), its pill as many
            // times as the page's cost (Rules.DevelopPills), and rolls an hp gain of up to 50 a
            // recipe that waits to be saved or cancelled.
            GCWarriorDevelopAck ack = new GCWarriorDevelopAck();
            PBBaseWarrior w = FindWarrior(req.warrior);
            Row recipe = Tables.Find("warrior_develop", req.recipe);
            uint[] pill = ConsumptionItem(recipe != null ? recipe["消耗表ID"] : 0);
            if (w == null || recipe == null)
                ack.err_code = Err.NotFound;
            else if (ItemCount(pill[0]) < Rules.DevelopPills(w))
                ack.err_code = Err.ItemBase + pill[0];
            else
                ack.err_code = Consume(recipe["消耗表ID"]);
            if (ack.err_code == Err.Ok)
            {
                if (Rules.DevelopPills(w) > pill[1])
                    TakeItem(pill[0], Rules.DevelopPills(w) - pill[1]);
                uint gain = (uint)random.Next(1, 50 * (int)req.recipe + 1);
                account.Develops[req.warrior] = gain;
                // The client shows the try from these two props: the develop prop raised, and by how much.
                Rules.SetProp(w, EWarriorIntProps.WarriorIntProps_TryDevelopIncPropId1, (uint)EWarriorIntProps.WarriorIntProps_IncDevelopBlood);
                Rules.SetProp(w, EWarriorIntProps.WarriorIntProps_TryDevelopIncValue1, gain);
                SyncWarrior(w);
            }
            Send(ack);
        }

        void OnSaveWarriorDevelop(CGSaveWarriorDevelopReq req)
        {
            GCSaveWarriorDevelopAck ack = new GCSaveWarriorDevelopAck();
            PBBaseWarrior w = FindWarrior(req.warrior);
            uint gain;
            if (w == null || !account.Develops.TryGetValue(req.warrior, out gain))
                ack.err_code = Err.NotFound;
            else
            {
                account.Develops.Remove(req.warrior);
                Rules.SetProp(w, EWarriorIntProps.WarriorIntProps_IncDevelopBlood, Rules.GetProp(w, EWarriorIntProps.WarriorIntProps_IncDevelopBlood) + gain);
                Rules.SetProp(w, EWarriorIntProps.WarriorIntProps_TryDevelopIncValue1, 0);
                SyncWarrior(w);
            }
            Send(ack);
        }

        void OnCancelWarriorDevelop(CGCancleWarriorDevelopReq req)
        {
            GCCancleWarriorDevelopAck ack = new GCCancleWarriorDevelopAck();
            PBBaseWarrior w = FindWarrior(req.warrior);
            if (w == null || !account.Develops.Remove(req.warrior))
                ack.err_code = Err.NotFound;
            else
            {
                Rules.SetProp(w, EWarriorIntProps.WarriorIntProps_TryDevelopIncValue1, 0);
                SyncWarrior(w);
            }
            Send(ack);
        }

        void OnResetWarriorDevelop(CGResetWarriorDevelopReq req)
        {
            // Reset takes back all saved develop gains for gold.
            GCResetWarriorDevelopAck ack = new GCResetWarriorDevelopAck();
            PBBaseWarrior w = FindWarrior(req.warrior);
            if (w == null || Rules.GetProp(w, EWarriorIntProps.WarriorIntProps_IncDevelopBlood) == 0)
                ack.err_code = Err.NotFound;
            else
                ack.err_code = Pay(0, Ids.DevelopResetGold);
            if (ack.err_code == Err.Ok)
            {
                account.Develops.Remove(req.warrior);
                Rules.SetProp(w, EWarriorIntProps.WarriorIntProps_IncDevelopBlood, 0);
                Rules.SetProp(w, EWarriorIntProps.WarriorIntProps_TryDevelopIncValue1, 0);
                SyncWarrior(w);
            }
            Send(ack);
        }

        /// <summary>The warrior's acupoint at a meridian position, made when first asked for.</summary>
        PBAcupoint Acupoint(PBBaseWarrior w, uint index)
        {
            while (w.meridians.acupoints.Count <= index)
                w.meridians.acupoints.Add(new PBAcupoint());
            return w.meridians.acupoints[(int)index];
        }

        void SyncMeridians(PBBaseWarrior w)
        {
            GCMeridiansChangeNtf ntf = new GCMeridiansChangeNtf();
            ntf.meridians = w.meridians;
            ntf.warrior_template_id = w.template_id;
            Send(ntf);
        }

        void OnChangeAcupoint(CGChangeAcupointReq req)
        {
            // Rolls another acupoint (acupoint.txt) for the position, kept unsaved until
            // CGAcupointSaveReq; free a few times a day (constant 3103), then the consumption row
            // of constant 3102 each.
            GCChangeAcupointAck ack = new GCChangeAcupointAck();
            ack.index = req.index;
            PBBaseWarrior w = FindWarrior(req.warrior_template_id);
            uint used = Daily(ERoleDailyVars.RV_DAILY_MeridiansTimes);
            List<Row> acupoints = Tables.Rows("acupoint");
            uint free = Tables.Constant(EServerIntegerConstants.SIC_ChangeAcupointDayTimes);
            if (w == null || req.index >= acupoints.Count)
                ack.err_code = Err.NotFound;
            else if (used >= free)
                ack.err_code = Consume(Tables.Constant(EServerIntegerConstants.SIC_ChangeAcupointConsumption));
            if (ack.err_code == Err.Ok)
            {
                if (used < free)
                    SetDaily(ERoleDailyVars.RV_DAILY_MeridiansTimes, used + 1);
                PBAcupoint a = Acupoint(w, req.index);
                a.not_save_id = acupoints[random.Next(acupoints.Count)]["ID"];
                ack.id = a.not_save_id;
                SyncMeridians(w);
            }
            Send(ack);
        }

        void OnAcupointSave(CGAcupointSaveReq req)
        {
            GCAcupointSaveAck ack = new GCAcupointSaveAck();
            PBBaseWarrior w = FindWarrior(req.warrior_template_id);
            if (w == null || req.index >= Tables.Rows("acupoint").Count)
                ack.err_code = Err.NotFound;
            else
            {
                PBAcupoint a = Acupoint(w, req.index);
                if (a.not_save_id == 0 && a.id == 0)
                    a.not_save_id = Tables.Rows("acupoint")[(int)req.index]["ID"];
                if (a.not_save_id != 0)
                {
                    // The new point starts again at level 1 (the client's "meridians.reset" confirm).
                    a.id = a.not_save_id;
                    a.not_save_id = 0;
                    a.level = 1;
                    a.exp = 0;
                }
                SyncMeridians(w);
                SyncWarrior(w);
            }
            Send(ack);
        }

        void OnAcupointEngulf(CGAcupointEngulfReq req)
        {
            GCAcupointEngulfAck ack = new GCAcupointEngulfAck();
            PBBaseWarrior w = FindWarrior(req.template_id);
            PBAcupoint a = w != null && req.index < w.meridians.acupoints.Count ? w.meridians.acupoints[(int)req.index] : null;
            if (a == null || a.id == 0 || req.items.Count == 0)
                ack.err_code = Err.NotFound;
            // Items are level-1 bag cards (by template id) or template items such as souls.
            foreach (ItemAcupointEngulf item in req.items)
            {
                PBCardWarrior card = Role.bags.cards.Find(c => c.base_warrior.template_id == item.item_id);
                if (ack.err_code == Err.Ok && card == null && ItemCount(item.item_id) < item.num)
                    ack.err_code = Err.ItemBase + item.item_id;
            }
            if (ack.err_code == Err.Ok)
            {
                foreach (ItemAcupointEngulf item in req.items)
                {
                    PBCardWarrior card = Role.bags.cards.Find(c => c.base_warrior.template_id == item.item_id);
                    if (card != null)
                    {
                        Role.bags.cards.Remove(card);
                        GCBagsDelCardWarriorNtf del = new GCBagsDelCardWarriorNtf();
                        del.id = card.base_warrior.template_id;
                        Send(del);
                    }
                    else
                        TakeItem(item.item_id, item.num);
                    a.exp += Tables.Item(item.item_id)["吞噬经验"] * Math.Max(1, item.num);
                }
                // Levels up to constant 3100, where the exp left is lost.
                uint max = Tables.Constant(EServerIntegerConstants.SIC_MaxAcupointLevel);
                while (a.level < max && a.exp >= Rules.AcupointLevelUpExp(a.id, a.level))
                {
                    a.exp -= Rules.AcupointLevelUpExp(a.id, a.level);
                    a.level++;
                }
                if (a.level >= max)
                    a.exp = 0;
                ack.reward = new PBLootReward();
                SyncMeridians(w);
                SyncWarrior(w);
            }
            Send(ack);
        }

        /// <summary>All the experience a warrior has gathered since level 1.</summary>
        static uint TotalExp(PBBaseWarrior w)
        {
            uint total = Rules.GetProp(w, EWarriorIntProps.WarriorIntProps_Exp);
            for (uint l = 1; l < Rules.GetProp(w, EWarriorIntProps.WarriorIntProps_Level); ++l)
                total += Rules.LevelUpExp(l, w.quality);
            return total;
        }

        void OnWarriorEngulf(CGWarriorEngulfReq req)
        {
            // The source card (from the bag) is used up; the target gets the share of its
            // experience (in ten-thousandths) of the transmission type's constant (7001 to 7003),
            // paid with the consumption row of the type's constant (7005 to 7007), up to the
            // hero's level and exp.
            GCWarriorEngulfAck ack = new GCWarriorEngulfAck();
            ack.template_id = req.template_id;
            PBBaseWarrior target = FindWarrior(req.template_id);
            PBCardWarrior src = Role.bags.cards.Find(c => c.base_warrior.template_id == req.src_warrior);
            int tier = (int)req.transmission_type - 1;
            if (target == null || src == null || req.src_warrior == req.template_id || tier < 0 || tier > 2)
                ack.err_code = Err.NotFound;
            else
                ack.err_code = Consume(Tables.Constant(EServerIntegerConstants.SIC_CommomTransmissionConsumption + tier));
            if (ack.err_code == Err.Ok)
            {
                uint exp = (uint)((ulong)TotalExp(src.base_warrior) * Tables.Constant(EServerIntegerConstants.SIC_CommomTransmissionRate + tier) / 10000);
                Role.bags.cards.Remove(src);
                GCBagsDelCardWarriorNtf del = new GCBagsDelCardWarriorNtf();
                del.id = src.base_warrior.template_id;
                Send(del);
                Rules.AddExp(target, exp, HeroLevel, Rules.GetProp(Hero, EWarriorIntProps.WarriorIntProps_Exp));
                SyncWarrior(target);
                ack.reward = new PBLootReward();
            }
            Send(ack);
        }

        /// <summary>Soul stones back for a refined card.</summary>
        static uint CardRefineStones(PBCardWarrior card)
        {
            uint level = Rules.GetProp(card.base_warrior, EWarriorIntProps.WarriorIntProps_Level);
            uint quality = card.base_warrior.quality;
            uint acupointLevels = 0;
            foreach (PBAcupoint a in card.base_warrior.meridians.acupoints)
                acupointLevels += a.level;
            return 10 * quality + level + acupointLevels * quality;
        }

        void OnLianHua(CGLianHuaReq req)
        {
            // Refining turns bag cards, equipment, skills and items into coins (and soul stones
            // for cards and souls).
            GCLianHuaAck ack = new GCLianHuaAck();
            uint coin = 0;
            uint soulStone = 0;
            List<Action> takes = new List<Action>();
            foreach (PBUniqueIdPair pair in req.ids)
            {
                PBBaseWarrior wearer;
                PBBaseWarrior owner;
                PBEquip equip = FindEquip(pair.id, out wearer);
                PBSkill skill = equip == null ? FindSkill(pair.id, out owner) : null;
                PBCardWarrior card = Role.bags.cards.Find(c => c.base_warrior.template_id == pair.id.id);
                if (equip != null && wearer == null)
                {
                    coin += Rules.RefineCoin(equip.quality, equip.stars);
                    takes.Add(() => RemoveEquipFromBag(equip));
                }
                else if (skill != null && FindSkill(pair.id, out owner) != null && owner == null)
                {
                    coin += Rules.RefineCoin(Tables.Quality(skill.template_id), 0);
                    takes.Add(() => RemoveSkillFromBag(skill));
                }
                else if (pair.type == (uint)EBagType.BagType_WarriorCards && card != null)
                {
                    // lianhua.card_ret: 10 soul stones per quality and one per level; lianhua.acupoint_ret
                    // for each acupoint, at that acupoint's level, as the client's preview counts it.
                    soulStone += CardRefineStones(card);
                    takes.Add(() =>
                    {
                        Role.bags.cards.Remove(card);
                        GCBagsDelCardWarriorNtf del = new GCBagsDelCardWarriorNtf();
                        del.id = card.base_warrior.template_id;
                        Send(del);
                    });
                }
                else
                    ack.err_code = Err.NotFound;
            }
            foreach (PBUIntPair item in req.item_ids)
            {
                // The client sends a card as its template id with count 1.
                PBCardWarrior card = Role.bags.cards.Find(c => c.base_warrior.template_id == item.first);
                if (card != null)
                {
                    soulStone += CardRefineStones(card);
                    takes.Add(() =>
                    {
                        Role.bags.cards.Remove(card);
                        GCBagsDelCardWarriorNtf del = new GCBagsDelCardWarriorNtf();
                        del.id = card.base_warrior.template_id;
                        Send(del);
                    });
                    continue;
                }
                if (ItemCount(item.first) < item.second)
                    ack.err_code = Err.ItemBase + item.first;
                uint quality = Tables.Quality(item.first);
                // lianhua.card_soul_ret: 5 soul stones per quality for a soul; coins for others.
                if (Tables.ItemType(item.first) == EItemType.IT_CardFragment)
                    soulStone += 5 * quality * item.second;
                else
                    coin += 100 * quality * item.second;
                PBUIntPair taken = item;
                takes.Add(() => TakeItem(taken.first, taken.second));
            }
            if (takes.Count == 0)
                ack.err_code = Err.NotFound;
            if (ack.err_code == Err.Ok)
            {
                foreach (Action take in takes)
                    take();
                PBLootReward loot = new PBLootReward();
                if (coin > 0)
                    Rules.AddParam(loot, EParamAwardType.PAT_Coin, coin);
                if (soulStone > 0)
                    Rules.AddParam(loot, EParamAwardType.PAT_SoulStone, soulStone);
                ack.oLootReward = Give(loot);
            }
            Send(ack);
        }

        /// <summary>Puts a warrior at a formation position (fight or five-element), sending back to
        /// the bag the card that held it; the hero only moves. Template 0 clears the position.</summary>
        uint Place(uint templateId, uint pos, bool fiveElement)
        {
            List<PBCardWarriorFormationPosition> list = fiveElement ? Role.formation_positions.five_element_cards : Role.formation_positions.fight_cards;
            if (pos < 1 || pos > 6)
                return Err.Limit;
            if (!fiveElement && templateId == Hero.template_id)
            {
                // A fighter on the hero's new place swaps to the hero's old one, as the client's
                // formation previews it (FakeChangeFighterPos): off first, back after the move.
                PBCardWarriorFormationPosition other = list.Find(p => p.pos == pos);
                if (other != null)
                {
                    list.Remove(other);
                    SendDelFromFormation(other.card.base_warrior.template_id, false);
                    other.pos = Role.formation_positions.hero.pos;
                }
                Role.formation_positions.hero.pos = pos;
                GCHeroWarriorPosChangeNtf ntf = new GCHeroWarriorPosChangeNtf();
                ntf.pos = pos;
                Send(ntf);
                if (other != null)
                {
                    list.Add(other);
                    SendAddToFormation(other, false);
                }
                return Err.Ok;
            }
            if (!fiveElement && pos == Role.formation_positions.hero.pos && templateId != 0)
            {
                // A fighter dropped on the hero swaps with it; one from the bag can't take its place.
                PBCardWarriorFormationPosition moved = list.Find(p => p.card.base_warrior.template_id == templateId);
                return moved == null ? Err.Limit : Place(Hero.template_id, moved.pos, false);
            }
            PBCardWarrior card = null;
            PBCardWarriorFormationPosition placed = list.Find(p => p.card.base_warrior.template_id == templateId);
            if (placed != null)
            {
                // Moving within the formation: take it off first.
                list.Remove(placed);
                card = placed.card;
                SendDelFromFormation(templateId, fiveElement);
            }
            else if (templateId != 0)
            {
                card = Role.bags.cards.Find(c => c.base_warrior.template_id == templateId);
                if (card == null)
                    return Err.NotFound;
                Role.bags.cards.Remove(card);
                GCBagsDelCardWarriorNtf del = new GCBagsDelCardWarriorNtf();
                del.id = templateId;
                Send(del);
            }
            PBCardWarriorFormationPosition old = list.Find(p => p.pos == pos);
            if (old != null)
            {
                list.Remove(old);
                SendDelFromFormation(old.card.base_warrior.template_id, fiveElement);
                if (placed != null)
                {
                    // A swap: the other card takes the moved card's old place.
                    old.pos = placed.pos;
                    list.Add(old);
                    SendAddToFormation(old, fiveElement);
                }
                else
                {
                    Role.bags.cards.Add(old.card);
                    GCBagsAddCardWarriorNtf back = new GCBagsAddCardWarriorNtf();
                    back.card = old.card;
                    Send(back);
                }
            }
            if (card != null)
            {
                PBCardWarriorFormationPosition at = new PBCardWarriorFormationPosition();
                at.card = card;
                at.pos = pos;
                list.Add(at);
                SendAddToFormation(at, fiveElement);
            }
            return Err.Ok;
        }

        void SendDelFromFormation(uint templateId, bool fiveElement)
        {
            if (fiveElement)
            {
                GCDelFiveElementWarriorNtf ntf = new GCDelFiveElementWarriorNtf();
                ntf.template_id = templateId;
                Send(ntf);
            }
            else
            {
                GCDelFightCardWarriorNtf ntf = new GCDelFightCardWarriorNtf();
                ntf.template_id = templateId;
                Send(ntf);
            }
        }

        void SendAddToFormation(PBCardWarriorFormationPosition at, bool fiveElement)
        {
            if (fiveElement)
            {
                GCAddFiveElementWarriorNtf ntf = new GCAddFiveElementWarriorNtf();
                ntf.pos = at.pos;
                ntf.card = at.card;
                Send(ntf);
            }
            else
            {
                GCAddFightCardWarriorNtf ntf = new GCAddFightCardWarriorNtf();
                ntf.pos = at.pos;
                ntf.card = at.card;
                Send(ntf);
            }
        }

        void OnInstallFormBook(CGInstallFormBookReq req)
        {
            GCInstallFormBookAck ack = new GCInstallFormBookAck();
            if (!Role.bags.form_book.Exists(f => Same(f.id, req.id)))
                ack.err_code = Err.NotFound;
            else
                Role.formation_positions.formbook_id = req.id;
            Send(ack);
        }

        void OnUpgradeFormBook(CGUpgradeFormBookReq req)
        {
            GCUpgradeFormBookAck ack = new GCUpgradeFormBookAck();
            PBFormBook book = Role.bags.form_book.Find(f => Same(f.id, req.id));
            List<PBFormBook> food = new List<PBFormBook>();
            foreach (PBUniqueId fid in req.swallow_formbook)
            {
                PBFormBook f = Role.bags.form_book.Find(b => Same(b.id, fid));
                if (f == null || f == book || Same(Role.formation_positions.formbook_id, fid))
                    ack.err_code = Err.NotFound;
                else
                    food.Add(f);
            }
            if (book == null || food.Count == 0)
                ack.err_code = Err.NotFound;
            if (ack.err_code == Err.Ok)
            {
                foreach (PBFormBook f in food)
                {
                    book.exp += Rules.ItemSwallowExp(Tables.Quality(f.template_id), f.level, f.exp);
                    Role.bags.form_book.Remove(f);
                    GCBagsDelFormBookNtf del = new GCBagsDelFormBookNtf();
                    del.id = f.id;
                    Send(del);
                }
                uint quality = Tables.Quality(book.template_id);
                while (book.exp >= Rules.ItemLevelUpExp(quality, book.level))
                {
                    book.exp -= Rules.ItemLevelUpExp(quality, book.level);
                    book.level++;
                }
                GCUpdateFormBookNtf ntf = new GCUpdateFormBookNtf();
                ntf.form_book = book;
                Send(ntf);
            }
            Send(ack);
        }
    }
}
