/*
 * Lists the currency ids whose caps changed. The list is empty by default, or taken in order from
 * each of a reward's currency amounts, duplicates included.
 */
using System.Collections.Generic;
using Belsavel.Currency;
using Belsavel.Energy;

namespace Belsavel.Events {
    public class UserCurrencyCapChangedEvent {
        
        public UserCurrencyCapChangedEvent() {
            CurrencyIds = new List<int>();
        }
        
        public UserCurrencyCapChangedEvent(ICurrencyReward reward) : this() {
            for (int i = 0; i < reward.CurrencyAmounts.Length; i++) {
                CurrencyIds.Add(reward.CurrencyAmounts[i].CurrencyId);
            }
        }
        
        public List<int> CurrencyIds { get; set; }
    }
}
