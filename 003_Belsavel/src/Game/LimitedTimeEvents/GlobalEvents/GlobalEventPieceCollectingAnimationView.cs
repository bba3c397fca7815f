/*
 * Plays the short animation shown when global-event points are collected. It pulls the goal image,
 * points and multiplier from its data source, sets the texts and the counting tween, and drives an
 * Animator through its Idle, Play and Fade triggers. Configure must run before Refresh, because
 * Refresh reads the data source stored there.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
public class GlobalEventPieceCollectingAnimationView : MonoBehaviour {

    #region Properties
    [SerializeField]
    private Image _pieceImage;

    [SerializeField]
    private Animator _animation;

    [SerializeField]
    private FontController _pointText;

    [SerializeField]
    private FontController _multiplierText;

    [SerializeField]
    private TweenController _tweenController;

    [SerializeField]
    private TweenTextNumber _pointTextTween;

    #endregion

    private IGlobalEventPieceCollectingAnimationViewDataSource _dataSource;
    private IGlobalEventPieceCollectingAnimationViewDelegate _delegate;

    #region Public Methods

    public void Configure (GlobalEventPieceCollectingAnimationViewConfig config) {
        _dataSource = config.dataSource;
        _delegate = config.viewDelegate;

        _animation.SetTrigger ("Idle");
    }

    public void Refresh () {
        if (_dataSource.EventGoalImageName != null) {
            _pieceImage.AsyncLoadSprite (_dataSource.EventGoalImageName, null, true);
        }

        // Only a multiplier above 1 sets up the counting tween, which runs from the base points to
        // the multiplied total. For example, 20 points at x3 counts from 20 to 60.
        if (_dataSource.Multiplier > 1) {
            _multiplierText.text = AppStrings.Instance.StringForKey ("GLOBAL_EVENT_COLLECT_POINTS:MULTIPLIER", _dataSource.Multiplier);
            _pointTextTween.Source = _dataSource.Points;
            _pointTextTween.Target = _dataSource.Points * _dataSource.Multiplier;
        } else {
            _multiplierText.text = string.Empty;
        }
        _pointText.text = AppStrings.Instance.StringForKey ("GLOBAL_EVENT_COLLECT_POINTS:ADD", _dataSource.Points);
        _animation.SetTrigger ("Play");
    }

    /// <summary>
    /// With a multiplier, the tween is reset and replayed to count up the points; without one there
    /// is nothing to count, so the animation fades straight out.
    /// </summary>
    public void StartPointAnimation () {
        if (_dataSource.Multiplier > 1) {
            _tweenController.ResetController ();
            _tweenController.Play ();
        } else {
            _animation.SetTrigger ("Fade");            
        }
    }

    public void OnAnimationFinished () {
        _delegate.OnAnimationFinished ();
    }

    #endregion
}
}
