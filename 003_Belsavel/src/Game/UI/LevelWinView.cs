/*
 * Fills the level-won dialog and runs the new-animal collection animation. Configure shows the
 * level number, score, stars, high-score sticker and replay button, picks the new-animal layout
 * when animals were acquired, and sets up wave 0. SetupNewBabies loads cells three at a time, and
 * once the last cell of a wave loads, PlayCollectionAnimation flies them into the collection badge
 * and then either sets up the next wave or finishes. _canExit blocks the Next, Replay and Close
 * buttons while a wave flies. The view also gives the tutorial a spotlight rectangle around the
 * reward image.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Levels;

namespace Belsavel.Game.UI {
  public class LevelWinView : MonoBehaviour, ITutorialSpotlightProvider, Belsavel.Core.IConfigurable<LevelCompletionViewController> {
    [SerializeField] private FontController _levelNumberText = null;
    [SerializeField] private FontController _scoreText = null;
    [SerializeField] private Image _starImage = null;
    [SerializeField] private GameObject _replayKitObject = null;
    [SerializeField] private GameObject _highScoreSticker = null;

    [SerializeField] private Image _babyContentImage = null;
    [SerializeField] private GameObject _defaultContentView = null;
    [SerializeField] private GameObject _newBabyContentView = null;
    [SerializeField] private GameObject _newBabyContainer = null;
    [SerializeField] private GameObject _newBabyText = null;
    [SerializeField] private GameObject _collectionBadge = null;

    /// <summary>
    /// Index of the wave of three cells being set up or flown; wave 1 covers acquired animals 3 to
    /// 5.
    /// </summary>
    private int _newBabyAnimatingWaveIndex = 0;
    /// <summary>
    /// Cleared while a collection wave flies; the exit buttons return early while it is false.
    /// </summary>
    private bool _canExit = false;
    private LevelCompletionViewController _controller = null;
    /// <summary>
    /// Grows across waves. Cells from earlier waves are destroyed by Fly but stay in the list, so
    /// its count equals the number of cells loaded so far.
    /// </summary>
    List<LevelWinAnimalCell> _newBabyCells = new List<LevelWinAnimalCell>();

    public LevelsLeaderboardView leaderboardView = null;

    public void Configure(LevelCompletionViewController inputController) {
      this._controller = inputController;

      this._levelNumberText.text = this._levelNumberText.text + " " + this._controller.GetLevelNumber();
      this._scoreText.text = this._controller.GetScoreText();
      this._controller.StopRecordingIfNeeded();

        int starsCompleted = this._controller.GetStarsCompleted();
        if(starsCompleted > 0 && this._starImage != null) {
          this._starImage.AsyncLoadSprite("star_progress_large_" + starsCompleted + ".png");
        }
        this._highScoreSticker.SetActive(this._controller.GetIsNewHighScore());

        if(this._controller.ShouldShowReplayKitButton()) {
          this._replayKitObject.SetActive(true);
        } else {
          this._replayKitObject.SetActive(false);
        }

      // Exit is allowed from here on; the collection animation clears the flag again when it
      // starts.
      this._canExit = true;

      bool newBabyAcquired = this._controller.babiesAcquired != null && this._controller.babiesAcquired.Count > 0;
      this._defaultContentView.SetActive(!newBabyAcquired);
      this._newBabyContentView.SetActive(newBabyAcquired);
      this._collectionBadge.SetActive(newBabyAcquired);
      this._newBabyText.SetActive(false);
      // Wave 0 is set up even with no animals acquired; in that case the loop body never runs and
      // no animation starts.
      this._newBabyAnimatingWaveIndex = 0;
      SetupNewBabies(this._newBabyAnimatingWaveIndex);
    }

    public void SetupNewBabies(int wave) {
      int numberOfBabiesAcquired = this._controller.babiesAcquired != null ? this._controller.babiesAcquired.Count : 0;

      // Each wave covers three animals: with 5 acquired, wave 0 loads indices 0 to 2 and wave 1
      // loads 3 and 4.
      int currentIndex = wave * 3;
      for(int i = currentIndex; i < Math.Min(currentIndex + 3, numberOfBabiesAcquired); i++) {
        // Copied so each load callback sees its own index rather than the shared loop variable.
        int index = i;

        GameObject container = new GameObject("BabyContainer");
        container.transform.SetParent(this._newBabyContainer.transform, false);
        // Each cell sits in a 150 by 150 layout slot under the new-animal container.
        LayoutElement layoutElement = container.AddComponent<LayoutElement>();
        layoutElement.minHeight = 150f;
        layoutElement.minWidth = 150f;
        layoutElement.preferredWidth = 150f;
        layoutElement.preferredHeight = 150f;

        PrefabLoader.InstantiateOnObject(container, "LevelWinAnimalCell", delegate(GameObject loadedObject) {
            int babyId = this._controller.babiesAcquired[index];
            MetaBabyMessage baby = Singleton<Babies>.Instance.BabyForBabyId(babyId);

            LevelWinAnimalCell cell = loadedObject.GetComponent<LevelWinAnimalCell>();
            cell.animalImage.AsyncLoadSprite(string.Format("{0}.png", baby.texturePrefix));
            this._newBabyCells.Add(cell);

            // The animation starts from the callback for the wave's last index, and only when the
            // level has no tutorial or its tutorial has no post-game steps; otherwise nothing here
            // starts it.
            if(index == Math.Min(currentIndex + 3, numberOfBabiesAcquired) - 1) {
              if(this._controller.appLevelData.tutorial == null || this._controller.appLevelData.tutorial.postGameSteps.IsEmpty()) {
                PlayCollectionAnimation();
              }
            }
        });
      }
    }

    public void UpdateScore() {
      StartCoroutine(this._controller.UpdateScore(this._scoreText));
    }

    public void OnNextClick() {
      if(!_canExit) {
        return;
      }

      this._controller.ExitToMap(true, false, this._controller.GetLevelNumber() + 1);
    }

    public void OnClickReplayKit() {
      this._controller.ShowReplayPreview();
    }

    public void OnClickReplay() {
      if(!_canExit) {
        return;
      }

      this._controller.ReplayLevel(true);
    }

    public void OnClickClose() {
      if(!_canExit) {
        return;
      }

      this._controller.ExitToMap(false, false, this._controller.GetLevelNumber() + 1);
    }

    public void PlayCollectionAnimation() {
      StartCoroutine(this.PlayCollectionAnimationInternal());
    }

    IEnumerator PlayCollectionAnimationInternal() {
      this._canExit = false;

      int startIndex = this._newBabyAnimatingWaveIndex * 3;
      // endIndex limits only the wait below to this wave's cells.
      int endIndex = Math.Min(startIndex + 3, this._newBabyCells.Count);

      // The loop runs from the wave's first index to the end of the list, skipping entries that
      // compare equal to null.
      for(int i = startIndex; i < this._newBabyCells.Count; i++) {
        if(this._newBabyCells[i] == null) {
          continue;
        }

        this._newBabyCells[i].gameObject.transform.SetParent(this._collectionBadge.transform, true);
        // Cells start half a second apart after the initial delay. SetParent with true keeps their
        // on-screen position while moving them under the badge, whose local origin they fly to.
        StartCoroutine(this._newBabyCells[i].Fly(LevelWinAnimalCell.FLY_INITIAL_DELAY + (i - startIndex) * 0.5f, Vector3.zero));
      }

      // The wait lasts until the last cell lands: for three cells, 0.5 + 2 * 0.5 + 1.0 = 2.5
      // seconds.
      yield return new WaitForSeconds(LevelWinAnimalCell.FLY_INITIAL_DELAY + (endIndex - startIndex - 1) * 0.5f + LevelWinAnimalCell.FLY_TIME);

      // More animals than loaded cells means another wave. Otherwise the tutorial is told the
      // animation finished, the badge is hidden, the new-animal text is shown and exit is allowed
      // again.
      if(this._newBabyCells.Count < this._controller.babiesAcquired.Count) {
        this._newBabyAnimatingWaveIndex++;
        SetupNewBabies(this._newBabyAnimatingWaveIndex);
      } else {
        TutorialAction.OnCollectionAnimationFinished();
        this._collectionBadge.SetActive(false);
        this._newBabyText.SetActive(true);
        this._canExit = true;
      }
    }

    public ITutorialSpotlightFilter SpotlightFilterForType(TutorialHighlightType highlightType) {
      Canvas canvas = this.GetComponentInParent<Canvas>();
      switch(highlightType) {
      // Only the level-complete rewards highlight is handled, and any other type returns null. The
      // image's world position becomes a screen point through the canvas camera, and the rectangle
      // uses the image's preferred width and height for both size pairs.
      case TutorialHighlightType.TutorialHighlightTypeLevelCompleteRewards: {
          RectTransform t = this._babyContentImage.transform as RectTransform;
          Vector2 point = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, t.position);
          TutorialSpotlightFilterRectangle worldRectFilter = new TutorialSpotlightFilterRectangle(
            this._babyContentImage.preferredWidth, this._babyContentImage.preferredHeight, 
            this._babyContentImage.preferredWidth, this._babyContentImage.preferredHeight, 
            point
          );
          return worldRectFilter;
        }
      }

      return null;
    }
  }
}
