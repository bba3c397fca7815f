/*
 * Singleton that times view loading and leaves crash-report breadcrumbs for views. A load request
 * starts a dialog timing key with the prefab name; each managed instantiation subscribes to the
 * view's show/hide helper. Show end stops the key with the view's name and leaves a breadcrumb,
 * hide end leaves one too, and dismiss unsubscribes.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.PerformanceTracking;

namespace Belsavel.UI
{
    public class UITrackingManager : global::Singleton<UITrackingManager>, IViewEventSubscriber, IViewShowEndSubscriber, IViewHideEndSubscriber, IViewDismissSubscriber
    {
        public void OnViewLoadRequested(string prefabName)
        {
            if (PerformanceTracker.PerfTracker != null && !string.IsNullOrEmpty (prefabName)) {
                PerformanceTracker.PerfTracker.StartTrackingKey (TrackingKey.kDialogTrackingKey, prefabName);
            }
        }

        public void OnManagedInstantiation(GameObject view)
        {
            // The helper is added if missing, which OnViewDismiss relies on when it unsubscribes
            // without a null check.
            view.GetOrAddComponent<ViewShowHideHelper> ().Subscribe (this);
        }
        
        public void OnViewShowEnd(GameObject view)
        {
            if (PerformanceTracker.PerfTracker != null) {
                PerformanceTracker.PerfTracker.EndTrackingKey (TrackingKey.kDialogTrackingKey, view.name);
            }
            
            Belsavel.Core.CrashReporterController.Instance.LeaveBreadcrumb("Showing: " + view.name);
        }
        
        public void OnViewHideEnd(GameObject view)
        {
            Belsavel.Core.CrashReporterController.Instance.LeaveBreadcrumb("Hide: " + view.name);
        }

        public void OnViewDismiss(GameObject view)
        {
            ViewShowHideHelper helper = view.GetComponent<ViewShowHideHelper>();
            helper.Unsubscribe(this);
        }
    }
}
