/*
 * Two host tests edit the server's membership models and restart so the next login carries the
 * change, then drive the game's UI. The first uses a membership that has already ended, collected
 * every minute: it waits for the expiry event and for the machine clock to pass the last interval,
 * plays level 1 so the expiring dialog gets its turn, and closes it. The second uses a membership
 * started a minute ago and never collected: it collects through the store's VIP card, then checks
 * the server's record, the HUD's gem count and the card's waiting state.
 */
using Belsavel.Core;
using Belsavel.Membership;
using UnityEngine;
using Xunit;

[Collection("HostGame")]
public class MembershipTests
{
    private readonly HostGame _game;

    public MembershipTests(HostGame game)
    {
        _game = game;
    }

    [Fact]
    public void MembershipExpiringRaisesItsDialog()
    {
        // A membership collected every minute whose last interval ends two seconds after the next login.
        var package = ((MembershipPackageListMessage) _game.Server.Player.Model("MembershipPackageList")).values[0];
        var membership = ((UserMembershipListMessage) _game.Server.Player.Model("UserMembershipList")).values[0];
        package.collectionInterval = 60;
        membership.startTime = TimeUtils.UnixTime - 600;
        // With a 60-second interval the last interval ends at endTime + 60, that is now - 58 + 60
        // = now + 2 on the machine clock, which the expiry wait below compares against.
        membership.endTime = TimeUtils.UnixTime - 58;
        membership.lastCollectedTime = 0;
        _game.Restart();
        bool expired = false;
        // The flag is set only by this handler, which is added to the manager after the restart.
        MembershipPackageManagerFactory.GetMembershipPackageManager().OnActiveMembershipExpired += p => expired = true;
        // The expiry timer runs on the game's clock, the membership's end on the machine's.
        Assert.True(HostGame.Until(() => expired && TimeUtils.Now > membership.endTime + package.collectionInterval), "the membership expired");

        // The dialog waits for the HUD's Expanded state (a level expanded over the map), then for its turn among
        // the background dialogs (after the level).
        HostGame.OpenLevel(1);
        Assert.Equal("Won", HostGame.PlayToEnd());
        HostGame.BackToMap();
        Assert.True(HostGame.Until(() => GameObject.Find("VIPExpiringDialog") != null), "the expiring membership's dialog is shown");
        Assert.True(HostGame.Click("VIPExpiringDialog/CloseButton"));
        Assert.True(HostGame.Until(() => GameObject.Find("VIPExpiringDialog") == null && HostGame.ApplicationState == "Map"));
    }

    [Fact]
    public void CollectThroughTheStoresVipCardGrantsItsReward()
    {
        // A membership started a minute ago and never collected.
        var package = ((MembershipPackageListMessage) _game.Server.Player.Model("MembershipPackageList")).values[0];
        var membership = ((UserMembershipListMessage) _game.Server.Player.Model("UserMembershipList")).values[0];
        membership.startTime = TimeUtils.UnixTime - 60;
        // Ending one package duration after the start keeps the membership active now, as long as
        // that duration is longer than a minute.
        membership.endTime = membership.startTime + package.duration;
        membership.lastCollectedTime = 0;
        _game.Restart();
        // Read after the restart so the base is the logged-in gem count: with 20 gems and a first
        // recurring reward of 5, the HUD must read "25".
        int gems = UserInfo.Instance.FavorAmount;

        Assert.True(HostGame.Click("HUDRootView/_currencyButton"));
        Assert.True(HostGame.Click("VIPCardNPView/_activeContainer/_readyToCollectContainer"));
        // Polls the server's own membership object, which is the one the collect updates.
        Assert.True(HostGame.Until(() => membership.lastCollectedTime != 0), "the server recorded the collect");
        string reward = (gems + package.recurringRewards.values[0].quantity).ToString();
        Assert.True(HostGame.Until(() => HostGame.Text("HUDRootView/_currencyAmountText") == reward), "the HUD shows the collected gems");
        Assert.True(HostGame.Click("GemsPurchasedDialog/_positiveButton"));
        Assert.True(HostGame.Until(() => GameObject.Find("VIPCardNPView/_activeContainer/_waitForCollectionContainer") != null), "the card waits for the next collect");
        // Checked right after the wait above: once collected, the ready container is gone from the
        // card.
        Assert.Null(GameObject.Find("VIPCardNPView/_activeContainer/_readyToCollectContainer"));
        Assert.True(HostGame.Click("GemStoreDialog/CloseButton"));
        Assert.True(HostGame.Until(() => GameObject.Find("GemStoreDialog") == null && HostGame.ApplicationState == "Map"));
    }
}
