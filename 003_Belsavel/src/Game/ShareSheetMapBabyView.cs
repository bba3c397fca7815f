/*
 * Fills a dialog about a baby won on the map from the baby record found by the controller's
 * babyId, and decides once, in Configure, whether its single button shares a screenshot or only
 * closes the dialog. Configure must run before OnDialogButtonPressed, which reads the controller
 * and flag it stores.
 */
namespace Belsavel.Game {
	using Belsavel.Core;
	using Belsavel.Puzzle;
	using UnityEngine;
	using UnityEngine.UI;
	using Belsavel.UI;
	using Belsavel.Social;

	/// <summary>
	/// Share sheet view. Shows the information that the user will share regarding
	/// winning a baby in a map.
	/// </summary>
	public class ShareSheetMapBabyView : MonoBehaviour, IConfigurable<ShareSheetMapBabyViewController> {
		//Prefab elements
		[SerializeField] Image _babyImage;
		[SerializeField] FontController _babyNameText;
		[SerializeField] FontController _babyDescriptionText;
		[SerializeField] FontController _buttonText;
		[SerializeField] Dialog _dialog;

		ShareSheetMapBabyViewController _controller;
		bool _shareSheetIsAvailable;

		public void Configure(ShareSheetMapBabyViewController controller) {
			_controller = controller;
			MetaBabyMessage babyMessage = Babies.Instance.BabyForBabyId(controller.babyId);

			_babyImage.enabled = false;
			// The sprite name is the baby's texturePrefix plus ".png", so a prefix "baby_07" loads
			// "baby_07.png".
			_babyImage.AsyncLoadSprite(string.Format("{0}.png", babyMessage.texturePrefix));
			_babyNameText.text = babyMessage.name;
			_babyDescriptionText.text = babyMessage.properties.acquiredText;

			// Sharing depends on the furthest level the saved progress reaches in the normal
			// world.
			_shareSheetIsAvailable = ShareSheetHelper.Instance.IsAvailable(PuzzleLevelDataDictionary.Instance.FurthestLevelInNormalWorld(PuzzleLevelProgressDictionary.Instance));

			if (_shareSheetIsAvailable) {
				_buttonText.text = AppStrings.Instance.StringForKey("GENERIC_WORD:SHARE");
			} else {
				_buttonText.text = AppStrings.Instance.StringForKey("GENERIC_WORD:OKAY");
			}
		}

		/// <summary>
		/// The button's action follows the same flag that chose its label, so "Share" always shares
		/// and "Okay" only hides the dialog.
		/// </summary>
		public void OnDialogButtonPressed() {
			if (_shareSheetIsAvailable) {
				_controller.ShareScreenshot();
			} else {
				_dialog.Hide();
			}
		}
	}
}
