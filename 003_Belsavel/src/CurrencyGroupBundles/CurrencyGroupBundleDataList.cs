/*
 * Holds the current bundle data set as a map from store product id to CurrencyGroupBundleData. The
 * map is rebuilt from scratch whenever the game context model delivers a new message. Lookups and
 * the maximum bonus are read from this map.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.CurrencyGroupBundles;
using UnityEngine;

namespace Belsavel.CurrencyGroupBundles
{
	[Serializable]
	public class CurrencyGroupBundleDataList : GameContextModel<CurrencyGroupBundleDataListMessage>, ICurrencyGroupBundleDataList
	{
		private Dictionary<string, CurrencyGroupBundleData> _map = new Dictionary<string, CurrencyGroupBundleData>();

		public CurrencyGroupBundleDataList()
		{
		}

		public CurrencyGroupBundleDataList(CurrencyGroupBundleDataListMessage message)
		{
			HandleDataUpdated(message);
		}

		public CurrencyGroupBundleData GetDataForProductId(string productId)
		{
			return _map.GetValueOrDefault(productId);
		}

		/// <summary>
		/// The result never drops below 1, so an empty list yields 1. For example, bonuses 0, 5 and
		/// 3 yield 5.
		/// </summary>
		public int GetMaxDisplayBonusAmount()
		{
			List<CurrencyGroupBundleData> bundleDatas = _map.ToValueList();
			int maxDisplayedBonusAmount = 1;
			for (int i = 0; i < bundleDatas.Count; i++)
			{
				maxDisplayedBonusAmount = Mathf.Max(maxDisplayedBonusAmount, bundleDatas[i].DisplayBonusAmount);
			}

			return maxDisplayedBonusAmount;
		}

		/// <summary>
		/// Clearing first means null data, or a message without values, leaves an empty map rather
		/// than stale entries. When two bundles share a store product id, the later one replaces
		/// the earlier.
		/// </summary>
		protected override void HandleDataUpdated(CurrencyGroupBundleDataListMessage data)
		{
			this._map.Clear();
			if (data == null || data.values == null)
			{
				return;
			}
			
			for(int i = 0; i<data.values.Length; i++)
			{
				CurrencyGroupBundleDataMessage cgbMessage = data.values[i];
				_map[cgbMessage.storeProductId] = new CurrencyGroupBundleData(cgbMessage);
			}
		}
	}
}
