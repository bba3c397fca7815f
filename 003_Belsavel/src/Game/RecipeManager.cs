/*
 * Tracks the recipes a puzzle level asks the player to feed to babies. SetupForLevel assigns a
 * baby to each recipe type, picks a wave or individual delegate that owns the HUD and queued
 * recipe lists, then queues the level's recipes and has the delegate fill the HUD. During play,
 * RecipeTypesForCollectedTypes assigns collected tiles to recipes, and AddTileToRecipe counts them
 * down. UpdateBlockedState, ClearRecipeState and the resource adjustment change recipe states and
 * amounts. A non-null gopherRecipe marks gopher mode, in which only the gopher recipe receives
 * tiles and the HUD recipes carry the gopher flag. Most instance methods read _delegate or the
 * baby map, so SetupForLevel must run before them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Puzzle;
using UnityEngine;

namespace Belsavel.Game
{
    public class RecipeManager
    {
        /// <summary>
        /// Gets one baby id per accepted queued recipe, in queue order and with repeats, and is
        /// replaced by a new list on each SetupForLevel. The encore methods deduplicate it before
        /// use.
        /// </summary>
        public List<int> babyIds;
        /// <summary>
        /// Maps each recipe type to the baby that feeds it. It is rebuilt on each SetupForLevel and
        /// consulted for recipes whose message carries babyId 0.
        /// </summary>
        public Dictionary<Recipe.RecipeType, int> recipeToBabyIdMap;
        /// <summary>
        /// Baby id that marks a gopher entry in level data and in Recipe.babyId; AddTileToRecipe
        /// routes on it.
        /// </summary>
        public static int GOPHER_BABY_ID = -1;
        /// <summary>
        /// Template taken from the level's gopher entry. EnterGopherMode copies its type and amount
        /// into a fresh gopherRecipe, so each entry into gopher mode starts from the full amount.
        /// While it is null, EnterGopherMode does nothing.
        /// </summary>
        public Recipe gopherOriginalRecipe = null;
        /// <summary>
        /// Set by EnterGopherMode and cleared by ExitGopherMode. While it is non-null, tile
        /// routing, visibility updates, FirstNRecipesThatCanBeCleared and HasTilesFlyingToRecipe
        /// all take their gopher branch.
        /// </summary>
        public Recipe gopherRecipe = null;

        /// <summary>
        /// The backing delegates start as empty lambdas that no subscriber holds and so can never
        /// remove, which lets the Trigger methods invoke them without a null check. Being static,
        /// they are shared by every RecipeManager.
        /// </summary>
        static Action babiesCanExit = () => { };
        static Action babiesCanEnter = () => { };
        static Action babiesEntered = () => { };
        static Action babiesExited = () => { };
        /// <summary>
        /// Explicit add and remove accessors keep the backing delegate private, so outside code can
        /// subscribe but only the Trigger methods raise the event.
        /// </summary>
        public static event Action OnBabiesCanExit
        {
            add { babiesCanExit += value; }
            remove { babiesCanExit -= value; }
        }
        public static event Action OnBabiesCanEnter
        {
            add { babiesCanEnter += value; }
            remove { babiesCanEnter -= value; }
        }
        public static event Action OnBabiesEntered
        {
            add { babiesEntered += value; }
            remove { babiesEntered -= value; }
        }
        public static event Action OnBabiesExited
        {
            add { babiesExited += value; }
            remove { babiesExited -= value; }
        }
        /// <summary>
        /// The orangutan warning's cues, heard by OrangutanWarningView. Nothing in this version
        /// says when they fall due, so nothing raises them.
        /// </summary>
        public static event Action OnOrangutanWarningShouldPlay = delegate { };
        public static event Action OnOrangutanFinalWarningShouldStart = delegate { };
        public static event Action OnOrangutanFinalWarningShouldEnd = delegate { };

        /// <summary>
        /// Chosen in SetupForLevel by level type; it owns the HUD, queued and all-recipe lists. It
        /// is null before the first setup.
        /// </summary>
        IRecipeManagerDelegate _delegate;

        /// <summary>
        /// Returns the delegate's own list, so callers that add or remove entries change what this
        /// manager sees.
        /// </summary>
        public List<Recipe> RecipesInHud
        {
            get { return _delegate.RecipesInHud; }
        }

        public IList QueuedRecipes
        {
            get { return _delegate.QueuedRecipes; }
        }

        /// <summary>
        /// Order matters here. The baby map must exist before queuing, because recipes without an
        /// explicit baby look theirs up in it. The delegate must exist before
        /// SetupQueuedRecipesWithLevelData adds to it and before SetupRecipesInHud runs.
        /// </summary>
        public void SetupForLevel(AppLevelDataMessage levelData)
        {
            AppLevelMessage message = levelData.appLevel;
            this.babyIds = new List<int>();
            // The level's page id is passed as the world id used to fetch the player's babies.
            SetupRecipeTypeToBabyIdMapForLevelData(message, levelData.levelData.pageId,
                                                   levelData.appLevel.babyRareProbability);
            if (message.goal.levelType == LevelType.Wave)
            {
                _delegate = new WaveRecipeManagerDelegate();
            }
            else
            {
                _delegate = new IndividualRecipeManagerDelegate();
            }

            SetupQueuedRecipesWithLevelData(message);
            _delegate.SetupRecipesInHud();
        }

        /// <summary>
        /// Assigns babies to recipe types in three ways. A positive babyId in the message fixes the
        /// baby, GOPHER_BABY_ID records the gopher template instead, and babyId 0 leaves the type
        /// to a random draw from a pool. Other negative ids are skipped.
        /// </summary>
        void SetupRecipeTypeToBabyIdMapForLevelData(AppLevelMessage message, int worldId, float babyRareProbability)
        {
            recipeToBabyIdMap = new Dictionary<Recipe.RecipeType, int>();
            var babies = BabyManager.Instance.UserBabiesForWorld(worldId);
            // The preselected babies are the set the random pool is refilled from whenever it runs
            // dry.
            var preselectedBabies = BabyManager.Instance.FilterUserBabiesForMetaBabies(babies,
                                                                                       BabyManager.BabyFilter.BabyFilterUnspecified,
                                                                                       BabyManager.BabyFilter.BabyFilterYes,
                                                                                       BabyManager.BabyFilter.BabyFilterNo,
                                                                                       BabyManager.BabyFilter.BabyFilterUnspecified);
            // Types with no fixed baby are collected once each, in first-seen order, so each gets
            // exactly one draw below.
            List<Recipe.RecipeType> unpredeterminedRecipeTypes = new List<Recipe.RecipeType>();
            for (int i = 0; i < message.goal.recipes.Count; i++)
            {
                foreach (var recipeAmount in message.goal.recipes[i].data)
                {
                    RecipeAmountMessage recipeAmountMessage = recipeAmount.Key;
                    if (recipeAmountMessage.babyId != 0)
                    {
                        if (recipeAmountMessage.babyId > 0)
                        {
                            recipeToBabyIdMap.Update(recipeAmountMessage.recipeType, recipeAmountMessage.babyId);
                        }
                        else if (recipeAmountMessage.babyId == GOPHER_BABY_ID)
                        {
                            // The gopher amount is the entry's dictionary value, as for ordinary
                            // recipes; a later gopher entry replaces an earlier one.
                            this.gopherOriginalRecipe = new Recipe(recipeAmountMessage.recipeType, 0, recipeAmount.Value, Recipe.RecipeState.RecipeStateNone,
                                                                   GOPHER_BABY_ID, 1, Recipe.RecipeType.RecipeTypeNone, 0);
                        }
                    }
                    else if (!unpredeterminedRecipeTypes.Contains(recipeAmountMessage.recipeType))
                    {
                        unpredeterminedRecipeTypes.Add(recipeAmountMessage.recipeType);
                    }
                }
            }

            var availableBabies = new Dictionary<int, MetaBabyMessage>();
            // The rare roll happens on every setup, whatever the probability. On success one rare
            // baby is drawn and put alone in the pool, so it goes to the first type that needs a
            // random baby.
            var rareProb = RandomNumberGenerator.Instance.NextDouble();
            var hasRare = rareProb < babyRareProbability ? BabyManager.BabyFilter.BabyFilterYes : BabyManager.BabyFilter.BabyFilterNo;
            if (hasRare == BabyManager.BabyFilter.BabyFilterYes)
            {
                var rareBabies = BabyManager.Instance.FilterUserBabiesForMetaBabies(babies,
                                                                                    BabyManager.BabyFilter.BabyFilterUnspecified,
                                                                                    BabyManager.BabyFilter.BabyFilterYes,
                                                                                    BabyManager.BabyFilter.BabyFilterYes,
                                                                                    BabyManager.BabyFilter.BabyFilterUnspecified);
                var rareBabyIndex = RandomNumberGenerator.Instance.RandForMaxSeeded(Int32.MaxValue);
                var rareBaby = BabyManager.Instance.SelectRandomBabyFromBabies(rareBabies, rareBabyIndex);
                // If the rare filter yields nobody, the pool stays empty and the first type draws
                // from the preselected babies instead.
                if (rareBaby != null)
                {
                    availableBabies.Add(rareBaby.id, rareBaby);
                }
            }

            // Babies are drawn without replacement, and the pool refills only when empty. Example:
            // with types A, B and C, rare baby R and preselected P1 and P2, A gets R and the pool
            // refills. B then gets one of P1 and P2, and C gets the other; a fourth type would
            // trigger another refill.
            for (int i = 0; i < unpredeterminedRecipeTypes.Count; i++)
            {
                var recipeType = unpredeterminedRecipeTypes[i];
                if (availableBabies.Count == 0)
                {
                    foreach (var preselectedBaby in preselectedBabies)
                    {
                        availableBabies.Add(preselectedBaby.id, preselectedBaby);
                    }
                }

                var randomBabyIndex = RandomNumberGenerator.Instance.RandForMaxSeeded(Int32.MaxValue);

                // Removing the drawn id makes the next type get a different baby until the next
                // refill.
                var babyId = BabyManager.Instance.SelectRandomBabyFromBabies(availableBabies.Values, randomBabyIndex).id;
                recipeToBabyIdMap.Update(recipeType, babyId);
                availableBabies.Remove(babyId);
            }
        }

        /// <summary>
        /// Builds one Recipe per entry of each goal group and keeps it only when CanBeUsedForBaby
        /// accepts it; the group index i goes to the delegate with it.
        /// </summary>
        public void SetupQueuedRecipesWithLevelData(AppLevelMessage message)
        {
            int queuedRecipeIndex = 0;
            for (int i = 0; i < message.goal.recipes.Count; i++)
            {
                foreach (var recipeAmount in message.goal.recipes[i].data)
                {
                    RecipeAmountMessage recipeAmountMessage = recipeAmount.Key;
                    // The message's raw state bits are cast straight to the flag enum.
                    Recipe.RecipeState recipeState = (Recipe.RecipeState)recipeAmountMessage.recipeState;
                    if (message.ContainsVortexForRecipeType(recipeAmountMessage.recipeType))
                    {
                        recipeState = Recipe.RecipeState.RecipeStateBlockedByVortex | recipeState;
                    }

                    // When the level supplies probabilities, the state is rolled again from the
                    // message's own recipeState bits, keeping any vortex flag set above.
                    if (message.recipeProbabilities != null)
                    {
                        recipeState = CalculatedRecipeStateForRecipe(recipeAmountMessage, message.recipeProbabilities.data)
                                      | (recipeState & Recipe.RecipeState.RecipeStateBlockedByVortex);
                    }

                    // An explicit nonzero id in the message wins, including GOPHER_BABY_ID.
                    // Otherwise the map's baby is used, and a type absent from the map gives 0.
                    int babyId = recipeAmountMessage.babyId != 0
                        ? recipeAmountMessage.babyId
                        : recipeToBabyIdMap.GetValueOrDefault(recipeAmountMessage.recipeType);
                    var addedRecipe = new Recipe(recipeAmountMessage.recipeType, 0, recipeAmount.Value, recipeState, babyId,
                                 queuedRecipeIndex, recipeAmountMessage.backupRecipeType, recipeAmountMessage.backupAmount);
                    // queuedRecipeIndex advances only for accepted recipes, so queue indices stay
                    // contiguous. Example: for entries X, Y and Z with Y rejected, X gets 0 and Z
                    // gets 1.
                    if (addedRecipe.CanBeUsedForBaby())
                    {
                        _delegate.AddToQueuedRecipes(addedRecipe, i);
                        babyIds.Add(addedRecipe.babyId);
                        queuedRecipeIndex++;
                    }
                }
            }
        }

        public int NumberOfIncompleteRecipes()
        {
            return _delegate.NumberOfIncompleteRecipes();
        }

        // Checks which recipes the given recipe ingredient belongs to, and returns an associated dictionary
        // mapping matches -> information about the matched ingredient

        public CollectedTiles RecipeTypesForCollectedTypes(List<PendingRemoval> collectedTiles)
        {
            // Gopher path: while the gopher recipe's baby is unfinished and it can be fed, it
            // alone receives tiles and HUD recipes get none. On this path queuedRecipesUsed is
            // null and removalDelay stays 0.
            if (this.gopherRecipe != null && !this.gopherRecipe.gopherBabyController.recipeCompleted && this.gopherRecipe.CanBeFed())
            {
                Dictionary<int, CollectedTile> recipeToTileIndexes = new Dictionary<int, CollectedTile>();
                int removedCount = 0;
                // Remaining need is CurrentRecipeAmount minus the tiles already flying to the
                // baby, and it drops with each tile taken. Example: an amount of 4 with 1 tile in
                // flight takes at most 3 tiles from this batch.
                int recipeAmount = this.gopherRecipe.CurrentRecipeAmount;
                for (int i = 0; i < collectedTiles.Count; i++)
                {
                    TileSlot tileSlot = collectedTiles[i].slot;
                    int index = i;
                    // The check runs before each tile, so the loop stops at the first tile after
                    // the need reaches zero.
                    if (recipeAmount - this.gopherRecipe.gopherBabyController.TilesFlyingToBaby <= 0)
                    {
                        break;
                    }
                    if (!recipeToTileIndexes.ContainsKey(index))
                    {
                        if (collectedTiles[i].recipeIngredient.FulfillsRecipe(this.gopherRecipe.recipeType))
                        {
                            recipeAmount--;

                            CollectedTile tile = new CollectedTile();
                            tile.tileSlot = tileSlot;
                            tile.recipeIngredient = collectedTiles[i].recipeIngredient;
                            tile.recipe = this.gopherRecipe;
                            tile.index = index;
                            tile.emittedFromVortex = collectedTiles[i].emittedFromVortex;

                            recipeToTileIndexes.Add(index, tile);
                            removedCount++;
                        }
                    }
                }

                return new CollectedTiles { recipes = recipeToTileIndexes, queuedRecipesUsed = null, numberOfRemovedTiles = removedCount };
            }
            HashSet<Recipe> queuedRecipesUsed = new HashSet<Recipe>();
            List<Recipe> incompleteRecipes = new List<Recipe>();
            // Only HUD recipes whose baby hasn't completed and that CanBeFed compete for tiles.
            for (int i = 0; i < _delegate.RecipesInHud.Count; i++)
            {
                Recipe recipe = _delegate.RecipesInHud[i];
                if (!recipe.babyController.recipeCompleted && recipe.CanBeFed())
                {
                    incompleteRecipes.Add(recipe);
                }
            }
            // Recipe.descendingComparer decides which recipe claims first, since each recipe takes
            // all the tiles it needs before the next one looks.
            incompleteRecipes.Sort(Recipe.descendingComparer);
            List<Recipe> recipesToRemove = new List<Recipe>(_delegate.RecipesInHud);

            // Keyed by the tile's index in collectedTiles, so the ContainsKey check below gives
            // each tile to at most one recipe.
            Dictionary<int, CollectedTile> recipeToTileIndex = new Dictionary<int, CollectedTile>();
            int removedTiles = 0;
            for (int i = 0; i < incompleteRecipes.Count; i++)
            {
                Recipe recipe = incompleteRecipes[i];
                // Need is counted as on the gopher path. Example: recipes needing 2 and 1 of the
                // same type, with three matching tiles, get indices 0 and 1 for the first in
                // sorted order and index 2 for the second.
                int recipeAmount = recipe.CurrentRecipeAmount;
                for (int j = 0; j < collectedTiles.Count; j++)
                {
                    TileSlot tileSlot = collectedTiles[j].slot;
                    int index = j;
                    if (recipeAmount - recipe.babyController.TilesFlyingToBaby <= 0)
                    {
                        recipesToRemove.Add(recipe);
                        break;
                    }
                    if (!recipeToTileIndex.ContainsKey(index))
                    {
                        if (collectedTiles[j].recipeIngredient.FulfillsRecipe(recipe.recipeType))
                        {

                            recipeAmount--;

                            CollectedTile tile = new CollectedTile();
                            tile.tileSlot = tileSlot;
                            tile.recipeIngredient = collectedTiles[j].recipeIngredient;
                            tile.recipe = recipe;
                            // Tiles that came from a match carry that match's removal delay;
                            // others keep 0.
                            if (collectedTiles[j].match != null)
                            {
                                tile.removalDelay = collectedTiles[j].match.RemovalDelay;
                            }
                            tile.index = index;
                            tile.emittedFromVortex = collectedTiles[j].emittedFromVortex;
                            recipeToTileIndex.Add(index, tile);
                            removedTiles++;

                            // A matched recipe that is not in the HUD list is reported in
                            // queuedRecipesUsed.
                            if (!_delegate.RecipesInHud.Contains(recipe))
                            {
                                queuedRecipesUsed.Add(recipe);
                            }
                            else
                            {
                                if (recipeAmount <= 0)
                                {
                                    recipesToRemove.Remove(recipe);
                                }
                            }
                        }
                    }
                }
            }
            // numberOfRemovedTiles equals the number of entries in recipes.
            return new CollectedTiles { recipes = recipeToTileIndex, queuedRecipesUsed = queuedRecipesUsed, numberOfRemovedTiles = removedTiles };
        }

        /// <summary>
        /// Answers whether the ingredient fits any HUD recipe not yet complete; the gopher recipe
        /// and queued recipes are not consulted.
        /// </summary>
        public bool IsRecipeType(IRecipeIngredient recipeIngredient)
        {
            for (int i = 0; i < _delegate.RecipesInHud.Count; i++)
            {
                Recipe recipe = _delegate.RecipesInHud[i];
                if (!recipe.IsComplete())
                {
                    if (recipeIngredient.FulfillsRecipe(recipe.recipeType))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Counts one delivered tile. A gopher-id recipe decrements gopherRecipe if gopher mode is
        /// still on; any other recipe decrements each HUD entry that Equals it. A recipe absent
        /// from the HUD changes nothing.
        /// </summary>
        public void AddTileToRecipe(Recipe recipe)
        {
            if (recipe.babyId == GOPHER_BABY_ID)
            {
                if (this.gopherRecipe != null)
                    this.gopherRecipe.CurrentRecipeAmount -= 1;
                return;
            }
            for (int index = 0; index < RecipesInHud.Count; index++)
            {
                if (RecipesInHud[index].Equals(recipe))
                {
                    RecipesInHud[index].CurrentRecipeAmount -= 1;
                }
            }

        }
        /// <summary>
        /// Forces the goal by emptying the queue and setting every HUD recipe's remaining amount to
        /// 0.
        /// </summary>
        public void Complete()
        {
            _delegate.QueuedRecipes.Clear();
            for (int i = 0; i < _delegate.RecipesInHud.Count; i++)
            {
                Recipe recipe = _delegate.RecipesInHud[i];
                recipe.CurrentRecipeAmount = 0;
            }
        }

        /// <summary>
        /// Done only when the queue is empty and every HUD recipe is complete pending animation; an
        /// empty queue with an empty HUD also counts as done.
        /// </summary>
        public bool IsComplete()
        {
            if (_delegate.QueuedRecipes.Count > 0)
            {
                return false;
            }

            for (int i = 0; i < _delegate.RecipesInHud.Count; i++)
            {
                Recipe recipe = _delegate.RecipesInHud[i];
                if (!recipe.IsCompletePendingAnimation())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Destroys the baby controllers of every recipe the delegate holds, plus the gopher's; the
        /// lists themselves are left as they are.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < _delegate.AllRecipes.Count; i++)
            {
                Recipe recipe = _delegate.AllRecipes[i];
                recipe.babyController.Destroy();
            }

            if (gopherRecipe != null)
            {
                this.gopherRecipe.gopherBabyController.Destroy();
            }
        }

        /// <summary>
        /// In gopher mode the delegate's HUD update is skipped entirely; the only work is flagging
        /// the gopher controller once its recipe is complete.
        /// </summary>
        public void UpdateVisibleRecipes(IPuzzleBoard board)
        {
            if (gopherRecipe != null)
            {
                if (gopherRecipe.IsComplete())
                {
                    gopherRecipe.gopherBabyController.recipeCompleted = true;
                    return;
                }
                return;
            }
            _delegate.UpdateVisibleRecipes(board, this);
        }

        /// <summary>
        /// Checks the gopher baby first, then the HUD babies; queued recipes are not checked.
        /// </summary>
        public bool HasTilesFlyingToRecipe()
        {
            if (gopherRecipe != null && gopherRecipe.gopherBabyController.TilesFlyingToBaby > 0)
            {
                return true;
            }

            for (int i = 0; i < RecipesInHud.Count; i++)
            {
                Recipe recipe = RecipesInHud[i];
                if (recipe.babyController.TilesFlyingToBaby > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Syncs each HUD recipe's vortex flag with the breakable vortices now on the board. A
        /// recipe counts as blocked when at least one vortex matches its type.
        /// </summary>
        public void UpdateBlockedState(List<TilePrimaryPropertyVortex> breakableVortices)
        {
            for (int i = 0; i < RecipesInHud.Count; i++)
            {
                Recipe recipe = RecipesInHud[i];
                bool vortexRecipeMatch = false;
                for (int j = 0; j < breakableVortices.Count; j++)
                {
                    if (breakableVortices[j].message.MatchesRecipe(recipe.recipeType))
                    {
                        vortexRecipeMatch = true;
                        break;
                    }
                }

                if (vortexRecipeMatch)
                {
                    // The flag and baby state change only on the first blocking pass, and the baby
                    // state only once baseRecipeStarted. The view's show call still runs on every
                    // pass while a vortex matches.
                    if (!recipe.HasState(Recipe.RecipeState.RecipeStateBlockedByVortex))
                    {
                        recipe.CurrentRecipeState = recipe.CurrentRecipeState | Recipe.RecipeState.RecipeStateBlockedByVortex;

                        if (recipe.baseRecipeStarted)
                        {
                            recipe.babyController.State = BabyController.BabyState.BabyStateBlockedByVortex;
                        }
                    }
                    recipe.babyController.babyView.ShowBlockedRecipeIfNecessary();
                }
                else
                {
                    // VortexRemoved is called only when the flag was actually set, so unblocked
                    // recipes are not notified on every pass.
                    if (recipe.HasState(Recipe.RecipeState.RecipeStateBlockedByVortex))
                    {
                        recipe.CurrentRecipeState = recipe.CurrentRecipeState & ~Recipe.RecipeState.RecipeStateBlockedByVortex;
                        recipe.babyController.VortexRemoved();
                    }
                    recipe.babyController.babyView.HideBlockedRecipeIfNecessary();
                }
            }
        }
        /// <summary>
        /// Fits a finite-resource recipe to what the board can still supply. Example: an amount of
        /// 5 with 3 tiles left becomes 3, and the current amount is reset to 3. With 0 left it
        /// switches to the backup type and amount if one exists, and otherwise stays unchanged.
        /// </summary>
        public void AdjustResourceAmountIfNecessaryForRecipe(Recipe recipe, AppPuzzleBoard board)
        {
            if (!Recipe.IsFiniteResourceRecipe(recipe.recipeType))
            {
                return;
            }

            int numTiles = board.RemainingFiniteResourceForRecipeType(recipe.recipeType);
            // When enough tiles remain, or exactly enough, nothing changes.
            if (numTiles >= recipe.recipeAmount)
            {
                return;
            }

            if (numTiles > 0)
            {
                recipe.recipeAmount = Mathf.Min(recipe.recipeAmount, numTiles);
                recipe.CurrentRecipeAmount = recipe.recipeAmount;
            }
            else if (recipe.backupRecipeType != Recipe.RecipeType.RecipeTypeNone && recipe.backupAmount > 0)
            {
                recipe.recipeType = recipe.backupRecipeType;
                recipe.recipeAmount = recipe.backupAmount;
                recipe.CurrentRecipeAmount = recipe.recipeAmount;
            }
        }
        public void ClearRecipeStateForAllVisibleRecipes(Recipe.RecipeState recipeState, AppPuzzleBoard board)
        {
            ClearRecipeStateForRecipes(recipeState, RecipesInHud, board);
        }

        /// <summary>
        /// Acts only on HUD recipes of exactly this type, and each still passes the
        /// CanClearRecipeState check inside ClearRecipeState.
        /// </summary>
        public void ClearRecipeStateForVisibleRecipesOfTypeRecipes(Recipe.RecipeState recipeState, Recipe.RecipeType recipeType, AppPuzzleBoard board)
        {
            for (int i = 0; i < RecipesInHud.Count; i++)
            {

                if (RecipesInHud[i].recipeType != recipeType)
                {
                    continue;
                }

                ClearRecipeState(recipeState, RecipesInHud[i], board);
            }
        }

        public void ClearRecipeStateForRecipes(Recipe.RecipeState recipeState, List<Recipe> recipes, AppPuzzleBoard board)
        {
            for (int i = 0; i < recipes.Count; i++)
            {
                ClearRecipeState(recipeState, recipes[i], board);
            }
        }

        /// <summary>
        /// Returns up to n HUD recipes that carry the given state, in HUD order. The result is
        /// empty in gopher mode or when n is 0 or less, and CanClearRecipeState is not applied
        /// here.
        /// </summary>
        public List<Recipe> FirstNRecipesThatCanBeCleared(Recipe.RecipeState recipeState, int n)
        {
            List<Recipe> recipes = new List<Recipe>();

            if (this.gopherRecipe != null)
            {
                return recipes;
            }

            for (int i = 0; i < RecipesInHud.Count; i++)
            {
                if (recipes.Count >= n)
                {
                    break;
                }

                Recipe recipe = RecipesInHud[i];
                if (recipe.HasState(recipeState))
                {
                    recipes.Add(recipe);
                }
            }

            return recipes;
        }

        /// <summary>
        /// States are ranked. The vortex flag can always be cleared; otherwise only the recipe's
        /// first present state among gopher, sleepy, thirsty and vortex may be cleared. Example: a
        /// Sleepy|Thirsty recipe refuses to clear Thirsty until Sleepy is gone, and a recipe with
        /// none of these accepts any request.
        /// </summary>
        public bool CanClearRecipeState(Recipe.RecipeState recipeState, Recipe recipe)
        {
            if (recipeState == Recipe.RecipeState.RecipeStateBlockedByVortex)
            {
                return true;
            }

            if (recipe.HasState(Recipe.RecipeState.RecipeStateGopher))
            {
                return recipeState == Recipe.RecipeState.RecipeStateGopher;
            }

            if (recipe.HasState(Recipe.RecipeState.RecipeStateSleepy))
            {
                return recipeState == Recipe.RecipeState.RecipeStateSleepy;
            }

            if (recipe.HasState(Recipe.RecipeState.RecipeStateThirsty))
            {
                return recipeState == Recipe.RecipeState.RecipeStateThirsty;
            }

            if (recipe.HasState(Recipe.RecipeState.RecipeStateBlockedByVortex))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes every bit of recipeState, then refits finite-resource amounts, even when the
        /// recipe didn't carry those bits. It returns false and changes nothing when the ranking
        /// check refuses.
        /// </summary>
        public bool ClearRecipeState(Recipe.RecipeState recipeState, Recipe recipe, AppPuzzleBoard board)
        {
            if (!CanClearRecipeState(recipeState, recipe))
            {
                return false;
            }

            recipe.CurrentRecipeState = (Recipe.RecipeState)(recipe.CurrentRecipeState & (~recipeState));
            AdjustResourceAmountIfNecessaryForRecipe(recipe, board);
            return true;
        }

        /// <summary>
        /// Starts from the message's state bits and can only add states. Each of Sleepy, Angry and
        /// Thirsty that the message doesn't fix gets its own random draw, compared with the
        /// probability under that key; a missing key gives probability 0. Example: a Sleepy
        /// probability of 0.3 and a draw of 0.25 add Sleepy. Fixed states skip their draw, so the
        /// number of draws varies.
        /// </summary>
        Recipe.RecipeState CalculatedRecipeStateForRecipe(RecipeAmountMessage recipeData, Dictionary<string, float> recipeProbabilities)
        {
            Recipe.RecipeState recipeState = (Recipe.RecipeState)recipeData.recipeState;
            if (!recipeData.HasStateSet(Recipe.RecipeStateSet.RecipeStateSetSleepy))
            {
                double prob = RandomNumberGenerator.Instance.NextDouble();
                if (prob < recipeProbabilities.GetValueOrDefault("Sleepy"))
                {
                    recipeState |= Recipe.RecipeState.RecipeStateSleepy;
                }
            }

            if (!recipeData.HasStateSet(Recipe.RecipeStateSet.RecipeStateSetAngry))
            {
                double prob = RandomNumberGenerator.Instance.NextDouble();
                if (prob < recipeProbabilities.GetValueOrDefault("Angry"))
                {
                    recipeState |= Recipe.RecipeState.RecipeStateAngry;
                }
            }

            if (!recipeData.HasStateSet(Recipe.RecipeStateSet.RecipeStateSetThirsty))
            {
                double prob = RandomNumberGenerator.Instance.NextDouble();
                if (prob < recipeProbabilities.GetValueOrDefault("Thirsty"))
                {
                    recipeState |= Recipe.RecipeState.RecipeStateThirsty;
                }
            }

            return recipeState;
        }

        /// <summary>
        /// Builds a fresh gopher recipe from the template and flags every HUD recipe as gopher.
        /// Through CanClearRecipeState, that flag stops their other states, except vortex, from
        /// being cleared. The game controller is then told the babies need updating.
        /// </summary>
        public void EnterGopherMode()
        {
            if (gopherOriginalRecipe == null)
            {
                return;
            }
            this.gopherRecipe = new Recipe(gopherOriginalRecipe.recipeType, 0, gopherOriginalRecipe.recipeAmount,
                                               Recipe.RecipeState.RecipeStateNone, GOPHER_BABY_ID, 1, Recipe.RecipeType.RecipeTypeNone, 0);

            for (int i = 0; i < _delegate.RecipesInHud.Count; i++)
            {
                Recipe recipe = _delegate.RecipesInHud[i];
                recipe.CurrentRecipeState = recipe.CurrentRecipeState | Recipe.RecipeState.RecipeStateGopher;
            }
            
            AppGameController.TriggerOnBabiesNeedUpdating();
        }

        /// <summary>
        /// Drops gopherRecipe and removes the gopher flag from the HUD recipes, which lifts the
        /// clearing restriction that EnterGopherMode added.
        /// </summary>
        public void ExitGopherMode()
        {
            this.gopherRecipe = null;

            for (int i = 0; i < _delegate.RecipesInHud.Count; i++)
            {
                Recipe recipe = _delegate.RecipesInHud[i];
                recipe.CurrentRecipeState = recipe.CurrentRecipeState & ~Recipe.RecipeState.RecipeStateGopher;
            }

            AppGameController.TriggerOnBabiesNeedUpdating();
        }

        /// <summary>
        /// Lists the distinct baby ids from the map, in the dictionary's enumeration order, that
        /// BabyManager reports as acquirable.
        /// </summary>
        public List<int> BabiesAcquirable()
        {
            List<int> babies = new List<int>();
            foreach (var babyId in recipeToBabyIdMap.Values)
            {
                if (babies.Contains(babyId))
                {
                    continue;
                }

                if (!BabyManager.Instance.CanAcquireBabyWithBabyId(babyId))
                {
                    continue;
                }

                babies.Add(babyId);
            }
            return babies;
        }

        /// <summary>
        /// Deduplicates babyIds, keeping first occurrences, shuffles them and brings back up to
        /// three babies in encore state at holder slots 0, 1 and 2. The new recipes are appended to
        /// AllRecipes so Clear and IsBabiesEncoreComplete see them.
        /// </summary>
        public void BringBabiesBackForEncore(GameObject recipeHolder, AppPuzzleBoard board)
        {
            List<int> usedBabyIds = new List<int>();
            for (int index = 0; index < babyIds.Count; index++)
			{
                if (!usedBabyIds.Contains(babyIds[index]))
                {
                    usedBabyIds.Add(babyIds[index]);
                }
			}
            usedBabyIds.Shuffle();

            for (int i = 0; i < Mathf.Min(3, usedBabyIds.Count); i++)
            {
                Recipe babyRecipe = new Recipe();
                babyRecipe.babyId = usedBabyIds[i];
                babyRecipe.babyController = new BabyController(babyRecipe);
                babyRecipe.SetupBabyAt(recipeHolder, i, board);
                babyRecipe.babyController.State = BabyController.BabyState.BabyStateEncore;
                babyRecipe.babyController.encorePlaythroughs = 0;
                _delegate.AllRecipes.Add(babyRecipe);
            }
        }

        /// <summary>
        /// Recomputes the same distinct-baby count, capped at three, and compares it with the
        /// number of AllRecipes entries whose baby is staying for applause. Example: babyIds [4, 4,
        /// 7] needs exactly 2.
        /// </summary>
        public bool IsBabiesEncoreComplete()
        {
            List<int> usedBabyIds = new List<int>();
            for (int i = 0; i < babyIds.Count; i++)
            {
                if (!usedBabyIds.Contains(babyIds[i]))
                {
                    usedBabyIds.Add(babyIds[i]);
                }
            }

            int requiredBabies = Mathf.Min(3, usedBabyIds.Count);
            int finishedBabies = 0;
            for (int i = 0; i < _delegate.AllRecipes.Count; i++)
            {
                Recipe recipe = _delegate.AllRecipes[i];
                if (recipe.babyController.State == BabyController.BabyState.BabyStateEncoreStayForApplause)
                {
                    finishedBabies += 1;
                }
            }

            return finishedBabies == requiredBabies;
        }

        public static void TriggerOnBabiesCanExit()
        {
            RecipeManager.babiesCanExit();
        }

        public static void TriggerOnBabiesCanEnter()
        {
            RecipeManager.babiesCanEnter();
        }

        public static void TriggerOnBabiesEntered()
        {
            RecipeManager.babiesEntered();
        }

        public static void TriggerOnBabiesExited()
        {
            RecipeManager.babiesExited();
        }

        /// <summary>
        /// One tile's assignment; index is the tile's position in the list given to
        /// RecipeTypesForCollectedTypes.
        /// </summary>
        public struct CollectedTile
        {
            public Recipe recipe;
            public IRecipeIngredient recipeIngredient;
            public TileSlot tileSlot;
            public int index;
            public float removalDelay;
            public bool emittedFromVortex;
        }

        /// <summary>
        /// recipes is keyed by tile index, and queuedRecipesUsed is null on the gopher path.
        /// </summary>
        public struct CollectedTiles
        {
            public Dictionary<int, CollectedTile> recipes;
            public HashSet<Recipe> queuedRecipesUsed;
            public int numberOfRemovedTiles;
        }
    }
}
