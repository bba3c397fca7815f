/*
 * Shows a notification slider dialog that hides itself after a delay. Present calls ShowView,
 * which asks the main view manager to create the dialog and, in the creation callback, keeps the
 * dialog, configures its NotificationSliderView with this controller, subscribes to its view
 * events and shows it. A coroutine on the dialog then hides it after the delay, and dismissal ends
 * the event subscription.
 */
using Belsavel.UI;
using UnityEngine;
using Belsavel.Game.UI;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class NotificationSliderViewController : IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
    {
        private Belsavel.UI.Dialog _dialog;
        private NotificationSliderType _sliderType;
        private float _dismissDelay;

        public NotificationSliderViewController(NotificationSliderType type, float dismissDelay = 2.75f)
        {
            _sliderType = type;
            _dismissDelay = dismissDelay;
        }

        public static void Present(NotificationSliderViewController controller)
        {
            controller.ShowView();
        }

        private void ShowView()
        {
            ViewManagerExtensions.Create<Belsavel.UI.Dialog>(ViewManagerRegistry.MainViewManager, "NotificationSliderDialog", (Belsavel.UI.Dialog dialog) =>
            {
                // Stored first because AutoDismiss and OnViewDismiss both reach the dialog through
                // this field.
                _dialog = dialog;

                var view = dialog.gameObject.GetComponent<NotificationSliderView>();
                view.Configure(this);
                dialog.SubscribeToViewEvents(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.Show();

                // Runs on the dialog, so the timer stops if the dialog's object is disabled or
                // destroyed.
                dialog.StartCoroutine(AutoDismiss(_dismissDelay));
            });
        }

        public Belsavel.Game.NotificationSliderType sliderType
        {
            get { return _sliderType; }
        }

        System.Collections.IEnumerator AutoDismiss(float time)
        {
            yield return new WaitForSeconds(time);
            _dialog.Hide();
        }

        public void OnViewDismiss(GameObject view)
        {
            _dialog.UnsubscribeToViewEvents(this);
        }

        public void OnViewShowBegin(GameObject view)
        {
        }
    }
}
