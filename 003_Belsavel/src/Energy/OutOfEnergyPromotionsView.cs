/*
 * Fills the promotion dialog from its controller. The title and icon images load from URLs built
 * by joining the promotion's image path and file names, and the description formats the
 * controller's text with the game name. The button reads play or install depending on whether the
 * launcher finds the app installed. InstallOrPlayPressed relies on the controller that Configure
 * stores.
 */
using UnityEngine;
using Belsavel.Ads.UI;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Energy
{
	public class OutOfEnergyPromotionsView : MonoBehaviour, IConfigurable<OutOfEnergyPromotionsViewController>
	{
		private OutOfEnergyPromotionsViewController _controller;

		[SerializeField] UnityEngine.UI.Image _titleImage;
		[SerializeField] UnityEngine.UI.Image _iconImage;
		[SerializeField] FontController _installButtonText;
		[SerializeField] FontController _descriptionText;

		[SerializeField] PromotionAdsLauncher _launcher;


		public void Configure (OutOfEnergyPromotionsViewController controller)
		{
			_controller = controller;

			var promotion = _controller.Promotion;

			_titleImage.AsyncLoadSpriteFromURL(string.Format("{0}/{1}", promotion.imagePath, promotion.titleImage));
			_iconImage.AsyncLoadSpriteFromURL(string.Format("{0}/{1}", promotion.imagePath, promotion.iconImage));
			_descriptionText.text = string.Format(_controller.descriptionText, promotion.gameName);

			// set play or install text
			if (_launcher.CheckAppInstalled(promotion.appHandler)) {
				_installButtonText.text = _controller.playText;
			} else {
				_installButtonText.text = _controller.installText;
			}
		}

		public void InstallOrPlayPressed() {
			_controller.InstallOrPlay(_launcher);
		}
	}
}
