using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.UI;
using Belsavel.Puzzle;
using Belsavel.UI;
using GameServerStandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The start's jobs through the host: login, the offline cache, the connection error path, the world map and
/// opening a level from its node.
/// </summary>
[Collection("HostGame")]
public class StartTests
{
    private readonly HostGame _game;

    public StartTests(HostGame game)
    {
        _game = game;
    }

    private static string[] CacheFiles(string dataPath)
    {
        return Directory.GetFiles(dataPath, "*.pb", SearchOption.AllDirectories);
    }

    [Fact]
    public void LoginTakesTheSessionTheModelsAndTheServersClockAndWritesTheOfflineCache()
    {
        PlayerState.ClockOffset = 3600;
        try
        {
            _game.Restart();
            Assert.True(LoginController.Instance.isLoggedIn);
            Assert.Equal(_game.Server.Player.SessionToken, StormAPILocator.GetAPI().SessionToken);
            Assert.Equal(new[] { 4, 5, 6 }, Worlds.Instance.LevelIdsInWorld(2));
            Assert.Equal(_game.Server.Player.UserName, UserInfo.Instance.Name);
            // The game's clock is the server's, an hour ahead of this machine's.
            Assert.InRange(TimeUtils.Now - TimeUtils.UnixTime, 3599, 3601);
            Assert.True(HostGame.Until(() => CacheFiles(_game.DataPath).Any(f => f.EndsWith("gameContext.pb"))));
        }
        finally
        {
            PlayerState.ClockOffset = 0;
            _game.Restart();
        }
    }

    private const string RetryButton = "ConnectionErrorDialog(Clone)/retryButton";

    /// <summary>
    /// A new start whose login the server leaves without answer; returns the login's error once the connection
    /// error dialog offers its retry, with the server answering again.
    /// </summary>
    private ResponseMessage RestartWithoutAnswer()
    {
        ResponseMessage error = null;
        APIRequestCallback onError = (request, response) => error = response;
        LoginController.OnLoginError += onError;
        _game.Server.Failure = FailureMode.NoAnswer;
        try
        {
            _game.Restart(toTheMap: false);
            Assert.True(HostGame.Until(() => GameObject.Find(RetryButton) != null && GameObject.Find(RetryButton).GetComponent<Button>().IsInteractable()), "the dialog offers its retry");
        }
        finally
        {
            _game.Server.Failure = FailureMode.None;
            LoginController.OnLoginError -= onError;
        }
        return error;
    }

    [Fact]
    public void TheOfflineCacheIsReadBackAtTheNextStart()
    {
        Assert.True(HostGame.Until(() => CacheFiles(_game.DataPath).Any(f => f.EndsWith("gameContext.pb"))));
        var updated = new List<string>();
        GameContextController.GameContextUpdatedCallback listener = keys => updated.AddRange(keys.Keys);
        GameContextController.OnGameContextUpdated += listener;
        try
        {
            RestartWithoutAnswer();
        }
        finally
        {
            GameContextController.OnGameContextUpdated -= listener;
        }

        // No login was answered: the models and the acknowledged version came from the player's folder.
        Assert.Contains("Worlds", updated);
        Assert.Contains("LevelDatas", updated);
        Assert.Contains("UserInfo", updated);
        Assert.Equal(_game.Server.Player.ChangeEventVersion, Object.FindObjectOfType<GameContextController>().GameContextMessage.ChangeEventVersion);
        _game.Restart();
    }

    [Fact]
    public void ALoginWithoutAnswerShowsTheConnectionErrorDialogWhoseRetryLogsIn()
    {
        Assert.True(RestartWithoutAnswer().IsConnectionError);
        Assert.False(LoginController.Instance.isLoggedIn);

        Assert.True(HostGame.Click(RetryButton));
        Assert.True(HostGame.Until(() => HostGame.ApplicationState == "Map" && GameObject.Find("WorldMapRootView") != null), "the retried login reached the map");
        Assert.Null(GameObject.Find("ConnectionErrorDialog(Clone)"));
    }

