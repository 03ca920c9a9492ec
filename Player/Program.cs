// The start: does the engine host's part and no more. Reads its settings (the server stand-in's
// URL and the data folder), points the client's server addresses and the engine's paths at them,
// registers the four scenes with the root objects and components each holds, loads the first
// scene and runs the frame loop on the typed commands.
using System;
using System.IO;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        // The layer of the town's objects (MapController.LAYER_MASK).
        const int TOWN_LAYER = 10;

        public static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2)
            {
                Console.Error.WriteLine("usage: Player.exe <serverUrl> [dataFolder]");
                Console.Error.WriteLine("  serverUrl   the server stand-in's HTTP address, e.g. http://127.0.0.1:18080/");
                Console.Error.WriteLine("  dataFolder  where the client keeps its files (default: PlayerData)");
                return 1;
            }
            Setup(args[0], args.Length > 1 ? args[1] : "PlayerData");
            Application.LoadLevel(Consts.SCENE_LOADTEXT);
            StandInHost.Run(Console.In, Console.Out);
            return 0;
        }

        /// <summary>
        /// The host's settings and the scene table. The server list API is at
        /// &lt;serverUrl&gt;api.php? and the list of server lists at &lt;serverUrl&gt;list.txt;
        /// Resources and StreamingAssets are those shipped beside this program.
        /// </summary>
        public static void Setup(string serverUrl, string dataFolder)
        {
            string home = AppDomain.CurrentDomain.BaseDirectory;
            string data = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(data);
            StandInHost.ResourcesRoot = Path.Combine(home, "Resources");
            StandInHost.StreamingAssetsPath = Path.Combine(home, "StreamingAssets");
            StandInHost.DataPath = home;
            StandInHost.PersistentDataPath = data;
            NGUIStandInScreen.Install();

            if (!serverUrl.EndsWith("/"))
            {
                serverUrl += "/";
            }
            Consts.ServerListUrl = serverUrl + "api.php?";
            Consts.ListOfServerList = serverUrl + "list.txt";

            StandInHost.RegisterScene(Consts.SCENE_LOADTEXT, BuildEntranceScene);
            StandInHost.RegisterScene(Consts.SCENE_LOGIN, BuildLoginScene);
            StandInHost.RegisterScene(Consts.SCENE_ROLE, BuildRoleScene);
            StandInHost.RegisterScene(Consts.SCENE_GAME, BuildGameScene);
        }

        /// <summary>
        /// The logo: Entrance under a UI root, whose panel shows the logo.
        /// </summary>
        static void BuildEntranceScene()
        {
            GameObject root = NewUIRoot("EntranceScene", "01UI");
            root.AddComponent<Entrance>();
        }

        /// <summary>
        /// The login scene: its net manager and controller; the controller's anchors are the login
        /// screen's and the popups' (the server list).
        /// </summary>
        static void BuildLoginScene()
        {
            GameObject root = NewUIRoot("LoginScene", "01UI", "02Pop");
            root.AddComponent<LSNetManager>();
            root.AddComponent<LoginSceneController>();
        }

        /// <summary>
        /// The role scene: its net manager and controller, with the anchors of RoleSceneController.ANCHOR_LAYER.
        /// </summary>
        static void BuildRoleScene()
        {
            GameObject root = NewUIRoot("RoleScene", "01UI", "02Pop", "03Fight");
            root.AddComponent<RLSNetManaget>();
            root.AddComponent<RoleSceneController>();
        }

        /// <summary>
        /// The game scene: the UI root with the anchors GameSceneController looks up, the game
        /// server's net manager, the server clock, and the town map with its cameras, its ground
        /// and its touch input. The UI stands apart from the town, so that no ray of one meets the
        /// other.
        /// </summary>
        static void BuildGameScene()
        {
            GameObject root = NewUIRoot("GameScene", GameSceneController.OWN_ANCHOR_NAMES);
            root.transform.position = new Vector3(0f, 1000f, 0f);
            root.AddComponent<GSNetManager>();
            root.AddComponent<LocalServerTimeManager>();
            root.AddComponent<GameSceneController>();

            // The town camera shows the town's layer, the whole of the town at once, as the typed
            // screen lists it.
            GameObject heroCamera = new GameObject("HeroCamera");
            Camera camera = heroCamera.AddComponent<Camera>();
            camera.cullingMask = MapController.LAYER_MASK;
            camera.orthographic = true;
            camera.orthographicSize = 40f;
            heroCamera.AddComponent<SmoothFollow>();

            // The ground a tap walks the hero on: under the NPCs' feet, its middle where the hero starts.
            GameObject mapModelAnchor = new GameObject("MapModelAnchor");
            GameObject ground = NewChild(mapModelAnchor, "MapModel");
            ground.tag = MapController.TAG_PLANE;
            ground.layer = TOWN_LAYER;
            BoxCollider groundBox = ground.AddComponent<BoxCollider>();
            groundBox.center = new Vector3(10f, -6.25f, -6f);
            groundBox.size = new Vector3(200f, 0.1f, 40f);

            // The map's serialized fields are set before it wakes, as a scene sets them.
            GameObject map = new GameObject("Map");
            map.SetActive(false);
            MapController mapController = map.AddComponent<MapController>();
            mapController.heroCamera = camera;
            mapController.uiCamera = root.GetComponentInChildren<UICamera>().GetComponent<Camera>();
            mapController.mapModelAnchor = mapModelAnchor;
            map.AddComponent<MapInputManager>();
            map.SetActive(true);
        }

        /// <summary>
        /// A UI root with one UI camera, which shows the default layer the widgets are on, and,
        /// under the camera, one panel per anchor name.
        /// </summary>
        static GameObject NewUIRoot(string name, params string[] anchors)
        {
            GameObject root = new GameObject(name);
            root.AddComponent<UIRoot>();
            GameObject camera = NewChild(root, "Camera");
            camera.AddComponent<Camera>().cullingMask = 1;
            camera.AddComponent<UICamera>();
            foreach (string anchor in anchors)
            {
                NewChild(camera, anchor).AddComponent<UIPanel>();
            }
            return root;
        }

        static GameObject NewChild(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.transform.parent = parent.transform;
            return child;
        }
    }
}
