using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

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
        /// <summary>
        /// The game scene's net manager past its login sequence (every reply reaches its dealer),
        /// with the server clock and a help manager that is in no tutorial.
        /// </summary>
        static GSNetManager Manager()
        {
            if (GSNetManager.Instance == null)
            {
                new GameObject("GSNetManager").AddComponent<GSNetManager>();
            }
            GSNetManager manager = GSNetManager.Instance;
            FieldInfo nowState = typeof(GSNetManager).GetField("nowState", BindingFlags.Instance | BindingFlags.NonPublic);
            nowState.SetValue(manager, Enum.Parse(nowState.FieldType, "GSState_GotRoleData"));

            // HelpManager.Instance() would hang its overlay under the game scene's UI; the tests
            // have no game scene, so it gets a bare one.
            FieldInfo help = typeof(HelpManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
            if (help.GetValue(null) == null)
            {
                help.SetValue(null, new GameObject("HelpManager").AddComponent<HelpManager>());
            }
            if (LocalServerTimeManager.Instance == null)
            {
                new GameObject("LocalServerTimeManager").AddComponent<LocalServerTimeManager>();
            }
            return manager;
        }

        /// <summary>Hands the reply to the manager and returns what was logged meanwhile.</summary>
        static List<string> Deal(string name, object reply)
        {
            GSNetManager manager = Manager();
            List<string> logs = new List<string>();
            Application.RegisterLogCallback((condition, stackTrace, type) => logs.Add(condition));
            try
            {
                manager.DealPacket(name, reply);
            }
            finally
            {
                Application.RegisterLogCallback(null);
            }
            return logs;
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

        /// <summary>The socket's far end for one test; keeps the frames the client sends.</summary>
        class SilentNetManager : INetManager
        {
            public int connects;
            public override bool PreDealPacket(string sMsgName, object Data) { return true; }
            public override void OnConnect() { connects++; }
            public override void OnDisconnect() { }
            public override void OnError(int errorCode) { }
        }

        static byte[] Read(Socket server, int count)
        {
            byte[] bytes = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = server.Receive(bytes, got, count - got, SocketFlags.None);
                Assert.True(n > 0);
                got += n;
            }
            return bytes;
        }

        static int BigEndian32(byte[] bytes, int offset)
        {
            return (bytes[offset] << 24) | (bytes[offset + 1] << 16) | (bytes[offset + 2] << 8) | bytes[offset + 3];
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
