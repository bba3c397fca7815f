/*
 * Builds the change event messages for the four craft queue actions on a global queue: enqueue,
 * fertilize, store and unlock slot. Each method casts the given user queue to UserGlobalCraftQueue
 * to read its queue id. It then passes that id, with the action's arguments, into a new message of
 * the matching type.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
    public class DefaultGlobalCraftQueueChangeEventFactory : ICraftQueueChangeEventFactory
    {
        public DefaultGlobalCraftQueueChangeEventFactory()
        {
        }
        // -- ICraftQueueChangeEventFactory

        public IChangeEvent MakeEnqueueCraftChangeEvent(IUserCraftQueue userCraftQueue, int craftId, int slotIndex)
        {
            // Callers must pass a UserGlobalCraftQueue: the as cast gives null for any other type,
            // and reading CraftQueueId on the next line would then throw.
            UserGlobalCraftQueue userGlobalCraftQueue = userCraftQueue as UserGlobalCraftQueue;
            return new EnqueueGlobalCraftChangeEventMessage(userGlobalCraftQueue.CraftQueueId, craftId, slotIndex);
        }

        public IChangeEvent MakeFertilizeCraftChangeEvent(IUserCraftQueue userCraftQueue, int craftId, int slotIndex, int fertilizeFavorCost, ICurrencyCost fertilizeCurrencyCost)
        {
            UserGlobalCraftQueue userGlobalCraftQueue = userCraftQueue as UserGlobalCraftQueue;
            // The message carries the queue id, craft id, slot index and favor cost.
            return new FertilizeGlobalCraftChangeEventMessage(userGlobalCraftQueue.CraftQueueId, craftId, slotIndex, fertilizeFavorCost);
        }

        public IChangeEvent MakeStoreCraftChangeEvent(IUserCraftQueue userCraftQueue, int craftId, int itemId, int quantity, int slotIndex)
        {
            UserGlobalCraftQueue userGlobalCraftQueue = userCraftQueue as UserGlobalCraftQueue;
            return new StoreGlobalCraftChangeEventMessage(userGlobalCraftQueue.CraftQueueId, craftId, itemId, quantity, slotIndex);
        }

        public IChangeEvent MakeUnlockSlotChangeEvent(IUserCraftQueue userCraftQueue, int nextSlotIndex, int favorCost, ICurrencyCost currencyCost)
        {
            UserGlobalCraftQueue userGlobalCraftQueue = userCraftQueue as UserGlobalCraftQueue;
            // The message records the index of the slot being unlocked, together with its favor
            // cost.
            return new UnlockGlobalCraftSlotChangeEventMessage(userGlobalCraftQueue.CraftQueueId, nextSlotIndex, favorCost);
        }
    }
}
