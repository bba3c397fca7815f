/*
 * Tiers run from 20 to 60 in steps of 10, so comparing tiers compares these numbers.
 */
namespace Belsavel.PerformanceTracking
{
	public enum PerformanceTier
	{
		DEGENERATE = 20,
		LOW = 30,
		MEDIUM = 40,
		HIGH = 50,
		ULTRA = 60,
	};

}
