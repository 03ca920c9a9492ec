using System;
using System.IO;
using GameServerStandIn;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    [Collection("Engine")]
    public class PlayerTests
    {
        public PlayerTests()
        {
            UseShippedFiles();
        }

        /// <summary>
        /// The Player's start flow, headless, against the server stand-in in this process: the
        /// logo, the login screen with the server list, then sign-in and the main menu, each
        /// step read from `screen`.
        /// </summary>
        [Fact]
        public void StartFlowReachesTheMainMenu()
        {
            string dataDir = Utility.GetDataPath();
            int httpPort = FreePort();
            int tcpPort = FreePort();
            GameServer server = Server();
            server.Start(httpPort, tcpPort);
            try
            {
                Player.Program.Setup("http://127.0.0.1:" + httpPort + "/", dataDir);
                Application.LoadLevel(Consts.SCENE_LOADTEXT);

                // The logo, then the login screen showing the server of the list.
                string screen = RunUntil(s => s.Contains("06Logo"));
                Assert.Contains("/logo  sprite ", screen);
                RunUntil(LoginShown);
                DistrictSetting setting = ServerManager.Instance().ServerList[0] as DistrictSetting;
                Assert.Contains("serverName  label \"" + setting.serverName + "\"", StandInHost.Command("screen"));

                // The server list holds it; choosing it closes the list.
                StandInHost.Command("click serverBtn");
                screen = RunUntil(s => s.Contains("/server" + setting.index + "/"));
                Assert.Contains("label \"" + setting.serverName + "\"", screen);
                StandInHost.Command("click server" + setting.index);
                RunUntil(s => !s.Contains("/server" + setting.index + "/"));

                // Start: sign-in, the role and the game scene, where the role data opens the main menu.
                StandInHost.Command("click startBtn");
                screen = RunUntil(s => MainMenu.Instance != null && s.Contains("hud/name  label \"" + HeroData.Instance.HeroName + "\""));
                Assert.Equal(StoredData.Instance().RoleList[0].nick, HeroData.Instance.HeroName);
                Assert.Contains("hud/lv  label \"" + HeroData.Instance.HeroLevel + "\"", screen);
                Assert.Contains("hud/gold  label \"" + HeroData.Instance.GetRoleGold() + "\"", screen);
                Assert.Contains("lineDown/warriorBtn  button", screen);
            }
            finally
            {
                CSocket.Instance.Close(true);
                server.Stop();
            }
        }
    }
}
