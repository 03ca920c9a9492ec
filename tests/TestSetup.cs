using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The client keeps its state in singletons (CSocket, ServerData, LanguageManager, the engine's scenes):
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuadeNo.Tests
{
    /// <summary>
    /// Setup the test classes share. Tests run in any order, so each asks here for what it needs.
    /// </summary>
    static class TestSetup
    {
        public static string RepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "QuadeNo")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }

        static string dataDir;

        /// <summary>
        /// Points the engine at the shipped Resources and StreamingAssets and at one data folder for
        /// the whole run. The client keeps the language texts it loads first and its data path once
        /// read, and tests run in any order: so every test class calls this from its constructor,
        /// before anything reads Consts or the language texts. Calling it again changes nothing.
        /// </summary>
        public static void UseShippedFiles()
        {
            string root = RepoRoot();
            StandInHost.ResourcesRoot = Path.Combine(root, "QuadeNo", "Resources");
            StandInHost.StreamingAssetsPath = Path.Combine(root, "QuadeNo", "StreamingAssets");
            if (dataDir == null)
            {
                StandInHost.PersistentDataPath = Path.Combine(Path.GetTempPath(), "QuadeNo.Tests." + Guid.NewGuid().ToString("N"));
                dataDir = Utility.GetDataPath().TrimEnd('/');
            }
            StandInHost.PersistentDataPath = dataDir;
            Directory.CreateDirectory(dataDir);
        }

        /// <summary>Opens server.db in the data folder.</summary>
        public static DbAccess OpenServerDB()
        {
            UseShippedFiles();
            DbAccess db = ServerData.Instance.DB;
            Assert.True(db.IsConnectSuccess);
            return db;
        }

        /// <summary>The shipped config tables, loaded as the client loads them at start.</summary>
        public static void LoadConfigs()
        {
            OpenServerDB();
            Assert.True(ConfigInstance.Instance().LoadAllConfig());
        }

        /// <summary>
        /// The game scene's net manager past its login sequence (every reply reaches its dealer),
        /// with the server clock and a help manager that is in no tutorial.
        /// </summary>
        public static GSNetManager Manager()
        {
            UseShippedFiles();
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
        public static List<string> Deal(string name, object reply)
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

        /// <summary>A loopback port free at the moment.</summary>
        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static byte[] Read(Socket server, int count)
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

        public static int BigEndian32(byte[] bytes, int offset)
        {
            return (bytes[offset] << 24) | (bytes[offset + 1] << 16) | (bytes[offset + 2] << 8) | bytes[offset + 3];
        }

        /// <summary>
        /// The game scene's UI (a UI root, its camera and the anchors GameSceneController looks up)
        /// with its controller, for replies that show something on it; gone again on Dispose.
        /// </summary>
        public static IDisposable GameScene()
        {
            Manager();
            GameObject root = new GameObject("GameScene");
            root.AddComponent<UIRoot>();
            GameObject camera = new GameObject("Camera");
            camera.transform.parent = root.transform;
            camera.AddComponent<Camera>();
            camera.AddComponent<UICamera>();
            foreach (string anchor in GameSceneController.OWN_ANCHOR_NAMES)
            {
                GameObject child = new GameObject(anchor);
                child.transform.parent = camera.transform;
                child.AddComponent<UIPanel>();
            }
            root.AddComponent<GameSceneController>();
            return new SceneRoot(root);
        }

        class SceneRoot : IDisposable
        {
            readonly GameObject root;
            public SceneRoot(GameObject root) { this.root = root; }
            public void Dispose() { UnityEngine.Object.DestroyImmediate(root); }
        }

        /// <summary>A reward of num items of one template.</summary>
        public static data.PBLootReward Loot(uint templateId, uint num)
        {
            data.PBLootReward loot = new data.PBLootReward();
            loot.template_awards.Add(new data.PBTemplateItemLootAward { template_id = templateId, num = num });
            return loot;
        }

        /// <summary>
        /// The rows of the reward dialog on screen, each as its name (without NGUI's colour tags)
        /// and its number.
        /// </summary>
        public static List<string> ShownRewards()
        {
            List<string> rows = new List<string>();
            Transform grid = GetRewardController.Instance.transform.Find("reward/grid");
            for (int i = 0; i < grid.childCount; i++)
            {
                Transform row = grid.GetChild(i);
                string name = Regex.Replace(row.Find("name").GetComponent<UILabel>().text, @"\[([0-9a-fA-F]{6}|-)\]", string.Empty);
                rows.Add(name + " x" + row.Find("num").GetComponent<UILabel>().text);
            }
            return rows;
        }

        /// <summary>
        /// Runs frames until the condition holds for the screen; returns that screen.
        /// </summary>
        public static string RunUntil(Func<string, bool> done)
        {
            System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
            while (true)
            {
                string screen = StandInHost.Command("screen");
                if (done(screen))
                {
                    return screen;
                }
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(60), "timed out; screen:\n" + screen);
                StandInHost.Frame();
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>
        /// The game at the main menu once the new role's first tutorial step is up: the step
        /// begins by closing every open panel, so a job starts after it.
        /// </summary>
        public static System.IDisposable StartAtMainMenu()
        {
            System.IDisposable game = StartGame();
            RunUntil(s => s.Contains("37Help(Clone)/064YinDao"));
            return game;
        }

        /// <summary>Whether the screen shows the login screen ready to start: the chosen server's
        /// name and the start button taking taps (disabled while a start runs).</summary>
        public static bool LoginShown(string screen)
        {
            return Regex.IsMatch(screen, "01LoginNew\\(Clone\\)/serverName  label \"[^\"]+\"")
                && Regex.IsMatch(screen, "01LoginNew\\(Clone\\)/startBtn  button$", RegexOptions.Multiline);
        }

        /// <summary>The path of the row (a list entry) whose widget shows this line; with under, the
        /// first such row whose path holds under (the list, or the name its pooled rows share).</summary>
        public static string RowOf(string screen, string widgetAndText, string under = "")
        {
            string line = System.Linq.Enumerable.FirstOrDefault(screen.Split('\n'), l => l.Contains(widgetAndText) && l.Substring(0, Math.Max(0, l.IndexOf("  "))).Contains(under));
            Assert.True(line != null, widgetAndText + " not listed:\n" + screen);
            string path = line.Substring(0, line.IndexOf("  "));
            return path.Substring(0, path.LastIndexOf('/'));
        }

        /// <summary>The path of the first object whose path matches the pattern (group 1) and whose
        /// widget shows this text.</summary>
        public static string Find(string screen, string pathPattern, string shown)
        {
            Match m = Regex.Match(screen, "(" + pathPattern + ")" + Regex.Escape(shown));
            Assert.True(m.Success, pathPattern + shown + " not shown:\n" + screen);
            return m.Groups[1].Value;
        }

        /// <summary>The card of the open bag's list that shows this text.</summary>
        public static string BagCard(string screen, string shown)
        {
            return Find(screen, @"001BeiBao\(Clone\)/items/grid/Prefab/01Game/[^/ ]+", "/" + shown);
        }

        /// <summary>The text a label at this path (ending) shows.</summary>
        public static string Label(string screen, string path)
        {
            Match m = Regex.Match(screen, Regex.Escape(path) + "  label \"([^\"]*)\"");
            Assert.True(m.Success, path + " not shown:\n" + screen);
            return m.Groups[1].Value;
        }

        /// <summary>A tap, on the next frame: what the last frame made has run its Start then (a
        /// panel binds its buttons there), as a player only taps what a drawn frame shows. The
        /// object is there, active and on screen.</summary>
        public static void Click(string path)
        {
            StandInHost.Frame();
            Assert.Equal(string.Empty, StandInHost.Command("click " + path));
        }

        /// <summary>
        /// Walks the hero to the NPC that a main menu button leads to and enters its panel.
        /// </summary>
        public static void EnterNpc(string menuButton)
        {
            Click(menuButton);
            RunUntil(s => s.Contains("062NPC_DuiHuaKuang(Clone)/enter  button"));
            Click("062NPC_DuiHuaKuang(Clone)/enter");
        }

        /// <summary>From the main menu through the dungeon NPC's map to the first stage list.</summary>
        public static string OpenStageList()
        {
            // The town map has placed its NPCs: the menu's NPC buttons can walk there.
            RunUntil(s => s.Contains("Map/Dungeons/npcName") && !s.Contains("011QiYu(Clone)"));
            Click("rowRight/dungeon");
            RunUntil(s => s.Contains("06Map(Clone)/list/maps/01  button"));
            Click("06Map(Clone)/list/maps/01");
            return RunUntil(s => s.Contains("/title  label \"Bamboo Forest\"") && s.Contains("/name  label \"Bandit Camp 1\""));
        }

        /// <summary>Runs the fight on to its result panel, tapping its story bubbles away as they
        /// come; returns the screen that shows the panel's button.</summary>
        public static string PlayFight(string button = "continue")
        {
            return PlayFightUntil(s => s.Contains("024ZhanDouShengLi(Clone)/bg/" + button + "  button"));
        }

        /// <summary>Runs the fight, tapping its story bubbles away as they come, until the
        /// condition holds for the screen; returns that screen.</summary>
        public static string PlayFightUntil(Func<string, bool> done)
        {
            return RunUntil(s =>
            {
                if (done(s))
                    return true;
                Match bubble = Regex.Match(s, @"^(\S*044ZhanDouDuiHuaKuang0[12]\(Clone\))  button", RegexOptions.Multiline);
                if (bubble.Success)
                    StandInHost.Command("click " + bubble.Groups[1].Value);
                return false;
            });
        }

        /// <summary>
        /// From the main menu through the dungeon map, the first stage is fought and won; the
        /// result, the stage list and the map are closed again.
        /// </summary>
        public static void WinTheFirstStage()
        {
            string screen = OpenStageList();
            string list = Find(screen, @"\S*/018FB_[0-9]+", "/title");
            Click(RowOf(screen, "/name  label \"Bandit Camp 1\"") + "/fight");
            PlayFight();
            Click("024ZhanDouShengLi(Clone)/bg/continue");
            RunUntil(s => s.Contains(list + "/closeBtn") && !s.Contains("024ZhanDouShengLi"));
            Click(list + "/closeBtn");
            Click("06Map(Clone)/closeBtn");
        }

        /// <summary>
        /// Starts the server stand-in in this process and the Player, signs in from the login
        /// screen and runs until the main menu shows; disposing it closes the socket and stops
        /// the server. For the tests that start at the main menu.
        /// </summary>
        public static IDisposable StartGame()
        {
            UseShippedFiles();
            int httpPort = FreePort();
            GameServerStandIn.GameServer server = Server();
            server.Start(httpPort, FreePort());
            Enter(httpPort);
            return new RunningGame(server, httpPort);
        }

        /// <summary>
        /// A new run of the Player against the server at this port: from the logo, signs in on the
        /// login screen and runs until the main menu shows.
        /// </summary>
        public static void Enter(int httpPort)
        {
            // The other players' info is cached for the process, with its requests in flight: a
            // new run of the client starts without it.
            typeof(LocalCacheInfoController).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            Player.Program.Setup("http://127.0.0.1:" + httpPort + "/", Utility.GetDataPath());
            Application.LoadLevel(Consts.SCENE_LOADTEXT);
            RunUntil(LoginShown);
            Click("startBtn");
            RunUntil(s => MainMenu.Instance != null && s.Contains("hud/name  label \"" + HeroData.Instance.HeroName + "\""));
        }

        /// <summary>The server stand-in with what the built game carries beside its code (the test
        /// output holds both): the script it serves and the config tables it reads.</summary>
        public static GameServerStandIn.GameServer Server(bool noRole = false)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            return new GameServerStandIn.GameServer(Path.Combine(bin, "StreamingAssets", "script"), Path.Combine(bin, "Resources", "configs"), noRole);
        }

        public class RunningGame : IDisposable
        {
            readonly GameServerStandIn.GameServer server;
            public RunningGame(GameServerStandIn.GameServer server, int httpPort) { this.server = server; HttpPort = httpPort; }
            public GameServerStandIn.GameServer Server { get { return server; } }
            public int HttpPort { get; private set; }
            public void Dispose()
            {
                CSocket.Instance.Close(true);
                server.Stop();
            }
        }
    }
}
