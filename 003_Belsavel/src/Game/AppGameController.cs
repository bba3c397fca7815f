/*
 * Sets up, starts and ends one puzzle level, and gives the board states one place to ask about
 * moves, goals and ingredient flights. SetupForLevel resets the per-level fields and builds the
 * board before the game, because the game is built on the board controller's board. The
 * LoadingCompleted coroutine then charges the level through StartLevel, presents the puzzle view,
 * and moves the board and the game Animator to their first states; it starts nothing while the
 * game has no level data. Most queries forward to AppPuzzleGame, its WinCondition or the board
 * controller's level state. Flights to recipes, vortices and the moves counter are kept in a list
 * that Update drives every frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Energy;
using Belsavel.Game.ChangeEvents;
using Belsavel.Levels;
using Belsavel.Puzzle;
using Belsavel.Game.UI;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.ReplayEvent;

namespace Belsavel.Game
{
	/// <summary>
	/// Runs one puzzle level: sets up the board and the game for the level data, starts the board
	/// and game state machines, keeps the moves and the goal, and ends the level. It sits on the
	/// object tagged GameController together with the game-state Animator; the board is the
	/// object tagged BoardController.
	/// </summary>
	public class AppGameController : Singleton<AppGameController>, IPuzzleGameController
	{
		/// <summary>
		/// Seconds that EndFlavorText waits before it clears flavorTextPlaying for the latest
		/// popup.
		/// </summary>
		const float FLAVOR_TEXT_DURATION = 1.5f;

		/// <summary>
		/// Each event starts with an empty delegate, so raising it needs no null check. The Trigger
		/// methods below raise them and pass CurrentBoard, which is null when no controller exists.
		/// </summary>
		public static event Action<AppPuzzleBoard> OnBabiesNeedUpdating = delegate { };
		public static event Action<AppPuzzleBoard> OnBabiesNeedEncore = delegate { };
		public static event Action<AppPuzzleBoard> OnBlockedBabiesNeedUpdating = delegate { };
		public static event Action<AppPuzzleBoard> OnGopherReachedTop = delegate { };
		public static event Action<AppPuzzleBoard> OnGopherCompleted = delegate { };
		public static event Action OnGameControllerPuzzleGameUpdated = delegate { };
		public static event Action OnPriorityRecipeShouldEnter = delegate { };
		public static event Action OnCandyBarCountUpdated = delegate { };

		/// <summary>
		/// Reset to false by SetupForLevel for every level.
		/// </summary>
		public bool endGameBonusStarted;
		public bool hasDelayedOrangutanExit;

		/// <summary>
		/// Cleared on disable and on level set up as well as by EndFlavorText, so a stopped
		/// coroutine cannot leave the level waiting.
		/// </summary>
		public bool flavorTextPlaying { get; private set; }
		public bool GlobalEventCollectAnimationQueued { get; set; }

		/// <summary>
		/// Found lazily by FindParts and kept once found.
		/// </summary>
		Animator _animator;
		AppBoardController _boardController;
		AppPuzzleGame _puzzleGame;
		AppBackgroundController _backgroundController;
		PuzzleViewController _puzzleViewController;

		/// <summary>
		/// Ingredient, vortex, token and thirsty flights started by this controller;
		/// HasTilesFlyingToRecipe counts them as in flight.
		/// </summary>
		readonly BoardAnimationList _flyingAnimations = new BoardAnimationList();
		/// <summary>
		/// Keys of popups already shown in this level; it is cleared only by SetupForLevel.
		/// </summary>
		readonly HashSet<string> _shownFlavorTexts = new HashSet<string>();
		/// <summary>
		/// Entries are only cleared or removed here; ClearableButterflies leaves out those marked
		/// removed.
		/// </summary>
		readonly List<Butterfly> _butterflies = new List<Butterfly>();
		/// <summary>
		/// Butterflies on their way to the moves counter; RemoveFromButterfliesFlyingToMoveCount
		/// never lets it go below zero.
		/// </summary>
		int _butterfliesFlyingToMoves;
		/// <summary>
		/// Raised by one for each popup, so only the newest popup's EndFlavorText clears the
		/// blocking flag.
		/// </summary>
		int _flavorTextId;
		/// <summary>
		/// Starts at -1, which no real count can equal, so the first candy bar count of a level
		/// always counts as a change.
		/// </summary>
		int _lastCandyBarCount = -1;

		/// <summary>
		/// _stateBeforePause holds the state name that SetPaused returns to.
		/// </summary>
		bool _paused;
		string _stateBeforePause;
		bool _boardEnabled = true;
		/// <summary>
		/// True from SetupForLevel until LoadingCompleted has started the game states; while it is
		/// true CanCurrentlyMakeMoves is false.
		/// </summary>
		bool _inTransition;
		/// <summary>
		/// Makes StartLevel charge energy and send the start event only once per level.
		/// </summary>
		bool _levelStarted;
		/// <summary>
		/// Makes UpdateUserAfterGame record the result only once per level.
		/// </summary>
		bool _userUpdated;

		/// <summary>
		/// CurrentState checks these names in this order and returns the first one the Animator is
		/// in; any other state gives null.
		/// </summary>
		static readonly string[] _gameStates = {
			AppGameStatePreGame.stateName, AppGameStatePlaying.stateName, AppGameStatePaused.stateName, AppGameStateUpsell.stateName,
			AppGameStateEndGameBonus.stateName, AppGameStateWon.stateName, AppGameStateLost.stateName
		};

		#region Lifecycle

		void Awake()
		{
			// Claims the singleton while this object is active, so a later lookup while the game
			// is hidden finds this controller rather than making a new one.
			if (Instance != this)
			{
				Debug.LogWarning("AppGameController: a second controller is active.");
			}
			// Parts found here may still be missing; OnEnable and the public set up methods look
			// again.
			FindParts();
		}

		void OnEnable()
		{
			// Looks again on each enable, because the board is found by tag and an inactive board
			// object is not found.
			FindParts();
			if (_animator != null)
			{
				// Each game-state behaviour on the Animator gets this controller, so the states
				// can call back into it; this is repeated on every enable.
				foreach (AppGameStateBehaviour behaviour in _animator.GetBehaviours<AppGameStateBehaviour>())
				{
					behaviour.gameController = this;
				}
			}
		}

		void Update()
		{
			// Called every frame; this is the same call that HasTilesFlyingToRecipe uses to ask
			// whether any flight is still under way.
			_flyingAnimations.Animating();
		}

		void OnDisable()
		{
			// Clears flights and the paused flag, so a game that is shown again does not start
			// paused. The flavor flag is cleared too, since deactivating the object stops any
			// EndFlavorText still waiting.
			_flyingAnimations.Clear();
			_paused = false;
			flavorTextPlaying = false;
		}

		void FindParts()
		{
			// Every part is looked up only while its field is null, so repeated calls keep
			// references already found.
			if (_animator == null)
			{
				_animator = GetComponent<Animator>();
			}
			if (_boardController == null)
			{
				GameObject board = GameObject.FindGameObjectWithTag("BoardController");
				if (board != null)
				{
					_boardController = board.GetComponent<AppBoardController>();
					// The puzzle game is taken from the board object first; only if that fails is
					// it looked for in this object's children, inactive ones included.
					_puzzleGame = board.GetComponent<AppPuzzleGame>();
				}
			}
			if (_puzzleGame == null)
			{
				// The true argument also searches inactive children.
				_puzzleGame = GetComponentInChildren<AppPuzzleGame>(true);
			}
			if (_backgroundController == null)
			{
				// Inactive children are searched first; the scene-wide FindObjectOfType is the
				// fallback and finds only active objects.
				_backgroundController = GetComponentInChildren<AppBackgroundController>(true);
				if (_backgroundController == null)
				{
					_backgroundController = FindObjectOfType<AppBackgroundController>();
				}
			}
		}

		#endregion

		#region Level set up and start

		public AppPuzzleGame PuzzleGame
		{
			get { return _puzzleGame; }
		}

		AppPuzzleBoard Board
		{
			// Null while no board controller has been found.
			get { return _boardController == null ? null : _boardController.BoardAsType<AppPuzzleBoard>(); }
		}

		public int CurrentLevelId
		{
			// Gives 0 when there is no game or no level data.
			get { return _puzzleGame != null && _puzzleGame.levelData != null ? _puzzleGame.levelData.levelData.levelId : 0; }
		}

		/// <summary>
		/// Shows or hides the whole game: this object, the board object and the slots.
		/// </summary>
		public void SetActive(bool value)
		{
			// This object is activated before FindParts runs. When hiding, the board reference
			// found earlier is the one used to hide the board and the slots.
			gameObject.SetActive(value);
			FindParts();
			if (_boardController != null)
			{
				_boardController.gameObject.SetActive(value);
				if (_boardController.Board != null && _boardController.Board.SlotFactory != null)
				{
					_boardController.Board.SlotFactory.SetActive(value);
				}
			}
		}

		public void SetupBackgroundForWorld(int worldId, LevelType levelType)
		{
			FindParts();
			if (_backgroundController != null)
			{
				// Does nothing if no background controller was found.
				_backgroundController.SetupForRegion(worldId, levelType);
			}
		}

		/// <summary>
		/// Builds the board for the level, then the game (goal, moves, seed), which fills the
		/// board. Play starts in LoadingCompleted.
		/// </summary>
		public virtual void SetupForLevel(ILevelDataMessage msg)
		{
			FindParts();
			// The cast throws InvalidCastException for any other message type.
			AppLevelDataMessage levelData = (AppLevelDataMessage)msg;

			// Clears every trace of the previous level. _inTransition is set to true so that no
			// move can be made until LoadingCompleted has finished.
			endGameBonusStarted = false;
			hasDelayedOrangutanExit = false;
			flavorTextPlaying = false;
			GlobalEventCollectAnimationQueued = false;
			_shownFlavorTexts.Clear();
			_flyingAnimations.Clear();
			_butterflies.Clear();
			_butterfliesFlyingToMoves = 0;
			_lastCandyBarCount = -1;
			_paused = false;
			_boardEnabled = true;
			_inTransition = true;
			_levelStarted = false;
			_userUpdated = false;

			_puzzleGame.upsellsPurchased = 0;
			// Token set up depends on the level id, so it happens before the board is filled.
			SetupReplayEventTokens(levelData.LevelData.levelId);
			// The board comes first because the game's set up is given _boardController.Board.
			_boardController.SetupForLevel(levelData);
			_puzzleGame.SetupForLevel(levelData, _boardController.Board);
			// Lets listeners show the new level's moves and goal.
			TriggerPuzzleGameUpdated();
		}

		/// <summary>
		/// A replay level of the running replay event hands out the event's tokens on the tiles that
		/// fall in; any other level none.
		/// </summary>
		void SetupReplayEventTokens(int levelId)
		{
			IReplayEvent replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
			// Only a level that belongs to the current replay event gets tokens; the bucket values
			// set how many and how often.
			if (ReplayEventManager.Instance.IsReplayLevel(replayEvent, levelId))
			{
				ReplayEventPayerBucketsMessage buckets = replayEvent.ReplayEventPayerBuckets;
				ReplayEventTokenManager.Instance.Setup(buckets.tokenAverage, buckets.tokenSpread, buckets.tokenProbability);
				// Records when this replay level was started.
				ReplayEventManager.Instance.startReplayEventLevelTime = TimeUtils.Now;
			}
			else
			{
				// Other levels reset the token manager, so tokens from an earlier replay level do
				// not carry over.
				ReplayEventTokenManager.Instance.Reset();
			}
		}

		/// <summary>
		/// Starts the level after the loading delay: the in-level screen, the energy cost, the
		/// board state machine (Reset, then InitialScroll) and the game state machine (PreGame).
		/// </summary>
		public IEnumerator LoadingCompleted(float delay)
		{
			// A delay of zero or less starts at once, without waiting a frame.
			if (delay > 0f)
			{
				yield return new WaitForSeconds(delay);
			}
			// With no game or level data nothing is started, and _inTransition stays true, so
			// moves stay blocked.
			if (_puzzleGame == null || _puzzleGame.levelData == null)
			{
				yield break;
			}
			// The energy cost is taken before the in-level screen is shown.
			StartLevel();

			_puzzleViewController = new PuzzleViewController { puzzleGame = _puzzleGame };
			PuzzleViewController.Present(_puzzleViewController);

			_boardController.TransitionToGame();
			StateMachineUtils.TransitionToState(_animator, AppGameStatePreGame.stateName);
			// Moves become possible only after both state machines have been moved on.
			_inTransition = false;
		}

		/// <summary>
		/// Takes the level's energy cost (unless energy is infinite) and tells the server the
		/// level started. FinishLevel gives the energy back on a win.
		/// </summary>
		void StartLevel()
		{
			// A second call in the same level, such as a second LoadingCompleted, returns here
			// without charging again.
			if (_levelStarted)
			{
				return;
			}
			_levelStarted = true;
			int levelId = CurrentLevelId;
			if (!Singleton<EnergyManager>.Instance.IsInfiniteEnergyActive())
			{
				// The cost is passed as a negative amount, so a cost of 5 makes the call
				// AddToEnergy(-5, false).
				Singleton<EnergyManager>.Instance.AddToEnergy(-_puzzleGame.levelData.levelData.energyCost, false);
			}
			StartLevelChangeEventMessage startLevel = new StartLevelChangeEventMessage();
			startLevel.levelNumber = levelId;
			Singleton<ChangeEventController>.Instance.AddChangeEvent(startLevel);
			// Leaves a crash-report breadcrumb with the level id.
			BugsnagExtensions.Instance.LeaveBreadcrumb(string.Format("StartLevel: LevelId:{0}", levelId));
		}

		public void LeavingPreGame()
		{
			// Marks the pre-game as over, starts any tutorial on the current board, then notifies
			// listeners.
			_puzzleGame.preGameStarted = true;
			_puzzleGame.StartTutorial(Board);
			TriggerPuzzleGameUpdated();
		}

		#endregion

		#region Game state

		string CurrentState()
		{
			// Without an Animator no state can be read.
			if (_animator == null)
			{
				return null;
			}
			foreach (string state in _gameStates)
			{
				if (StateMachineUtils.IsCurrentState(_animator, state))
				{
					return state;
				}
			}
			return null;
		}

		public bool IsPlaying()
		{
			// False while the controller is disabled, whatever the Animator's state.
			return isActiveAndEnabled && CurrentState() == AppGameStatePlaying.stateName;
		}

		public bool IsInTransition()
		{
			return _inTransition;
		}

		/// <summary>
		/// Pausing leaves the current state for Paused; unpausing returns to it. Calls that do not
		/// change the paused state are ignored, so dialogs may unpause without having paused.
		/// </summary>
		public void SetPaused(bool paused)
		{
			// Returns when the call would not change the paused state, or when there is no
			// Animator or the controller is inactive.
			if (paused == _paused || _animator == null || !isActiveAndEnabled)
			{
				return;
			}
			if (paused)
			{
				string current = CurrentState();
				// Only Playing and PreGame can be paused. In any other state, such as Won or Lost,
				// the call is ignored and _paused stays false.
				if (current != AppGameStatePlaying.stateName && current != AppGameStatePreGame.stateName)
				{
					return;
				}
				_stateBeforePause = current;
				_paused = true;
				// Clears any pending trigger named after the current state before the move to
				// Paused.
				_animator.ResetTrigger(current);
				StateMachineUtils.TransitionToState(_animator, AppGameStatePaused.stateName);
			}
			else
			{
				_paused = false;
				// A pause and unpause in the same frame must not leave the Paused trigger behind.
				_animator.ResetTrigger(AppGameStatePaused.stateName);
				// _stateBeforePause is set by every pause that took effect; Playing is the
				// fallback when it is null.
				StateMachineUtils.TransitionToState(_animator, _stateBeforePause ?? AppGameStatePlaying.stateName);
			}
		}

		public void SetBoardEnabled(bool enabled)
		{
			// The flag is kept even with no board controller, because CanCurrentlyMakeMoves reads
			// it.
			_boardEnabled = enabled;
			if (_boardController != null)
			{
				_boardController.SetTilesEnabled(enabled);
			}
		}

		public bool BoardIsIdle()
		{
			return _boardController != null && _boardController.IsIdle();
		}

		public bool BoardAnimating()
		{
			// Reads the board controller's level state animations; false with no board controller.
			return _boardController != null && _boardController.levelState.boardAnimations.Animating();
		}

		public bool CanCurrentlyMakeMoves()
		{
			// All four must hold. While loading, _inTransition alone makes this false, whatever
			// the game reports.
			return _boardEnabled && !_paused && !_inTransition && _puzzleGame.CanCurrentlyMakeMoves();
		}

		public bool CanStillMakeMoves()
		{
			// False when no game has been found.
			return _puzzleGame != null && _puzzleGame.CanStillMakeMoves();
		}

		public int MovesLeft()
		{
			return _puzzleGame.movesLeft;
		}

		public int MovesMade()
		{
			return _puzzleGame.movesMade;
		}

		public void UpdateMovesMade()
		{
			// The game records the move, then listeners update the moves shown.
			_puzzleGame.MakeMove();
			TriggerPuzzleGameUpdated();
		}

		public void AddMovesToGame(int moves)
		{
			// Adds straight onto movesLeft, so 3 moves left plus 5 bought gives 8, then notifies
			// listeners.
			_puzzleGame.movesLeft += moves;
			TriggerPuzzleGameUpdated();
		}

		public bool ReachedGoal()
		{
			return _puzzleGame != null && _puzzleGame.WinCondition != null && _puzzleGame.WinCondition.ReachedGoal();
		}

		public void CompleteGoal()
		{
			_puzzleGame.WinCondition.CompleteGoal();
		}

		/// <summary>
		/// Called when the last recipe is filled: the game is won and the move figures are kept
		/// for the finish-level report.
		/// </summary>
		public void WinGame()
		{
			// A second call returns here, so the figures saved at the win come from the first
			// call.
			if (_puzzleGame.GameWon)
			{
				return;
			}
			_puzzleGame.GameWon = true;
			RecordMoves();
			TriggerPuzzleGameUpdated();
		}

		void RecordMoves()
		{
			// Saved in the board's level state, which UpdateUserAfterGame hands to FinishLevel.
			_boardController.levelState.movesMadeAtWin = _puzzleGame.movesMade;
			_boardController.levelState.movesLeftAtWin = _puzzleGame.movesLeft;
		}

		public bool GameIsImpossible()
		{
			return _puzzleGame.impossibleGame;
		}

		public void SetGameIsImpossible(bool impossible)
		{
			_puzzleGame.impossibleGame = impossible;
		}

		public bool EndGameBonusDisabled()
		{
			return _puzzleGame.EndGameBonusDisabled();
		}

		public bool IsBabiesEncoreComplete()
		{
			return _puzzleGame.IsBabiesEncoreComplete();
		}

		public bool HasTilesFlyingToRecipe()
		{
			return _butterfliesFlyingToMoves > 0 || _flyingAnimations.Animating() ||
				(_puzzleGame.WinCondition != null && _puzzleGame.WinCondition.HasTilesFlyingToRecipe());
		}

		/// <summary>
		/// Extra moves were bought on the upsell: play goes on.
		/// </summary>
		public void ContinuePlaying()
		{
			// Counts the purchase and clears the impossible flag before play resumes.
			_puzzleGame.upsellsPurchased++;
			_puzzleGame.impossibleGame = false;
			StateMachineUtils.TransitionToState(_animator, AppGameStatePlaying.stateName);
		}

		public void LoseLevel()
		{
			StateMachineUtils.TransitionToState(_animator, AppGameStateLost.stateName);
		}

		public bool HasCompletedLevel(int levelId)
		{
			return Singleton<PuzzleLevelProgressDictionary>.Instance.HasBeatenLevel(levelId);
		}

		public bool IsNewHighScore()
		{
			ILevelProgressMessage progress = Singleton<PuzzleLevelProgressDictionary>.Instance.LevelProgressForLevel(CurrentLevelId);
			// With no stored progress the high score counts as 0, so any positive score is new; a
			// score equal to the old best is not.
			int highScore = progress != null && progress.LevelProgress != null ? progress.LevelProgress.highScore : 0;
			return _puzzleGame.ScoreCalculator.Score > highScore;
		}

		/// <summary>
		/// Records the finished level once per level: progress, energy refund, change event.
		/// </summary>
		public void UpdateUserAfterGame(bool won)
		{
			// Returns when the result was already recorded or no level is loaded.
			if (_userUpdated || _puzzleGame == null || _puzzleGame.levelData == null)
			{
				return;
			}
			_userUpdated = true;
			// On a win the figures were saved by WinGame; on a loss they are saved here.
			if (!won)
			{
				RecordMoves();
			}
			FinishLevel finishLevel = new FinishLevel();
			finishLevel.game = _puzzleGame;
			finishLevel.levelProgressDictionary = Singleton<PuzzleLevelProgressDictionary>.Instance;
			finishLevel.energyManager = Singleton<EnergyManager>.Instance;
			finishLevel.levelState = _boardController.levelState;
			finishLevel.DoFinishLevelActions(won);
		}

		public void ShowLevelCompletion(bool isNewLevel, bool isNewHighScore, List<int> babiesAcquired)
		{
			new LevelCompletion(_puzzleGame).DoLevelCompletion(isNewLevel, isNewHighScore, babiesAcquired);
		}

		#endregion

		#region Flavor text

		public bool HasShownFlavorTextPopup(string key)
		{
			return _shownFlavorTexts.Contains(key);
		}

		/// <summary>
		/// Shows a short text over the board. A blocking text holds the end of the level
		/// (flavorTextPlaying) until it has been shown.
		/// </summary>
		public void ShowFlavorTextPopup(string key, bool blocking)
		{
			// The key counts as shown even when no PuzzleView exists to display the text.
			_shownFlavorTexts.Add(key);
			PuzzleView puzzleView = FindObjectOfType<PuzzleView>();
			if (puzzleView != null)
			{
				puzzleView.ShowFlavorText(AppStrings.Instance.StringForKey(key));
			}
			// Example: blocking popup A gets id 1 at 0 s and popup B gets id 2 at 1 s. At 1.5 s
			// A's coroutine sees id 2 and leaves the flag set; at 2.5 s B's coroutine clears it,
			// even if B itself was not blocking.
			int id = ++_flavorTextId;
			if (blocking)
			{
				flavorTextPlaying = true;
			}
			// A coroutine can only start on an active and enabled behaviour; otherwise the flag is
			// cleared at once so that nothing waits on it.
			if (isActiveAndEnabled)
			{
				StartCoroutine(EndFlavorText(id));
			}
			else
			{
				flavorTextPlaying = false;
			}
		}

		IEnumerator EndFlavorText(int id)
		{
			yield return new WaitForSeconds(FLAVOR_TEXT_DURATION);
			// Only the newest popup's wait clears the flag.
			if (id == _flavorTextId)
			{
				flavorTextPlaying = false;
			}
		}

		#endregion

		#region Board and tutorial checks

		public bool ValidTouch(TileSlot slot)
		{
			return _puzzleGame.ValidTouch(slot);
		}

		public bool ValidMove(TileSlot[] tileSlotsSwapped)
		{
			return _puzzleGame.ValidMove(tileSlotsSwapped);
		}

		public bool ValidBoostSlotSelectedForTutorial(TileSlot slot)
		{
			return _puzzleGame.ValidBoostSlotSelectedForTutorial(slot);
		}

		public bool InTutorial()
		{
			return _puzzleGame.InTutorial();
		}

		public bool CanCreateSpecialTile(SpecialTileType specialTileType)
		{
			return _puzzleGame.CanCreateSpecialTileType(specialTileType);
		}

		public void UpdateBoardForRotation()
		{
			// Only runs when a level is loaded.
			if (_boardController != null && _puzzleGame != null && _puzzleGame.levelData != null)
			{
				_boardController.UpdateBoardForRotation();
			}
		}

		public void AddMatchedTilesToBoardLevelState(MatchedTiles matchedTiles)
		{
			_boardController.levelState.matchedTiles.Add(matchedTiles);
		}

		public int CurrentTileCountForType(Tile.TileType tileType)
		{
			return _boardController.levelState.tileCounterGame.GetValueOrDefault(tileType);
		}

		#endregion

		#region Recipes (the goal)

		public bool IsRecipeType(IRecipeIngredient recipeIngredient)
		{
			return recipeIngredient != null && _puzzleGame.IsRecipeType(recipeIngredient);
		}

		public bool CanRecipeBeFilledWithMatch(MatchedTiles match)
		{
			return _puzzleGame.WinCondition.CanProgressBeCompleteWithMatch(match);
		}

		public void UpdateWinConditionWithTileRemoval(TileSlot slot, MatchedTiles match, ITilePrimaryProperty primaryProperty)
		{
			// The win condition is updated first, then the piece is counted for the global event.
			_puzzleGame.WinCondition.UpdateProgressWithTileRemoval(slot, this, _boardController, match, primaryProperty);
			CountGlobalEventPiece(match, primaryProperty);
		}

		/// <summary>
		/// A piece of the running global event's goal type counts a point for the match; a normal
		/// piece taken by a special raises the match's multiplier.
		/// </summary>
		void CountGlobalEventPiece(MatchedTiles match, ITilePrimaryProperty primaryProperty)
		{
			// Returns when the piece has no ingredient or the level does not show progress for the
			// global event.
			if (primaryProperty == null || primaryProperty.RecipeIngredient == null || !GlobalEventUtils.ShouldShowGlobalEventProgressForLevelId(CurrentLevelId))
			{
				return;
			}
			// The current event's goal type id is cast to a RecipeType to test the piece against
			// it.
			int goalType = AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(GlobalEventManager.Instance.GetCurrentGlobalEventId());
			if (primaryProperty.RecipeIngredient.FulfillsRecipe((Recipe.RecipeType) goalType))
			{
				// True when the match was set off by a special tile and this piece is not itself a
				// special.
				bool normalMatchedWithSpecial = match != null && match.activatingSpecial != null && match.activatingSpecial.specialTileType != SpecialTileType.None
					&& !(primaryProperty is TilePrimaryPropertySpecial);
				GlobalEventManager.Instance.IncrementGlobalEventPointsEarnedInMatch(normalMatchedWithSpecial);
			}
		}

		public void UpdateWinConditionWithSlotPropertyRemoval(TileSlot slot, TileSlotProperty property)
		{
			_puzzleGame.WinCondition.UpdateProgressWithSlotPropertyRemoval(slot, this, _boardController, property);
		}

		public void AddPendingRemoval(TileSlot slot, MatchedTiles match, ITilePrimaryProperty primaryProperty)
		{
			// Removals with no primary property are not queued.
			if (primaryProperty == null)
			{
				return;
			}
			AddPending(slot, primaryProperty.RecipeIngredient, match);
		}

		public void AddPendingSlotPropertyRemoval(TileSlot slot, TileSlotProperty property)
		{
			AddPending(slot, property.RecipeIngredient, null);
		}

		void AddPending(TileSlot slot, IRecipeIngredient recipeIngredient, MatchedTiles match)
		{
			// Only pieces with a recipe ingredient are queued.
			if (recipeIngredient == null)
			{
				return;
			}
			List<PendingRemoval> pendingRemovals = _boardController.levelState.pendingRemovals;
			PendingRemoval pendingRemoval = new PendingRemoval();
			pendingRemoval.slot = slot;
			pendingRemoval.recipeIngredient = recipeIngredient;
			pendingRemoval.match = match;
			// The index is the entry's place in the list, so the third pending removal gets index
			// 2.
			pendingRemoval.index = pendingRemovals.Count;
			pendingRemovals.Add(pendingRemoval);
		}

		public void ProcessPendingTileRemovals()
		{
			List<PendingRemoval> pendingRemovals = _boardController.levelState.pendingRemovals;
			// The win condition is only called when something is pending.
			if (pendingRemovals.Count > 0)
			{
				_puzzleGame.WinCondition.ProcessPendingTileRemovals(pendingRemovals, this);
			}
		}

		public TilePrimaryPropertyVortex NearestVortexForRecipeIngredient(GameObject startingGameObject, IRecipeIngredient recipeIngredient)
		{
			return _boardController.NearestVortexForRecipeIngredient(startingGameObject, recipeIngredient);
		}

		Vector3 BoardPointToForeground(Vector3 boardPosition)
		{
			// Maps a point seen by the board camera into the foreground camera's space; if either
			// camera is missing the point is returned unchanged.
			CameraManager cameras = CameraManager.Instance;
			if (cameras.GameBoardCamera == null || cameras.ForegroundCamera == null)
			{
				return boardPosition;
			}
			return BoardAnimationRecipe.CameraPointToCameraPoint(cameras.GameBoardCamera, cameras.ForegroundCamera, boardPosition);
		}

		/// <summary>
		/// Flies count ingredients from the slot to the recipe's character; each landing adds
		/// one to the recipe.
		/// </summary>
		public void AddFlyingRecipeAmount(WinConditionRecipe winCondition, RecipeManager.CollectedTile collectedTile, float delay, int amount, int count)
		{
			Recipe recipe = collectedTile.recipe;
			// Flights aim at the gopher baby if the recipe has one, otherwise at the baby,
			// otherwise at Vector3.zero.
			Vector3 target = recipe.gopherBabyController != null ? recipe.gopherBabyController.currentPosition :
				(recipe.babyController != null ? recipe.babyController.currentPosition : Vector3.zero);
			// Makes count flights, all from the slot's world position with the same delay.
			for (int i = 0; i < count; i++)
			{
				BoardAnimationRecipeTargetNormal flightTarget = new BoardAnimationRecipeTargetNormal();
				flightTarget.winCondition = winCondition;
				flightTarget.recipe = recipe;
				_flyingAnimations.Add(BoardAnimationRecipe.MakeObject(flightTarget, recipe, collectedTile.tileSlot.WorldPosition(), target, delay));
			}
		}

		public void AddFlyingVortexAmount(TilePrimaryPropertyVortex vortex, IRecipeIngredient recipeIngredient, TileSlot slot, float delay, int amount, int count)
		{
			// A new Recipe with only its recipeType set from the ingredient's VortexRecipeType is
			// passed to MakeObject.
			Recipe recipe = new Recipe();
			recipe.recipeType = recipeIngredient.VortexRecipeType;
			Vector3 target = BoardPointToForeground(vortex.gameObject.transform.position);
			for (int i = 0; i < count; i++)
			{
				BoardAnimationRecipeTargetVortex flightTarget = new BoardAnimationRecipeTargetVortex();
				flightTarget.vortex = vortex;
				flightTarget.recipeIngredient = recipeIngredient;
				_flyingAnimations.Add(BoardAnimationRecipe.MakeObject(flightTarget, recipe, slot.WorldPosition(), target, delay));
			}
		}

		public void AddFlyingReplayEventTokenAmount(Vector3 position, string tokenImage, float delay)
		{
			// Tokens fly from the given position to the moves text.
			Vector3 target = PuzzleView.movesTextWorldPosition;
			_flyingAnimations.Add(BoardAnimationRecipe.MakeObject(new BoardAnimationRecipeTargetReplayEventToken(), new Recipe(), position, target, delay));
		}

		public void AddThirstyAnimation(Recipe recipe, TileSlot slot)
		{
			// Skips the animation when the recipe has no baby or no baby view.
			if (recipe.babyController == null || recipe.babyController.babyView == null)
			{
				return;
			}
			_flyingAnimations.Add(BoardAnimationThirstyFlying.MakeObject(recipe, BoardPointToForeground(slot.WorldPosition()), recipe.babyController.babyView.gameObject));
		}

		public List<Recipe> FirstNRecipesThatCanBeCleared(Recipe.RecipeState state, int n)
		{
			return _puzzleGame.WinCondition.FirstNRecipesThatCanBeCleared(state, n);
		}

		public void ClearRecipeStateForAllVisibleRecipes(Recipe.RecipeState recipeState)
		{
			_puzzleGame.WinCondition.ClearRecipeStateForAllVisibleRecipes(recipeState, Board);
		}

		public void ClearRecipeStateForVisibleRecipesOfTypeRecipes(Recipe.RecipeState recipeState, Recipe.RecipeType recipeType)
		{
			_puzzleGame.WinCondition.ClearRecipeStateForVisibleRecipesOfTypeRecipes(recipeState, recipeType, Board);
		}

		public void UpdateBlockedState(List<TilePrimaryPropertyVortex> breakableVortices)
		{
			_puzzleGame.WinCondition.UpdateBlockedState(breakableVortices);
		}

		public void UpdateVisibleRecipes()
		{
			_puzzleGame.WinCondition.UpdateVisibleRecipes(Board);
		}

		/// <summary>
		/// True when the number of candy bars on an orangutan level has changed and reached the
		/// level's threshold.
		/// </summary>
		public bool UpdateOrangutanStateFromCandyBars()
		{
			// Counts the board's tiles whose primary property is BreakableOrangutan.
			int count = 0;
			SlotWithTileEnumerator<TileSlot> slots = Board.SlotWithTileEnumerator<TileSlot>();
			while (slots.MoveNext())
			{
				if (slots.Current.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.BreakableOrangutan)
				{
					count++;
				}
			}
			bool changed = count != _lastCandyBarCount;
			_lastCandyBarCount = count;
			int threshold = _puzzleGame.levelData.appLevel.orangutanThreshold;
			// Example with threshold 3: counts of 3, 3, 2, 3 give true, false (unchanged), false
			// (below), true. A threshold of 0 or less never gives true.
			return changed && threshold > 0 && count >= threshold;
		}

		#endregion

		#region Butterflies

		public List<Butterfly> ClearableButterflies()
		{
			// Returns a new list each call, so the caller can call RemoveButterfly while going
			// through it.
			List<Butterfly> clearable = new List<Butterfly>();
			foreach (Butterfly butterfly in _butterflies)
			{
				if (!butterfly.removed)
				{
					clearable.Add(butterfly);
				}
			}
			return clearable;
		}

		public void RemoveButterfly(Butterfly butterfly)
		{
			_butterflies.Remove(butterfly);
		}

		public void AddToButterfliesFlyingToMoveCount()
		{
			_butterfliesFlyingToMoves++;
		}

		public void RemoveFromButterfliesFlyingToMoveCount()
		{
			// Extra removals stop at zero instead of going negative.
			_butterfliesFlyingToMoves = Math.Max(0, _butterfliesFlyingToMoves - 1);
		}

		#endregion

		#region Events

		static AppPuzzleBoard CurrentBoard
		{
			// IsInstantiated is checked before Instance, so with no controller the events are
			// raised with null.
			get { return IsInstantiated() ? Instance.Board : null; }
		}

		public static void TriggerPuzzleGameUpdated()
		{
			OnGameControllerPuzzleGameUpdated();
		}

		public static void TriggerOnBabiesNeedUpdating()
		{
			OnBabiesNeedUpdating(CurrentBoard);
		}

		public static void TriggerOnBabiesNeedEncore()
		{
			OnBabiesNeedEncore(CurrentBoard);
		}

		public static void TriggerOnBlockedBabiesNeedUpdating()
		{
			OnBlockedBabiesNeedUpdating(CurrentBoard);
		}

		public static void TriggerOnGopherReachedTop()
		{
			OnGopherReachedTop(CurrentBoard);
		}

		public static void TriggerOnGopherCompleted()
		{
			OnGopherCompleted(CurrentBoard);
		}

		public static void TriggerOnPriorityRecipeShouldEnter()
		{
			OnPriorityRecipeShouldEnter();
		}

		public static void TriggerOnCandyBarCountUpdated()
		{
			OnCandyBarCountUpdated();
		}

		#endregion
	}
}
