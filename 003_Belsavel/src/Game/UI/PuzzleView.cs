using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Quests;

namespace Belsavel.Game.UI
{
	/// <summary>
	/// The in-level screen: moves, score, stars, level number and characters left, the pause
	/// button, the boost bar and the flavor text. PuzzleViewController configures it whenever the
	/// game changes.
	/// </summary>
	public class PuzzleView : MonoBehaviour
	{
		/// <summary>
		/// Where the moves counter is, in world space, for effects that fly to or from it.
		/// </summary>
		public static Vector3 movesTextWorldPosition = new Vector3(-3.5f, 5.0f, 0f);

		public GameObject boostsHolder;
		[SerializeField]
		GameObject _babiesHolder;
		[SerializeField]
		FontController _movesText;
		[SerializeField]
		FontController _scoreText;
		[SerializeField]
		FontController _levelText;
		[SerializeField]
		FontController _babiesLeftText;
		[SerializeField]
		FontController _flavorText;
		[SerializeField]
		FontController _questCompleteText;
		[SerializeField]
		GameObject[] _stars;
		[SerializeField]
		Button _pauseButton;

		PuzzleViewController _controller;

		public GameObject BabiesHolder
		{
			get { return _babiesHolder; }
		}

		public void Configure(PuzzleViewController controller)
		{
			if (_controller != controller && _pauseButton != null)
			{
				_pauseButton.onClick.RemoveListener(OnClickPause);
				_pauseButton.onClick.AddListener(OnClickPause);
			}
			_controller = controller;
			SetText(_movesText, controller.GetCurrentMoves().ToString());
			SetText(_scoreText, string.Format("{0:n0}", controller.GetCurrentScore()));
			SetText(_levelText, controller.GetCurrentLevel().ToString());
			SetText(_babiesLeftText, controller.GetBabiesLeft().ToString());
			if (_stars != null)
			{
				int stars = controller.GetCurrentStars();
				for (int i = 0; i < _stars.Length; i++)
				{
					if (_stars[i] != null)
					{
						_stars[i].SetActive(i < stars);
					}
				}
			}
			if (_pauseButton != null)
			{
				_pauseButton.interactable = controller.GetPauseButtonEnabled();
			}
			if (_movesText != null)
			{
				movesTextWorldPosition = _movesText.transform.position;
			}
		}

		public void OnClickPause()
		{
			if (_controller != null && _controller.GetPauseButtonEnabled())
			{
				_controller.PauseGameplay();
			}
		}

		public void ShowFlavorText(string text)
		{
			SetText(_flavorText, text);
		}

		public void SetupQuestComplete(IQuest quest)
		{
			SetText(_questCompleteText, quest.Id.ToString());
		}

		static void SetText(FontController label, string text)
		{
			if (label != null)
			{
				label.text = text;
			}
		}
	}
}
