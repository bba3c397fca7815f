/*
 * Carries the coins spent and the matched item id; CoinAmount is fixed at construction while
 * ItemId stays settable.
 */
using Belsavel.Core;

namespace Belsavel.Events {
	class SpendCoinsOnItemQuestEvent : IItemMatchable {
		public SpendCoinsOnItemQuestEvent ()
		{
		}

		public SpendCoinsOnItemQuestEvent (int coinAmount, int itemId)
		{
			CoinAmount = coinAmount;
			ItemId = itemId;
		}

		public int ItemId {
			get;
			set;
		}

		public int CoinAmount {get; private set; }
	}
}
