/*
 * Provides a shared reward descriptor that describes no reward. Every getter returns 0, false or
 * null. Every setter only logs through `S8Debug.LogMethod` and stores nothing, so the instance
 * stays empty however it is used. Because `ItemId` is 0, `GetRewardedItemQuantitites` skips it,
 * and `GetRewardedExperience` counts it as 0.
 */
using Belsavel.Core;
using Belsavel.Currency;

/*
    Description:
    Returns nothing to all requests; avoids null pointer exceptions.
*/
namespace Belsavel.Rewards
{
    public class EmptyRewardDescriptor : IRewardDescriptor
    {
        /// <summary>
        /// Created on first access to `Instance`, then reused for every later caller.
        /// </summary>
        static EmptyRewardDescriptor _instance;

        public static EmptyRewardDescriptor Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EmptyRewardDescriptor();
                }
                return _instance;
            }
        }

        public int Cash {
            get { return 0; }
            set { S8Debug.LogMethod(); }
        }

        public int Cash2 {
            get { return 0; }
            set { S8Debug.LogMethod(); }
        }

        public int Experience {
            get { return 0; }
            set { S8Debug.LogMethod(); }
        }

        public int FavorPoints {
            get { return 0; }
            set { S8Debug.LogMethod(); }
        }

        public int Food {
            get { return 0; }
            set { S8Debug.LogMethod(); }
        }

        public int Stars {
            get { return 0; }
            set { S8Debug.LogMethod(); }
        }

        public int Energy {
            get { return 0; }
            set { S8Debug.LogMethod(); }
        }

        public int ItemId {
            get { return 0; }
            set { S8Debug.LogMethod(); }
        }

        public int ItemQuantity {
            get { return 0; }
            set { S8Debug.LogMethod(); }
        }

        /// <summary>
        /// Unlike the numeric members, this returns null rather than an empty object, so callers
        /// reading it must handle null.
        /// </summary>
        public ICurrencyReward CurrencyReward {
            get { return null; }
            set { S8Debug.LogMethod(); }
        }

        public bool CheckStorageCapacity {
            get { return false; }
            set { S8Debug.LogMethod(); }
        }

        public bool ApplyItemReward {
            get { return false; }
            set { S8Debug.LogMethod(); }
        }

        /// <summary>
        /// The unlock ids, like `ItemId`, are 0. Code that treats ids of 0 or below as absent will
        /// see nothing to unlock.
        /// </summary>
        public int UnlockItemId {
            get { return 0; }
            set { S8Debug.LogMethod(); }
        }

        public int UnlockCraftId
        {
            get { return 0; }
            set { S8Debug.LogMethod(); }
        }

        public int UnlockExpansionId
        {
            get { return 0; }
            set { S8Debug.LogMethod(); }
        }
    }
}
