/*
 * Keeps a per-bundle count of how many times each offer has been shown, backed by a list message
 * that the game context supplies. A map keyed by bundle id is rebuilt on each data update. Entries
 * for bundles not seen before are created on demand and written back into the message.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using System.Collections.Generic;
using System.Linq;

namespace Belsavel.BundlePacks
{
    public class UserBundlePackOfferCountManager : GameContextModel<UserBundlePackOfferCountListMessage> 
    {
        private Dictionary<int, UserBundlePackOfferCountMessage> _map = new Dictionary<int, UserBundlePackOfferCountMessage>();
        private static UserBundlePackOfferCountManager _instance;

        /// <summary>
        /// Created on first access. Dispose clears it, so the next access builds a new instance.
        /// </summary>
        public static UserBundlePackOfferCountManager Instance
        {
            get { return _instance ?? (_instance = new UserBundlePackOfferCountManager()); }
        }

        public int OfferCountFor(int bundleId)
        {
            if (!HasData())
            {
                UnityEngine.Debug.LogWarning("OfferCountFor - " + bundleId + " will not do anything because no data!");
                return 0;
            }
        
            // Looking up an unknown bundle creates its entry as a side effect, even though this
            // only reads the count.
            return GetOfferCountMessageFor(bundleId).offerCount;
        }

        public void IncrementOfferCountFor(int bundleId)
        {
            if (!HasData())
            {
                UnityEngine.Debug.LogWarning("IncrementOfferCountFor - " + bundleId + " will not do anything because no data!");
                return;
            }

            var offerCountMessage = GetOfferCountMessageFor(bundleId);
            // This changes the message object held in both the map and Data.values, so the stored
            // data reflects the increment.
            offerCountMessage.offerCount++;
        }

        protected override void HandleOnDispose()
        {
            _instance = null;
            base.HandleOnDispose();
        }

        protected override void HandleDataUpdated(UserBundlePackOfferCountListMessage data)
        {
            _map.Clear();

            // A null message or value array leaves the map empty.
            if (data == null || data.values == null)
                return;

            for (var i = 0; i < data.values.Length; i++)
            {
                var message = data.values[i];
                // If an id repeats, the later entry replaces the earlier one.
                _map[message.bundleId] = message;
            }
        }

        UserBundlePackOfferCountMessage GetOfferCountMessageFor(int bundleId)
        {
            var count = _map.GetValueOrDefault(bundleId);
            if (count == null)
            {
                count = new UserBundlePackOfferCountMessage(bundleId);
                _map[bundleId] = count;

                // Set new values
                Data.values = _map.Values.ToArray();
            }

            return count;
        }
    }
}
