/*
 * Runs the board's falling phase as an animator state: each frame advances a fixed-step simulation
 * that moves tiles, spawns new tiles at entrance slots and integrates tile motion until every tile
 * has landed. On entry it recomputes the entrance slots and the hole slots blocked from above;
 * both are kept in the shared level state, which CanFallFromSlotToSlot and the diagonal rules
 * read. Each step runs straight falls, then entrance spawns, then diagonal falls, and finally
 * moves the tiles. When a step spawns nothing and finds nothing falling, the state moves on to
 * matching, or to the end-game bonus once that has begun.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Audio;
using Belsavel.Puzzle;

namespace Belsavel.Game {

public class AppBoardStateFalling : AppBoardStateBehaviour {
  public static readonly string stateName = "Falling";
  /// <summary>
  /// Maps a slot holding a tile to the slot the tile should move into next, or null if it stays
  /// put.
  /// </summary>
  private delegate TileSlot NextSlotForTileInSlot(TileSlot slot);

  /// <summary>
  /// Upper limit on the time simulated in one frame; any longer gap is dropped rather than caught
  /// up.
  /// </summary>
  private static float MAX_SIMULATION_TIME_STEP = 0.1f; // seconds
  /// <summary>
  /// Time.time at the last simulated frame; OnStateUpdate measures its delta from this value.
  /// </summary>
  private float _lastSimulatedTime;

  override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
    AppBoardControllerObject.ResetObstacleStates();
    // Entrances must be known before the first Simulate, because spawning and the diagonal rules
    // read them.
    FindEntrances();
    SlotWithTileEnumerator<TileSlot> slotsWithTiles = Board.SlotWithTileEnumerator<TileSlot>();
    while (slotsWithTiles.MoveNext()) {
      Tile tile = slotsWithTiles.Current.TileObject;
      // Clears any speed left from earlier motion so every tile starts this phase at rest.
      tile.ResetSpeed();
    }
    AppBoardControllerObject.ResetRefillNumbersForSpecialTiles(false);
    // Starts the clock here, so the first update simulates only the time since entering the state.
    _lastSimulatedTime = Time.time;
  }

  /// <summary>
  /// Records, for each column, the first non-hole slot below a run of hole slots when the run is
  /// covered from above by a tile that cannot fall or by a WallTop on its top hole.
  /// CanFallFromSlotToSlot then refuses straight falls into these slots.
  /// </summary>
  void UpdatePostBlockedHoleSlots() {
    AppBoardControllerObject.levelState.postBlockedHoleSlots.Clear();
    PuzzleBoard typedBoard = boardController.BoardAsType<PuzzleBoard>();
    for (int x = 0; x < Board.Width; x++) {
      // Grid rows grow downward: Y+1 is the slot below. The loop advances y itself, either by one
      // or past a whole hole run.
      for (int y = typedBoard.topVisibleRow; y < typedBoard.FirstNonInteractableRow;) {
        TileSlot slot = boardController.Board.SlotAtPosition<TileSlot>(x, y);

        if (slot != null && slot.SlotType == TileSlot.Type.Hole) {
          // find bottom of hole kernel
          TileSlot holeKernelBottom = boardController.Board.SlotAtPosition<TileSlot>(slot.X, slot.Y + 1);
          // Walks down through consecutive holes; the walk stops at the first non-hole slot, or at
          // null when the holes run off the board.
          while (holeKernelBottom != null && holeKernelBottom.SlotType == TileSlot.Type.Hole) {
            holeKernelBottom = boardController.Board.SlotAtPosition<TileSlot>(holeKernelBottom.X, holeKernelBottom.Y + 1);
          }

          if (holeKernelBottom) {
            TileSlot slotAbove = boardController.Board.SlotAtPosition<TileSlot>(slot.X, slot.Y - 1);
            // The hole run is blocked if the slot just above its top holds a tile that cannot
            // fall.
            if (slotAbove != null && slotAbove.TileObject != null && !slotAbove.TileObject.CanFall()) {
              AppBoardControllerObject.levelState.postBlockedHoleSlots.Add(holeKernelBottom);
            }
            else if (slot.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
              AppBoardControllerObject.levelState.postBlockedHoleSlots.Add(holeKernelBottom);
            }
            // Resumes the scan below the run so the same run is not examined again.
            y = holeKernelBottom.Y + 1;
          } else {
            // No slot below the run, so nothing further down this column is checked.
            break;
          }
        } else {
          y++;
        }
      }
    }
  }

  /// <summary>
  /// Rebuilds the entrance list: the slots where FallTilesToEmptyEntrances creates new tiles.
  /// </summary>
  void FindEntrances() {
    AppBoardControllerObject.levelState.entrances.Clear();
    AppPuzzleBoard typedBoard = this.BoardAsType<AppPuzzleBoard>();
    for (int x = 0; x < Board.Width; x++) {
      // First pass: from the top visible row, follows each column down while a fall from the slot
      // above is legal, and takes the first normal slot reached. The walk stops at the first
      // illegal step. At the top visible row the slot above may be missing, which
      // CanFallFromSlotToSlot accepts only on row 0.
      for (int y = typedBoard.topVisibleRow; y < typedBoard.FirstNonInteractableRow; y++) {
        {
          TileSlot entranceCandidate = Board.SlotAtPosition<TileSlot>(x, y);
          if (entranceCandidate == null) {
            continue;
          }
          TileSlot slotAbove = Board.SlotAtPosition<TileSlot>(x, y - 1);
          if (!CanFallFromSlotToSlot(slotAbove, entranceCandidate)) {
            break;
          }
          if (entranceCandidate.IsNormalType()) {
            AppBoardControllerObject.levelState.entrances.Add(entranceCandidate);
            break;
          }
        }
      }
    }
    // Second pass: in each column, the first slot directly below a Spawn slot is also added as an
    // entrance, whatever the first pass found.
    for (int x = 0; x < Board.Width; x++) {
      for (int y = typedBoard.topVisibleRow; y < typedBoard.FirstNonInteractableRow; y++) {
        {
          TileSlot entranceCandidate = Board.SlotAtPosition<TileSlot>(x, y);
          if (entranceCandidate == null) {
            continue;
          }
          TileSlot slotAbove = Board.SlotAtPosition<TileSlot>(x, y - 1);
          if (slotAbove != null && slotAbove.SlotType == TileSlot.Type.Spawn) {
            AppBoardControllerObject.levelState.entrances.Add(entranceCandidate);
            break;
          }
        }
      }
    }
    // Runs after the entrances are rebuilt, so the post-blocked list is fresh for the falling that
    // follows.
    UpdatePostBlockedHoleSlots();
  }

  /// <summary>
  /// Splits the frame's elapsed time into steps of 1/60 s plus a shorter remainder step. For
  /// example, 0.04 s gives two full steps and one of about 0.0067 s. A 0.5 s hitch is first cut to
  /// 0.1 s.
  /// </summary>
  override public void OnStateUpdate(Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex) {
    float deltaTime = Time.time - _lastSimulatedTime;
    _lastSimulatedTime = Time.time;

    // Don't simulate too much at once otherwise it will freeze the app
    deltaTime = System.Math.Min(deltaTime, MAX_SIMULATION_TIME_STEP);

    var timeElapsedSimulationIncrement = 1.0f/60.0f;
    int numIterations = (int)System.Math.Floor(deltaTime/timeElapsedSimulationIncrement);
    string nextState = null;
    // Every step runs even if an earlier one already returned a state name; only the last result
    // decides the transition.
    for (int iteration = 0; iteration < numIterations; iteration++) {
      nextState = Simulate(timeElapsedSimulationIncrement, animator);
      deltaTime -= timeElapsedSimulationIncrement;
    }
    // simulate any remaining.
    if (deltaTime > 0) {
      nextState = Simulate(deltaTime, animator);
    }

    if (nextState != null) {
      StateMachineUtils.TransitionToState(animator, nextState);
    }
  }

  /// <summary>
  /// Does one simulation step and returns the next state's name, or null while anything is still
  /// moving or spawning.
  /// </summary>
  public string Simulate(float timeElapsed, Animator animator) {
    // Straight falls run first, so a tile that can drop vertically takes its slot before any
    // diagonal move is considered.
    UpdateBoard((slot) => NextSlotForTileInSlotWithoutDiagonal(slot), timeElapsed);
    // New tiles are added before the diagonal pass, so diagonal moves see entrance columns already
    // refilling.
    bool filledEmptyDrops = FallTilesToEmptyEntrances();
    UpdateBoard((slot) => NextSlotForTileInSlotWithDiagonal(slot), timeElapsed);
    // Integrates motion only after all slot reassignments of this step, so tiles move toward their
    // new destinations.
    bool isFalling = UpdateFalling(timeElapsed);
    // The phase ends only when no tile spawned and UpdateFalling saw no falling tile and no
    // pending fall-out delay.
    if (!(filledEmptyDrops || isFalling)) {
      if (Singleton<AppGameController>.Instance.endGameBonusStarted) {
        return AppBoardStateEndGameBonus.stateName;
      } else {
        return AppBoardStateMatching.stateName;
      }
    }
    return null;
  }

  override public void OnStateExit(Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex) {
    TileToPrefabMapMessage tilePrefabs = Singleton<AppConstants>.Instance.TilePrefabs;
    foreach (KeyValuePair<int, string> kvp in tilePrefabs.normalTiles.data) {
      // Asks the object pool to trim each normal tile prefab's pool, with a limit of 5.
      Singleton<ObjectPool>.Instance.Trim(kvp.Value, 5);
    }
  }

  /// <summary>
  /// Moves each falling tile by its speed, snaps it to its destination once reached, and counts
  /// down the fall-out delays of empty slots. Returns true while any tile falls or any delay is
  /// still running.
  /// </summary>
  bool UpdateFalling(float timeElapsed) {
    bool anyTilesFalling = false;

    float gravity = Tile.GRAVITY;
    SlotEnumerator<TileSlot> slots = Board.SlotEnumerator<TileSlot>();
    while (slots.MoveNext()) {
      TileSlot slot = slots.Current;
      Tile tile = slot.TileObject;
      if (tile == null) {
        // A pending delay on an empty slot keeps the phase alive even when no tile is moving.
        if (slot.postTileFallOutDelay > 0) {
          slot.postTileFallOutDelay = System.Math.Max(0, slot.postTileFallOutDelay-timeElapsed);
          anyTilesFalling = true;
        }
        continue;
      }
      if (tile.IsFalling()) {
        anyTilesFalling = true;
        // Speed gains GRAVITY times the step length in each step, so the fall accelerates over
        // time.
        float newSpeed = (float)(tile.speed + gravity * timeElapsed);

        float newPositionX;
        float newPositionY;
        newPositionX = tile.tileBehaviour.transform.position.x;
        newPositionY = tile.tileBehaviour.transform.position.y;
        // Moving straight down changes only y. For a diagonal destination, x is also shifted by
        // speed times the step, with the sign chosen per side. It is then clamped to
        // destination.x, so the tile reaches the new column and goes on straight down.
        if (tile.destination.x == tile.tileBehaviour.transform.position.x) {
          newPositionY += newSpeed*timeElapsed;
        }
        else if (tile.destination.x > tile.tileBehaviour.transform.position.x) {
          newPositionY += newSpeed*timeElapsed;
          newPositionX -= newSpeed*timeElapsed;
          newPositionX = System.Math.Min(newPositionX, tile.destination.x);
        }
        else if (tile.destination.x < tile.tileBehaviour.transform.position.x) {
          newPositionY += newSpeed*timeElapsed;
          newPositionX += newSpeed*timeElapsed;
          newPositionX = System.Math.Max(newPositionX, tile.destination.x);
        }
        tile.tileBehaviour.transform.position = new Vector3(newPositionX, newPositionY);
        tile.speed = newSpeed;
      }
      // The landing test treats a fall as decreasing world y: at or past destination.y the tile is
      // snapped exactly onto it, set idle and stopped.
      if (tile.IsFalling()) {
        if (tile.tileBehaviour.transform.position.y <= tile.destination.y) {
          tile.TileState = Tile.State.Idle;
          tile.speed = 0.0f;
          tile.tileBehaviour.transform.position = new Vector3(tile.destination.x, tile.destination.y);
          // Plays the tile's landing sound through PlaySFXNoOverlap with the arguments 2 and 1.0.
          Singleton<AudioController>.Instance.PlaySFXNoOverlap(
            tile.LandingSound, 2, 1.0f);
        }
      }
    }
    return anyTilesFalling;
  }

  /// <summary>
  /// Moves tiles to new slots using the given rule. A tile is only handed on when this step would
  /// bring it to or past its current destination. A falling tile thus chains into the next slot
  /// without stopping, and a resting tile leaves at once if a slot is free.
  /// </summary>
  void UpdateBoard(NextSlotForTileInSlot nextSlotDel, float timeElapsed) {
    SlotWithTileEnumerator<TileSlot> slotsWithTiles = Board.SlotWithTileEnumerator<TileSlot>();
    while (slotsWithTiles.MoveNext()) {
      TileSlot slot = slotsWithTiles.Current;
      if (slot == null) {
        continue;
      }
      Tile tile = slot.TileObject;
      if (tile == null || (!tile.CanFall())) {
        continue;
      }
      // Tiles in any state other than idle or falling are left where they are.
      if (!tile.IsIdle() && !tile.IsFalling()) {
        continue;
      }

      // Predicts the position after this step with the same integration UpdateFalling uses,
      // without moving the tile.
      float newVelocity = tile.speed + Tile.GRAVITY*timeElapsed;
      float posYAfterSim = (tile.tileBehaviour.transform.position.y + newVelocity*timeElapsed);
      bool willPositionBePassedInSimulation = posYAfterSim <= tile.destination.y;

      // didn't reach target yet
      if (!willPositionBePassedInSimulation) {
        continue;
      }

      TileSlot nextSlot = nextSlotDel(slot);

      if (nextSlot == null) {
        continue;
      }

      // A tile leaving from rest sets a 0.10 s delay on the slot it vacates. While that delay is
      // above zero, the slot refuses straight and diagonal entries and entrance spawns, so tiles
      // above pause before following.
      if (tile.TileState == Tile.State.Idle) {
        // post tile fall out delay to give a wait to tile idles above empty space.
        slot.postTileFallOutDelay = 0.10f;
      }
      slot.FallTileToSlot(nextSlot);
    }
  }

  /// <summary>
  /// Decides whether walls block movement between two slots. WallTop marks a slot's top edge and
  /// WallRight its right edge. A null slot means no wall.
  /// </summary>
  bool WallExistsBetweenSlots(TileSlot slotA, TileSlot slotB) {
    if (slotA == null || slotB == null) {
      return false;
    }
    // Vertical check. For a straight fall the slot below slotA is slotB itself, so the test is
    // only slotB's WallTop. For a diagonal, both top edges along the shared row boundary must
    // carry a wall.
    if (slotA.Y < slotB.Y) {
      TileSlot slotAAboveSlotB = Board.SlotAtPosition<TileSlot>(slotA.X, slotA.Y + 1);
      if (slotAAboveSlotB != null && slotAAboveSlotB.properties.ContainsKey(TileSlotPropertyType.WallTop) && slotB.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
        return true;
      }
    }
    if (slotA.Y > slotB.Y) {
      TileSlot slotBAboveSlotA = Board.SlotAtPosition<TileSlot>(slotB.X, slotB.Y + 1);
      if (slotBAboveSlotA != null && slotBAboveSlotA.properties.ContainsKey(TileSlotPropertyType.WallTop) && slotA.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
        return true;
      }
    }
    // Horizontal check: the right edges on both rows along the shared column boundary must carry a
    // wall.
    if (slotA.X < slotB.X) {
      TileSlot slotLeftOfSlotBOnSameRow = Board.SlotAtPosition<TileSlot>(slotB.X-1, slotB.Y);
      if (slotLeftOfSlotBOnSameRow != null && slotLeftOfSlotBOnSameRow.properties.ContainsKey(TileSlotPropertyType.WallRight) && slotA.properties.ContainsKey(TileSlotPropertyType.WallRight)) {
        return true;
      }
    }
    if (slotA.X > slotB.X) {
      TileSlot slotLeftOfSlotAOnSameRow = Board.SlotAtPosition<TileSlot>(slotA.X-1, slotA.Y);
      if (slotLeftOfSlotAOnSameRow != null && slotLeftOfSlotAOnSameRow.properties.ContainsKey(TileSlotPropertyType.WallRight) && slotB.properties.ContainsKey(TileSlotPropertyType.WallRight)) {
        return true;
      }
    }
    // The four diagonal cases check pairs of wall segments that meet at the corner the diagonal
    // crosses.
    if (slotA.X < slotB.X && slotA.Y < slotB.Y) {
      TileSlot slotRightOfSlotAAboveSlotB = Board.SlotAtPosition<TileSlot>(slotA.X, slotA.Y+1);
      if (slotRightOfSlotAAboveSlotB != null && slotA.properties.ContainsKey(TileSlotPropertyType.WallRight) && slotRightOfSlotAAboveSlotB.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
        return true;
      }
      TileSlot slotLeftOfSlotBBelowSlotA = Board.SlotAtPosition<TileSlot>(slotB.X-1, slotB.Y);
      if (slotLeftOfSlotBBelowSlotA != null && slotLeftOfSlotBBelowSlotA.properties.ContainsKey(TileSlotPropertyType.WallRight) && slotB.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
        return true;
      }
    }
    if (slotA.X > slotB.X && slotA.Y < slotB.Y) {
      if (slotB.properties.ContainsKey(TileSlotPropertyType.WallRight) && slotB.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
        return true;
      } else {
        TileSlot slotLeftOfSlotARightOfSlotAAboveSlotB = Board.SlotAtPosition<TileSlot>(slotA.X, slotA.Y+1);
        TileSlot slotRightSlotABelowSlotLeftOfSlotAAboveSlotB = Board.SlotAtPosition<TileSlot>(slotA.X-1, slotA.Y);
        if (slotRightSlotABelowSlotLeftOfSlotAAboveSlotB != null && slotLeftOfSlotARightOfSlotAAboveSlotB != null && slotRightSlotABelowSlotLeftOfSlotAAboveSlotB.properties.ContainsKey(TileSlotPropertyType.WallRight) && slotLeftOfSlotARightOfSlotAAboveSlotB.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
          return true;
        }
      }
    }
    if (slotA.X < slotB.X && slotA.Y > slotB.Y) {
      if (slotA.properties.ContainsKey(TileSlotPropertyType.WallRight) && slotA.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
        return true;
      } else {
        TileSlot slotLeftOfSlotBRightOfSlotBAboveSlotA = Board.SlotAtPosition<TileSlot>(slotB.X, slotB.Y+1);
        TileSlot slotRightSlotBBelowSlotLeftOfSlotBAboveSlotA = Board.SlotAtPosition<TileSlot>(slotB.X-1, slotB.Y);
        if (slotRightSlotBBelowSlotLeftOfSlotBAboveSlotA != null && slotLeftOfSlotBRightOfSlotBAboveSlotA != null && slotRightSlotBBelowSlotLeftOfSlotBAboveSlotA.properties.ContainsKey(TileSlotPropertyType.WallRight) && slotLeftOfSlotBRightOfSlotBAboveSlotA.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
          return true;
        }
      }
    }
    if (slotA.X > slotB.X && slotA.Y > slotB.Y) {
      TileSlot slotLeftOfSlotBRightOfSlotBAboveSlotA = Board.SlotAtPosition<TileSlot>(slotB.X, slotB.Y+1);
      if (slotLeftOfSlotBRightOfSlotBAboveSlotA != null && slotB.properties.ContainsKey(TileSlotPropertyType.WallRight) && slotLeftOfSlotBRightOfSlotBAboveSlotA.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
        return true;
      }
      TileSlot slotRightSlotABelowSlotLeftOfSlotAAboveSlotB = Board.SlotAtPosition<TileSlot>(slotA.X-1, slotA.Y);
      if (slotRightSlotABelowSlotLeftOfSlotAAboveSlotB != null && slotRightSlotABelowSlotLeftOfSlotAAboveSlotB.properties.ContainsKey(TileSlotPropertyType.WallRight) && slotA.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Geometric test for one step down from fromSlot into toSlot, straight or diagonal. It does not
  /// require toSlot to be empty. A null fromSlot stands for entering from above the board and is
  /// allowed only into row 0 when that slot has no WallTop.
  /// </summary>
  bool CanFallFromSlotToSlot(TileSlot fromSlot, TileSlot toSlot) {
    PuzzleBoard typedBoard = this.BoardAsType<PuzzleBoard>();
    // A Trapped property on either slot blocks the step.
    if ((fromSlot != null && fromSlot.properties.ContainsKey(TileSlotPropertyType.Trapped)) || 
      (toSlot != null && toSlot.properties.ContainsKey(TileSlotPropertyType.Trapped))) {
      return false;
    }
    if (toSlot == null) {
      return false;
    }
    if (fromSlot == null && toSlot.Y > 0) {
      return false;
    }
    if (fromSlot == null && toSlot.Y == 0 && toSlot.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
      return false;
    }
    // Only steps of exactly one row down are legal; the column may differ.
    if (fromSlot != null && fromSlot.Y+1 != toSlot.Y) {
      return false;
    }
    // A tile that cannot fall blocks the step only in rows at or below both 0 and the top visible
    // row. In hidden rows above those it does not block.
    if (fromSlot != null && fromSlot.TileObject != null && (!fromSlot.TileObject.CanFall()) && fromSlot.Y >= 0 && fromSlot.Y >= typedBoard.topVisibleRow) {
      return false;
    }
    if (toSlot.TileObject != null && (!toSlot.TileObject.CanFall())) {
      return false;
    }
    // Both slots must be normal or hole slots.
    if (!toSlot.IsNormalType() && toSlot.SlotType != TileSlot.Type.Hole) {
      return false;
    }
    if (fromSlot != null && (!fromSlot.IsNormalType() && fromSlot.SlotType != TileSlot.Type.Hole)) {
      return false;
    }
    if (WallExistsBetweenSlots(fromSlot, toSlot)) {
      return false;
    }
    // Rows from FirstNonInteractableRow down take no part in falling.
    if ((fromSlot != null && fromSlot.Y >= typedBoard.FirstNonInteractableRow) ||
      ((toSlot != null && toSlot.Y >= typedBoard.FirstNonInteractableRow))) {
      return false;
    }
    // Rejects a same-column fall into a post-blocked slot, so such a slot can only be entered
    // diagonally.
    if (AppBoardControllerObject.levelState.postBlockedHoleSlots.Contains(toSlot) && fromSlot.X == toSlot.X) {
      // Hole post blocked by tile above can only fall in from above or side
      return false;
    }
    return true;
  }

  /// <summary>
  /// Creates a tile for a top-visible-row neighbour of an entrance that is empty, has no delay and
  /// is not itself an entrance. The tile's colour is always random and ignores the entrance queues.
  /// Returns whether a tile was added.
  /// </summary>
  bool HandleFallToDiagonalEntranceTarget(TileSlot fallTarget, int xOffset) {
    PuzzleBoard typedBoard = this.BoardAsType<PuzzleBoard>();
    bool ret = (
      fallTarget != null && fallTarget.IsNormalType() &&
      fallTarget.TileObject == null && fallTarget.postTileFallOutDelay <= 0 &&
      fallTarget.Y == typedBoard.topVisibleRow &&
      !AppBoardControllerObject.levelState.entrances.Contains(fallTarget));
    if (ret) {
      ColorPicker colorPicker = (ColorPicker)Board.TilePicker;
      // The new tile starts one row above fallTarget and one column further out from the entrance
      // (xOffset), so it comes in diagonally.
      Tile fallingTile = typedBoard.AddFallingTile(
        fallTarget,
        typedBoard.WorldPositionFromGamePosition(fallTarget.X+xOffset, fallTarget.Y-1),
        colorPicker.NextFallingAppTileMessage(typedBoard)) as Tile;
      // The new tile takes a share of the speed of the tile diagonally below its start, so it
      // keeps pace with that column.
      TileSlot slotBelowFallTarget = typedBoard.SlotAtPosition<TileSlot>(fallTarget.X+xOffset, fallTarget.Y+1);
      if (slotBelowFallTarget != null && slotBelowFallTarget.TileObject != null) {
        fallingTile.speed = slotBelowFallTarget.TileObject.speed*Tile.TILE_DIAGONAL_ENTRANCE_VELOCITY_SHARE_RATIO;
      }
      return true;
    }
    return false;
  }

  /// <summary>
  /// Removes and returns the first message queued for this entrance slot, or null if there is none.
  /// </summary>
  AppTileMessage nextQueuedTileDescriptor(TileSlot fallTarget, AppPuzzleBoard board) {
    List<AppTileMessage> queue = null;
    // Key is X*Height+Y. Example: X=2, Height=9, Y=0 gives 18.
    board.entranceTileQueues.TryGetValue(fallTarget.X*board.Height+fallTarget.Y, out queue);
    if (queue != null && queue.Count > 0) {
      AppTileMessage firstTileMessage = queue.GetFirst();
      // Removing the entry means each queued message is handed out at most once.
      queue.RemoveAt(0);
      return firstTileMessage;
    }
    return null;
  }

  /// <summary>
  /// Picks the message for a new entrance tile: the next queued one if any, otherwise a random
  /// falling tile from the picker.
  /// </summary>
  AppTileMessage nextTileDescriptorForEntrance(TileSlot fallTarget, AppPuzzleBoard board, ColorPicker picker) {
    AppTileMessage tileMessage = nextQueuedTileDescriptor(fallTarget, board);

    // If endgame bonus started then stop the special tiles.
    if (Singleton<AppGameController>.Instance.endGameBonusStarted)
    {
      // Set to null and it'll fallback to a normal tile.
      tileMessage = null;
    }

    if (tileMessage == null) {
      // Also reached during the end-game bonus; the queued message was already removed there, so
      // it is dropped for good.
      AppTileMessage randomMessage = picker.NextFallingAppTileMessage(board);
      return randomMessage;
    } else {
      // Handle random special tile color
      if (tileMessage.primary.type == TilePrimaryPropertyType.Special &&
        tileMessage.primary.special.tileColor == Tile.Color.None) {
        // A queued special with Color.None gets the colour of a freshly picked random coloured
        // message.
        AppTileMessage colorMessage = picker.NextFallingAppTileColoredMessage(board);
        tileMessage.primary.special.tileColor = colorMessage.primary.colored.color;
      }
      return tileMessage;
    }
  }

  /// <summary>
  /// Creates a tile one row above an empty entrance with no pending delay, using the entrance's
  /// queue or the picker. Returns whether a tile was added.
  /// </summary>
  bool HandleFallToEntranceTarget(TileSlot fallTarget) {
    bool ret = (fallTarget != null &&
      fallTarget.TileObject == null && fallTarget.postTileFallOutDelay <= 0);
    if (ret) {
      AppPuzzleBoard typedBoard = this.BoardAsType<AppPuzzleBoard>();
      ColorPicker colorPicker = (ColorPicker)Board.TilePicker;
      Tile fallingTile = typedBoard.AddFallingTile(fallTarget,
        typedBoard.WorldPositionFromGamePosition(fallTarget.X, fallTarget.Y-1),
        nextTileDescriptorForEntrance(fallTarget, typedBoard, colorPicker)) as Tile;
      // Copies a share of the speed of the tile below, so the new tile follows the column without
      // leaving a gap.
      TileSlot slotBelowFallTarget = typedBoard.SlotAtPosition<TileSlot>(fallTarget.X, fallTarget.Y+1);
      if (slotBelowFallTarget != null && slotBelowFallTarget.TileObject != null) {
        fallingTile.speed = slotBelowFallTarget.TileObject.speed*Tile.TILE_ENTRANCE_VELOCITY_SHARE_RATIO;
      }
      return true;
    }
    return false;
  }

  /// <summary>
  /// Tries each entrance and its left and right neighbours. Returns true if any tile was created.
  /// </summary>
  bool FallTilesToEmptyEntrances() {
    PuzzleBoard typedBoard = this.BoardAsType<PuzzleBoard>();
    bool ret = false;
    foreach (TileSlot fallTarget in AppBoardControllerObject.levelState.entrances) {
      // Using |= rather than || makes all three spawn attempts run for every entrance.
      ret |= HandleFallToEntranceTarget(fallTarget);
      TileSlot lSide = typedBoard.SlotAtPosition<TileSlot>(fallTarget.X-1, fallTarget.Y);
      if (lSide != null) {
        ret |= HandleFallToDiagonalEntranceTarget(lSide, -1);
      }
      TileSlot rSide = typedBoard.SlotAtPosition<TileSlot>(fallTarget.X+1, fallTarget.Y);
      if (rSide != null) {
        ret |= HandleFallToDiagonalEntranceTarget(rSide, 1);
      }
    }
    return ret;
  }

  /// <summary>
  /// Straight-down rule: returns the empty slot directly below, or the first non-hole slot below a
  /// run of holes, so a tile never comes to rest inside a hole. For example, a tile at y=2 above
  /// holes at y=3 and 4 and an empty normal slot at y=5 goes to y=5.
  /// </summary>
  TileSlot NextSlotForTileInSlotWithoutDiagonal(TileSlot slot) {
    #region transfer tiles between slots
    TileSlot directBottomSlot = Board.SlotAtPosition<TileSlot>(slot.X, slot.Y + 1);

    if (directBottomSlot == null) {
      return null;
    }

    if (directBottomSlot.postTileFallOutDelay > 0) {
      return null;
    }

    // Slot types not listed here block a straight fall.
    switch (directBottomSlot.SlotType) {
    case TileSlot.Type.Normal:
    case TileSlot.Type.Gopher:
      if (directBottomSlot.TileObject != null) {
        return null;
      }
      if (!CanFallFromSlotToSlot(slot, directBottomSlot)) {
        return null;
      }
      return directBottomSlot;
    case TileSlot.Type.Hole:
      TileSlot lastHoleSlot = slot;
      // Each hop through the hole run must itself be a legal fall, so a wall or a Trapped hole
      // stops the whole drop.
      while (directBottomSlot != null && directBottomSlot.SlotType == TileSlot.Type.Hole) {
        if (!CanFallFromSlotToSlot(lastHoleSlot, directBottomSlot)) {
          return null;
        }
        lastHoleSlot = directBottomSlot;
        directBottomSlot = Board.SlotAtPosition<TileSlot>(lastHoleSlot.X, lastHoleSlot.Y + 1);
      }
      if (directBottomSlot == null) {
        return null;
      }
  
      if (directBottomSlot.TileObject != null) {
        return null;
      }
      if (!CanFallFromSlotToSlot(lastHoleSlot, directBottomSlot)) {
        return null;
      }
      return directBottomSlot;
    }
    return null;
    #endregion
  }

  /// <summary>
  /// Diagonal rule: tries bottom-right before bottom-left, so when both are open the tile goes
  /// right.
  /// </summary>
  TileSlot NextSlotForTileInSlotWithDiagonal(TileSlot slot) {
    TileSlot bottomRightSlot = Board.SlotAtPosition<TileSlot>(slot.X+1, slot.Y + 1);
    TileSlot bottomLeftSlot = Board.SlotAtPosition<TileSlot>(slot.X-1, slot.Y + 1);

    if (bottomRightSlot != null && CanFallFromSlotIntoDiagonalSlot(slot, bottomRightSlot)) {
      return bottomRightSlot;
    }
    if (bottomLeftSlot != null && CanFallFromSlotIntoDiagonalSlot(slot, bottomLeftSlot)) {
      return bottomLeftSlot;
    }
    return null;
  }

  /// <summary>
  /// Allows a diagonal move into an empty normal slot only if nothing else should fill it first. It
  /// must be free of any fall-out delay, not fillable from directly above, not reachable by a
  /// falling tile from above as checked below, and the moving tile must be unable to fall straight
  /// down.
  /// </summary>
  bool CanFallFromSlotIntoDiagonalSlot(TileSlot slot, TileSlot potentialSlot) {

    if (potentialSlot == null) {
      return false;
    }

    if (potentialSlot.postTileFallOutDelay > 0) {
      return false;
    }

    if (!potentialSlot.IsNormalType())
    {
      return false;
    }

    if (potentialSlot.TileObject != null) {
      return false;
    }

    if (!CanFallFromSlotToSlot(slot, potentialSlot)) {
      return false;
    }

    // A slot that a tile or entrance above can fill by straight falling is left to them.
    if (CanBeFilledByEntranceOrDirectFall(potentialSlot))
    {
      return false;
    }

    TileSlot topSlot = Board.SlotAtPosition<TileSlot>(slot.X, slot.Y - 1);
    TileSlot bottomSlot = Board.SlotAtPosition<TileSlot>(slot.X, slot.Y + 1);
    TileSlot topDiagonalSlot = Board.SlotAtPosition<TileSlot>(potentialSlot.X, potentialSlot.Y - 1);
    // For a move to the right this is the slot two columns right on the tile's own row. For a move
    // to the left it is the tile's own slot, which the test below excludes.
    TileSlot topDiagonalSlotAdventurous = Board.SlotAtPosition<TileSlot>(potentialSlot.X + 1, potentialSlot.Y - 1);


    // If the tile above could reach the target by one diagonal step and one straight step, it goes
    // first.
    if (topSlot != null && CanFallFromSlotToSlot(topSlot, topDiagonalSlot) &&
      CanFallFromSlotToSlot(topDiagonalSlot, potentialSlot) &&
      topSlot.TileObject != null && topSlot.TileObject.CanFall()) {
      // only an entrance tile that is still falling lets the diagonal move through
      if (!AppBoardControllerObject.levelState.entrances.Contains(topSlot) ||
        topSlot.TileObject.tileBehaviour.transform.position.y <= topSlot.TileObject.destination.y) {
        return false;
      }
    }

    // Likewise a fallable tile in that other slot may reach the target diagonally. It only gives
    // way if it is an entrance tile still above the destination of the tile above, or above the
    // board's top row y when the slot above has no tile.
    if (topDiagonalSlotAdventurous != null && topDiagonalSlotAdventurous != slot &&
      CanFallFromSlotToSlot(topDiagonalSlotAdventurous, potentialSlot)) {
      if (topDiagonalSlotAdventurous.TileObject != null && topDiagonalSlotAdventurous.TileObject.CanFall()) {
        float topY = this.BoardAsType<AppPuzzleBoard>().topRowY;
        float topSlotDestinationY = (topSlot != null && topSlot.HasTile()) ? topSlot.TileObject.destination.y : topY;
        if (!AppBoardControllerObject.levelState.entrances.Contains(topDiagonalSlotAdventurous) ||
          topDiagonalSlotAdventurous.TileObject.tileBehaviour.transform.position.y <= topSlotDestinationY) {
          return false;
        }
      }
    }

    // A straight fall is always preferred over a diagonal one.
    if (bottomSlot != null && bottomSlot.IsNormalType() && 
      bottomSlot.TileObject == null && CanFallFromSlotToSlot(slot, bottomSlot)) {
      return false;
    }

    return true;
  }

  /// <summary>
  /// Walks up the column from the slot while each step down is legal. Returns true on reaching a
  /// tile or an entrance, or on running off the top of the board. Returns false at a wall or an
  /// illegal step.
  /// </summary>
  bool CanBeFilledByEntranceOrDirectFall(TileSlot slot) {
    TileSlot potentialSlot = Board.SlotAtPosition<TileSlot>(slot.X, slot.Y - 1);
    TileSlot currentSlot = slot;

    // A WallTop on the slot itself stops any fill from above.
    if (currentSlot.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
      return false;
    }
    while (potentialSlot != null) {
      if (!CanFallFromSlotToSlot(potentialSlot, currentSlot)) {
        return false;
      }

      if (potentialSlot.TileObject != null) {
        return true;
      }

      if (AppBoardControllerObject.levelState.entrances.Contains(potentialSlot)) {
        // An entrance with its own WallTop still counts as a source unless the slots at X-1 and
        // X+1 both have WallTop, or the slot at X-1 and the entrance both have WallRight.
        if (potentialSlot.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
          TileSlot rightSide = Board.SlotAtPosition<TileSlot>(potentialSlot.X - 1, potentialSlot.Y);
          TileSlot leftSide = Board.SlotAtPosition<TileSlot>(potentialSlot.X + 1, potentialSlot.Y);
          if (rightSide != null && rightSide.properties.ContainsKey(TileSlotPropertyType.WallTop) && leftSide != null && leftSide.properties.ContainsKey(TileSlotPropertyType.WallTop)) {
            return false;
          }
          if (rightSide != null && rightSide.properties.ContainsKey(TileSlotPropertyType.WallRight) && potentialSlot.properties.ContainsKey(TileSlotPropertyType.WallRight)) {
            return false;
          }
          return true;
        }
        return true;
      }

      currentSlot = potentialSlot;
      potentialSlot = Board.SlotAtPosition<TileSlot>(currentSlot.X, currentSlot.Y - 1);
    }
    // Reaching the top of the board without a block means new tiles can enter this column from
    // above.
    return true;
  }
}

}
