/*
 * Builds cached transaction objects and their list. It always creates the Android implementations,
 * starting either from a stored CachedTransactionMessage or from a GooglePurchase, and can copy a
 * transaction back into a message.
 */
using Belsavel.Shop;

namespace Belsavel.CurrencyShop
{
  public static class CachedTransactionFactory
  {
    public static ICachedTransaction MakeCachedTransaction(CachedTransactionMessage message)
    {
      return new CachedTransactionAndroid(message);
    }

    public static ICachedTransaction MakeCachedTransaction(GooglePurchase googlePurchase)
    {
      return new CachedTransactionAndroid(googlePurchase);
    }

    public static ICachedTransactionList MakeCachedTransactionList()
    {
      return new AndroidCachedTransactionList();
    }

    /// <summary>
    /// Reads ProductId, TransactionId and ApiRequestMessage once each into a new message. A
    /// transaction whose getters throw, such as NullCachedTransaction, makes this method throw as
    /// well.
    /// </summary>
    public static CachedTransactionMessage MakeCachedTransactionMessage(ICachedTransaction cachedTransaction)
    {
      return new CachedTransactionMessage()
      {
        productId = cachedTransaction.ProductId,
        transactionId = cachedTransaction.TransactionId,
        apiRequestMessage = cachedTransaction.ApiRequestMessage
      };
    }
  }
}
