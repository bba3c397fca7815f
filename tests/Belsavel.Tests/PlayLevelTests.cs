using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Belsavel.Core;
using Belsavel.Core.Initialization;
using Belsavel.Game;
using GameServerStandIn;
using Scenes = Host.Scenes;
using Program = Host.Program;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The host's own scenes and button wiring, logging in to the game server stand-in on a free loopback port.</summary>
public class PlayLevelFixture : IDisposable
{
    public readonly GameServer Server;

    public PlayLevelFixture()
    {
        string root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Belsavel.csproj"))) root = Path.GetDirectoryName(root);
        Server = new GameServer(GameServer.FreePort(), Path.Combine(root, "stubs", "GameServer", "data")) { Log = s => { } };
        Server.Start();
        ForgetLogin();
        EngineHost.Init(Path.Combine(Path.GetTempPath(), "belsavel-play-tests-" + Guid.NewGuid().ToString("N")), Path.Combine(root, "003_Belsavel", "Resources"));
        new AppConfigFieldsMessage { environment = AppConfig.BuildEnvironment.LOCAL, customConnectUrl = "127.0.0.1:" + Server.Port + "/test" }.SaveToPlayerPrefs();
        Scenes.Register();
        SceneManager.LoadScene(Scenes.Login);
    }

    /// <summary>As the host's frame loop: a frame, then the prefab contents and editor-wired buttons of the main scene.</summary>
    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            EngineHost.Step(1f / 30f);
            if (SceneManager.GetActiveScene().name == Scenes.Main) Scenes.FillPrefabs();
            Program.WireButtons();
            Thread.Sleep(5);
        }
    }

    /// <summary>A new login in this process: the API address and the API set-up are kept per process, the objects kept across scenes go.</summary>
    static void ForgetLogin()
    {
        foreach (var root in Object.FindObjectsOfType<Transform>().Where(t => t.parent == null)) Object.Destroy(root.gameObject);
        EngineHost.Step(1f / 30f);
        typeof(AppConfig).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        typeof(SharedInit).GetField("_isSetUp", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
    }

    public void Dispose() { Server.Stop(); ForgetLogin(); }
}

[Collection("EngineHost")]
public class PlayLevelTests : IClassFixture<PlayLevelFixture>
{
    private readonly PlayLevelFixture _game;

    public PlayLevelTests(PlayLevelFixture game) => _game = game;

    static bool FramesUntil(Func<bool> done)
    {
        for (int frame = 0; frame < 6000; frame += 10)
        {
            PlayLevelFixture.Frames(10);
            if (done()) return true;
        }
        return false;
    }

    [Fact]
    public void PlayingLevelOneFromTheMapCountsAMatchingSwipe()
    {
        // Login and loading take real time (HTTP), so each step waits, within a cap, for what it presses to be there.
        Assert.True(FramesUntil(() => EngineHost.Click("LevelNode_1/WorldMapLevelNodeRecipe")));
        Assert.True(FramesUntil(() => EngineHost.Click("LevelStartDialog/playButton")));
        FramesUntil(() => Scenes.StateOf("GameController") == "Playing" && Scenes.StateOf("BoardController") == "Idle");
        PlayLevelFixture.Frames(60);
        var app = GameObject.Find("ApplicationController").GetComponent<Animator>();
        Assert.True(app.GetCurrentAnimatorStateInfo(0).IsName("Game"));
        Assert.Equal("Idle", Scenes.StateOf("BoardController"));
        var game = AppGameController.Instance;

        // The first of the host's swipes for level 1 swaps two tiles into a match: the board plays it out and counts one move.
        Program.Swipe("3 0 right");
        Assert.True(FramesUntil(() => game.MovesMade() == 1 && Scenes.StateOf("BoardController") == "Idle"));
        Assert.Equal("Playing", Scenes.StateOf("GameController"));
    }
}
