using Belsavel.Game;
using Xunit;

[Collection("HostGame")]
public class SessionTests
{
    /// <summary>
    /// After a level, the board is disabled and enabled again: a replay and the next level still take one move a swipe.
    /// </summary>
    [Fact]
    public void AReplayAndTheNextLevelPlayInTheSameSession()
    {
        HostGame.OpenLevel(1);
        Assert.Equal("Won", HostGame.PlayToEnd());

        Assert.True(HostGame.PressToLeave("LevelWinDialog/ReplayButton"), "replay went by the map");
        PlayFromStartDialog(1);
        Assert.Equal("Won", HostGame.PlayToEnd());

        Assert.True(HostGame.PressToLeave("LevelWinDialog/NextButton"), "next went by the map");
        PlayFromStartDialog(2);
        Assert.Contains(HostGame.PlayToEnd(), new[] { "Won", "Lost" });
        HostGame.BackToMap();
    }

    private static void PlayFromStartDialog(int levelId)
    {
        Assert.True(HostGame.Click("LevelStartDialog/playButton"), "the start dialog's play button took the click");
        Assert.True(HostGame.Until(() => HostGame.GameState == "Playing" && HostGame.BoardState == "Idle"), "the level is playing");
        Assert.Equal(levelId, AppGameController.Instance.CurrentLevelId);
    }
}
