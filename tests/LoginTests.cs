using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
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
        /// The start flow against the server stand-in, through the Player's scenes: the logo, then
        /// the login scene's HTTP steps end on the login screen with the server of the list, which
        /// the server list offers; start signs in, connects, logs in and takes the one role on the
        /// role list into the game scene. Each step leaves what the next reads.
        /// </summary>
        [Fact]
        public void LoginStepsRunInOrderAndStoreTheRoleList()
        {
            int httpPort = FreePort();
            GameServer server = Server();
            server.Start(httpPort, FreePort());

            TextWriter console = Console.Out;
            LogLines log = new LogLines(console);
            Console.SetOut(log);
            try
            {
                // What the login leaves behind, cleared of any earlier test's.
                INetManager.m_ReConnectSessionId = string.Empty;
                StoredData.Instance().RoleList = null;

                Player.Program.Setup("http://127.0.0.1:" + httpPort + "/", Utility.GetDataPath());
                // The game scene is the main menu's test (TheHudShowsTheRoleAndFollowsItsChanges):
                // here it is only reached.
                bool gameLoaded = false;
                StandInHost.RegisterScene(Consts.SCENE_GAME, () => gameLoaded = true);
                Application.LoadLevel(Consts.SCENE_LOADTEXT);

                string screen = RunUntil(s => s.Contains("06Logo"));
                Assert.Contains("/logo  sprite ", screen);
                // The HTTP steps end on the login screen, showing the server from the list.
                RunUntil(LoginShown);
                Assert.Equal(1, ServerManager.Instance().ServerList.Count);
                DistrictSetting setting = ServerManager.Instance().ServerList[0] as DistrictSetting;
                Assert.Contains("serverName  label \"" + setting.serverName + "\"", StandInHost.Command("screen"));

                // The server list holds it; choosing it closes the list.
                Click("serverBtn");
                screen = RunUntil(s => s.Contains("/server" + setting.index + "/"));
                Assert.Contains("label \"" + setting.serverName + "\"", screen);
                Click("server" + setting.index);
                RunUntil(s => !s.Contains("/server" + setting.index + "/"));

                Click("startBtn");
                RunUntil(s => gameLoaded);

                Assert.Equal(new string[]
                {
                    "State_CheckUrl", "State_CheckUpdate", "State_GetServerList", "State_ChooseServer",
                    "State_CheckServerState", "State_LoadScript", "State_LoadConfig", "State_LoadResource",
                    "State_Notice", "State_SignIn", "State_Connect", "State_Login",
                }, log.States.ToArray());

                // What each step left behind: the server's client config, its formula script, the
                // channel's sign-in, the server's session and its one role (the stand-in's 10001).
                Assert.Equal(ServerManager.Instance().NowServerInfo.clientConfigUrl, StoredData.Instance().GetValueByKey(Consts.Store_ClientConfigUrl));
                Assert.Equal(30f, LuaScriptWrapper.Instance.CalcWithFormula("equip.max_level", new Dictionary<string, float> { { "quality", 3 } })["max_level"]);
                Assert.Equal("" + (uint)data.EPlatformType.PT_UC, StoredData.Instance().GetValueByKey(Consts.Store_PlatformType));
                Assert.Equal(NativeInterface.GetDeviceUDID_Wrapper(), StoredData.Instance().GetValueByKey(Consts.Store_UC_Uin));
                Assert.Equal("1", INetManager.m_ReConnectSessionId);
                Assert.Single(StoredData.Instance().RoleList);
                Assert.Equal(10001u, StoredData.Instance().RoleList[0].role_id);
                Assert.Equal("Hero", StoredData.Instance().RoleList[0].nick);
            }
            finally
            {
                Console.SetOut(console);
                CSocket.Instance.Close(true);
                server.Stop();
            }
        }

        /// <summary>
        /// With no answer from the server list API, the list saved by an earlier start is read; a
        /// saved entry that cannot be read (its url_info missing) ends in the retry dialog.
        /// </summary>
        [Fact]
        public void AnUnreadableSavedServerListOffersTheRetryDialog()
        {
            string file = Utility.GetDataPath() + Consts.ConfigPath + Consts.ServerFile;
            string url = Consts.ServerListUrl;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            string saved = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                File.WriteAllText(file, "{\"ErrCode\":\"0\",\"serverList\":[{\"name\":\"S1\"}]}");
                Consts.ServerListUrl = "http://127.0.0.1:" + FreePort() + "/api.php?";
                StandInHost.Dialogs.Clear();

                ServerManager.Instance().GetServerList();

                string screen = RunUntil(s => s.Contains("[dialog] "));
                Assert.Contains(LanguageManager.Instance.GetTextById("static.serverListError"), screen);
            }
            finally
            {
                StandInHost.Dialogs.Clear();
                BlockManager.Instance().Unblock();
                Consts.ServerListUrl = url;
                if (saved == null)
                {
                    File.Delete(file);
                }
                else
                {
                    File.WriteAllText(file, saved);
                }
            }
        }

        /// <summary>
        /// The formula script's download fails, nothing answering at its address: the login shows
        /// the script dialog, whose cancel goes back to the login screen, instead of trying the
        /// download again without end.
        /// </summary>
        [Fact]
        public void AFailedScriptDownloadShowsTheScriptDialog()
        {
            int httpPort = FreePort();
            GameServer server = Server();
            server.Start(httpPort, FreePort());
            try
            {
                Player.Program.Setup("http://127.0.0.1:" + httpPort + "/", Utility.GetDataPath());
                Application.LoadLevel(Consts.SCENE_LOADTEXT);
                RunUntil(LoginShown);

                IEnumerator download = (IEnumerator)typeof(LuaScriptWrapper)
                    .GetMethod("WaitForDownloadScriptZip", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(LuaScriptWrapper.Instance, new object[] { "http://127.0.0.1:" + FreePort() + "/script.zip" });
                LuaScriptWrapper.Instance.StartCoroutine(download);
                string title = LanguageManager.Instance.GetTextById("loadScript.errorTitle");
                RunUntil(s => s.Contains("[dialog] " + title + ": "));

                StandInHost.Command("dialog " + NativeInterface.BTN_CANCEL);
                RunUntil(LoginShown);
            }
            finally
            {
                CSocket.Instance.Close(true);
                server.Stop();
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
