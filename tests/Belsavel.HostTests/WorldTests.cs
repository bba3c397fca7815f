/*
 * Host tests on moving between worlds of the map, each starting from a new player built from the
 * listed level ids. One wins level 3 and follows the two narrative dialogs into world 2. One turns
 * the collection book a page and counts the baby cells shown. One drives the gate before world 3:
 * its boat goes nowhere while locked, the gate's reached time is moved three days back on the
 * server, and after a restart the boat carries the map to world 3 and back. The helpers read
 * objects in the scene, returning null or a count so that polling keeps going.
 */
using System.Linq;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.UI;
using Belsavel.Gate;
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
        // Level 4 is world 2's first level, as the worlds data checked in StartTests has it, so
        // its node proves the new map is built.
        Assert.True(HostGame.Until(() => map.CurrentWorldId == 2 && !map.IsLoadingMap() && GameObject.Find("LevelNode_4") != null), "world 2 is on the map");
        Assert.True(HostGame.Click("NarrativeDialog/CloseButton"), "the story before the new world's first level");
        Assert.True(HostGame.Until(() => GameObject.Find("LevelStartDialog") != null && map.stateController.CurrentState == WorldMapState.WorldMapStateNone));
    }

    [Fact]
    public void CollectionBookShowsTheNextWorldsBabiesOnly()
    {
        // The data files' worlds: Meadow has three babies, Riverbank two.
        Assert.True(HostGame.Click("_collectionsButton"));
        Assert.True(HostGame.Until(() => BabyCells() == 3), "the book shows world 1's babies: " + BabyCells());
        Assert.True(HostGame.Click("_collectionBookView/_nextButton"));
        Assert.True(HostGame.Until(() => HostGame.Text("_selectedWorldName") == "Riverbank"), "the book turned to world 2");
        // The page's name changes before its cells may, so 30 frames pass and an exact count is
        // taken then.
        HostGame.Frames(30);
        Assert.Equal(2, BabyCells());
        Assert.True(HostGame.Click("CollectionBook/CloseButton"));
    }

    private static int BabyCells()
    {
        // FindObjectsOfType skips inactive objects, so only the cells now shown are counted.
        return Object.FindObjectsOfType<CollectionAnimalCell>().Count();
    }

    [Fact]
    public void BoatOpensTheNextWorld()
    {
        // At the gate before world 3: the login reaches it and starts its wait of three days.
        Game.NewPlayer(1, 2, 3, 4, 5, 6);
        var map = ApplicationController.Instance.WorldMapController;
        // A boat shows its way (its animation, set as it starts), with an arrow when the world is open.
        Assert.True(HostGame.Until(() => HostGame.MapTakesTaps && Boat("worldmap_02/NextWorldBoat") == "world_map/boat2_rightnoarrow.pbin"));
        Assert.True(HostGame.Click("worldmap_02/NextWorldBoat"));
        Assert.False(map.IsLoadingMap(), "a boat to a locked world goes nowhere");
        // Pending change events go out before the server's model is edited and the game restarts.
        HostGame.ChangeEventsDelivered();
        // The wait is over at the next login (the server's data: reached three days ago): the gate passes free and
        // world 2 stays on the map.
        ((GateProgressListMessage) Game.Server.Player.Model("GateProgressList")).values.Single(p => p.sourceId == 7).timeReached -= 3 * 24 * 3600;
        Game.Restart();
        Assert.True(HostGame.Click("ViralGateCompleted/CloseButton"));
        // Fetched again rather than reusing the reference taken before the restart.
        map = ApplicationController.Instance.WorldMapController;
        Assert.True(HostGame.Until(() => HostGame.MapTakesTaps && GameObject.Find("ViralGateDialog") == null));
        Assert.True(Worlds.Instance.IsWorldUnLocked(3));
        Assert.Equal(2, map.CurrentWorldId);
        Assert.True(HostGame.Click("worldmap_02/NextWorldBoat"));
        Assert.True(HostGame.Until(() => map.CurrentWorldId == 3 && !map.IsLoadingMap() && Boat("worldmap_03/PreviousWorldBoat") == "world_map/boat2_leftarrow.pbin"), "world 3 is on the map");
        Assert.True(HostGame.Click("worldmap_03/PreviousWorldBoat"));
        Assert.True(HostGame.Until(() => map.CurrentWorldId == 2 && !map.IsLoadingMap() && GameObject.Find("LevelNode_4") != null), "world 2 is on the map");
    }

    private static string Boat(string path)
    {
        var boat = GameObject.Find(path);
        // Null while the boat is absent, so the waits above poll instead of throwing.
        return boat == null ? null : boat.GetComponentInChildren<S8Mesh>().pbinPath;
    }
}
