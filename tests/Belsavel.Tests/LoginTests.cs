using System;
using System.IO;
using System.Linq;
using System.Threading;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.UI;
using GameServerStandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Starts the game server stand-in on a free loopback port and the game's login against it, once.
/// </summary>
public class LoginFixture : IDisposable
{
    public readonly GameServer Server;
    public readonly string DataPath = Path.Combine(Path.GetTempPath(), "belsavel-login-tests-" + Guid.NewGuid().ToString("N"));

    public LoginFixture()
    {
        string root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Belsavel.csproj"))) root = Path.GetDirectoryName(root);
        Server = new GameServer(GameServer.FreePort(), Path.Combine(root, "stubs", "GameServer", "data")) { Log = s => { } };
        Server.Start();
        EngineHost.Init(DataPath, Path.Combine(root, "003_Belsavel", "Resources"));
        // The debug build's saved app config: LOCAL with a custom connect URL on loopback. AppConfig appends
        // ":8888/api.php" to it, so the test port goes in first and the server answers any path ending in api.php.
        new AppConfigFieldsMessage { environment = AppConfig.BuildEnvironment.LOCAL, customConnectUrl = "127.0.0.1:" + Server.Port + "/test" }.SaveToPlayerPrefs();
        // As the game's scenes: a main canvas (its view manager), the game context, the scene names, the login.
        EngineHost.RegisterScene("LoginTestScene", () =>
        {
            new GameObject("MainCanvas").AddComponent<ViewManager>();
            new GameObject("GameContextController").AddComponent<GameContextController>();
            new GameObject("SceneLoader").AddComponent<SceneLoader>();
            var login = new GameObject("LoginController") { tag = "LoginController" };
            login.AddComponent<LoginController>();
        });
        EngineHost.RegisterScene(SceneLoader.Instance.defaultDestinationScene, () => new GameObject("MainCanvas").AddComponent<ViewManager>());
        SceneManager.LoadScene("LoginTestScene");
        RunUntil(() => LoginController.Instance != null && LoginController.Instance.isLoggedIn);
    }

    public static bool RunUntil(Func<bool> done, float seconds = 30)
    {
        var deadline = DateTime.UtcNow.AddSeconds(seconds);
        while (!done())
        {
            if (DateTime.UtcNow > deadline) return false;
            EngineHost.Step(1f / 30f);
            Thread.Sleep(5);
        }
        return true;
    }

    public void Dispose()
    {
        Server.Stop();
    }
}

[Collection("EngineHost")]
public class LoginTests : IClassFixture<LoginFixture>
{
    private readonly LoginFixture _game;

    public LoginTests(LoginFixture game)
    {
        _game = game;
    }

    [Fact]
    public void LoginFillsTheWorldsAndUserInfoAndWritesTheOfflineCache()
    {
        Assert.True(LoginController.Instance.isLoggedIn);
        Assert.Equal(4, Worlds.Instance.NumberOfWorlds());
        Assert.Equal(new[] { 4, 5, 6 }, Worlds.Instance.LevelIdsInWorld(2));
        Assert.True(UserInfo.IsAvailable());
        Assert.Equal("Player", UserInfo.Instance.Name);
        Assert.True(LoginFixture.RunUntil(() => Directory.GetFiles(_game.DataPath, "*.pb", SearchOption.AllDirectories).Length > 0, 5));
    }

    [Fact]
    public void ChangeEventAfterLoginReachesTheServersPlayerState()
    {
        int energy = _game.Server.Player.UserInt("energy");
        new StartLevelChangeEventMessage { levelNumber = 2 }.QueueEvent();
        ChangeEventController.Instance.FlushChangeEvents();

        Assert.True(LoginFixture.RunUntil(() => _game.Server.Player.AppliedEvents.Any(e => e.StartsWith("StartLevelChangeEventMessage"))));
        Assert.Equal(energy - 1, _game.Server.Player.UserInt("energy"));
    }

    [Theory]
    [InlineData(FailureMode.FailedCall)]
    [InlineData(FailureMode.EmptyBody)]
    public void FailedCallAndEmptyBodyTakeTheErrorPath(FailureMode failure)
    {
        ResponseMessage error = null;
        APIRequestCallback onError = (request, response) => error = response;
        LoginController.OnLoginError += onError;
        _game.Server.Failure = failure;
        try
        {
            LoginController.Instance.Login();
            Assert.True(LoginFixture.RunUntil(() => error != null));
        }
        finally
        {
            _game.Server.Failure = FailureMode.None;
            LoginController.OnLoginError -= onError;
        }
        Assert.True(error.HasError);
        if (failure == FailureMode.EmptyBody)
        {
            Assert.Equal(ErrorMessage.ErrorType.INVALID_RESPONSE, error.ErrorMessage.errorType);
        }
        else
        {
            Assert.Equal(500, error.ErrorMessage.code);
            Assert.False(error.IsConnectionError);
        }
    }
}
