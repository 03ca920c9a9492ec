using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// The game scene's replies of GSNetManager.8 (meridians .. sign-in refresh) and its send
    /// methods: each reply goes in through DealPacket, as the socket hands it over, and changes
    /// the data its screen shows; an error reply only shows the error.
    /// </summary>
    [Collection("CSocket")]
    public class HandlerTestsB
    {
        public HandlerTestsB()
        {
            UseShippedFiles();
        }

        [Theory]
        [InlineData("GCChangeAcupointAck")]
        [InlineData("GCAcupointSaveAck")]
        [InlineData("GCAcupointEngulfAck")]
        [InlineData("GCWarriorEngulfAck")]
        [InlineData("GCGemSyntheticAck")]
        [InlineData("GCWarriorDevelopAck")]
        [InlineData("GCSaveWarriorDevelopAck")]
        [InlineData("GCCancleWarriorDevelopAck")]
        [InlineData("GCResetWarriorDevelopAck")]
        [InlineData("GCSwordExchangeAck")]
        [InlineData("GCGetSwordArenaIntegralAck")]
        [InlineData("GCSendMessageAck")]
        [InlineData("GCAddEnemyAck")]
        [InlineData("GCRespectAck")]
        [InlineData("GCDespiseAck")]
        [InlineData("GCLockEnemyAck")]
        [InlineData("GCDelEnemyAck")]
        [InlineData("GCBuyAck")]
        [InlineData("GCBloodFightInfoRefreshAck")]
        [InlineData("GCBloodFightChooseBuffAck")]
        [InlineData("GCBloodFightChooseTreasureAck")]
        [InlineData("GCSoulRecuitAck")]
        [InlineData("GCStarUpgradeAck")]
        [InlineData("GCWrestSlotAck")]
        [InlineData("GCLeaveWrestSlotAck")]
        [InlineData("GCFightInterveneAck")]
        [InlineData("GCFastBuyAck")]
        [InlineData("GCSetRelyOnCardAck")]
        [InlineData("GCRelyOnSetFormationAck")]
        [InlineData("GCChangeSignatureAck")]
        public void AnErrorReplyOnlyShowsItsErrorCode(string name)
        {
            object reply = Activator.CreateInstance(typeof(protocol.GCSignInAck).Assembly.GetType("protocol." + name));
            reply.GetType().GetProperty("err_code").SetValue(reply, 101u);

            List<string> logs = Deal("protocol." + name, reply);

            Assert.Contains("error code:101", logs);
        }

        [Fact]
        public void MeridiansChangeReplacesTheWarriorsAcupoints()
        {
            Manager();
            WrapWarrior card = new WrapWarrior(HeroData.Instance);
            card.warrior = new Warrior();
            card.warrior.templateId = 9201;
            HeroData.Instance.GetBagByType(data.EBagType.BagType_WarriorCards).Add(card);

            protocol.GCMeridiansChangeNtf ntf = new protocol.GCMeridiansChangeNtf { warrior_template_id = 9201, meridians = new data.PBMeridians() };
            ntf.meridians.acupoints.Add(new data.PBAcupoint { id = 5, level = 1 });
            ntf.meridians.acupoints.Add(new data.PBAcupoint { id = 6, level = 3 });
            Deal("protocol.GCMeridiansChangeNtf", ntf);

            Assert.Equal(2, card.warrior.acupoints.Count);
            Assert.Equal(6u, card.warrior.acupoints[1].id);
            Assert.Equal(3u, card.warrior.acupoints[1].level);
        }

        [Fact]
        public void MailGiftsArriveAndAClaimedOneLeaves()
        {
            protocol.GCPeekMailGiftAck peek = new protocol.GCPeekMailGiftAck { gifts = new data.PBMailGifts() };
            peek.gifts.gifts.Add(new data.PBMailGift { id = 9401, name = "a", reward = new data.PBLootReward() });
            peek.gifts.gifts.Add(new data.PBMailGift { id = 9402, name = "b", reward = new data.PBLootReward() });
            Deal("protocol.GCPeekMailGiftAck", peek);
            Deal("protocol.GCAddGiftNtf", new protocol.GCAddGiftNtf { gift = new data.PBMailGift { id = 9403, name = "c", reward = new data.PBLootReward() } });
            Assert.Subset(new HashSet<uint>(HeroData.Instance.GetSortedMailGiftIds()), new HashSet<uint> { 9401, 9402, 9403 });
            Assert.Equal("c", HeroData.Instance.GetMailById(9403).name);

            List<string> logs = Deal("protocol.GCGetMailGiftAck", new protocol.GCGetMailGiftAck { err_code = 103, id = 9401 });
            Assert.Contains("error code:103", logs);
            Assert.Contains(9401u, HeroData.Instance.GetSortedMailGiftIds());

            Deal("protocol.GCGetMailGiftAck", new protocol.GCGetMailGiftAck { id = 9401, reward = new data.PBLootReward() });
            Assert.DoesNotContain(9401u, HeroData.Instance.GetSortedMailGiftIds());
        }

        [Fact]
        public void RespectsFansAndEnemiesFollowTheNotices()
        {
            Deal("protocol.GCAddRespectNtf", new protocol.GCAddRespectNtf { role_id = 9301 });
            Deal("protocol.GCAddFanNtf", new protocol.GCAddFanNtf { role_id = 9301 });
            Assert.Contains(9301u, HeroData.Instance.GetFriends());

            Deal("protocol.GCDelRespectNtf", new protocol.GCDelRespectNtf { role_id = 9301 });
            Assert.DoesNotContain(9301u, HeroData.Instance.GetFriends());
            Assert.Contains(9301u, HeroData.Instance.GetUnidirectionalFans());

            Deal("protocol.GCDelFanNtf", new protocol.GCDelFanNtf { role_id = 9301 });
            Assert.DoesNotContain(9301u, HeroData.Instance.GetFans());

            Deal("protocol.GCAddEnemyNtf", new protocol.GCAddEnemyNtf { enemy = new data.PBEnemyInfo { enemy = 9302, timestamp = 10 } });
            Assert.False(HeroData.Instance.GetEnemy(9302).locked);
            Deal("protocol.GCModEnemyNtf", new protocol.GCModEnemyNtf { enemy = new data.PBEnemyInfo { enemy = 9302, timestamp = 10, locked = true } });
            Assert.True(HeroData.Instance.GetEnemy(9302).locked);
            Deal("protocol.GCDelEnemyNtf", new protocol.GCDelEnemyNtf { role_id = 9302 });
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
            Assert.Same(treasure, HeroData.Instance.GetBloodFightReward());

            List<string> logs = Deal("protocol.GCBloodFightResetAck", new protocol.GCBloodFightResetAck { error_code = 104 });
            Assert.Contains("error code:104", logs);
            Assert.Equal(300u, HeroData.Instance.GetBloodBuffByType(data.EFightBuffParams.EFB_InnerPowerRate));

            Deal("protocol.GCBloodFightResetAck", new protocol.GCBloodFightResetAck());
            Assert.Equal(0u, HeroData.Instance.GetBloodBuffByType(data.EFightBuffParams.EFB_InnerPowerRate));
        }

        [Fact]
        public void DailyTargetProgressIsKeptAndARefusedClaimLeavesItUnclaimed()
        {
            Manager();
            HeroData.Instance.SetDailyTargetInfos(new data.PBDailyTargetInfos { ts_reset = LocalServerTimeManager.Instance.GetNowTime() + 86400 });
            Deal("protocol.GCDailyTargetNtf", new protocol.GCDailyTargetNtf
            {
                unit = new data.PBDailyTargetUnit { type = (uint)data.EDailyTargetType.EAT_Acupoint, done_times = 2 },
            });
            Assert.Equal(2u, HeroData.Instance.GetDailyTargetUnit(data.EDailyTargetType.EAT_Acupoint).done_times);

            List<string> logs = Deal("protocol.GCDailyTargetRewardAck", new protocol.GCDailyTargetRewardAck { err_code = 105, type = (uint)data.EDailyTargetType.EAT_Acupoint });
            Assert.Contains("error code:105", logs);
            Assert.False(HeroData.Instance.GetDailyTargetUnit(data.EDailyTargetType.EAT_Acupoint).rewarded);
        }

        [Fact]
        public void ARefusedGiftStaysUnbought()
        {
            List<string> logs = Deal("protocol.GCGetGiftAck", new protocol.GCGetGiftAck { err_code = 106, id = 9501 });

            Assert.Contains("error code:106", logs);
            Assert.False(HeroData.Instance.HasBoughtGiftID(9501));
        }

        [Fact]
        public void SignInRefreshKeepsTheConsecrateStateTheAnecdotesPageShows()
        {
            Deal("protocol.GCSignInRefreshAck", new protocol.GCSignInRefreshAck
            {
                consecrate = new data.PBConsecrate { consecrate_days = 4, last_consecrate_time = 3000 },
            });
            Assert.Equal(4u, HeroData.Instance.GetConsectateInfo().consecrate_days);

            List<string> logs = Deal("protocol.GCSignInRefreshAck", new protocol.GCSignInRefreshAck
            {
                err_code = 107,
                consecrate = new data.PBConsecrate { consecrate_days = 8 },
            });
            Assert.Contains("error code:107", logs);
            Assert.Equal(4u, HeroData.Instance.GetConsectateInfo().consecrate_days);
        }

        [Fact]
        public void APrivateMessageIsKeptAndCountsAsUnreadFromItsSender()
        {
            // The chat is kept in the hero's own database in the data folder.
            OpenServerDB();
            if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId) == 0)
            {
                HeroData.Instance.ChangeRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId, 9700);
            }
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

            List<MessageData> kept = ChatDataManager.Instance.SelectMessageDesc(protocol.EMessageType.MT_Private, 1, 9701);
            Assert.Equal("Well met", kept[0].msg.message.message);
            Assert.Equal(unread + 1, ChatDataManager.Instance.GetNotViewedPrivateChat(9701));
        }

        /// <summary>An arena exchange and a wrest slot's earnings show in the reward dialog.</summary>
        [Theory]
        [InlineData("GCSwordExchangeAck", "reward")]
        [InlineData("GCWrestSlotRewardNtf", "loot_reward")]
        public void TheRewardIsShown(string name, string lootField)
        {
            LoadConfigs();
            using (GameScene())
            {
                object reply = Activator.CreateInstance(typeof(protocol.GCSignInAck).Assembly.GetType("protocol." + name));
                reply.GetType().GetProperty(lootField).SetValue(reply, Loot(5003, 2));

                Deal("protocol." + name, reply);

                Assert.Equal(new List<string> { "Treasure Box x2" }, ShownRewards());
            }
        }

        /// <summary>A socket end that only counts its connects, so the requests can be read.</summary>
        class ConnectCounter : INetManager
        {
            public int connects;
            public override bool PreDealPacket(string sMsgName, object Data) { return false; }
            public override void OnConnect() { connects++; }
            public override void OnDisconnect() { }
            public override void OnError(int errorCode) { }
        }

        /// <summary>The next request on the wire, by name and body.</summary>
        static object ReadRequest(Socket server, string expectedName)
        {
            byte[] header = Read(server, 8);
            byte[] inner = Read(server, BigEndian32(header, 4));
            int nameLength = inner[0];
            Assert.Equal(expectedName, Encoding.UTF8.GetString(inner, 1, nameLength));
            int bodyLength = BigEndian32(inner, 1 + nameLength);
            Type type = typeof(protocol.GCSignInAck).Assembly.GetType(expectedName);
            return new EmpriseSerializer().Deserialize(new MemoryStream(inner, 5 + nameLength, bodyLength), null, type);
        }

        [Fact]
        public void TheSendMethodsBuildTheirRequestsFromTheirArguments()
        {
            GSNetManager manager = Manager();
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ConnectCounter counter = new ConnectCounter();
            CSocket.Instance.NetHandler = counter;
            CSocket.Instance.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            Socket server = listener.AcceptSocket();
            server.ReceiveTimeout = 5000;
            try
            {
                DateTime end = DateTime.Now.AddSeconds(5);
                while (counter.connects == 0 && DateTime.Now < end)
                {
                    CSocket.Instance.Run();
                    Thread.Sleep(10);
                }
                Assert.Equal(1, counter.connects);

                manager.SendCGGetSwordArenaChallengeListReq();
                ReadRequest(server, "protocol.CGGetSwordArenaChallengeListReq");

                manager.SendCGSwordArenaChallengeReq(new data.PBHero { id = 9601, type = 1 });
                Assert.Equal(9601u, ((protocol.CGSwordArenaChallengeReq)ReadRequest(server, "protocol.CGSwordArenaChallengeReq")).hero.id);

                manager.SendCGSwordExchangeInfosReq();
                ReadRequest(server, "protocol.CGSwordExchangeInfosReq");

                manager.SendCGSwordExchangeReq(12);
                Assert.Equal(12u, ((protocol.CGSwordExchangeReq)ReadRequest(server, "protocol.CGSwordExchangeReq")).id);

                manager.SendCGWrestSlotReq();
                Assert.Equal((uint)EWrestSlotType.EWrestSlotType_WrestSlot, ((protocol.CGWrestSlotReq)ReadRequest(server, "protocol.CGWrestSlotReq")).type);

                manager.SendCGGotoWrestSlotReq(33);
                protocol.CGGotoWrestSlotReq gotoReq = (protocol.CGGotoWrestSlotReq)ReadRequest(server, "protocol.CGGotoWrestSlotReq");
                Assert.Equal(33u, gotoReq.id);
                Assert.Equal((uint)EWrestSlotType.EWrestSlotType_WrestSlot, gotoReq.type);

                // The gift id comes boxed, as the cost dialog hands it on.
                manager.SendCGGetGiftReq((object)44u);
                Assert.Equal(44u, ((protocol.CGGetGiftReq)ReadRequest(server, "protocol.CGGetGiftReq")).id);

                manager.SendRespectReq(9602);
                Assert.Equal(9602u, ((protocol.CGRespectReq)ReadRequest(server, "protocol.CGRespectReq")).role_id);
            }
            finally
            {
                CSocket.Instance.Close(true);
                server.Close();
                listener.Stop();
                // Anything the closed socket still reports goes to this test's handler.
                Thread.Sleep(100);
                CSocket.Instance.Run();
                CSocket.Instance.NetHandler = manager;
            }
        }
    }
}
