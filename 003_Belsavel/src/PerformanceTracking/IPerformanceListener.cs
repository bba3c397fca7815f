/*
 * Listener given both the previous and the new tier on each change; it also reports a tracking
 * priority and the tiers it returns from GetTiers.
 */
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.PerformanceTracking
{
	public interface IPerformanceListener
	{
		void UpdateOnTierChange( PerformanceTier lastTier, PerformanceTier newTier);

		int TrackingPriority();

		IEnumerable<PerformanceTier> GetTiers();
	}
}
