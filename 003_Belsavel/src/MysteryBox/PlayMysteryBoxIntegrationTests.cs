/*
 * A Unity-driven integration test that plays one mystery box type a set number of times through
 * the API from StormAPILocator. StartTest subscribes to the API success and error events and
 * raises the user to the box's minimum level, both locally and by a debug change event. For each
 * play it grants currency equal to the play cost, plays and asserts a valid result, then flushes
 * the queued change events. API responses then mark the test passed or failed. OnDestroy removes
 * the handlers.
 */
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;
using Belsavel.Payouts;
using UnityEngine;

namespace Belsavel.MysteryBox
{
    public class PlayMysteryBoxIntegrationTests : MonoBehaviour
    {
        /// <summary>
        /// The raw id is serialized and turned into a MysteryBoxType through that type's implicit
        /// int conversion.
        /// </summary>
        [SerializeField]
        public int mysteryBoxType;

        [SerializeField]
        public int playMysteryBoxTimes = 1;

        private void OnDestroy()
        {
            IStormAPI api = StormAPILocator.GetAPI();
            api.SyncError -= HandleOnSyncError;
            api.APIRequestSuccess -= HandleAPIRequestSuccess;
            api.APIRequestError -= HandleAPIRequestError;
        }

        public void StartTest()
        {
            IStormAPI api = StormAPILocator.GetAPI();
            api.SyncError += HandleOnSyncError;
            api.APIRequestSuccess += HandleAPIRequestSuccess;
            api.APIRequestError += HandleAPIRequestError;

            IMysteryBoxManager manager = MysteryBoxManagerFactory.GetManager((MysteryBoxType)mysteryBoxType);

            //set user level to the mystery box's min level
            UserInfo.Instance.Level = manager.MinLevel;
            DebugSetUserLevelChangeEventMessage changeEvent = new DebugSetUserLevelChangeEventMessage(manager.MinLevel);
            // Queued so that the level change made locally is also sent along with the other
            // change events.
            changeEvent.QueueEvent();

            //play mystery box
            for (int i = 0; i < playMysteryBoxTimes; i++)
            {
                TestMysteryBox((MysteryBoxType)mysteryBoxType);
            }

            // Sends everything queued during the loop in one flush; the API success or error
            // handlers then report the outcome.
            ChangeEventController.Instance.FlushChangeEvents(true);
        }

        private void TestMysteryBox(MysteryBoxType mysteryBoxType)
        {
            IMysteryBoxManager manager = MysteryBoxManagerFactory.GetManager(mysteryBoxType);
            //give user some currency
            DebugCurrencyChangeEventMessage debugChangeEvent = new DebugCurrencyChangeEventMessage();
            // The currency granted equals the current PlayCost and is both queued as a debug event
            // and applied locally, so the affordability check in PlayMysteryBox passes; for a free
            // play the amount is zero.
            debugChangeEvent.currencyAmount = new GameCurrencyAmountGroupMessage();
            (debugChangeEvent.currencyAmount as GameCurrencyAmountGroupMessage).InitializeFromICurrencyCost(manager.PlayCost);
            debugChangeEvent.isCost = false;
            ((IChangeEvent)debugChangeEvent).QueueEvent();
            
            ICurrencyReward debugReward = GameCurrencyReward.CreateGameCurrencyReward(debugChangeEvent.currencyAmount);
            CurrencyManagerFactory.GetCurrencyManager().GainCurrency(debugReward);

            //play mystery box
            PlayMysteryBoxResult result = manager.PlayMysteryBox();

            IntegrationTest.Assert(result.success);
            IntegrationTest.Assert(result.selectedPayout.IsValid());
            IntegrationTest.Assert(result.payoutPool.Count > 0);
        }

        private void HandleAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
        {
            IntegrationTest.Pass(gameObject);
        }

        private void HandleAPIRequestError(IAPIRequest request, ResponseMessage response)
        {
            IntegrationTest.Fail(gameObject);
        }

        private void HandleOnSyncError(IAPIRequest request, ResponseMessage response)
        {
            IntegrationTest.Fail(gameObject);
        }
    }
}
