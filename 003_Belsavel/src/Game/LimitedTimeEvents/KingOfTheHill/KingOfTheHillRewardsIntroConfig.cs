/*
 * Carries what the rewards intro view needs: its controller, the rewards to show and the countdown
 * time.
 */
using System.Collections.Generic;
using Belsavel.Game.Rewards;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillRewardsIntroConfig
	{
		public KingOfTheHillRewardsIntroViewController controller;
		public List<AppItemReward> rewards;
		public long timeRemaining;
	}
}
