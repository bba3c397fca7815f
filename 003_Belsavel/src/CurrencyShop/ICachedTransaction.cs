using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.CurrencyShop
{
/// <summary>
/// Interface to be implemented by classes that are Cached Transactions.
/// Cached transactions are transactions that are serialized on disk in case
/// an error occurred, it can be retried
/// </summary>
public interface ICachedTransaction
{
    /// <summary>
    /// Gets the product id related to the cached transaction.
    /// </summary>
    /// <value>The product identifier.</value>
    string ProductId { get; }
    
    /// <summary>
    /// Gets the transaction identifier.
    /// A transaction id is a unique id assigned by the store.
    /// </summary>
    /// <value>The transaction identifier.</value>
    string TransactionId { get; }

    /// <summary>
    /// Gets the API request message that needs to be processed.
    /// </summary>
    /// <value>The API request message.</value>
    SelfDescribingProtobufMessage ApiRequestMessage { get; }

    /// <summary>
    /// Processes the Cached transaction.
    /// Any other client side actions needed when a transaction is processed should be taken care of in this method.
    /// Since the processing of the cached transaction takes place after the transaction is finished, any client side
    /// logic needed for the succesful transaction should be implemented as a change event hook and registered, so that
    /// when the event is processed it is taken care of appropriately.
    /// </summary>
    /// <param name="observer">An IAPIRequestObserver to listen for request success or failure.</param>
    void Process(IAPIRequestObserver observer);

    /// <summary>
    /// Handles the transaction process.
    /// This is called after a transaction has been processed succesfuly, and should be used to update 
    /// any client side business logic or property changes that are not pertinent to the cached transaction
    /// but to the transaction itself. At this point, a cached transaction message is being send to the 
    /// server to be processed and any in-game reward can be granted to the user.
    /// </summary>
    void HandleTransactionProcessed();

}
}
