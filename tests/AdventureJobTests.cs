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

        /// <summary>
        /// The game at the main menu, once the tutorial's opening step (which closes every panel
        /// when it starts) has come up.
        /// </summary>
        static System.IDisposable StartAtMainMenu()
        {
            System.IDisposable game = StartGame();
            StandInHost.Wait(2);
            return game;
        }

        /// <summary>The path of the hub's list row whose name is this text.</summary>
        static string HubRow(string screen, string name)
        {
            Match row = Regex.Match(screen, @"(011QiYu\(Clone\)/list/grid/adventure \d+)/btn/name  label """ + name + @"""");
            Assert.True(row.Success, name + " not listed:\n" + screen);
            return row.Groups[1].Value;
        }

        /// <summary>
        /// J22: the hub lists the adventures the hero's level opens (the blood fight from level 1,
        /// the expert advice the role holds) and shows the page of the one chosen.
        /// </summary>
        [Fact]
        public void AdventureHubListsTheOpenAdventuresAndShowsTheChosenPage()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("011QiYu(Clone)/list/grid/adventure 0/btn/name"));
                Assert.DoesNotContain("label \"Mysterious store\"", screen);
                Click(HubRow(screen, "Expert advice") + "/btn");
                screen = RunUntil(s => s.Contains("011QiYu_03GaoRenZhiDian(Clone)/exp"));
                Assert.Contains("011QiYu_03GaoRenZhiDian(Clone)/exp  label \"Exp +100\"", screen);
                Assert.Contains("011QiYu_03GaoRenZhiDian(Clone)/btnTrans/normalBtn  button", screen);

                Click(HubRow(screen, "Blood fight") + "/btn");
                RunUntil(s => s.Contains("011QiYu_06XueZhan(Clone)/rush") && !s.Contains("011QiYu_03GaoRenZhiDian(Clone)"));
            }
        }

        /// <summary>
        /// J23: the advice due now is claimed at the normal rate: the hero gets 100 exp per level
        /// and advice type (enough for level 2), the notice says so and the advice leaves the hub.
        /// </summary>
        [Fact]
        public void ExpertAdviceClaimGivesItsExp()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("011QiYu(Clone)/list/grid/adventure 0/btn/name"));
                Click(HubRow(screen, "Expert advice") + "/btn");
                RunUntil(s => s.Contains("btnTrans/normalBtn  button"));
                Click("btnTrans/normalBtn");
                RunUntil(s => s.Contains("rewardGO(Clone)") && s.Contains("label \"Exp +100\""));
                screen = RunUntil(s => s.Contains("016LVUp(Clone)/nowLevel  label \"2\""));
                Assert.DoesNotContain("label \"Expert advice\"", screen);
                Assert.DoesNotContain("011QiYu_03GaoRenZhiDian(Clone)", screen);
                Assert.Equal(2u, HeroData.Instance.HeroLevel);
            }
        }

        /// <summary>
        /// J23: with its advice claimed, the role meets an expert in the next dungeon win (the
        /// popup that announces it waits for the end of the tutorial): the hub then holds the new
        /// advice, worth 100 exp per level (now 2), counting down its hour.
        /// </summary>
        [Fact]
        public void AnExpertMetInADungeonWinJoinsTheHub()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("011QiYu(Clone)/list/grid/adventure 0/btn/name"));
                Click(HubRow(screen, "Expert advice") + "/btn");
                RunUntil(s => s.Contains("btnTrans/normalBtn  button"));
                Click("btnTrans/normalBtn");
                RunUntil(s => s.Contains("016LVUp(Clone)/okBtn"));
                Click("016LVUp(Clone)/okBtn");
                Click("011QiYu(Clone)/closeBtn");

                RunUntil(s => s.Contains("Map/Dungeons/npcName") && !s.Contains("011QiYu(Clone)"));
                Click("rowRight/dungeon");
                RunUntil(s => s.Contains("062NPC_DuiHuaKuang(Clone)/enter  button"));
                Click("062NPC_DuiHuaKuang(Clone)/enter");
                screen = RunUntil(s => s.Contains("018FB(Clone)/title") && s.Contains("/name  label \"Bandit Camp 1\""));
                Click(Regex.Match(screen, "^(\\S*018FB_Res01_[0-9]+)/name  label \"Bandit Camp 1\"$", RegexOptions.Multiline).Groups[1].Value + "/fight");
                while (true)
                {
                    screen = RunUntil(s => s.Contains("024ZhanDouShengLi(Clone)/bg/continue") || s.Contains("044ZhanDouDuiHua"));
                    if (screen.Contains("024ZhanDouShengLi(Clone)/bg/continue"))
                    {
                        break;
                    }
                    Click(Regex.Match(screen, "^(\\S*044ZhanDouDuiHuaKuang0[12]\\(Clone\\))  ", RegexOptions.Multiline).Groups[1].Value);
                    StandInHost.Wait(0.5f);
                }
                Click("024ZhanDouShengLi(Clone)/bg/continue");
                RunUntil(s => s.Contains("018FB(Clone)/closeBtn") && !s.Contains("024ZhanDouShengLi"));
                Click("018FB(Clone)/closeBtn");

                Click("rowRight/qiyu");
                screen = RunUntil(s => s.Contains("011QiYu(Clone)/list/grid/adventure 0/btn/name"));
                Click(HubRow(screen, "Expert advice") + "/btn");
                screen = RunUntil(s => s.Contains("011QiYu_03GaoRenZhiDian(Clone)/cdTrans/cd  label \"59:"));
                Assert.Contains("011QiYu_03GaoRenZhiDian(Clone)/exp  label \"Exp +200\"", screen);
                Assert.DoesNotContain("btnTrans/normalBtn", screen);
            }
        }

        /// <summary>
        /// J25: the blood fight page opens the ladder at spot 0 with three monsters of factor one to
        /// three, and no sweep (it runs up to yesterday's best spot, none for a new role); the
        /// weakest is fought and won in a round: the result shows three stars times factor 1, and
        /// the ladder then stands at spot 1 with those three stars.
        /// </summary>
        [Fact]
        public void BloodFightLadderFightsTheChosenMonster()
        {
            using (StartAtMainMenu())
            {
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("011QiYu(Clone)/list/grid/adventure 0/btn/name"));
                Click(HubRow(screen, "Blood fight") + "/btn");
                RunUntil(s => s.Contains("011QiYu_06XueZhan(Clone)/rush  button"));
                Click("011QiYu_06XueZhan(Clone)/rush");
                screen = RunUntil(s => s.Contains("011QiYu_06XueZhan_01(Clone)/monster3/Label  label \"3\""));
                Assert.Contains("011QiYu_06XueZhan_01(Clone)/spot  label \"0\"", screen);
                Assert.Contains("011QiYu_06XueZhan_01(Clone)/monster1/Label  label \"1\"", screen);
                Assert.DoesNotContain("011QiYu_06XueZhan_01(Clone)/saodang", screen);

                Click("011QiYu_06XueZhan_01(Clone)/monster1");
                const string Result = "024ZhanDouShengLi(Clone)/bg/";
                screen = RunUntil(s => s.Contains(Result + "continue  button") && s.Contains(Result + "bloodWin/rate"));
                // Won in a round: three stars, times the monster's factor 1.
                Assert.Contains(Result + "bloodWin/rate  label \"X1=\"", screen);
                Assert.Contains(Result + "bloodWin/lastStar/Sprite03", screen);
                Assert.DoesNotContain(Result + "bloodWin/lastStar/Sprite04", screen);
                Assert.DoesNotContain(Result + "lose", screen);

                Click(Result + "continue");
                screen = RunUntil(s => !s.Contains("024ZhanDouShengLi(Clone)") && s.Contains("011QiYu_06XueZhan_01(Clone)/spot  label \"1\""));
                Assert.Contains("011QiYu_06XueZhan_01(Clone)/stars  label \"3\"", screen);
            }
        }

        /// <summary>
        /// J28: from level 5 (the role's ten exp pills, 100 exp each, take it there) the hub lists
        /// the mysterious store; its page asks for every shop and lists the ones the server has
        /// open, each with its name and the time it has left.
        /// </summary>
        [Fact]
        public void MysteriousStorePageListsTheOpenShops()
        {
            using (StartAtMainMenu())
            {
                GSNetManager.Instance.SendCGUseItemReq(5001, 10);
                RunUntil(s => HeroData.Instance.HeroLevel == 5);
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("/btn/name  label \"Mysterious store\""));
                Click(HubRow(screen, "Mysterious store") + "/btn");
                const string Page = "011QiYu_08ShenMiShangRen(Clone)/";
                screen = RunUntil(s => s.Contains(Page + "store2/Name/name"));
                Assert.Equal("Plain store", Label(screen, Page + "store0/Name/name"));
                Assert.Equal("Fine store", Label(screen, Page + "store1/Name/name"));
                Assert.Equal("Rare store", Label(screen, Page + "store2/Name/name"));
                Assert.Equal("Left", Label(screen, Page + "store0/Label02"));
            }
        }

        /// <summary>
        /// J32: the rob list shows the straw hat with the five fragments the role holds; a fragment
        /// lists the players holding it, and robbing the first wins a sixth. The compose takes the
        /// five the hat needs (its compose count): one is left, too few for another hat.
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
        /// J46: the message centre opens on world chat; a line typed and sent comes back from the
        /// server as one row under the hero's name and level.
        /// </summary>
        [Fact]
        public void WorldChatLineIsSentAndShown()
        {
            using (StartAtMainMenu())
            {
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
            }
        }
    }
}
