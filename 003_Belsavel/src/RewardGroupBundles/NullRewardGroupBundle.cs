/*
 * Supplies one shared IRewardGroupBundle whose getters each log the call through S8Debug.LogMethod
 * and then return an empty string, zero, StoreProductBannerType.None or null. Code that reads a
 * missing bundle therefore gets neutral values plus a log line.
 */
using System;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.Rewards;

namespace Belsavel.RewardGroupBundles
{
    // Safe null object for IRewardGroupBundle.
    // When the remote store items returns empty for bundle, this will be returned as default.
    public class NullRewardGroupBundle : IRewardGroupBundle
    {
        /// <summary>
        /// Created on first access and shared after that.
        /// </summary>
        private static NullRewardGroupBundle _instance;
        public static NullRewardGroupBundle Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NullRewardGroupBundle();
                }
                return _instance;
            }
        }
        
        public string StoreProductId
        {
            get { S8Debug.LogMethod(); return String.Empty; }
        }

        public string Name
        {
            get { S8Debug.LogMethod(); return String.Empty; }
        }

        public int DiscountPercent
        {
            get { S8Debug.LogMethod(); return 0; }
        }

        public StoreProductBannerType BannerType
        {
            get { S8Debug.LogMethod(); return StoreProductBannerType.None; }
        }

        public int DisplayPriority
        {
            get { S8Debug.LogMethod(); return 0; }
        }

        public RewardGroup RewardGroup
        {
            // Unlike the other members, RewardGroup returns null, not an empty group, so callers
            // reading it get null.
            get { S8Debug.LogMethod();  return null; }
        }
            
    }
}
