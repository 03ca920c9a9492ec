using System.Linq;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// Jobs of the dungeon stages, gift packs, VIP gifts, the 30-day sign-in, the assistant and the
    /// tutorial and help, each driven from the main menu through the Player and the server
    /// stand-in, read from what `screen` shows.
    /// </summary>
    [Collection("Engine")]
    public class AssistantJobTests
    {
        public AssistantJobTests()
        {
            UseShippedFiles();
        }

        static void CloseRewards()
        {
            Click("060HuoDeDaoJu(Clone)/closeBtn");
            RunUntil(s => !s.Contains("060HuoDeDaoJu(Clone)"));
        }

        /// <summary>
        /// The dungeon NPC opens the dungeon map: Bamboo Forest open in normal mode, the hard
        /// mode locked until it is cleared (a tap says so). The map opens the forest's stage list
        /// with its first stage and a chest that needs 3 stars; the stage's fight is won, and the
        /// list then shows a fight fewer left, the sweep, the next stage and the stars that open
        /// the chest, whose loot row it gives. With the day's other nine fights swept, the fight
        /// offers to buy more: three, for this stage.
        /// </summary>
        [Fact]
        public void DungeonMapOpensTheStagesWhoseWinOpensTheNext()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/dungeon");
                string screen = RunUntil(s => s.Contains("06Map(Clone)/list/maps/01/Name/Name  label \"Bamboo Forest\""));
                Assert.Contains("06Map(Clone)/nowpos  label \"Now at Bamboo Forest\"", screen);
                Assert.Contains("06Map(Clone)/normal  toggle on", screen);
                Assert.Contains("06Map(Clone)/hard/lock  sprite", screen);
                Assert.DoesNotContain("06Map(Clone)/list/maps/01/Shuo", screen);
                Click("06Map(Clone)/hard/fake");
                RunUntil(s => s.Contains("034errorGO(Clone)/errortext  label \"Opens after Bamboo Forest.\""));
                Assert.Contains("06Map(Clone)/normal  toggle on", StandInHost.Command("screen"));

                Click("06Map(Clone)/list/maps/01");
                screen = RunUntil(s => s.Contains("/name  label \"Bandit Camp 1\""));
                string list = Find(screen, @"\S*/018FB_[0-9]+", "/title  label \"Bamboo Forest\"");
                Assert.Contains(list + "/boxes/mapStar  label \"0\"", screen);
                Assert.Contains(list + "/boxes/box1  button (disabled)", screen);
                Assert.DoesNotContain("Bandit Camp 2", screen);
                string row = RowOf(screen, "/name  label \"Bandit Camp 1\"");
                Assert.Contains(row + "/times  label \"10/10\"", screen);

                Click(row + "/fight");
                RunUntil(s => s.Contains("003ZhanDou(Clone)"));
                // The story lines are tapped away as they come, until the result shows; its exit
                // leads back to the stage list.
                PlayFight("exit");
                Click("024ZhanDouShengLi(Clone)/bg/exit");
                screen = RunUntil(s => s.Contains("/name  label \"Bandit Camp 2\"") && !s.Contains("003ZhanDou(Clone)"));
                row = RowOf(screen, "/name  label \"Bandit Camp 1\"");
                Assert.Contains(row + "/times  label \"9/10\"", screen);
                Assert.Contains(row + "/saodang  button", screen);
                // A win without a loss gives 3 stars, enough for the first chest, which opens once
                // and gives its loot (dungeon_main.txt [[3,3]]: loot 3, two Exp Pills and a Red Gem).
                Assert.Contains(list + "/boxes/mapStar  label \"3\"", screen);
                Assert.Contains(list + "/boxes/box1  button\n", screen);
                Click(list + "/boxes/box1");
                screen = RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward"));
                Assert.Equal(new[] { "Exp Pill x2", "Red Gem x1" }, ShownRewards());
                Assert.Contains(list + "/boxes/box1  button (disabled)", screen);

                CloseRewards();
                Click(row + "/saodang");
                RunUntil(s => s.Contains("033SaoDang_Set(Clone)/start  button"));
                Click("033SaoDang_Set(Clone)/start");
                RunUntil(s => s.Contains("point/num  label \"Sweep over.\""));
                Click("033SaoDang(Clone)/start");
                screen = RunUntil(s => !s.Contains("033SaoDang(Clone)") && s.Contains("/times  label \"0/10\""));
                Click(RowOf(screen, "/times  label \"0/10\"") + "/fight");
                screen = RunUntil(s => s.Contains("052KuaiJieGouMai(Clone)/buyBtn  button"));
                Assert.Equal("Dungeon tries", Label(screen, "052KuaiJieGouMai(Clone)/otheroperation"));
                Assert.DoesNotContain("003ZhanDou(Clone)", screen);
                Click("052KuaiJieGouMai(Clone)/buyBtn");
                screen = RunUntil(s => s.Contains("/times  label \"3/13\""));
                Assert.Contains(RowOf(screen, "/times  label \"3/13\"") + "/name  label \"Bandit Camp 1\"", screen);
            }
        }

        /// <summary>
        /// The store sells the server's goods: two lots of Exp Pills cost twice the price and
        /// give twice the lot. The assistant's gift tab lists the level gift; its preview shows
        /// what the box holds; getting it (after the cost dialog, which shows the gift's price, not
        /// the level it needs) gives two boxes (its loot row),
        /// and the gift is then marked got. The prestige gift is refused to a role without the
        /// prestige its consumption row asks, and stays unmarked when another gift redraws the tab.
        /// </summary>
        [Fact]
        public void StoreSellsGoodsAndLevelGiftPackIsPreviewedAndGot()
        {
            using (StartAtMainMenu())
            {
                Click("lineDown/store");
                string screen = RunUntil(s => s.Contains("/name  label \"[000000]Exp Pill\""));
                string row = RowOf(screen, "/name  label \"[000000]Exp Pill\"");
                Assert.Contains(row + "/nowPrice/price  label \"50\"", screen);
                Assert.Contains("022ShangCheng(Clone)/gold  label \"1000\"", screen);
                uint pills = HeroData.Instance.GetItem(5001);
                Click(row + "/buy");
                RunUntil(s => s.Contains("067GouMai(Clone)/ok"));
                Click("067GouMai(Clone)/add");
                screen = RunUntil(s => s.Contains("067GouMai(Clone)/num  label \"2\""));
                Assert.Contains("067GouMai(Clone)/cost  label \"100\"", screen);
                Click("067GouMai(Clone)/ok");
                screen = RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward"));
                Assert.Contains("022ShangCheng(Clone)/gold  label \"900\"", screen);
                uint lot = (HeroData.Instance.GetItem(5001) - pills) / 2;
                Assert.True(lot > 0);
                Assert.Equal(new[] { "Exp Pill x" + lot * 2 }, ShownRewards());
                CloseRewards();
                Click("022ShangCheng(Clone)/closeBtn");
                RunUntil(s => !s.Contains("022ShangCheng(Clone)"));

                Click("rowRight/nvpu");
                RunUntil(s => s.Contains("tabs/gift  toggle"));
                RunUntil(s => s.Contains("/title  label \"Log in\""));
                Click("tabs/gift");
                screen = RunUntil(s => s.Contains("/name  label \"[148805]Treasure Box\""));
                row = RowOf(screen, "/name  label \"[148805]Treasure Box\"");
                Assert.Contains(row + "/own  label \"Owned: 3\"", screen);

                Click(row + "/check");
                screen = RunUntil(s => s.Contains("014LiBaoYuLan(Clone)/list/grid/reward 1/name"));
                Assert.Contains("014LiBaoYuLan(Clone)/name  label \"[148805]Treasure Box\"", screen);
                Assert.Contains("reward 0/name  label \"[000000]Exp Pill\"", screen);
                Assert.Contains("reward 0/num  label \"2\"", screen);
                Assert.Contains("reward 1/name  label \"[148805]Red Gem\"", screen);
                Click("014LiBaoYuLan(Clone)/close");
                RunUntil(s => !s.Contains("014LiBaoYuLan(Clone)"));

                // The level gift's row (consumption 30) asks level 1 and no gold: the cost shown is
                // its price.
                Click(row + "/buy");
                screen = RunUntil(s => s.Contains("035ConsumeModal(Clone)/sureBtn"));
                Assert.Equal("Gold0", Label(screen, "035ConsumeModal(Clone)/content"));
                Click("035ConsumeModal(Clone)/sureBtn");
                screen = RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward"));
                Assert.Equal(new[] { "Treasure Box x2" }, ShownRewards());
                Assert.Contains(row + "/own  label \"Owned: 5\"", screen);
                Assert.Contains(row + "/buy  button (disabled)", screen);
                CloseRewards();

                // The prestige gift's consumption row asks 100 prestige, which the role lacks: the
                // exchange is refused and nothing is paid.
                row = RowOf(screen, "/name  label \"[000000]Exp Pill\"");
                Assert.Contains(row + "/notGoldPrice  label \"Prestige100\"", screen);
                uint gold = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Gold);
                Click(row + "/buy");
                RunUntil(s => s.Contains("034errorGO(Clone)/errortext  label \"The request failed.\""));
                Assert.Equal(gold, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Gold));
                Assert.False(HeroData.Instance.HasBoughtGiftID(2));

                // The open-server gift of day 1, got with the tab open, lays the tab's rows out
                // again from the pool, the level gift's row now for the prestige gift: only the
                // level gift is marked got.
                Click("dynamic/gift");
                screen = RunUntil(s => s.Contains("/times  label \"Day 1\""));
                Click(RowOf(screen, "/times  label \"Day 1\"") + "/get");
                RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward"));
                CloseRewards();
                screen = StandInHost.Command("screen");
                Assert.DoesNotContain(RowOf(screen, "/name  label \"[000000]Exp Pill\"", "gifts/grid") + "/haveGet", screen);
                Assert.Contains(RowOf(screen, "/name  label \"[148805]Treasure Box\"", "gifts/grid") + "/haveGet", screen);
            }
        }

        /// <summary>
        /// The VIP panel, from the recharge panel, shows VIP 0 with 60 gold to go and a gift
        /// per VIP level at its price and description, closed to a VIP 0 player, beside what the level gives; the
        /// VIP 1 gift previews its box, and the server refuses it to a VIP 0 role.
        /// </summary>
        [Fact]
        public void VipPanelShowsTheGiftsOfEachLevel()
        {
            using (StartAtMainMenu())
            {
                Click("hud/chargeBtn");
                RunUntil(s => s.Contains("043ChongZhi(Clone)/vip  button"));
                Click("043ChongZhi(Clone)/vip");
                string screen = RunUntil(s => s.Contains("/descTitle  label \"VIP 3\""));
                Assert.Contains("043VIP(Clone)/nowLevel  label \"0\"", screen);
                Assert.Contains("043VIP(Clone)/nextLevel/needGold  label \"60\"", screen);
                Assert.Contains("043VIP(Clone)/progress/label  label \"0/60\"", screen);
                string row = RowOf(screen, "/descTitle  label \"VIP 1\"");
                Assert.Contains(row + "/nowPrice  label \"200\"", screen);
                Assert.Contains(row + "/origPrice  label \"300\"", screen);
                Assert.Contains(row + "/buy  button (disabled)", screen);
                // The pack's description is the effect of the item its loot gives first (5003).
                Assert.Equal("Opens into two Exp Pills and a Red Gem.", Label(screen, row + "/giftBagDesc"));
                Assert.Contains(RowOf(screen, "/descTitle  label \"VIP 2\"") + "/nowPrice  label \"400\"", screen);
                Assert.Equal("1. Blood fight tries a day: 8\\n2. Wrest slot buys a day: 8\\n3. Slaves held at once: 3\\n4. Slaves held a day: 3",
                    Label(screen, RowOf(screen, "/descTitle  label \"VIP 3\"") + "/desc"));

                Click(row + "/item");
                screen = RunUntil(s => s.Contains("014LiBaoYuLan(Clone)/list/grid/reward 1/name"));
                Assert.Contains("014LiBaoYuLan(Clone)/name  label \"[148805]Treasure Box\"", screen);
                Assert.Contains("reward 0/name  label \"[000000]Exp Pill\"", screen);

                // Asked for all the same (the button a player sees is off), the server refuses the
                // VIP 1 gift to a VIP 0 role, as its consumption row asks VIP 1, and takes no gold.
                GSNetManager.Instance.SendCGGetGiftReq((ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetVIPGiftTemplateByVIPLevel(1).giftID);
                RunUntil(s => s.Contains("034errorGO(Clone)/errortext  label \"The limit is reached.\""));
                Assert.Equal(1000u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Gold));
            }
        }

        /// <summary>
        /// The sign-in lists 30 days with only day 1 to claim; claiming it gives its reward,
        /// counts one day and leaves nothing more to claim today, the day the info stands for.
        /// </summary>
        [Fact]
        public void ThirtyDaySignInClaimsTheFirstDay()
        {
            using (StartAtMainMenu())
            {
                Click("lineTop/qiandao");
                string screen = RunUntil(s => s.Contains("/day 30/day  label \"30\""));
                Assert.Contains("072QianDao(Clone)/count  label \"0\"", screen);
                Assert.Contains("/day 1/get  button", screen);
                Assert.Single(screen.Split('\n').Where(l => l.Contains("/get  button")));

                Click("day 1/get");
                screen = RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward"));
                Assert.Equal(new[] { "Exp Pill x1" }, ShownRewards());
                Assert.Contains("072QianDao(Clone)/count  label \"1\"", screen);
                Assert.DoesNotContain("/get  button", screen);

                // The info stands for today (its refresh time), so the client keeps the month's
                // config instead of asking for it again.
                StandInHost.Wait(1f);
                Assert.NotNull(HeroData.Instance.tdsi_cfg_DB);
            }
        }

        /// <summary>
        /// The login target is met at login and its 300 coins are claimed once; the invite tab
        /// counts the one invited player at level 1 or more, and that reward is claimed once.
        /// </summary>
        [Fact]
        public void AssistantDailyTargetAndInviteRewardAreClaimed()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/nvpu");
                string screen = RunUntil(s => s.Contains("/title  label \"Fight 15 stages\""));
                string login = RowOf(screen, "/title  label \"Log in\"");
                string wins = RowOf(screen, "/title  label \"Fight 15 stages\"");
                Assert.Contains(login + "/progress  label \"1/1\"", screen);
                Assert.Contains(wins + "/progress  label \"0/15\"", screen);
                Assert.DoesNotContain(wins + "/get", screen);

                Click(login + "/get");
                screen = RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward"));
                Assert.Equal(new[] { "Coins x300" }, ShownRewards());
                Assert.DoesNotContain(login + "/get", screen);
                CloseRewards();

                Click("tabs/invite");
                screen = RunUntil(s => s.Contains("invite 0/progress"));
                Assert.Contains("invite 0/desc  label \"1 invited players at level 1\"", screen);
                Assert.Contains("invite 0/progress  label \"1/1\"", screen);
                Click("invite 0/get");
                screen = RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward") && !s.Contains("invite 0/get"));
                Assert.Equal(new[] { "Coins x300" }, ShownRewards());
            }
        }

        /// <summary>
        /// The new role's first tutorial talks in turn on each tap; it points at the dungeon
        /// button, the map that opens at the first dungeon and, once that dungeon's stages are up,
        /// at the first stage's fight; the fight won, it talks again and points at the second
        /// stage, whose tap ends the guide, and the win offers a joust. The next stage's weapon
        /// starts the first-equipment guide, which wears it and strengthens it to the hero's level.
        /// The adventure hub's help button opens the help on its topic and the blood fight's
        /// instruction button its instruction page.
        /// </summary>
        [Fact]
        public void TutorialLeadsThroughTheFirstStagesAndHelpButtonsOpenTheirPages()
        {
            using (StartGame())
            {
                const string Hand = "37Help(Clone)/btn/Ani016_Hand(Clone)  sprite hand";
                foreach (string talk in new[] { "Welcome, young hero. The town is yours to explore.", "Thank you. Where should I begin?",
                    "Bandits roam outside the town. Prove yourself in the dungeons.", "Then I will head to the dungeons." })
                {
                    RunUntil(s => s.Contains("talk  label \"" + talk + "\""));
                    Click("37Help(Clone)/btn");
                }
                RunUntil(s => s.Contains(Hand) && !s.Contains("064YinDao"));
                Click("37Help(Clone)/btn");
                // The map's first dungeon is the next button, shown once the map is up.
                RunUntil(s => s.Contains("06Map(Clone)/list/maps/01  button") && s.Contains(Hand));
                Click("37Help(Clone)/btn");
                RunUntil(s => s.Contains("talk  label \"Each dungeon holds several stages.\"") && s.Contains("018FB_Res01"));
                for (int i = 0; i < 4; i++)
                {
                    Click("37Help(Clone)/btn");
                }
                RunUntil(s => s.Contains(Hand) && !s.Contains("064YinDao"));
                Click("37Help(Clone)/btn");
                PlayFight("exit");
                Click("024ZhanDouShengLi(Clone)/bg/exit");
                RunUntil(s => s.Contains("talk  label \"Well fought!\""));
                for (int i = 0; i < 3; i++)
                {
                    Click("37Help(Clone)/btn");
                }
                RunUntil(s => s.Contains(Hand) && !s.Contains("064YinDao"));
                Click("37Help(Clone)/btn");
                RunUntil(s => !HelpManager.Instance().IsInHelp());
                PlayFight("exit");
                Click("024ZhanDouShengLi(Clone)/bg/exit");
                // Out of the guide, the second win offers its joust.
                RunUntil(s => s.Contains("040BiWu(Clone)/closeBtn"));
                Click("040BiWu(Clone)/closeBtn");

                // The second stage drops the first weapon: its guide has it worn in the hero's
                // empty weapon slot, then strengthened, and ends on the dungeon button.
                string screen = RunUntil(s => s.Contains("/name  label \"Bandit Camp 2\""));
                Click(RowOf(screen, "/name  label \"Bandit Camp 2\"") + "/fight");
                PlayFight("exit");
                Click("024ZhanDouShengLi(Clone)/bg/exit");
                RunUntil(s => s.Contains("talk  label \"You found your first equipment! Let us put it on your warrior.\""));
                while (HelpManager.Instance().IsInHelp())
                {
                    RunUntil(s => s.Contains("37Help(Clone)/btn/Ani016_Hand") || s.Contains("064YinDao") || !HelpManager.Instance().IsInHelp());
                    if (HelpManager.Instance().IsInHelp())
                    {
                        // A player's pause: the server's answer to the last tap (the sword worn)
                        // is in before the next.
                        StandInHost.Wait(1);
                        Click("37Help(Clone)/btn");
                    }
                }
                screen = RunUntil(s => s.Contains("06Map(Clone)/list/maps/01  button"));
                WrapEquip sword = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(
                    HeroData.Instance.GetHeroWarrior().warrior.equipSlots[data.EEquipType.EquipType_Weapon]);
                // A Rusty Sword (item 3004), the first of the weapon bag.
                Assert.Equal(3004u, sword.equip.template_id);
                Assert.Equal(2u, sword.equip.level);
                Click("06Map(Clone)/closeBtn");

                Click("rowRight/qiyu");
                RunUntil(s => s.Contains("011QiYu(Clone)/helpBtn"));
                Click("011QiYu(Clone)/helpBtn");
                screen = RunUntil(s => s.Contains("048XiaoZhuShou_01BangZhu(Clone)/details/grid/detail 0/content"));
                Assert.Contains("048XiaoZhuShou_01BangZhu(Clone)/title  label \"Adventures\"", screen);
                Assert.Contains("detail 0/title  label \"Daily adventures\"", screen);
                Assert.Contains("detail 0/content  label \"Each adventure opens at its level and resets every day.\"", screen);
                Click("048XiaoZhuShou_01BangZhu(Clone)/closeBtn");
                screen = RunUntil(s => !s.Contains("048XiaoZhuShou_01BangZhu(Clone)") && s.Contains("011QiYu(Clone)/helpBtn"));

                Click(Find(screen, @"011QiYu\(Clone\)/list/grid/adventure \d+", "/btn/name  label \"Blood fight\"") + "/btn");
                RunUntil(s => s.Contains("011QiYu_06XueZhan(Clone)/instructBtn"));
                Click("011QiYu_06XueZhan(Clone)/instructBtn");
                screen = RunUntil(s => s.Contains("075Help(Clone)/list/grid/content 0/content"));
                Assert.Contains("075Help(Clone)/title  label \"Blood fight\"", screen);
                Assert.Contains("content 0/subTitle  label \"Rush\"", screen);
            }
        }
    }
}
