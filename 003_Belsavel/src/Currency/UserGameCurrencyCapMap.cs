/*
 * Keeps a per-currency cap table for the user, rebuilt from UserGameCurrencyCapListMessage data
 * whenever the game context updates it, and lets rewards raise caps. A missing currency reads as
 * cap 0, which the gain hooks treat as no cap at all. Each change to the table broadcasts one
 * UserCurrencyCapChangedEvent naming the affected currency ids. UserGameCurrencyCapMapFactory
 * supplies the map the gain hooks read, falling back to a null map until one is set.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Events;

namespace Belsavel.Currency
{
    public class UserGameCurrencyCapMap : GameContextModel<UserGameCurrencyCapListMessage>, 
        IUserGameCurrencyCapMap
    {
        public const string kUserCurrencyCapListPropertyName = "UserCurrencyCapList";

        private Dictionary<int,ICurrencyCap> _currencyCapMap = new Dictionary<int, ICurrencyCap>();

        public UserGameCurrencyCapMap()
            : base()
            
        {

        }

        public long GetCurrencyCapAmount(int currencyId)
        {
            if (_currencyCapMap.ContainsKey(currencyId) == false)
            {
                return 0;
            }
            return _currencyCapMap[currencyId].GetCapAmount();
        }

        public bool AddToCurrencyCapAmount(ICurrencyReward addReward)
        {
            // Test that all amounts can be added.
            for (int i = 0; i < addReward.CurrencyAmounts.Length; i++)
            {
                ICurrencyAmount addAmount = addReward.CurrencyAmounts[i];
                // Currencies without an entry get a zero cap, added both to the dictionary and to
                // Data.values so the stored message stays in step; entries made here remain even
                // if a later amount fails the check.
                ICurrencyCap capAmount = _currencyCapMap.GetValueOrDefault(addAmount.CurrencyId);
                if (capAmount == null)
                {
                    UserGameCurrencyCapMessage message = new UserGameCurrencyCapMessage(addAmount.CurrencyId, 0);
                    capAmount = new UserGameCurrencyCap(message);
                    _currencyCapMap[addAmount.CurrencyId] = capAmount;

                    if (Data != null)
                    {
                        Data.values = Data.values ?? new UserGameCurrencyCapMessage[0];
                        Array.Resize(ref Data.values, Data.values.Length+1);
                        Data.values[Data.values.Length-1] = message;
                    }
                }

                // All amounts are checked before any is added, so a failing amount leaves every
                // existing cap unchanged; each is checked against its cap as it stood before any
                // adding.
                if (capAmount.CanAddToCapAmount(addAmount) == false)
                {
                    return false;
                }
            }

            UserCurrencyCapChangedEvent capChangedEvent = new UserCurrencyCapChangedEvent();
            // Add all amounts.
            for (int i = 0; i < addReward.CurrencyAmounts.Length; i++)
            {
                ICurrencyAmount addAmount = addReward.CurrencyAmounts[i];
                ICurrencyCap capAmount = _currencyCapMap.GetValueOrDefault(addAmount.CurrencyId);
                capAmount.AddToCapAmount(addAmount);
                capChangedEvent.CurrencyIds.Add(addAmount.CurrencyId);
            }

            EventManager.Broadcast(capChangedEvent);

            return true;
        }

        protected override void HandleDataUpdated(UserGameCurrencyCapListMessage data)
        {
            // Clearing first drops currencies missing from the new data; null data or values leave
            // the map empty and broadcast no event.
            _currencyCapMap.Clear();
            if (data == null || data.values == null)
            {
                return;
            }

            UserCurrencyCapChangedEvent capChangedEvent = new UserCurrencyCapChangedEvent();

            for (int i = 0; i < data.values.Length; i++)
            {

                UserGameCurrencyCap capAmount = new UserGameCurrencyCap(data.values[i]);
                _currencyCapMap[capAmount.CurrencyId] = capAmount;
                capChangedEvent.CurrencyIds.Add(capAmount.CurrencyId);

            }

            EventManager.Broadcast(capChangedEvent);
        }
    }

    public static class UserGameCurrencyCapMapFactory
    {
        private static IUserGameCurrencyCapMap _capMap;
        private static IUserGameCurrencyCapMap _defaultCapMap;

        public static IUserGameCurrencyCapMap GetCapMap()
        {
            if (_capMap == null)
            {
                _capMap = GetDefaultCapMap();
            }
            return _capMap;
        }

        private static IUserGameCurrencyCapMap GetDefaultCapMap()
        {
            if (_defaultCapMap == null)
            {
                _defaultCapMap = new NullUserGameCurrencyCapMap();
            }
            return _defaultCapMap;
        }

        /// <summary>
        /// Passing null makes the next GetCapMap fall back to the default null map.
        /// </summary>
        public static void SetCapMap(IUserGameCurrencyCapMap capMap)
        {
            _capMap = capMap;
        }
    }
}
