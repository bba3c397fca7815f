/*
 * Chooses the swap the autoplay bot makes by trying candidate adjacent swaps on the live board,
 * scoring each with the bot's rules, and then undoing it. For each candidate the tiles are really
 * swapped and matches are found from both slots. Specials inside those matches are applied against
 * the board controller, and the controller's recorded matches plus any special-swap result join
 * the list given to every rule. The rule scores are summed. ResetSwappedSlots runs after every
 * trial so the next pair starts from the unchanged board. The highest-scoring pair is returned, or
 * the lowest-scoring one when a bad move is chosen.
 */
using System;
using Belsavel.AutoPlay;
using Belsavel.Core;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Isometric;
using Belsavel.Puzzle;
using System.Collections.Generic;

namespace Belsavel.Game
{
    public class AppAutoPlayBotBrain : IAutoPlayBotBrain
    {
        /// <summary>
        /// Fractions of the level's move budget. With 20 moves, at most 6 bad moves are allowed,
        /// and the chance formula uses a window of 15 − 6 = 9.
        /// </summary>
        private const double kMaxBadMovePercentage = 0.3;
        private const double kBadMovesAllowedMoveThresholdPercentage = 0.75;

        private IAutoPlayBot _autoPlayBot;
        /// <summary>
        /// Each of these flags is fixed at false here and switches on one debug or bad-move path
        /// below.
        /// </summary>
        private bool _debugPrintInfo = false;
        private bool _debugReturnNoMatch = false;
        private bool _debugUseSingleRule = false;
        private bool _addBadMoves = false;

        public AppAutoPlayBotBrain(IAutoPlayBot autoPlayBot)
        {
            _autoPlayBot = autoPlayBot;
        }

