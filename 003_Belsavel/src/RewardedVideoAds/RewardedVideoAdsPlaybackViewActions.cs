namespace Belsavel.RewardedVideoAds
{
	/// <summary>
	/// What the player did in a rewarded video view; logged as the funnel step of the tracker.
	/// </summary>
	public enum RewardedVideoAdsPlaybackViewActions
	{
		Click = 1,
		Collect = 2,
		ViewLimitReached = 3
	}
}
