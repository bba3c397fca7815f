/*
 * Fills the lost-level dialog. Configure shows the level number, the energy as life toggles, the
 * score and the replay button, and stops any recording through the LevelCompletionViewController.
 * OnEnable animates losing a heart, and the buttons forward to the controller to exit to the map
 * or replay the level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Energy;
using Belsavel.Levels;

namespace Belsavel.Game.UI {
  public class LevelLoseView : MonoBehaviour, Belsavel.Core.IConfigurable<LevelCompletionViewController> {
    [SerializeField] private FontController _levelNumberText = null;
    [SerializeField] private Image _character = null;
    [SerializeField] private List<Toggle> _lives = null;
    [SerializeField] private GameObject _replayKitObject = null;
    [SerializeField] private FontController _score = null;
    private LevelCompletionViewController _controller = null;

    public LevelsLeaderboardView leaderboardView = null;

    public void Configure(LevelCompletionViewController inputController) {
      this._controller = inputController;
      this._levelNumberText.text = this._levelNumberText.text + " " + this._controller.GetLevelNumber();

      int energy = Singleton<EnergyManager>.Instance.Energy();
      // With infinite energy, the maximum energy decides how many toggles are on.
      if(Singleton<EnergyManager>.Instance.IsInfiniteEnergyActive()) {
        energy = Singleton<EnergyManager>.Instance.MaxEnergy();
      }

      //turn on or off lives depending on energy
      for(int i=0; i<_lives.Count; i++) {
        // A toggle is on when its index is at most the energy: energy 2 turns on toggles 0, 1 and
        // 2.
        _lives[i].isOn = i <= energy;
      }

      _controller.StopRecordingIfNeeded();

      //turn on replay kit icon if we should
      if(this._controller.ShouldShowReplayKitButton()) {
        this._replayKitObject.SetActive(true);
      } else {
        this._replayKitObject.SetActive(false);
      }

      // n0 formats with group separators and no decimals; for example, 12345 shows as 12,345 in an
      // English culture.
      this._score.text = this._controller.score.ToString("n0");

    }

    void OnEnable() {
      int energy = Singleton<EnergyManager>.Instance.Energy();
      // With finite energy below the toggle count, the toggle at index energy plays the LoseHeart
      // animation.
      if(!Singleton<EnergyManager>.Instance.IsInfiniteEnergyActive() && energy < _lives.Count) {
        LoseHeart(_lives[energy]);
      }
    }

    private void LoseHeart(Toggle lifeToggle) {
      StartCoroutine(LoseHeartCoroutine(lifeToggle));
    }

    IEnumerator LoseHeartCoroutine(Toggle lifeToggle) {
      yield return new WaitForSeconds(0.5f);

      // Half a second after enabling, the first Animator under the toggle, inactive ones included,
      // is triggered, so each life toggle needs an Animator among its children.
      Animator lifeToggleAnimator = lifeToggle.GetComponentsInChildren<Animator>(true) [0];
      lifeToggleAnimator.SetTrigger("LoseHeart");
    }

    public void OnClickReplayKit() {
      this._controller.ShowReplayPreview();
    }

    public void GiveUpButtonPressed() {
      this._controller.ExitToMap(false, false, 0);
    }

    public void ReplayButtonPressed() {
      this._controller.ReplayLevel(false);
    }

  }
}
