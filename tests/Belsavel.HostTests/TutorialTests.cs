using Belsavel.Game;
using UnityEngine;
using Xunit;
using Program = Host.Program;

[Collection("HostGame")]
public class TutorialTests(HostGame game)
{
    /// <summary>
    /// Level 1's tutorial asks for the swap of slots (4,0) and (4,1) (06_tutorials.json), which on the level's preset board
    /// (05_worlds.json) lines up three tiles of the goal's color.
    /// </summary>
    [Fact]
    public void AnotherSwapIsRefusedTheTutorialSwapAcceptedAndTheCompletionReachesTheServer()
    {
        // A player who has not done it: level 1 carries the tutorial from the next login.
        game.Server.Player.CompletedTutorials.Remove(1);
        game.Restart();
        HostGame.OpenLevel(1);
        var tutorial = Singleton<Tutorial>.Instance;
        Assert.True(HostGame.Until(() => GameObject.Find("tutorial_arrow") != null && GameObject.Find("TutorialTooltip") != null), "the step shows its arrow and tooltip");

        Program.Swipe("2 4 right");
        Assert.Equal("Idle", HostGame.BoardState);
        Assert.True(tutorial.InTutorial);

        var goal = AppGameController.Instance.PuzzleGame.WinCondition.RecipesInHud()[0];
        Assert.Equal(10, goal.CurrentRecipeAmount);
        Program.Swipe("4 0 down");
        Assert.True(HostGame.Until(() => !tutorial.InTutorial && HostGame.BoardState == "Idle"), "the tutorial swap ended the tutorial");
        Assert.Equal(1, AppGameController.Instance.MovesMade());
        Assert.True(HostGame.Until(() => goal.CurrentRecipeAmount <= 7), "the match fed the goal");
        HostGame.PlayToEnd();
        // Sent now rather than on the change events' timer.
        HostGame.ChangeEventsDelivered();
        Assert.True(HostGame.Until(() => game.Server.Player.CompletedTutorials.Contains(1)), "the completion reached the server");
        HostGame.BackToMap();

        game.Restart();
        HostGame.OpenLevel(1);
        Assert.False(Singleton<Tutorial>.Instance.InTutorial, "level 1 plays without its tutorial from the next login");
    }
}
