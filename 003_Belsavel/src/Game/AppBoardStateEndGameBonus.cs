/*
 * An Animator state that runs the end-of-level bonus after the board's goal is reached. On entry
 * it goes back to idle if the goal was not reached. If the bonus is disabled it also goes to idle,
 * once no flavor text is playing. Otherwise it plays the celebration sound only while the game
 * controller's endGameBonusStarted flag is unset, then sets that flag. Each update first waits for
 * queued board animations. While moves remain, it shows a flavor popup once, then schedules bomb
 * bonus animations on random plain colored tiles. Once filling stops, it sends one special tile to
 * removal, else goes to matching if any match exists, else to idle when no flavor text is playing.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Puzzle;
using Belsavel.Audio;
using Belsavel.Core;

namespace Belsavel.Game
{
  public class AppBoardStateEndGameBonus : AppBoardStateBehaviour
  {
    public static readonly string stateName = "EndGameBonus";
    private float _initialDelay = 1;
    private float _bonusCreationInterval = .4f;
    private const int kNumEndGameSFX = 8;
    private float _waitTime;
    private bool _waitingForAnimations;
    private bool shouldHandleEndGameBonus;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
      // A negative start delays the first bonus: with 1 and 0.4, deltaTime must add up to 1.4
      // seconds first.
      _waitTime = -_initialDelay;
      shouldHandleEndGameBonus = !AppBoardControllerObject.EndGameBonusDisabled();

      if (!AppBoardControllerObject.ReachedGoal())
      {
        StateMachineUtils.TransitionToState(animator, AppBoardStateIdle.stateName);
      }
      else if (!shouldHandleEndGameBonus)
      {
        if (!AppGameController.Instance.flavorTextPlaying)
        {
          StateMachineUtils.TransitionToState(animator, AppBoardStateIdle.stateName);
        }
      }
      else
      {
        if (!AppGameController.Instance.endGameBonusStarted)
        {
          AudioController.Instance.PlaySFXNoOverlap("sfx_board_celebration.wav", 10);
        }
        AppGameController.Instance.endGameBonusStarted = true;
      }
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
      // Set after scheduling bonus animations, this holds every other step until the board stops
      // animating.
      if (_waitingForAnimations)
      {
        if (AppBoardControllerObject.levelState.boardAnimations.Animating())
        {
          return;
        }

        _waitingForAnimations = false;
      }

      if (!shouldHandleEndGameBonus)
      {
        if (!AppGameController.Instance.flavorTextPlaying)
        {
          StateMachineUtils.TransitionToState(animator, AppBoardStateIdle.stateName);
        }
        return;
      }

      // With no moves left, filling is skipped entirely and the update goes straight to triggering
      // specials.
      if (AppBoardControllerObject.CanStillMakeMoves() && UpdateFillSpecials())
      {
        return;
      }

      if (UpdateTriggerSpecials())
      {
        StateMachineUtils.TransitionToState(animator, AppBoardStateRemoving.stateName);
      }
      else if (BoardHasMatches())
      {
        StateMachineUtils.TransitionToState(animator, AppBoardStateMatching.stateName);
      }
      else if (!AppGameController.Instance.flavorTextPlaying)
      {
        StateMachineUtils.TransitionToState(animator, AppBoardStateIdle.stateName);
      }
    }

    /// <summary>
    /// Returns true while the timer runs or after showing the popup, so OnStateUpdate stops early;
    /// otherwise it returns whether any eligible slot was found.
    /// </summary>
    private bool UpdateFillSpecials()
    {
      _waitTime += Time.deltaTime;

      if (_waitTime >= _bonusCreationInterval)
      {
        if (!AppGameController.Instance.HasShownFlavorTextPopup("EndGameTextFrozenFrenzy"))
        {

          // The first elapsed interval only shows the popup and restarts the full delay; bonuses
          // begin on a later pass.
          _waitTime = -_initialDelay;
          AppGameController.Instance.ShowFlavorTextPopup("EndGameTextFrozenFrenzy", true);
          return true;
        }
        else
        {
          _waitTime = 0;
        }

        SlotWithTileEnumerator<TileSlot> enumerator = AppBoardControllerObject.Board.SlotWithTileEnumerator<TileSlot>();
        List<TileSlot> tileSlots = new List<TileSlot>();
        while(enumerator.MoveNext())
        {
          TileSlot tileSlot = enumerator.Current;
          // Only colored tiles whose slot has neither a Chain nor a Trapped property qualify.
          if (tileSlot.TileObject.PrimaryProperty.PropertyType() != TilePrimaryPropertyType.Colored)
          {
            continue;
          }
          if (tileSlot.properties.ContainsKey(TileSlotPropertyType.Chain))
          {
            continue;
          }
          if (tileSlot.properties.ContainsKey(TileSlotPropertyType.Trapped))
          {
            continue;
          }
          tileSlots.Add(tileSlot);
        }

        tileSlots.Shuffle();
        // The count is capped by moves left: 10 eligible slots and 3 moves give 3 animations,
        // delayed 0, 0.4 and 0.8 seconds.
        for (int i = 0; i < Mathf.Min(tileSlots.Count, AppBoardControllerObject.MovesLeft()); ++i)
        {
          SpecialTileType type = SpecialTileType.Bomb;
          // The sound index clamps at kNumEndGameSFX: i=0 uses 1, i=9 uses 8.
          string sfx = "sfx_win_sequence_" + Mathf.Min(i+1, kNumEndGameSFX) + ".wav";
          BoardAnimationEndGameBonus endGameAnim = BoardAnimationEndGameBonus.MakeObject(tileSlots[i], type, i * _bonusCreationInterval, AppBoardControllerObject, sfx);
          AppBoardControllerObject.levelState.boardAnimations.Add(endGameAnim);
          _waitingForAnimations = true;
        }

        return tileSlots.Count >= 1;
      }
      else
      {
        return true;
      }
    }

    private bool UpdateTriggerSpecials()
    {
      MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();
      PuzzleBoard board = AppBoardControllerObject.BoardAsType<PuzzleBoard>();
      // Scans bottom-up from FirstNonInteractableRow to topVisibleRow, and right to left from x =
      // Width; null slots are skipped by the check below.
      for (int y = board.FirstNonInteractableRow; y >= board.topVisibleRow; --y)
      {
        for (int x = board.Width; x >= 0; --x)
        {
          TileSlot tileSlot = board.SlotAtPosition<TileSlot>(x, y);
          if ((tileSlot != null) && (tileSlot.TileObject != null) && (tileSlot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Special))
          {
            // Only the first special found is queued per call, which sends the state to removal.
            matchedTiles.TileSlots.Add(tileSlot);
            AppBoardControllerObject.levelState.matchedTiles.Add(matchedTiles);
            return true;
          }
        }
      }

      return false;
    }

    private bool BoardHasMatches()
    {
      PuzzleBoard board = AppBoardControllerObject.BoardAsType<PuzzleBoard>();
      MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();

      SlotWithTileEnumerator<TileSlot> iter = Board.SlotWithTileEnumerator<TileSlot>();
      while(iter.MoveNext())
      {
        TileSlot tileSlot = iter.Current;
        // Stops at the first slot whose search adds tiles to matchedTiles; the result is not added
        // to the level state here.
        board.MatchFinder.FindMatchForTileSlot(tileSlot, matchedTiles);
        if (matchedTiles.TileSlots.Count > 0)
        {
          return true;
        }
      }

      return false;
    }
  }
}
