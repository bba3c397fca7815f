using Belsavel.Game;
using UnityEngine;
using Xunit;

[Collection("HostGame")]
public class WorldTests : OwnPlayerTest
{
    public WorldTests(HostGame game) : base(game)
    {
    }

    [Fact]
    public void WorldTwoLoadsAfterWorldOne()
    {
        Game.NewPlayer(1, 2);
        HostGame.WinLevel(3);
        HostGame.BackToMap("NextButton");
        Assert.True(HostGame.Click("NarrativeDialog/CloseButton"), "the story after the world's last level");
        var map = ApplicationController.Instance.WorldMapController;
        Assert.True(HostGame.Until(() => map.CurrentWorldId == 2 && !map.IsLoadingMap() && GameObject.Find("LevelNode_4") != null), "world 2 is on the map");
        Assert.True(HostGame.Click("NarrativeDialog/CloseButton"), "the story before the new world's first level");
        Assert.True(HostGame.Until(() => GameObject.Find("LevelStartDialog") != null && map.stateController.CurrentState == WorldMapState.WorldMapStateNone));
    }
}
