/*
 * A player who has won levels 1 to 5 wins level 6 and is stopped on the map at the viral gate.
 * Paying with gems passes it, and world 3 loads with level 7's node. The server then applies the
 * pass-gate event and takes 15 from the player's favorAmount. OwnPlayerTest gives back the data
 * files' player afterwards.
 */
using System.Linq;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game;
using UnityEngine;
using Xunit;

[Collection("HostGame")]
public class GateTests : OwnPlayerTest
{
    public GateTests(HostGame game) : base(game)
    {
    }

    [Fact]
    public void GateBeforeWorldThreePassedByPaying()
    {
        Game.NewPlayer(1, 2, 3, 4, 5);
        // The count is read on the server before the level, so the last check measures only the
        // gate's price.
        int gems = Game.Server.Player.UserInt("favorAmount");
        HostGame.WinLevel(6);
        HostGame.BackToMap();
        var map = ApplicationController.Instance.WorldMapController;
        Assert.True(HostGame.Until(() => GameObject.Find("ViralGateDialog") != null), "the map stops at the gate");
        Assert.Equal(WorldMapState.WorldMapStateViewViralGate, map.stateController.CurrentState);
        // The data's wait of three days counts down in hours.
        Assert.True(HostGame.Until(() => HostGame.Text("ViralGateDialog/_timerText").StartsWith("Opens in 71:59:")));
        Assert.True(HostGame.Click("ViralGateDialog/GemButton"));
        Assert.True(HostGame.Click("ViralGateCompleted/CloseButton"));
        Assert.True(HostGame.Until(() => map.CurrentWorldId == 3 && !map.IsLoadingMap() && GameObject.Find("LevelNode_7") != null), "world 3 is on the map");
        // Flushing sends the pass-gate event now rather than waiting on the change events' timer.
        ChangeEventController.Instance.FlushChangeEvents();
        Assert.True(HostGame.Until(() => Game.Server.Player.AppliedEvents.Any(e => e.StartsWith("PassGateChangeEventMessage"))));
        Assert.Equal(gems - 15, Game.Server.Player.UserInt("favorAmount"));
    }
}
