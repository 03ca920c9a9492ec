using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using data;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// The role and game scenes' reconnect when the game server drops the connection, driven
    /// through the Player and the server stand-in.
    /// </summary>
    [Collection("Engine")]
    public class ReconnectJobTests
    {
        public ReconnectJobTests()
        {
            UseShippedFiles();
        }

        /// <summary>
        /// In the role scene, before the account has its role, a drop makes the scene log in
        /// again on a new connection: the server takes the relogin (the session is the account's,
        /// role or not) and lists no role, so the role creation stays open, and makes the role.
        /// In the game, the server goes down: the silent retry fails, so the one-button dialog
        /// asks; once the server is back, its OK logs in again on a new connection (relogin, role
        /// list, the same role, its data) and the next request of a job is answered there.
        /// </summary>
        [Fact]
        public void ADropInTheRoleSceneOrTheGameLogsInAgainAndTheGameGoesOn()
        {
            int httpPort = FreePort();
            int tcpPort = FreePort();
            GameServerStandIn.GameServer server = Server(true);
            server.Start(httpPort, tcpPort);
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            TextWriter serverLog = TextWriter.Synchronized(log);
            Func<string> logged = () => { lock (serverLog) return log.ToString(); };
            Func<string[]> replies = () => Regex.Matches(logged(), @"\[GameServer\] -> protocol\.(\w+)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            try
            {
                Player.Program.Setup("http://127.0.0.1:" + httpPort + "/", Utility.GetDataPath());
                Application.LoadLevel(Consts.SCENE_LOADTEXT);
                RunUntil(LoginShown);
                Click("startBtn");
                RunUntil(s => s.Contains("01CreateRole_new(Clone)/createBtn  button"));

                Console.SetOut(serverLog);
                server.Stop();
                server.Start(httpPort, tcpPort);
                RunUntil(s => logged().Contains("-> protocol.GCGetRoleListAck"));
                Assert.Equal(new[] { "GCReloginAck", "GCGetRoleListAck" }, replies().Take(2).ToArray());
                StandInHost.Wait(2f);
                Assert.Contains("01CreateRole_new(Clone)/createBtn  button", StandInHost.Command("screen"));
                Assert.Null(LoginSceneController.Instance);
                Assert.DoesNotContain("error code:", logged());

                StandInHost.Command("type 01CreateRole_new(Clone)/name Newbie");
                Click("01CreateRole_new(Clone)/createBtn");
                // The tutorial's first step closes every panel: the test goes on after it.
                RunUntil(s => s.Contains("hud/name  label \"Newbie\"") && s.Contains("37Help(Clone)/064YinDao"));

                lock (serverLog) log.GetStringBuilder().Clear();
                server.Stop();
                string screen = RunUntil(s => s.Contains("[dialog]"));
                Assert.Contains("[dialog] Connection lost: The network is weak. Reconnect?  buttons: ok\n", screen);
                server.Start(httpPort, tcpPort);
                Assert.Equal(string.Empty, StandInHost.Command("dialog ok"));
                screen = RunUntil(s => logged().Contains("-> protocol.GCLoadRoleDataAck"));
                Assert.Equal(new[] { "GCReloginAck", "GCGetRoleListAck", "GCChooseRoleAck", "GCLoadRoleDataAck" }, replies().Take(4).ToArray());
                Assert.DoesNotContain("[dialog]", screen);

                uint action = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_ActionForce).m_Current;
                RunUntil(s => s.Contains("hud/name  label \"Newbie\""));
                Click("hud/role");
                RunUntil(s => s.Contains("031GeRenShuXing_01ShuXing(Clone)/action  label \"" + action + "/"));
                Click("addAction");
                RunUntil(s => s.Contains("052KuaiJieGouMai(Clone)/buyBtn"));
                Click("052KuaiJieGouMai(Clone)/buyBtn");
                RunUntil(s => s.Contains("label \"Got 60 action force.\""));
                Assert.Equal(action + 60, HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_ActionForce).m_Current);
            }
            finally
            {
                Console.SetOut(console);
                CSocket.Instance.Close(true);
                server.Stop();
            }
        }
    }
}
