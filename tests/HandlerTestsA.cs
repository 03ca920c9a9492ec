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
    /// The game scene's replies of GSNetManager.7 (test fight .. game settings): each goes in
    /// through DealPacket, as the socket hands it over, and changes the data its screen shows; an
    /// error reply only shows the error.
    /// </summary>
    [Collection("CSocket")]
    public class HandlerTestsA
    {
        public HandlerTestsA()
        {
            UseShippedFiles();
        }

        [Theory]
        [InlineData("GCTestMonsterFightAck")]
        [InlineData("GCExpertAdviceGiftAck")]
        [InlineData("GCGetLoginRaffleLootAck")]
        [InlineData("GCChangeMapAck")]
        [InlineData("GCFragmentComposeAck")]
        [InlineData("GCWorldBossInfosAck")]
        [InlineData("GCWorldBossAttakInfosAck")]
        [InlineData("GCWorldBossReviveAck")]
        [InlineData("GCWorldBossAddAttackAck")]
        [InlineData("GCGetWorldBossRoleInfoAck")]
        [InlineData("GCUseScapegoatBabyNtf")]
        [InlineData("GCUseScapegoatBabyAck")]
        [InlineData("GCUnuseScapegoatBabyAck")]
        [InlineData("GCScapegoatBabyStateChgAck")]
        [InlineData("GCGetTimingRewardAck")]
        [InlineData("GCRefreshNpcShopAck")]
        [InlineData("GCBuyNpcShopAck")]
        [InlineData("GCSetGameSettingAck")]
        [InlineData("GCDelGameSettingAck")]
        public void AnErrorReplyOnlyShowsItsErrorCode(string name)
        {
            object reply = Activator.CreateInstance(typeof(protocol.GCSignInAck).Assembly.GetType("protocol." + name));
            reply.GetType().GetProperty("err_code").SetValue(reply, 101u);

            List<string> logs = Deal("protocol." + name, reply);

            Assert.Contains("error code:101", logs);
        }

        [Fact]
        public void SignInAndOnlineRewardKeepTheConsecrateStateTheAnecdotesPageShows()
        {
            Deal("protocol.GCSignInAck", new protocol.GCSignInAck
            {
                consecrate = new data.PBConsecrate { consecrate_days = 3, last_consecrate_time = 1000 },
            });
            Assert.Equal(3u, HeroData.Instance.GetConsectateInfo().consecrate_days);

            Deal("protocol.GCOnlineRewardAck", new protocol.GCOnlineRewardAck
            {
                consecrate = new data.PBConsecrate { consecrate_days = 3, last_sign_reward_time = 2000 },
            });
            Assert.Equal(2000u, HeroData.Instance.GetConsectateInfo().last_sign_reward_time);

            List<string> logs = Deal("protocol.GCSignInAck", new protocol.GCSignInAck
            {
                err_code = 102,
                consecrate = new data.PBConsecrate { consecrate_days = 9 },
            });
            Assert.Contains("error code:102", logs);
            Assert.Equal(3u, HeroData.Instance.GetConsectateInfo().consecrate_days);
        }

        [Fact]
        public void TimingRewardChangesAreKeptForTheFeastCheck()
        {
            protocol.GCTimingRewardChangeNft ntf = new protocol.GCTimingRewardChangeNft { infos = new data.PBTimingRewardInfo() };
            ntf.infos.infos.Add(new data.PBSingleTimingRewardInfo { type = (uint)data.ETimingRewardType.TRT_BaiJiaYan, last_reward_timestamp = 5000 });

            Deal("protocol.GCTimingRewardChangeNft", ntf);

            Assert.Equal(5000u, HeroData.Instance.GetRoleTimingReward(data.ETimingRewardType.TRT_BaiJiaYan).last_reward_timestamp);
        }

        [Fact]
        public void GameSettingsAreChangedAndDeletedAsTheServerTells()
        {
            Deal("protocol.GCGameSettingChangeNtf", new protocol.GCGameSettingChangeNtf
            {
                id = (uint)data.EClientSaveData.LastHardDungeon,
                int_val = 7,
                str_val = "",
            });
            Assert.Equal(7u, HeroData.Instance.GameSettingGetValue(data.EClientSaveData.LastHardDungeon).int_val);

            Deal("protocol.GCDelGameSettingNtf", new protocol.GCDelGameSettingNtf { id = (uint)data.EClientSaveData.LastHardDungeon });
            Assert.Null(HeroData.Instance.GameSettingGetValue(data.EClientSaveData.LastHardDungeon));
        }

        [Fact]
        public void AnotherPlayersInfoAnswersWhoWaitsForItAndStaysInTheCache()
        {
            Manager();
            PlayerBaseInfo waited = null;
            LocalCacheInfoController.Instance.GetPlayerBaseInfo(4242u, (info, obj) => waited = info, null);

            Deal("protocol.GCGetRoleBaseInfoAck", new protocol.GCGetRoleBaseInfoAck
            {
                role_base = new data.PBRoleBaseInfo { role_id = 4242, existance = true, nick = "Mei", level = 12 },
            });
            Assert.Equal("Mei", waited.baseInfo.nick);
            Assert.Equal(12u, LocalCacheInfoController.Instance.GetPlayerBaseInfo(4242u).baseInfo.level);

            protocol.GCGetRoleInfoAck all = new protocol.GCGetRoleInfoAck { role_id = 4243, existance = true };
            all.props.Add(new data.PBIntRoleVar { id = (uint)data.ERoleIntVars.RV_INT_Coin, val = 500 });
            Deal("protocol.GCGetRoleInfoAck", all);

            PlayerAllInfo cached = null;
            LocalCacheInfoController.Instance.GetAllPlayerInfo(4243u, (info, obj) => cached = info, null);
            Assert.Equal(4243u, cached.allInfo.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId));
            Assert.Equal(500u, cached.allInfo.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin));
            // The other player's coins are not the hero's.
            Assert.NotEqual(500u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Coin));
        }

        static bool HasAdvice(uint id)
        {
            return AdventureDataManager.Instance.AllAdventures.Exists(a => a is ExpertAdviceData && ((ExpertAdviceData)a).Idx == id);
        }

        [Fact]
        public void AnExpertAdviceIsAmongTheAdventuresUntilItIsClaimed()
        {
            LoadConfigs();
            using (GameScene())
            {
                Deal("protocol.GCExpertAdviceGiftNtf", new protocol.GCExpertAdviceGiftNtf
                {
                    advice = new data.PBExpertAdvice { id = 9101, type = 1, left_time = 600 },
                });
                Assert.True(HasAdvice(9101));

                Deal("protocol.GCExpertAdviceGiftAck", new protocol.GCExpertAdviceGiftAck { id = 9101, exp = 50 });
                Assert.False(HasAdvice(9101));
                Transform notices = GameSceneController.Instance.transform.Find("Camera/16_Anim");
                Assert.Equal("Exp +50", notices.GetChild(notices.childCount - 1).Find("label").GetComponent<UILabel>().text);
            }
        }

        [Fact]
        public void ARobbedFragmentKindStaysInTheRobListForAWhile()
        {
            LoadConfigs();
            Manager();
            uint now = LocalServerTimeManager.Instance.GetNowTime();
            // Item 8001 is a card fragment (the healer's soul) of equality flag 2004, the healer.
            Deal("protocol.GCRobInfoChangeNtf", new protocol.GCRobInfoChangeNtf { template_id = 8001, timestamp = now + 1 });

            Assert.Equal(now + 1, HeroData.Instance.GetRobFlagLastTimeStamp((uint)data.EItemType.IT_CardFragment, 2004));
            Assert.Contains(2004u, HeroData.Instance.GetAllRobFlagByRobType(data.EItemType.IT_CardFragment));
        }

        [Fact]
        public void AnAppearingTravellingShopCountsAsNotSeenAgain()
        {
            // The fight controller, asked whether a fight meets the shop, reads its config on waking.
            LoadConfigs();
            AdventureDataManager.Instance.hasOpenMysteriousStorePanel = true;

            Deal("protocol.GCAppearNpcShopNtf", new protocol.GCAppearNpcShopNtf { type = 1, end_time = 3600 });

            Assert.False(AdventureDataManager.Instance.hasOpenMysteriousStorePanel);
        }

        /// <summary>A bought NPC shop item and the world boss's last-hit loot show in the reward dialog.</summary>
        [Theory]
        [InlineData("GCBuyNpcShopAck", "loot", "")]
        [InlineData("CGWorldBossLastHurtNtf", "loot_reward", "Last hit")]
        public void TheRewardIsShownWithItsTitle(string name, string lootField, string title)
        {
            LoadConfigs();
            using (GameScene())
            {
                object reply = Activator.CreateInstance(typeof(protocol.GCSignInAck).Assembly.GetType("protocol." + name));
                reply.GetType().GetProperty(lootField).SetValue(reply, Loot(5003, 2));

                Deal("protocol." + name, reply);

                Assert.Equal(new List<string> { "Treasure Box x2" }, ShownRewards());
                Assert.Equal(title, GetRewardController.Instance.transform.Find("title").GetComponent<UILabel>().text);
            }
        }

        /// <summary>The socket's far end for one test; keeps the frames the client sends.</summary>
        class SilentNetManager : INetManager
        {
            public int connects;
            public override bool PreDealPacket(string sMsgName, object Data) { return true; }
            public override void OnConnect() { connects++; }
            public override void OnDisconnect() { }
            public override void OnError(int errorCode) { }
        }

        [Fact]
        public void TheHideStateGoesOutAsOneOrZero()
        {
            GSNetManager manager = Manager();
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Connected through a silent handler, so the game manager's relogin does not start.
            SilentNetManager silent = new SilentNetManager();
            INetManager before = CSocket.Instance.NetHandler;
            CSocket.Instance.NetHandler = silent;
            CSocket.Instance.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            Socket server = listener.AcceptSocket();
            server.ReceiveTimeout = 5000;
            try
            {
                DateTime end = DateTime.Now.AddSeconds(5);
                while (silent.connects == 0 && DateTime.Now < end)
                {
                    CSocket.Instance.Run();
                    Thread.Sleep(10);
                }
                Assert.Equal(1, silent.connects);

                List<uint> values = new List<uint>();
                foreach (bool hide in new[] { true, false })
                {
                    manager.SendCGSetHideStateReq(hide);
                    byte[] header = Read(server, 8);
                    byte[] inner = Read(server, BigEndian32(header, 4));
                    int nameLength = inner[0];
                    Assert.Equal("protocol.CGSetHideStateReq", Encoding.UTF8.GetString(inner, 1, nameLength));
                    int bodyLength = BigEndian32(inner, 1 + nameLength);
                    protocol.CGSetHideStateReq sent = (protocol.CGSetHideStateReq)new EmpriseSerializer().Deserialize(
                        new MemoryStream(inner, 5 + nameLength, bodyLength), null, typeof(protocol.CGSetHideStateReq));
                    values.Add(sent.value);
                }
                Assert.Equal(new List<uint> { 1, 0 }, values);
            }
            finally
            {
                CSocket.Instance.Close(true);
                server.Close();
                listener.Stop();
                Thread.Sleep(100);
                CSocket.Instance.Run();
                CSocket.Instance.NetHandler = before;
            }
        }
    }
}
