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
    public static class Scenes
    {
        public const string Login = "LoginScene";
        public const string Loading = "LoadingScene";
        public const string Main = "MainScene";

        public static void Register()
        {
            EngineHost.RegisterScene(Login, () => Build(BuildLoginScene));
            EngineHost.RegisterScene("resources_preload_scene", () => Build(() => Make("ResourcesPreload", null)));
            EngineHost.RegisterScene(Loading, () => Build(() => Make("LoadingSplash", "LoginSplash")));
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
            Make("LoginSplash", "LoginSplash");
        }

        static void BuildMainScene()
        {
            Console.WriteLine("[Host] building " + Main);
            Make("MainCamera", "MainCamera", "UnityEngine.Camera");
            Make("WorldMapCamera", "WorldMapCamera", "UnityEngine.Camera");
            Make("MainCanvas", null, "UnityEngine.Canvas", "Belsavel.UI.ViewManager");
            Make("HUDCanvas", null, "UnityEngine.Canvas", "Belsavel.UI.ViewManager");
            Make("LoginSplash", "LoginSplash");
            Make("WorldMap", "WorldMap", "Belsavel.Game.WorldMapController");
            Make("Slots", null);
            Make("Border", null);

            var board = Make("BoardController", "BoardController");
            var boardAnimator = board.AddComponent<Animator>();
            AddStates(boardAnimator, "Belsavel.Game.AppBoardState", "Reset");
            Add(board, "Belsavel.Game.AppBoardController");
            Add(board, "Belsavel.Game.AppPuzzleGame");

            var game = Make("GameController", "GameController");
            var gameAnimator = game.AddComponent<Animator>();
            AddStates(gameAnimator, "Belsavel.Game.AppGameState", "Reset");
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
