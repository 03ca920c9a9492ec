using System.Linq;
using System.Text.RegularExpressions;
using data;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// Jobs of the adventure hub (expert advice, blood fight), the rob list and the message centre,
    /// each driven from the main menu through the Player and the server stand-in, read from what
    /// `screen` shows.
    /// </summary>
    [Collection("Engine")]
    public class AdventureJobTests
    {
        public AdventureJobTests()
        {
            UseShippedFiles();
        }

        /// <summary>The path of the hub's list row whose name is this text.</summary>
        static string HubRow(string screen, string name)
        {
            Match row = Regex.Match(screen, @"(011QiYu\(Clone\)/list/grid/adventure \d+)/btn/name  label """ + name + @"""");
            Assert.True(row.Success, name + " not listed:\n" + screen);
            return row.Groups[1].Value;
        }

        /// <summary>
        /// The hub lists the adventures the hero's level opens (the blood fight from level 1,
        /// the expert advice the role holds), each marked new while it is open, and shows the page
        /// of the one chosen, whose row alone is marked selected.
        /// </summary>
        [Fact]
        public void AdventureHubListsTheOpenAdventuresAndShowsTheChosenPage()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("011QiYu(Clone)/list/grid/adventure 0/btn/name"));
                Assert.DoesNotContain("label \"Mysterious store\"", screen);
                string blood = HubRow(screen, "Blood fight");
                string advice = HubRow(screen, "Expert advice");
                // The first row's page opens with the hub.
                Assert.Contains(blood + "/select  sprite select", screen);
                Assert.DoesNotContain(advice + "/select", screen);
                Assert.Contains(advice + "/new  sprite new", screen);

                Click(advice + "/btn");
                screen = RunUntil(s => s.Contains("011QiYu_03GaoRenZhiDian(Clone)/exp"));
                Assert.Contains("011QiYu_03GaoRenZhiDian(Clone)/exp  label \"Exp +100\"", screen);
                Assert.Contains("011QiYu_03GaoRenZhiDian(Clone)/btnTrans/normalBtn  button", screen);
                Assert.Contains(advice + "/select  sprite select", screen);
                Assert.DoesNotContain(blood + "/select", screen);

                Click(blood + "/btn");
                RunUntil(s => s.Contains("011QiYu_06XueZhan(Clone)/rush") && !s.Contains("011QiYu_03GaoRenZhiDian(Clone)"));
            }
        }

        /// <summary>
        /// The advice due now is claimed at the normal rate: the hero gets 100 exp per level
        /// and advice type (enough for level 2), the notice says so and the advice leaves the hub.
        /// The role then meets an expert in the next dungeon win (the popup that announces it
        /// waits for the end of the tutorial): the hub then holds the new advice, worth 100 exp per
        /// level (now 2), counting down its hour.
        /// </summary>
        [Fact]
        public void ExpertAdviceClaimGivesItsExpAndTheNextWinMeetsAnother()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("011QiYu(Clone)/list/grid/adventure 0/btn/name"));
                Click(HubRow(screen, "Expert advice") + "/btn");
                RunUntil(s => s.Contains("btnTrans/normalBtn  button"));
                Click("btnTrans/normalBtn");
                RunUntil(s => s.Contains("rewardGO(Clone)") && s.Contains("label \"Exp +100\""));
                screen = RunUntil(s => s.Contains("016LVUp(Clone)/nowLevel  label \"2\"") && s.Contains("016LVUp(Clone)/okBtn"));
                Assert.DoesNotContain("label \"Expert advice\"", screen);
                Assert.DoesNotContain("011QiYu_03GaoRenZhiDian(Clone)", screen);
                Assert.Equal(2u, HeroData.Instance.HeroLevel);
                Click("016LVUp(Clone)/okBtn");
                Click("011QiYu(Clone)/closeBtn");

                WinTheFirstStage();

                Click("rowRight/qiyu");
                screen = RunUntil(s => s.Contains("011QiYu(Clone)/list/grid/adventure 0/btn/name"));
                Click(HubRow(screen, "Expert advice") + "/btn");
                screen = RunUntil(s => s.Contains("011QiYu_03GaoRenZhiDian(Clone)/cdTrans/cd  label \"59:"));
                Assert.Contains("011QiYu_03GaoRenZhiDian(Clone)/exp  label \"Exp +200\"", screen);
                Assert.DoesNotContain("btnTrans/normalBtn", screen);
            }
        }

        /// <summary>
        /// The blood fight ladder (blood_fight.txt) opens at its first spot, a monster with
        /// three difficulties, and the day's three runs of the VIP row; the weakest is won in a
        /// round (three stars times factor 1), which leads to the buff spot, whose three buffs of
        /// fight_buff.txt cost 3, 6 and 9 stars; the first is bought, and at the next monster spot
        /// the hardest difficulty is lost: the run ends with two runs left, and the page tells the
        /// floor it ended on. A new run (the ladder's reset) offers the sweep below yesterday's
        /// best spot (the whole ladder, 5, for a new role). It takes the spots in turn, 3 stars a
        /// monster; at the buff spot it waits for a buff to be bought (3 stars), then goes on to
        /// the chest and the last monster and is done at spot 6, where it is no longer offered.
        /// </summary>
        [Fact]
        public void BloodFightLadderOffersBuffsALossEndsTheRunAndTheNextIsSwept()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("011QiYu(Clone)/list/grid/adventure 0/btn/name"));
                Click(HubRow(screen, "Blood fight") + "/btn");
                RunUntil(s => s.Contains("011QiYu_06XueZhan(Clone)/rush  button"));
                Click("011QiYu_06XueZhan(Clone)/rush");
                const string Ladder = "011QiYu_06XueZhan_01(Clone)/";
                screen = RunUntil(s => s.Contains(Ladder + "monster3/Label  label \"3\""));
                Assert.Equal("1", Label(screen, Ladder + "spot"));
                Assert.Equal("3", Label(screen, Ladder + "times"));
                Assert.Equal("1", Label(screen, Ladder + "monster1/Label"));

                Click(Ladder + "monster1");
                const string Result = "024ZhanDouShengLi(Clone)/bg/";
                screen = RunUntil(s => s.Contains(Result + "continue  button") && s.Contains(Result + "bloodWin/rate"));
                Assert.Contains(Result + "bloodWin/rate  label \"X1=\"", screen);
                Assert.Contains(Result + "bloodWin/lastStar/Sprite03", screen);
                Assert.DoesNotContain(Result + "bloodWin/lastStar/Sprite04", screen);
                Click(Result + "continue");
                screen = RunUntil(s => !s.Contains("024ZhanDouShengLi(Clone)") && s.Contains(Ladder + "buffs/buff3/Label"));
                Assert.Equal("2", Label(screen, Ladder + "spot"));
                Assert.Equal("3", Label(screen, Ladder + "stars"));
                Assert.DoesNotContain(Ladder + "monster1", screen);
                Assert.EndsWith(" 3", Label(screen, Ladder + "buffs/buff1/Label"));
                Assert.EndsWith(" 9", Label(screen, Ladder + "buffs/buff3/Label"));

                Click(Ladder + "buffs/buff1");
                screen = RunUntil(s => s.Contains(Ladder + "spot  label \"3\"") && s.Contains(Ladder + "monster3  button"));
                Assert.Equal("0", Label(screen, Ladder + "stars"));
                Click(Ladder + "monster3");
                screen = RunUntil(s => s.Contains(Result + "continue  button") && s.Contains(Result + "lose/blood/times"));
                Assert.Equal("Time left: 2", Label(screen, Result + "lose/blood/times"));
                Click(Result + "continue");
                screen = RunUntil(s => !s.Contains("024ZhanDouShengLi(Clone)") && s.Contains("011QiYu_06XueZhan(Clone)/fail  label"));
                Assert.DoesNotContain(Ladder, screen);
                Assert.Equal("Failed on floor 2.", Label(screen, "011QiYu_06XueZhan(Clone)/fail"));

                // The ranking lists the role among the other roles, its row at today's best spot
                // (2, points as blood_fight.txt counts them, as the page shows them).
                Click("011QiYu_06XueZhan(Clone)/rank");
                const string Rank = "011QiYu_06XueZhan_PaiHang(Clone)/list/grid/";
                screen = RunUntil(s => s.Contains(Rank + "rank 3/name"));
                string me = RowOf(screen, "/name  label \"" + HeroData.Instance.HeroName + "\"", Rank);
                uint best = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightTodayBestSpots);
                Assert.Equal(2u, best);
                Assert.Equal("Points: " + ConfigInstance.Instance().GetBlootFightBaseById(best).point, Label(screen, me + "/points"));
                Assert.Equal(Label(screen, "011QiYu_06XueZhan(Clone)/points"), Label(screen, me + "/points"));
                Assert.Equal(string.Empty + HeroData.Instance.HeroLevel, Label(screen, me + "/level"));
                Assert.Equal("Rival C", Label(screen, Rank + "rank 0/name"));
                Click("011QiYu_06XueZhan_PaiHang(Clone)/closeBtn");
                RunUntil(s => !s.Contains("011QiYu_06XueZhan_PaiHang(Clone)"));

                // A new run from the first spot, swept up to yesterday's best.
                Click("011QiYu_06XueZhan(Clone)/rush");
                RunUntil(s => s.Contains(Ladder + "reset  button"));
                Click(Ladder + "reset");
                RunUntil(s => s.Contains(Ladder + "spot  label \"1\"") && s.Contains(Ladder + "saodang  button"));
                Click(Ladder + "saodang");
                RunUntil(s => s.Contains(Ladder + "buffs/buff1  button"));
                Click(Ladder + "buffs/buff1");
                const string Sweep = "011QiYu_06XueZhanSaoDang(Clone)/";
                screen = RunUntil(s => s.Contains(Sweep + "list/grid/033SaoDang_Res(Clone)/text  label \"Done\""));
                MatchCollection rows = Regex.Matches(screen, @"033SaoDang_Res\(Clone\)/point/num  label ""([^""]*)""");
                Assert.Equal(new[] { "Points +1", "Points +2", "Chest", "Points +3" }, rows.Cast<Match>().Select(m => m.Groups[1].Value));
                Assert.Contains(Sweep + "list/grid/033SaoDang_Res(Clone)/buff/cost  label \"3\"", screen);

                Click(Sweep + "start");
                screen = RunUntil(s => !s.Contains(Sweep) && s.Contains(Ladder + "spot  label \"6\""));
                Assert.Equal("6", Label(screen, Ladder + "stars"));
                Assert.DoesNotContain(Ladder + "saodang", screen);
            }
        }

        /// <summary>
        /// A blood fight of a new role, below the VIP level that may end it at once (vip_control.txt),
        /// offers the fight's exit button after the wait of client constant 100.
        /// </summary>
        [Fact]
        public void BloodFightOffersItsExitButtonAfterTheWait()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("011QiYu(Clone)/list/grid/adventure 0/btn/name"));
                Click(HubRow(screen, "Blood fight") + "/btn");
                RunUntil(s => s.Contains("011QiYu_06XueZhan(Clone)/rush  button"));
                Click("011QiYu_06XueZhan(Clone)/rush");
                const string Ladder = "011QiYu_06XueZhan_01(Clone)/";
                RunUntil(s => s.Contains(Ladder + "monster3/Label  label \"3\""));

                Click(Ladder + "monster1");
                screen = PlayFightUntil(s => s.Contains("BottomUI/endFightBtn  button\n"));
                Assert.DoesNotContain("024ZhanDouShengLi(Clone)", screen);
            }
        }

        /// <summary>
        /// Past the first stage the hub offers the Wulin anecdotes. Reading signs in for the
        /// day (once: a second reading is refused), giving the first day's loot, and starts the
        /// online reward's minute; when it is over, the day's tale (its row's title and text) is
        /// read, and the online reward (the row's 1000 coins and its loot) is received.
        /// </summary>
        [Fact]
        public void AnecdoteIsReadThenItsOnlineRewardReceived()
        {
            using (StartAtMainMenu())
            {
                WinTheFirstStage();
                Click("rowRight/qiyu");
                const string Page = "011QiYu_04WuLinYiShiLu(Clone)/";
                string screen = RunUntil(s => s.Contains(Page + "read  button\n"));
                Assert.Contains(HubRow(screen, "Wulin anecdotes") + "/select  sprite select", screen);
                uint coins = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin);

                Click(Page + "read");
                screen = RunUntil(s => s.Contains(Page + "lastTime  label \"Ends in 00:") && s.Contains("060HuoDeDaoJu(Clone)/reward/grid"));
                Assert.Contains(Page + "sleepTime  label \"No reward\"", screen);
                // The first day read gives the loot of the first consecrate row.
                Assert.Equal(new[] { "Coins x500" }, ShownRewards());
                Assert.Equal(coins + 500, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin));
                Click("060HuoDeDaoJu(Clone)/closeBtn");
                // The day's tale is read once: a second reading is refused.
                Click(Page + "read");
                RunUntil(s => s.Contains("034errorGO(Clone)/errortext") && !s.Contains("060HuoDeDaoJu(Clone)"));
                Assert.Equal(coins + 500, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin));

                // The online reward waits its minute, on the server's clock.
                StandInHost.Wait(61);
                RunUntil(s => s.Contains(Page + "rewardTrans/reward/Label  label \"Read\""));
                Click(Page + "rewardTrans/reward");
                screen = RunUntil(s => s.Contains("011QiYu_04WuLinYiShiLu_Res(Clone)/title"));
                // A tale drawn at random from the rows, with its own text.
                string tale = Label(screen, "011QiYu_04WuLinYiShiLu_Res(Clone)/title") + ": " + Label(screen, "011QiYu_04WuLinYiShiLu_Res(Clone)/info");
                Assert.Contains(tale, new[] { "The Wandering Sword: A sword was found in the river.", "The Old Inn: The inn never closes." });
                Assert.Contains("011QiYu_04WuLinYiShiLu_Res(Clone)/close/Label  label \"OK\"", screen);

                Click("011QiYu_04WuLinYiShiLu_Res(Clone)/close");
                RunUntil(s => !s.Contains("011QiYu_04WuLinYiShiLu_Res(Clone)") && s.Contains(Page + "rewardTrans/reward/Label  label \"Reward\""));
                screen = StandInHost.Command("screen");
                Assert.Contains(Page + "rewardTrans/item01  label \"+1000\"", screen);
                Click(Page + "rewardTrans/reward");
                RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward/grid"));
                // The row's coins the page shows, and the coins of its loot.
                Assert.Equal(new[] { "Coins x1000", "Coins x1000" }, ShownRewards());
                Assert.Equal(coins + 2500, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin));
            }
        }

        /// <summary>
        /// The world boss is up: its page leads to the boss screen (the boss's name, level and
        /// full health, no damage ranked yet). An attack deals the damage the result shows, which
        /// the boss's health then lacks, and pays the coins of its row's participation loot; the
        /// attack waits its row's cooldown, which a paid revive ends.
        /// </summary>
        [Fact]
        public void WorldBossAttackIsRankedAndItsCooldownRevived()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("011QiYu(Clone)/list/grid/adventure 0/btn/name"));
                Click(HubRow(screen, "World boss") + "/btn");
                screen = RunUntil(s => s.Contains("011QiYu_05ZhanShenShiLian(Clone)/startedTran/challenge  button")
                    && Regex.IsMatch(s, @"startedTran/bossHP  label ""(\d+) / \1"""));
                string maxHp = Regex.Match(screen, @"startedTran/bossHP  label ""(\d+) / ").Groups[1].Value;
                WorldBossTemplate row = ConfigInstance.Instance().GetWorldBossTimeById(1);

                Click("011QiYu_05ZhanShenShiLian(Clone)/startedTran/challenge");
                const string Boss = "011QiYu_05ZhanShenShiLian_01(Clone)/";
                screen = RunUntil(s => s.Contains(Boss + "attckBtn  button") && s.Contains(Boss + "bossName"));
                Assert.Contains(Boss + "bossName  label \"Old Master\"", screen);
                Assert.Contains(Boss + "bossLv  label \"Level 10\"", screen);
                Assert.Contains(Boss + "hp/bossHP  label \"HP:" + maxHp + " / " + maxHp + "\"", screen);
                Assert.Contains(Boss + "playerNum  label \"Fighters: 1\"", screen);
                Click(Boss + "rankBtn");
                const string Rank = "011QiYu_05ZhanShenShiLian_Res(Clone)/";
                screen = RunUntil(s => s.Contains(Rank + "state  label \"Not defeated\""));
                Assert.Contains(Rank + "personal/myHurt  label \"0\"", screen);
                Assert.Contains(Rank + "personal/rankInfo  label", screen);
                Assert.DoesNotContain(Rank + "list/list00", screen);
                Click(Rank + "okBtn");
                RunUntil(s => !s.Contains(Rank));

                uint coins = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin);
                Click(Boss + "attckBtn");
                screen = RunUntil(s => s.Contains("024ZhanDouShengLi(Clone)/bg/exit  button") && s.Contains("bg/boss/hurt"));
                uint hurt = uint.Parse(Label(screen, "024ZhanDouShengLi(Clone)/bg/boss/hurt"));
                Assert.True(hurt > 0);
                Click("024ZhanDouShengLi(Clone)/bg/exit");
                screen = RunUntil(s => s.Contains(Boss + "reviveBtn  button") && s.Contains(Boss + "hp/bossHP  label \"HP:" + (uint.Parse(maxHp) - hurt) + " / " + maxHp + "\""));
                Assert.DoesNotContain(Boss + "attckBtn", screen);
                Assert.Equal(coins + ConfigInstance.Instance().GetLoot(row.ordinaryRewardId).allPrograms[(uint)EParamAwardType.PAT_Coin],
                    HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Coin));
                // The row's cooldown, counting down (the fight played some of it).
                Match wait = Regex.Match(screen, Regex.Escape(Boss) + @"reviveTime  label ""Back in (\d\d):(\d\d)""");
                Assert.InRange(int.Parse(wait.Groups[1].Value) * 60 + int.Parse(wait.Groups[2].Value), 1, (int)row.m_CD);

                uint gold = HeroData.Instance.GetRoleGold();
                uint cost = uint.Parse(Label(screen, Boss + "reviveBtn/cost"));
                Click(Boss + "reviveBtn");
                RunUntil(s => s.Contains("035ConsumeModal(Clone)/sureBtn"));
                Click("035ConsumeModal(Clone)/sureBtn");
                screen = RunUntil(s => s.Contains(Boss + "attckBtn  button"));
                Assert.DoesNotContain(Boss + "reviveBtn", screen);
                Assert.Equal(gold - cost, HeroData.Instance.GetRoleGold());
            }
        }

        /// <summary>
        /// At level 5 (the role's ten exp pills take it there) a stage win meets the
        /// travelling shop (its popup waits for the end of the tutorial): the hub's store page
        /// lists the plain store for its hour; the store sells each offer once (the red gem for 50
        /// gold), and its paid refresh (20 gold) puts the offers back on sale.
        /// </summary>
        [Fact]
        public void TravellingShopMetInAWinSellsAndRefreshes()
        {
            using (StartAtMainMenu())
            {
                GSNetManager.Instance.SendCGUseItemReq(5001, 10);
                RunUntil(s => HeroData.Instance.HeroLevel >= 5);
                WinTheFirstStage();
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("/btn/name  label \"Mysterious store\""));
                Click(HubRow(screen, "Mysterious store") + "/btn");
                const string Page = "011QiYu_08ShenMiShangRen(Clone)/";
                screen = RunUntil(s => s.Contains(Page + "store0/Label03  label \"59:"));
                Assert.Equal("Plain store", Label(screen, Page + "store0/Name/name"));
                Assert.DoesNotContain(Page + "store1", screen);

                Click(Page + "store0");
                const string Store = "011QiYu_08ShenMiShangRen_Res01(Clone)/";
                screen = RunUntil(s => s.Contains("/name  label \"[148805]Red Gem\""));
                string gem = RowOf(screen, "/name  label \"[148805]Red Gem\"");
                Assert.Equal("50", Label(screen, gem + "/nowPrice/price"));
                uint gold = HeroData.Instance.GetRoleGold();
                Click(gem + "/buy");
                screen = RunUntil(s => s.Contains(gem + "/buy  button (disabled)") && s.Contains("060HuoDeDaoJu(Clone)/reward"));
                Assert.Equal(new[] { "Red Gem x1" }, ShownRewards());
                Assert.Equal((gold - 50).ToString(), Label(screen, Store + "money/gold"));

                Click(Store + "refreshBtn");
                screen = RunUntil(s => s.Contains(gem + "/buy  button\n"));
                Assert.Equal((gold - 70).ToString(), Label(screen, Store + "money/gold"));
            }
        }

        /// <summary>
        /// The rob list shows the straw hat with the five fragments the role holds; a fragment
        /// lists the players holding it, and robbing the first (in the tutorial a robot) wins a
        /// sixth. The compose takes the five the hat needs (its compose count): one is left, too few
        /// for another hat. A player of higher level keeps his fragment but at 2000 of 10000
        /// (constant 1102): the won fight then ends in the draw of the failed rob, whose picked card
        /// shows the 300 coins of loot 18 (constant 1104), the others the box of loot 9 (1105).
        /// </summary>
        [Fact]
        public void RobbedFragmentJoinsTheSetAndTheComposeTakesItsCount()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/rob");
                string screen = RunUntil(s => s.Contains("032LueDuo(Clone)/list/grid/"));
                string row = StrawHatRow(screen);
                Assert.Contains(row + "/fragments/f0/num  label \"5\"", screen);

                Click(row + "/fragments/f0");
                RunUntil(s => s.Contains("032LueDuo_CanBen(Clone)/heros/hero0/nick  label \"Rival A\""));
                Click("032LueDuo_CanBen(Clone)/heros/hero0/rob");
                screen = RunUntil(s => !s.Contains("032LueDuo_CanBen(Clone)") && s.Contains("/fragments/f0/num  label \"6\""));
                Assert.Contains(StrawHatRow(screen) + "/compose  button\n", screen);

                Click(StrawHatRow(screen) + "/compose");
                RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward/grid"));
                Assert.Equal(new[] { "Straw Hat x1" }, ShownRewards());
                screen = RunUntil(s => s.Contains("/fragments/f0/num  label \"1\""));
                Assert.Contains(StrawHatRow(screen) + "/compose  button (disabled)", screen);

                const string Draw = "032LueDuo_ShiBaiChouJiang(Clone)/items/";
                Click("060HuoDeDaoJu(Clone)/closeBtn");
                RunUntil(s => s.Contains("024ZhanDouShengLi(Clone)/bg/exit  button"));
                Click("024ZhanDouShengLi(Clone)/bg/exit");
                RunUntil(s => s.Contains("008Modal(Clone)/rightBtn  button"));
                Click("008Modal(Clone)/rightBtn");
                for (int tries = 0; !screen.Contains(Draw); tries++)
                {
                    Assert.True(tries < 10, "every rob took the fragment");
                    Click(StrawHatRow(RunUntil(s => !s.Contains("008Modal(Clone)"))) + "/fragments/f0");
                    RunUntil(s => s.Contains("032LueDuo_CanBen(Clone)/heros/hero1/nick  label \"Rival B\""));
                    Click("032LueDuo_CanBen(Clone)/heros/hero1/rob");
                    RunUntil(s => s.Contains("024ZhanDouShengLi(Clone)/bg/exit  button"));
                    Click("024ZhanDouShengLi(Clone)/bg/exit");
                    screen = RunUntil(s => s.Contains(Draw) || s.Contains("008Modal(Clone)/rightBtn  button"));
                    if (!screen.Contains(Draw))
                        Click("008Modal(Clone)/rightBtn");
                }
                string fragments = Label(screen, StrawHatRow(screen) + "/fragments/f0/num");
                Click(Draw + "item2");
                screen = RunUntil(s => s.Contains("032LueDuo_ShiBaiChouJiang(Clone)/closeBtn  button\n"));
                Assert.Equal("Coins", Label(screen, Draw + "item2/name"));
                Assert.Equal("300", Label(screen, Draw + "item2/num"));
                Assert.Equal("Treasure Box", Label(screen, Draw + "item0/name"));
                Click("032LueDuo_ShiBaiChouJiang(Clone)/closeBtn");
                screen = RunUntil(s => !s.Contains("032LueDuo_ShiBaiChouJiang(Clone)"));
                Assert.Equal(fragments, Label(screen, StrawHatRow(screen) + "/fragments/f0/num"));
            }
        }

        /// <summary>The path of the rob list's row of the straw hat.</summary>
        static string StrawHatRow(string screen)
        {
            Match row = Regex.Match(screen, @"(032LueDuo\(Clone\)/list/grid/[^ ]+)/name  label ""\[[0-9a-f]{6}\]Straw Hat""");
            Assert.True(row.Success, screen);
            return row.Groups[1].Value;
        }

        /// <summary>
        /// The message centre opens on world chat; a line typed and sent comes back from the
        /// server as one row under the hero's name and level, for a horn (consumption row 7). A
        /// private line to a fan shows once: the server gives it to its reader, not back to the
        /// sender.
        /// </summary>
        [Fact]
        public void ChatLinesAreShownOnce()
        {
            using (StartAtMainMenu())
            {
                uint horns = HeroData.Instance.GetItem(5007);
                Click("rowRight/infoBtn");
                RunUntil(s => s.Contains("021XiaoXi_02World(Clone)/send  button (disabled)"));
                StandInHost.Frame();
                StandInHost.Command("type 021XiaoXi_02World(Clone)/input hello all");
                Click("021XiaoXi_02World(Clone)/send");
                string screen = RunUntil(s => s.Contains("021XiaoXi_02World(Clone)/list/grid/wc 0/content  label \"hello all\""));
                Assert.Contains("wc 0/name  label \"Hero :\"", screen);
                Assert.Contains("wc 0/lv  label \"1\"", screen);
                Assert.DoesNotContain("list/grid/wc 1/", screen);
                Assert.Contains("021XiaoXi_02World(Clone)/input  input \"\"", screen);
                RunUntil(s => HeroData.Instance.GetItem(5007) == horns - 1);
                Click("021XiaoXi(Clone)/closeBtn");
                RunUntil(s => !s.Contains("021XiaoXi(Clone)"));

                Click("lineDown/friend");
                RunUntil(s => s.Contains("041HaoYou(Clone)/tabs/friend  toggle on"));
                Click("041HaoYou(Clone)/tabs/fans");
                screen = RunUntil(s => s.Contains("/name  label \"Rival A\""));
                Click(Regex.Match(screen, @"(\S*041HaoYou_Res[^/ ]*)/name  label ""Rival A""").Groups[1].Value + "/btn");
                RunUntil(s => s.Contains("021XiaoXi_SiLiao(Clone)/title  label \"Talking with Rival A\""));
                StandInHost.Frame();
                StandInHost.Command("type 021XiaoXi_SiLiao(Clone)/input hello rival");
                Click("021XiaoXi_SiLiao(Clone)/sendBtn");
                screen = RunUntil(s => s.Contains("021XiaoXi_SiLiao(Clone)/list/grid/spc 0/content  label \"hello rival\""));
                StandInHost.Wait(1f);
                Assert.DoesNotContain("021XiaoXi_SiLiao(Clone)/list/grid/spc 1/", StandInHost.Command("screen"));
            }
        }
    }
}
