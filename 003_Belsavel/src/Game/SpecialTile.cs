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
		/// Adds target to the match, limited to what this special's type affects there; false when
		/// it affects nothing.
		/// </summary>
		protected bool AddIfAffected(MatchedTiles matchedTiles, TileSlot target)
		{
			AffectedProperties affectedProperties = target.PropertiesAffectedBySpecialTileType(Type);
			if (affectedProperties.Empty())
			{
				return false;
			}
			matchedTiles.TileSlots.Add(target);
			matchedTiles.affectedProperties.Update(target, affectedProperties);
			return true;
		}
	}

	/// <summary>
	/// Clears the special's row and/or column (column, row and cross blasters): every slot there
	/// that the special's type affects, limited to what it affects there, goes into one new match.
	/// </summary>
	public abstract class SpecialTileBlaster : SpecialTile
	{
		private readonly SpecialTileType _type;
		private readonly bool _row;
		private readonly bool _column;

		protected SpecialTileBlaster(SpecialTileType type, bool row, bool column)
		{
			_type = type;
			_row = row;
			_column = column;
		}

		public override SpecialTileType Type
		{
			get { return _type; }
		}

		public override void Apply(TileSlot slot, AppBoardController boardController, SpecialTileActivation activatingSpecial)
		{
			MatchedTiles matchedTiles = MakeActivation(slot, activatingSpecial);
			List<ITileSlot> slots = new List<ITileSlot>();
			Tile.Color color = matchedTiles.activatingSpecial.tileColor;
			if (_row)
			{
				matchedTiles.activatingSpecial.affectedRows.Add(slot.Y);
				boardController.AddRowSlotAnimationsForBlaster(slot.X, slot.Y, slots, true, matchedTiles.RemovalDelay, color, true, true);
			}
			if (_column)
			{
				matchedTiles.activatingSpecial.affectedColumns.Add(slot.X);
				boardController.AddColumnSlotAnimationsForBlaster(slot.X, slot.Y, slots, true, matchedTiles.RemovalDelay, color, !_row, !_row);
			}
			foreach (ITileSlot itr in slots)
			{
				AddIfAffected(matchedTiles, (TileSlot)itr);
			}
			boardController.levelState.matchedTiles.Add(matchedTiles);
		}
	}

	public class SpecialTileColumnBlaster : SpecialTileBlaster
	{
		public SpecialTileColumnBlaster() : base(SpecialTileType.ColumnBlaster, false, true) { }
	}

	public class SpecialTileRowBlaster : SpecialTileBlaster
	{
		public SpecialTileRowBlaster() : base(SpecialTileType.RowBlaster, true, false) { }
	}

	public class SpecialTileCrossBlaster : SpecialTileBlaster
	{
		public SpecialTileCrossBlaster() : base(SpecialTileType.CrossBlaster, true, true) { }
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
				if (AddIfAffected(matchedTiles, target))
				{
					boardController.levelState.boardAnimations.Add(BoardAnimationSpecialSwapTypeDestroyer.MakeObject(origin, target, SpecialTileType.None));
				}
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
		public const Tile.Color TileColorTypeGreen = Tile.Color.Color5;
		public const Tile.Color TileColorTypePurple = Tile.Color.Color6;
	}
}
