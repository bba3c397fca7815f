/*
 * Wraps a GlobalEventProgressMessage so that callers read event ids, points and rank through
 * properties. Points and RewardedPoints write straight into the wrapped message.
 * GlobalEventProgressDictionary rebuilds a map from promotion event id to wrapper on each
 * game-context data update, and GlobalEventManager reads the current user's progress from it.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    /// <summary>
    /// A wrapper around GlobalEventProgressMessage to provide convenience functions and encapulsate the message.
    /// </summary>
    public class GlobalEventProgress
    {
        /// <summary>
        /// Holds the message by reference, so setter changes are visible to anyone holding the same
        /// message, including users of EventProgressMessage.
        /// </summary>
        private GlobalEventProgressMessage _eventProgressMessage;

        public GlobalEventProgress(GlobalEventProgressMessage eventProgressMessage)
        {
            _eventProgressMessage = eventProgressMessage;
        }

        public int PromotionEventId
        {
            get { return _eventProgressMessage.promotionEventId; }
        }

        public int BracketId
        {
            get { return _eventProgressMessage.bracketId; }
        }

        public int TeamId
        {
            get { return _eventProgressMessage.teamId; }
        }

        public long Points
        {
            get { return _eventProgressMessage.points; }
            set { _eventProgressMessage.points = value; }
        }

        public long RewardedPoints
        {
            get { return _eventProgressMessage.rewardedPoints; }
            set { _eventProgressMessage.rewardedPoints = value; }
        }

        /// <summary>
        /// Goes through the Points setter, so the message's points field changes and
        /// CommunityPoints rises by the same amount.
        /// </summary>
        public void AddPoints(int amount)
        {
            Points += amount;
        }

        public long CommunityPoints
        {
				// Adds the message's community total to the user's own points. Example: 5000
				// community points and 120 own points give 5120.
				get { return _eventProgressMessage.communityPoints + _eventProgressMessage.points; }
        }

        public int Rank
        {
            get { return _eventProgressMessage.rank; }
        }

        public GlobalEventProgressMessage EventProgressMessage
        {
            get { return _eventProgressMessage; }
        }
    }

    /// <summary>
    /// Holds one progress wrapper per promotion event id, rebuilt from each data update.
    /// </summary>
    public class GlobalEventProgressDictionary : GameContextModel<GlobalEventProgressListMessage, GlobalEventProgressDictionary>
    {
        private Dictionary<int, GlobalEventProgress> _progressDictionary = new Dictionary<int, GlobalEventProgress>();

        public GlobalEventProgress GetProgressByEventId(int eventId)
        {
            // Returns null when no progress is stored for the id.
            return _progressDictionary.GetValueOrDefault(eventId);
        }

        protected override void HandleDataUpdated(GlobalEventProgressListMessage data)
        {
            // Cleared first, so a null update or one without values leaves no stale entries.
            _progressDictionary.Clear();
            if (data == null || data.values == null)
            {
                return;
            }

            for (var i = 0; i < data.values.Length; i++)
            {
                var item = new GlobalEventProgress(data.values[i]);
                // Dictionary.Add throws on a duplicate promotion event id, which stops the rebuild
                // partway.
                _progressDictionary.Add(item.PromotionEventId, item);
            }
        }
    }
}
