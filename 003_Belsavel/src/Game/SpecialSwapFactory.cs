/*
 * Decides which combined effect results when two tiles are swapped, based on the special kinds
 * they carry, and builds the swap object for it. SwapSpecialEffectForTiles reads each tile's
 * special kind, SwapSpecialEffectForSpecialTileType maps the pair to a SpecialSwapType whatever
 * the argument order, and MakeSpecialSwap turns that type into a new ISpecialSwap instance.
 */
using System.Collections.Generic;

namespace Belsavel.Game
{
	public class SpecialSwapFactory
	{
		/// <summary>
		/// Returns a new instance on every call; None or any type without a case gives null.
		/// </summary>
		public static ISpecialSwap MakeSpecialSwap(SpecialSwapType type)
		{
			switch (type)
			{
			case SpecialSwapType.TwoLineBlasters:
				return new SpecialSwapTwoLineBlasters();

			case SpecialSwapType.BombPlusRowBlaster:
				return new SpecialSwapBombPlusRowBlaster();

			case SpecialSwapType.BombPlusColumnBlaster:
				return new SpecialSwapBombPlusColumnBlaster();

			case SpecialSwapType.TwoBombs:
				return new SpecialSwapTwoBombs();

			case SpecialSwapType.CrossBlasterPlusRowBlaster:
				return new SpecialSwapCrossBlasterPlusRowBlaster();

			case SpecialSwapType.CrossBlasterPlusColumnBlaster:
				return new SpecialSwapCrossBlasterPlusColumnBlaster();

			case SpecialSwapType.CrossBlasterPlusBomb:
				return new SpecialSwapCrossBlasterPlusBomb();

			case SpecialSwapType.TwoCrossBlasters:
				return new SpecialSwapTwoCrossBlasters();

			case SpecialSwapType.TypeDestroyerPlusLineBlaster:
				return new SpecialSwapLineBlasterPlusTypeDestroyer();

			case SpecialSwapType.TypeDestroyerPlusBomb:
				return new SpecialSwapTypeDestroyerPlusBomb();

			case SpecialSwapType.TypeDestroyerPlusCrossBlaster:
				return new SpecialSwapTypeDestroyerPlusCrossBlaster();

			case SpecialSwapType.TypeDestroyer:
				return new SpecialSwapTypeDestroyer();

			case SpecialSwapType.TwoTypeDestroyers:
				return new SpecialSwapTwoTypeDestroyers();
			}

			return null;
		}

		public static SpecialSwapType SwapSpecialEffectForTiles(Tile specialTile1, Tile specialTile2)
		{
			var type1 = SpecialTileType.None;
			var type2 = SpecialTileType.None;

			// A tile whose primary property is not Special counts as None, so a special swapped
			// with an ordinary tile becomes a one-type case.
			if (specialTile1.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Special)
			{
				var property = specialTile1.PrimaryPropertyForType<TilePrimaryPropertySpecial>();
				type1 = property.specialTile.Type;
			}

			if (specialTile2.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Special)
			{
				var property = specialTile2.PrimaryPropertyForType<TilePrimaryPropertySpecial>();
				type2 = property.specialTile.Type;
			}

			return SwapSpecialEffectForSpecialTileType(type1, type2);
		}

		public static SpecialSwapType SwapSpecialEffectForSpecialTileType(SpecialTileType type1, SpecialTileType type2)
		{
			// None entries are dropped and the rest sorted by enum value, so both argument orders
			// give the same list and the same result.
			var list = new List<SpecialTileType>();
			if (type1 != SpecialTileType.None)
			{
				list.Add(type1);
			}
			if (type2 != SpecialTileType.None)
			{
				list.Add(type2);
			}

			list.Sort();

			switch (list.Count)
			{
			case 0:
				return SpecialSwapType.None;

			// A lone special only triggers an effect when it is a TypeDestroyer; any other single
			// kind falls through to None.
			case 1:
				switch (list[0])
				{
				case SpecialTileType.ColumnBlaster:
				case SpecialTileType.RowBlaster:
				case SpecialTileType.Bomb:
				case SpecialTileType.CrossBlaster:
					break;

				case SpecialTileType.TypeDestroyer:
					return SpecialSwapType.TypeDestroyer;
				}
				break;

			case 2:
				// Each pair is listed under one first element only, so a match relies on the sort
				// putting that element first. For example, ColumnBlaster with RowBlaster is found
				// only under ColumnBlaster, since the RowBlaster branch has no ColumnBlaster case.
				switch (list[0])
				{
				case SpecialTileType.ColumnBlaster:
					switch (list[1])
					{
					// Column with column and column with row both count as two line blasters.
					case SpecialTileType.ColumnBlaster:
					case SpecialTileType.RowBlaster:
						return SpecialSwapType.TwoLineBlasters;

					case SpecialTileType.Bomb:
						return SpecialSwapType.BombPlusColumnBlaster;

					case SpecialTileType.CrossBlaster:
						return SpecialSwapType.CrossBlasterPlusColumnBlaster;

					case SpecialTileType.TypeDestroyer:
						return SpecialSwapType.TypeDestroyerPlusLineBlaster;
					}
					break;

				case SpecialTileType.RowBlaster:
					switch (list[1])
					{
					case SpecialTileType.RowBlaster:
						return SpecialSwapType.TwoLineBlasters;

					case SpecialTileType.Bomb:
						return SpecialSwapType.BombPlusRowBlaster;

					case SpecialTileType.CrossBlaster:
						return SpecialSwapType.CrossBlasterPlusRowBlaster;

					case SpecialTileType.TypeDestroyer:
						return SpecialSwapType.TypeDestroyerPlusLineBlaster;
					}
					break;

				case SpecialTileType.Bomb:
					switch (list[1])
					{
					case SpecialTileType.Bomb:
						return SpecialSwapType.TwoBombs;

					case SpecialTileType.CrossBlaster:
						return SpecialSwapType.CrossBlasterPlusBomb;

					case SpecialTileType.TypeDestroyer:
						return SpecialSwapType.TypeDestroyerPlusBomb;
					}
					break;

				case SpecialTileType.CrossBlaster:
					switch (list[1])
					{
					case SpecialTileType.CrossBlaster:
						return SpecialSwapType.TwoCrossBlasters;

					case SpecialTileType.TypeDestroyer:
						return SpecialSwapType.TypeDestroyerPlusCrossBlaster;
					}
					break;

				case SpecialTileType.TypeDestroyer:
					switch (list[1])
					{
					case SpecialTileType.TypeDestroyer:
						return SpecialSwapType.TwoTypeDestroyers;
					}
					break;
				}
				break;
			}

			// Reached by a single special that is not a TypeDestroyer and by any pair the nested
			// switches do not list.
			return SpecialSwapType.None;
		}
	}
}
