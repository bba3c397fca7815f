/*
 * Keeps a map from store product id to bundle, rebuilt from scratch each time the game-context
 * model receives new data. A lookup returns the mapped bundle, or the shared NullRewardGroupBundle
 * when the id is absent.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.RewardGroupBundles
{
    public class RewardGroupBundleList : GameContextModel<RewardGroupBundleListMessage>
    {
        private Dictionary<string, IRewardGroupBundle> _storeProductToBundleMap = new Dictionary<string, IRewardGroupBundle>();

        public RewardGroupBundleList()
        {
        }

        public bool HasRewardGroupBundle(string storeProductId)
        {
            return _storeProductToBundleMap.ContainsKey(storeProductId);
        }

        public IRewardGroupBundle LoadByStoreProductId(string storeProductId)
        {
            return _storeProductToBundleMap.GetValueOrDefault(storeProductId, NullRewardGroupBundle.Instance);
        }

        protected override void HandleDataUpdated(RewardGroupBundleListMessage data)
        {
            // Clearing first means a null update or a null values array leaves the map empty
            // rather than stale.
            _storeProductToBundleMap.Clear();

            if (data == null || data.values == null)
            {
                return;
            }

            for (int i = 0; i < data.values.Length; i++)
            {
                RewardGroupBundle bundle = new RewardGroupBundle(data.values[i]);
                // Bundles without a product id are skipped. When two bundles share an id, the
                // later one in the array wins.
                if (String.IsNullOrEmpty(bundle.StoreProductId))
                {
                    continue;
                }
                _storeProductToBundleMap[bundle.StoreProductId] = bundle;
            }
        }
    }
}
