/*
 * View for the personal global-event dialog. Configure stores the data source and delegate, then
 * starts a countdown from the time left and loads the goal image if a name is given. The remaining
 * methods play the character and bell animations and forward the info button to the delegate.
 */
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    using UnityEngine;
    using Belsavel.Core;
    using Belsavel.UI;
    using UnityEngine.UI;

	public class GlobalEventPersonalDialogView : MonoBehaviour, IConfigurable<GlobalEventPersonalDialogViewConfig>
	{
		[SerializeField] private CountdownLabel _timer;
		[SerializeField] private Image _eventGoalImage;
		[SerializeField] private Animator _characterAnimation;
		[SerializeField] private TweenController _bellTweenController;

		private IGlobalEventPersonalDialogViewDataSource _dataSource;
		private IGlobalEventPersonalDialogViewDelegate _delegate;

		public void Configure (GlobalEventPersonalDialogViewConfig config) 
		{
			_dataSource = config.viewDataSource;
			_delegate = config.viewDelegate;

			Initialize ();
		}

		private void Initialize()
		{
			// The countdown starts from TimeLeft and is formatted by
			// TimeUtils.FormatDayOrHMSString.
			_timer.SetupCountdown (_dataSource.TimeLeft, TimeUtils.FormatDayOrHMSString);

			if (_dataSource.EventGoalImageName != null)
			{
				_eventGoalImage.AsyncLoadSprite(_dataSource.EventGoalImageName, null, true, true);
			}
		}

		public void StartCharacterAnimation()
		{
			_characterAnimation.SetTrigger ("Play");
		}

		public void OnPrizeAnimationFinished()
		{
			// The bell tween is reset before Play, so each finished prize animation plays it from
			// the reset state.
			_bellTweenController.ResetController ();
			_bellTweenController.Play();
		}

		public void OnInfoButtonPressed()
		{
			_delegate.HandleInfoButtonPressed ();
		}
	}
}
