/*
 * Presents the global-event name-change dialog. The constructor stores the success callback in the
 * inherited field. ShowView builds the prompt from the price of the next change. The controller
 * listens for the event ending so the dialog can close, and it stops listening once the dialog is
 * dismissed.
 */
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    using UnityEngine;
    using Belsavel.Core;
    using Belsavel.UI;
	using Belsavel.Game.UI;
    using Belsavel.Name;
    using Belsavel.Puzzle;

	public class GlobalEventNameChangeViewController : NameChangeViewController
	{
		public GlobalEventNameChangeViewController(System.Action<string> nameChangeSuccessCallback) 
        {
            _nameChangeSuccessCallback = nameChangeSuccessCallback;
		}

		public static void Present(GlobalEventNameChangeViewController controller, ViewPresentation type)
		{
            // View will be pushed into queue to keep from displaying over other views
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
		}

		protected override void ShowView()
		{
            ViewManagerExtensions.Create<Dialog>(ViewManagerRegistry.MainViewManager, "GlobalEventNameChangeDialog", delegate(Dialog dialog)
                                                                                         {
                                                                                             _dialog = dialog;
                                                                                            GlobalEventNameChangeView view = _dialog.gameObject.GetComponent<GlobalEventNameChangeView>();
			                                                                                GlobalEventNameChangeConfig localConfig = new GlobalEventNameChangeConfig();
			                                                                                localConfig.controller = this;

			                                                                                // The price grows with each earlier change. With 2
			                                                                                // earlier changes and an increment of 50, the cost
			                                                                                // is 100 and is formatted into the paid string. With
			                                                                                // no earlier changes the cost is 0, and the free
			                                                                                // string is used.
			                                                                                int cost = PuzzleUserInfo.Instance.NumberOfTimesChangedName * GameContextModel<AppConstantsMessage, AppConstants>.Instance.NameChangePriceIncrement;
											                                                if (cost == 0)
			                                                                                {
				                                                                                localConfig.dialogString = AppStrings.Instance.StringForKey("NAMECHANGE:FREE");
			                                                                                }
			                                                                                else
			                                                                                {
                                                                                                localConfig.dialogString = System.String.Format(AppStrings.Instance.StringForKey("NAMECHANGE:PAID"), cost);
			                                                                                }

			                                                                                // The view is configured only when the component is
			                                                                                // found. The dialog is subscribed to and shown
			                                                                                // either way.
			                                                                                if (view != null)
			                                                                                {
				                                                                                view.Configure(localConfig);
			                                                                                }

			                                                                                _dialog.SubscribeToViewEvents(this);

                                                                                         dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                                                                                         dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                                                                                         _dialog.Show();

			                                                                                // Added after Show, because the handler hides
			                                                                                // _dialog.
			                                                                                AddListeners();
                                                                                         });
		}

		private void AddListeners()
		{
			AppLimitedTimeEventManager.OnLimitedTimeEventEnded += HandleLimitedTimeEventEnded;
		}

		private void RemoveListeners()
		{
			AppLimitedTimeEventManager.OnLimitedTimeEventEnded -= HandleLimitedTimeEventEnded;
		}

		private void HandleLimitedTimeEventEnded(int eventId)
		{
			_dialog.Hide();
		}

        protected override void HandleOnViewDismiss(GameObject view)
        {
            // Detaches the event-ended handler added in ShowView once the dialog is dismissed.
            RemoveListeners();
        }
	}
}
