/*
 * Holds the latest progress list as a lookup keyed by each entry's promotion event id, and
 * rebuilds it in full whenever the base model passes a new message to HandleDataUpdated.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillEventProgressDictionary : GameContextModel<KingOfTheHillEventProgressListMessage, KingOfTheHillEventProgressDictionary>
    {
        private Dictionary<int, KingOfTheHillEventProgress> _progressDictionary = new Dictionary<int, KingOfTheHillEventProgress>();

        public KingOfTheHillEventProgressDictionary() : base()
        {
            
        }

        public KingOfTheHillEventProgress GetProgressByEventId(int eventId)
        {
            // An id with no entry yields the type's default value instead of throwing.
            return _progressDictionary.GetValueOrDefault(eventId);
        }

        protected override void HandleDataUpdated(KingOfTheHillEventProgressListMessage data)
        {
            // Clearing before the null check means a null message or a message with null values
            // leaves the lookup empty.
            _progressDictionary.Clear();

            if (data == null || data.values == null)
                return;

            for(var i = 0; i < data.values.Length; i++)
            {
                var singleItem = new KingOfTheHillEventProgress(data.values[i]);
                // Dictionary.Add throws on a repeated PromotionEventId.
                _progressDictionary.Add(singleItem.PromotionEventId, singleItem);
            }
        }
    }
}
