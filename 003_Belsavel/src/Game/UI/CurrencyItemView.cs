/*
 * Displays one shop row for a CurrencyItemViewController. Configure switches between a bundle
 * layout, filled from the bundle pack content with an icon and label per bonus type, and a package
 * layout showing the item's image, name banner, price and reward amount. Update animates the
 * banner sprite over time, and the buy button hands off to the controller.
 */
using System;
using System.Collections.Generic;
using Belsavel.BundlePacks;
using Belsavel.BundlePacks.UI;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.Items;
using Belsavel.Shop;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
	public class CurrencyItemView : MonoBehaviour, IConfigurable<CurrencyItemViewController>
	{
		[SerializeField]
		private Image _itemImage;
		[SerializeField]
		private Image _saleBanner;

		[SerializeField]
		private FontController _saleBannerTextMesh;

		[SerializeField]
		private FontController _currentPrice;

		[SerializeField]
		private FontController _currencyAmount;

		[SerializeField]
		private GameObject _bundlePackView;

		[SerializeField]
		private GameObject _gemPackageView;

		[SerializeField]
		private Image _bundlePackGemIcon;

		[SerializeField]
		private Image _bundlePackLivesIcon;

		[SerializeField]
		private Image _bundlePackBoostIcon;

		[SerializeField]
		private FontController _bundlePackGemText;

		[SerializeField]
		private FontController _bundlePackLivesText;

		[SerializeField]
		private FontController _bundlePackBoostText;

		/// <summary>
		/// Set in the inspector; zero keeps the badge on frame 0.
		/// </summary>
		[SerializeField]
		private int BADGE_FRAMES_PER_SECOND;

		private CurrencyItemViewController _controller;

		/// <summary>
		/// Starts at -1 so the first Update always loads a sprite.
		/// </summary>
		private int currentBadgeImageIndex = -1;

		private static int BADGE_NUMBER_OF_FRAMES = 11;

		public void Update()
		{
			// The frame comes from elapsed time and wraps over 11 frames. Example: at 2 s with 8
			// frames per second, floor(16) is 16, and 16 % 11 is 5, giving
			// "MostPopular_Badge_00005.png".
			int badgeFrame = (int)Math.Floor(Time.time * BADGE_FRAMES_PER_SECOND);
			badgeFrame %= BADGE_NUMBER_OF_FRAMES;
			// Loads a sprite only when the frame changes, not on every Update.
			if (badgeFrame != currentBadgeImageIndex)
			{
				string name = string.Format("{0}{1:00000}.png", "MostPopular_Badge_", badgeFrame);
				_saleBanner.AsyncLoadSprite(name);
				currentBadgeImageIndex = badgeFrame;
			}
		}

		public void Configure(CurrencyItemViewController controller)
		{
			_controller = controller;
			if (_controller.item.ProductType == StoreProductType.Bundle)
			{
				_gemPackageView.SetActive(false);
				_bundlePackView.SetActive(true);
				_saleBanner.gameObject.SetActive(true);
				List<BundlePackContentMessage> content = BundlePacksInfo.Instance.Content;
				for (int i = 0; i < content.Count; i++)
				{
					BundlePackContentMessage bundlePackContentMessage = content[i];
					IItemMessage itemMessage = ItemList.Instance.LoadById(bundlePackContentMessage.itemId);
					AppItemMessage appItemMessage = itemMessage as AppItemMessage;
					// Gem and infinite-energy items each fill their own slot, and any other type
					// fills the boost slot, so a later item of the same kind overwrites the
					// earlier one's icon and text.
					switch (appItemMessage.bonusType)
					{
					case BonusType.BonusTypeGems:
						_bundlePackGemIcon.AsyncLoadSprite(itemMessage.BaseItem.icon);
						_bundlePackGemText.text = string.Format("x{0}", bundlePackContentMessage.quantity);
						break;
					case BonusType.BonusTypeInfiniteEnergy:
						_bundlePackLivesIcon.AsyncLoadSprite(itemMessage.BaseItem.icon);
						// Lives use a localized hours string with the quantity, while the other
						// slots show "x" plus the quantity.
						_bundlePackLivesText.text = AppStrings.Instance.StringForKey("BUNDLEPACKS:LIVES:HRS", bundlePackContentMessage.quantity);
						break;
					default:
						_bundlePackBoostIcon.AsyncLoadSprite(itemMessage.BaseItem.icon);
						_bundlePackBoostText.text = string.Format("x{0}", bundlePackContentMessage.quantity);
						break;
					}
				}
				_currentPrice.text = controller.item.PriceString;
				// "{0:n0}" adds group separators and drops decimals; for example, 12500 shows as
				// "12,500" in an English culture.
				_currencyAmount.text = string.Format("{0:n0}", controller.item.RewardAmount);
			}
			else
			{
				_gemPackageView.SetActive(true);
				_bundlePackView.SetActive(false);
				_itemImage.AsyncLoadSprite(controller.imageName);
				// The banner shows only when the item has a name; an empty string still shows it.
				if (controller.item.Name != null)
				{
					_saleBanner.gameObject.SetActive(true);
				}
				else
				{
					_saleBanner.gameObject.SetActive(false);
				}
				_saleBannerTextMesh.text = controller.item.Name;
				_currentPrice.text = controller.item.PriceString;
				_currencyAmount.text = string.Format("{0:n0}", controller.item.RewardAmount);
			}
		}

		public void OnBuyButtonPressed()
		{
			_controller.OnBuyButtonPressed();
		}
	}
}
