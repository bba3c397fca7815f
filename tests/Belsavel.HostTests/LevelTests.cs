using System.Linq;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game;
using Xunit;

[Collection("HostGame")]
public class LevelTests
{
    private readonly HostGame _game;

    public LevelTests(HostGame game)
    {
        _game = game;
    }

    [Fact]
    public void LevelOnePlayedToAWinReachesTheServer()
    {
        HostGame.OpenLevel(1);
        Assert.Equal("Won", HostGame.PlayToEnd());
        // Sent now rather than on the change events' timer.
        ChangeEventController.Instance.FlushChangeEvents();
        Assert.True(HostGame.Until(() => _game.Server.Player.AppliedEvents.Any(e => e.StartsWith("FinishLevelChangeEventMessage"))));
        HostGame.BackToMap();
    }
}
