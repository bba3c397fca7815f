/*
 * Empty pool returned when no pool matches an id. It ignores a hash provider, returns a new empty
 * list on each call and selects NullPayout.Instance, logging every call through S8Debug.LogMethod.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Payouts
{

    public class NullPayoutPool : IPayoutPool
    {
        private static NullPayoutPool _instance;
        
        public static NullPayoutPool Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NullPayoutPool();
                }
                return _instance;
            }
        }
        
        public void SetHashProvider(IHashProvider randomHashProvider)
        {
            S8Debug.LogMethod();
        }

        public IList<IPayout> GetPayoutList()
        {
            S8Debug.LogMethod();
            // A fresh list each time, so a caller adding to it does not change later results.
            return new List<IPayout>();
        }

        public IPayout SelectPayout()
        {
            S8Debug.LogMethod();
            return NullPayout.Instance;
        }
    }
}
