using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// The main screen, the town's NPCs, a dungeon fight and the sweep, played through the running
    /// Player against the in-process server stand-in. The account starts with 100000 coins, 1000
    /// gold, 60/60 stamina and 50/50 energy; the first stage ("Bandit Camp 1") costs 5 stamina and
    /// a win gives 200 coins, 50 exp and one exp pill.
    /// </summary>
    [Collection("Engine")]
    public class GameplayJobTests
    {
        const string Hud = "00MainMenu(Clone)/hud/";

        public GameplayJobTests()
        {
            UseShippedFiles();
        }

        /// <summary>
        /// After login the HUD shows the role the server sent; a fight's reply changes the
        /// coins and stamina it shows; the second win's exp (50 + 50 of the 80 that level 1 takes
        /// by warrior_level.txt) raises the hero to level 2, whose level.txt loot (loot 14: 20 gold
        /// and two Exp Pills) the popup lists and the HUD shows given.
        /// </summary>
        [Fact]
        public void TheHudShowsTheRoleAndFollowsItsChanges()
        {
            using (StartGame())
            {
                // The stamina and energy counters are drawn on the menu's first update.
                string screen = RunUntil(s => s.Contains(Hud + "xingdong  label \"60/60\""));
                Shows(screen, Hud + "name  label \"Hero\"");
                Shows(screen, Hud + "lv  label \"1\"");
                Shows(screen, Hud + "coin  label \"100000\"");
                Shows(screen, Hud + "gold  label \"1000\"");
                Shows(screen, Hud + "zhenqi  label \"50/50\"");

                screen = OpenStageList();
                Click(RowOf(screen, "/name  label \"Bandit Camp 1\"") + "/fight");
                screen = RunUntil(s => s.Contains(Hud + "coin  label \"100200\""));
                Shows(screen, Hud + "xingdong  label \"55/60\"");
                Shows(screen, Hud + "gold  label \"1000\"");

                PlayFight();
                Click("024ZhanDouShengLi(Clone)/bg/continue");
                screen = RunUntil(s => s.Contains("/name  label \"Bandit Camp 1\"") && !s.Contains("024ZhanDouShengLi"));
                Click(RowOf(screen, "/name  label \"Bandit Camp 1\"") + "/fight");
                PlayFight();
                Click("024ZhanDouShengLi(Clone)/bg/continue");
                screen = RunUntil(s => s.Contains("016LVUp(Clone)/reward/Items/reward  label \"G"));
                Shows(screen, "016LVUp(Clone)/reward/Items/reward  label \"Gold x 20\"");
                Shows(screen, Hud + "lv  label \"2\"");
                Shows(screen, Hud + "gold  label \"1020\"");
                Assert.Equal(14u, HeroData.Instance.GetItem(5001));
            }
        }

        /// <summary>
        /// A tap on the Black Market NPC on the town map walks the hero there; its greeting
        /// leads into the panel its OpenPanel row names (the exchange).
        /// </summary>
        [Fact]
        public void TappingAnNpcOnTheMapOpensItsPanel()
        {
            using (StartAtMainMenu())
            {
                RunUntil(s => s.Contains("Map/Black Market/npcName"));
                // The town camera turns to follow the hero as the map comes in.
                StandInHost.Wait(1);
                Assert.Equal(string.Empty, StandInHost.Command("click Map/Black Market"));
                string screen = RunUntil(s => s.Contains("062NPC_DuiHuaKuang(Clone)/enter  button"));
                Shows(screen, "062NPC_DuiHuaKuang(Clone)/tip  label \"Welcome.\"");
                Assert.DoesNotContain("069HeiShiShangRen(Clone)", screen);

                Click("062NPC_DuiHuaKuang(Clone)/enter");
                screen = RunUntil(s => s.Contains("069HeiShiShangRen_Res(Clone)/item2/Name  label \"Treasure Box\"") && !s.Contains("062NPC_DuiHuaKuang(Clone)"));
                Shows(screen, "069HeiShiShangRen(Clone)/tabs/exchange  toggle on");
            }
        }

        /// <summary>
        /// A stage fight plays the server's procedure through (the story bubbles are tapped
        /// on): each fighter's bar starts full and only the fighters hit lose some; the result
        /// panel shows the win with the rewards the server gave (the stage's loot row), and its
        /// buttons by their names. The second win meets a rival who jousts, worth 100 coins a level
        /// of his; the joust fought (as the joust dialog starts it) and won pays them. The system
        /// message of the joust the role lost before offers the strike back, whose win takes the
        /// coins back.
        /// </summary>
        [Fact]
        public void FightsPlayTheirResultsAndMeetAJoust()
        {
            using (StartGame())
            {
                string screen = OpenStageList();
                Click(RowOf(screen, "/name  label \"Bandit Camp 1\"") + "/fight");
                screen = RunUntil(s => s.Contains("003ZhanDou(Clone)/fightUI/TopUI/Top/right/nameLabel  label \"Young Blade\""));
                Shows(screen, "003ZhanDou(Clone)/fightUI/TopUI/Top/left/namelabel  label \"Hero\"");

                // The bandit strikes the hero, the first of the role's fighters; the Young Blade
                // fighting beside the hero is never hit.
                const string Bar = @"003ZhanDou_HP\(Clone\)/hpSlider  slider ([0-9.]+)\n\S*/heroName  label ""\[[0-9a-f]{6}\]";
                Func<string, bool> heroHit = s => Regex.Match(s, Bar + "Hero\"").Groups[1].Value.StartsWith("0.");
                screen = PlayFightUntil(heroHit);
                Assert.Equal("1", Regex.Match(screen, Bar + "Young Blade\"").Groups[1].Value);

                PlayFight();
                const string Panel = "024ZhanDouShengLi(Clone)/bg/";
                // The panel slides in, then fills in the rewards.
                screen = RunUntil(s => s.Contains(Panel + "win/rewards/Reward0/L04  label \"Exp Pill\""));
                Shows(screen, Panel + "win/stars/Xin03");
                Assert.DoesNotContain(Panel + "lose", screen);
                Shows(screen, Panel + "win/rewards/Reward0/L05  label \"1\"");
                Shows(screen, Panel + "reward/rewardVal  label \"50\"");
                Shows(screen, Panel + "win/warriors/Warrior0/L04  label \"[054c88]Hero\"");
                Shows(screen, Panel + "continue/Label  label \"Continue\"");
                Shows(screen, Panel + "exit/Label  label \"Exit\"");
                Shows(screen, Panel + "review/Label  label \"Replay\"");

                Click(Panel + "continue");
                screen = RunUntil(s => s.Contains("/title  label \"Bamboo Forest\"") && !s.Contains("024ZhanDouShengLi"));

                Click(RowOf(screen, "/name  label \"Bandit Camp 1\"") + "/fight");
                PlayFight();
                Assert.Equal("Rival B", FightController.Instance.JoustRole.role_base.nick);
                Assert.Equal(600u, FightController.Instance.JoustRole.win_coin);
                Click(Panel + "continue");
                RunUntil(s => s.Contains("/title  label \"Bamboo Forest\"") && !s.Contains("024ZhanDouShengLi"));
                uint coins = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin);

                Click("rowRight/infoBtn");
                RunUntil(s => s.Contains("021XiaoXi(Clone)/tabs/system"));
                Click("021XiaoXi(Clone)/tabs/system");
                screen = RunUntil(s => s.Contains("/content  label \"Rival B won a joust against you.\"") && s.Contains("/btn1/Label  label \"Strike back\""));
                string message = Regex.Match(screen, @"(\S*021XiaoXi_01System\(Clone\)/list/grid/sc \d+)/content  label ""Rival B won").Groups[1].Value;
                Click(message + "/btn1");
                PlayFight();
                RunUntil(s => HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin) == coins + 600);
                Click(Panel + "exit");
                RunUntil(s => !s.Contains("024ZhanDouShengLi"));

                FightController.Instance.StartFight(FightType.JoustFight, false, 0, 0, 0);
                PlayFight();
                RunUntil(s => HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin) == coins + 1200);
            }
        }

        /// <summary>
        /// A cleared stage's sweep runs as many times as the stamina and the fights left
        /// allow, one server reply a row, each listing what that run gave; the level it brings
        /// shows its popup.
        /// </summary>
        [Fact]
        public void SweepingAClearedStageListsEachRunsRewards()
        {
            using (StartGame())
            {
                string screen = OpenStageList();
                Click(RowOf(screen, "/name  label \"Bandit Camp 1\"") + "/fight");
                PlayFight();
                Click("024ZhanDouShengLi(Clone)/bg/continue");
                screen = RunUntil(s => s.Contains("/title  label \"Bamboo Forest\"") && !s.Contains("024ZhanDouShengLi"));

                Click(RowOf(screen, "/name  label \"Bandit Camp 1\"") + "/saodang");
                // 55 stamina at 5 a run, 9 fights left today: 9 runs.
                screen = RunUntil(s => s.Contains("033SaoDang_Set(Clone)/curtimes"));
                Shows(screen, "033SaoDang_Set(Clone)/curtimes  label \"9\"");
                Shows(screen, "033SaoDang_Set(Clone)/cost  label \"45\"");
                Shows(screen, "033SaoDang_Set(Clone)/myaction  label \"55\"");

                Click("033SaoDang_Set(Clone)/start");
                screen = RunUntil(s => s.Contains("point/num  label \"Round 2\""));
                Shows(screen, "033SaoDang(Clone)/list/grid/033SaoDang_Res01(Clone)/point/num  label \"Round 1\"");
                Shows(screen, "033SaoDang_Res01(Clone)/dropText/exp  label \"Exp:50\"");
                Shows(screen, "033SaoDang_Res01(Clone)/dropItem/Item0/name  label \"[000000]Exp Pill[-]\"");
                Shows(screen, "033SaoDang_Res01(Clone)/dropItem/Item1/num  label \"200\"");
                // Each run is paid for: two runs and the fight before them.
                Shows(screen, Hud + "xingdong  label \"45/60\"");

                screen = RunUntil(s => s.Contains("point/num  label \"Sweep over.\""));
                Shows(screen, "point/num  label \"Round 9\"");
                Assert.DoesNotContain("Round 10", screen);
                Shows(screen, Hud + "xingdong  label \"10/60\"");
                Shows(screen, Hud + "coin  label \"102000\"");

                // The runs' exp took the hero past level 2: the popup names the level reached,
                // and its button takes it and its blocker away.
                Assert.True(HeroData.Instance.HeroLevel >= 3);
                screen = RunUntil(s => s.Contains("016LVUp(Clone)/nowLevel  label \"" + HeroData.Instance.HeroLevel + "\""));
                Click("016LVUp(Clone)/okBtn");
                RunUntil(s => !s.Contains("016LVUp(Clone)"));
            }
        }

        static void Shows(string screen, string text)
        {
            Assert.True(screen.Contains(text), "not on screen: " + text + "\n" + screen);
        }
    }
}
