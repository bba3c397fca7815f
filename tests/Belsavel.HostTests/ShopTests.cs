using System.Linq;
using Belsavel.CurrencyShop;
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
            Prime31.IAP.SetTestPurchasesPaid(false);
        }
        Assert.True(HostGame.Click("MessageDialog/_positiveButton"), "the purchase failed");
        var receipt = refused.Last();
        Assert.Single(CachedTransactionFactory.MakeCachedTransactionList().ReadCachedTransactions().Where(t => receipt.Contains(t.TransactionId)));
        Assert.Equal(gems, _game.Server.Player.UserInt("favorAmount"));

        _game.Restart();
        Assert.True(HostGame.Until(() => refused.Count == before + 2), "the kept receipt was sent again");
        Assert.Equal(receipt, refused.Last());
        Assert.Single(CachedTransactionFactory.MakeCachedTransactionList().ReadCachedTransactions().Where(t => receipt.Contains(t.TransactionId)));
    }
}
