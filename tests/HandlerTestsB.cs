/*
 * Each test hands a protocol reply or notice to TestSetup's Deal under its type name, then reads
 * the result back through HeroData or ChatDataManager. Some tests first build the state a notice
 * acts on. These include a warrior card in the bag, a daily target reset time and an own role id.
 * Refused replies carry a nonzero err_code (error_code for the blood fight reset), and the test
 * checks both the logged code and that the earlier state stayed. All classes in the "CSocket"
 * collection share the HeroData singleton and are not run in parallel by xUnit. That is why
 * several tests compare against a value read first instead of assuming empty data.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// The game scene's replies of GSNetManager.ArenaFriendsAndBloodFight.cs (meridians .. private
    /// messages): each reply goes in through DealPacket, as the socket hands it over, and changes
    /// the data its screen shows; an error reply leaves it.
    /// </summary>
    [Collection("CSocket")]
    public class HandlerTestsB
    {
        public HandlerTestsB()
        {
            // xUnit builds a new instance for every fact, so this runs before each test.
            UseShippedFiles();
        }

        [Fact]
        public void MeridiansChangeReplacesTheWarriorsAcupoints()
        {
            Manager();
            WrapWarrior card = new WrapWarrior(HeroData.Instance);
            card.warrior = new Warrior();
            card.warrior.templateId = 9201;
            // The notice finds its warrior by template id, so a card with template 9201 is put in
            // the warrior card bag first.
            HeroData.Instance.GetBagByType(data.EBagType.BagType_WarriorCards).Add(card);

            protocol.GCMeridiansChangeNtf ntf = new protocol.GCMeridiansChangeNtf { warrior_template_id = 9201, meridians = new data.PBMeridians() };
            ntf.meridians.acupoints.Add(new data.PBAcupoint { id = 5, level = 1 });
            ntf.meridians.acupoints.Add(new data.PBAcupoint { id = 6, level = 3 });
            // The notice carries the whole acupoint list for that warrior.
            Deal("protocol.GCMeridiansChangeNtf", ntf);

            // Two entries come back, with the second being id 6 at level 3. The list replaces the
            // old one and keeps the notice's order.
            Assert.Equal(2, card.warrior.acupoints.Count);
            Assert.Equal(6u, card.warrior.acupoints[1].id);
            Assert.Equal(3u, card.warrior.acupoints[1].level);
        }

        /// <summary>
        /// A mail the server adds in play is listed, and a refused claim keeps it
        /// (MailGiftIsClaimedIntoTheBag reads the mails of the login and claims one that the
        /// server grants).
        /// </summary>
        [Fact]
        public void AMailArrivingInPlayStaysWhenItsClaimIsRefused()
        {
            // The mail's reward is empty, since only the listing and the claim's refusal are
            // checked.
            Deal("protocol.GCAddGiftNtf", new protocol.GCAddGiftNtf { gift = new data.PBMailGift { id = 9403, name = "c", reward = new data.PBLootReward() } });
            Assert.Equal("c", HeroData.Instance.GetMailById(9403).name);

            // After err_code 103, mail 9403 is still among the sorted ids, so a refused claim does
            // not remove it.
            List<string> logs = Deal("protocol.GCGetMailGiftAck", new protocol.GCGetMailGiftAck { err_code = 103, id = 9403 });
            Assert.Contains("error code:103", logs);
            Assert.Contains(9403u, HeroData.Instance.GetSortedMailGiftIds());
        }

        /// <summary>
        /// Mails are listed newest (highest id) first, whatever order they arrive in.
        /// </summary>
        [Fact]
        public void MailsArrivingInAnyOrderAreAllListedNewestFirst()
        {
            Deal("protocol.GCAddGiftNtf", new protocol.GCAddGiftNtf { gift = new data.PBMailGift { id = 9412, name = "b", reward = new data.PBLootReward() } });
            // Mail 9412 arrives before 9411 here. The order check below shows the sort is by id,
            // highest first, not by arrival.
            Deal("protocol.GCAddGiftNtf", new protocol.GCAddGiftNtf { gift = new data.PBMailGift { id = 9411, name = "a", reward = new data.PBLootReward() } });

            List<uint> ids = HeroData.Instance.GetSortedMailGiftIds();
            // Other mails from the shared data may also be listed, so only the relative order of
            // these two is checked.
            Assert.Contains(9411u, ids);
            Assert.True(ids.IndexOf(9412) < ids.IndexOf(9411));
        }

        [Fact]
        public void RespectsFansAndEnemiesFollowTheNotices()
        {
            Deal("protocol.GCAddRespectNtf", new protocol.GCAddRespectNtf { role_id = 9301 });
            Deal("protocol.GCAddFanNtf", new protocol.GCAddFanNtf { role_id = 9301 });
            // Role 9301 is both respected and a fan, which makes him a friend.
            Assert.Contains(9301u, HeroData.Instance.GetFriends());

            Deal("protocol.GCDelRespectNtf", new protocol.GCDelRespectNtf { role_id = 9301 });
            Assert.DoesNotContain(9301u, HeroData.Instance.GetFriends());
            // Once the respect is withdrawn he is a fan only, so he leaves the friends and shows
            // as a one-way fan.
            Assert.Contains(9301u, HeroData.Instance.GetUnidirectionalFans());

            Deal("protocol.GCDelFanNtf", new protocol.GCDelFanNtf { role_id = 9301 });
            Assert.DoesNotContain(9301u, HeroData.Instance.GetFans());

            Deal("protocol.GCAddEnemyNtf", new protocol.GCAddEnemyNtf { enemy = new data.PBEnemyInfo { enemy = 9302, timestamp = 10 } });
            // A newly added enemy starts unlocked. The mod notice below carries locked = true for
            // the same enemy id and timestamp.
            Assert.False(HeroData.Instance.GetEnemy(9302).locked);
            Deal("protocol.GCModEnemyNtf", new protocol.GCModEnemyNtf { enemy = new data.PBEnemyInfo { enemy = 9302, timestamp = 10, locked = true } });
            Assert.True(HeroData.Instance.GetEnemy(9302).locked);
            Deal("protocol.GCDelEnemyNtf", new protocol.GCDelEnemyNtf { role_id = 9302 });
            // The delete notice names the enemy by role_id, and HasEnemy then answers false.
            Assert.False(HeroData.Instance.HasEnemy(9302));
        }

        [Fact]
        public void BloodFightBuffsAndTreasureAreKeptUntilReset()
        {
            protocol.GCBloodFightBuffInfosChangeNtf ntf = new protocol.GCBloodFightBuffInfosChangeNtf
            {
                infos = new data.PBBloodFightBuffInfos { init_buff_prop_id = (uint)data.EFightBuffParams.EFB_InnerPowerRate, init_buff_value = 300 },
            };
            Deal("protocol.GCBloodFightBuffInfosChangeNtf", ntf);
            Deal("protocol.GCBloodFightBuffInfosChangeNtf", ntf);
            // The notice holds the whole set, so a second one replaces the first.
            Assert.Equal(300u, HeroData.Instance.GetBloodBuffByType(data.EFightBuffParams.EFB_InnerPowerRate));

            data.PBLootReward treasure = new data.PBLootReward();
            Deal("protocol.GCBloodFightTreasureNtf", new protocol.GCBloodFightTreasureNtf { reward = treasure });
            // Assert.Same shows the handler keeps the reply's own reward object, not a copy.
            Assert.Same(treasure, HeroData.Instance.GetBloodFightReward());

            // The reset ack names its field error_code. A refused reset (104) leaves the 300 buff
            // in place.
            List<string> logs = Deal("protocol.GCBloodFightResetAck", new protocol.GCBloodFightResetAck { error_code = 104 });
            Assert.Contains("error code:104", logs);
            Assert.Equal(300u, HeroData.Instance.GetBloodBuffByType(data.EFightBuffParams.EFB_InnerPowerRate));

            // A reset without an error code clears the buff to 0.
            Deal("protocol.GCBloodFightResetAck", new protocol.GCBloodFightResetAck());
            Assert.Equal(0u, HeroData.Instance.GetBloodBuffByType(data.EFightBuffParams.EFB_InnerPowerRate));
        }

        [Fact]
        public void DailyTargetProgressIsKeptAndARefusedClaimLeavesItUnclaimed()
        {
            Manager();
            // The reset time is set one day (86400 seconds) past the server's now before the
            // notice arrives.
            HeroData.Instance.SetDailyTargetInfos(new data.PBDailyTargetInfos { ts_reset = LocalServerTimeManager.Instance.GetNowTime() + 86400 });
            Deal("protocol.GCDailyTargetNtf", new protocol.GCDailyTargetNtf
            {
                unit = new data.PBDailyTargetUnit { type = (uint)data.EDailyTargetType.EAT_Acupoint, done_times = 2 },
            });
            // done_times 2 is kept under the acupoint target type.
            Assert.Equal(2u, HeroData.Instance.GetDailyTargetUnit(data.EDailyTargetType.EAT_Acupoint).done_times);

            List<string> logs = Deal("protocol.GCDailyTargetRewardAck", new protocol.GCDailyTargetRewardAck { err_code = 105, type = (uint)data.EDailyTargetType.EAT_Acupoint });
            Assert.Contains("error code:105", logs);
            // The refused claim (105) leaves the unit's rewarded flag false.
            Assert.False(HeroData.Instance.GetDailyTargetUnit(data.EDailyTargetType.EAT_Acupoint).rewarded);
        }

        [Fact]
        public void ARefusedGiftStaysUnbought()
        {
            List<string> logs = Deal("protocol.GCGetGiftAck", new protocol.GCGetGiftAck { err_code = 106, id = 9501 });

            Assert.Contains("error code:106", logs);
            // The gift id 9501 is not marked bought after error 106.
            Assert.False(HeroData.Instance.HasBoughtGiftID(9501));
        }

        [Fact]
        public void APrivateMessageIsKeptAndCountsAsUnreadFromItsSender()
        {
            // The chat is kept in the hero's own database in the data folder.
            OpenServerDB();
            if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId) == 0)
            {
                // A role id of 0 means no role was loaded. Setting 9700 gives the message a
                // nonzero own id to target.
                HeroData.Instance.ChangeRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId, 9700);
            }
            // The unread count is read first, because the database may already hold messages from
            // 9701. The test then expects exactly one more.
            uint unread = ChatDataManager.Instance.GetNotViewedPrivateChat(9701);

            Deal("protocol.GCRecvMessageNtf", new protocol.GCRecvMessageNtf
            {
                type = (uint)protocol.EMessageType.MT_Private,
                sender = 9701,
                target = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId),
                timestamp = 100,
                seq = 1,
                message = new data.PBMessageDB { message = "Well met" },
            });

            // The message is read back from the chat database as a private message from 9701.
            List<MessageData> kept = ChatDataManager.Instance.SelectMessageDesc(protocol.EMessageType.MT_Private, 1, 9701);
            Assert.Equal("Well met", kept[0].msg.message.message);
            Assert.Equal(unread + 1, ChatDataManager.Instance.GetNotViewedPrivateChat(9701));
        }
    }
}
