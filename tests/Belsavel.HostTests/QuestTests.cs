using Belsavel.Core.ChangeEvents;
using Belsavel.Game;
using Xunit;

[Collection("HostGame")]
public class QuestTests : OwnPlayerTest
{
    public QuestTests(HostGame game) : base(game)
    {
    }

    [Fact]
    public void QuestCompletedByALevel()
    {
        Game.NewPlayer();
        var player = Game.Server.Player;
        int gems = player.UserInt("favorAmount");
        HostGame.WinLevel(2);
        HostGame.BackToMap();
        Assert.True(HostGame.Click("QuestCompletedDialog/CloseButton"), "the quest is complete");
        Assert.True(BabyManager.Instance.IsBabyAcquired(5), "its baby is the player's");
        ChangeEventController.Instance.FlushChangeEvents();
        Assert.True(HostGame.Until(() => player.CompletedQuests.Contains(1)), "the server has the quest complete");
        Assert.Equal(gems + 5, player.UserInt("favorAmount"));
    }
}
