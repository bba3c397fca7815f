using Belsavel.RewardedVideoAds;

namespace Belsavel.Game
{
	/// <summary>
	/// Funnel steps of the rewarded video tracker, as the numbers it logs.
	/// </summary>
	public static class RewardedVideoAdsLogActionType
	{
		public const int RewardedVideoAdsLogActionTypeClick = (int)RewardedVideoAdsPlaybackViewActions.Click;
		public const int RewardedVideoAdsLogActionTypeViewLimitReached = (int)RewardedVideoAdsPlaybackViewActions.ViewLimitReached;
	}
}
