using UnityEngine;

namespace Belsavel.Core
{
    // Debug switches set from the in-game debug menu; they persist across runs in PlayerPrefs.
    public class DebugSettings
    {
        private const string kTimeScaleScrubberEnabledKey = "DebugSettings.TimeScaleScrubberEnabled";

        private static DebugSettings _instance;

        public static DebugSettings Instance
        {
            get { return _instance ?? (_instance = new DebugSettings()); }
        }

        public bool TimeScaleScrubberEnabled
        {
            get { return PlayerPrefs.GetInt(kTimeScaleScrubberEnabledKey, 0) != 0; }
            set { PlayerPrefs.SetInt(kTimeScaleScrubberEnabledKey, value ? 1 : 0); }
        }
    }
}
