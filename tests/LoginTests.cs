using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using GameServerStandIn;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    [Collection("Engine")]
    public class LoginTests
    {
        public LoginTests()
        {
            UseShippedFiles();
        }

        /// <summary>
        /// The login scene against the server stand-in: the HTTP steps, the login screen, then
        /// sign-in, connect, login and the role list, ending in the game scene with its one role.
        /// </summary>
        [Fact]
        public void LoginStepsRunInOrderAndStoreTheRoleList()
        {
            string root = RepoRoot();
            int httpPort = FreePort();
            int tcpPort = FreePort();
            GameServer server = Server();
            server.Start(httpPort, tcpPort);

            TextWriter console = Console.Out;
            LogLines log = new LogLines(console);
            Console.SetOut(log);
            try
            {
                // What the login leaves behind, cleared of any earlier test's.
                INetManager.m_ReConnectSessionId = string.Empty;
                StoredData.Instance().RoleList = null;

                Consts.ServerListUrl = "http://127.0.0.1:" + httpPort + "/api.php?";
                Consts.ListOfServerList = "http://127.0.0.1:" + httpPort + "/list.txt";

                StandInHost.RegisterScene(Consts.SCENE_LOGIN, BuildLoginScene);
                StandInHost.RegisterScene(Consts.SCENE_ROLE, () => { });
                bool gameLoaded = false;
                StandInHost.RegisterScene(Consts.SCENE_GAME, () => gameLoaded = true);
                Application.LoadLevel(Consts.SCENE_LOGIN);

                // The HTTP steps end on the login screen, showing the server from the list.
                RunUntil(() => LoginShown(StandInHost.Command("screen")));
                Assert.Equal(1, ServerManager.Instance().ServerList.Count);
                string serverName = (ServerManager.Instance().ServerList[0] as DistrictSetting).serverName;
                Assert.Contains("serverName  label \"" + serverName + "\"", StandInHost.Command("screen"));

                StandInHost.Command("click startBtn");
                RunUntil(() => gameLoaded);

                Assert.Equal(new string[]
                {
                    "State_CheckUrl", "State_CheckUpdate", "State_GetServerList", "State_ChooseServer",
                    "State_CheckServerState", "State_LoadScript", "State_LoadConfig", "State_LoadResource",
                    "State_Notice", "State_SignIn", "State_Connect", "State_Login",
                }, log.States.ToArray());

                // What each step left behind.
                Assert.Equal(ServerManager.Instance().NowServerInfo.clientConfigUrl, StoredData.Instance().GetValueByKey(Consts.Store_ClientConfigUrl));
                Assert.Equal(30f, LuaScriptWrapper.Instance.CalcWithFormula("equip.max_level", new Dictionary<string, float> { { "quality", 3 } })["max_level"]);
                Assert.Equal("" + (uint)data.EPlatformType.PT_UC, StoredData.Instance().GetValueByKey(Consts.Store_PlatformType));
                Assert.Equal(NativeInterface.GetDeviceUDID_Wrapper(), StoredData.Instance().GetValueByKey(Consts.Store_UC_Uin));
                Assert.False(string.IsNullOrEmpty(INetManager.m_ReConnectSessionId));
                Assert.Single(StoredData.Instance().RoleList);
                Assert.NotEqual(0u, StoredData.Instance().RoleList[0].role_id);
            }
            finally
            {
                Console.SetOut(console);
                CSocket.Instance.Close(true);
                server.Stop();
            }
        }

        /// <summary>
        /// The login scene's root objects: the UI root with its camera and two anchors, the login
        /// net manager and the scene controller.
        /// </summary>
        static void BuildLoginScene()
        {
            GameObject uiRoot = new GameObject("LoginScene");
            uiRoot.AddComponent<UIRoot>();
            GameObject camera = new GameObject("Camera");
            camera.transform.parent = uiRoot.transform;
            camera.AddComponent<Camera>();
            camera.AddComponent<UICamera>();
            foreach (string anchor in new string[] { "01UI", "02Pop" })
            {
                GameObject go = new GameObject(anchor);
                go.transform.parent = camera.transform;
                go.AddComponent<UIPanel>();
            }
            uiRoot.AddComponent<LSNetManager>();
            uiRoot.AddComponent<LoginSceneController>();
        }

        static void RunUntil(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(60), "timed out; dialogs: " + StandInHost.Command("screen"));
                StandInHost.Frame();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Passes the output on, keeping the login states the scene controller logs.
        /// </summary>
        class LogLines : TextWriter
        {
            // Debug.Log's line; NetDriver logs every message again as an error, which is skipped.
            const string Mark = "[Log] Login state: ";
            readonly TextWriter next;
            public readonly List<string> States = new List<string>();

            public LogLines(TextWriter next)
            {
                this.next = next;
            }

            public override Encoding Encoding
            {
                get { return next.Encoding; }
            }

            public override void WriteLine(string value)
            {
                if (value != null && value.StartsWith(Mark))
                {
                    lock (States)
                    {
                        States.Add(value.Substring(Mark.Length));
                    }
                }
                next.WriteLine(value);
            }
        }
    }
}
