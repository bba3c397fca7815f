/*
 * Tracks how many of one item a requirement needs and how many have been supplied so far, by
 * reading and writing the wrapped requirement message directly. Fulfill adds to the supplied count
 * and returns the part of the offer that was not needed. Name and Thumbnail are not cached: each
 * read loads the item by ItemId through ItemFactory.
 */
using System;
using S8Debug = Belsavel.Core.S8Debug;
using Belsavel.Items;

namespace Belsavel.Core
{
    public class ItemRequirement
    {
        /// <summary>
        /// The wrapped message is the only state, and Fulfill writes to it, so anything else
        /// holding the same message sees the change.
        /// </summary>
        private ItemRequirementMessage _data;
        
        public ItemRequirement(ItemRequirementMessage message)
        {
            _data = message;
        }
        
        public int GetRequiredCount()
        {
            return _data.requiredCount;
        }

        public int GetFulfilledCount()
        {
            return _data.fulfilledCount;
        }

        public bool IsFulfilled()
        {
            // Counts at or above the required amount both satisfy the requirement.
            return GetFulfilledCount() >= GetRequiredCount();
        }

        // returns the number of items over that would fulfill the requirements
        public int Fulfill(int count)
        {
            // Takes only what is still missing. For example, required 5, fulfilled 3, count 4:
            // numToFulfill is min(4, 2) = 2, fulfilled becomes 5, and 2 is returned.
            int numToFulfill = Math.Min(count, _data.requiredCount - _data.fulfilledCount);
            _data.fulfilledCount += numToFulfill;
            
            int leftOvers = count - numToFulfill;
            return leftOvers;
        }
        
        public int ItemId
        {
            get { return _data.itemId; }
        }

        public string Thumbnail
        {
            get
            {
                // Loads the item on every read, so repeated reads repeat the lookup.
                var iCBItem = ItemFactory.LoadById<ICellBoardItem>(ItemId);
                return iCBItem.Thumbnail;
            }
        }

        public string Name
        {
            get
            {
                var item = ItemFactory.LoadById<IItem>(ItemId);
                return item.Name;
            }
        }
    }
}
