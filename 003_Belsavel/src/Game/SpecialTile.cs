using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	/// <summary>
	/// The effect of a special tile. Apply runs when the special is removed from the board and
	/// queues what it hits on the level state as a new match.
	/// </summary>
	public abstract class SpecialTile
	{
		/// <summary>
		/// Set when the special was used up in a special swap, so its own effect does not run.
		/// </summary>
		public bool shouldNotApply;

		public abstract SpecialTileType Type { get; }

		public virtual bool AffectedBySpecialTile(SpecialTileType otherSpecialTileType)
		{
			return true;
		}

		public virtual bool AutoActivate()
		{
			return false;
		}

		public abstract void Apply(TileSlot slot, AppBoardController boardController, SpecialTileActivation activatingSpecial);

		/// <summary>
		/// A new match for this special, started at slot and delayed after the activating one.
		/// </summary>
		protected MatchedTiles MakeActivation(TileSlot slot, SpecialTileActivation activatingSpecial)
		{
			MatchedTiles matchedTiles = MatchedTiles.Registry.Fetch();
			matchedTiles.activatingSpecial = new SpecialTileActivation();
			matchedTiles.activatingSpecial.specialTileType = Type;
			matchedTiles.activatingSpecial.tileColor = slot.TileObject != null ? slot.TileObject.TileColor : Tile.Color.None;
			matchedTiles.activatingSpecial.origin = slot;
			matchedTiles.SetRemovalDelay(slot, activatingSpecial);
			return matchedTiles;
		}

		/// <summary>
		/// Adds every slot that this special's type affects, limited to what it affects there.
		/// </summary>
		protected void AddAffectedSlots(MatchedTiles matchedTiles, List<ITileSlot> slots)
		{
			foreach (ITileSlot itr in slots)
			{
				TileSlot slot = (TileSlot)itr;
				AffectedProperties affectedProperties = slot.PropertiesAffectedBySpecialTileType(Type);
				if (affectedProperties.Empty())
				{
					continue;
				}
				matchedTiles.TileSlots.Add(slot);
				matchedTiles.affectedProperties.Update(slot, affectedProperties);
			}
		}
	}

	/// <summary>
	/// Clears the special's column.
	/// </summary>
	public class SpecialTileColumnBlaster : SpecialTile
	{
		public override SpecialTileType Type
		{
			get { return SpecialTileType.ColumnBlaster; }
		}

		public override void Apply(TileSlot slot, AppBoardController boardController, SpecialTileActivation activatingSpecial)
		{
			MatchedTiles matchedTiles = MakeActivation(slot, activatingSpecial);
			matchedTiles.activatingSpecial.affectedColumns.Add(slot.X);
			List<ITileSlot> slots = new List<ITileSlot>();
			boardController.AddColumnSlotAnimationsForBlaster(slot.X, slot.Y, slots, true, matchedTiles.RemovalDelay, matchedTiles.activatingSpecial.tileColor, true, true);
			AddAffectedSlots(matchedTiles, slots);
			boardController.levelState.matchedTiles.Add(matchedTiles);
		}
	}

	/// <summary>
	/// Clears the special's row.
	/// </summary>
	public class SpecialTileRowBlaster : SpecialTile
	{
		public override SpecialTileType Type
		{
			get { return SpecialTileType.RowBlaster; }
		}

		public override void Apply(TileSlot slot, AppBoardController boardController, SpecialTileActivation activatingSpecial)
		{
			MatchedTiles matchedTiles = MakeActivation(slot, activatingSpecial);
			matchedTiles.activatingSpecial.affectedRows.Add(slot.Y);
			List<ITileSlot> slots = new List<ITileSlot>();
			boardController.AddRowSlotAnimationsForBlaster(slot.X, slot.Y, slots, true, matchedTiles.RemovalDelay, matchedTiles.activatingSpecial.tileColor, true, true);
			AddAffectedSlots(matchedTiles, slots);
			boardController.levelState.matchedTiles.Add(matchedTiles);
		}
	}

	/// <summary>
	/// Clears the special's row and column.
	/// </summary>
	public class SpecialTileCrossBlaster : SpecialTile
	{
		public override SpecialTileType Type
		{
			get { return SpecialTileType.CrossBlaster; }
		}

		public override void Apply(TileSlot slot, AppBoardController boardController, SpecialTileActivation activatingSpecial)
		{
			MatchedTiles matchedTiles = MakeActivation(slot, activatingSpecial);
			matchedTiles.activatingSpecial.affectedRows.Add(slot.Y);
			matchedTiles.activatingSpecial.affectedColumns.Add(slot.X);
			List<ITileSlot> slots = new List<ITileSlot>();
			Tile.Color color = matchedTiles.activatingSpecial.tileColor;
			boardController.AddRowSlotAnimationsForBlaster(slot.X, slot.Y, slots, true, matchedTiles.RemovalDelay, color, true, true);
			boardController.AddColumnSlotAnimationsForBlaster(slot.X, slot.Y, slots, true, matchedTiles.RemovalDelay, color, false, false);
			AddAffectedSlots(matchedTiles, slots);
			boardController.levelState.matchedTiles.Add(matchedTiles);
		}
	}

	/// <summary>
	/// Clears every tile of its own colour that a type destroyer affects.
	/// </summary>
	public class SpecialTileTypeDestroyer : SpecialTile
	{
		public override SpecialTileType Type
		{
			get { return SpecialTileType.TypeDestroyer; }
		}

		public override void Apply(TileSlot slot, AppBoardController boardController, SpecialTileActivation activatingSpecial)
		{
			MatchedTiles matchedTiles = MakeActivation(slot, activatingSpecial);
			Tile.Color color = matchedTiles.activatingSpecial.tileColor;
			BoardAnimationSpecialSwapTypeDestroyer.PlayRainbowActivateOnTileSlot(slot);
			Vector3 origin = slot.transform.position;
			SlotWithTileEnumerator<TileSlot> enumerator = boardController.Board.SlotWithTileEnumerator<TileSlot>();
			while (enumerator.MoveNext())
			{
				TileSlot target = enumerator.Current;
				if (target == slot || target.TileObject.TileColor != color || color == Tile.Color.None)
				{
					continue;
				}
				AffectedProperties affectedProperties = target.PropertiesAffectedBySpecialTileType(Type);
				if (affectedProperties.Empty())
				{
					continue;
				}
				matchedTiles.TileSlots.Add(target);
				matchedTiles.affectedProperties.Update(target, affectedProperties);
				boardController.levelState.boardAnimations.Add(BoardAnimationSpecialSwapTypeDestroyer.MakeObject(origin, target, SpecialTileType.None));
			}
			boardController.levelState.matchedTiles.Add(matchedTiles);
		}
	}

	/// <summary>
	/// A shape of tiles (offsets from an anchor tile) that makes a special tile.
	/// </summary>
	public class MatchPattern
	{
		public SpecialTileType specialTileType;
		public List<Vector2> offsets = new List<Vector2>();

		public MatchPattern(SpecialTileType specialTileType)
		{
			this.specialTileType = specialTileType;
		}
	}

	/// <summary>
	/// A particle effect to play where a tile is removed.
	/// </summary>
	public class ParticleDescriptor
	{
		public string fileName;
		public SpecialTileType specialTileType;

		public ParticleDescriptor(string fileName, SpecialTileType specialTileType)
		{
			this.fileName = fileName;
			this.specialTileType = specialTileType;
		}
	}

	/// <summary>
	/// The tile colours by name: Tile.TileType numbers them red, yellow, blue, orange, green,
	/// purple.
	/// </summary>
	public static class TileColorType
	{
		public const Tile.Color TileColorTypeNone = Tile.Color.None;
		public const Tile.Color TileColorTypeRed = Tile.Color.Color1;
		public const Tile.Color TileColorTypeYellow = Tile.Color.Color2;
		public const Tile.Color TileColorTypeBlue = Tile.Color.Color3;
		public const Tile.Color TileColorTypeOrange = Tile.Color.Color4;
		public const Tile.Color TileColorTypeGreen = Tile.Color.Color5;
		public const Tile.Color TileColorTypePurple = Tile.Color.Color6;
	}
}
