/*
 * Static checks for passing a gate: enough friends collected, maturity time elapsed, currency
 * affordable, or no requirements at all. The friend and maturity checks read the gate's saved
 * progress, looked up by its source id through the progress dictionary factory. The currency check
 * asks the currency manager.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Currency;

namespace Belsavel.Gate
{
	public class GateUtils
	{
		public GateUtils()
		{
		}

		public static bool CanPassGateWithFriends(IGate gate)
		{
			// A gate that needs zero friends cannot be passed by friends, so it returns false
			// rather than true.
			if(gate == null || gate.RequiredFriends == 0)
			{
				return false;
			}

			return FriendsCollectedForGate(gate.SourceId).Count >= gate.RequiredFriends;
		}

		public static int MaturityTimeRemaining(IGate gate)
		{
			int now = (int)TimeUtils.Now;
			IGateProgress gateProgress = GateProgressDictionaryFactory.GetGateProgressDictionary().LoadBySourceId(gate.SourceId);
			// With no progress record or an unset reach time, the countdown has not begun, so the
			// full maturity time remains.
			if (gateProgress == null || gateProgress.timeReached == 0)
			{
				return gate.MaturityTime;
			}

			// Subtracts the time since the gate was reached and clamps at zero: maturity 100
			// reached 40 ago leaves 60, and reached 130 ago leaves 0.
			return Math.Max(0, gate.MaturityTime - (now - gateProgress.timeReached));
		}

		public static bool IsGateMature(IGate gate)
		{
			if (gate == null)
			{
				return false;
			}

			// A gate with no positive maturity time never counts as mature, even though its
			// remaining time would be zero.
			if (gate.MaturityTime <= 0)
			{
				return false;
			}

			return MaturityTimeRemaining(gate) == 0;
		}

		public static bool HasNoRequirements(IGate gate)
		{
			if (gate == null)
			{
				return false;
			}

			bool hasNoRequirements = (
				gate.RequiredFriends == 0 &&
				gate.RequiredGems == 0   &&
				gate.MaturityTime == 0   &&
				gate.CurrencyCost == null
			);

			return hasNoRequirements;
		}

		public static List<string> FriendsCollectedForGate(int sourceId)
		{
			IGateProgress gateProgress = GateProgressDictionaryFactory.GetGateProgressDictionary().LoadBySourceId(sourceId);
			// With no progress record, an empty list is returned, so callers can count it without
			// a null check.
			return (gateProgress != null ? gateProgress.thirdPartyIds : new List<string>());
		}

		public static bool CanAffordCurrencyCost(IGate gate)
		{
			if (gate == null || gate.CurrencyCost == null)
			{
				return false;
			}
			
			return CurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAffordAll(gate.CurrencyCost);
		}
	}
}
