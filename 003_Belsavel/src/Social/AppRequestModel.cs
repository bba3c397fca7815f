using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Social
{
	/// <summary>
	/// Counts app requests of one kind (gift or ask-for-help, sent or accepted) against the limit
	/// the server sets for a time frame. The count starts from the server's history and grows with
	/// each request made here; once the time frame has passed since the latest request, the counts
	/// start again from zero. Counts per item add up to the overall count.
	/// </summary>
	public class AppRequestModel
	{
		private int _maxLimit;
		private int _timeFrame;
		private long _latestTimestamp;
		private int _amount;
		private readonly Dictionary<int, int> _amountPerItem = new Dictionary<int, int>();

		public void InitWithMessage(AppRequestInfoMessage message)
		{
			_amountPerItem.Clear();
			_maxLimit = message != null && message.limits != null ? message.limits.maxLimit : 0;
			_timeFrame = message != null && message.limits != null ? message.limits.timeFrame : 0;
			_latestTimestamp = message != null && message.history != null ? message.history.latestTimestamp : 0;
			_amount = message != null && message.history != null ? message.history.numOfRequests : 0;
		}

		private void ExpireIfTimeFrameOver()
		{
			if (_timeFrame > 0 && _latestTimestamp > 0 && TimeUtils.Now - _latestTimestamp >= _timeFrame)
			{
				_amount = 0;
				_amountPerItem.Clear();
				_latestTimestamp = 0;
			}
		}

		public int GetMaxLimit()
		{
			return _maxLimit;
		}

		public int GetMaxLimit(int itemId)
		{
			return _maxLimit;
		}

		public int GetCurrentAmount()
		{
			ExpireIfTimeFrameOver();
			return _amount;
		}

		public int GetCurrentAmount(int itemId)
		{
			ExpireIfTimeFrameOver();
			int amount;
			return _amountPerItem.TryGetValue(itemId, out amount) ? amount : 0;
		}

		public void AddCurrentAmount(int amount, int itemId)
		{
			ExpireIfTimeFrameOver();
			_amount += amount;
			int current;
			_amountPerItem.TryGetValue(itemId, out current);
			_amountPerItem[itemId] = current + amount;
			_latestTimestamp = TimeUtils.Now;
		}
	}
}
