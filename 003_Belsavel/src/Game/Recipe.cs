/*
 * Models one recipe a baby on the board is waiting for: its type, how many ingredients remain, and
 * state flags such as sleepy, thirsty, gopher or blocked by a vortex. Setting the amount or the
 * state pushes the change to the attached baby or gopher controller, which updates its counter or
 * plays the matching animation. SetupBabyAt positions and presents the controller, and
 * HandleFlyTileToBaby and HandleTileReachedBaby bracket each tile in flight, which lets
 * IsCompletePendingAnimation treat a recipe as done before its last tile lands. Initialization
 * readiness depends only on the matching controller's view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core.Initialization;
using Belsavel.Puzzle;

namespace Belsavel.Game {
    [Serializable]
    public class Recipe : IInitializable, IRecipe
    {
        /// <summary>
        /// Members take implicit sequential values, so order matters: Tile1 to Tile6 are 1 to 6,
        /// the special range runs from 7 (4RowAny, equal to SpecialTileMin) to 35 (5Row, equal to
        /// SpecialTileMax), the other types follow up to 56 (Gopher, equal to RecipeTypeMax), and
        /// SleepyRecipe is fixed at 100. The comparer sorts on these numbers, so inserting a member
        /// shifts every later value and the sort order.
        /// </summary>
        public enum RecipeType {
            RecipeTypeNone = 0,
            RecipeTypeTile1,
            RecipeTypeTile2,
            RecipeTypeTile3,
            RecipeTypeTile4,
            RecipeTypeTile5,
            RecipeTypeTile6,
            RecipeTypeNormalTileMax = RecipeTypeTile6,
            RecipeTypeSpecialTileMin,
            RecipeTypeSpecialTile4RowAny = RecipeTypeSpecialTileMin,
            RecipeTypeSpecialTile4RowType1,
            RecipeTypeSpecialTile4RowType2,
            RecipeTypeSpecialTile4RowType3,
            RecipeTypeSpecialTile4RowType4,
            RecipeTypeSpecialTile4RowType5,
            RecipeTypeSpecialTile4RowType6,
            RecipeTypeSpecialTile4ColumnAny,
            RecipeTypeSpecialTile4ColumnType1,
            RecipeTypeSpecialTile4ColumnType2,
            RecipeTypeSpecialTile4ColumnType3,
            RecipeTypeSpecialTile4ColumnType4,
            RecipeTypeSpecialTile4ColumnType5,
            RecipeTypeSpecialTile4ColumnType6,
            RecipeTypeSpecialTile4SquareAny,
            RecipeTypeSpecialTile4SquareType1,
            RecipeTypeSpecialTile4SquareType2,
            RecipeTypeSpecialTile4SquareType3,
            RecipeTypeSpecialTile4SquareType4,
            RecipeTypeSpecialTile4SquareType5,
            RecipeTypeSpecialTile4SquareType6,
            RecipeTypeSpecialTile5CrossAny,
            RecipeTypeSpecialTile5CrossType1,
            RecipeTypeSpecialTile5CrossType2,
            RecipeTypeSpecialTile5CrossType3,
            RecipeTypeSpecialTile5CrossType4,
            RecipeTypeSpecialTile5CrossType5,
            RecipeTypeSpecialTile5CrossType6,
            RecipeTypeSpecialTile5Row,
            RecipeTypeSpecialTileMax = RecipeTypeSpecialTile5Row,
            RecipeTypeMiningRecipe,
            RecipeTypeTileObstacleBreakable,
            RecipeTypeTileSlotHoney,
			RecipeTypeThirstyRecipe,
			RecipeTypeDoomAny,
			RecipeTypeDoomType1,
			RecipeTypeDoomType2,
			RecipeTypeDoomType3,
			RecipeTypeDoomType4,
			RecipeTypeDoomType5,
			RecipeTypeDoomType6,
			RecipeTypeMorphAny,
			RecipeTypeMorphType1,
			RecipeTypeMorphType2,
			RecipeTypeMorphType3,
			RecipeTypeMorphType4,
			RecipeTypeMorphType5,
			RecipeTypeMorphType6,
			RecipeTypeSpreader,
            RecipeTypeTileObstacleSuperLayeredBreakable,
            RecipeTypeGopherBreakable,
            RecipeTypeMax = RecipeTypeGopherBreakable,
            RecipeTypeSleepyRecipe = 100
        }

		/// <summary>
		/// Bit flags, so several can be set at once: 5 means sleepy and thirsty together. None is 0
		/// and cannot be found with a bitwise AND, which is why HasState tests it separately.
		/// </summary>
		public enum RecipeState
		{
			RecipeStateNone = 0,
			RecipeStateSleepy = (1<<0),
			RecipeStateAngry = (1<<1),
			RecipeStateThirsty = (1<<2),
            RecipeStateGopher = (1<<3),
            RecipeStateBlockedByVortex = (1 << 4),
            CollectingAnimation = (1 << 5),
		}
		/// <summary>
		/// RecipeAmountMessage.HasStateSet reads its recipeStateSet integer as these flags.
		/// </summary>
		public enum RecipeStateSet
		{
			RecipeStateSetNone = 0,
			RecipeStateSetSleepy = (1<<0),
			RecipeStateSetAngry = (1<<1),
			RecipeStateSetThirsty = (1<<2),
		}
        public RecipeType recipeType;
        /// <summary>
        /// For a sleepy baby recipe, SetupBabyAt overwrites this with the board's count of
        /// incomplete alarm clocks.
        /// </summary>
        public int blockingRecipeAmount;
        /// <summary>
        /// The amount the recipe started with; the remaining amount lives in _currentRecipeAmount.
        /// </summary>
        public int recipeAmount;
		public int babyId;

        public int index;

        public RecipeType backupRecipeType;
        public int backupAmount;

        /// <summary>
        /// Set true only by the full constructor, so a recipe from the parameterless constructor is
        /// never feedable, since CanBeFed checks this first.
        /// </summary>
        public bool baseRecipeStarted;

        /// <summary>
        /// The full constructor creates exactly one of these two controllers, chosen by babyId; the
        /// other stays null, and most methods branch on which one exists.
        /// </summary>
        public BabyController babyController;
        public GopherBabyController gopherBabyController;

        /// <summary>
        /// Never negative, because SetCurrentRecipeAmount clamps to 0.
        /// </summary>
        private int _currentRecipeAmount;
        public int CurrentRecipeAmount
        {
            get
            {
                return _currentRecipeAmount;
            }
            set
            {
                // Going through the property always refreshes the baby's displayed amount; call
                // SetCurrentRecipeAmount with false to skip that.
                SetCurrentRecipeAmount(value, true);
            }
        }

        private RecipeState _currentRecipeState;
        public RecipeState CurrentRecipeState
        {
            get
            {
                
                return _currentRecipeState;
            }
            // The new value is stored before any animation is chosen, so controller code that
            // reads the state sees the new flags. Only the first matching branch runs, in this
            // order: gopher enter, gopher exit, sleepy exit, thirsty exit, vortex-block exit. For
            // example going from sleepy and thirsty (5) to none runs only the sleepy branch, so
            // SleepToIdle plays and the thirsty drink does not. Entering sleepy, thirsty or a
            // vortex block changes no controller state here.
            set
            {
                // No change - just return
                if (_currentRecipeState == value)
                {
                    return;
                }

                RecipeState previousState = _currentRecipeState;
                
                _currentRecipeState = value;

                // With no normal baby controller (during the full constructor, for gopher recipes,
                // and in the static image helper) only the flags change.
                if (babyController == null)
                {
                    return;
                }

                if (IsEnteringState(RecipeState.RecipeStateGopher, previousState, value))
                {
                    babyController.State = BabyController.BabyState.BabyStateGopherEnter;
                }
                else if (IsExitingState(RecipeState.RecipeStateGopher, previousState, value))
                {
                    // Baby is just animating off the screen
                    babyController.State = BabyController.BabyState.BabyStateGopherExit;
                    babyController.babyView.Refresh();
                }
                else if (IsExitingState(RecipeState.RecipeStateSleepy, previousState, value))
                {
                    // Waking while still thirsty goes to the thirsty pose instead of idle, and the
                    // recipe bubble is not hidden.
                    bool isStillThirsty = ((value & RecipeState.RecipeStateThirsty) != 0);

                    if (isStillThirsty){
                        babyController.State = BabyController.BabyState.BabyStateSleepThirstyToThirsty;
                    }else{
                        babyController.State = BabyController.BabyState.BabyStateSleepToIdle;
                        babyController.babyView.SetRecipeBubbleHidden(true, false);
                    }
                    
                    babyController.babyView.Refresh();
                }                
                else if (IsExitingState(RecipeState.RecipeStateThirsty, previousState, value))
                {
                    babyController.State = BabyController.BabyState.BabyStateThirstyDrink;
                }
                else if(IsExitingState(RecipeState.RecipeStateBlockedByVortex, previousState, value)) {
                    if (babyController.babyView != null)
                    {
                        babyController.babyView.HideBlockedRecipeIfNecessary();
                    }
                    // The controller flag is cleared even when there is no view to update.
                    babyController.BlockedByVortex = false;
                }
            }
        }

        /// <summary>
        /// True only for the four obstacle-style types listed; every other type, including
        /// SleepyRecipe and ThirstyRecipe, returns false.
        /// </summary>
        public static bool IsFiniteResourceRecipe(RecipeType recipeType)
        {
            switch (recipeType)
            {
                case RecipeType.RecipeTypeMiningRecipe:
                case RecipeType.RecipeTypeTileObstacleBreakable:
                case RecipeType.RecipeTypeTileObstacleSuperLayeredBreakable:
                case RecipeType.RecipeTypeGopherBreakable:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// One shared static instance, so callers can sort without creating a comparer.
        /// </summary>
        public static IComparer<Recipe> descendingComparer = new DescendingPriorityComparer();
        public class DescendingPriorityComparer : IComparer<Recipe>
        {
            /// <summary>
            /// Orders by the numeric recipeType, then by babyController.position; a positive result
            /// means x sorts after y, so List.Sort with this comparer puts lower types and lower
            /// positions first. Example: types 3 and 21 put 3 first, and two type 3 recipes at
            /// positions 2 and 0 put position 0 first. When types tie, babyController is read, so
            /// both recipes need one.
            /// </summary>
            public int Compare(Recipe x, Recipe y)
            {
                // Compare by priority (recipeType, position)
                if (x.recipeType > y.recipeType)
                {
                    return 1;
                }
                else if (x.recipeType == y.recipeType)
                {
                    if (x.babyController.position > y.babyController.position)
                    {
                        return 1;
                    }
                    else if (x.babyController.position < y.babyController.position)
                    {
                        return -1;
                    }

                    return 0;
                }
                return -1;
            }
        }

        /// <summary>
        /// Leaves both controllers null and baseRecipeStarted false; the static IngredientImage
        /// helper builds recipes this way.
        /// </summary>
        public Recipe() { }
        
        public Recipe(RecipeType recipeType_,
                      int blockingRecipeAmount_,
                      int recipeAmount_,
                      RecipeState state_,
                      int babyId_,
                      int index_,
                      RecipeType backupRecipeType_,
                      int backupAmount_)
        {
            recipeType = recipeType_;
            blockingRecipeAmount = blockingRecipeAmount_;
            recipeAmount = recipeAmount_;
            // Amount and state go through their properties while both controllers are still null,
            // so neither refreshes a view nor plays an animation; the controllers are created
            // last, with this recipe already filled in.
            CurrentRecipeAmount = recipeAmount_;
            CurrentRecipeState = state_;
            babyId = babyId_;
            index = index_;
            backupRecipeType = backupRecipeType_;
            backupAmount = backupAmount_;
            baseRecipeStarted = true;

            // The gopher id selects the gopher controller; any other id, including 0 or a negative
            // one, gets a normal baby controller.
            if (babyId_ == RecipeManager.GOPHER_BABY_ID)
            {
                gopherBabyController = new GopherBabyController(this);
            }
            else
            {
                babyController = new BabyController(this);
            }
        }

        public bool IsComplete()
        {
            // Since the amount is clamped at 0, this is true exactly when it is 0.
            return CurrentRecipeAmount <= 0;
        }

        public bool IsCompletePendingAnimation()
        {
            // Counts tiles still flying as already delivered: with 2 remaining and 2 tiles in
            // flight this is true. It reads babyController, so it needs a recipe that has a normal
            // baby.
            return this.CurrentRecipeAmount <= this.babyController.TilesFlyingToBaby || this.babyController.recipeCompleted;
        }

        public bool CanBeUsedForBaby()
        {
            // A babyId of 0 or below marks a recipe that no baby can use.
            return babyId > 0;
        }

		/// <summary>
		/// Feedable only with no flags at all, or with exactly the vortex-block flag; any
		/// combination such as blocked plus sleepy (17) returns false.
		/// </summary>
		public bool CanBeFed()
		{
            if (!baseRecipeStarted)
            {
                return false;
            }
			if(HasState(RecipeState.RecipeStateNone)){
				return true;
			}
            if(this.CurrentRecipeState == RecipeState.RecipeStateBlockedByVortex && this.CurrentRecipeType() == this.recipeType){
                return true;
            }
			return false;
		}

        public bool HasState(RecipeState state)
        {
            // None needs its own test because any value AND 0 is 0, so HasState(None) is true only
            // when no flag is set. Any other query is true when any of its bits is set:
            // HasState(Sleepy | Thirsty) is true for a recipe that is only thirsty.
            if (this.CurrentRecipeState == RecipeState.RecipeStateNone && state == RecipeState.RecipeStateNone)
            {
                return true;
            }

			return ((CurrentRecipeState & state) != 0);
        }
		
		/// <summary>
		/// Sleepy takes priority: a recipe that is both sleepy and thirsty reports SleepyRecipe
		/// (100), not ThirstyRecipe (39).
		/// </summary>
		public RecipeType CurrentRecipeType()
		{
			if (HasState (RecipeState.RecipeStateSleepy))
			{
				return RecipeType.RecipeTypeSleepyRecipe;
			}
			if (HasState (RecipeState.RecipeStateThirsty))
			{
				return RecipeType.RecipeTypeThirstyRecipe;
			}
			
			return recipeType;
		}
		
        /// <summary>
        /// Uses the same sleepy-then-thirsty priority as CurrentRecipeType, then maps recipeType to
        /// an image name; any type not listed, such as the doom or morph types, falls back to the
        /// tile 1 image.
        /// </summary>
        public string IngredientImage()
        {
            if (HasState(RecipeState.RecipeStateSleepy))
            {
                return "alarm0_ui.png";
            }

            if (HasState(RecipeState.RecipeStateThirsty))
            {
                return "drop_target_texture.png";
            }

			switch(this.recipeType){
            	case RecipeType.RecipeTypeTile1:
	                return "type1_ui.png";
	            case RecipeType.RecipeTypeTile2:
	                return "type2_ui.png";
	            case RecipeType.RecipeTypeTile3:
	                return "type3_ui.png";
            	case RecipeType.RecipeTypeTile4:
	                return "type4_ui.png";
            	case RecipeType.RecipeTypeTile5:
	                return "type5_ui.png";
            	case RecipeType.RecipeTypeTile6:
	                return "type6_ui.png";
            	case RecipeType.RecipeTypeTileObstacleBreakable:
	                return "breakable1_ui.png";
            	case RecipeType.RecipeTypeMiningRecipe:
                	return "breakable_mining_recipe_ui.png";
            	case RecipeType.RecipeTypeTileSlotHoney:
	                return "honey_texture.png";
            	case RecipeType.RecipeTypeSpecialTile4ColumnAny:
	                return "all_row.png";
	            case RecipeType.RecipeTypeSpecialTile4SquareAny:
	                return "all_bomb.png";
	            // SpecialTileMin has the same value as SpecialTile4RowAny, so this is the case
	            // that 4RowAny recipes reach.
	            case RecipeType.RecipeTypeSpecialTileMin:
	                return "all_column.png";
	            case RecipeType.RecipeTypeSpecialTile5CrossAny:
	                return "all_cross.png";
	            case RecipeType.RecipeTypeSpecialTile4SquareType1:
	                return "pieces_128_red_bomb_texture.png";
	            case RecipeType.RecipeTypeSpecialTile4SquareType2:
	                return "pieces_128_yellow_bomb_texture.png";
	            case RecipeType.RecipeTypeSpecialTile4SquareType3:
	                return "pieces_128_blue_bomb_texture.png";
	            case RecipeType.RecipeTypeSpecialTile4SquareType4:
	                return "pieces_128_orange_bomb_texture.png";
	            case RecipeType.RecipeTypeSpecialTile4SquareType5:
	                return "pieces_128_green_bomb_texture.png";
	            case RecipeType.RecipeTypeSpecialTile4SquareType6:
	                return "pieces_128_purple_bomb_texture.png";
	            case RecipeType.RecipeTypeSpecialTile5Row:
	                return "rainbow.png";
            					
				default:
					return "type1_ui.png";
			}
        } // IngredientImage

        // The image a recipe of this type in this state shows.
        public static string IngredientImage(RecipeState state, RecipeType type)
        {
            Recipe recipe = new Recipe();
            recipe.recipeType = type;
            // Set through the property; with no controller the setter only stores the flags.
            recipe.CurrentRecipeState = state;
            return recipe.IngredientImage();
        }

        /// <summary>
        /// For a sleepy baby recipe this first copies the board's incomplete alarm clock count into
        /// blockingRecipeAmount. A normal baby then gets its position and has the vortex-block flag
        /// set or cleared from the board before being presented; gopher recipes get only a position
        /// and are never marked as blocked.
        /// </summary>
        public void SetupBabyAt(GameObject parent, int position, AppPuzzleBoard board)
        {
            if (CanBeUsedForBaby() && HasState(RecipeState.RecipeStateSleepy))
            {
                blockingRecipeAmount = board.IncompleteAlarmClockCount();
            }

            if (babyController != null)
            {
                babyController.position = position;

                bool vortexBlocksRecipe = board.VorticesBlockRecipeType(this.recipeType);
                if (vortexBlocksRecipe)
                {
                    this.babyController.BlockedByVortex = true;
                    // Setting the flag runs no animation branch. Clearing it below, when it was
                    // set, reaches the vortex-exit branch, which hides the blocked bubble; when it
                    // was not set, the setter returns early because nothing changed.
                    this.CurrentRecipeState |= Recipe.RecipeState.RecipeStateBlockedByVortex;
                }
                else
                {
                    this.babyController.BlockedByVortex = false;
                    this.CurrentRecipeState &= ~Recipe.RecipeState.RecipeStateBlockedByVortex;
                }

                BabyController.Present(parent, babyController);
            }
            else if (gopherBabyController != null)
            {
                gopherBabyController.position = position;
                GopherBabyController.Present(parent, gopherBabyController);
            }
        } // SetupBabyAt

        /// <summary>
        /// Sets the current recipe amount while allowing whether or not to update the recipe text
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="refresh"></param>
        public void SetCurrentRecipeAmount(int amount, bool refresh)
        {
            // no-op?
            if (_currentRecipeAmount == amount)
            {
                return;
            }

            // The equality check runs before clamping, so asking for -3 when the amount is 0 still
            // gets past it, stores 0 again and refreshes; -3 on an amount of 5 stores 0.
            _currentRecipeAmount = Mathf.Max(amount, 0);

            if (refresh)
            {
                if (babyController != null && babyController.babyView != null)
                {
                    babyController.UpdateAmount();
                }
                else if (gopherBabyController != null && gopherBabyController.babyView != null)
                {
                    gopherBabyController.UpdateAmount();
                }
            }
            else
            {
                // With refresh false only the normal baby controller is touched, so this path
                // needs babyController to be non-null.
                babyController.fedPreIntro = true;
            }
        }

        /// <summary>
        /// Example: for Sleepy, going from None (0) to Sleepy and Thirsty (5) is entering; going
        /// from 5 to Thirsty (4) is exiting Sleepy and neither entering nor exiting Thirsty.
        /// </summary>
        public bool IsEnteringState(RecipeState stateToCheck, RecipeState previousState, RecipeState nextState)
        {
            bool isAlreadyInState = ((previousState & stateToCheck) != 0);
            bool isNewToState = ((nextState & stateToCheck) != 0);

            return !isAlreadyInState && isNewToState;
        }

        public bool IsExitingState(RecipeState stateToCheck, RecipeState previousState, RecipeState nextState)
        {
            bool wasInState = ((previousState & stateToCheck) != 0);
            bool isInState = ((nextState & stateToCheck) != 0);

            return wasInState && !isInState;
        }

        /// <summary>
        /// The existing controller's babyView is read without a check, so it must be set; null is
        /// returned only when the recipe has no controller.
        /// </summary>
        public GameObject FlyTarget()
        {
            if (babyController != null)
            {
                return babyController.babyView.flyTarget;
            }
            else if (gopherBabyController != null)
            {
                return gopherBabyController.babyView.flyTarget;
            }
            
            return null;
        }

        /// <summary>
        /// Pair each call with HandleTileReachedBaby; the counter between the two lets
        /// IsCompletePendingAnimation count tiles still in flight.
        /// </summary>
        public void HandleFlyTileToBaby()
        {
            if (babyController != null)
            {
                babyController.TilesFlyingToBaby += 1;
            }
            else if (gopherBabyController != null)
            {
                gopherBabyController.TilesFlyingToBaby += 1;
            }
        }

        public void HandleTileReachedBaby()
        {
            if (babyController != null)
            {
                babyController.TilesFlyingToBaby -= 1;
            }
            else if (gopherBabyController != null)
            {
                gopherBabyController.TilesFlyingToBaby -= 1;
            }
        }

        #region IInitializable implementation

        /// <summary>
        /// Never reports an error or failure; readiness comes only from IsInitialized.
        /// </summary>
        public string InitializeErrorMessage
        {
            get
            {
                return null;
            }
        }

        public bool InitializedFailed
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the controller that matches babyId, not whichever one exists: a gopher-id recipe
        /// is ready only when its gopher view has initialized, any other recipe only when its baby
        /// view has.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                if (babyId != RecipeManager.GOPHER_BABY_ID)
                {
                    if (babyController == null)
                    {
                        return false;
                    }

                    if (babyController.babyView == null)
                    {
                        return false;
                    }

                    if (!babyController.babyView.isInitialized)
                    {
                        return false;
                    }
                }
                else
                {
                    if (gopherBabyController == null)
                    {
                        return false;
                    }

                    if (gopherBabyController.babyView == null)
                    {
                        return false;
                    }

                    if (!gopherBabyController.babyView.isInitialized)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Does nothing, so IsInitialized stays false until the controller's view reports itself
        /// initialized.
        /// </summary>
        public void Initialize()
        {
        }

        public void InitializeBeforeLogin()
        {
        }
        #endregion
    }
}
