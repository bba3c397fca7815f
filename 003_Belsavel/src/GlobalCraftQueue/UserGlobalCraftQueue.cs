/*
 * Holds a player's progress on one global craft queue. The progress lives in a message, mirrored
 * by a list of state wrappers that index in step with the message's queued craft list. Direct
 * edits (adding or removing crafts, the unlocked slot count, the start time) write to the message
 * and keep the wrappers in line. The action methods pass this queue to the manager from
 * UserGlobalCraftQueueManagerFactory.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
    public class UserGlobalCraftQueue : IUserCraftQueue, IUserGlobalCraftQueue
    {
        private UserGlobalCraftQueueMessage _message;
        /// <summary>
        /// One wrapper per message entry, in the same order, so an index into this list is also an
        /// index into _message.QueuedCrafts.
        /// </summary>
        private List<UserGlobalCraftQueueState> _queuedCrafts;

        public UserGlobalCraftQueue(UserGlobalCraftQueueMessage message)
        {
            _message = message;

            // Each existing message entry is wrapped in order, so both lists start the same
            // length.
            _queuedCrafts = new List<UserGlobalCraftQueueState>();
            for (int i=0; i<_message.QueuedCrafts.Count; i++)
            {
                _queuedCrafts.Add(new UserGlobalCraftQueueState(_message.QueuedCrafts[i]));
            }
        }

        // IUserCraftQueue

        public int UnlockedSlotCount
        {
            get
            {
                return _message.unlockedSlots;
            }
            set
            {
                _message.unlockedSlots = value;
            }
        }

        public int QueuedCraftCount
        {
            get
            {
                return _queuedCrafts.Count;
            }
        }

        public IUserCraftQueueState QueuedCraftAtIndex(int slotIndex)
        {
            return _queuedCrafts.GetValueOrDefault(slotIndex);
        }

        public void AddQueuedCraft(IUserCraftQueueState queuedCraft)
        {
            // Only global queue states are accepted; any other state type is ignored and leaves
            // both lists unchanged.
            UserGlobalCraftQueueState globalCraftQueueState = queuedCraft as UserGlobalCraftQueueState;
            if (globalCraftQueueState == null)
            {
                return;
            }

            // The state's message is appended to the stored list alongside the wrapper, so the two
            // lists grow together and stay aligned.
            globalCraftQueueState.AddMessageToList(_message.QueuedCrafts);
            _queuedCrafts.Add(globalCraftQueueState);
        }

        public void RemoveQueuedCraftAtIndex(int slotIndex)
        {
            // If ContainsIndex reports the index as absent, nothing is removed from either list.
            if (!_queuedCrafts.ContainsIndex(slotIndex))
            {
                return;
            }

            // Removing at the same index from both lists keeps them aligned.
            _message.QueuedCrafts.RemoveAt(slotIndex);
            _queuedCrafts.RemoveAt(slotIndex);
        }

        public long StartTime
        {
            get
            {
                return _message.startTime;
            }
            set
            {
                _message.startTime = value;
            }
        }

        public void EnqueueCraft(int craftId)
        {
            // Passes this queue along with the currently installed global state factory, which
            // builds the new entry.
            UserGlobalCraftQueueManagerFactory.GetUserGlobalCraftQueueManager().EnqueueCraft(this, UserGlobalCraftQueueStateFactory.GetUserGlobalCraftQueueStateFactory(), craftId);
        }

        public void CompleteCraftsUpToSlot(int slotIndex)
        {
            UserGlobalCraftQueueManagerFactory.GetUserGlobalCraftQueueManager().CompleteCraftsUpToSlot(this, slotIndex);
        }

        public void FertilizeSlot(int slotIndex, long newStartTime)
        {
            UserGlobalCraftQueueManagerFactory.GetUserGlobalCraftQueueManager().FertilizeSlot(this, slotIndex, newStartTime);
        }

        public void RemoveCraftAtSlot(int slotIndex)
        {
            UserGlobalCraftQueueManagerFactory.GetUserGlobalCraftQueueManager().RemoveCraftAtSlot(this, slotIndex);
        }

        public void UnlockNextSlot()
        {
            UserGlobalCraftQueueManagerFactory.GetUserGlobalCraftQueueManager().UnlockNextSlot(this);
        }

        // IUserGlobalCraftQueue

        public int CraftQueueId
        {
            get
            {
                return _message.craftQueueId;
            }
        }
    }
}
