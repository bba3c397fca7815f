/*
 * Tracks the player's next locked gate and decides whether and how it can be passed, through a
 * lazily created singleton. Reach, pass and lock checks go to a GateDelegate set by
 * SetupWithDelegate; without one, several checks return false. The next gate's source id is cached
 * and found again after the cache is cleared, and progress lives in the gate progress dictionary.
 * Reaching or passing a gate records a change event. Passing also spends currencies and raises
 * OnGatePassed and OnGateProgressUpdate.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Gate {
	public class GateManager {
		private static GateManager _instance;
		private GateDelegate _gateDelegate;

		public delegate void GateProgressUpdateCallback();
		public delegate void GatePassedCallback(IGate gate, int favorCost);

		/// <summary>
		/// Both events start with an empty handler, so they can be raised when nothing has
		/// subscribed.
		/// </summary>
		public static event GateProgressUpdateCallback OnGateProgressUpdate = delegate {};
		public static event GatePassedCallback OnGatePassed = delegate {};

		public GateManager() {
			_gateDelegate = null;

		}

		public static GateManager Instance {
			get {
				if (_instance == null) {
					_instance = new GateManager();
				}
				return _instance;
			}
		}

		~GateManager () {
			GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;

			if (_gateDelegate != null) {
				_gateDelegate.DestroyGateChecker ();
			}
		}

		public void SetupGateTimerIfNecessary() {
			if (_gateDelegate != null) {
				_gateDelegate.SetupGateChecker();
			}
		}

		public void SetupWithDelegate(GateDelegate gateDelegate) {
			// The old delegate's checker is torn down before it is replaced. Refreshing afterwards
			// clears the cache, so the next gate is chosen using the new delegate.
			if (_gateDelegate != null) {
				_gateDelegate.DestroyGateChecker();
			}
			_gateDelegate = gateDelegate;
			GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
			RefreshGates();
		}

		public void AddFriend(string thirdPartyId, int sourceId) {

			if (string.IsNullOrEmpty(thirdPartyId)) {
				return;
			}

			// Friends only count toward the current next locked gate; an id for any other source
			// is ignored.
			IGate currentGate = NextLockedGate();
			if ((currentGate == null) || (sourceId != currentGate.SourceId)) {
				// not relevant to our current gate
				return;
			}

			// Checking reach here also marks the gate reached if it was not reached yet.
			if (!CanReachCurrentGate()) {
				return ;
			}

			IGateProgress gateProgress = GateProgressDictionaryFactory.GetGateProgressDictionary().LoadBySourceId(currentGate.SourceId);
			if (gateProgress.thirdPartyIds == null) {
				gateProgress.thirdPartyIds = new List<string>();
			}

			// Each third-party id is counted once, and listeners are notified only about new ids.
			if (!gateProgress.thirdPartyIds.Contains(thirdPartyId)) {
				gateProgress.thirdPartyIds.Add(thirdPartyId);
				GateProgressUpdated ();
			}
		}

		int _cachedGateSourceId = 0;
		protected int CachedGateSourceId () {
			// Zero means not computed. UpdateCachedGateSourceId also yields zero when every gate
			// is passed, so in that case the scan runs on each call.
			if (_cachedGateSourceId == 0) {
				UpdateCachedGateSourceId ();
			}

			return _cachedGateSourceId;
		}

		public void UpdateCachedGateSourceId () {
			IGateDictionary gateDictionary = GateDictionaryFactory.GetGateDictionary();
			IGate lowestSourceIdGate = null;
			// Keeps the unpassed gate with the lowest source id. For example, with gates 10
			// (passed), 20 and 30, the cache becomes 20.
			foreach (IGate gate in gateDictionary) {
				if (!HasPassedGate(gate)) {
					if ((lowestSourceIdGate == null) || (lowestSourceIdGate.SourceId > gate.SourceId)) {
						lowestSourceIdGate = gate;
					}
				}
			}

			_cachedGateSourceId = (lowestSourceIdGate != null) ? lowestSourceIdGate.SourceId : 0;
		}

		public IGate NextLockedGate() {
			return GateForSourceId(CachedGateSourceId());
		}

		public IGate GateForSourceId(int sourceId) {
			return GateDictionaryFactory.GetGateDictionary().LoadBySourceId(sourceId);
		}

		public bool CanReachCurrentGate ()
		{
			IGate nextLockedGate = NextLockedGate ();
			return CanReachGate (nextLockedGate);
		}

		public bool CanReachGate(IGate gate) {
			if (_gateDelegate == null) {
				return false;
			}
			// A true answer has a side effect: the first time, it stamps the reach time and queues
			// a change event.
			bool reachedGate = _gateDelegate.CanReachGate (gate);
			if (reachedGate) {
				ReachGateIfNecessary (gate);
			}
			return reachedGate;
		}

		public bool HasReachedCurrentGate ()
		{
			IGate nextLockedGate = NextLockedGate ();
			return HasReachedGate (nextLockedGate);
		}

		public bool HasReachedGate (IGate gate)
		{
			if (gate == null) {
				return false;
			}
			// A missing progress entry is created and stored here, so merely asking adds an entry
			// for that source id.
			IGateProgress gateProgress = GateProgressDictionaryFactory.GetGateProgressDictionary ().LoadBySourceId (gate.SourceId);
			if (gateProgress == null) {
				gateProgress = GateProgressDictionaryFactory.GetGateProgressDictionary ().CreateNewGateProgressForSourceId (gate.SourceId);
			}
			return (gateProgress.timeReached > 0);
		}

		private void ReachGateIfNecessary (IGate gate) {
			if (HasPassedGate (gate) || HasReachedGate (gate)) {
				return;
			}
			IGateProgress gateProgress = GateProgressDictionaryFactory.GetGateProgressDictionary ().LoadBySourceId (gate.SourceId);
			// The current time is cast to int, and any value above zero marks the gate as reached.
			gateProgress.timeReached = (int) TimeUtils.Now;
			ReachGateChangeEventMessage changeEvent = new ReachGateChangeEventMessage (gate.SourceId);
			ChangeEventController.Instance.AddChangeEvent (changeEvent);
		}

		public bool IsLockedByGate(int sourceId) {
			if (_gateDelegate == null) {
				return false;
			}
			return _gateDelegate.IsLockedByGate(sourceId);
		}

		public bool HasPassedGate(IGate gate) {
			if (_gateDelegate == null) {
				return false;
			}
			return _gateDelegate.HasPassedGate(gate);
		}

		public bool CanPassCurrentGate(GatePassOptions options) {
			return CanPassGate(NextLockedGate(), options);
		}

		public bool CanPassGate(IGate gate, GatePassOptions options) {
			// This asks the delegate directly, so no reach is recorded. After that the first
			// matching route wins, in this order: no requirements, gems, friends, maturity, then
			// currency cost, each tried only if its option is set.
			if (!_gateDelegate.CanReachGate(gate)) {
				return false;
			}

			if (GateUtils.HasNoRequirements(gate)) {
				return true;
			}

			if (options.canPassWithGems && CanAffordFavorCost(gate)) {
				return true;
			}

			if (options.canPassWithFriends && GateUtils.CanPassGateWithFriends(gate)) {
				return true;
			}

			if (options.canPassWithTime && GateUtils.IsGateMature(gate)) {
				return true;
			}

			if (options.canPassWithCurrencyCost && GateUtils.CanAffordCurrencyCost(gate)) {
				return true;
			}

			return false;
		}

		public bool PassCurrentGate(GatePassOptions options) {
			return PassGate(NextLockedGate(), options);
		}

		public bool PassGate(IGate gate, GatePassOptions options) {
			if (CanPassGate(gate, options)) {
				int favorCost = FavorCostToPassGate(gate);
				// Spending follows the option flags: favor is spent whenever canPassWithGems is
				// set, and the full currency cost whenever canPassWithCurrencyCost is set.
				if (options.canPassWithGems) {
					LegacyCurrencyManagerFactory.GetCurrencyManager().SpendCurrency(favorCost, CurrencyType.Favor);
				}
				if (options.canPassWithCurrencyCost) {
					CurrencyManagerFactory.GetCurrencyManager().SpendAllCurrency(gate.CurrencyCost);
				}
				SendPassGateChangeEvent(gate, favorCost, options);
				// Clearing the cache makes the next NextLockedGate call scan the gates again.
				DirtyCachedGateSourceId();
				GateProgressUpdated();
				return true;
			}
			return false;
		}

		private void SendPassGateChangeEvent(IGate gate, int favorCost, GatePassOptions options) {
			PassGateChangeEventMessage changeEvent = new PassGateChangeEventMessage(gate.SourceId, favorCost, GatePassOptionsMessageUtil.MakeMessage(options));
			ChangeEventController.Instance.AddChangeEvent(changeEvent);

			OnGatePassed(gate, favorCost);
		}

		public bool CanAffordFavorCost(IGate gate) {
			int favorCost = FavorCostToPassGate(gate);
			// For example, a prorated cost of 30 is affordable with 30 favor, and 31 is not.
			return favorCost <= LegacyCurrencyManagerFactory.GetCurrencyManager().CurrencyAmount (CurrencyType.Favor);
		}

		public int FavorCostToPassGate(IGate gate) {
			return _gateDelegate.ProratedCostForGate(gate);
		}

		public void DirtyCachedGateSourceId () {
			_cachedGateSourceId = 0;
		}

		public void RefreshGates() {
			if (_gateDelegate == null) {
				return;
			}
			DirtyCachedGateSourceId();
		}

		/// <summary>
		/// Only the News and GateProgressDictionary keys trigger work; other keys are ignored.
		/// </summary>
		private void HandleOnGameContextUpdated( Dictionary<string, object> updatedKeys ) {
			if (updatedKeys.ContainsKey("News")) {
				_gateDelegate.NewsUpdated();
			}
			if (updatedKeys.ContainsKey("GateProgressDictionary")) {
				GateProgressUpdated();
			}
		}

		public void GateProgressUpdated() {
			OnGateProgressUpdate();
		}
	}
}
