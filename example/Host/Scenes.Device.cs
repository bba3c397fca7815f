using System.Linq;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// The scene objects and prefab parts of content packages, rewarded videos, tracking, crash reporting and the
    /// debug menu.
    /// </summary>
    public static partial class Scenes
    {
        /// <summary>
        /// The login scene's bundle cache cleaner and crash reporter.
        /// </summary>
        static void BuildLoginDeviceObjects()
        {
            Make("CleanClientAssetBundleCache", null, "Belsavel.Core.CleanClientAssetBundleCache");
            Make("Bugsnag", null, "Bugsnag");
        }

        /// <summary>
        /// The main scene's performance trackers, failure tracker and event system with the touch-tracking input.
        /// </summary>
        static void BuildMainDeviceObjects()
        {
            Make("PerformanceTracker", null,
                "Belsavel.PerformanceTracking.FPSServerTracker",
                "Belsavel.PerformanceTracking.PerformanceDiagnosticsServerTracker",
                "Belsavel.PerformanceTracking.DialogShowTimeTracker",
                "Belsavel.PerformanceTracking.PerformanceTracker");
            Make("FailureTracker", null, "Belsavel.Core.FailureTracker");
            Make("EventSystem", null, "UnityEngine.EventSystems.EventSystem", "Belsavel.InputHandling.TrackingInputModule");
        }

        /// <summary>
        /// Buttons of the missing-package dialog, the win dialog's video offer, the push permission dialog and the debug
        /// menu's user level, environment switcher, crash reporter and ad views.
        /// </summary>
        static void FillDevicePrefabs()
        {
            AddButtons("MissingPackageDialog", "MainButton");
            var win = Resources.Load<GameObject>("LevelWinDialog");
            if (win.transform.Find("RewardedVideoAdsView") == null)
            {
                var offer = Child(win, "RewardedVideoAdsView");
                var view = offer.AddComponent<Belsavel.Game.LevelCompletionRewardedVideoAdsView>();
                foreach (var label in new[] { "_bodyText", "_rewardTokenCountText" })
                {
                    typeof(Belsavel.Game.LevelCompletionRewardedVideoAdsView).GetField(label, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .SetValue(view, Child(offer, label).AddComponent<Belsavel.UI.FontController>());
                }
                Child(offer, "WatchButton").AddComponent<UnityEngine.UI.Button>();
            }
            Resources.Load<GameObject>("DebugUserLevelView").GetComponent<Belsavel.Core.DebugUserLevelView>();
            AddButtons("DebugUserLevelView", "ApplyButton");
            Resources.Load<GameObject>("DebugEnvironmentSwitcher").GetComponent<Belsavel.Core.DebugEnvironmentSwitcher>();
            AddButtons("DebugEnvironmentSwitcher", "ApplyButton");
            Resources.Load<GameObject>("DebugCrashReporter").GetComponent<Belsavel.Core.DebugCrashReporter>();
            AddButtons("DebugCrashReporter", "SendButton");
            AddButtons("PreAuthorizationDialog", "AcceptButton", "CloseButton");
            // The debug ad view's test buttons, which it disables while an ad plays.
            var ads = Resources.Load<GameObject>("DebugFyberIntegrationView").GetComponent<Belsavel.Core.DebugFyberIntegrationView>();
            AddButtons("DebugFyberIntegrationView", "PlayVideoButton", "PlayInterstitialButton");
            var testButtons = typeof(Belsavel.Core.DebugFyberIntegrationView).GetField("_testButtons", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (((UnityEngine.UI.Button[]) testButtons.GetValue(ads)).Length == 0) testButtons.SetValue(ads, new[] { "PlayVideoButton", "PlayInterstitialButton" }.Select(b => ads.transform.Find(b).GetComponent<UnityEngine.UI.Button>()).ToArray());
        }

        static GameObject Child(GameObject parent, string name)
        {
            var child = new GameObject(name, typeof(RectTransform));
            child.transform.SetParent(parent.transform, false);
            return child;
        }
    }
}
