using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// What the live events' prefabs hold: the event dialogs' main buttons, and the HUD's event icon (with its
        /// countdown), which the HUD root holds as a child view.
        /// </summary>
        static void FillEventPrefabs()
        {
            var hud = Resources.Load<GameObject>("HUDRootView");
            if (hud.transform.Find("LimitedTimeEventHUD") == null)
            {
                Resources.Load<Belsavel.Game.UI.LimitedTimeEventHUDView>("LimitedTimeEventHUD").transform.SetParent(hud.transform, false);
            }
            foreach (var dialog in new[] { "LimitedTimeEventDialog", "LimitedTimeEventExpiringDialog", "LimitedTimeEventExpiredDialog",
                "LimitedTimeEventCompletedDialog", "LimitedTimeEventLockedDialog", "LimitedTimeEventConnectDialog" })
            {
                AddButtons(dialog, "MainButton");
            }
        }
    }
}
