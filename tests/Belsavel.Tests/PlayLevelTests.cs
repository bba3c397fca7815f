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

    [Fact]
    public void PlayingLevelOneFromTheMapMakesMovesAndWins()
    {
        PlayLevelFixture.Frames(150);
        Assert.True(EngineHost.Click("LevelNode_1/WorldMapLevelNodeRecipe"));
        PlayLevelFixture.Frames(60);
        Assert.True(EngineHost.Click("LevelStartDialog/playButton"));
        PlayLevelFixture.Frames(150);
        var app = GameObject.Find("ApplicationController").GetComponent<Animator>();
        Assert.True(app.GetCurrentAnimatorStateInfo(0).IsName("Game"));
        Assert.Equal("Idle", Scenes.StateOf("BoardController"));
        var game = AppGameController.Instance;
        Func<int> goals = () => game.PuzzleGame.WinCondition.RecipesInHud().Sum(r => r.CurrentRecipeAmount);
        int goalsAtStart = goals();

        // The host's winning swipes for level 1; its first makes a match away from the goal tiles, its second collects some.
        var swipes = new[] { "3 0 right", "5 2 right", "6 0 down", "6 2 down", "3 0 right", "4 0 down", "3 1 down", "3 0 right", "3 0 down" };
        for (int i = 0; i < swipes.Length; i++)
        {
            Program.Swipe(swipes[i]);
            PlayLevelFixture.Frames(90);
            Assert.Equal(i + 1, game.MovesMade());
            if (i == 1) Assert.True(goals() < goalsAtStart);
        }
        // The end-game bonus spends the moves left, then the game is won.
        for (int frame = 0; frame < 3000 && Scenes.StateOf("GameController") != "Won"; frame += 30) PlayLevelFixture.Frames(30);
        Assert.Equal("Won", Scenes.StateOf("GameController"));
        for (int frame = 0; frame < 8000 && !_game.Server.Player.AppliedEvents.Any(e => e.StartsWith("FinishLevel")); frame += 30) PlayLevelFixture.Frames(30);
        Assert.Contains(_game.Server.Player.AppliedEvents, e => e.StartsWith("FinishLevelChangeEventMessage"));
        Assert.True(_game.Server.Player.Stars(1) > 0);
    }
}
