using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.SocialSignOn;
using Belsavel.Game;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents;
using Belsavel.Game.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Game.ReplayEvent;
using Belsavel.JalneLio;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.ReplayEvent;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// The start-up shared by every scene that can start the game: installs the protobuf model, the
    /// API, the change event controller, the game's model loader (the game context controller
    /// registers the models and reads the offline cache in its Start), social sign-on with the
    /// game's account choice dialog and profiles, and the global and replay event delegates, then
    /// runs the components that must initialize before login. Once the login has filled the models,
    /// the limited-time event manager and the King of the Hill delegate start and
    /// OnSharedInitFinished is raised.
    /// </summary>
    public static class SharedInit
    {
        private const float kInitializeTimeout = 5f;

        public static event Action OnSharedInitFinished;

        private static bool _isSetUp;

        public static bool IsFinished { get; private set; }

        public static void SetUp()
        {
            if (_isSetUp)
            {
                return;
            }
            _isSetUp = true;
            ProtobufInit.Initialize();

            var stormAPI = new StormAPI();
            StormAPILocator.SetAPI(stormAPI);
            // The logger makes and keeps the tracker, which logs a row per request error of this API.
            S8Logger.Instance.GetTrackerWithCategory(ConnectionErrorTracker.CAT_CONNECTION_ERROR);
            var changeEventController = ChangeEventController.Instance;
            var apiSettings = StormAPIConfigurator.Instance != null ? StormAPIConfigurator.Instance.settings : null;
            stormAPI.Init(changeEventController, apiSettings);

            // The game context outlives the login scene: the game's scenes read its models.
            var gameContextController = UnityEngine.Object.FindObjectOfType<GameContextController>();
            if (gameContextController != null)
            {
                UnityEngine.Object.DontDestroyOnLoad(gameContextController.gameObject);
            }
            var changeEventSettings = ChangeEventControllerConfigurator.Instance != null ? ChangeEventControllerConfigurator.Instance.settings : null;
            changeEventController.Init(stormAPI, gameContextController, changeEventSettings ?? ScriptableObject.CreateInstance<ChangeEventControllerSettings>());
            ChangeEventControllerLocator.Set(changeEventController);

            GameContextModelLoaderFactory.SetGameContextModelLoader(new AppGameContextModelLoader());
            SocialSignOnManager.Instance.Initialize();
            SocialSignOnManager.Instance.SetConflictingSocialUserViewController(new AppConflictingSocialUserViewController());
            SocialUserProfileFactory.SetFactory(new AppSocialUserProfileFactory());
            // Pauses reach their listeners (the King of the Hill quit rule among them) through it.
            ApplicationLifecycleUtils.Initialize();
            GlobalEventManager.Instance.Configure(new AppGlobalEventDelegate());
            ReplayEventManager.Instance.SetupWithDelegate(new AppReplayEventDelegate());
            Debug.Log(string.Format("[Init] API at {0}, change events and game context set up", AppConfig.Instance.ApiConnectUrl));
        }

        /// <summary>
        /// Starts each component's pre-login initialization and waits until all are done or failed
        /// (or the time-out passes, so one stuck component cannot keep the game from logging in).
        /// </summary>
        public static IEnumerator InitializeBeforeLogin(IEnumerable<IInitializable> initializables)
        {
            var pending = initializables.Where(i => i != null).ToList();
            foreach (var initializable in pending)
            {
                Debug.Log("[Init] before login: " + initializable.GetType().Name);
                try
                {
                    initializable.InitializeBeforeLogin();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            var waiting = new List<IInitializable>(pending);
            var wait = new WaitForInitialization(waiting);
            float giveUpAt = Time.realtimeSinceStartup + kInitializeTimeout;
            while (wait.MoveNext() && Time.realtimeSinceStartup < giveUpAt)
            {
                yield return null;
            }
            foreach (var initializable in pending)
            {
                if (initializable.InitializedFailed)
                {
                    Debug.LogWarning(string.Format("[Init] {0} failed: {1}", initializable.GetType().Name, initializable.InitializeErrorMessage));
                }
                else if (!initializable.IsInitialized)
                {
                    Debug.LogWarning(string.Format("[Init] {0} not initialized after {1} s; going on", initializable.GetType().Name, kInitializeTimeout));
                }
            }
        }

        public static void Finish()
        {
            IsFinished = true;
            // The event managers read the models the login filled, as on a change of user.
            LimitedTimeEventManagerLocator.SetManager(new AppLimitedTimeEventManager());
            LimitedTimeEventManagerLocator.GetManager().ResetOnLogin();
            KingOfTheHillEventManager.Instance.Configure(new AppKingOfTheHillEventDelegate());
            Debug.Log("[Init] shared init finished");
            if (OnSharedInitFinished != null)
            {
                OnSharedInitFinished();
            }
        }
    }
}
