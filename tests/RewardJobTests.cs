using System.Linq;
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

        /// <summary>Taps the object, a few frames after it shows (a panel wires its buttons when it
        /// starts).</summary>
        static void Click(string path)
        {
            StandInHost.Wait(0.2f);
            string result = StandInHost.Command("click " + path);
            Assert.True(result == string.Empty, result);
        }

        /// <summary>
        /// J18: a hard stage's fight (a new role's hard stages are locked on the map, so it starts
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
                Assert.Contains(row + "/price  label \"538\"", screen);
                Assert.Contains(RowOf(screen, "/roleName  label \"Rival A\"") + "/level  label \"Lv.3\"", screen);

                Click(row + "/btn");
                screen = RunUntil(s => s.Contains("BuZhen(Clone)/warriors/warrior3/Icon  sprite Texture02/02Itemsitem2003"));
                Assert.Contains("BuZhen(Clone)/warriors/warrior1/Icon  sprite Texture02/02Itemsitem1001", screen);
                Assert.Contains("BuZhen(Clone)/warriors/warrior2/Icon  sprite Texture02/02Itemsitem2001", screen);
                Assert.DoesNotContain("BuZhen(Clone)/warriors/warrior0", screen);

                Click("058DaXiaXiangZhu_BuZhen(Clone)/challenge");
                RunUntil(s => s.Contains("003ZhanDou_DaXiaXiangZhu(Clone)/card  sprite"));
                screen = RunUntil(s => s.Contains("003ZhanDou_HP(Clone)/heroName  label \"[054c88]Spearman\""));
                Assert.DoesNotContain("058DaXiaXiangZhu", screen);
                RunUntil(s =>
                {
                    string talk = s.Split('\n').FirstOrDefault(l => l.Contains("ZhanDouDuiHuaKuang") && l.Contains("  button"));
                    if (talk != null)
                        StandInHost.Command("click " + talk.Substring(0, talk.IndexOf("  ")));
                    return s.Contains("024ZhanDouShengLi(Clone)/bg/exit  button");
                });
                Assert.Contains("024ZhanDouShengLi(Clone)/bg/win/stars", StandInHost.Command("screen"));
            }
        }

        /// <summary>
        /// J39: the main menu's gift button, its badge up, opens the open-server gifts: the day 1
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
        /// J58: the role data brings the feast's timing reward, never claimed, so the feast is due
        /// exactly while one of its windows (timing_reward.txt) is open. A claim (no panel sends
        /// one: the request goes as the net manager sends it) inside a window shows its fixed loot
        /// (loot 15: 30 stamina) and stores the claim time the server notifies, after which the
        /// feast is not due and a second claim in the window is refused with its notice; outside
        /// the windows the claim is refused.
        /// </summary>
        [Fact]
        public void TimedRewardIsClaimedOnceInItsWindow()
        {
            using (StartAtMainMenu())
            {
                data.PBSingleTimingRewardInfo info = HeroData.Instance.GetRoleTimingReward(data.ETimingRewardType.TRT_BaiJiaYan);
                Assert.Equal(0u, info.last_reward_timestamp);
                bool windowOpen = ConfigInstance.Instance().GetTimingReward((uint)data.ETimingRewardType.TRT_BaiJiaYan) != null;
                Assert.Equal(windowOpen, HeroData.Instance.BaiJiaYan());

                GSNetManager.Instance.SendCGGetTimingRewardReq((uint)data.ETimingRewardType.TRT_BaiJiaYan);
                if (!windowOpen)
                {
                    RunUntil(s => s.Contains("errortext  label \"The request failed.\""));
                    Assert.Equal(0u, HeroData.Instance.GetRoleTimingReward(data.ETimingRewardType.TRT_BaiJiaYan).last_reward_timestamp);
                    return;
                }
                RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward"));
                Assert.Equal(new[] { "Stamina x30" }, ShownRewards());
                info = HeroData.Instance.GetRoleTimingReward(data.ETimingRewardType.TRT_BaiJiaYan);
                Assert.Equal(LocalServerTimeManager.Instance.GetZeroStamp(LocalServerTimeManager.Instance.GetNowTime()),
                    LocalServerTimeManager.Instance.GetZeroStamp(info.last_reward_timestamp));
                Assert.False(HeroData.Instance.BaiJiaYan());

                GSNetManager.Instance.SendCGGetTimingRewardReq((uint)data.ETimingRewardType.TRT_BaiJiaYan);
                RunUntil(s => s.Contains("errortext  label \"The limit is reached.\""));
            }
        }
    }
}
