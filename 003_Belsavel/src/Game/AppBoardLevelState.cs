/*
 * Holds the changing state of one board level as plain public fields: the current and suggested
 * matches, swapped slots, queued animations and removals, item use and per-type tile counts. It
 * has no logic. All collections start out empty and never null, while single references such as
 * the matches and swapped slots start null.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Game
{
    [Serializable]
    public class AppBoardLevelState
    {
        public MatchedTiles suggestedMatch;
        public List<MatchedTiles> matchedTiles = new List<MatchedTiles>();
        public TileSlot slot1Swapped;
        public TileSlot slot2Swapped;
        public ISpecialSwap specialSwap;
        public BoardAnimationList boardAnimations = new BoardAnimationList();
        public List<int> allItemsUsed = new List<int>();
        public List<int> allPaidItemsUsed = new List<int>();
        public HashSet<TileSlot> entrances = new HashSet<TileSlot>();
        public HashSet<TileSlot> postBlockedHoleSlots = new HashSet<TileSlot>();
        public List<PendingRemoval> pendingRemovals = new List<PendingRemoval>();
        public HashSet<Tile> tilesMarkedForDestruction = new HashSet<Tile>();
        public List<TileSlot> tileSlotsForPreGameBoosts = new List<TileSlot>();
        /// <summary>
        /// Keyed by tile type; a type appears only once it has been added, so reads must handle a
        /// missing key.
        /// </summary>
        public Dictionary<Tile.TileType, int> tileCounterGame = new Dictionary<Tile.TileType, int>();
        /// <summary>
        /// Separate from the whole-game count above, so both can be kept for the same tile type.
        /// </summary>
        public Dictionary<Tile.TileType, int> tileCounterCurrentMove = new Dictionary<Tile.TileType, int>();
        public int maxDamagePerProperty;
        public bool ignorePostSettleActions;
        public int timesReshuffled;
        public int consecutiveMatches;
        public int tilesAffectedInMove;
        public int movesMadeAtWin;
        public int movesLeftAtWin;
        public bool hasActivatedConveyorBelts;
        public bool stunnedGopherThisTurn;
        public bool playerMadeMoveThisTurn;
        public bool removedSpreadableThisTurn;
    }
}
