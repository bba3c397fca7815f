using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
	/// <summary>
	/// 1. Initialize with the BoostIndex
	/// 2. Display the boost in one of many possible states
	/// 3. Send input messages to BoostsViewController
	/// </summary>
	public class PuzzleBoostView : MonoBehaviour, IBoostView, IConfigurable<IBoostsViewController>
	{
		[SerializeField] Button _boostButton;
		[SerializeField] Image _iconImage;
		[SerializeField] FontController _boostAmountLabel;
		[SerializeField] Image _checkmark;
		[SerializeField] Image _plusSymbol;
		[SerializeField] GameObject _boostSelectedAnimation;

		string _iconImageName;

		[HideInInspector]
		public int Index {get; set;}

		IBoostsViewController _controller;
		bool _isPregameSelected = false;

		public void Configure(IBoostsViewController controller)
		{
			// An index of -1 marks an empty slot: everything is hidden and the controller is never
			// stored, so BoostPressed must not reach such a slot.
			if (Index == -1)
			{
				_boostButton.interactable = false;
				_iconImage.enabled = false;
				_plusSymbol.enabled = false;
				_checkmark.enabled = false;
				_boostAmountLabel.text = string.Empty;

				_boostSelectedAnimation.SetActive(false);

				return;
			}

			_controller = controller;

			IBoost boost = _controller.GetBoost(Index);

			_iconImageName = boost.BoostIconName();
			_isPregameSelected = _controller.IsBoostPregameSelected(Index);
			int amount = _controller.GetBoostAmountForBoost(Index);
			// Label rules: a pre-game-selected boost shows no count, an owned one shows "x3" for
			// 3, and none owned shows the plus symbol instead.
			if (_isPregameSelected)
			{
				_boostAmountLabel.text = string.Empty;
				_plusSymbol.enabled = false;
			}
			else if (amount > 0)
			{
				_boostAmountLabel.text = string.Format("x{0}", amount);
				_plusSymbol.enabled = false;
			}
			else
			{
				_boostAmountLabel.text = string.Empty;
				_plusSymbol.enabled = true;
			}
			_checkmark.enabled = _isPregameSelected;

			int currentBoostIndex = _controller.GetCurrentlySelectedBoostIndex();

			// Swapping the two sprite names makes a selected boost look pressed down.
			if (_isPregameSelected || currentBoostIndex == Index)
			{
				_boostButton.AsyncLoadSprites("boost_background_down.png", "boost_background_up.png");
			}
			else
			{
				_boostButton.AsyncLoadSprites("boost_background_up.png", "boost_background_down.png");
			}

			// Another boost being chosen locks this one; the icon is only enabled and loaded in
			// the else branch.
			if (currentBoostIndex != -1 && currentBoostIndex != Index)
			{
				// This time, only disable the button so we still see the icon behind the transparent button's icon,
				//		with its own darkened background.
				_boostButton.interactable = false;
			}
			else
			{
				// Normal interactable, which will reveal the icon.
				_boostButton.interactable = true;
	            _iconImage.enabled = true;
				_iconImage.AsyncLoadSprite(_iconImageName);

			}
			// An always-selected boost calls BoostPressed during setup, which returns early once
			// it is pre-game selected, so it is not chosen again.
			if (_controller.AlwaysSelected(Index))
			{
				BoostPressed();
			}

			// Starting without the selection animation
			_boostSelectedAnimation.SetActive(false);

			// Only show selection animation if the boost is selected to use in the next puzzle.
			if (!_isPregameSelected && _controller.GetCurrentlySelectedBoostIndex() == Index)
			{
				_boostSelectedAnimation.SetActive(true);
			}
		}

		public void BoostPressed()
		{
			if (_isPregameSelected && _controller.AlwaysSelected(Index))
			{
				return;
			}

			_controller.BoostSelected(Index);
		}
	}
}
