/*
 * Drives the hosted game through UI clicks and taps to check boosts: buying and selecting the
 * three pre-game boosts and finding their special tiles on the board, using the in-game tile
 * remover, and timing the intro of an unboosted level. Tests that need gems write them into the
 * server's UserInfo model and restart the game, so the client starts again against those values.
 * HostGame.Until polls a condition while the game runs, and each test ends with PlayToEnd and
 * BackToMap, so the next test in the shared collection starts from the world map.
 */
using System.Linq;
using Belsavel.Game;
using UnityEngine;
using Xunit;
using Program = Host.Program;

[Collection("HostGame")]
public class BoostTests(HostGame game)
{
    /// <summary>
    /// Level 1's pre-game slots are the bomb, the cross blast and the rainbow (items 110 to 112, 21 gems together), which
    /// the player has none of: each one's purchase popup buys one.
    /// </summary>
    [Fact]
    public void EachPreGameBoostBoughtAndSelectedPlacesItsSpecialTile()
    {
        ((AppUserInfoMessage) game.Server.Player.Model("UserInfo")).userInfo.favorAmount = 21;
        // The gems were set on the server's model, so the game is restarted for the client to
        // start again with them.
        game.Restart();
        Assert.True(HostGame.Until(() => HostGame.MapTakesTaps), "the map takes taps");
        Assert.True(HostGame.Click("LevelNode_1/WorldMapLevelNodeRecipe"));
        for (int slot = 0; slot < 3; slot++)
        {
            Assert.True(HostGame.Click("LevelStartDialog/boostsHolder/PuzzleBoostView_" + slot + "/_boostButton"), "the boost's slot took the click");
            Assert.True(HostGame.Click("BoostPreGamePurchaseView/PurchaseButton"), "its purchase popup took the click");
            // Waiting for slot + 1 selections checks each purchase before the next slot is
            // clicked: after slot 0 one boost is selected, after slot 2 three are.
            Assert.True(HostGame.Until(() => BoostController.Instance.GetSelectedPreGameBoosts().Count == slot + 1 && GameObject.Find("BoostPreGamePurchaseView") == null), "the boost is selected, its popup closed");
        }
        Assert.True(HostGame.Click("LevelStartDialog/playButton"));
        Assert.True(HostGame.Until(() => HostGame.GameState == "Playing" && HostGame.BoardState == "Idle"), "the level is playing");

        var board = Object.FindObjectOfType<AppPuzzleBoard>();
        // Each index covers one board cell: with a width of 9, index 20 is column 20 % 9 = 2, row
        // 20 / 9 = 2. Empty cells and tiles whose primary property is not a special give null and
        // are dropped.
        var specials = Enumerable.Range(0, board.Width * board.Height).Select(i => board.SlotAtPosition<TileSlot>(i % board.Width, i / board.Width))
            .Select(s => s == null || s.TileObject == null ? null : s.TileObject.PrimaryProperty as TilePrimaryPropertySpecial).Where(p => p != null);
        // Sorting the found types removes any dependence on board order, so the comparison holds
        // only if the board has exactly one tile of each of the three types and no other special
        // tile.
        Assert.Equal(new[] { SpecialTileType.Bomb, SpecialTileType.CrossBlaster, SpecialTileType.TypeDestroyer }, specials.Select(p => p.message.specialType).OrderBy(t => t));
        HostGame.PlayToEnd();
        HostGame.BackToMap();
    }

    /// <summary>
    /// Level 1's first in-game slot is the tile remover (item 101), of which the player has two.
    /// </summary>
    [Fact]
    public void AnInGameBoosterRemovesTheTouchedTileAndIsUsed()
    {
        HostGame.OpenLevel(1);
        var remover = BoostController.Instance.GetBoostForItemId(101);
        // The stock is read before the use so that the drop of one can be checked afterwards.
        int stock = BoostController.Instance.QuantityOfBoost(remover);
        var slot = Object.FindObjectOfType<AppPuzzleBoard>().SlotAtPosition<TileSlot>(4, 2);
        // The tile object is kept so that its removal shows as a different object in the same
        // slot.
        var tile = slot.TileObject;

        Assert.True(HostGame.Click("PuzzleRootView/boostsHolder/PuzzleBoostView_0/_boostButton"), "the remover's slot took the click");
        Program.Tap("4 2");
        Assert.True(HostGame.Until(() => slot.TileObject != tile && HostGame.BoardState == "Idle"), "the touched tile was removed");
        // Using the booster takes no move.
        Assert.Equal(0, AppGameController.Instance.MovesMade());
        Assert.Equal(stock - 1, BoostController.Instance.QuantityOfBoost(remover));
        HostGame.PlayToEnd();
        // The item use is waited for only after the level has ended, as the assertion reaches the
        // server's applied events only through Until.
        Assert.True(HostGame.Until(() => game.Server.Player.AppliedEvents.Any(e => e.StartsWith("AppUseItemChangeEventMessage"))), "the use reached the server");
        HostGame.BackToMap();
    }

    /// <summary>
    /// A level started without pre-game boosts after one that had them waits out its intro (2 s) before play starts.
    /// </summary>
    [Fact]
    public void APlainLevelAfterABoostedOneWaitsOutItsIntro()
    {
        ((AppUserInfoMessage) game.Server.Player.Model("UserInfo")).userInfo.favorAmount = 21;
        game.Restart();
        Assert.True(HostGame.Until(() => HostGame.MapTakesTaps), "the map takes taps");
        Assert.True(HostGame.Click("LevelNode_1/WorldMapLevelNodeRecipe"));
        Assert.True(HostGame.Click("LevelStartDialog/boostsHolder/PuzzleBoostView_0/_boostButton"), "the boost's slot took the click");
        Assert.True(HostGame.Click("BoostPreGamePurchaseView/PurchaseButton"), "its purchase popup took the click");
        Assert.True(HostGame.Until(() => BoostController.Instance.GetSelectedPreGameBoosts().Count == 1 && GameObject.Find("BoostPreGamePurchaseView") == null), "the boost is selected, its popup closed");
        HostGame.Play();
        HostGame.PlayToEnd();
        HostGame.BackToMap();

        Assert.True(HostGame.Until(() => HostGame.MapTakesTaps), "the map takes taps");
        Assert.True(HostGame.Click("LevelNode_1/WorldMapLevelNodeRecipe"));
        Assert.True(HostGame.Click("LevelStartDialog/playButton"));
        Assert.True(HostGame.Until(() => HostGame.GameState == "PreGame" && HostGame.BoardState == "Idle"), "the board is set up");
        // The clock is read when the board is first idle in PreGame, so the gap measures only how
        // long play waits to start; 1.5 s rather than the full 2 s leaves room for polling
        // granularity.
        float boardIdle = Time.time;
        Assert.True(HostGame.Until(() => HostGame.GameState == "Playing"), "play starts");
        Assert.True(Time.time - boardIdle >= 1.5f, "play started after the intro, not " + (Time.time - boardIdle) + " s after the board was set up");
        HostGame.PlayToEnd();
        HostGame.BackToMap();
    }
}
