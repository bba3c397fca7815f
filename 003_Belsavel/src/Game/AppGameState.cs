/*
 * Animator state callbacks for the Lost, Playing and Won states of a puzzle level. Playing checks
 * the board on every update and moves the Animator to Upsell, Won or the end-game bonus. The two
 * end states tell AppGameController the outcome, and Lost also switches the background music.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Audio;
using Belsavel.Core;

namespace Belsavel.Game {
  public class AppGameStateLost : AppGameStateBehaviour {
    public static readonly string stateName = "Lost";
    
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
      AppGameController.UpdateUserAfterGame(false);
      AudioController.Instance.PlayBGMusic("bg_level_lose.wav", true);
    }
  }
  
  public class AppGameStatePlaying : AppGameStateBehaviour {
    public static readonly string stateName = "Playing";

    /// <summary>
    /// The gates below run in order each update, and an early return keeps the game in Playing
    /// until a later frame.
    /// </summary>
    override public void OnStateUpdate(Animator animator,
                                       AnimatorStateInfo stateInfo,
                                       int layerIndex) {
      // Goal-reached encore triggering is skipped while in transition but still runs while the
      // board is busy.
      if (AppGameController.IsInTransition()) {
        return;
      }
      if(AppGameController.ReachedGoal()) {
        AppGameController.TriggerOnBabiesNeedEncore();
      }

      if (!AppGameController.BoardIsIdle()) {
        return;
      }

      if (AppGameController.BoardAnimating()) {
        return;
      }

      // The impossible-board check comes before the moves check, so a stuck board goes to Upsell
      // even with moves left.
      if (AppGameController.GameIsImpossible()) {
        StateMachineUtils.TransitionToState(animator, AppGameStateUpsell.stateName);
        return;
      }

      // The game keeps playing while the goal is unmet and moves remain.
      if (!AppGameController.ReachedGoal() && AppGameController.CanStillMakeMoves()) {
        return;
      }

      // Both outcomes wait for the encore. Won or the bonus follows a reached goal.
      if (!AppGameController.IsBabiesEncoreComplete()) {
        return;
      }

      // Example: out of moves, goal unmet, tiles still flying, so it stays; on the first frame
      // after they land it goes to Upsell.
      if (AppGameController.ReachedGoal()) {
        if (AppGameController.EndGameBonusDisabled()) {
          StateMachineUtils.TransitionToState(animator, AppGameStateWon.stateName);
        } else {
          AppGameController.TriggerOnBabiesNeedUpdating();
          StateMachineUtils.TransitionToState(animator, AppGameStateEndGameBonus.stateName);
        }
      } else if (!AppGameController.HasTilesFlyingToRecipe()) {
        StateMachineUtils.TransitionToState(animator, AppGameStateUpsell.stateName);
      }
    }
  }
  
  public class AppGameStateWon : AppGameStateBehaviour {
    public static readonly string stateName = "Won";
    public const string BG_LEVEL_WIN = "bg_level_win.wav";

    /// <summary>
    /// New-level and high-score flags are read before UpdateUserAfterGame records the win, so they
    /// reflect the record as it was before it.
    /// </summary>
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
      int levelId = AppGameController.PuzzleGame.levelData.levelData.levelId;
      bool isNewLevel = !AppGameController.HasCompletedLevel(levelId);
      bool isNewHighScore = AppGameController.IsNewHighScore();
      List<int> babiesAcquired = AppGameController.PuzzleGame.WinCondition.BabiesAcquirable();
      
      AppGameController.UpdateUserAfterGame(true);
      AppGameController.ShowLevelCompletion(isNewLevel, isNewHighScore, babiesAcquired);
    }
  }
}
