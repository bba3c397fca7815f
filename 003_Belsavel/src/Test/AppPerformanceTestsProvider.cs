namespace Belsavel.Test {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using Belsavel.Game;
    using Belsavel.PerformanceTracking;
    using Belsavel.AutoPlay;
    using Belsavel.UI;

    /// <summary>
    /// Game-specific performance tests provider. This class should contain the tests
    /// to be played for each game.  It must implement IPerformanceTestCaseProvider.
    /// </summary>
    public class AppPerformanceTestsProvider : IPerformanceTestCaseProvider {
        /// <summary>
        /// The level to play.
        /// </summary>
        private int levelToPlay = 3;

        /// <summary>
        /// The region to play.
        /// </summary>
        private int regionToPlay = 1;

        /// <summary>
        /// The level to play for animations.
        /// </summary>
        private int levelToPlayForAnimations = 20;

        /// <summary>
        /// The region to play for animations.
        /// </summary>
        private int regionToPlayForAnimations = 1;

        /// <summary>
        /// The seconds to wait before animation.
        /// </summary>
        private int secondsToWaitBeforeAnimation = 10;

        /// <summary>
        /// The seconds to wait after animation.
        /// </summary>
        private int secondsToWaitAfterAnimation = 20;

        /// <summary>
        /// The game play iterations.
        /// </summary>
        private int gamePlayIterations = 20;
        
        /// <summary>
        /// To check whether the world map was initialized.
        /// </summary>
        private bool _worldMapWasInitialized = false;

        /// <summary>
        /// To check whether the provided scene is the game.
        /// </summary>
        private bool _inGame = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="Belsavel.Test.AppPerformanceTestsProvider"/> class
        /// and subscribes to the relevant events.
        /// </summary>
        public AppPerformanceTestsProvider() {
            WorldMapViewController.OnWorldMapViewInitialized += HandleOnWorldMapViewInitialized;
        }   

#region Acquire Services
        /// <summary>
        /// Gets or sets the results collector so that the provider has a way to set
        /// the results for the provided test cases.
        /// </summary>
        /// <value>The results collector.</value>
        public IPerformanceTestResultsCollector ResultsCollector { get; set; }

        /// <summary>
        /// Gets or sets the test configurator.  The provider should use this one to know the test start
        /// and end values.
        /// </summary>
        /// <value>The test configurator.</value>
        public IPerformanceTestConfigurator TestConfigurator { get; set; }
#endregion

        /// <summary>
        /// Returns the scenes to test.
        /// </summary>
        /// <returns>The test cases.</returns>
        public List<Func<IEnumerator>> GetTestCases() {
            // These cases run in this order. GoToWorldMap moves past the login screen, and the
            // later cases start from where it leaves the app.
            return new List<Func<IEnumerator>> {
                GoToWorldMap,
                TestWorldMapGraphicsStats,
                TestSwitchWorld,
                TestPlayNGamesAndLargeAnimation
            };
        }

        /// <summary>
        /// Gets the test user identifier.
        /// </summary>
        /// <returns>The test user identifier.</returns>
        /// <param name="testDataMode">Test data mode.</param>
        public string GetTestUserIdentifier(TestDataMode testDataMode) {
            return null;
        }

        /// <summary>
        /// Handles the login success response.
        /// </summary>
        /// <returns><c>true</c>, if login success response was overrided, <c>false</c> otherwise.</returns>
        /// <param name="testDataMode">Test data mode.</param>
        public bool HandleLoginSuccessResponse(TestDataMode testDataMode) {
            return false;
        }

        /// <summary>
        /// Handles what happens when the world map is initialized
        /// </summary>
        /// <param name="obj">Object.</param>
        void HandleOnWorldMapViewInitialized (RootView obj) {
            // This flag is never reset, so once any world map view has initialized, the wait in
            // GoToWorldMap passes at once.
            _worldMapWasInitialized = true;
        }

        /// <summary>
        /// Writes a log message to the output.
        /// </summary>
        /// <param name="message">Message.</param>
        private void WriteLogMessage(string message) {
            Debug.Log(string.Format("<color=yellow>=== {0} ===</color>", message));
        }

        /// <summary>
        /// Goes to the world map.
        /// </summary>
        /// <returns>The world map.</returns>
        private IEnumerator GoToWorldMap() {
            // When the login container or its view is missing, the case ends without waiting for
            // the world map.
            GameObject loginScreenObject = GameObject.Find("PreGameLoginScreenContainer");

            if (loginScreenObject != null) {
                PreGameLoginScreenView loginView = loginScreenObject.GetComponentInChildren<PreGameLoginScreenView>();

                if(loginView != null) {
                    loginView.OnGoToGamePressed();

                    // We don't want to do anything until the world map is loaded.
                    while (_worldMapWasInitialized == false) {
                        // Polls once a second until HandleOnWorldMapViewInitialized sets the flag.
                        yield return TestProviderLocator.GetWaitForSeconds(1f);
                    }
                }
            }
            yield return null;
        }

        /// <summary>
        /// Tests the world map graphics stats.
        /// </summary>
        /// <returns>The world map graphics stats.</returns>
        private IEnumerator TestWorldMapGraphicsStats() {
            PerformanceTracker perfTracker = PerformanceTracker.PerfTracker;
            // The world change happens before measuring starts, so the idle numbers exclude the
            // transition itself.
            Singleton<ApplicationController>.Instance.GoToWorld(1);
            ResultsCollector.PrepareGraphicsAndMemoryTestWithCaption(perfTracker, "Starting world map idle test");

            yield return TestProviderLocator.GetWaitForSeconds(TestConfigurator.FPSTrackingSeconds);

            ResultsCollector.EndGraphicsAndMemoryTestWithStatesAndCaption(perfTracker, "Idle world map results:", "idle_world_map_test");
        }

        /// <summary>
        /// Tests the switch world.
        /// </summary>
        /// <returns>The switch world.</returns>
        private IEnumerator TestSwitchWorld() {
            PerformanceTracker perfTracker = PerformanceTracker.PerfTracker;
            // Unlike the idle test, measuring starts before GoToWorld(2), so the switch itself is
            // in the results.
            ResultsCollector.PrepareGraphicsAndMemoryTestWithCaption(perfTracker, "Starting switching worlds test");
            Singleton<ApplicationController>.Instance.GoToWorld(2);

            yield return TestProviderLocator.GetWaitForSeconds(TestConfigurator.FPSTrackingSeconds);

            ResultsCollector.EndGraphicsAndMemoryTestWithStatesAndCaption(perfTracker, "Switching worlds test results:", "switch_world_test");

        }

        /// <summary>
        /// Tests the play N games and large animation.
        /// </summary>
        /// <returns>The play N games and large animation.</returns>
        private IEnumerator TestPlayNGamesAndLargeAnimation() {
            PerformanceTracker perfTracker = PerformanceTracker.PerfTracker;

            // The bot is registered and enabled before any level loads, so it plays each game on
            // its own. It is disabled only after all iterations finish.
            AutoPlayBot autoPlayBot = new AutoPlayBot();
            AutoPlayBotRuleLoader<AppAutoPlayBotRulesContainer> ruleLoader = new AutoPlayBotRuleLoader<AppAutoPlayBotRulesContainer>();
            AutoPlayBotServiceLocator.SetAutoPlayBot(autoPlayBot);
            AutoPlayBotServiceLocator.GetAutoPlayBot().RuleLoader = ruleLoader;
            AutoPlayBotServiceLocator.GetAutoPlayBot().Brain = new AppAutoPlayBotBrain(autoPlayBot);
            AutoPlayBotServiceLocator.GetAutoPlayBot().AutoPlayEnabled = true;

            for (int iteration = 0; iteration < gamePlayIterations; iteration++) {
                // Subscribed before the transition so an enter-game event raised during
                // TransitionToGame is not missed. It is removed after the wait, so handlers never
                // pile up across the 20 iterations.
                ApplicationController.OnApplicationDidEnterGame += HandleOnApplicationDidEnterGame;
                Singleton<ApplicationController>.Instance.TransitionToGame(levelToPlay, regionToPlay);

                // Wait until enter game.
                while (_inGame == false) {
                    yield return TestProviderLocator.GetWaitForSeconds(0.5f);
                }
                ApplicationController.OnApplicationDidEnterGame -= HandleOnApplicationDidEnterGame;

                // Complete the game, save graphics and memory stats and then move to the map
                if (iteration == gamePlayIterations - 1) {
                    yield return TestProviderLocator.GetWaitForSeconds(secondsToWaitBeforeAnimation);

                    ResultsCollector.PrepareGraphicsAndMemoryTestWithCaption(perfTracker, string.Empty);
                    Singleton<AppGameController>.Instance.CompleteGoal();

                    yield return TestProviderLocator.GetWaitForSeconds(secondsToWaitAfterAnimation);
                } else {
                    AppBoardController boardController = GameObject.FindGameObjectWithTag("BoardController").GetComponent<AppBoardController>();

                    // Extra moves keep the bot playing longer. The loop below ends when moves run
                    // out or the goal is reached, checking every FPSTrackingSeconds.
                    Singleton<AppGameController>.Instance.AddMovesToGame(100);
                    ResultsCollector.PrepareGraphicsAndMemoryTestWithCaption(perfTracker, string.Empty);

                    while (boardController.CanStillMakeMoves() && !boardController.ReachedGoal()) {
                        yield return TestProviderLocator.GetWaitForSeconds(TestConfigurator.FPSTrackingSeconds);
                    }
                }

                // With levelToPlay at 3, the keys run from "play_game_test_3_1" to
                // "play_game_test_3_20".
                ResultsCollector.EndGraphicsAndMemoryTestWithStatesAndCaption(perfTracker, string.Format("Game Play Results, level {0}:", levelToPlay), string.Format("play_game_test_{0}_{1}", levelToPlay, iteration + 1));
                // Subscribed before the transition, as for entering the game. The loop below waits
                // for HandleOnApplicationDidEnterMap to clear _inGame.
                ApplicationController.OnApplicationDidEnterMap += HandleOnApplicationDidEnterMap;
                // No level to go to (0): the player need not have the level played open, and the
                // map would open it.
                Singleton<ApplicationController>.Instance.TransitionToMap(levelToPlay, 0, false, false, false);

                // _inGame is shared with the enter-game wait, so it must be false again before the
                // next iteration's enter-game loop.
                while (_inGame == true) {
                    yield return TestProviderLocator.GetWaitForSeconds(0.5f);
                }

                // Wait a bit to have a clean baseline for memory
                yield return TestProviderLocator.GetWaitForSeconds(2f);
                ApplicationController.OnApplicationDidEnterMap -= HandleOnApplicationDidEnterMap;
            }

            AutoPlayBotServiceLocator.GetAutoPlayBot().AutoPlayEnabled = false;
        }

        /// <summary>
        /// Tests the animations.
        /// </summary>
        /// <returns>The animations.</returns>
        private IEnumerator TestAnimations() {
            PerformanceTracker perfTracker = PerformanceTracker.PerfTracker;
            // Follows the same steps as the last game-play iteration, but for level 20 in region
            // 1.
            ApplicationController.OnApplicationDidEnterGame += HandleOnApplicationDidEnterGame;
            Singleton<ApplicationController>.Instance.TransitionToGame(levelToPlayForAnimations, regionToPlayForAnimations);

            // Wait until enter game.
            while (_inGame == false) {
                yield return TestProviderLocator.GetWaitForSeconds(0.5f);
            }
            ApplicationController.OnApplicationDidEnterGame -= HandleOnApplicationDidEnterGame;

            // Complete the game and the animation and wait before saving graphics and memory stats.
            yield return TestProviderLocator.GetWaitForSeconds(secondsToWaitBeforeAnimation);

            ResultsCollector.PrepareGraphicsAndMemoryTestWithCaption(perfTracker, string.Empty);
            Singleton<AppGameController>.Instance.CompleteGoal();

            yield return TestProviderLocator.GetWaitForSeconds(secondsToWaitAfterAnimation);

            ResultsCollector.EndGraphicsAndMemoryTestWithStatesAndCaption(perfTracker, string.Format("Animation test Results, level {0}:", levelToPlayForAnimations), string.Format("animation_test_{0}", levelToPlayForAnimations));
            ApplicationController.OnApplicationDidEnterMap += HandleOnApplicationDidEnterMap;
            Singleton<ApplicationController>.Instance.TransitionToMap(levelToPlayForAnimations, 0, false, false, false);

            while (_inGame == true) {
                yield return TestProviderLocator.GetWaitForSeconds(0.5f);
            }
            ApplicationController.OnApplicationDidEnterMap -= HandleOnApplicationDidEnterMap;
        }

        /// <summary>
        /// Handles entering the map.
        /// </summary>
        private void HandleOnApplicationDidEnterMap() {
            // This handler and HandleOnApplicationDidEnterGame are the only writers of _inGame.
            _inGame = false;
        }

        /// <summary>
        /// Handles entering the game.
        /// </summary>
        private void HandleOnApplicationDidEnterGame() {
            _inGame = true;
        }
    }
}
