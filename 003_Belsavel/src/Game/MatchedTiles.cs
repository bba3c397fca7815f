using System.Collections.Generic;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	/// <summary>
	/// One match (or special activation) to resolve: its slots, the neighbours it hits, the
	/// special it creates and, for suggestions, the swap that makes it.
	/// </summary>
	public class MatchedTiles : IMatchedTiles
	{
		/// <summary>
		/// Hands out reusable instances. Reset rewinds the pool so earlier instances are handed
		/// out again; ClearFromMemory drops them all.
		/// </summary>
		public class MatchedTilesRegistry
		{
			const int MAX_POOLED = 512;
			readonly List<MatchedTiles> _pool = new List<MatchedTiles>();
			int _next;

			public MatchedTiles Fetch()
			{
				MatchedTiles matchedTiles;
				if (_next < _pool.Count)
				{
					matchedTiles = _pool[_next];
					matchedTiles.Reset();
				}
				else
				{
					matchedTiles = new MatchedTiles();
					if (_pool.Count < MAX_POOLED)
					{
						_pool.Add(matchedTiles);
					}
				}
				_next++;
				return matchedTiles;
			}

			public void Reset()
			{
				_next = 0;
			}

			public void ClearFromMemory()
			{
				_pool.Clear();
				_next = 0;
			}
		}

		public static readonly MatchedTilesRegistry Registry = new MatchedTilesRegistry();

		public HashSet<ITileSlot> TileSlots { get; set; }
		public HashSet<TileSlot> adjacentMatchSlots = new HashSet<TileSlot>();
		public Dictionary<TileSlot, AffectedProperties> affectedProperties = new Dictionary<TileSlot, AffectedProperties>();
		public SpecialTileActivation activatingSpecial;
		public SpecialTileDescriptor specialToCreate;
		public TileSlot slot1ToSwap;
		public TileSlot slot2ToSwap;
		public bool isSpecialSwap;

		public float RemovalDelay { get; private set; }

		public MatchedTiles()
		{
			TileSlots = new HashSet<ITileSlot>();
		}

		/// <summary>
		/// A special set off by another one waits for that one's delay, plus its distance from a
		/// blaster origin. The delay is also stored on this match's own activation.
		/// </summary>
		public void SetRemovalDelay(TileSlot slot, SpecialTileActivation activatedBy)
		{
			float delay = 0f;
			if (activatedBy != null)
			{
				delay = activatedBy.removalDelay;
				if (activatedBy.origin != null && slot != null && activatedBy.ActivatedByBlaster())
				{
					delay += slot.Distance(activatedBy.origin) * BoardAnimationBlaster.animationDistanceDelay;
				}
			}
			RemovalDelay = delay;
			if (activatingSpecial != null)
			{
				activatingSpecial.removalDelay = delay;
				if (activatingSpecial.origin == null)
				{
					activatingSpecial.origin = slot;
				}
			}
		}

		public bool HasSlotsToSwap()
		{
			return slot1ToSwap != null && slot2ToSwap != null && slot1ToSwap.HasTile() && slot2ToSwap.HasTile();
		}

		public void Copy(MatchedTiles other)
		{
			TileSlots = new HashSet<ITileSlot>(other.TileSlots);
			adjacentMatchSlots = new HashSet<TileSlot>(other.adjacentMatchSlots);
			affectedProperties = new Dictionary<TileSlot, AffectedProperties>(other.affectedProperties);
			activatingSpecial = other.activatingSpecial;
			specialToCreate = other.specialToCreate == null ? null : other.specialToCreate.Clone();
			slot1ToSwap = other.slot1ToSwap;
			slot2ToSwap = other.slot2ToSwap;
			isSpecialSwap = other.isSpecialSwap;
			RemovalDelay = other.RemovalDelay;
		}

		public void Reset()
		{
			TileSlots.Clear();
			adjacentMatchSlots.Clear();
			affectedProperties.Clear();
			activatingSpecial = null;
			specialToCreate = null;
			slot1ToSwap = null;
			slot2ToSwap = null;
			isSpecialSwap = false;
			RemovalDelay = 0f;
		}
	}

	/// <summary>
	/// The special tile a match leaves behind: its type, the slot it appears in and its colour.
	/// </summary>
	public class SpecialTileDescriptor
	{
		public SpecialTileType specialTileType = SpecialTileType.None;
		public TileSlot slot;
		public Tile.Color tileColor;

		public SpecialTileDescriptor Clone()
		{
			return (SpecialTileDescriptor)MemberwiseClone();
		}
	}
}
