/*
 * Queues and shows the out-of-energy promotion dialog and hands the install-or-play action to the
 * launcher. Present does nothing when no promotion is available. Otherwise ShowView later builds
 * the dialog from prefabName, configures its view with this controller and subscribes to its
 * events. OnViewDismiss removes the queued entry, raises the static closed event and unsubscribes.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Ads.UI;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Energy
{
	public class OutOfEnergyPromotionsViewController : IViewEventSubscriber, IViewDismissSubscriber
	{
		public static event OutOfEnergyPromotionsDelegate OnOutOfEnergyPromotionsDialogClosed = delegate {};

		private Dialog _dialog;

		public string prefabName;

		public string descriptionText;
		public string playText;
		public string installText;

		private OutOfEnergyPromotionMessage _promotion;
		/// <summary>
		/// The promotion is read once and kept for this controller, so later changes to the current
		/// promotion do not reach a controller that already has one.
		/// </summary>
		public OutOfEnergyPromotionMessage Promotion {
			get {
				if (_promotion == null) {
					_promotion = OutOfEnergyPromotions.Instance.CurrentPromotion;
				}
				return _promotion;
			}
		}

		public static void Present (OutOfEnergyPromotionsViewController controller, ViewPresentation presentationType)
		{
			if (controller.Promotion == null) {
				return;
			}
			Singleton<ViewPresentationManager>.Instance.PushUnique<OutOfEnergyPromotionsViewController> (controller.ShowView, presentationType);
		}

		private void ShowView ()
		{
			ViewManagerRegistry.MainViewManager.Create<Dialog> (prefabName, dialog => {
				var view = dialog.GetComponent<OutOfEnergyPromotionsView>();
				view.Configure(this);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.Show();
				dialog.SubscribeToViewEvents(this);
				_dialog = dialog;
			});
		}

		public void OnViewDismiss (GameObject view)
		{
			if (Singleton<ViewPresentationManager>.Instance != null) {
				Singleton<ViewPresentationManager>.Instance.Remove (ShowView);
			}
			OnOutOfEnergyPromotionsDialogClosed ();
			_dialog.UnsubscribeToViewEvents( this );
		}

		public void InstallOrPlay(PromotionAdsLauncher launcher) {
			launcher.LaunchOrInstall(Promotion.appHandler, Promotion.installUrl);
		}

		public delegate void OutOfEnergyPromotionsDelegate();
	}
}
