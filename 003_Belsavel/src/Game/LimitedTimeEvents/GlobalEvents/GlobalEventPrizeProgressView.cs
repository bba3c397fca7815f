/*
 * Draws the prize progress track of the global-event dialog. The track is a slider split into
 * equal slices, one per reward threshold, with a chest toggle at the end of each slice, a points
 * counter and a panel showing one chest's rewards. Configure lays the track out at the last-seen
 * score, and StartProgressAnimation tweens the slider and counter to the current total. As the
 * slider moves, OnProgressBarValueChanged marks chests earned one at a time through
 * _currentProgressIntervalIndex, which the banner, glow and toggle logic all read. Cleanup
 * destroys the loaded toggles and resets that index for the next showing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents;
using Belsavel.Core;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.Game;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
public class GlobalEventPrizeProgressView : MonoBehaviour, IGlobalEventPrizeProgressToggleViewDelegate, IConfigurable <GlobalEventPrizeProgressViewConfig> {

    #region Properties

    public Slider PrizeProgressSlider {
        get {
            return _prizeProgressSlider;
        }
    }

    [SerializeField]
    private FontController _totalPointsText;

    [SerializeField]
    private GameObject _goalMetText;

    [SerializeField]
    private GameObject _nextPrizeBanner;

    [SerializeField]
    private GameObject _prizeEarnedBanner;

    [SerializeField]
    private GameObject[] _nextPrizeViews;

    [SerializeField]
    private Image[] _nextPrizeImages;

    [SerializeField]
    private FontController[] _nextPrizeLabels;

    [SerializeField]
    private GameObject[] _prizeGlowImages;

    [SerializeField]
    private ToggleGroup _prizeToggleGroup;

    [SerializeField]
    private GameObject[] _prizeToggleParents;

    [SerializeField]
    private Slider _prizeProgressSlider;

    [SerializeField]
    private TweenController _tweenController;

    [SerializeField]
    private TweenSliderValue _sliderTween;

    [SerializeField]
    private TweenTextNumber _pointTextTween;

    #endregion

    private IGlobalEventPrizeProgressViewDataSource _dataSource;
    private IGlobalEventPrizeProgressViewDelegate _delegate;
    /// <summary>
    /// Index of the next chest not yet earned; it equals the threshold count once every chest is
    /// earned.
    /// </summary>
    private int _currentProgressIntervalIndex;
    private float _prizeProgress;
    private float _lastSeenProgress;
    /// <summary>
    /// Toggles keyed by threshold index, filled by the prefab-load callbacks in Initialize and
    /// emptied in Cleanup.
    /// </summary>
    private Dictionary <int, GlobalEventPrizeProgressToggleView> _prizeToggles = new Dictionary <int, GlobalEventPrizeProgressToggleView>();

    #region Public Methods

    /// <summary>
    /// Each chest owns 1/N of the slider. When the value reaches the end of the current chest's
    /// slice, minus Mathf.Epsilon for float rounding, that chest is marked earned, selected and
    /// shown, and the index moves on. Example: with 4 thresholds and index 1, the cutoff is 0.5
    /// minus epsilon, so a value of 0.52 earns chest 1 and the index becomes 2. At most one chest
    /// is earned per call.
    /// </summary>
    public void OnProgressBarValueChanged (float sliderValue) {
        int toShowProgress = _currentProgressIntervalIndex + 1;
        if (this._dataSource != null &&
            this._dataSource.PrizeProgressThresholds != null &&
            this._dataSource.PrizeProgressThresholds.Count > 0) {
            float show = (1.0f / this._dataSource.PrizeProgressThresholds.Count) * toShowProgress - Mathf.Epsilon;
            if (sliderValue >= show) {
                if (this._delegate != null) {
                    this._delegate.OnPrizeProgressReached (this._currentProgressIntervalIndex);
                }
                // Stops indexing past the loaded toggles once the last chest has been earned.
                if (_currentProgressIntervalIndex < _prizeToggles.Count) {
                    var prizeToggle = _prizeToggles [this._currentProgressIntervalIndex];
                    prizeToggle.SetPrizeEarned (true);
                    prizeToggle.SetToggleOn (true);
                    RefreshPrizeViewForChestNumber (this._currentProgressIntervalIndex);
                    _prizeEarnedBanner.SetActive (true);
                    this._currentProgressIntervalIndex ++;
                }
            }
        }
    }

    /// <summary>
    /// Recomputed from the data source on every read; the field only keeps the last result.
    /// </summary>
    private float PrizeProgress {
        get {
            _prizeProgress = GetProgressForPoints (_dataSource.TotalPoints);
            return _prizeProgress;
        }
    }

    private float LastSeenProgress {
        get {
            _lastSeenProgress = GetProgressForPoints (_dataSource.LastSeenPoints);
            return _lastSeenProgress;
        }
    }

    /// <summary>
    /// Maps points onto 0 to 1 piecewise. Every fully passed threshold adds one whole slice, and
    /// the segment in progress adds its linear fraction. Example with thresholds 100, 250 and 500
    /// and 175 points: passing 100 gives frac 1, then 75 of the 150 between 100 and 250 adds 0.5,
    /// so the result is 1.5 / 3 = 0.5. Points past the last threshold give exactly 1. With no
    /// thresholds the float division is 0 / 0, which gives NaN.
    /// </summary>
    private float GetProgressForPoints (long points) {
        float frac = 0.0f;
        var numThresholds = _dataSource.PrizeProgressThresholds.Count;
        int lastThreshold = 0;
        for (int i = 0; i < numThresholds; i++) {
            int t = _dataSource.PrizeProgressThresholds [i];
            // The comparison is strict, so points equal to a threshold take the else branch, which
            // adds a full 1 for that slice; the result is the same.
            if (points > t) {
                frac = ((float)(i + 1));
                lastThreshold = t;
            } else {
                frac += ((float)(points - lastThreshold)) / ((float)(t - lastThreshold));
                break;
            }
        }
        float newPrizeProgress = frac / numThresholds;
        return newPrizeProgress;
    }

    /// <summary>
    /// Walks _prizeToggleParents by threshold count, so the array needs at least one parent per
    /// threshold. Resetting the index lets a reused dialog lay out the track again from zero.
    /// </summary>
    public void Cleanup () {
        int numThresholds = _dataSource.PrizeProgressThresholds.Count;

        for (int i = 0; i < numThresholds; ++i) {
            _prizeToggleParents [i].DestroyAllChildren ();
        }

        _prizeToggles.Clear ();
        _currentProgressIntervalIndex = 0;
    }

    /// <summary>
    /// The data source and delegate must be set before Initialize, which reads both.
    /// </summary>
    public void Configure (GlobalEventPrizeProgressViewConfig config) {
        this._dataSource = config.viewDataSource;
        this._delegate = config.viewDelegate;

        this.Initialize ();
    }

    private void Initialize () {
        // The controller adds the slider listener only after this, so setting the value here does
        // not trigger OnProgressBarValueChanged; the loop below computes the earned count instead.
        _prizeProgressSlider.value = LastSeenProgress;
        _totalPointsText.text = GlobalEventUtils.FormatInBMKAfterPointThreshold (_dataSource.LastSeenPoints);
        _goalMetText.SetActive (false);
        _nextPrizeBanner.SetActive (false);
        _prizeEarnedBanner.SetActive (false);

        // Counts the thresholds at or below the last-seen points. Example: thresholds 100, 250 and
        // 500 with 300 last seen give index 2, so chests 0 and 1 are earned.
        for (int i = 0; i < _dataSource.PrizeProgressThresholds.Count; ++i) {
            if (_dataSource.LastSeenPoints >= _dataSource.PrizeProgressThresholds [i]) {
                _currentProgressIntervalIndex++;
                if (this._delegate != null) {
                    this._delegate.OnPrizeProgressReached (i);
                }
            }
        }

        _pointTextTween.textFormatter = GlobalEventUtils.FormatInBMKAfterPointThreshold;
        var numThresholds = _dataSource.PrizeProgressThresholds.Count;
        // The local copy i gives each load callback its own index instead of the shared loop
        // variable.
        for (int index = numThresholds - 1; index >= 0; --index) {
            int i = index;
            PrefabLoader.InstantiateOnObject (_prizeToggleParents [i], _dataSource.PrizeProgressTogglePrefabNameForIndex (i), delegate (GameObject loadedObject) {
                var globalEventPrizeProgressToggleView = loadedObject.GetComponent<GlobalEventPrizeProgressToggleView> ();
                globalEventPrizeProgressToggleView.Configure (new GlobalEventPrizeProgressToggleViewConfig () {
                    viewDelegate = this
                });
                globalEventPrizeProgressToggleView.SetToggleGroup (_prizeToggleGroup);
                // Chests before the current index show as earned. Every toggle starts
                // non-interactable until DisplayNextPrize enables it.
                globalEventPrizeProgressToggleView.SetPrizeEarned (_currentProgressIntervalIndex > 0 && (i < _currentProgressIntervalIndex));
                globalEventPrizeProgressToggleView.SetProgressThresholdNumber (GlobalEventUtils.FormatInBMKAfterPointThreshold (_dataSource.PrizeProgressThresholds [i]));
                globalEventPrizeProgressToggleView.SetToggleInteractable (false);
                globalEventPrizeProgressToggleView.Index = i;
                _prizeToggles [i] = globalEventPrizeProgressToggleView;
            });
        }

        for (int i = 0; i < _prizeGlowImages.Length; ++i) {
            _prizeGlowImages [i].SetActive (false);
        }

        // -1 is outside the threshold list, so the data source returns no rewards and the reward
        // slots are emptied.
        RefreshPrizeViewForChestNumber (-1);
    }

    public void StartProgressAnimation () {
        // The slider tweens from wherever it currently sits, which is normally the last-seen
        // progress set in Initialize.
        _sliderTween.Source = _prizeProgressSlider.value;
        _sliderTween.Target = PrizeProgress;
        long prevPoints;
        // The previous count is parsed back from the displayed text. If the formatted text does
        // not parse as a plain number, TryParse leaves prevPoints at 0.
        long.TryParse (_totalPointsText.text, out prevPoints);
        // The text tween works in int, so a total above int.MaxValue counts only up to
        // int.MaxValue; OnTweenFinished then writes the real formatted total.
        if (_dataSource.TotalPoints <= int.MaxValue) {
            _pointTextTween.Source = (int)prevPoints;
            _pointTextTween.Target = (int)_dataSource.TotalPoints;
        } else {
            _pointTextTween.Source = (int)prevPoints;
            _pointTextTween.Target = int.MaxValue;
        }
        _tweenController.ResetController ();
        _tweenController.PlayOneShot (OnTweenFinished);
    }

    public void RefreshPrizeViewForChestNumber (int chestNumber) {
        AppItemRewardViewUtil.SetupRewardViews (_dataSource.RewardsForChestNumber (chestNumber), _nextPrizeViews, null, _nextPrizeImages, _nextPrizeLabels);
    }

    #endregion

    #region UI Event Handling

    /// <summary>
    /// An empty group means the pressed toggle was just switched off, so the view falls back to the
    /// next-prize layout. Otherwise the next-prize banner shows for the current target chest, the
    /// earned banner shows for chests already passed, and the glows show only for chests not yet
    /// earned. The click is logged in either case.
    /// </summary>
    public void OnPrizeProgressTogglePressed (int index) {
        if (!_prizeToggleGroup.AnyTogglesOn ()) {
            DisplayNextPrize ();
        } else {
            RefreshPrizeViewForChestNumber (index);
            _nextPrizeBanner.SetActive (index == _currentProgressIntervalIndex);
            _prizeEarnedBanner.SetActive (index < _currentProgressIntervalIndex);
            _goalMetText.SetActive (false);
            for (int i = 0; i < _prizeGlowImages.Length; ++i) {
                _prizeGlowImages [i].SetActive (index >= _currentProgressIntervalIndex);
            }
        }
        int bracketId = ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventBracketId ();
        int goalTypeId = AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId (ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventId ());
        GlobalEventTracker.LogGlobalEvent ("GEHUD", 
                                           "TreasureChestHUD",
                                           "Click",
                                           bracketId,
                                           0,
                                           goalTypeId,
                                           index,
                                           string.Empty);
    }
        
    /// <summary>
    /// Runs once the slider and counter tweens complete. The delegate is notified before
    /// DisplayNextPrize selects a chest.
    /// </summary>
    private void OnTweenFinished () {
        if (_dataSource.TotalPoints > int.MaxValue) {
            _totalPointsText.text = GlobalEventUtils.FormatInBMKAfterPointThreshold (_dataSource.TotalPoints);
        }

        if (this._delegate != null) {
            this._delegate.OnPrizeAnimationFinished ();
        }
        DisplayNextPrize ();
    }

    /// <summary>
    /// Enables every toggle. Once progress reaches 1, it shows the goal-met state with no chest
    /// selected and empty reward slots. Otherwise it selects the current target chest and shows its
    /// rewards, which requires a loaded toggle at _currentProgressIntervalIndex.
    /// </summary>
    public void DisplayNextPrize () {
        for (int i = 0; i < _prizeToggles.Count; ++i) {
            _prizeToggles [i].SetToggleInteractable (true);
        }
        if (PrizeProgress >= 1.0f) {
            _goalMetText.SetActive (true);
            _prizeEarnedBanner.SetActive (false);
            _nextPrizeBanner.SetActive (false);

            _prizeToggleGroup.SetAllTogglesOff ();
            RefreshPrizeViewForChestNumber (-1);
        } else {
            _prizeToggles [_currentProgressIntervalIndex].SetToggleOn (true);
            _nextPrizeBanner.SetActive (true);
            _prizeEarnedBanner.SetActive (false);
            _goalMetText.SetActive (false);
            RefreshPrizeViewForChestNumber (_currentProgressIntervalIndex);
            for (int i = 0; i < _prizeGlowImages.Length; ++i) {
                _prizeGlowImages [i].SetActive (true);
            }
        }
    }

    #endregion

}
}
