/*
 * Holds the static settings of one mystery box and exposes itself as both the data and its
 * provider. It is filled from a MysteryBoxDataMessage each time the base model hands over new
 * data. HandleDataUpdated copies the scalar settings, builds the play cost and wraps each payout
 * message in a Payout. It then replaces all three scripted outcome tables before raising
 * MysteryBoxDataUpdated, so listeners see a complete set.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Payouts;

namespace Belsavel.MysteryBox
{
    public class MysteryBoxDataModel : GameContextModel<MysteryBoxDataMessage>, IMysteryBoxData, IMysteryBoxDataProvider
    {
        /// <summary>
        /// The event starts with an empty handler, so raising it needs no null check even when
        /// nothing has subscribed.
        /// </summary>
        public event Action<IMysteryBoxDataProvider> MysteryBoxDataUpdated = (IMysteryBoxDataProvider _) => { };

        #region Constructors
        public MysteryBoxDataModel()
        {
        }
        #endregion Constructors

        #region Properties

        public IMysteryBoxData MysteryBoxData
        {
            get { return this; }
        }

        public int MysteryBoxId { get; private set; }
        public int MinLevel { get; private set; }
        public long TimeInterval { get; private set; }
        public int NumFreeTrials { get; private set; }
        public bool SupportsPeriodicFreePlay { get; private set; }
        public ICurrencyCost PlayCost { get; private set; }
        public IList<IPayout> FreePayouts { get; private set; }
        public IList<IPayout> PaidPayouts { get; private set; }

        public Dictionary<int, int> FreeScriptedOutcome { get; private set; }
        public Dictionary<int, int> PaidScriptedOutcome { get; private set; }
        public Dictionary<int, int> OverallScriptedOutcome { get; private set; }

        #endregion Properties

        #region Private Methods
        protected override void HandleDataUpdated(MysteryBoxDataMessage data)
        {
            MysteryBoxId = data.mysteryBoxId;
            MinLevel = data.minLevel;
            NumFreeTrials = data.numFreeTrials;
            TimeInterval = data.timeInterval;
            SupportsPeriodicFreePlay = data.supportsPeriodicFreePlay;

            PlayCost = GameCurrencyCost.CreateGameCurrencyCost(data.costGroupMessage);

            FreePayouts = data.freePayouts.Select<PayoutMessage, IPayout>((payout) => new Payout(payout)).ToList();
            PaidPayouts = data.paidPayouts.Select<PayoutMessage, IPayout>((payout) => new Payout(payout)).ToList();

            // Each table starts empty so that it is never null even when the message leaves it
            // out, since MysteryBoxScriptedOutcome reads Count on all three.
            OverallScriptedOutcome = new Dictionary<int, int>();
            FreeScriptedOutcome = new Dictionary<int, int>();
            PaidScriptedOutcome = new Dictionary<int, int>();
            if (data.overallScriptedOutcome != null && data.overallScriptedOutcome.data != null)
            {
                // The message's own dictionary is assigned by reference; its entries are not
                // copied.
                OverallScriptedOutcome = data.overallScriptedOutcome.data;
            }

            if (data.freeScriptedOutcome != null && data.freeScriptedOutcome.data != null)
            {
                FreeScriptedOutcome = data.freeScriptedOutcome.data;
            }

            if (data.paidScriptedOutcome != null && data.paidScriptedOutcome.data != null)
            {
                PaidScriptedOutcome = data.paidScriptedOutcome.data;
            }

            // Raised last so that subscribers such as MysteryBoxManager rebuild from the fully
            // updated values.
            MysteryBoxDataUpdated(this);
        }
        #endregion //private methods
        #region IMysteryBoxDataProvider implementation

        /// <summary>
        /// This explicit interface member routes the provider's HasData to the base model's
        /// HasData.
        /// </summary>
        bool IMysteryBoxDataProvider.HasData()
        {
            return HasData();
        }
        #endregion //interfaces
    }
}
