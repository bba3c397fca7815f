using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Social;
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

    [Fact]
    public void ConflictingSocialAccountSwitchesPlayer()
    {
        // Facebook's test user 10002 is tied to player 1002 on the server.
        Facebook.Unity.FB.SetTestUser("10002");
        try
        {
            Assert.True(HostGame.Click("SettingsButton"));
            Assert.True(HostGame.Click("SettingsDialog/_fbConnectButton"));
            Assert.True(HostGame.Click("GameAccountSelectDialog/Accounts/_inCloudAccountItemView/toggle"), "the account dialog shows the other player");
            Assert.True(HostGame.Click("GameAccountSelectDialog/SelectButton"));
            Assert.True(HostGame.Click("GameAccountConfirmationDialog/ConfirmButton"));
            Assert.True(HostGame.Until(() => HostGame.ApplicationState == "Map" && UserInfo.IsAvailable() && UserInfo.Instance.Id == 1002 && _game.Server.Player.UserInt("id") == 1002),
                "the game is back on the map as player 1002");
        }
        finally
        {
            Facebook.Unity.FB.SetTestUser(null);
            Soomla.Profile.SoomlaProfile.Logout(Soomla.Profile.Provider.FACEBOOK);
            _game.Server.SwitchPlayer(1001);
            _game.Restart();
        }
    }
}
