using Belsavel.Core;
using Belsavel.Game.UI;

namespace Belsavel.Game
{
/// <summary>
/// Interface that will need to get implemented by any boost type that the player could purchase while playing the game. 
/// It contains methods used to setup the boost in game, as well as getting a name of the icon that should be displayed 
/// both in the in-game hud and in the store menu. All boosts must implement this interface.
/// </summary>
public interface IBoost
{
    /// <summary>
    /// The item data of this boost.
    /// </summary>
    AppItemMessage Item { set; get; }

    /// <summary>
    /// The icon name for the game HUD and the store.
    /// </summary>
    string BoostIconName();

    /// <summary>
    /// Returns the way this boost should be used.
    /// </summary>
    UseMethod GetUseMethod();

    /// <summary>
    /// Used only by boosts that have a GetUseMethod() == UseMethod.UseMethodClickAndSelectToUse.
    /// Defines what to do when the player makes a selection to use this boost on a TileSlot.
    /// </summary>
    /// <param name="slot">The slot that was clicked by the player to attempt to use the boost</param>
    /// <returns>True if the boost can be used and the consumption of the boost should proceed, false otherwise.</returns>
    bool AttemptToUse(TileSlot slot = null, AppBoardController boardController = null);
}
}
