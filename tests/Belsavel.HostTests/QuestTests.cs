/*
 * Plays a new player through winning level 2 and checks that the quest it completes shows up
 * everywhere: the completion dialog, the baby it grants, the server's completed quests, the HUD's
 * gem count, and where the map then places the player's picture.
 */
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
        // Read before the win, so the HUD check expects exactly five more: 40 gems before must
        // show "45".
        int gems = UserInfo.Instance.FavorAmount;
        HostGame.WinLevel(2);
        HostGame.BackToMap();
        Assert.True(HostGame.Click("QuestCompletedDialog/CloseButton"), "the quest is complete");
        Assert.True(BabyManager.Instance.IsBabyAcquired(5), "its baby is the player's");
        ChangeEventController.Instance.FlushChangeEvents();
        Assert.True(HostGame.Until(() => Game.Server.Player.CompletedQuests.Contains(1)), "the server has the quest complete");
        Assert.True(HostGame.Until(() => HostGame.Text("HUDRootView/_currencyAmountText") == (gems + 5).ToString()), "the HUD shows the quest's 5 gems");
        // The map gives the player's picture to level 3's node and, at the world's last level, to its boat: one each.
        Assert.True(HostGame.Until(() => HostGame.MapTakesTaps), "the picture flew on to level 3");
        // Collects the parent name of every WorldMapPlayerMe object and sorts it, so the expected
        // pair matches whatever order the objects are found in.
        var pictures = Object.FindObjectsOfType<Transform>().Where(t => t.name == "WorldMapPlayerMe").Select(t => t.parent.name).OrderBy(n => n);
        Assert.Equal(new[] { "LevelNode_3", "NextWorldBoat" }, pictures);
    }
}
