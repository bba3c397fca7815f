/*
 * Apply timing values: ON_COLLECT is 0, PRE_COLLECT 1 and NEVER 2.
 */
namespace Belsavel.Rewards
{
	public enum RewardApplyType
	{
		ON_COLLECT = 0,
		PRE_COLLECT,
		NEVER
	}
}
