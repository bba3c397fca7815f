/*
 * Craft queue definition backed by a message. Every property reads the message's
 * BaseGlobalCraftQueue, so SetupWithMessage must run before any getter or cost method. Slot unlock
 * costs come from one shared cost entry, whatever slot index is passed. The currency form of that
 * cost is wrapped once and then cached.
 */
using Belsavel.Currency;
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
    public class DefaultGlobalCraftQueue : ICraftQueue, IGlobalCraftQueue
    {
        // Private properties
        private IGlobalCraftQueueMessage _message;
        /// <summary>
        /// Wrapper over the message's unlock currency group, built on the first request by
        /// UnlockSlotCurrencyCost and reused after that.
        /// </summary>
        private GameCurrencyCost _unlockSlotCurrencyCost;

        // Constructor
        public DefaultGlobalCraftQueue()
        {
        }

        // ICraftQueue
        public int InitialQueueSlots
        {
            get
            {
                return _message.BaseGlobalCraftQueue.initialQueueSlots;
            }
        }

        public int MaxQueueSlots
        {
            get
            {
                return _message.BaseGlobalCraftQueue.maxQueueSlots;
            }
        }

        public int[] Crafts
        {
            get
            {
                return _message.BaseGlobalCraftQueue.crafts;
            }
        }

        public bool CanMakeCraft(int craftId)
        {
            // Linear search of the craft id array: an id that is not in it gives -1, so the method
            // returns false.
            return (System.Array.IndexOf(Crafts, craftId) > -1);
        }

        public int UnlockSlotFavorCost(int slotIndex)
        {
            // Every slot index gets the same favor cost from the single unlock cost entry.
            return _message.BaseGlobalCraftQueue.queueSlotUnlockCost.favorCost;
        }

        public ICurrencyCost UnlockSlotCurrencyCost(int slotIndex)
        {
            if (_message.BaseGlobalCraftQueue.queueSlotUnlockCost.currencyAmountGroup == null)
            {
                // A missing currency group yields the shared null cost object instead of null.
                return NullCurrencyCost.Instance;
            }

            // Built only on the first call; later calls return the same instance.
            if (_unlockSlotCurrencyCost == null)
            {
                _unlockSlotCurrencyCost = new GameCurrencyCost(_message.BaseGlobalCraftQueue.queueSlotUnlockCost.currencyAmountGroup);
            }

            return _unlockSlotCurrencyCost;
        }

        // IGlobalCraftQueue

        public void SetupWithMessage(IGlobalCraftQueueMessage message)
        {
            // Keeps the message reference that every getter and cost method reads.
            _message = message;
        }
        
        public int QueueId
        {
            get
            {
                return _message.BaseGlobalCraftQueue.id;
            }
        }

        public int Category
        {
            get
            {
                return _message.BaseGlobalCraftQueue.category;
            }
        }

        public int Subcategory
        {
            get
            {
                return _message.BaseGlobalCraftQueue.subcategory;
            }
        }

        public string Name
        {
            get
            {
                return _message.BaseGlobalCraftQueue.name;
            }
        }
    }
}
