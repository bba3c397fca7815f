using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Game;
using Belsavel.UI;
using GameServerStandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Xunit.Sdk;
using Object = UnityEngine.Object;
using Program = Host.Program;
using Scenes = Host.Scenes;

// The engine stand-in is static: one game a test process, its tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: StartsOnTheMap]

[CollectionDefinition("HostGame")]
public class HostGameCollection : ICollectionFixture<HostGame>
{
}

/// <summary>
/// The host's own scenes, frame and button wiring, logged in to the game server stand-in on a free loopback port,
/// shared by the tests of the "HostGame" collection. Waits are for the game's own states, within a cap of frames.
/// </summary>
public class HostGame : IDisposable
{
    /// <summary>
    /// The frames (1/30 s of the game's time each) a wait may take: the slowest waits take about 600 (a level's end
    /// with its bonus moves) and 800 (two seconds of this machine's clock, at 2 ms or more a frame).
    /// </summary>
    public const int MaxFrames = 1500;

    internal static HostGame Current;

    public readonly string Root;
    public readonly GameServer Server;
    public readonly string DataPath = Path.Combine(Path.GetTempPath(), "belsavel-host-tests-" + Guid.NewGuid().ToString("N"));

    public HostGame()
    {
        Root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(Root, "Belsavel.csproj")))
        {
            Root = Path.GetDirectoryName(Root);
        }
        Server = new GameServer(GameServer.FreePort(), Path.Combine(Root, "stubs", "GameServer", "data")) { Log = s => { } };
        UseNewPlayer(new int[0]);
        Server.Start();
        EngineHost.Init(DataPath, Path.Combine(Root, "003_Belsavel", "Resources"));
        Scenes.Register();
        Start();
        Current = this;
    }

    /// <summary>
    /// As the host's start: the debug build's saved app config (LOCAL, a custom connect URL on loopback, to which
    /// AppConfig appends ":8888/api.php", so the test port goes first), then the login scene; waits for the map
    /// and Soomla Profile's initialization (a second into the main scene) unless told not to.
    /// </summary>
    public void Start(bool toTheMap = true)
    {
        new AppConfigFieldsMessage { environment = AppConfig.BuildEnvironment.LOCAL, customConnectUrl = "127.0.0.1:" + Server.Port + "/test" }.SaveToPlayerPrefs();
        SceneManager.LoadScene(Scenes.Login);
        Assert.True(!toTheMap || Until(() => ApplicationState == "Map" && GameObject.Find("WorldMapRootView") != null && Soomla.Profile.SoomlaProfile.Initialized), "the game reached its map");
    }

    /// <summary>
    /// A new start of the application in this process, keeping the player's folder: the objects go, and so do the
    /// API address, set-up, login outcome, paused state and Soomla's initialization, which are kept per process. A
    /// level still open is first left for the map as the pause dialog's quit leaves it (without the loss): its view's
    /// dismissal takes back the handlers it gave the game's static events, which stay in this process.
    /// </summary>
    public void Restart(bool toTheMap = true)
    {
        if (ApplicationState == "Game")
        {
            int level = AppGameController.Instance.CurrentLevelId;
            ApplicationController.Instance.TransitionToMap(level, level, false, false, false);
            Until(() => ApplicationState == "Map" && GameObject.Find("PuzzleRootView") == null);
        }
        foreach (var root in Object.FindObjectsOfType<Transform>().Where(t => t.parent == null))
        {
            Object.Destroy(root.gameObject);
        }
        Frames(1);
        typeof(AppConfig).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        typeof(SharedInit).GetField("_isSetUp", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
        typeof(CoroutineHelper).GetField("_applicationPaused", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
        AsyncLoginConnectionErrorController.loginFailed = AsyncLoginConnectionErrorController.loginSucceeded = false;
        typeof(Soomla.Profile.SoomlaProfile).GetProperty("Initialized").SetValue(null, false);
        Start(toTheMap);
    }

    /// <summary>
    /// A new player on the server (as its data files give it) who has won the levels given, through the game's own
    /// finish-level events; then a new start of the game, which logs in as that player. The game's change events still
    /// queued go to the old player first.
    /// </summary>
    public void NewPlayer(params int[] wonLevels)
    {
        ChangeEventsDelivered();
        UseNewPlayer(wonLevels);
        // The old player's data leaves the device as a sync error clears it: the new player's comes whole from the
        // login (a merged context would keep the old player's higher change event version).
        Object.FindObjectOfType<GameContextController>().ClearFullCache(true);
        Restart();
    }

    /// <summary>
    /// The server's player anew from its data files, with the levels given won. The shipped notices would queue their
    /// dialogs before every other background dialog: the tests start with none pending, and a test that needs one
    /// gives it.
    /// </summary>
    private void UseNewPlayer(int[] wonLevels)
    {
        var player = new PlayerState(Server.Data);
        player.NoticesSent();
        // The tests' players have done level 1's tutorial, so level 1 plays by the board's suggested matches (TutorialTests undoes it).
        player.CompletedTutorials.Add(1);
        foreach (var level in wonLevels)
        {
            var won = new Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage { levelNumber = level, stars = 1 };
            won.ChangeEventMessage.version = player.ChangeEventVersion + 1;
            player.Apply(new[] { won }, new System.Collections.Generic.HashSet<string>(), s => { });
        }
        Server.ReplacePlayer(player);
    }

    /// <summary>
    /// The game's change events sent now, and acknowledged by the server.
    /// </summary>
    public static void ChangeEventsDelivered()
    {
        ChangeEventController.Instance.FlushChangeEvents();
        Until(() => ChangeEventController.Instance.ChangeEventQueueDescription.StartsWith("0 "));
    }

    /// <summary>
    /// On the map, idle, with no dialog open, else a new start (a test before may have left a level or a dialog open, or
    /// the map in its steps after a level, whose quest dialog shows a few frames later); the game's change events delivered.
    /// </summary>
    public void OnTheMap()
    {
        var views = Object.FindObjectsOfType<ViewManager>().SelectMany(m => m.GetAllActiveViewNames().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        if (!MapTakesTaps || GameObject.Find("LevelStartDialog") != null || views.Any(v => v != "WorldMapRootView" && v != "HUDRootView"))
        {
            Restart();
        }
        ChangeEventsDelivered();
    }

    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Program.RunFrame();
            Thread.Sleep(2);
        }
    }

    /// <summary>
    /// Runs frames until the condition holds (true); after maxFrames the test fails, naming what it waited for and
    /// the host's state (application state, views, the level's game and board states).
    /// </summary>
    public static bool Until(Func<bool> done, int maxFrames = MaxFrames, [CallerArgumentExpression("done")] string waitedFor = null)
    {
        for (int frame = 0; frame < maxFrames; frame++)
        {
            if (done())
            {
                return true;
            }
            Frames(1);
        }
        if (done())
        {
            return true;
        }
        throw new XunitException(string.Format("waited {0} frames for {1}; {2}; last reported exception: {3}", maxFrames, waitedFor, Program.StateReport(), Bugsnag.Reports.LastOrDefault()));
    }

    /// <summary>
    /// Presses the named object as soon as it takes the click.
    /// </summary>
    public static bool Click(string name)
    {
        return Until(() => EngineHost.Click(name), MaxFrames, "a click on " + name);
    }

    /// <summary>
    /// Presses a button of a level's end dialog until the dialog takes it and starts closing (the win dialog ignores
    /// presses while its new-baby animation plays), then waits for the map to be up and the level's view gone.
    /// </summary>
    public static bool PressToLeave(string button)
    {
        var dialog = button.Substring(0, button.IndexOf('/'));
        return Until(() => GameObject.Find(dialog) != null) && Until(() => Closing(dialog) || EngineHost.Click(button) && Closing(dialog))
            && Until(() => ApplicationState == "Map" && ApplicationController.Instance.WorldMapController.MapIsActive && GameObject.Find("PuzzleRootView") == null);
    }

    private static bool Closing(string dialog)
    {
        var view = GameObject.Find(dialog);
        return view == null || view.GetComponents<Belsavel.UI.DialogHideWithoutAnimation>().Length > 0;
    }

    /// <summary>
    /// From a finished level's dialog back to the map: won, its close button (or the one named); lost, give up (the
    /// extra moves offer first, when made).
    /// </summary>
    public static void BackToMap(string winButton = "CloseButton")
    {
        if (GameState == "Won")
        {
            Assert.True(PressToLeave("LevelWinDialog/" + winButton), "the win dialog closed to the map");
            return;
        }
        Assert.True(Until(() => GameObject.Find("LevelLoseUpsellDialog") != null || GameObject.Find("LevelLoseDialog") != null), "a lose dialog");
        if (GameObject.Find("LevelLoseUpsellDialog") != null)
        {
            Assert.True(Click("LevelLoseUpsellDialog/GiveUpButton"), "the extra moves offer was given up");
        }
        Assert.True(PressToLeave("LevelLoseDialog/GiveUpButton"), "the lose dialog gave up to the map");
    }

    /// <summary>
    /// The text the named label shows.
    /// </summary>
    public static string Text(string label)
    {
        return GameObject.Find(label).GetComponent<FontController>().text;
    }

    public static string ApplicationState
    {
        get
        {
            var app = Object.FindObjectOfType<ApplicationController>();
            var info = app == null ? default(AnimatorStateInfo) : app.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
            return app == null ? "" : new[] { "Init", "Map", "Game" }.FirstOrDefault(n => info.IsName(n)) ?? "?";
        }
    }

    /// <summary>
    /// The map is up (its loading done) and idle: not playing the steps after a level (the player's picture flying
    /// to the next node, ...), during which it ignores taps.
    /// </summary>
    public static bool MapTakesTaps
    {
        get
        {
            var app = Object.FindObjectOfType<ApplicationController>();
            var map = app == null ? null : app.WorldMapController;
            return ApplicationState == "Map" && map != null && map.MapIsActive && map.Interactable
                && map.stateController.CurrentState == WorldMapState.WorldMapStateNone;
        }
    }

    public static string GameState
    {
        get { return Scenes.StateOf("GameController"); }
    }

    public static string BoardState
    {
        get { return Scenes.StateOf("BoardController"); }
    }

    /// <summary>
    /// From the map, once it takes taps (not while it plays the end of the last level): the level's node, then the
    /// start dialog's play button; waits for the board to take touches.
    /// </summary>
    public static void OpenLevel(int levelId)
    {
        Click("LevelNode_" + levelId + "/WorldMapLevelNodeRecipe");
        Play();
    }

    /// <summary>
    /// The start dialog's play button; waits for the board to take touches.
    /// </summary>
    public static void Play()
    {
        Click("LevelStartDialog/playButton");
        Until(() => GameState == "Playing" && BoardState == "Idle");
    }

    /// <summary>
    /// Swipes the match the board suggests (its hint), once the board is idle; true when one was made.
    /// </summary>
    public static bool SwipeSuggestedMatch()
    {
        var board = Object.FindObjectOfType<AppBoardController>();
        Until(() => BoardState == "Idle" && board.levelState.suggestedMatch != null || GameState != "Playing");
        var match = board.levelState.suggestedMatch;
        if (GameState != "Playing" || match == null)
        {
            return false;
        }
        int dx = match.slot2ToSwap.X - match.slot1ToSwap.X, dy = match.slot2ToSwap.Y - match.slot1ToSwap.Y;
        var direction = dx > 0 ? "right" : dx < 0 ? "left" : dy > 0 ? "down" : "up";
        int moves = AppGameController.Instance.MovesMade();
        Program.Swipe(match.slot1ToSwap.X + " " + match.slot1ToSwap.Y + " " + direction);
        // The swipe steps the engine by itself: a host frame then wires the buttons of what those steps made (the
        // level's end dialog, which a click may press next).
        Frames(1);
        return Until(() => AppGameController.Instance.MovesMade() > moves || GameState != "Playing");
    }

    /// <summary>
    /// Plays the open level with the board's suggested matches until it ends; the game's state at the end.
    /// </summary>
    public static string PlayToEnd()
    {
        while (GameState == "Playing" && SwipeSuggestedMatch())
        {
        }
        Until(() => GameState == "Won" || GameState == "Lost" || GameState == "Upsell");
        return GameState == "Upsell" ? "Lost" : GameState;
    }

    /// <summary>
    /// Opens the level from its node and plays it to a win: a board filled at random may be lost, and is then given up
    /// and played again.
    /// </summary>
    public static void WinLevel(int levelId)
    {
        for (int attempt = 1; ; attempt++)
        {
            OpenLevel(levelId);
            if (PlayToEnd() == "Won" || attempt == 3)
            {
                break;
            }
            BackToMap();
        }
        Assert.Equal("Won", GameState);
    }

    public void Dispose()
    {
        Server.Stop();
    }
}

/// <summary>
/// Each test starts on the map with no dialog open (HostGame.OnTheMap).
/// </summary>
public class StartsOnTheMapAttribute : BeforeAfterTestAttribute
{
    public override void Before(MethodInfo methodUnderTest)
    {
        if (HostGame.Current != null)
        {
            HostGame.Current.OnTheMap();
        }
    }
}

/// <summary>
/// A test that gives the server a player of its own (HostGame.NewPlayer): afterwards the next test meets the player of
/// the data files again.
/// </summary>
public abstract class OwnPlayerTest : IDisposable
{
    protected readonly HostGame Game;

    protected OwnPlayerTest(HostGame game)
    {
        Game = game;
    }

    public void Dispose()
    {
        Game.NewPlayer();
    }
}
