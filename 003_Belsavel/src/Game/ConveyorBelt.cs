using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
	/// <summary>
	/// A belt of sections that carries the tiles on it one section forward each time it runs. The
	/// tile on the last section goes to the first: along the belt when it is a loop, through the
	/// portals otherwise.
	/// </summary>
	public class ConveyorBelt
	{
		public List<ConveyorBeltSection> sections = new List<ConveyorBeltSection>();

		readonly List<Tile> _movingTiles = new List<Tile>();

		public bool IsLoop
		{
			get
			{
				if (sections.Count < 3)
				{
					return false;
				}
				ConveyorBeltSectionMessage first = sections[0].message;
				ConveyorBeltSectionMessage last = sections[sections.Count - 1].message;
				return TileSlot.AreAdjacent(first.x, first.y, last.x, last.y);
			}
		}

		public bool ContainsSlot(TileSlot slot)
		{
			return IndexOfSlot(slot) >= 0;
		}

		int IndexOfSlot(TileSlot slot)
		{
			for (int i = 0; i < sections.Count; i++)
			{
				if (sections[i].message.x == slot.X && sections[i].message.y == slot.Y)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// A new section must sit next to the last one and the belt must not already be closed.
		/// </summary>
		public bool CanAddSlot(TileSlot slot)
		{
			if (sections.Count == 0)
			{
				return true;
			}
			if (ContainsSlot(slot) || IsLoop)
			{
				return false;
			}
			ConveyorBeltSectionMessage last = sections[sections.Count - 1].message;
			return TileSlot.AreAdjacent(last.x, last.y, slot.X, slot.Y);
		}

		public void StartMoving(AppPuzzleBoard board)
		{
			_movingTiles.Clear();
			int count = sections.Count;
			if (count < 2)
			{
				return;
			}
			TileSlot[] slots = new TileSlot[count];
			Tile[] tiles = new Tile[count];
			for (int i = 0; i < count; i++)
			{
				slots[i] = board.SlotAtPosition<TileSlot>(sections[i].message.x, sections[i].message.y);
				tiles[i] = slots[i] == null ? null : slots[i].TileObject;
			}
			for (int i = 0; i < count; i++)
			{
				if (slots[i] != null)
				{
					slots[i].SetTileObjectPointer(null);
				}
			}
			bool loop = IsLoop;
			for (int i = 0; i < count; i++)
			{
				Tile tile = tiles[i];
				TileSlot next = slots[(i + 1) % count];
				if (tile == null || next == null)
				{
					continue;
				}
				tile.AssignSlot(next);
				if (i == count - 1 && !loop)
				{
					// Through the portal: the tile appears on the first section at once.
					if (tile.tileBehaviour != null)
					{
						tile.tileBehaviour.transform.position = tile.destination;
					}
					tile.TileState = Tile.State.Idle;
					continue;
				}
				tile.TileState = Tile.State.ConveyorBelt;
				_movingTiles.Add(tile);
			}
		}

		public bool IsMoving()
		{
			for (int i = 0; i < _movingTiles.Count; i++)
			{
				if (_movingTiles[i].TileState == Tile.State.ConveyorBelt)
				{
					return true;
				}
			}
			return false;
		}

		public void Clear()
		{
			_movingTiles.Clear();
			foreach (ConveyorBeltSection section in sections)
			{
				if (section != null)
				{
					Object.Destroy(section.gameObject);
				}
			}
			sections.Clear();
		}
	}
}
