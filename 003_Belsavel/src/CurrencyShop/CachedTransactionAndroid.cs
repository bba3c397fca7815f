/*
 * Builds a cached transaction either from a stored CachedTransactionMessage or from a new Google
 * purchase. A purchase is wrapped as a GooglePlayTransactionMessage inside a self-describing
 * protobuf message. Process unwraps that message and, when it is an API request, performs it with
 * the given observer.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using Belsavel.Shop;

namespace Belsavel.CurrencyShop
{
	/// <summary>
	/// A Google Play purchase kept until the server has processed its transaction request.
	/// </summary>
	public class CachedTransactionAndroid : ICachedTransaction
	{
		public string ProductId { get; private set; }
		public string TransactionId { get; private set; }
		public SelfDescribingProtobufMessage ApiRequestMessage { get; private set; }

		public CachedTransactionAndroid(CachedTransactionMessage message)
		{
			ProductId = message.productId;
			TransactionId = message.transactionId;
			ApiRequestMessage = message.apiRequestMessage;
		}

		public CachedTransactionAndroid(GooglePurchase googlePurchase)
		{
			var transaction = new GooglePlayTransactionMessage();
			transaction.Load(googlePurchase);
			ProductId = googlePurchase.productId;
			// The order id becomes the transaction id, which is the key the cached list uses to
			// store and remove this entry.
			TransactionId = googlePurchase.orderId;
			ApiRequestMessage = new SelfDescribingProtobufMessage(transaction);
		}

		public void Process(IAPIRequestObserver observer)
		{
			// If the wrapper is missing or the contained message is not an IAPIRequest, Process
			// does nothing and the observer is never called.
			var request = ApiRequestMessage != null ? ApiRequestMessage.GetContainedMessage() as IAPIRequest : null;
			if (request != null)
			{
				new RequestBuilder(request).WithObserver(observer).Perform();
			}
		}

		public void HandleTransactionProcessed()
		{
		}
	}
}
