using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Protobuf;
using Belsavel.S8Linq;

namespace Belsavel.Payouts
{
    /// <summary>
    /// Global S8Protobuf list of PayoutPoolMessage. Holds a collection of PayoutMessages that can be rewarded in a game
    /// for a given payoutPoolMessage.poolId mapped in _payoutPoolMap.
    /// </summary>
    public class PayoutPoolListModel : GameContextModel<PayoutPoolListMessage>
    {
        static PayoutPoolListModel _instance;

        /// <summary>
        /// Keyed by poolId and rebuilt from scratch on every data update.
        /// </summary>
        private Dictionary<int, IPayoutPool> _payoutPoolMap = new Dictionary<int, IPayoutPool>();

        public static PayoutPoolListModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PayoutPoolListModel();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Gets the payout pool from the PayoutPoolListMessage mapping.
        /// </summary>
        public IPayoutPool GetPayoutPool(int payoutPoolId)
        {
            // Unknown ids return the shared NullPayoutPool rather than null, so callers can select
            // from the result without a null check.
            if (!_payoutPoolMap.ContainsKey(payoutPoolId))
            {
                return NullPayoutPool.Instance;
            }
            
            return _payoutPoolMap[payoutPoolId];
        }

        /// <summary>
        /// Adds all PayoutPools in message to internal mapping of payoutPoolId -> PayoutPool.
        /// </summary>
        protected override void HandleDataUpdated(PayoutPoolListMessage data)
        {
            // The map is cleared first, so pools dropped from the newest message disappear. A null
            // message, or one with no values, leaves the map empty.
            _payoutPoolMap.Clear();

            if (data == null || data.values == null)
            {
                return;
            }

            for (int i = 0; i < data.values.Length; i++)
            {
                PayoutPoolMessage message = data.values[i];
                // A pool without a payout array is skipped, so its id resolves to NullPayoutPool.
                // If a poolId appears twice, the later entry replaces the earlier one.
                if (message.payoutMessages == null)
                {
                    continue;
                }

                _payoutPoolMap[message.poolId] = MakePayoutPool(message);
            }
        }

        /// <summary>
        /// Constructs a PayoutPool out of a PayoutPoolMessage.
        /// </summary>
        private IPayoutPool MakePayoutPool(PayoutPoolMessage message)
        {
            List<IPayout> payouts = new List<IPayout>();
            for (int i = 0; i < message.payoutMessages.Length; i++)
            {
                Payout payout = new Payout(message.payoutMessages[i]);
                payouts.Add(payout);
            }

            // The pool is built without a hash provider, so its SelectPayout returns NullPayout
            // until one is set.
            return new PayoutPool(payouts);
        }
    }
}
