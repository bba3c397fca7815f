using System.Collections.Generic;

namespace Belsavel.CurrencyShop
{
/// <summary>
/// Interface to be implemented by a class that handles a list of cached transactions.
/// </summary>
public interface ICachedTransactionList
{
    /// <summary>
    /// Gets the cached transaction by id.
    /// </summary>
    /// <returns>The cached transaction.</returns>
    /// <param name="transactionId">Transaction identifier.</param>
    ICachedTransaction GetCachedTransaction(string transactionId);
    
    /// <summary>
    /// Adds a cached transaction to the cached transactions list.
    /// </summary>
    /// <param name="cachedTransaction">Cached transaction.</param>
    void AddCachedTransaction(ICachedTransaction cachedTransaction);
    
    /// <summary>
    /// Removes the cached transaction with the given transaction id from the list of cached transactions.
    /// </summary>
    /// <param name="transactionId">Transaction identifier.</param>
    void RemoveCachedTransaction(string transactionId);
    
    /// <summary>
    /// Reads the cached transactions from internal storage (if any) and parses them into a
    /// Cached transaction list.
    /// </summary>
    IEnumerable<ICachedTransaction> ReadCachedTransactions();
    
    /// <summary>
    /// Writes the cached transactions into internal storage. Cached transactions are saved
    /// on internal storage to ensure successful retry on error.
    /// </summary>
    void WriteCachedTransactions();
}
}
