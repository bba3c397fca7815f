/*
 * Connects a match-three board to the game controller. Awake builds the AppPuzzleBoard with its
 * picker, match finder, validator and factories. OnEnable gives this controller to every
 * AppBoardStateBehaviour on the Animator, and those states then call back here. Questions about
 * moves, recipes and win conditions go to the AppGameController found by the GameController tag,
 * and board questions go to the board. Per-level data lives in levelState, which SetupForLevel
 * replaces: swapped slots, the suggested match, queued board animations, tiles marked for
 * destruction and the tiles-affected count. Animator states and triggers, entered by name, drive
 * the turn flow.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.Animations;
using Belsavel.Game;

namespace Belsavel.Game
{
	public class AppBoardController : MonoBehaviour, IPuzzleBoardController
	{	
        /// <summary>
        /// Static, so every controller shares it; it is read only in Awake, so changing it later
        /// does not move a board that is already initialized.
        /// </summary>
        public static Vector2 board_offset = new Vector2(0, -0.3f);
        public bool freeMove;
        public bool autoPlay;
		public AppBoardLevelState levelState;
        public BoardCameraController boardCameraController;

		/// <summary>
		/// State name passed to StateMachineUtils when TransitionToGame starts play.
		/// </summary>
		private const string _RESET_STATE = "Reset";
		
		private AppPuzzleBoard _board;
		public IPuzzleBoard Board {
			get {
				return _board;
			}
		}

		/// <summary>
		/// A plain cast of the board: T must match the real board type, or the cast throws
		/// InvalidCastException.
		/// </summary>
		public T BoardAsType<T>() where T : IPuzzleBoard
		{
			return (T)Board;
		}
		
		private Animator _animator;
        private AppGameController _gameController;
        private AppBorderController _borderController;

        private void Awake ()
		{
			_animator = GetComponent<Animator>();
            _gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<AppGameController>();
            _borderController = GetComponent<AppBorderController>();
			_board = GetComponent <AppPuzzleBoard>();
			// The board origin is (-4, -6) shifted by board_offset, so the default (0, -0.3) gives
			// an origin of (-4, -6.3). The match finder receives the board itself so it can read
			// its slots.
			_board.Initialize(new AppBoardInitializer(), new ColorPicker(), new MatchFinder(_board), new AppMoveValidator(), new AppTileSlotFactory(), new AppTileFactory(), new Vector2(-4 + board_offset.x, -6 + board_offset.y));
			levelState = new AppBoardLevelState();
		}

		void OnEnable()
		{
			// Relies on Awake having cached the Animator. Each state behaviour needs this
			// back-reference before its state callbacks can reach the board or game.
			AppBoardStateBehaviour[] boardStateBehaviours = _animator.GetBehaviours<AppBoardStateBehaviour>();
			foreach (AppBoardStateBehaviour boardBehaviour in boardStateBehaviours)
			{
				boardBehaviour.boardController = this;
			}
		}

		public void SetupForLevel(Belsavel.Levels.ILevelDataMessage levelData)
		{
			// A fresh level state drops the swaps, suggestion, animations and counts left from the
			// previous level. The board is set up before the border controller, which is handed
			// the board.
			levelState = new AppBoardLevelState();
			_board.SetupForLevel(levelData);
            _borderController.SetupForLevel(levelData, _board);
            boardCameraController.Reset();
		}
		
		public void TransitionToGame()
		{
			StateMachineUtils.TransitionToState(_animator, _RESET_STATE);
		}
		
		public bool CanCurrentlyMakeMoves()
		{
			if (!_gameController.CanCurrentlyMakeMoves())
			{
				return false;
			}
			return true;
		}
		
		public bool CanStillMakeMoves()
		{
			if (!_gameController.CanStillMakeMoves())
			{
				return false;
			}
			return true;
		}
		
		public bool ValidTouch(TileSlot slot)
		{
			return _gameController.ValidTouch(slot);
		}
		
		public bool ValidMove(TileSlot[] tileSlotsSwapped)
		{
			// The board's own swap check runs first, and the game controller is asked only if it
			// passes, so both must accept the move.
			if (!_board.IsValidMove(tileSlotsSwapped))
			{
				return false;
			}
			if (!_gameController.ValidMove(tileSlotsSwapped))
			{
				return false;
			}
			return true;
		}
		
		public bool CanCreateSpecialTile(SpecialTileType specialTileType)
		{
			if (!_gameController.CanCreateSpecialTile(specialTileType))
			{
				return false;
			}
			return true;
		}
		
		public void UpdateGameWithPropertyRemovalAtSlot(TileSlot slot, TileSlotProperty property)
		{
			_gameController.UpdateWinConditionWithSlotPropertyRemoval(slot, property);
		}

		public void UpdateGameWithTileRemovalAtSlot(TileSlot slot, MatchedTiles match, ITilePrimaryProperty primaryProperty)
		{
			AppPuzzleBoard board = (AppPuzzleBoard)Board;
			// With no match the lock update runs with a delay of 0; otherwise it waits for the
			// match's RemovalDelay. Locks are updated before the win condition hears of the
			// removal.
			board.UpdateLocksForRemovedTile(slot.TileObject, match != null ? match.RemovalDelay : 0f);
			_gameController.UpdateWinConditionWithTileRemoval(slot, match, primaryProperty);
		}

		public void UpdateGameWithMoveMade()
		{
			_gameController.UpdateMovesMade();
		}

		public int MovesLeft()
		{
			return _gameController.MovesLeft();
		}

		public bool IsRecipeType(IRecipeIngredient recipeIngredient)
		{
			return _gameController.IsRecipeType(recipeIngredient);			
		}
		
		public bool CanRecipeBeFilledWithMatch(MatchedTiles match)
        {
			return _gameController.CanRecipeBeFilledWithMatch(match);
		}
		
		public void ResetRefillNumbersForSpecialTiles(bool startOfTurn)
		{
			// The tile picker can be cast to ColorPicker because Awake passes a ColorPicker to
			// Initialize.
			ColorPicker colorPicker = (ColorPicker)Board.TilePicker;
			
			TilePrimaryPropertyBreakableSpillable breakableSpillable = new TilePrimaryPropertyBreakableSpillable();
			// Each special type's refill is recalculated from how many such tiles are on the board
			// now; for example, two breakable spillables on screen are passed as 2.
			colorPicker.UpdateSpecialTileRefill(breakableSpillable, NumberOfTilesOfTypeOnScreen(TilePrimaryPropertyType.BreakableSpillable), startOfTurn);
			
			TilePrimaryPropertyFallingObstacle fallingObstacle = new TilePrimaryPropertyFallingObstacle();
			colorPicker.UpdateSpecialTileRefill(fallingObstacle, NumberOfTilesOfTypeOnScreen(TilePrimaryPropertyType.FallingObstacle), startOfTurn);
		}
		
        public int NumberOfTilesOfTypeOnScreen(TilePrimaryPropertyType propertyType)
		{
			int numberOnScreen = 0;
			// Walks the board's slots that hold tiles and counts those whose primary property
			// reports the requested type; an empty board gives 0.
			SlotWithTileEnumerator<TileSlot> slotEnumerator = _board.SlotWithTileEnumerator<TileSlot>();
			while (slotEnumerator.MoveNext())
			{
				TileSlot slot = slotEnumerator.Current;
				if (slot.TileObject.PrimaryProperty.PropertyType() == propertyType)
				{
					numberOnScreen++;
				}
			}
			return numberOnScreen;
		}
		
		public Dictionary<Tile.Color, List<Tile>> RecipeTilesOnScreen()
		{
			Dictionary<Tile.Color, List<Tile>> recipeTilesOnScreen = new Dictionary<Tile.Color, List<Tile>>();
			SlotWithTileEnumerator<TileSlot> slotEnumerator = _board.SlotWithTileEnumerator<TileSlot>();
			while (slotEnumerator.MoveNext())
			{
				TileSlot slot = slotEnumerator.Current;
				if (!IsRecipeType(slot.TileObject.PrimaryProperty.RecipeIngredient)) 
				{
					continue;
				}
				List<Tile> tileList = null;
				// TryGetValue leaves tileList null when the colour has no entry yet, which
				// triggers creating and adding the list. Tiles are grouped by colour, and colours
				// without recipe tiles get no key.
				recipeTilesOnScreen.TryGetValue(slot.TileObject.TileColor, out tileList);
				if (tileList == null)
				{
					tileList = new List<Tile>();
					recipeTilesOnScreen.Add(slot.TileObject.TileColor, tileList);
				}
				tileList.Add(slot.TileObject);
			}
			return recipeTilesOnScreen;
		}

#region END GAME

        public bool ReachedGoal()
		{
			return _gameController.ReachedGoal();
		}
		
		public bool InTutorial()
		{
			return _gameController.InTutorial();
		}
		
		public bool EndGameBonusDisabled()
		{
			return _gameController.EndGameBonusDisabled();
        }

        public bool IsImpossibleGame()
        {
            return _gameController.GameIsImpossible();
        }

        public void SetGameIsImpossible(bool impossible)
        {
            _gameController.SetGameIsImpossible(impossible);
        }
        
		public void ProcessPendingTileRemovals()
		{
			_gameController.ProcessPendingTileRemovals();
			// The local pending list is emptied only after the game controller has processed the
			// removals.
			levelState.pendingRemovals.Clear();
		}
		
        public void ClearRecipeStateForAllVisibleRecipes(Recipe.RecipeState recipeState)
		{
			_gameController.ClearRecipeStateForAllVisibleRecipes(recipeState);
		}

		public List<Recipe> FirstNRecipesThatCanBeCleared(Recipe.RecipeState state, int n)
		{
			return _gameController.FirstNRecipesThatCanBeCleared(state, n);
		}

		public void AddThirstyAnimation(Recipe recipe, TileSlot slot)
		{
			_gameController.AddThirstyAnimation(recipe, slot);
		}

        public void UpdateBlockedState(List<TilePrimaryPropertyVortex> breakableVortices)
		{
			_gameController.UpdateBlockedState(breakableVortices);
		}		
#endregion

		public void ClearSwappedSlots()
		{
			// Both slots become null, meaning no swap is recorded.
			SetSwappedSlots(null, null);
		}
		
		public void SetSwappedSlots(TileSlot slot1, TileSlot slot2)
		{
			levelState.slot1Swapped = slot1;
			levelState.slot2Swapped = slot2;
		}

		public bool IsIdle()
		{
			return StateMachineUtils.IsCurrentState(_animator, AppBoardStateIdle.stateName);
		}

		public void FindSuggestedMatch()
		{
			// A new search runs only when there is no suggestion or the stored one no longer has
			// slots to swap; otherwise the earlier suggestion is kept.
			if (levelState.suggestedMatch == null || !levelState.suggestedMatch.HasSlotsToSwap())
			{
				MatchFinder matchFinder = (MatchFinder)Board.MatchFinder;
				levelState.suggestedMatch = matchFinder.FindSuggestedTiles();							
			}
		}
		
		public void AutoPlay()
		{
			// Needs levelState.suggestedMatch from FindSuggestedMatch. Its two slots are stored as
			// the swap before the autoplay trigger moves the Animator into swapping.
			SetSwappedSlots(levelState.suggestedMatch.slot1ToSwap, levelState.suggestedMatch.slot2ToSwap);
			StateMachineUtils.TransitionToState(_animator, AppBoardStateSwapping.autoPlayStateTrigger);
		}

		public void SetTilesEnabled(bool enabled)
		{
			// Before the board has created its slots there are no tiles to enable, so the call
			// does nothing.
			if (!Board.SlotsInitialized)
			{
				return;
			}
			SlotWithTileEnumerator<TileSlot> slotEnumerator = Board.SlotWithTileEnumerator<TileSlot>();
			while (slotEnumerator.MoveNext())
			{
				TileSlot slot = slotEnumerator.Current;
				slot.TileObject.tileBehaviour.enabled = enabled;
			}
		}

        public List<ITileSlot> SlotsForRowBlaster(int x, int y)
        {
            // Only y is used. The whole row, including the blaster's own slot, is copied into a
            // new list that the caller owns.
            List<ITileSlot> slots = Board.SlotsInRow(y);
            List<ITileSlot> slotForRow = new List<ITileSlot>();
            foreach (TileSlot slot in slots)
            {
                slotForRow.Add(slot);
            }
            return slotForRow;
        }

        public List<ITileSlot> SlotsForColumnBlaster(int x, int y)
        {
            // Mirrors the row version, but only x is used, to pick the column.
            List<ITileSlot> slots = Board.SlotsInColumn(x);
            List<ITileSlot> slotForRow = new List<ITileSlot>();
            foreach (TileSlot slot in slots)
            {
                slotForRow.Add(slot);
            }
            return slotForRow;
        }

        /// <summary>
        /// Returns four positions in the order leftmost, rightmost, topmost, bottommost, with top
        /// meaning the largest y. All four start at the starting slot, so it always counts; ties
        /// keep the earlier position, and an empty list gives the start position four times. For a
        /// row blast all y values match, so top and bottom stay at the start slot.
        /// </summary>
        List<Vector3> GetMinMaxSlotPositions(TileSlot startingSlot, List<ITileSlot> affectedSlots)
        {
            Vector3 leftmost = startingSlot.WorldPosition();
            Vector3 rightmost = startingSlot.WorldPosition();
            Vector3 topMost = startingSlot.WorldPosition();
            Vector3 bottomMost = startingSlot.WorldPosition();
            foreach (TileSlot t in affectedSlots)
            {
                if (t.WorldPosition().x < leftmost.x)
                {
                    leftmost = t.WorldPosition();
                }
                if (t.WorldPosition().x > rightmost.x)
                {
                    rightmost = t.WorldPosition();
                }
                if (t.WorldPosition().y > topMost.y)
                {
                    topMost = t.WorldPosition();
                }
                if (t.WorldPosition().y < bottomMost.y)
                {
                    bottomMost = t.WorldPosition();
                }
            }
            List<Vector3> affectedAreaBounds = new List<Vector3>();
            affectedAreaBounds.Add(leftmost);
            affectedAreaBounds.Add(rightmost);
            affectedAreaBounds.Add(topMost);
            affectedAreaBounds.Add(bottomMost);
            return affectedAreaBounds;
        }

		public void AddBombAnimation(int x, int y, bool addToBoardAnimations, float delay, Tile.Color tileColor, float scale = 1f)
        {            
			TileSlot slot = _board.SlotAtPosition<TileSlot>(x, y);
			// A position with no slot adds nothing.
			if (slot == null) return;

            // The animations are kept in levelState only when addToBoardAnimations is true.
            List<IBoardAnimation> boardAnimationForBomb = BoardAnimationBomb.MakeBoardAnimations(slot, tileColor, delay, scale);
            if (addToBoardAnimations)
            {
                levelState.boardAnimations.Add(boardAnimationForBomb);
            }
        }

		public void AddRowSlotAnimationsForBlaster(int x, int y, List<ITileSlot> allSlots, bool addToBoardAnimations, float delay, 
            bool playCenterParticle, bool playCenterSquishParticle)
        {
			// Uses Tile.Color.None when no colour is given.
			AddRowSlotAnimationsForBlaster(x, y, allSlots, addToBoardAnimations, delay, Tile.Color.None, 
                playCenterParticle, playCenterSquishParticle);
		}
		
		public void AddRowSlotAnimationsForBlaster(int x, int y, List<ITileSlot> allSlots, bool addToBoardAnimations, float delay, Tile.Color tileColor, bool playCenterParticle, bool playCenterSquishParticle)
        {
			TileSlot slot = _board.SlotAtPosition<TileSlot>(x, y);
            if (slot == null) return;
            // Uses the slot's own coordinates, so the blasted row is the one holding the slot.
            List<ITileSlot> affectedSlots = SlotsForRowBlaster(slot.X, slot.Y);
             List<IBoardAnimation> boardAnimationForRow = BoardAnimationBlaster.MakeBoardAnimations(
                    slot, GetMinMaxSlotPositions(slot, affectedSlots),
                    BoardAnimationBlaster.BlasterAnimationType.Row, tileColor, delay, playCenterParticle, playCenterSquishParticle);
            if (addToBoardAnimations) {
                levelState.boardAnimations.Add(boardAnimationForRow);
            }
            // Affected slots are appended to the caller's list whether or not the animation is
            // stored. Calling both the row and column versions for one blaster lists the starting
            // slot twice.
            allSlots.AddRange(affectedSlots);
        }

		public void AddColumnSlotAnimationsForBlaster(int x, int y, List<ITileSlot> allSlots, bool addToBoardAnimations, float delay, 
            bool playCenterParticle, bool playCenterSquishParticle)
        {
			AddColumnSlotAnimationsForBlaster(x, y, allSlots, addToBoardAnimations, delay, Tile.Color.None,
                playCenterParticle, playCenterSquishParticle);
		}
		
		public void AddColumnSlotAnimationsForBlaster(int x, int y, List<ITileSlot> allSlots, bool addToBoardAnimations, float delay, Tile.Color tileColor, bool playCenterParticle, bool playCenterSquishParticle)
        {
            TileSlot slot = _board.SlotAtPosition<TileSlot>(x, y);
            if (slot == null) return;
			List<ITileSlot> affectedSlots = SlotsForColumnBlaster(slot.X, slot.Y);
			List<IBoardAnimation> boardAnimationForColumn = BoardAnimationBlaster.MakeBoardAnimations(
					slot, GetMinMaxSlotPositions(slot, affectedSlots),
					BoardAnimationBlaster.BlasterAnimationType.Column, tileColor, delay, playCenterParticle, playCenterSquishParticle);
            if (addToBoardAnimations)
            {
                levelState.boardAnimations.Add(boardAnimationForColumn);
            }
            allSlots.AddRange(affectedSlots);
        }
		
		void OnDisable()
		{
			// Tiles and slots are released only when the application is saving memory; queued
			// animations and tiles marked for destruction are always dropped.
			if (ApplicationController.ShouldSaveMemory())
			{
				Board.Clear();
			}
			levelState.boardAnimations.Clear();
			foreach (Tile tile in levelState.tilesMarkedForDestruction)
			{
				tile.PrimaryProperty.DestroyGameObject(false, false, false);
				// Unity's == null also reports objects already destroyed, so a GameObject
				// destroyed elsewhere is skipped.
				if (tile.tileBehaviour.gameObject != null)
				{
					Destroy(tile.tileBehaviour.gameObject);
				}
			}
			levelState.tilesMarkedForDestruction.Clear();
		}

		public void ShowBigWordText()
		{
			// Once the goal is reached nothing is shown, and the tiles-affected count is left as
			// it is.
			if (_gameController.ReachedGoal())
			{
				return;
			}
			string bigText = null;
			Dictionary<int, string> bigTextTable = AppConstants.Instance.BigText;
			List<int> sortedTilesRemovedKeys = new List<int>();
			sortedTilesRemovedKeys.AddRange(bigTextTable.Keys);
			// Keys are tile counts sorted ascending, so the text kept is the one for the largest
			// key not above tilesAffectedInMove. With keys 3, 5 and 8 and 6 tiles affected, the
			// text for 5 is shown; below the smallest key nothing is shown.
			sortedTilesRemovedKeys.Sort();
			for (int i = 0; i < sortedTilesRemovedKeys.Count; i++)
			{
				int tilesRemovedKey = sortedTilesRemovedKeys[i];
				if (levelState.tilesAffectedInMove >= tilesRemovedKey)
				{
					bigText = bigTextTable[tilesRemovedKey];
				}
			}		
			// The count restarts for the next move.
			levelState.tilesAffectedInMove = 0;
			if (!string.IsNullOrEmpty(bigText)) {
				AppGameController.Instance.ShowFlavorTextPopup(bigText, false);
			}
		}
		
		public void ResetObstacleStates()
		{
			_board.ResetObstacleStates(this);
		}
		
		public void HandleVortexRemoval(TilePrimaryPropertyVortex vortex)
		{
			// Blocked-by-vortex states are cleared only when this vortex is the last of its recipe
			// type, once for each recipe type it can consume.
			if (_board.IsVortexLastofItsRecipeType(vortex))
			{
				List<Recipe.RecipeType> consumableRecipeTypes = vortex.ConsumableRecipeTypes;
				for (int i = 0; i < consumableRecipeTypes.Count; i++)
				{
					Recipe.RecipeType consumableRecipeType = consumableRecipeTypes[i];
					_gameController.ClearRecipeStateForVisibleRecipesOfTypeRecipes(Recipe.RecipeState.RecipeStateBlockedByVortex, consumableRecipeType);
				}
			}
		}

		public TilePrimaryPropertyVortex NearestVortexForRecipeIngredient(GameObject startingGameObject, IRecipeIngredient recipeIngredient)
		{
			return _board.NearestVortexForRecipeIngredient(startingGameObject, recipeIngredient);
		}
		
		public void UpdateVisibleRecipes()
		{
			_gameController.UpdateVisibleRecipes();
		}

		public bool UpdateOrangutanStateFromCandyBars()
		{
			return _gameController.UpdateOrangutanStateFromCandyBars();
		}

		public void UpdateBoardForRotation()
		{
			_board.SetupDiggingRope(_gameController.PuzzleGame.GetLevelType());
		}
    }
}
