/*
 * Shows the King of the Hill intro dialog. Configure starts the countdown, fills the reward slots
 * and plus signs, and loads the character sprite named by the controller. The main button logs a
 * click for the current bracket and then hands control back to the controller.
 */
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillRewardsIntroView : MonoBehaviour, IConfigurable<KingOfTheHillRewardsIntroConfig>
	{
		KingOfTheHillRewardsIntroViewController _controller;

		[SerializeField]
		private CountdownLabel _timer;
		[SerializeField]
		private GameObject[] _rewardViews;
		[SerializeField]
		private GameObject[] _plusSignViews;
		[SerializeField]
		private Image[] _rewardItemImages;
		[SerializeField]
		private FontController[] _rewardItemQuantityLabels;
		[SerializeField]
		private Image _characterImage;

		public void Configure (KingOfTheHillRewardsIntroConfig config)
		{
			// Hold onto the controller
			_controller = config.controller;

			// The time comes from the controller and is already clamped at zero.
			_timer.SetupCountdown (config.timeRemaining, TimeUtils.FormatTwoDigitDHMSCappedCountdownString, null, null);

			AppItemRewardViewUtil.SetupRewardViews (config.rewards, _rewardViews, _plusSignViews, _rewardItemImages, _rewardItemQuantityLabels);

			// The sprite load is skipped when there is no image component or the event gives no
			// character image name.
			if (_characterImage != null && !string.IsNullOrEmpty (_controller.CharacterImageName)) {
				_characterImage.AsyncLoadSprite (_controller.CharacterImageName);
			}
		}

		public void OnMainButtonPressed ()
		{
			int currentBracketId = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracketId ();
			// The click is logged before the controller is called, because the controller hides
			// the dialog.
			KingOfTheHillTracker.LogKingOfTheHill ("KohEventStage", "IntroDialog", 1, "Click", currentBracketId, 0, 0, 0L, string.Empty);

			_controller.OnMainButtonPressed ();
		}
	}
}
