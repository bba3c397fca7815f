/*
 * Builds and shows the replay event rename dialog. Present queues ShowView with the presentation
 * manager, so the dialog is only created when the manager runs it. The creation callback looks up
 * the view on the dialog and fills a config holding this controller and a free-or-paid prompt. It
 * then subscribes to the dialog's events, adds back-button and snapshot-removal behaviours, and
 * shows the dialog. The success callback given to the constructor is kept in the field the base
 * class declares.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Puzzle;

namespace Belsavel.Game.ReplayEvent.UI
{
    using Belsavel.Game.UI;
    
    public class ReplayEventNameChangeViewController : NameChangeViewController
    {
        public ReplayEventNameChangeViewController(System.Action<string> nameChangeSuccessCallback)
        {
            _nameChangeSuccessCallback = nameChangeSuccessCallback;
        }

        /// <summary>
        /// Static so that callers hand over a ready-made controller. Nothing is built until the
        /// manager invokes ShowView.
        /// </summary>
        public static void Present(ReplayEventNameChangeViewController controller, ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type);
        }

        protected override void ShowView()
        {
            Belsavel.UI.ViewManager viewManager = ViewManagerRegistry.MainViewManager;
            viewManager.Create<Dialog>(
                "ContentReplayEventNameChangeDialog",
                delegate(Dialog dialog)
                {
                    _dialog = dialog;

                    ReplayEventNameChangeView view = _dialog.gameObject.GetComponent<ReplayEventNameChangeView>();

                    ReplayEventNameChangeConfig config = new ReplayEventNameChangeConfig();
                    config.controller = this;

                    // The price grows with the number of past renames. For example, 0 previous
                    // changes gives 0 and the FREE string. Two changes with an increment of 50
                    // gives 100, which is formatted into the PAID string.
                    int nameChangeCost = PuzzleUserInfo.Instance.NumberOfTimesChangedName * AppConstants.Instance.NameChangePriceIncrement;
                    if (nameChangeCost == 0)
                    {
                        config.dialogString = AppStrings.Instance.StringForKey("NAMECHANGE:FREE");
                    }
                    else
                    {
                        config.dialogString = string.Format(AppStrings.Instance.StringForKey("NAMECHANGE:PAID"), nameChangeCost);
                    }

                    // If the dialog has no such view, it is still subscribed and shown, but its
                    // text is left unconfigured.
                    if (view != null)
                    {
                        view.Configure(config);
                    }

                    _dialog.SubscribeToViewEvents(this);
                    _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    _dialog.Show();
                }
            );
        }
    };
};
