/*
 * Runs play of one mystery box type, reading box settings and per-user counters through two
 * providers. A play decides whether it is free or paid, charges the cost and picks a payout. It
 * then grants the payout's rewards, updates the counters and queues change events. A
 * MysteryBoxPayoutPoolManager is rebuilt whenever the data provider signals new data. The manager
 * passes itself as the hash provider, so payout picks draw on the user's id and total play count.
 * Dispose unhooks it from the data provider's event.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.API;
using Belsavel.Core.AppConstants;
using Belsavel.Currency;
using Belsavel.Rewards;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.MysteryBox.ChangeEvents;
using Belsavel.MysteryBox.Internal;
using Belsavel.Payouts;
using MysteryBoxType = Belsavel.MysteryBox.MysteryBoxType;

namespace Belsavel.MysteryBox
{
    public class MysteryBoxManager : IDisposable, IHashProvider, IMysteryBoxManager
    {
        public event Action OnMysteryBoxPlayed = () => { };
        #region Private Member Vars
        private MysteryBoxPayoutPoolManager _payoutPoolManager;
        private IUserInfoDataSource _userInfoDataSource;
        private ICurrencyManager _currencyManager;
        private IChangeEventController _changeEventController;
        private ISharedConstantsDataSource _sharedConstantsDataSource;
        /// <summary>
        /// Filled through AddChangeEventModifier; each modifier is shown the main change event and
        /// the list of events before they are queued.
        /// </summary>
        private readonly List<IMysteryBoxChangeEventModifier> _changeEventModifiers;

        private IMysteryBoxDataProvider _dataProvider;
        private IMysteryBoxUserDataProvider _userDataProvider;

        /// <summary>
        /// A zero-amount cost in the favor currency, created on first use by FreeCost and reused
        /// afterwards.
        /// </summary>
        private ICurrencyCost _freeCost;

        #endregion Private Member Vars
        #region Constructors
        public MysteryBoxManager(MysteryBoxType mysteryBoxType,
                                 IMysteryBoxDataProvider dataProvider, IMysteryBoxUserDataProvider userDataProvider,
                                 IUserInfoDataSource userInfoDataSource, ISharedConstantsDataSource sharedConstantsDataSource,
                                 ICurrencyManager currencyManager, IChangeEventController changeEventController)
        {
            MysteryBoxType = mysteryBoxType;
            _userInfoDataSource = userInfoDataSource;
            _currencyManager = currencyManager;
            _changeEventController = changeEventController;
            _sharedConstantsDataSource = sharedConstantsDataSource;
            _changeEventModifiers = new List<IMysteryBoxChangeEventModifier>();

            _dataProvider = dataProvider;
            _userDataProvider = userDataProvider;
            // Builds the pools right away when the data has already arrived, then subscribes for
            // later updates; without this check a manager created after loading would have no pool
            // manager until the next update.
            if (_dataProvider.HasData())
            {
                HandleMysteryBoxDataUpdated(_dataProvider);
            }
            _dataProvider.MysteryBoxDataUpdated += HandleMysteryBoxDataUpdated;
        }
        #endregion Constructors

        #region Properties

        private IMysteryBoxData Data
        {
            get { return _dataProvider.MysteryBoxData; }
        }
        private IMysteryBoxUserData UserData
        {
            get { return _userDataProvider.MysteryBoxUserData; }
        }
        public int NumTimesPlayed
        {
            get { return UserData.NumFreeTimesPlayed + UserData.NumPaidTimesPlayed; }
        }

        public MysteryBoxType MysteryBoxType { get; private set; }
        public int MinLevel
        {
            get { return Data.MinLevel; }
        }

        public bool SupportsPeriodicFreePlay
        {
            get { return Data.SupportsPeriodicFreePlay; }
        }
        public long TimeToNextFreePlay
        {
            get
            {
                // With no user data yet the timer reports 0, which is the same as no wait.
                if (!_userDataProvider.HasData())
                {
                    return 0;
                }
                // With a TimeInterval of 3600 and a last free play 1000 units ago, 2600 remains; a
                // negative remainder is clamped to 0. The units are those of TimeUtils.Now.
                long currentTimeInterval = TimeUtils.Now - UserData.LastFreePlay;
                return Math.Max(0, Data.TimeInterval - currentTimeInterval);
            }
        }

        public ICurrencyCost PlayCost
        {
            get
            {
                if (IsFreePlayAvailable)
                {
                    return FreeCost;
                }

                return Data.PlayCost;
            }
        }

        public bool IsFreePlayAvailable
        {
            get
            {
                // The starting free trials are counted against all plays, free and paid together:
                // with NumFreeTrials 3 and 2 paid plays done, one free trial is left.
                if (NumTimesPlayed < Data.NumFreeTrials)
                {
                    return true;
                }

                // After the trials are used up, a periodic free play is offered once a full
                // interval has passed since the last free play.
                if (SupportsPeriodicFreePlay && TimeToNextFreePlay <= 0)
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsMysteryBoxAvailable
        {
            get
            {
                if (!_dataProvider.HasData())
                {
                    return false;
                }

                return _userInfoDataSource.Level >= MinLevel;
            }
        }
        public IList<IPayout> PayoutsInCurrentPool
        {
            get
            {
                // The pool reported is the one the next play would draw from.
                bool freePlay = IsFreePlayAvailable;
                PayoutPoolType payoutPoolType =
                    freePlay ? PayoutPoolType.Free : PayoutPoolType.Paid;

                return _payoutPoolManager.GetPayoutsInPool(payoutPoolType);
            }
        }

        public string BaseHash
        {
            // Combines the user's MobId with the total play count, so the hash input changes after
            // every play.
            get { return _userInfoDataSource.MobId + NumTimesPlayed; }
        }

        public int RandomSeed
        {
            get { return _userInfoDataSource.Id; }
        }
        private ICurrencyCost FreeCost
        {
            get
            {
                if (_freeCost == null)
                {
                    int currencyId = _sharedConstantsDataSource.FavorCurrencyId;
                    _freeCost = new GameCurrencyCost(currencyId, 0, true);
                }
                return _freeCost;
            }
        }
        #endregion Properties
        #region Public Methods

        public void Dispose()
        {
            _dataProvider.MysteryBoxDataUpdated -= HandleMysteryBoxDataUpdated;
        }

        /// <summary>
        /// Plays the mystery box.  Will do all book keeping associated with playing (i.e. keeping track of times played)
        /// as well as gaining the rewards of the payout.  Additional log data can be attached to the change event via the optional
        /// additionalLogData parameter.
        /// </summary>
        /// <param name="additionalLogData">extra data to log with the play</param>
        public PlayMysteryBoxResult PlayMysteryBox(Dictionary<string, string> additionalLogData = null)
        {
            if (!CanPlayMysteryBox())
            {
                return PlayMysteryBoxResult.MakeInvalidResult();
            }

            // The cost is spent before the payout is chosen; when a free play is available,
            // PlayCost here is the zero free cost.
            _currencyManager.SpendAllCurrency(PlayCost);

            // IsFreePlayAvailable depends only on counters and time, and it is read before the
            // counters change, so it matches the cost just charged.
            bool freePlay = IsFreePlayAvailable;

            PayoutPoolType payoutPoolType =
                freePlay ? PayoutPoolType.Free : PayoutPoolType.Paid;
            // The counters passed in are the values before this play; the scripted outcome table
            // adds one itself.
            IPayout selectedPayout =
                _payoutPoolManager.SelectMysteryBoxPayout(UserData.NumFreeTimesPlayed, UserData.NumPaidTimesPlayed, payoutPoolType);

            List<IRewardDescriptor> rewardDescriptorList = RewardManager.GrantReward(selectedPayout.RewardGroup);

            // Only a free play resets LastFreePlay and so restarts the periodic timer; paid plays
            // leave it untouched.
            if (freePlay)
            {
                UserData.NumFreeTimesPlayed++;
                UserData.LastFreePlay = TimeUtils.Now;
            }
            else
            {
                UserData.NumPaidTimesPlayed++;
            }

            var changeEvents = new List<IChangeEvent>();
            //add mystery box change event
            var mysteryBoxChangeEvent = new PlayMysteryBoxChangeEventMessage(Data.MysteryBoxId, selectedPayout.PayoutId, freePlay);
            mysteryBoxChangeEvent.currencyCostGroupMessage = new GameCurrencyAmountGroupMessage();
            // The logged cost is chosen with the same freePlay flag that decided what PlayCost
            // charged above.
            mysteryBoxChangeEvent.currencyCostGroupMessage.InitializeFromICurrencyCost(freePlay ? FreeCost : Data.PlayCost);
            mysteryBoxChangeEvent.rewardGroupMessage = new RewardGroupMessage();
            mysteryBoxChangeEvent.rewardGroupMessage.InitializeFromRewardGroup(selectedPayout.RewardGroup);

            if (additionalLogData != null)
            {
                mysteryBoxChangeEvent.additionalLogData = new Core.Protobuf.StringToStringDictionaryMessage();
                ((Core.Protobuf.ProtobufDictionary<string, string>)mysteryBoxChangeEvent.additionalLogData).data = additionalLogData;
            }

            changeEvents.Add(mysteryBoxChangeEvent);

            // Modifiers are handed the event list before anything is queued; every entry in it,
            // the main event included, is then queued in list order.
            foreach (var changeEventModifier in _changeEventModifiers)
            {
                changeEventModifier.HandleChangeEventWillBeSent(rewardDescriptorList, mysteryBoxChangeEvent, changeEvents);
            }

            foreach (var changeEvent in changeEvents)
            {
                _changeEventController.AddChangeEvent(changeEvent);
            }

            OnMysteryBoxPlayed.Invoke();

            // The returned pool is the one of the kind just played, which can differ from
            // PayoutsInCurrentPool now that the counters have moved.
            var payoutPool = _payoutPoolManager.GetPayoutsInPool(payoutPoolType);

            return new PlayMysteryBoxResult(selectedPayout, rewardDescriptorList, payoutPool, true);
        }

        private bool CanPlayMysteryBox()
        {
            if (!IsMysteryBoxAvailable)
            {
                return false;
            }

            // Affordability is checked against the same PlayCost that PlayMysteryBox then spends.
            if (!_currencyManager.CheckIfUserCanAffordAll(PlayCost))
            {
                return false;
            }

            return true;
        }
        public void AddChangeEventModifier(IMysteryBoxChangeEventModifier changeEventModifier)
        {
            _changeEventModifiers.Add(changeEventModifier);
        }
        #endregion Public Methods

        #region Private Methods
        private void HandleMysteryBoxDataUpdated(IMysteryBoxDataProvider dataProvider)
        {
            // The pool manager builds its pools and scripted table only in its constructor, so it
            // is replaced on each data update.
            _payoutPoolManager = new MysteryBoxPayoutPoolManager(Data, this);
        }
        #endregion //private methods
    }
}
