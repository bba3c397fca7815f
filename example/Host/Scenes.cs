using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Host
{
    /// <summary>
    /// Builds the game's scenes the way their scene files would: named (and tagged) objects carrying
    /// the game's components, serialized settings taken from the resources folder. A component whose
    /// class is not in the build yet is reported and left out.
    /// </summary>
    public static partial class Scenes
    {
        public const string Login = "LoginScene";
        public const string Loading = "LoadingScene";
        public const string Main = "MainScene";

        public static void Register()
        {
            // What the game adds itself when it needs it: a view manager's recycler (with the container it keeps stored
            // views in) and a view's hide without animation.
            EngineHost.NotInPrefabs.Add(typeof(Belsavel.UI.ElementRecycler));
            EngineHost.NotInPrefabs.Add(typeof(Belsavel.UI.DialogHideWithoutAnimation));
            // Each dialog prefab's full-screen background takes the touches meant for what lies beneath the dialog.
            EngineHost.RaycastBlockers = () => Object.FindObjectsOfType<Belsavel.UI.Dialog>().Select(dialog => dialog.gameObject);
            EngineHost.RegisterScene(Login, () => Build(BuildLoginScene));
            EngineHost.RegisterScene("resources_preload_scene", () => Build(() => Make("ResourcesPreload", null)));
            EngineHost.RegisterScene("streaming_assets_preload_scene", () => Build(() => Make("StreamingAssetsPreload", null)));
            EngineHost.RegisterScene(Loading, () => Build(() => { Make("MainCanvas", null, "UnityEngine.Canvas", "Belsavel.UI.ViewManager"); Make("LoadingSplash", "LoginSplash"); }));
            EngineHost.RegisterScene(Main, () => Build(BuildMainScene));
        }

        static System.Collections.Generic.List<Action> _components;

        /// <summary>
        /// As a scene load does: every object (with its tag) is in place before the first component wakes up;
        /// then the components are added in scene order.
        /// </summary>
        static void Build(Action build)
        {
            _components = new System.Collections.Generic.List<Action>();
            build();
            var components = _components;
            _components = null;
            foreach (var add in components)
            {
                add();
            }
        }

        static void BuildLoginScene()
        {
            Console.WriteLine("[Host] building " + Login);
            Make("ProtobufInit", null, "Belsavel.Core.Initialization.ProtobufInit");
            Make("MainCanvas", null, "UnityEngine.Canvas", "Belsavel.UI.ViewManager");
            var api = Make("StormAPIConfigurator", null, "Belsavel.Core.API.StormAPIConfigurator");
            SetSettings(api, "Belsavel.Core.API.StormAPIConfigurator", "StormAPISettings");
            var changeEvents = Make("ChangeEventControllerConfigurator", null, "Belsavel.Core.ChangeEvents.ChangeEventControllerConfigurator");
            SetSettings(changeEvents, "Belsavel.Core.ChangeEvents.ChangeEventControllerConfigurator", "ChangeEventControllerSettings");
            Make("GameContextController", null, "Belsavel.Core.GameContext.GameContextController");
            Make("SceneLoader", null, "Belsavel.Core.SceneLoader");
            Make("Initializers", null,
                "Belsavel.Core.Initialization.PreloginPreloadScenesAsync",
                "Belsavel.Core.AssetBundleCachePrimer",
                "Belsavel.Tracking.AdjustManager");
            Make("LoginController", "LoginController", "Belsavel.Core.LoginController");
            Make("LoginCanvas", null, "Belsavel.Game.AsyncLoginConnectionErrorController");
            FillLoginPrefabs();
            Make("LoginSplash", "LoginSplash");
            BuildLoginDeviceObjects();
        }

        /// <summary>
        /// The connection error dialog's prefab: its title and message in its labels (the game puts in a maintenance
        /// notice's own texts).
        /// </summary>
        public static void FillLoginPrefabs()
        {
            // Loaded as the game loads it (an asset of any type).
            var dialog = ((GameObject) Resources.Load("Prefabs/Dialogs/ConnectionErrorDialog")).GetComponent<Belsavel.Game.AsyncLoginConnectionErrorView>();
            GiveText(dialog.headerText, "Connection problem");
            GiveText(dialog.bodyText, "The game could not reach its server. Check your connection and try again.");
        }

        static void GiveText(Component label, string text)
        {
            (label.GetComponents<UnityEngine.UI.Text>().FirstOrDefault() ?? label.gameObject.AddComponent<UnityEngine.UI.Text>()).text = text;
        }

        static void BuildMainScene()
        {
            Console.WriteLine("[Host] building " + Main);
            FillPrefabs();
            Make("MainCamera", "MainCamera", "UnityEngine.Camera");
            Make("WorldMapCamera", "WorldMapCamera", "UnityEngine.Camera");
            var boardCamera = Make("GameBoardCamera", null, "UnityEngine.Camera", "Belsavel.Game.BoardCameraController");
            var foregroundCamera = Make("BoardForeground Camera", null, "UnityEngine.Camera");
            Make("MainCanvas", null, "UnityEngine.Canvas", "Belsavel.UI.ViewManager");
            Make("HUDCanvas", null, "UnityEngine.Canvas", "Belsavel.UI.ViewManager");
            Make("LoginSplash", "LoginSplash");
            Make("WorldMap", "WorldMap", "Belsavel.Game.WorldMapController");
            Make("SettingsButton", null, "SettingsButtonController");
            Make("MembershipExpireDialogPresenter", null, "Belsavel.Game.UI.MembershipExpireDialogPresenter");
            BuildMainDeviceObjects();
            Make("Slots", null);
            Make("Border", null);

            var board = Make("BoardController", "BoardController");
            var boardAnimator = board.AddComponent<Animator>();
            AddStates(boardAnimator, "Belsavel.Game.AppBoardState", "Start");
            boardAnimator.AddTransition(null, "InitialScroll", "Reset");
            boardAnimator.AddTransition(null, "Swapping", "AutoPlaySwapping");
            Add(board, "Belsavel.Game.AppBoardController");
            Add(board, "Belsavel.Game.AppPuzzleGame");
            _components.Add(() => WireBoardCameras(board, boardCamera, foregroundCamera));

            var game = Make("GameController", "GameController");
            var gameAnimator = game.AddComponent<Animator>();
            AddStates(gameAnimator, "Belsavel.Game.AppGameState", "Start");
            Add(game, "Belsavel.Game.AppGameController");

            var application = Make("ApplicationController", null);
            var animator = application.AddComponent<Animator>();
            foreach (var state in new[] { "Init", "Map", "Game" })
            {
                var behaviour = NewBehaviour("Belsavel.Game.ApplicationStateBehaviour" + state);
                if (behaviour != null) animator.AddState(state, behaviour); else animator.AddState(state);
                animator.AddTransition(null, state, state);
            }
            Add(application, "Belsavel.Game.ApplicationController");
            // Soomla Profile's plugin, which the scene initializes as it starts (after the game's objects woke).
            Make("Soomla", null, "Host.SoomlaStart");
        }

        /// <summary>
        /// What the prefabs the game loads by name hold beyond blank placeholders (the host calls this every frame
        /// in the main scene, as assets may be unloaded): level node places on each world map, the boost view,
        /// sprites, the puzzle root's show animation, the level-end dialogs' buttons and the tiles' quads.
        /// </summary>
        public static void FillPrefabs()
        {
            var worlds = Singleton<Belsavel.Game.Worlds>.Instance;
            foreach (int world in worlds.HasData() ? worlds.SortedWorldIds() : new System.Collections.Generic.List<int>())
            {
                var map = Resources.Load<GameObject>("worldmap_" + world.ToString("00"));
                if (map.transform.childCount > 0) continue;
                foreach (var id in worlds.LevelIdsInWorld(world) ?? new int[0])
                {
                    var node = new GameObject("LevelNode_" + id, typeof(RectTransform));
                    node.transform.SetParent(map.transform, false);
                    node.AddComponent<LevelNodePlaceholderIndex>().levelId = id;
                }
            }
            // A view the game asks for by interface, and images whose prefab gives them a sprite.
            Resources.Load<GameObject>("PuzzleBoostView").GetComponent<Belsavel.Game.UI.PuzzleBoostView>();
            GiveSprite(Resources.Load<GameObject>("LevelStartDialog").GetComponent<Belsavel.Game.UI.LevelStartView>(), "_levelIconImage");
            GiveShowAnimation(Resources.Load<GameObject>("PuzzleRootView"));
            FillLevelPrefabs();
            AddButtons("LevelWinDialog", "NextButton", "ReplayButton", "CloseButton");
            AddButtons("LevelLoseDialog", "ReplayButton", "GiveUpButton");
            AddButtons("LevelLoseUpsellDialog", "BoostButton", "GiveUpButton");
            FillHudPrefabs();
            FillSocialPrefabs();
            FillWorldPrefabs();
            FillDevicePrefabs();
            FillEventPrefabs();
            // A tile is a quad whose top corners TilePhysics bends.
            var tiles = Singleton<Belsavel.AppConstants>.Instance.TilePrefabs;
            foreach (var name in tiles == null ? new string[0] : tiles.normalTiles.data.Values.ToArray())
            {
                var tile = Resources.Load<GameObject>(name);
                if (tile.GetComponents<MeshFilter>().Length > 0) continue;
                var quad = new Mesh { name = "Quad", vertices = new[] { new Vector3(-0.5f, -0.5f, 0), new Vector3(0.5f, 0.5f, 0), new Vector3(0.5f, -0.5f, 0), new Vector3(-0.5f, 0.5f, 0) } };
                tile.AddComponent<MeshFilter>().sharedMesh = quad;
            }
        }

        /// <summary>
        /// Instances of one prefab that a list repeats (prefab name, view class): the level start dialog's and the puzzle's
        /// boost views, the mini-map's rows.
        /// </summary>
        static readonly string[][] RepeatedPrefabs =
        {
            new[] { "PuzzleBoostView", "Belsavel.Game.UI.PuzzleBoostView" },
            new[] { "MiniMapRow", "Belsavel.Game.UI.MiniMapRowView" },
        };

        /// <summary>
        /// Names each repeated instance by its place, prefab name + "_" + index (from 0), as the game names its store rows,
        /// so that a click can reach each one: its place among its siblings, or, in a list's cell of the prefab's name (the
        /// table's reuse identifier, which keeps its name), its cell's place.
        /// </summary>
        public static void NameRepeatedInstances()
        {
            foreach (var prefab in RepeatedPrefabs)
            {
                foreach (Component view in Object.FindObjectsOfType(FindType(prefab[1])))
                {
                    var place = view.transform.parent != null && view.transform.parent.name == prefab[0] ? view.transform.parent : view.transform;
                    if (view.name == prefab[0]) view.name = prefab[0] + "_" + place.GetSiblingIndex();
                }
            }
        }

        /// <summary>
        /// A view animated in and out: its show completes when the Show clip ends (AnimatorShowHideDelegate).
        /// </summary>
        static void GiveShowAnimation(GameObject view)
        {
            if (view.GetComponents<Belsavel.UI.AnimatorShowHideDelegate>().Length > 0) return;
            var animator = view.GetComponent<Animator>();
            foreach (var state in new[] { "Hidden", "Show", "Idle", "Hide" }) animator.AddState(state);
            animator.AddTransition(null, "Show", "ViewShouldShow");
            animator.AddTransition("Show", "Idle");
            animator.AddTransition(null, "Hide", "ViewShouldHide");
            animator.AddTransition("Hide", "Hidden");
            var adapter = view.AddComponent<Belsavel.UI.AnimatorStateMachineAdapter>();
            // The delegate watches the view's own adapter (a blank one would watch an animator nothing moves).
            typeof(Belsavel.UI.AnimatorShowHideDelegate).GetField("_adapter", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(view.AddComponent<Belsavel.UI.AnimatorShowHideDelegate>(), adapter);
        }

        static void AddButtons(string prefab, params string[] names)
        {
            var view = Resources.Load<GameObject>(prefab);
            foreach (var name in names)
            {
                if (view.transform.Find(name) != null) continue;
                var button = new GameObject(name, typeof(RectTransform));
                button.transform.SetParent(view.transform, false);
                button.AddComponent<UnityEngine.UI.Button>();
            }
        }

        static void GiveSprite(Component view, string imageField)
        {
            var image = (UnityEngine.UI.Image) view.GetType().GetField(imageField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(view);
            if (image.sprite == null) image.sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
        }

        /// <summary>
        /// The scene's references between the board and its cameras.
        /// </summary>
        static void WireBoardCameras(GameObject board, GameObject boardCamera, GameObject foregroundCamera)
        {
            var cameraController = boardCamera.GetComponent<Belsavel.Game.BoardCameraController>();
            typeof(Belsavel.Game.BoardCameraController).GetField("_gameboardCamera", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cameraController, boardCamera.GetComponent<Camera>());
            board.GetComponent<Belsavel.Game.AppBoardController>().boardCameraController = cameraController;
            var puzzleBoard = board.GetComponent<Belsavel.Game.AppPuzzleBoard>();
            puzzleBoard.gameCamera = boardCamera.GetComponent<Camera>();
            puzzleBoard.foregroundCamera = foregroundCamera.GetComponent<Camera>();
        }

        /// <summary>
        /// The entry state (no behaviour: the machine rests there until the game moves it), then a state per
        /// concrete behaviour class named prefix+State, under the name the class gives (its stateName).
        /// </summary>
        static void AddStates(Animator animator, string prefix, string entry)
        {
            animator.AddState(entry);
            var types = GameTypes().Where(t => t.FullName.StartsWith(prefix, StringComparison.Ordinal) && !t.IsAbstract
                && typeof(StateMachineBehaviour).IsAssignableFrom(t)).ToArray();
            foreach (var type in types)
            {
                var nameField = type.GetField("stateName", BindingFlags.Public | BindingFlags.Static);
                var name = nameField != null ? (string) nameField.GetValue(null) : type.FullName.Substring(prefix.Length);
                animator.AddState(name, (StateMachineBehaviour) ScriptableObject.CreateInstance(type));
                // The game moves its machines with a trigger named after the target state, from any state.
                animator.AddTransition(null, name, name);
            }
            Console.WriteLine(string.Format("[Host] {0}: {1} states", animator.gameObject.name, types.Length + 1));
            StateNames[animator] = new[] { entry }.Concat(types.Select(t => (string) t.GetField("stateName", BindingFlags.Public | BindingFlags.Static)?.GetValue(null) ?? t.FullName.Substring(prefix.Length))).ToArray();
        }

        static readonly System.Collections.Generic.Dictionary<Animator, string[]> StateNames = new System.Collections.Generic.Dictionary<Animator, string[]>();

        /// <summary>
        /// The current state of a state machine the host built, by the object's name ("" when there is none).
        /// </summary>
        public static string StateOf(string objectName)
        {
            var animator = StateNames.Keys.FirstOrDefault(a => a != null && a.gameObject.name == objectName);
            if (animator == null) return "";
            var info = animator.GetCurrentAnimatorStateInfo(0);
            return StateNames[animator].FirstOrDefault(n => info.IsName(n)) ?? "?";
        }

        static StateMachineBehaviour NewBehaviour(string typeName)
        {
            var type = FindType(typeName);
            if (type == null)
            {
                Console.WriteLine("[Host] not in the build yet: " + typeName);
                return null;
            }
            return (StateMachineBehaviour) ScriptableObject.CreateInstance(type);
        }

        /// <summary>
        /// A scene object: a blank object of that name (the engine stand-in fills the serialized
        /// references a scene would have wired), its tag and components, added in order.
        /// </summary>
        public static GameObject Make(string name, string tag, params string[] components)
        {
            var go = (GameObject) Object.Instantiate(Resources.Load<GameObject>("SceneObjects/" + name));
            go.name = name;
            if (tag != null)
            {
                go.tag = tag;
            }
            foreach (var component in components)
            {
                Add(go, component);
            }
            return go;
        }

        public static void Add(GameObject go, string typeName)
        {
            if (_components != null)
            {
                _components.Add(() => AddNow(go, typeName));
            }
            else
            {
                AddNow(go, typeName);
            }
        }

        static Component AddNow(GameObject go, string typeName)
        {
            var type = FindType(typeName);
            if (type == null)
            {
                Console.WriteLine(string.Format("[Host] {0}: {1} is not in the build yet", go.name, typeName));
                return null;
            }
            if (!typeof(Component).IsAssignableFrom(type))
            {
                Console.WriteLine(string.Format("[Host] {0}: {1} is not a component", go.name, typeName));
                return null;
            }
            try
            {
                return go.GetComponent(type) ?? go.AddComponent(type);
            }
            catch (Exception e)
            {
                Console.WriteLine(string.Format("[Host] {0}: adding {1} failed: {2}", go.name, typeName, e.GetBaseException().Message));
                return null;
            }
        }

        static void SetSettings(GameObject go, string componentType, string asset)
        {
            var type = FindType(componentType);
            var component = type == null ? null : go.GetComponent(type);
            var field = type == null ? null : type.GetField("settings");
            if (component != null && field != null)
            {
                field.SetValue(component, Resources.Load(asset, field.FieldType));
            }
        }

        static Type[] _gameTypes;

        static Type[] GameTypes()
        {
            if (_gameTypes == null)
            {
                var assembly = typeof(Belsavel.Core.API.RequestBuilder).Assembly;
                try { _gameTypes = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { _gameTypes = e.Types.Where(t => t != null).ToArray(); }
            }
            return _gameTypes;
        }

        public static Type FindType(string name)
        {
            return typeof(Belsavel.Core.API.RequestBuilder).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType(name)
                ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
        }
    }
}
