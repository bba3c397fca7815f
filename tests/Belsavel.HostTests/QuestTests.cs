using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game;
using UnityEngine;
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
        int gems = UserInfo.Instance.FavorAmount;
        HostGame.WinLevel(2);
        HostGame.BackToMap();
        Assert.True(HostGame.Click("QuestCompletedDialog/CloseButton"), "the quest is complete");
        Assert.True(BabyManager.Instance.IsBabyAcquired(5), "its baby is the player's");
        ChangeEventController.Instance.FlushChangeEvents();
        Assert.True(HostGame.Until(() => Game.Server.Player.CompletedQuests.Contains(1)), "the server has the quest complete");
        Assert.True(HostGame.Until(() => HostGame.Text("HUDRootView/_currencyAmountText") == (gems + 5).ToString()), "the HUD shows the quest's 5 gems");
    }

    /// <summary>
    /// With the quest dialog between the win and the map moving on, the map's loading and the picture's flight both
    /// place the player's picture on level 3's node: one stays (the boat at the world's end holds its own, as the map
    /// gives it at a world's last level).
    /// </summary>
    [Fact]
    public void OnePictureOfThePlayerAfterAWinWithTheQuestDialog()
    {
        Game.NewPlayer();
        HostGame.WinLevel(2);
        HostGame.BackToMap();
        Assert.True(HostGame.Click("QuestCompletedDialog/CloseButton"), "the quest is complete");
        Assert.True(HostGame.Until(() => HostGame.MapTakesTaps), "the picture flew on to level 3");
        var pictures = Object.FindObjectsOfType<Transform>().Where(t => t.name == "WorldMapPlayerMe").Select(t => t.parent.name).Where(n => n.StartsWith("LevelNode_"));
        Assert.Equal(new[] { "LevelNode_3" }, pictures);
    }
}