        public ITileSlot[] GetSuggestedMove(IPuzzleBoardController boardController, IPuzzleGame game)
        {
            // These hard casts make the method work only with AppBoardController and
            // AppPuzzleGame. Any other implementation throws InvalidCastException.
            var appBoardController = (AppBoardController)boardController;
            var appGame = (AppPuzzleGame)game;

            IPuzzleBoard board = boardController.Board;
            SlotEnumerator<TileSlot> slotEnumerator = board.SlotEnumerator<TileSlot>();

            MatchFinder matchFinder = (MatchFinder)board.MatchFinder;

            // The same two MatchedTiles instances are filled for every candidate: the first from
            // the moving slot, the second from its neighbour.
            var matchedTiles = new MatchedTiles();
            var secondaryMatchedTiles = new MatchedTiles();

            ITileSlot[] bestSlots = null;
            ITileSlot[] worstSlots = null;

            // The scores start at the extremes, so the first scored candidate becomes both best
            // and worst.
            float highestScoreForMatch = float.MinValue;
            float lowestScoreForMatch = float.MaxValue;

            string bestSlotsDebug = string.Empty;
            string currentSlotsDebug = string.Empty;

            if (_debugPrintInfo)
            {
                var recipesInHud = appGame.WinCondition.RecipesInHud();
                var recipeText = string.Empty;
                for (var i = 0; i < recipesInHud.Count; i++)
                {
                    var recipe = recipesInHud[i];
                    recipeText = recipeText + recipe.recipeType + "=" + recipe.CurrentRecipeAmount + " ";
                }
            }

            while (slotEnumerator.MoveNext())
            {
                var slot = slotEnumerator.Current;

                for (var i = 0; i < slot.Neighbors.Count; i++)
                {
                    var neighborSlot = (TileSlot)slot.Neighbors[i];

                    var tileOfNeighbor = neighborSlot.TileObject;
                    // An empty neighbour slot has nothing to swap with and is skipped.
                    if (tileOfNeighbor == null) continue;

                    if (!board.IsValidMove(new ITileSlot[]{slot, neighborSlot})) continue;

                    var specialSwapType = slot.SwapSpecialEffectWithSlot(neighborSlot);
                    
                    // Plain and TypeDestroyer swaps are scored once per pair, only from the slot
                    // that does not sort after its neighbour. Other special swap types are scored
                    // from both sides.
                    if ((specialSwapType == SpecialSwapType.None || specialSwapType == SpecialSwapType.TypeDestroyer)
                        && slot.CompareTo(neighborSlot) > 0)
                    {
                        continue;
                    }

                    // The swap really happens on the board. The controller records the pair so
                    // that matching and specials see it, and ResetSwappedSlots undoes both.
                    slot.SwapTilesWithSlot(neighborSlot);
                    appBoardController.SetSwappedSlots(slot, neighborSlot);

                    matchFinder.FindMatchForTileSlot(slot, matchedTiles);
                    matchFinder.FindMatchForTileSlot(neighborSlot, secondaryMatchedTiles);

                    // With no special and fewer than 3 slots in each match set, for example two
                    // lines of 2, the swap is not a move. It is undone without being scored.
                    if (specialSwapType == SpecialSwapType.None
                        && matchedTiles.TileSlots.Count < 3
                        && secondaryMatchedTiles.TileSlots.Count < 3)
                    {
                        ResetSwappedSlots (appBoardController, slot, neighborSlot);
                    } 
                    else 
                    {
                        var currentSlots = new ITileSlot[]{ slot, neighborSlot };

                        var matchedTilesList = new System.Collections.Generic.List<IMatchedTiles>{ matchedTiles, secondaryMatchedTiles };
                        
                        for (var j = 0; j < matchedTilesList.Count; j++)
                        {
                            var matchedTilesInMatchedTilesList = (MatchedTiles)matchedTilesList[j];
                            var matchedTileSlots = matchedTilesInMatchedTilesList.TileSlots;

                            foreach (var matchedTileSlot in matchedTileSlots)
                            {
                                var tileSlot = (TileSlot)matchedTileSlot;

                                // Each special in a match is applied with that match's
                                // activatingSpecial. Whatever it records in the controller's
                                // levelState is collected by the loop below and cleared by
                                // ResetSwappedSlots.
                                if (tileSlot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Special)
                                {
                                    var primaryProperty = (TilePrimaryPropertySpecial)tileSlot.TileObject.PrimaryProperty;
                                    primaryProperty.specialTile.Apply(tileSlot, appBoardController, matchedTilesInMatchedTilesList.activatingSpecial);
                                }
                            }
                        }

                        // if there is an alarm, the special swap is triggered, 
                        // or there are any periodic tile updates that need to occur
                        // this, then we need to add it to the match list to be evaluated
                        for(var j = 0; j < appBoardController.levelState.matchedTiles.Count; j++)
                        {
                            matchedTilesList.Add(appBoardController.levelState.matchedTiles[j]);
                        }
                        
                        // Any nonzero swap type has its effect applied as well. The `as` cast adds
                        // null to the list when Apply returns something other than MatchedTiles.
                        if (specialSwapType != 0)
                        {
                            var specialSwapItem = SpecialSwapFactory.MakeSpecialSwap(specialSwapType);
                            var specialSwapMatchedTiles = specialSwapItem.Apply(appBoardController) as MatchedTiles;

                            matchedTilesList.Add(specialSwapMatchedTiles);
                        }

                        var scoreForMatch = 0f;
                        bestSlotsDebug = string.Empty;

                        IAutoPlayBotRule[] rulesToUse;
                        
                        // The debug path scores with DestroyBreakableRule alone instead of the
                        // loaded rule set.
                        if (_debugUseSingleRule)
                        {
                            rulesToUse = new IAutoPlayBotRule[] { new DestroyBreakableRule() };
                        }
                        else
                        {
                            rulesToUse = _autoPlayBot.RuleLoader.Rules;    
                        }

                        for (var j = 0; j < rulesToUse.Length; j++)
                        {
                            var autoPlayRule = rulesToUse[j];
                            
                            var score = 0f;
                            // Every rule receives the same slots and match array. The scores are
                            // summed, so a negative score lowers the candidate, and only positive
                            // scores enter the debug text.
                            score = autoPlayRule.GetScoreForMatch(currentSlots, matchedTilesList.ToArray(), board, game);
                            if (score > 0)
                                bestSlotsDebug = bestSlotsDebug + autoPlayRule.GetType() + ": " + score + "\n";
                            
                            scoreForMatch += score;
                        }

                        if (_debugPrintInfo)
                            bestSlotsDebug = string.Format("({0},{1}), ({2},{3}) = {4}\n{5}", 
                                slot.X, slot.Y, neighborSlot.X, neighborSlot.Y,
                                scoreForMatch, bestSlotsDebug);

                        // The comparison is strict, so on a tie the candidate enumerated first
                        // stays best. The same holds for the worst candidate below.
                        if (scoreForMatch > highestScoreForMatch)
                        {
                            bestSlots = currentSlots;
                            highestScoreForMatch = scoreForMatch;
                            currentSlotsDebug = bestSlotsDebug;
                        }

                        // store the worst slot too for bad moves
                        if (scoreForMatch < lowestScoreForMatch)
                        {
                            worstSlots = currentSlots;
                            lowestScoreForMatch = scoreForMatch;
                        }
                        
                        // Undone only after every rule has scored it, because the rules read the
                        // swapped board.
                        ResetSwappedSlots (appBoardController, slot, neighborSlot);
                    }
                }
            }

            // Once all trials are done, AdjacentMatchColor is set to None on every slot that has a
            // tile.
            var slotWithTileEnumerator = board.SlotWithTileEnumerator<TileSlot>();
            while (slotWithTileEnumerator.MoveNext())
            {
                slotWithTileEnumerator.Current.TileObject.AdjacentMatchColor = Tile.Color.None;
            }
            
            // bad moves are not an option when no match is found
            if (_addBadMoves && bestSlots != null)
            {
                var appAutoPlayBot = (AutoPlayBot) _autoPlayBot;
                var totalMoves = appGame.levelData.appLevel.resourceAmount;
                var movesMade = appGame.movesMade;

                var minCutoffMove = (float)(totalMoves * kMaxBadMovePercentage);
                var maxCutoffMove = (float)(totalMoves * kBadMovesAllowedMoveThresholdPercentage);
                // The chance rises with movesMade and falls as random moves are used. With 20
                // moves, movesMade 4 and no random moves yet, the chance is 4/(15 − 6 + 0) ≈ 0.44.
                // From movesMade 9 it reaches 1 and stays there until 6 bad moves have been made.
                var chanceToMiss = movesMade / (maxCutoffMove - minCutoffMove + appAutoPlayBot.NumRandomMovesMade);
                var rand = new System.Random();
                
                if (rand.NextDouble() < chanceToMiss && appAutoPlayBot.NumRandomMovesMade < minCutoffMove)
                {
                    appAutoPlayBot.NumRandomMovesMade++;
                    return worstSlots;
                }
            }
            
            // The debug flag returns an empty array rather than null, even when a move exists.
            if (_debugReturnNoMatch)
                return new TileSlot[0];
            
            // This is null when no candidate produced a match or a special swap.
            return bestSlots;
        }

        /// <summary>
        /// Swapping a second time restores the tiles. Clearing the swapped slots,
        /// maxDamagePerProperty and matchedTiles lets the next candidate be scored from scratch.
        /// The trial's specials started board animations (a rainbow swap's turns tiles into
        /// blasters) and may have hidden a swapped rainbow: those go, and the two tiles are back
        /// on their slots.
        /// </summary>
        private void ResetSwappedSlots(AppBoardController boardController, TileSlot slot, TileSlot neighborSlot)
        {
            // The swap back must come first, so that each slot's TileObject is its original tile
            // again before the transforms are snapped below.
            slot.SwapTilesWithSlot(neighborSlot);
            boardController.ClearSwappedSlots();
            boardController.levelState.maxDamagePerProperty = 0;
            boardController.levelState.matchedTiles.Clear ();
            boardController.levelState.boardAnimations.Clear();
            slot.TileObject.tileBehaviour.transform.position = slot.WorldPosition();
            neighborSlot.TileObject.tileBehaviour.transform.position = neighborSlot.WorldPosition();
        }
    }
}
