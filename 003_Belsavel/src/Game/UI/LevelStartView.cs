/*
 * Binds the level-start dialog to its LevelStartViewController. Configure fills the header,
 * description, level icon, star image and replay toggle, and Start asks the controller to build
 * the boosts row. The buttons route play, close and recording toggles back to the controller; play
 * either starts the level or, when energy is short, opens the out-of-energy dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Energy;
using Belsavel.Levels;

namespace Belsavel.Game.UI {
  public class LevelStartView : MonoBehaviour,  Belsavel.Core.IConfigurable<LevelStartViewController> {
    [SerializeField] private GameObject boostsHolder = null;
    [SerializeField] private FontController _headerText = null;
    [SerializeField] private FontController _levelDescriptionText = null;
    [SerializeField] private Image _levelIconImage = null;
    [SerializeField] private Image _starImage = null;

    [SerializeField] private Toggle _replayToggle = null;
    [SerializeField] private GameObject _replayParentObject = null;

    [SerializeField] private GameObject _questSlider = null;
    public GameObject playButton = null;

    private LevelStartViewController _controller = null;
    public LevelsLeaderboardView leaderboardView = null;

    void Start() {
      // Relies on Configure having set _controller first; SetupBoosts may also hide playButton on
      // this view through the controller.
      this._controller.SetupBoosts(this.boostsHolder);
    }

    public void Configure(LevelStartViewController inputController) {
      this._controller = inputController;

      this._headerText.text = this._headerText.text + " " + this._controller.levelDataMessage.levelData.levelId;
      this._levelDescriptionText.text = this._controller.GetLevelDescriptionText();
      this.LoadLevelIconImage(this._controller.levelDataMessage.appLevel.goal.levelType);
      int starsCompleted = this._controller.GetNumberOfStars();
      // Zero stars leaves the star image as it is; otherwise a count of 2, for example, loads
      // star_progress_large_2.png.
      if(starsCompleted > 0 && this._starImage != null) {
        this._starImage.AsyncLoadSprite("star_progress_large_" + starsCompleted + ".png");
      }

      // The toggle mirrors any recording already running, and the replay controls are shown only
      // where ReplayKit is available for this level.
      this._replayToggle.SetIsOn(this._controller.IsRecording());
      if(this._controller.IsReplayKitAvailable()) {
        _replayParentObject.SetActive(true);
      } else {
        _replayParentObject.SetActive(false);
      }
    }

    private void LoadLevelIconImage(LevelType levelType) {
      string spriteName = "dialog_level_select_character_";
      // Sequential and any unlisted type share the recipe icon.
      switch(levelType) {
      case LevelType.Mining:
        spriteName += "digging";
        break;
      case LevelType.FlyingGopher:
        spriteName += "orangutan";
        break;
      case LevelType.Sequential:
        spriteName += "recipe";
        break;
      case LevelType.Sleepy:
        spriteName += "sleepy";
        break;
      case LevelType.Wave:
        spriteName += "wave";
        break;
      default:
        spriteName += "recipe";
        break;
      }
      spriteName += ".png";

      // The load is skipped when the current sprite already has this name; this check needs the
      // image's sprite to be non-null.
      if(spriteName != this._levelIconImage.sprite.name) {
        this._levelIconImage.AsyncLoadSprite(spriteName);
      }
    }

    /// <summary>
    /// Turning the toggle off stops and discards the recording rather than keeping it.
    /// </summary>
    public void ReplayToggled(bool enable) {
      if(enable) {
        _controller.StartRecording();
      } else {
        _controller.StopAndDiscardRecording();
      }
    }

    public void LevelStartButtonPressed() {
      if(_controller.CanPlayLevel()) {
        _controller.PlayLevel();
      } else {
        _controller.ShowOutOfEnergyDialog();
      }
    }

    public void CloseButtonPressed() {
      this._controller.CloseButtonPressed();
    }
  }
}