    [Fact]
    public void TheWorldMapShowsANodeForEachLevelOfTheWorldOpenWhereThePlayerHasProgress()
    {
        var levelNumber = typeof(LevelNodeView).GetField("levelNumber", BindingFlags.Instance | BindingFlags.NonPublic);
        var levels = Worlds.Instance.LevelIdsInWorld(1);
        Assert.Equal(new[] { 1, 2, 3 }, levels);
        foreach (int levelId in levels)
        {
            var node = GameObject.Find("LevelNode_" + levelId + "/WorldMapLevelNodeRecipe");
            Assert.NotNull(node);
            Assert.Equal(levelId.ToString(), ((FontController) levelNumber.GetValue(node.GetComponent<LevelNodeView>())).text);
            bool reached = PuzzleLevelProgressDictionary.Instance.LevelProgressForLevel(levelId) != null;
            Assert.Equal(reached, node.GetComponent<Button>().interactable);
        }
        Assert.True(GameObject.Find("LevelNode_1/WorldMapLevelNodeRecipe").GetComponent<Button>().interactable);
    }

    [Fact]
    public void OpeningALevelFromItsNodeStartsItsBoardAndTheServerTakesItsStart()
    {
        HostGame.OpenLevel(1);
        // Level 1's board (five rows of five slots) and moves, as the server's level data has them.
        var board = Object.FindObjectOfType<AppPuzzleBoard>();
        var slots = Enumerable.Range(0, board.Width * board.Height).Select(i => board.SlotAtPosition<TileSlot>(i % board.Width, i / board.Width));
        Assert.Equal(25, slots.Count(slot => slot != null && slot.SlotType != TileSlot.Type.Blocked && slot.TileObject != null));
        Assert.Equal((1, 23), (AppGameController.Instance.CurrentLevelId, AppGameController.Instance.MovesLeft()));

        // The level's start goes to the server; the game's queue empties, its context takes the version the
        // server acknowledged and the user model the server sends back.
        var updated = new List<string>();
        GameContextController.GameContextUpdatedCallback listener = keys => updated.AddRange(keys.Keys);
        GameContextController.OnGameContextUpdated += listener;
        try
        {
            ChangeEventController.Instance.FlushChangeEvents();
            Assert.True(HostGame.Until(() => ChangeEventController.Instance.ChangeEventQueueDescription.StartsWith("0 ")));
        }
        finally
        {
            GameContextController.OnGameContextUpdated -= listener;
        }
        Assert.StartsWith("StartLevelChangeEventMessage", _game.Server.Player.AppliedEvents.Last());
        Assert.Equal(_game.Server.Player.ChangeEventVersion, Object.FindObjectOfType<GameContextController>().GameContextMessage.ChangeEventVersion);
        Assert.Contains("UserInfo", updated);
        _game.Restart();
    }

    /// <summary>
    /// A version that doesn't follow the server's last ends in a sync error: the server refuses the event, the game
    /// drops it and numbers its next from the server's version.
    /// </summary>
    [Fact]
    public void AChangeEventVersionGapEndsInASyncErrorAfterWhichTheGameGoesOn()
    {
        var applied = _game.Server.Player.AppliedEvents;
        int before = applied.Count;
        ChangeEventController.Instance.DebugForceSyncError();
        ChangeEventController.Instance.AddChangeEvent(new SoundSettingsChangeEventMessage { settingsMessage = new SoundSettingsMessage { isMusicSoundEnabled = true, isEffectsSoundEnabled = true } });
        HostGame.ChangeEventsDelivered();
        Assert.DoesNotContain(applied.Skip(before), e => e.StartsWith("SoundSettings"));
        Assert.Equal(_game.Server.Player.ChangeEventVersion + 1, ChangeEventController.Instance.NextChangeEventVersion);
    }
}
