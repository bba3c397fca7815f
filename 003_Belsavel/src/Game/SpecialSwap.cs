/*
 * Lists the combinations of special tiles that can be swapped together and the special tile kinds,
 * both with None as the zero value, and defines a swap that reports its type and applies itself to
 * a board controller, returning the tiles it matched.
 */
using Belsavel.Core;

namespace Belsavel.Game
{
public enum SpecialSwapType
{
    None,
    TwoLineBlasters, 
    BombPlusRowBlaster,
    BombPlusColumnBlaster,
    TwoBombs,
    CrossBlasterPlusRowBlaster,
    CrossBlasterPlusColumnBlaster,
    CrossBlasterPlusBomb,
    TwoCrossBlasters,
    TypeDestroyer,
    TypeDestroyerPlusLineBlaster,
    TypeDestroyerPlusBomb,
    TypeDestroyerPlusCrossBlaster,
    TwoTypeDestroyers
}

public enum SpecialTileType
{
    None,
    ColumnBlaster,
    RowBlaster,
    Bomb,
    CrossBlaster,
    TypeDestroyer
}

public interface ISpecialSwap
{
    SpecialSwapType Type();
    MatchedTiles Apply(AppBoardController boardController);
}
}
