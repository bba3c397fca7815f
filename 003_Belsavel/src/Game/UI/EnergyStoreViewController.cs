/*
 * Shows the energy store dialog and attaches EnergyStoreView, which writes the energy label and
 * wires the refill and close buttons back to this controller. Refill calls ItemManager.BuyItem
 * with three callbacks. On success it uses the item, tops energy up to the maximum, marks the
 * purchase, closes the dialog and runs the success action; on error or cancel it runs the matching
 * action. When the dialog is dismissed, the controller leaves the presentation queue and
 * unsubscribes. Unless a purchase was made, it then runs the cancel action and may present the
 * out-of-energy promotion.
 */
using System;
using Belsavel.Core;
using Belsavel.Energy;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.UI
{
	/// <summary>
	/// The energy store dialog (dialogName: "OutOfEnergyDialog" or "EnergyAskFriendDialog"). Refill
	/// buys the energy refill item with gems (the gem store opens when they are short), uses it and
	/// fills energy to the maximum, then runs PostPurchaseSuccessAction; at full energy it sells
	/// none. Closing without buying runs PostPurchaseCancelAction, and with
	/// showOutOfEnergyPromotionDialog set it then offers the current out-of-energy promotion.
	/// </summary>
	public class EnergyStoreViewController : IViewEventSubscriber, IViewDismissSubscriber
	{
		public string dialogName = "OutOfEnergyDialog";
		public bool showOutOfEnergyPromotionDialog;
		public Action PostPurchaseSuccessAction;
		public Action PostPurchaseErrorAction;
		public Action PostPurchaseCancelAction;

		private Dialog _dialog;
		private bool _purchased;

		public static void Present(EnergyStoreViewController controller)
		{
			// PushUnique with Immediate presentation, so only one energy store entry for this type
			// is queued.
			Singleton<ViewPresentationManager>.Instance.PushUnique<EnergyStoreViewController>(controller.ShowView, ViewPresentation.Immediate);
		}

		public int Energy
		{
			get { return Singleton<EnergyManager>.Instance.Energy(); }
		}

		public int MaxEnergy
		{
			get { return Singleton<EnergyManager>.Instance.MaxEnergy(); }
		}

		private void ShowView()
		{
			ViewManagerRegistry.MainViewManager.Create<Dialog>(dialogName, dialog =>
			{
				var view = dialog.GetOrAddComponent<EnergyStoreView>();
				view.Configure(this);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.SubscribeToViewEvents(this);
				_dialog = dialog;
				dialog.Show();
			});
		}

		public void Refill()
		{
			// At or above the maximum, Refill returns before any purchase starts.
			if (Energy >= MaxEnergy)
			{
				return;
			}
			int itemId = AppConstants.Instance.EnergyRefillItemId;
			ItemManager.BuyItem(itemId, 1, () =>
			{
				var item = AppItemList.Instance.LoadById(itemId);
				if (item != null)
				{
					ItemManager.UseItem(item, 1);
				}
				var energy = Singleton<EnergyManager>.Instance;
				// Adds only the shortfall, so energy lands exactly on the maximum: 2 of 5 adds 3.
				// Math.Max keeps the amount at zero when energy already exceeds the maximum.
				energy.AddToEnergy(Math.Max(0, energy.MaxEnergy() - energy.Energy()));
				// The flag is set before Close so that the dismissal that follows skips the cancel
				// action and the promotion.
				_purchased = true;
				Close();
				if (PostPurchaseSuccessAction != null)
				{
					PostPurchaseSuccessAction();
				}
			}, () =>
			{
				if (PostPurchaseErrorAction != null)
				{
					PostPurchaseErrorAction();
				}
			}, () =>
			{
				if (PostPurchaseCancelAction != null)
				{
					PostPurchaseCancelAction();
				}
			});
		}

		public void Close()
		{
			// _dialog is null before the dialog loads and after it is dismissed, and Close does
			// nothing then.
			if (_dialog != null)
			{
				_dialog.Hide();
			}
		}

		public void OnViewDismiss(GameObject view)
		{
			if (Singleton<ViewPresentationManager>.Instance != null)
			{
				Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
			}
			if (_dialog != null)
			{
				_dialog.UnsubscribeToViewEvents(this);
				// Clearing _dialog makes any later Close call do nothing.
				_dialog = null;
			}
			if (_purchased)
			{
				return;
			}
			if (PostPurchaseCancelAction != null)
			{
				PostPurchaseCancelAction();
			}
			// The promotion is offered only when the dialog closes without a purchase, after the
			// cancel action has run.
			if (showOutOfEnergyPromotionDialog)
			{
				OutOfEnergyPromotionsViewController.Present(new OutOfEnergyPromotionsViewController
				{
					prefabName = "OutOfEnergyPromotionsDialog",
					descriptionText = AppStrings.Instance.StringForKey("OUT_OF_ENERGY_PROMOTION:DESCRIPTION"),
					playText = AppStrings.Instance.StringForKey("OUT_OF_ENERGY_PROMOTION:PLAY"),
					installText = AppStrings.Instance.StringForKey("OUT_OF_ENERGY_PROMOTION:INSTALL")
				}, ViewPresentation.Immediate);
			}
		}
	}

	/// <summary>
	/// Labels and buttons of the energy store dialog.
	/// </summary>
	public class EnergyStoreView : MonoBehaviour
	{
		[SerializeField]
		private UnityEngine.UI.Text _energyLabel;

		[SerializeField]
		private UnityEngine.UI.Button _refillButton;

		[SerializeField]
		private UnityEngine.UI.Button _closeButton;

		private EnergyStoreViewController _controller;

		public void Configure(EnergyStoreViewController controller)
		{
			_controller = controller;
			if (_energyLabel != null)
			{
				// The label is written once, as for example "3/5", when the view is configured,
				// and is not refreshed afterwards.
				_energyLabel.text = string.Format("{0}/{1}", controller.Energy, controller.MaxEnergy);
			}
			if (_refillButton != null)
			{
				_refillButton.onClick.AddListener(controller.Refill);
			}
			if (_closeButton != null)
			{
				_closeButton.onClick.AddListener(controller.Close);
			}
		}
	}
}
