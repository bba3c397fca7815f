/*
 * Drives the currency shop and the bundle-pack offer through the host against the server, with
 * test purchases switched to count as paid or unpaid. The first test makes a paid purchase that
 * the server refuses. It checks that the receipt is kept in the local transaction cache and sent
 * once more after a restart. The second test adds a bundle-pack notice to the player's models and
 * restarts so the offer appears. It then checks that a refused purchase leaves the gems unchanged
 * and the offer still standing.
 */
using System.Linq;
using Belsavel.BundlePacks;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.DisplayNotice;
using UnityEngine;
using Xunit;

[Collection("HostGame")]
public class ShopTests
{
    private readonly HostGame _game;

    public ShopTests(HostGame game)
    {
        _game = game;
    }

    [Fact]
    public void PaidPurchaseRefusedByTheServerIsKeptAndSentAgainAfterLogin()
    {
        var refused = _game.Server.Player.RefusedReceipts;
        // Both values are taken before the purchase, so one new refused receipt shows as before +
        // 1 and the server's gem count must end where it started.
        int before = refused.Count, gems = _game.Server.Player.UserInt("favorAmount");
        Prime31.IAP.SetTestPurchasesPaid(true);
        try
        {
            Assert.True(HostGame.Click("HUDRootView/_currencyButton"));
            Assert.True(HostGame.Click("CurrencyShopRow_1/CurrencyItemView"));
            Assert.True(HostGame.Until(() => refused.Count == before + 1), "the server got the receipt");
        }
        finally
        {
            // Switched back in finally, so a failed wait doesn't leave paid purchases on for the
            // later tests that share the HostGame collection.
            Prime31.IAP.SetTestPurchasesPaid(false);
        }
        Assert.True(HostGame.Click("MessageDialog/_positiveButton"), "the purchase failed");
        var receipt = refused.Last();
        // Single rather than any: the refused transaction is in the cache exactly once, and after
        // the restart's resend it is still there exactly once.
        Assert.Single(CachedTransactionFactory.MakeCachedTransactionList().ReadCachedTransactions().Where(t => receipt.Contains(t.TransactionId)));
        Assert.Equal(gems, _game.Server.Player.UserInt("favorAmount"));

        _game.Restart();
        Assert.True(HostGame.Until(() => refused.Count == before + 2), "the kept receipt was sent again");
        Assert.Equal(receipt, refused.Last());
        Assert.Single(CachedTransactionFactory.MakeCachedTransactionList().ReadCachedTransactions().Where(t => receipt.Contains(t.TransactionId)));
    }

    /// <summary>
    /// The shipped bundle pack (the starter pack, 09_store.json and 30_shop.json) offered by its notice; the billing
    /// stand-in leaves the purchase unpaid.
    /// </summary>
    [Fact]
    public void BundlePackOfferShownAndItsPurchaseRefused()
    {
        ((DisplayNoticesMessage) _game.Server.Player.Model("DisplayNotices")).displayNotices.Add(new BundlePackNoticeMessage { displayNotice = new DisplayNoticeMessage() });
        _game.Restart();
        Assert.True(HostGame.Until(() => GameObject.Find("BundlePackDialog") != null), "the offer is shown");
        Assert.Equal("Starter Pack", HostGame.Text("BundlePackDialog/_titleText"));
        Assert.Equal("x100 Gems\nx1 Unlimited lives\nx2 Hammer", HostGame.Text("BundlePackDialog/_itemsText"));
        int gems = UserInfo.Instance.FavorAmount;

        Assert.True(HostGame.Click("BundlePackDialog/BuyButton"));
        Assert.True(HostGame.Click("MessageDialog/_positiveButton"), "the purchase failed");
        Assert.Equal(gems, UserInfo.Instance.FavorAmount);
        Assert.True(BundlePacksManager.Instance.ShouldShowBundlePack(), "the offer stands");
        Assert.True(HostGame.Click("BundlePackDialog/CloseButton"), "the offer's dialog is still open");
        Assert.True(HostGame.Until(() => GameObject.Find("BundlePackDialog") == null));
    }
}
