using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Levels;
using Belsavel.Puzzle;
using Belsavel.Social;
using UnityEngine;
using Xunit;

[Collection("HostGame")]
public class SocialTests
{
    private readonly HostGame _game;

    public SocialTests(HostGame game)
    {
        _game = game;
    }

    [Fact]
    public void GiftAcceptedInTheInboxReachesTheServerInVersionOrder()
    {
        Assert.True(HostGame.Click("WorldMapRootView/_inboxGameObject"));
        int giftRow = FBGiftingModel.Instance.RequestEntries().Count;
        var gift = FBGiftingModel.Instance.AcceptAndResendGiftEntries().First();
        Assert.True(HostGame.Click("InboxRow_" + giftRow + "/InboxRow/RowButton"), "the gift's row took the click");
        // Sent now rather than on the change event timer.
        ChangeEventController.Instance.FlushChangeEvents();
        var news = (NewsMessage) _game.Server.Player.Model("News");
        // Copies, as the server thread changes them.
        Assert.True(HostGame.Until(() => _game.Server.Player.AppliedEvents.ToArray().Any(e => e.StartsWith("ThirdPartyCollectAndResendGiftChangeEventMessage#"))
            && !news.receivedGifts.ToArray().Any(g => g.giftId == gift.giftId)), "the server applied the accepted gift");
        Assert.True(HostGame.Click("InboxDialog/CloseButton"));
    }

    /// <summary>
    /// After the switch the game numbers its changes from the new player's version, not the old player's (changed
    /// first, so that it has one): the server takes the next.
    /// </summary>
    [Fact]
    public void ConflictingSocialAccountSwitchesPlayerWhoseVersionTheGameTakes()
    {
        // Facebook's test user 10002 is tied to player 1002 on the server.
        Facebook.Unity.FB.SetTestUser("10002");
        try
        {
            UserInfo.Instance.MusicSoundEnabled = !UserInfo.Instance.MusicSoundEnabled;
            HostGame.ChangeEventsDelivered();
            Assert.True(HostGame.Click("SettingsButton"));
            Assert.True(HostGame.Click("SettingsDialog/_fbConnectButton"));
            Assert.True(HostGame.Click("GameAccountSelectDialog/Accounts/_inCloudAccountItemView/toggle"), "the account dialog shows the other player");
            Assert.True(HostGame.Click("GameAccountSelectDialog/SelectButton"));
            Assert.True(HostGame.Click("GameAccountConfirmationDialog/ConfirmButton"));
            Assert.True(HostGame.Until(() => HostGame.ApplicationState == "Map" && UserInfo.IsAvailable() && UserInfo.Instance.Id == 1002 && _game.Server.Player.UserInt("id") == 1002),
                "the game is back on the map as player 1002");
            UserInfo.Instance.MusicSoundEnabled = !UserInfo.Instance.MusicSoundEnabled;
            HostGame.ChangeEventsDelivered();
            Assert.Contains(_game.Server.Player.AppliedEvents, e => e.StartsWith("SoundSettings"));
        }
        finally
        {
            Facebook.Unity.FB.SetTestUser(null);
            SignOut();
            _game.Server.SwitchPlayer(1001);
            _game.Restart();
        }
    }

    /// <summary>
    /// Logs Facebook out and waits for the game's sign-out to reach the server: a new start during it would leave the
    /// game's sign-on busy, so that the next connect fails.
    /// </summary>
    static void SignOut()
    {
        Soomla.Profile.SoomlaProfile.Logout(Soomla.Profile.Provider.FACEBOOK);
        var signOn = Singleton<Belsavel.Core.SocialSignOn.SocialSignOnManager>.Instance;
        Assert.True(HostGame.Until(() => signOn.CanConnect() && !signOn.DoSignedInSocialIdsContainNetwork("facebook")), "the sign-out reached the server");
    }

    static string[] LeaderboardRows(string dialog)
    {
        HostGame.Until(() => GameObject.Find(dialog) != null);
        return GameObject.Find(dialog).GetComponentInChildren<LevelsLeaderboardView>().Rows.ToArray();
    }

    /// <summary>
    /// A new player (level 1 won with 900 points) connected to Facebook as user 10001, whose friends Ava Lind and Noor
    /// Haddad (players 1002 and 1003) scored 1500 and 1100 on level 1; the fake names of the constants fill the rows.
    /// </summary>
    [Fact]
    public void FriendsScoresAreListedOnALevelsStartAndWinDialogs()
    {
        try
        {
            _game.NewPlayer();
            foreach (var button in new[] { "SettingsButton", "SettingsDialog/_fbConnectButton", "FBConnectSuccessDialog/CloseButton", "MessageDialog/_positiveButton", "SettingsDialog/CloseButton" })
            {
                Assert.True(HostGame.Click(button), "connecting to Facebook: " + button);
            }
            Assert.True(HostGame.Click("LevelNode_1/WorldMapLevelNodeRecipe"));
            var rows = LeaderboardRows("LevelStartDialog");
            Assert.True(rows.Contains("1. Ava Lind 1500") && rows.Contains("2. Noor Haddad 1100"), "the start dialog's rows: " + string.Join("; ", rows));
            HostGame.Play();
            Assert.Equal("Won", HostGame.PlayToEnd());
            int score = PuzzleLevelProgressDictionary.Instance.LevelProgressForLevel(1).LevelProgress.highScore;
            rows = LeaderboardRows("LevelWinDialog");
            Assert.True(rows.Any(r => r.EndsWith(". Me " + score)) && rows.Any(r => r.EndsWith(". Ava Lind 1500")), "the win dialog's rows: " + string.Join("; ", rows));
            HostGame.BackToMap();
        }
        finally
        {
            SignOut();
            _game.NewPlayer();
        }
    }

    /// <summary>
    /// Noor (player 1003, levels 1 and 2 won) is at level 3: her picture stands on its node once connected, and again
    /// after a new start while connected.
    /// </summary>
    [Fact]
    public void FriendsPictureIsOnTheNodeOfTheirFurthestLevel()
    {
        try
        {
            Assert.True(HostGame.Click("SettingsButton") && HostGame.Click("SettingsDialog/_fbConnectButton"));
            Assert.True(HostGame.Until(() => GameObject.Find("LevelNode_3/WorldMapPlayerFriend") != null), "Noor's picture on level 3's node");
            _game.Restart();
            Assert.True(HostGame.Until(() => GameObject.Find("LevelNode_3/WorldMapPlayerFriend") != null), "Noor's picture on level 3's node after a new start");
        }
        finally
        {
            SignOut();
            _game.NewPlayer();
        }
    }
}
