/*
 * Shows the in-game mini dialog for buying a boost. Configure looks up the boost by index from the
 * controller, positions the dialog over the parent boost and fills in its text, icon and the
 * player's favor balance. The button handlers pass actions to the controller. Configure must run
 * first, because every other method uses the controller and config it stores.
 */
using System.Collections;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
	public class BoostInGamePurchaseView : MonoBehaviour, IBoostPurchaseView, IConfigurable<BoostViewConfig>
	{
		// Upper right container
		[SerializeField] FontController _currencyAmount;

		// Contents of Mini Dialog
		[SerializeField] FontController _boostName;
		[SerializeField] FontController _boostDescription;
		[SerializeField] FontController _boostCost;
		[SerializeField] FontController _boostAmount;
		[SerializeField] Image _boostIcon;

		// Container for attaching position of Mini Dialog
		[SerializeField] GameObject _miniDialog;

		WaitForSeconds _waitForSeconds;
		/// <summary>
		/// Cached balance last written to the label, so the coroutine only rewrites the text when
		/// the balance changes.
		/// </summary>
		int _displayedFavorAmount;

		BoostViewConfig _config;

		IBoostsViewController _controller;

		[HideInInspector]
		public int Index {get; set;}

		public void Configure(BoostViewConfig config)
		{
			_controller = config.controller;
			_config = config;
			Index = config.index;

			_miniDialog.transform.position = config.parentBoost.position;

			IBoost boost = _controller.GetBoost(Index);

			_displayedFavorAmount = UserInfo.Instance.FavorAmount;
			_currencyAmount.text = _displayedFavorAmount.ToString();
			_boostName.text = boost.Item.baseItem.name;
			_boostDescription.text = boost.Item.description;
			_boostCost.text = boost.Item.favorCost.ToString();
			_boostAmount.text = string.Format("x{0}", boost.Item.BaseItem.quantity);

			_boostIcon.AsyncLoadSprite(boost.BoostIconName());
		}

		public void CurrencyButtonPressed()
		{
			_controller.ShowCurrencyStore();
		}

		public void PurchaseButtonPressed()
		{
			// Each press requests exactly one unit of the boost.
			_controller.PurchaseBoost(Index, 1);
		}

		public void StartUpdateCoroutine()
		{
			StartCoroutine(UpdateCurrencyAmount());
		}

		public void UpdateForRotation()
		{
			_miniDialog.transform.position = _config.parentBoost.position;
		}

		IEnumerator UpdateCurrencyAmount()
		{
			// Created once and reused on every pass instead of allocating a new wait each second.
			_waitForSeconds = new WaitForSeconds(1.0f);

			// The loop has no exit, so it runs until Unity stops the coroutine. Each call to
			// StartUpdateCoroutine adds another loop.
			while (true)
			{
				yield return _waitForSeconds;

				// Update the amount of currency if it somehow changes
				if (_displayedFavorAmount != UserInfo.Instance.FavorAmount)
				{
					_displayedFavorAmount = UserInfo.Instance.FavorAmount;
					_currencyAmount.text = _displayedFavorAmount.ToString();
				}
			}
		}
	}
}
