using System.Linq;
using Belsavel.Game;
using UnityEngine;
using Xunit;

[Collection("HostGame")]
public class SessionTests
{
    /// <summary>
    /// After a level, the board is disabled and enabled again: a replay and the next level still take one move a swipe,
    /// and the next level plays to its own goal (level 2: 21 moves, a baby asking for 12 of tile 3).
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
        Assert.True(HostGame.Until(() => Object.FindObjectsOfType<BabyView>().Any(b => b.GetComponentInChildren<TMPro.TextMeshPro>().text == "12"
            && b.ingredientSpriteRenderer.sprite != null && b.ingredientSpriteRenderer.sprite.name == "type3_ui")), "the baby asks for level 2's goal");
        Assert.Equal(21, AppGameController.Instance.MovesLeft());
        Assert.True(HostGame.SwipeSuggestedMatch());
        HostGame.Until(() => HostGame.BoardState == "Idle" || HostGame.GameState != "Playing");
        Assert.Equal(1, AppGameController.Instance.MovesMade());
        HostGame.PlayToEnd();
        HostGame.BackToMap();
    }

    private static void PlayFromStartDialog(int levelId)
    {
        HostGame.Play();
        Assert.Equal(levelId, AppGameController.Instance.CurrentLevelId);
    }
}
