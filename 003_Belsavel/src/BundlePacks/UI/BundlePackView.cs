/*
 * Fills the bundle pack dialog from its controller's strategy and keeps the timer label current.
 * Configure must run first: it stores the controller and writes the title, both prices, the
 * discount followed by a percent sign and one line per item. Each item line is its quantity, a
 * space, then the name looked up through AppStrings, and the lines are joined by newlines.
 * Configure then sets the timer. The two button handlers pass presses on to the controller.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.BundlePacks.UI
{
	/// <summary>
	/// The bundle pack dialog: title, price and the price before the discount, the discount, the offer's timer
	/// (or the label shown in its place) and one line per item.
	/// </summary>
	public class BundlePackView : MonoBehaviour, IConfigurable<BundlePackViewController>
	{
		[SerializeField] FontController _titleText;
		[SerializeField] FontController _priceText;
		[SerializeField] FontController _priceBeforeDiscountText;
		[SerializeField] FontController _discountText;
		[SerializeField] FontController _timerText;
		[SerializeField] FontController _itemsText;

		BundlePackViewController _controller;

		public void Configure(BundlePackViewController controller)
		{
			_controller = controller;
			var strategy = controller.Strategy;
			_titleText.text = strategy.Title;
			_priceText.text = strategy.PriceString;
			_priceBeforeDiscountText.text = strategy.PriceStringBeforeDiscount;
			_discountText.text = strategy.DisplayedDiscount + "%";
			var lines = new List<string>();
			foreach (var item in strategy.Items)
			{
				lines.Add(item.QuantityLabelText + " " + AppStrings.Instance.StringForKey(item.NameLabelText));
			}
			_itemsText.text = string.Join("\n", lines.ToArray());
			UpdateTimer();
		}

		void Update()
		{
			// Update can run before Configure, and UpdateTimer would otherwise read the strategy
			// of a missing controller.
			if (_controller != null)
			{
				UpdateTimer();
			}
		}

		void UpdateTimer()
		{
			var strategy = _controller.Strategy;
			_timerText.text = strategy.ShouldShowTimer ? strategy.FormatTimeLeftString(strategy.TimeLeft) : strategy.LabelInPlaceOfTimer;
		}

		public void OnBuyButtonPressed()
		{
			_controller.OnBuyButtonPressed();
		}

		public void OnCloseButtonPressed()
		{
			_controller.Close();
		}
	}
}
