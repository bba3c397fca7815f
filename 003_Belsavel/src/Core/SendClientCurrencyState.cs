/*
 * For testing users only, reports the client's currency balances each time the change-event
 * controller is about to send on its timer. Each report captures the new currency manager's user
 * list and the legacy CASH and GOLD amounts in one change event. On other users the component
 * destroys itself in Start before subscribing.
 */
using System;
using System.Collections.Generic;
using Belsavel.Currency;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Core
{
    public class SendClientCurrencyState : UnityEngine.MonoBehaviour
    {
        private List<GameCurrencyAmountMessage> _cachedCurrencyList = new List<GameCurrencyAmountMessage>();
        private Dictionary<int, int> _cachedLegacyCurrencyMap = new Dictionary<int, int>();

        private void Start()
        {
            if(!UserInfo.Instance.IsTestingUser)
            {
                UnityEngine.Object.Destroy(this);
                return;
            }

            ChangeEventController.OnWillSendChangeEventsOnTimerInterval += HandleOnWillSendChangeEvents;
        }

        private void OnDestroy()
        {
            ChangeEventController.OnWillSendChangeEventsOnTimerInterval -= HandleOnWillSendChangeEvents;
        }

        private void HandleOnWillSendChangeEvents()
        {
            // Skips this tick entirely while a blocking API call is running; the next timer tick
            // tries again.
            if(StormAPILocator.GetAPI().IsBlockingCallInProgress) { return; }

            // NEW CURRENCY
            var currencyManager = CurrencyManagerFactory.GetCurrencyManager();
            _cachedCurrencyList.Clear();
            foreach(ICurrencyAmount currencyAmount in currencyManager.GetUserCurrencyList())
            {
                _cachedCurrencyList.Add(new GameCurrencyAmountMessage(currencyAmount.CurrencyId, currencyAmount.Amount));
            }

            // LEGACY CURRENCY
            var legacyCurrencyManager = LegacyCurrencyManagerFactory.GetCurrencyManager();
            // Clearing first keeps Dictionary.Add from throwing on the CASH and GOLD keys added on
            // the previous tick. Both collections are reused on every tick.
            _cachedLegacyCurrencyMap.Clear();
            _cachedLegacyCurrencyMap.Add((int)CurrencyType.CASH, legacyCurrencyManager.CurrencyAmount(CurrencyType.CASH));
            _cachedLegacyCurrencyMap.Add((int)CurrencyType.GOLD, legacyCurrencyManager.CurrencyAmount(CurrencyType.GOLD));
            
            SendClientCurrencyStateChangeEventMessage changeEventMessage = new SendClientCurrencyStateChangeEventMessage(_cachedCurrencyList, _cachedLegacyCurrencyMap);
            ChangeEventController.Instance.AddChangeEvent(changeEventMessage);
        }
    }
}
