/*
 * Holds the per-level state of a puzzle game: moves left and made, the seed, the score calculator
 * and the win condition. It also answers board and UI queries, passing them to the Tutorial
 * singleton while a tutorial runs. SetupForLevel clears the previous level, builds the new state
 * and seeds and fills the board. MakeMove consumes moves and marks the seed for renewal. OnDisable
 * stops coroutines and releases the score and win objects.
 */
using FacebookCore;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Energy;
using Belsavel.Events;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Quests;
using Belsavel.Levels;
using Belsavel.Puzzle;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game {
  public class AppPuzzleGame: MonoBehaviour, IPuzzleGame {
    IScoreCalculator _scoreCalculator;
    /// <summary>
    /// The getter creates a ScoreCalculator when none is set, so reads never see null. Setting null
    /// makes the next read start a fresh one.
    /// </summary>
    public IScoreCalculator ScoreCalculator {
      get {
          if(_scoreCalculator == null) {
            _scoreCalculator = new ScoreCalculator();
          }
          return _scoreCalculator;
      }
      set {
          _scoreCalculator = value;
      }
    }

    public int movesLeft;
    public int movesMade;
    public WinConditionRecipe WinCondition { get; set; }

    [ReadOnly] public AppLevelDataMessage levelData;

    [SerializeField] WinConditionRecipe _recipeCondition;
    public WinConditionRecipe RecipeCondition {
      get {
        return _recipeCondition;
      }
      set {
        _recipeCondition = value;
      }
    }

    /// <summary>
    /// The seed stays pinned until a move is made. Assigning it, here or from outside, blocks a new
    /// seed at the next setup.
    /// </summary>
    int _levelSeed = 0;
    public int LevelSeed {
      get {
        return _levelSeed;
      }
      set {
        _eligibleForNewSeed = false;
        _levelSeed = value;
      }
    }
    bool _eligibleForNewSeed = true;

    //set by the lose state so we can tweak logic related to upsells
    public bool impossibleGame;

    public bool GameWon { get; set; }

    public bool preGameStarted = false;
    public int upsellsPurchased;
    bool _encoreStarted = false;

    /// <summary>
    /// Stopping coroutines also stops a pending encore before it reaches the win condition.
    /// </summary>
    void OnDisable () {
      StopAllCoroutines();
      DestroyObjects();
      BoostController.Instance.ClearAllPreGameSelectedBoosts(false);
    }

    void DestroyObjects() {
      if(Singleton<Tutorial>.IsInstantiated() && Singleton<Tutorial>.Instance.ShouldCleanUpOnExitGame()) {
        Singleton<Tutorial>.Instance.CleanUp();
      }

      // This check always passes because the getter creates a calculator. Nulling it makes the
      // next level start with a new one.
      if(ScoreCalculator != null) {
        ScoreCalculator.Reset();
        ScoreCalculator = null;
      }

      if(WinCondition != null) {
        WinCondition.Reset();
        WinCondition = null;
      }
    }

    /// <summary>
    /// The previous level is released first, so its score and win condition don't carry over.
    /// </summary>
    public void SetupForLevel(ILevelDataMessage levelData_, IPuzzleBoard board) {
      DestroyObjects();

      GameWon = false;

      // Both casts throw if the caller passes other implementations. The cast of ScoreCalculator
      // below likewise requires the assigned calculator to be a ScoreCalculator.
      AppLevelDataMessage levelData = (AppLevelDataMessage)levelData_;
      AppPuzzleBoard appBoard = (AppPuzzleBoard)board;

      this.levelData = levelData;

      ((ScoreCalculator)ScoreCalculator).SetupForLevel(levelData.appLevel);

      WinCondition = levelData.MakeWinCondition(board);
      movesLeft = levelData.appLevel.resourceAmount;
      movesMade = 0;
      impossibleGame = false;
      preGameStarted = false;
      _encoreStarted = false;

      // RecipeCondition refers to the same object as WinCondition.
      RecipeCondition = WinCondition;

      TutorialMessage tutorial = levelData.tutorial;
      // The tutorial is started only when the level has in-game steps.
      if(tutorial != null && tutorial.inGameSteps.Count > 0) {
        Singleton<Tutorial>.Instance.Initialize(appBoard, tutorial, tutorial.inGameSteps);
      }

      AppBoardInitializer initializer = (AppBoardInitializer)appBoard.BoardInitializer;

      //Only generate new seed when not retrying level
      if(_eligibleForNewSeed) {
        // Example: a first setup at 125.7 seconds seeds 125, and the setter clears eligibility. A
        // retry with no move made reuses 125, while a retry after any move gets a new seed.
        LevelSeed = (int)Time.realtimeSinceStartup;
      }

      // The board is seeded before it is filled.
      appBoard.SetupWithSeed(LevelSeed);
      initializer.FillBoard(levelData_, board);
    }

    public void MakeMove() {
      _eligibleForNewSeed = true;

      BoostController.Instance.ClearAllPreGameSelectedBoosts(true);

      // The counters stop at zero, so movesLeft never goes negative here and movesMade stops
      // counting with it.
      if(movesLeft > 0) {
        movesLeft--;
        movesMade++;
      }
    }

    /// <summary>
    /// This checks only whether input is allowed right now. CanStillMakeMoves checks the remaining
    /// moves.
    /// </summary>
    public bool CanCurrentlyMakeMoves() {
      if(Singleton<Tutorial>.Instance.InTutorial && Singleton<Tutorial>.Instance.BlockInput()) {
        return false;
      }
      return true;
    }

    public bool CanStillMakeMoves() {
      return movesLeft > 0;
    }

    // Tutorial methods
    public bool ValidTouch(TileSlot slot) {
      if(Singleton<Tutorial>.Instance.InTutorial) {
        return Singleton<Tutorial>.Instance.ValidTouch(slot);
      }
      return true;
    }

    public bool ValidMove(TileSlot[] tileSlotsSwapped) {
      if(Singleton<Tutorial>.Instance.InTutorial) {
        return Singleton<Tutorial>.Instance.ValidMove(tileSlotsSwapped);
      }
      return true;
    }

    public bool CanCreateSpecialTileType(SpecialTileType specialTileType) {
      return true;
    }

    // Utility methods
    public bool PauseButtonEnabled() {
      // The tutorial's setting decides first. Outside a tutorial the button is disabled once the
      // goal is met or the moves are used up.
      if(Singleton<Tutorial>.Instance.InTutorial) {
        return !Singleton<Tutorial>.Instance.tutorialMessage.disablePauseButton;
      } else if(WinCondition != null && (WinCondition.ReachedGoal() || !CanStillMakeMoves())) {
        return false;
      }
      return true;
    }

    public bool ReplayButtonEnabled() {
      if(Singleton<Tutorial>.Instance.InTutorial) {
        return !Singleton<Tutorial>.Instance.tutorialMessage.disableReplayButton;
      } else {
        return true;
      }
    }

    public bool ValidBoostSelectedForTutorial(BonusType boostType) {
      if(Singleton<Tutorial>.Instance.InTutorial) {
        return Singleton<Tutorial>.Instance.ValidBoostSelected(boostType);
      }
      return true;
    }

    public bool ValidBoostSlotSelectedForTutorial(TileSlot slot) {
      if(Singleton<Tutorial>.Instance.InTutorial) {
        return Singleton<Tutorial>.Instance.ValidBoostSlotSelected(slot);
      }
      return true;
    }

    public bool InTutorial() {
      return Singleton<Tutorial>.Instance.InTutorial;
    }

    public bool ShowingTutorialDialog() {
      return Singleton<Tutorial>.Instance.InTutorial && Singleton<Tutorial>.Instance.ShowingTutorialDialog();
    }

    public bool EndGameBonusDisabled() {
      // All three must hold: the level has a tutorial, the level's flag is set, and the
      // singleton's current message flag is set.
      return levelData.tutorial != null && levelData.tutorial.disableEndGameBonus && Singleton<Tutorial>.Instance.tutorialMessage.disableEndGameBonus;
    }

    public LevelType GetLevelType() {
      return levelData.appLevel.goal.levelType;
    }

    public int Stars() {
      return ScoreCalculator.Stars;
    }

    public List<int> TargetScores() {
      return ScoreCalculator.TargetScores();
    }

    public bool IsRecipeType(IRecipeIngredient recipeIngredient) {
      return WinCondition.IsRecipeType(recipeIngredient);
    }

    public void StartTutorial(AppPuzzleBoard board) {
      if(Singleton<Tutorial>.Instance.InTutorial) {
        Singleton<Tutorial>.Instance.StartTutorial();
      }
    }

    public bool HasEarnedBabyRewards() {
      return WinCondition.HasEarnedBabyRewards();
    }

    public void BringBabiesBackForEncore(GameObject recipeHolder, AppPuzzleBoard board) {
      // The guard makes the encore start once per level, since SetupForLevel resets it.
      if (!_encoreStarted) {
        StartCoroutine(BringBabiesBackForEncoreInternal(recipeHolder, board));
        _encoreStarted = true;
      }
    }

    public bool IsBabiesEncoreComplete() {
      // Until an encore starts it counts as complete, so callers are never blocked waiting for it.
      return !_encoreStarted || WinCondition.IsBabiesEncoreComplete();
    }

    private IEnumerator BringBabiesBackForEncoreInternal(GameObject recipeHolder, AppPuzzleBoard board) {
      // The win condition is handed the encore 0.2 seconds after the start, but _encoreStarted is
      // already true.
      yield return new WaitForSeconds(0.2f);
      WinCondition.BringBabiesBackForEncore(recipeHolder, board);
    }
  }
}
