/*
 * Answers cap queries as the sum of a stored base map and an optional calculated map, while raises
 * go only to the base map. The base map is created on first use and registered with the game
 * context controller in InitGameContextModel, and the calculated map can be swapped at any time
 * through SetCalculatedCapMap.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Currency
{
    public class UserGameCurrencyCombinedCapMap : IGameContextModel, IUserGameCurrencyCapMap
    {
        private UserGameCurrencyCapMap _baseCapMap;
        private IUserGameCurrencyCapMap _calculatedCapMap;

        public UserGameCurrencyCombinedCapMap() {}

        private UserGameCurrencyCapMap GetBaseCapMap()
        {
            if (_baseCapMap == null)
            {
                _baseCapMap = new UserGameCurrencyCapMap();
            }
            return _baseCapMap;
        }

        private IUserGameCurrencyCapMap GetCalculatedCapMap()
        {
            if (_calculatedCapMap == null)
            {
                return NullUserGameCurrencyCapMap.Instance;
            }
            return _calculatedCapMap;
        }

        public long GetCurrencyCapAmount(int currencyId)
        {
            IUserGameCurrencyCapMap baseCapMap = GetBaseCapMap();
            IUserGameCurrencyCapMap calcCapMap = GetCalculatedCapMap();
            // For example a base cap of 100 and a calculated cap of 50 give 150; with no
            // calculated map set, NullUserGameCurrencyCapMap.Instance supplies the second term.
            return baseCapMap.GetCurrencyCapAmount(currencyId)
                + calcCapMap.GetCurrencyCapAmount(currencyId);
        }

        public bool AddToCurrencyCapAmount(ICurrencyReward addReward)
        {
            IUserGameCurrencyCapMap baseCapMap = GetBaseCapMap();
            return baseCapMap.AddToCurrencyCapAmount(addReward);
        }

        public void SetCalculatedCapMap(IUserGameCurrencyCapMap calculatedCapMap)
        {
            _calculatedCapMap = calculatedCapMap;
        }

        //
        // IGameContextModel implementation
        //
        public void InitGameContextModel(IGameContextController gcController)
        {
            // Reuses any base map that earlier queries already created, so the map answering
            // queries and the registered model are the same instance.
            _baseCapMap = GetBaseCapMap();
            _baseCapMap.InitGameContextModel(
                gcController,
                UserGameCurrencyCapMap.kUserCurrencyCapListPropertyName,
                CacheDataType.User,
                true);
        }
    }
}
