/*
 * Fills the rating dialog from its config and forwards the button press to the controller.
 * Configure stores the controller before it checks the message, so the button still works when the
 * message is null. SetText and SetImage skip missing references and null or empty values, which
 * keeps whatever the prefab already shows.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.DisplayNotice.UI {
	/// <summary>
	/// The rate-the-game dialog: shows the notice's texts and images; its button asks the
	/// controller to open the rating page. Empty strings leave the prefab's content.
	/// </summary>
	public class RateThisGameNoticeView : MonoBehaviour, IConfigurable<RateThisGameNoticeViewConfig> {
		[SerializeField] FontController _headerText;
		[SerializeField] FontController _bodyText;
		[SerializeField] FontController _buttonText;
		[SerializeField] Image _image;
		[SerializeField] Image _buttonImage;
		[SerializeField] Image _backgroundImage;

		RateThisGameNoticeViewController _controller;

		public void Configure(RateThisGameNoticeViewConfig config) {
			_controller = config.controller;
			RateThisGameNoticeMessage message = config.message;
			if (message == null) {
				return;
			}
			SetText(_headerText, message.headerText);
			SetText(_bodyText, message.text);
			SetText(_buttonText, message.buttonText);
			SetImage(_image, message.image);
			SetImage(_buttonImage, message.buttonImage);
			SetImage(_backgroundImage, message.backgroundImage);
		}

		public void RateButtonPressed() {
			// Configure must run before this, since _controller is only set there.
			_controller.RateThisGame();
		}

		static void SetText(FontController label, string text) {
			if (label != null && !string.IsNullOrEmpty(text)) {
				label.text = text;
			}
		}

		static void SetImage(Image image, string imageName) {
			if (image != null && !string.IsNullOrEmpty(imageName)) {
				image.AsyncLoadSprite(imageName);
			}
		}
	}
}
