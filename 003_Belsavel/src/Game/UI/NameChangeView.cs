/*
 * Shared base for a username-change dialog: a view holding the input field and dialog text, and a
 * controller that validates the requested name, prices it in gems and sends the edit request.
 * ChangeUsername checks the name and the user's gems, then either calls
 * PerformChangeUsernameRequest at once or opens the gem store first. The request's observer
 * callbacks dismiss the processing dialog, clear _showingProcessing and present a success or
 * failure message. OnViewHideEnd reads the same flag to decide whether to signal the tutorial.
 * Subclasses supply ShowView and may override HandleOnViewDismiss.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Puzzle;

namespace Belsavel.Game.UI
{
	[Serializable]
	public abstract class NameChangeView : MonoBehaviour
	{
		[SerializeField]
		protected InputField _usernameInputField;
		[SerializeField]
		protected RectTransform _dialogContentTransform;
		[SerializeField]
		protected FontController _dialogText;

		public abstract void HideDialog();
		public abstract void OnNameChangeButtonTapped();
	}


	public abstract class NameChangeViewController : IAPIRequestObserver, IViewEventSubscriber, IViewShowEndSubscriber, IViewHideEndSubscriber, IViewDismissSubscriber
	{
		/// <summary>
		/// Called with the new name after a successful request; when it is null, the success path
		/// only shows the message.
		/// </summary>
		protected Action<string> _nameChangeSuccessCallback;
		/// <summary>
		/// True from the moment a request is sent until its success or error callback runs; while
		/// set, further requests are ignored.
		/// </summary>
		protected bool _showingProcessing = false;
		protected Dialog _dialog;

		protected abstract void ShowView();

		public void CloseDialog()
		{
			if (_dialog != null) {
				this._dialog.Hide();
			}
		}

		#region Event Handlers

		public void OnViewDismiss(GameObject view)
		{
			if (Singleton<ViewPresentationManager>.Instance != null) {
				// Unregisters ShowView from the presentation manager so the dialog is not shown
				// again after dismissal; skipped when the singleton is absent.
				Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
			}
			if (_dialog != null) {
				_dialog.UnsubscribeToViewEvents(this);
			}

			HandleOnViewDismiss(view);
		}
			
		protected virtual void HandleOnViewDismiss(GameObject view)
		{
		}

		public void OnViewShowEnd(GameObject view)
		{
		}

		public void OnViewHideEnd(GameObject view)
		{
			// If the processing view was closed, it means that we are finishing up the name change request 
			// (vs closing the message dialog which informs success / failure of the request) 
			if (!_showingProcessing) {
				// Both tutorial signals fire on any hide that happens while no request is in
				// flight.
				TutorialAction.OnReplayEventNameChangeComplete();
				TutorialAction.OnKingOfTheHillEventNameChangeComplete();
			}
		}
			
		#endregion

		#region Network request calls

		public void ChangeUsername(string requestedName)
		{
			if (!IsValidUserName(requestedName)) {
				MessageViewController.Present(new MessageViewController(AppStrings.Instance.StringForKey("REPLAYEVENT:NAMECHANGE:NAME_INVALID_HEADER"), 
				                                                        AppStrings.Instance.StringForKey("REPLAYEVENT:NAMECHANGE:NAME_INVALID_BODY"),
				                                                        "MessageDialog", 
				                                                        AppStrings.Instance.StringForKey("GENERIC_WORD:OKAY"))
				{
				});
				return;
			}

			// The price grows with past changes: with 2 earlier changes and an increment of 50,
			// the cost is 100 gems; a user who has never changed name pays 0.
			var cost = PuzzleUserInfo.Instance.NumberOfTimesChangedName * GameContextModel<AppConstantsMessage, AppConstants>.Instance.NameChangePriceIncrement;
			if (!Belsavel.Currency.LegacyCurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAfford((int)cost, Belsavel.Currency.CurrencyType.GEM)) {
				CurrencyShopViewController.Present(new CurrencyShopViewController() { 
					dialogPrefabName = "GemStoreDialog",
					normalItemViewPrefabName = "CurrencyItemView", 
					membershipItemViewPrefabName = "VIPCardNPView",
					PostPurchaseSuccessAction = () => {
						// Affordability is checked again after the purchase, because the bought
						// pack may still leave too few gems; in that case no request is sent.
						if (Belsavel.Currency.LegacyCurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAfford((int)cost, Belsavel.Currency.CurrencyType.GEM)) {
							PerformChangeUsernameRequest(requestedName, (int)cost);
						}
					}
				});
			} else {
				PerformChangeUsernameRequest(requestedName, (int)cost);
			}
		}

		public void PerformChangeUsernameRequest(string requestedName, int cost)
		{
			// Prevents a second request while the processing dialog for the first one is still up.
			if (_showingProcessing) {
				return;
			}
			var req = new EditUsernameMessage();
			req.username = requestedName;
			req.favorCost = cost;
			var builder = new RequestBuilder(req);
			builder.WithObserver(this).Perform();

			var processingDialog = new ProcessingViewController("ProcessingViewDialog");
			ProcessingViewController.Present(processingDialog);
			_showingProcessing = true;
		}

		bool IsValidUserName(string requestedName)
		{
			if (requestedName == null || requestedName.Length == 0) {
				return false;
			}
			return true;
		}

		#endregion


		#region IAPIRequestObserver implementation

		public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
		{
			ProcessingViewController.Dismiss();
			_showingProcessing = false;

			if (_nameChangeSuccessCallback != null) {
				var requestMessage = request as EditUsernameMessage;
				// Falls back to the cached user name when the request is not an
				// EditUsernameMessage.
				var updatedName = requestMessage != null ? requestMessage.username : UserInfo.Instance.Name;
				_nameChangeSuccessCallback(updatedName); 
			}

			// CloseDialog is handed to the success message so the name-change dialog can be hidden
			// from there; the failure message gets no such action.
			MessageViewController.Present(new MessageViewController(
				AppStrings.Instance.StringForKey("COMMON:SUCCESS"),
				AppStrings.Instance.StringForKey("REPLAYEVENT:NAMECHANGE:SUCCESS"), 
				"MessageDialog", 
				AppStrings.Instance.StringForKey("GENERIC_WORD:OKAY"), 
				null,
				CloseDialog));
		}

		public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
		{
			ProcessingViewController.Dismiss();
			_showingProcessing = false;

			MessageViewController.Present(new MessageViewController(
				AppStrings.Instance.StringForKey("DIALOG:HEADER_FAILURE"), 
				AppStrings.Instance.StringForKey("REPLAYEVENT:NAMECHANGE:FAILURE"), 
				"MessageDialog", 
				AppStrings.Instance.StringForKey("GENERIC_WORD:OKAY")));
		}

		#endregion

	}


}
