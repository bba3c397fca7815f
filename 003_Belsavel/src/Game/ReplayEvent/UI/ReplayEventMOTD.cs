/*
 * Shows the replay event's message-of-the-day dialog in one of two versions depending on the week,
 * and tells listeners through a static event when the dialog has been dismissed. Present queues
 * the controller's ShowView with ViewPresentationManager. ShowView creates the dialog for week 1
 * or week 2, and the creation callback stores the dialog, configures its view component and
 * subscribes the controller to the dialog's events. The view's button calls back into the
 * controller, which hides the dialog. The dismissal arrives in OnViewDismiss, which removes the
 * queued entry, unsubscribes and raises OnReplayEventMOTDViewClosed. The week 1 view also runs a
 * countdown to the event's end and closes the dialog by itself once the time is up.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.ReplayEvent;
using System.Collections;

namespace Belsavel.Game.ReplayEvent.UI
{
    public class ReplayEventMOTDViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        public delegate void ReplayEventMOTDViewStatusDelegate ();
        /// <summary>
        /// Starts with an empty delegate, so raising the event with no subscribers does not throw a
        /// NullReferenceException.
        /// </summary>
        public static event ReplayEventMOTDViewStatusDelegate OnReplayEventMOTDViewClosed = delegate() { };

        int _week;
        Dialog _dialog;

        public ReplayEventMOTDViewController(int week)
        {
            _week = week;
        }

        public static void Present(ReplayEventMOTDViewController controller, ViewPresentation type)
        {
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        void ShowView()
        {
            // Any week above 1 gets the week 2 dialog; week 1, and also 0 or negative values, get
            // the week 1 dialog.
            if (_week > 1)
            {
                ShowWeek2View();
            }
            else
            {
                ShowWeek1View();
            }
        }

        void ShowWeek1View()
        {
            // The main canvas snapshot is shown before the dialog is created. The
            // SnapshotRemovalBehavior added to the dialog below is tied to this snapshot.
            MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.Create<Dialog>("ContentReplayEventMOTDWeek1Dialog", (Dialog dialog) =>
            {
                // _dialog is set only inside this callback, so OnViewDismiss and
                // OnMainButtonPressed rely on the dialog having been created first.
                _dialog = dialog;
                ReplayEventMOTDWeek1View view = dialog.gameObject.GetComponent<ReplayEventMOTDWeek1View>();
                view.Configure(this);
                // Subscribing is what routes the dialog's dismissal into OnViewDismiss.
                dialog.SubscribeToViewEvents(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.Show();
            });
        }

        void ShowWeek2View()
        {
            MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.Create<Dialog>("ContentReplayEventMOTDWeek2Dialog", (Dialog dialog) =>
            {
                _dialog = dialog;
                ReplayEventMOTDWeek2View view = dialog.gameObject.GetComponent<ReplayEventMOTDWeek2View>();
                view.Configure(this);
                dialog.SubscribeToViewEvents(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.Show();
            });
        }

        /// <summary>
        /// Removes ShowView from the presentation queue, then unsubscribes and notifies listeners.
        /// The null check covers a presentation manager instance that is no longer there.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            if(ViewPresentationManager.Instance != null)
            {
                // Passes the same method group that Present pushed, so Remove can find the
                // matching entry.
                ViewPresentationManager.Instance.Remove(ShowView);
            }

            _dialog.UnsubscribeToViewEvents(this);
            OnReplayEventMOTDViewClosed();
        }

        public void OnMainButtonPressed()
        {
            // Only hides the dialog; the rest of the cleanup happens in OnViewDismiss once the
            // dismissal is reported.
            _dialog.Hide();
        }
    }

    public class ReplayEventMOTDWeek1View : MonoBehaviour, IConfigurable<ReplayEventMOTDViewController>
    {
        ReplayEventMOTDViewController _controller;

        [SerializeField] private FontController _headerText;
        [SerializeField] private FontController _subheader1Text;
        [SerializeField] private FontController _subheader2Text;
        [SerializeField] private FontController _buttonText;
        [SerializeField] private FontController _timerText;

        private CoroutineHelper _updateCoroutineHelper;
        private WaitForSeconds _waitForSeconds;

        public void Configure(ReplayEventMOTDViewController controller)
        {
            _controller = controller;

            // Each text is replaced only when the event's display strings contain that key, so a
            // missing key leaves the prefab's own text. The timer starts only when a current event
            // exists.
            IReplayEvent replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
            if (replayEvent != null)
            {
                if (replayEvent.DisplayInfo != null && replayEvent.DisplayInfo.displayStrings != null)
                {
                    string str = replayEvent.DisplayInfo.displayStrings.data.GetValueOrDefault("motd_title_week1");
                    if (str != null)
                    {
                        _headerText.text = str;
                    }

                    str = replayEvent.DisplayInfo.displayStrings.data.GetValueOrDefault("motd_upper_description_week1");
                    if (str != null)
                    {
                        _subheader1Text.text = str;
                    }

                    str = replayEvent.DisplayInfo.displayStrings.data.GetValueOrDefault("motd_lower_description_week1");
                    if (str != null)
                    {
                        _subheader2Text.text = str;
                    }

                    str = replayEvent.DisplayInfo.displayStrings.data.GetValueOrDefault("motd_button_week1");
                    if (str != null)
                    {
                        _buttonText.text = str;
                    }
                }

                _updateCoroutineHelper = CoroutineHelper.StartCoroutine(UpdateTimer(), null, false);
            }       
        }

        /// <summary>
        /// Stops the countdown when the view is destroyed, so the coroutine does not keep writing
        /// to destroyed text.
        /// </summary>
        void OnDestroy()
        {
            StopCoroutineHelper();
        }

        private void StopCoroutineHelper()
        {
            if (_updateCoroutineHelper != null)
            {
                _updateCoroutineHelper.Stop();
                _updateCoroutineHelper = null;
            }
        }

        /// <summary>
        /// Refreshes the countdown about every 0.8 seconds. When the remaining time reaches 0, the
        /// coroutine closes the dialog through the controller, clears its own helper and ends the
        /// loop.
        /// </summary>
        IEnumerator UpdateTimer()
        {
            _waitForSeconds = new WaitForSeconds(0.8f);

            while(true)
            {
                int timeRemaining = GetEventRemainingTime();
                if(timeRemaining <= 0)
                {
                    OnMainButtonPressed();
                    StopCoroutineHelper();
                    break;
                }
                else
                {
                    UpdateTimerText(timeRemaining);
                    yield return _waitForSeconds;
                }
            }
        }

        void UpdateTimerText(int timeRemaining)
        {
            _timerText.text = AppStrings.Instance.StringForKey("REPLAYEVENT:MOTD_WEEK1_TIMER", 
                                                                GetFormattedCountdownString(timeRemaining));
        }

        int GetEventRemainingTime()
        {
            // Seconds left until the event's end, truncated to an int and clamped so that a past
            // end time gives 0. For example, an end 5 seconds in the past gives -5, which becomes
            // 0.
            int timeRemaining = (int)(ReplayEventManager.Instance.GetCurrentReplayEvent().EndTime - TimeUtils.Now);
            timeRemaining = Mathf.Max(0, timeRemaining);
            return timeRemaining;
        }

        public string GetFormattedCountdownString(int timeRemaining)
        {
            return TimeUtils.FormatTwoDigitDHMSString(timeRemaining);
        }

        public void OnMainButtonPressed()
        {
            _controller.OnMainButtonPressed();
        }
    }

    public class ReplayEventMOTDWeek2View : MonoBehaviour, IConfigurable<ReplayEventMOTDViewController>
    {
        ReplayEventMOTDViewController _controller;

        [SerializeField] private FontController _headerText;
        [SerializeField] private FontController _subheader1Text;
        [SerializeField] private FontController _subheader2Text;
        [SerializeField] private FontController _buttonText;

        public void Configure(ReplayEventMOTDViewController controller)
        {
            _controller = controller;

            IReplayEvent replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
            if (replayEvent != null)
            {
                if (replayEvent.DisplayInfo != null && replayEvent.DisplayInfo.displayStrings != null)
                {
                    string str = replayEvent.DisplayInfo.displayStrings.data.GetValueOrDefault("motd_title_week2");
                    if (str != null)
                    {
                        _headerText.text = str;
                    }

                    str = replayEvent.DisplayInfo.displayStrings.data.GetValueOrDefault("motd_upper_description_week2");
                    if (str != null)
                    {
                        _subheader1Text.text = str;
                    }

                    str = replayEvent.DisplayInfo.displayStrings.data.GetValueOrDefault("motd_lower_description_week2");
                    if (str != null)
                    {
                        _subheader2Text.text = str;
                    }

                    str = replayEvent.DisplayInfo.displayStrings.data.GetValueOrDefault("motd_button_week2");
                    if (str != null)
                    {
                        _buttonText.text = str;
                    }
                }
            }
        }

        public void OnMainButtonPressed()
        {
            _controller.OnMainButtonPressed();
        }
    }
}
