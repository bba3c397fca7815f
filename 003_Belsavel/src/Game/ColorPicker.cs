/*
 * Chooses tile types for a level by weighted random draws. Setup splits the level's tile
 * attributes into filling weights, falling weights and special tiles that carry a refill state.
 * FillBoard tries to place filling tiles so that none forms an immediate match, then adds possible
 * moves until the board's move count reaches the level minimum. During play, falling draws give
 * special tiles the first chance, and callers report board counts and turn ends through
 * UpdateSpecialTileRefill and ResetSpecialTilesRefillAtEndOfTurn. All draws share one static
 * random generator that SetupWithSeed can reseed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Belsavel.Levels;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
    public class ColorPicker : ITilePicker
    {
        public Dictionary<AppTileMessage, float> fallingProbabilities;
        public Dictionary<AppTileMessage, float> fillingProbabilities;
        /// <summary>
        /// Tiles with a positive numberOnBoardMax, which are drawn by their refill state instead of
        /// by a falling weight.
        /// </summary>
        public Dictionary<AppTileMessage, TileRefillState> specialTiles;

        public Dictionary<AppTileMessage, float> groupedTileMessages;
        /// <summary>
        /// Fill cap per tile, taken from numberOnBoardFillMax and recorded only for tiles that also
        /// have a positive fill probability.
        /// </summary>
        public Dictionary<AppTileMessage, int> boardFillMaxMap;

        public void Setup(ILevelDataMessage levelData)
        {
            fallingProbabilities = new Dictionary<AppTileMessage, float>();
            fillingProbabilities = new Dictionary<AppTileMessage, float>();
            specialTiles = new Dictionary<AppTileMessage, TileRefillState>();
            boardFillMaxMap = new Dictionary<AppTileMessage, int>();

            AppLevelDataMessage appLevelData = (AppLevelDataMessage)levelData;

            AppTileMessage protobuf = null;
            // A tile with a positive numberOnBoardMax goes into specialTiles and never into
            // fallingProbabilities. Its fill probability is handled separately, so it can still
            // appear in the initial fill. Dictionary.Add throws ArgumentException if two keys
            // produce equal AppTileMessage values.
            foreach (KeyValuePair<AppTileMessage, TileAttributeMessage> entry in appLevelData.appLevel.tileAttributes.data)
            {
                TileAttributeMessage value = entry.Value;

                protobuf = new AppTileMessage(entry.Key);

                if (value.fillProbability > 0.0f)
                {
                    fillingProbabilities.Add(protobuf, value.fillProbability);

                    if (value.numberOnBoardFillMax > 0)
                    {
                        boardFillMaxMap[protobuf] = value.numberOnBoardFillMax;
                    }
                }

                if (value.numberOnBoardMax > 0)
                {
                    protobuf = new AppTileMessage(entry.Key);
                    TileRefillState state = new TileRefillState(value);

                    specialTiles.Add(protobuf, state);
                }
                else
                {
                    protobuf = new AppTileMessage(entry.Key);

                    if (value.fallProbability > 0.0f)
                    {
                        fallingProbabilities.Add(protobuf, value.fallProbability);
                    }
                }
            }
        }

        public void FillBoard(List<ITileSlot> tileSlotsToFill, ILevelDataMessage levelData, IPuzzleBoard board)
        {
            FillBoardWithMatches(tileSlotsToFill, board);

            AppLevelDataMessage appLevelData = (AppLevelDataMessage)levelData;

            // A level minMatches of 0 or less is raised to 1, so AddMatches runs whenever the
            // board has no move at all.
            int minMatches = System.Math.Max(appLevelData.appLevel.minMatches, 1);
            if (board.MatchFinder.MoveCount() < minMatches)
            {
                AddMatches(tileSlotsToFill, minMatches, board);
            }
        }

        /// <summary>
        /// Static, so all pickers share one sequence, and SetupWithSeed reseeds it for every
        /// picker. The same seed then gives the same draws as long as the calls come in the same
        /// order.
        /// </summary>
        private static System.Random _random = new System.Random();

        public void SetupWithSeed(int seed)
        {
            _random = new System.Random(seed);
        }

        public AppTileMessage NextFallingAppTileMessage(PuzzleBoard board)
        {
            AppTileMessage message = null;

            // Special tiles get the first chance. A weighted draw from the falling weights is made
            // only when none of them decides to appear.
            message = NextSpecialTileDescriptor(board);
            if (message == null)
            {
                message = NextAppTileMessage(fallingProbabilities);
            }

            return message;
        }

        public AppTileMessage NextFallingAppTileColoredMessage(PuzzleBoard board)
        {
            return NextAppTileMessage(fallingProbabilities);
        }

        private AppTileMessage NextSpecialTileDescriptor(PuzzleBoard board)
        {
            Dictionary<AppTileMessage, TileRefillState>.Enumerator enumerator = specialTiles.GetEnumerator();

            while (enumerator.MoveNext())
            {
                KeyValuePair<AppTileMessage, TileRefillState> current = enumerator.Current;
                TileRefillState state = current.Value;

                bool newTile = false;
                double randomNumber = 0.0;

                // Yes forces a tile, Maybe rolls against the state's probability, and any other
                // answer declines. With probability 0.3, for example, a roll of 0.25 creates the
                // tile.
                TileRefillState.ShouldRefill shouldRefill = state.ShouldTileRefill();
                if (shouldRefill == TileRefillState.ShouldRefill.Yes)
                {
                    newTile = true;
                }
                else if (shouldRefill == TileRefillState.ShouldRefill.Maybe)
                {
                    randomNumber = _random.NextDouble();

                    if (randomNumber < state.probability)
                    {
                        newTile = true;
                    }
                }

                // Every state visited is told the outcome, but the loop stops at the first tile
                // created, so later entries are not consulted on that draw.
                state.TriedToCreateTile(newTile);

                if (newTile == true)
                {
                    return current.Key;
                }
            }

            return null;
        }

        public void ResetSpecialTilesRefillAtEndOfTurn()
        {
            Dictionary<AppTileMessage, TileRefillState>.Enumerator enumerator = specialTiles.GetEnumerator();

            while (enumerator.MoveNext())
            {
                KeyValuePair<AppTileMessage, TileRefillState> current = enumerator.Current;

                TileRefillState state = current.Value;

                state.ResetAtEndOfTurn();
            }
        }

        public void UpdateSpecialTileRefill(ITilePrimaryProperty primaryProperty, int numberOnBoard, bool startOfTurn)
        {
            Dictionary<AppTileMessage, TileRefillState>.Enumerator enumerator = specialTiles.GetEnumerator();

            while (enumerator.MoveNext())
            {
                KeyValuePair<AppTileMessage, TileRefillState> current = enumerator.Current;

                if (IsEquivalentProperty(primaryProperty, current.Key))
                {
                    if (startOfTurn == true)
                    {
                        current.Value.UpdateRefillStateAtStartOfTurn(numberOnBoard);
                    }
                    else
                    {
                        current.Value.UpdateRefillStateAtStartOfCascade(numberOnBoard);
                    }
                }
            }
        }

        private bool IsEquivalentProperty(ITilePrimaryProperty primaryProperty, AppTileMessage message)
        {
            // Matching goes by type alone, and only BreakableSpillable and FallingObstacle match.
            // Special tiles of any other primary type never receive board counts.
            if (primaryProperty.PropertyType() == TilePrimaryPropertyType.BreakableSpillable &&
                message.primary.type == TilePrimaryPropertyType.BreakableSpillable)
            {
                return true;
            }

            if (primaryProperty.PropertyType() == TilePrimaryPropertyType.FallingObstacle &&
                message.primary.type == TilePrimaryPropertyType.FallingObstacle)
            {
                return true;
            }

            return false;
        }

        public T NextFillingAppTileMessage<T>(IPuzzleBoard board) where T : AppTileMessage
        {
            AppTileMessage nextAppTileMessage = null;

            if (nextAppTileMessage == null)
            {
                nextAppTileMessage = NextAppTileMessage(fillingProbabilities);
            }

            // The draw always comes from the filling weights. The cast throws InvalidCastException
            // if the drawn message is not a T, and a null draw passes through as null.
            return (T)nextAppTileMessage;
        }

        public AppTileMessage NextAppTileMessage(Dictionary<AppTileMessage, float> probabilities, HashSet<TilePrimaryPropertyType> excludedTiles = null)
        {
            // Roulette-wheel draw, so the weights need not sum to 1. With A at 1 and B at 3 the
            // total is 4, and a NextDouble of 0.5 gives 2.0. That passes A's running sum of 1 and
            // falls under B's 4, so B is returned.
            float totalProbability = 0.0f;
            float handledProbability = 0.0f;

            foreach (KeyValuePair<AppTileMessage, float> dictionaryEntry in probabilities)
            {
                if (excludedTiles != null)
                {
                    if (excludedTiles.Contains(dictionaryEntry.Key.primary.type))
                    {
                        continue;
                    }
                }

                totalProbability += dictionaryEntry.Value;
            }

            double randomValue = _random.NextDouble() * totalProbability;

            foreach (KeyValuePair<AppTileMessage, float> dictionaryEntry in probabilities)
            {
                // An entry with zero weight is never returned. An empty map, or one where every
                // entry is excluded or weighs zero, gives null.
                if (dictionaryEntry.Value <= 0.0f)
                {
                    continue;
                }

                if (excludedTiles != null)
                {
                    if (excludedTiles.Contains(dictionaryEntry.Key.primary.type))
                    {
                        continue;
                    }
                }

                handledProbability += dictionaryEntry.Value;
                if (randomValue < handledProbability)
                {
                    return dictionaryEntry.Key;
                }
            }

            return null;
        }

        private void FillBoardWithMatches(List<ITileSlot> tileSlotsToFill, IPuzzleBoard board)
        {
            // Each attempt refills every slot from scratch. After 100 failed attempts, the last
            // attempt's placements stay on the board.
            int maxTries = 100;

            Dictionary<AppTileMessage, float> tileProbability;
            bool didAllSlots;
            MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();

            for (int i = 0; i < maxTries; ++i)
            {
                didAllSlots = true;

                MatchedTiles.Registry.Reset();

                // Emptying the slots first keeps tiles from an earlier attempt out of this
                // attempt's match checks. Each entry must be a TileSlot, or the foreach cast
                // throws.
                foreach (TileSlot slot in tileSlotsToFill)
                {
                    slot.TileObject = null;
                }

                foreach (TileSlot slot in tileSlotsToFill)
                {
                    if (slot.TileObject != null)
                    {
                        continue;
                    }

                    // Each slot gets a fresh copy of the filling weights. Setup keeps only
                    // positive weights, and each pass either accepts or removes a candidate, so
                    // the loop below always ends.
                    tileProbability = new Dictionary<AppTileMessage, float>(fillingProbabilities);

                    bool assigned = false;
                    AppTileMessage secondChoice = null;

                    while (tileProbability.Count > 0)
                    {
                        AppTileMessage firstChoice = NextAppTileMessage(tileProbability);

                        board.AddTileAtSlot(slot, firstChoice);
                        board.MatchFinder.FindMatchForTileSlot(slot, matchedTiles);

                        // A candidate that makes an immediate match is dropped. One that makes no
                        // match but leaves a possible move is also dropped but kept as a fallback.
                        // The first candidate with neither is accepted.
                        if (matchedTiles.TileSlots.Count > 0)
                        {
                            tileProbability.Remove(firstChoice);
                        }
                        else
                        {
                            int numberOfPotentialMatches = board.MatchFinder.CountPotentialMatchesForTileSlot(slot);

                            if (numberOfPotentialMatches > 0)
                            {
                                // Each later such candidate overwrites it, so the fallback is the
                                // last one found.
                                secondChoice = firstChoice;
                                tileProbability.Remove(firstChoice);
                            }
                            else
                            {
                                assigned = true;
                                break;
                            }
                        }
                    }

                    if (assigned == false)
                    {
                        // There is no fallback only when every candidate formed a match. The
                        // attempt is then abandoned and the whole fill restarts.
                        if (secondChoice != null)
                        {
                            board.AddTileAtSlot(slot, secondChoice);
                        }
                        else
                        {
                            didAllSlots = false;
                            break;
                        }
                    }
                }

                if (didAllSlots == true)
                {
                    break;
                }
            }
        }

        private void AddMatches(List<ITileSlot> tileSlotsToFill, int minMatches, IPuzzleBoard board)
        {
            MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();
            foreach (TileSlot slot in tileSlotsToFill)
            {
                foreach (AppTileMessage message in fillingProbabilities.Keys)
                {
                    // The slot's current tile is saved so it can be reassigned to the slot if the
                    // trial placement forms a match.
                    Tile tile = slot.TileObject;
                    board.AddTileAtSlot(slot, message);
                    board.MatchFinder.FindMatchForTileSlot(slot, matchedTiles);

                    // For each slot, fill messages are tried in key order. A match reassigns the
                    // saved tile and moves on, and a possible move keeps the new tile and ends the
                    // search. Anything else leaves the new tile in place and tries the next
                    // message.
                    if (matchedTiles.TileSlots.Count > 0)
                    {
                        if (tile != null)
                        {
                            tile.AssignSlot(slot);
                        }
                    }
                    else
                    {
                        int numberOfPotentialMatches = board.MatchFinder.CountPotentialMatchesForTileSlot(slot);
                        if (numberOfPotentialMatches > 0)
                        {
                            break;
                        }
                    }
                }

                // Stops as soon as the board reaches the required move count, leaving later slots
                // untouched.
                if (board.MatchFinder.MoveCount() >= minMatches)
                {
                    break;
                }
            }
        }
    }
}
