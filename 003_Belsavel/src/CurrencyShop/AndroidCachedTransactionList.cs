/*
 * Holds cached transactions in memory, keyed by transaction id, and saves them as one protobuf
 * CachedTransactionListMessage file in the device's persistent data folder. ReadCachedTransactions
 * replaces the in-memory set with the file's contents. WriteCachedTransactions overwrites the file
 * with the whole current set, so an add or a remove reaches disk only when Write is called
 * afterwards.
 */
using System.Collections.Generic;
using System.IO;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Shop;

namespace Belsavel.CurrencyShop
{
	/// <summary>
	/// The cached Google Play transactions, kept in a file of the app's data folder.
	/// </summary>
	public class AndroidCachedTransactionList : ICachedTransactionList
	{
		private readonly Dictionary<string, ICachedTransaction> _transactions = new Dictionary<string, ICachedTransaction>();

		private static string CachePath { get { return DeviceUtils.Instance.PersistentDataPath + "/androidCachedTransactions.pb"; } }

		public ICachedTransaction GetCachedTransaction(string transactionId)
		{
			ICachedTransaction transaction;
			return transactionId != null && _transactions.TryGetValue(transactionId, out transaction) ? transaction : null;
		}

		public void AddCachedTransaction(ICachedTransaction cachedTransaction)
		{
			// A null id is stored under the empty string, and an id already present is replaced,
			// so there is at most one entry per id.
			_transactions[cachedTransaction.TransactionId ?? string.Empty] = cachedTransaction;
		}

		public void RemoveCachedTransaction(string transactionId)
		{
			_transactions.Remove(transactionId ?? string.Empty);
		}

		public IEnumerable<ICachedTransaction> ReadCachedTransactions()
		{
			// Because the set is cleared first, entries added but not yet written are lost when
			// the file is read.
			_transactions.Clear();
			if (File.Exists(CachePath))
			{
				var list = ProtobufMessage.DeserializeFromFile<CachedTransactionListMessage>(CachePath);
				if (list != null && list.transactions != null)
				{
					foreach (var message in list.transactions)
					{
						AddCachedTransaction(CachedTransactionFactory.MakeCachedTransaction(message));
					}
				}
			}
			// Returns the dictionary's live values view, so later adds or removes show through it;
			// StoreProductManager copies it into a list before it iterates.
			return _transactions.Values;
		}

		public void WriteCachedTransactions()
		{
			var list = new CachedTransactionListMessage();
			foreach (var transaction in _transactions.Values)
			{
				list.transactions.Add(CachedTransactionFactory.MakeCachedTransactionMessage(transaction));
			}
			File.WriteAllBytes(CachePath, list.Serialize());
		}
	}
}
