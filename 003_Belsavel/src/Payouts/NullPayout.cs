/*
 * Stands in for a missing payout. It is one shared, lazily created instance, and every property
 * logs the call through S8Debug.LogMethod and returns zero, an empty string or null.
 */
using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.Payouts
{
    public class NullPayout : IPayout
    {
        private static NullPayout _instance;

        public static NullPayout Instance
        {
            get
            {
                // Created on first access; later reads return the same object.
                if (_instance == null)
                {
                    _instance = new NullPayout();
                }
                return _instance;
            }
        }

        public int PayoutId
        {
            get
            {
                S8Debug.LogMethod();
                return 0;
            }
        }

        public int Weight
        {
            get
            {
                S8Debug.LogMethod();
                return 0;
            }
        }

        public string RewardDisplayImage
        {
            get
            {
                S8Debug.LogMethod();
                return string.Empty;
            }
        }

        public string RewardDisplayText
        {
            get
            {
                S8Debug.LogMethod();
                return string.Empty;
            }
        }

        public RewardGroup RewardGroup
        {
            get
            {
                S8Debug.LogMethod();
                // RewardGroup is null here, so callers reading it from a payout that may be this
                // instance must check for null.
                return null;
            }
        }

        /// <summary>
        /// Equals is false for any argument, including this same instance.
        /// </summary>
        public bool Equals(IPayout other)
        {
            return false;
        }
    }
}
