using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Energy;
using Belsavel.Game;
using Belsavel.Levels;
using UnityEngine;
using Xunit;

[Collection("HostGame")]
public class LevelTests : OwnPlayerTest
{
    public LevelTests(HostGame game) : base(game)
    {
    }

    [Fact]
    public void LevelOnePlayedToAWinReachesTheServer()
    {
        HostGame.OpenLevel(1);
        Assert.Equal("Won", HostGame.PlayToEnd());
        // Sent now rather than on the change events' timer.
        ChangeEventController.Instance.FlushChangeEvents();
        Assert.True(HostGame.Until(() => Game.Server.Player.AppliedEvents.Any(e => e.StartsWith("FinishLevelChangeEventMessage"))));
        HostGame.BackToMap();
    }

    /// <summary>
    /// A level whose first tile may fill at most 20 of the board's slots at its start opens and is played to its end.
    /// </summary>
    [Fact]
    public void ALevelWithABoardFillMaximumForATileOpensAndIsPlayed()
    {
        Game.NewPlayer(1);
        var level = ((AppLevelDataMessage) ((LevelDataDictionaryMessage) Game.Server.Player.Model("LevelDatas")).data[2]).appLevel;
        level.tileAttributes.data.Values.First().numberOnBoardFillMax = 20;
        Game.Restart();

        HostGame.OpenLevel(2);
        Assert.Contains(HostGame.PlayToEnd(), new[] { "Won", "Lost" });
        HostGame.BackToMap();
    }

    /// <summary>
    /// A new player's level 1 with one move and a goal of 99 tiles is lost at once: the upsell's extra moves (item 103,
    /// 9 of the player's 20 gems) are bought and played, and the level, lost again, is given up.
    /// </summary>
    [Fact]
    public void ExtraMovesBoughtInTheUpsellThenTheLostLevelGivenUp()
    {
        Game.NewPlayer();
        var level = ((AppLevelDataMessage) ((LevelDataDictionaryMessage) Game.Server.Player.Model("LevelDatas")).data[1]).appLevel;
        level.resourceAmount = 1;
        var goal = level.goal.recipes[0].data;
        goal[goal.Keys.Single()] = 99;
        Game.Restart();
        int gems = UserInfo.Instance.FavorAmount, lives = EnergyManager.Instance.Energy();

        HostGame.OpenLevel(1);
        Assert.Equal("Lost", HostGame.PlayToEnd());
        Assert.True(HostGame.Until(() => GameObject.Find("LevelLoseUpsellDialog") != null));
        Assert.Equal("1 baby is still hungry!", HostGame.Text("LevelLoseUpsellDialog/_subheaderText"));
        Assert.True(HostGame.Click("LevelLoseUpsellDialog/BoostButton"), "the upsell offers extra moves");
        Assert.True(HostGame.Until(() => HostGame.GameState == "Playing"), "play goes on");
        Assert.Equal(5, AppGameController.Instance.MovesLeft());
        Assert.Equal(gems - 9, UserInfo.Instance.FavorAmount);
        Assert.Equal("Lost", HostGame.PlayToEnd());
        HostGame.BackToMap();
        // The life the level took stays taken (a win gives it back).
        Assert.Equal(lives - 1, EnergyManager.Instance.Energy());
        HostGame.ChangeEventsDelivered();
        Assert.Contains(Game.Server.Player.AppliedEvents, e => e.StartsWith("AppBuyItemChangeEventMessage"));
    }
}
