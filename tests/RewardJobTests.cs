using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// Jobs of the borrowed hero, the open-server gifts and the timed rewards, each driven through
    /// the Player and the server stand-in, read from what `screen` shows.
    /// </summary>
    [Collection("Engine")]
    public class RewardJobTests
    {
        public RewardJobTests()
        {
            UseShippedFiles();
        }

        /// <summary>
        /// A hard stage's fight (a new role's hard stages are locked on the map, so it starts
        /// as the stage list starts it) first lists the cards other players lend, with their
        /// owners, levels and worth; the card invited is placed in the formation at the free slot
        /// the server gives, is called in when the fight starts, fights on the player's side, and
        /// the stage is won.
        /// </summary>
        [Fact]
        public void BorrowedHeroFightsAlongInTheHardStage()
        {
            using (StartAtMainMenu())
            {
                FightController.Instance.StartFight(FightType.Common, new object[] { 1000101u, 2u });
                string screen = RunUntil(s => s.Contains("/roleName  label \"Rival C\""));
                string row = RowOf(screen, "/roleName  label \"Rival B\"");
                Assert.Contains(row + "/name  label \"[054c88]Spearman\"", screen);
                Assert.Contains(row + "/level  label \"Lv.6\"", screen);
                string price = Label(screen, row + "/price");
                Assert.Contains(RowOf(screen, "/roleName  label \"Rival A\"") + "/level  label \"Lv.3\"", screen);

                Click(row + "/btn");
                // The worth shown is formula.lua's warrior_props.social_status over the card's stats.
                data.PBRelyOnCard lent = CompanionController.Instance.lastSelectedRoc;
                data.PBBaseWarrior stats = new data.PBBaseWarrior { template_id = lent.card.template_id };
                stats.int_props.AddRange(lent.card.int_props);
                Assert.Equal(LuaCalcValue.CalcWarriorPrice(Warrior.CreateWarriorFromPBWarrior(stats, false)).ToString(), price);
                screen = RunUntil(s => s.Contains("BuZhen(Clone)/warriors/warrior3/Icon  sprite Texture02/02Itemsitem2003"));
                Assert.Contains("BuZhen(Clone)/warriors/warrior1/Icon  sprite Texture02/02Itemsitem1001", screen);
                Assert.Contains("BuZhen(Clone)/warriors/warrior2/Icon  sprite Texture02/02Itemsitem2001", screen);
                Assert.DoesNotContain("BuZhen(Clone)/warriors/warrior0", screen);

                Click("058DaXiaXiangZhu_BuZhen(Clone)/challenge");
                RunUntil(s => s.Contains("003ZhanDou_DaXiaXiangZhu(Clone)/card  sprite"));
                screen = RunUntil(s => s.Contains("003ZhanDou_HP(Clone)/hpSlider/heroName  label \"[054c88]Spearman\""));
                Assert.DoesNotContain("058DaXiaXiangZhu", screen);
                PlayFight("exit");
                Assert.Contains("024ZhanDouShengLi(Clone)/bg/win/stars", StandInHost.Command("screen"));
            }
        }

        /// <summary>
        /// The main menu's gift button, its badge up, opens the open-server gifts: the day 1
        /// gift to receive, the day 2 gift not yet (the role is on its first login day).
        /// Receiving the first gives its reward and marks it received; the button stays for the
        /// day 2 gift, without its badge.
        /// </summary>
        [Fact]
        public void OpenServerGiftOfTheFirstDayIsReceived()
        {
            using (StartAtMainMenu())
            {
                string screen = StandInHost.Command("screen");
                Assert.Contains("dynamic/gift/newInfo  sprite", screen);
                Assert.Contains("dynamic/gift/signAni  sprite", screen);
                Click("dynamic/gift");
                screen = RunUntil(s => s.Contains("/times  label \"Day 2\""));
                string row = RowOf(screen, "/times  label \"Day 1\"");
                Assert.Contains(row + "/get  button\n", screen);
                Assert.Contains(row + "/get/btnLabel  label \"Receive\"", screen);
                Assert.Contains(row + "/items/item0/Icon  sprite Texture02/02Itemsitem5001", screen);
                Assert.DoesNotContain(row + "/items/item1", screen);
                string row2 = RowOf(screen, "/times  label \"Day 2\"");
                Assert.Contains(row2 + "/get  button (disabled)", screen);
                Assert.Contains(row2 + "/get/btnLabel  label \"Receive\"", screen);

                Click(row + "/get");
                RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward"));
                Assert.Equal(new[] { "Exp Pill x1" }, ShownRewards());
                screen = RunUntil(s => s.Contains("/get/btnLabel  label \"Received\""));
                row = RowOf(screen, "/times  label \"Day 1\"");
                Assert.Contains(row + "/get  button (disabled)", screen);
                Assert.Contains("dynamic/gift  button", screen);
                Assert.DoesNotContain("dynamic/gift/newInfo", screen);
                Assert.DoesNotContain("dynamic/gift/signAni", screen);
            }
        }

        /// <summary>
        /// At 12:30, inside the feast's first window (timing_reward.txt), the hub lists the
        /// feast, never claimed yet; its get button claims 30 stamina, shown with the reward, and
        /// the feast, claimed in this window, leaves the list.
        /// </summary>
        [Fact]
        public void FeastIsClaimedFromTheHubInItsWindow()
        {
            System.DateTime now = System.DateTime.Now;
            System.DateTime feast = now.Date.AddHours(12.5);
            GameServerStandIn.GameServer.ClockOffset = (int)((feast < now ? feast.AddDays(1) : feast) - now).TotalSeconds;
            try
            {
                using (StartAtMainMenu())
                {
                    Click("rowRight/qiyu");
                    string screen = RunUntil(s => s.Contains("/btn/name  label \"Feast\""));
                    Click(RowOf(screen, "/btn/name  label \"Feast\""));
                    RunUntil(s => s.Contains("011QiYu_02BauJiaYan(Clone)/get  button"));
                    Click("011QiYu_02BauJiaYan(Clone)/get");
                    screen = RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward") && !s.Contains("label \"Feast\""));
                    Assert.Equal(new[] { "Stamina x30" }, ShownRewards());
                    Assert.Equal("90/60", Label(screen, "00MainMenu(Clone)/hud/xingdong"));
                    Assert.DoesNotContain("011QiYu_02BauJiaYan(Clone)", screen);
                }
            }
            finally
            {
                GameServerStandIn.GameServer.ClockOffset = 0;
            }
        }
    }
}
