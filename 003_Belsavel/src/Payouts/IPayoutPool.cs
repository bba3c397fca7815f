/*
 * Payout pool that lists its payouts and selects one; its hash provider is set through
 * SetHashProvider.
 */
using System.Collections;
using System.Collections.Generic;

using Belsavel.Core;

using UnityEngine;


namespace Belsavel.Payouts
{
    public interface IPayoutPool
    {
        void SetHashProvider(IHashProvider randomHashProvider);

        IList<IPayout> GetPayoutList();

        IPayout SelectPayout();
    }
}
