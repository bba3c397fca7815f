/*
 * Reward that applies itself and supplies display text, sprite names, a sound name, a count and a
 * position category. It mixes settable properties with methods.
 */
using UnityEngine;

namespace Belsavel.Rewards
{
	public interface IReward
	{
		void Apply();
		string InteractiveSoundName { get; set; }
		string DisplaySpriteName();
		string DisplaySpriteNameLarge { get; set; }
		string DisplayInteractiveSpriteName();
		string DisplayText();
		int Count();
		int RewardPositionCategory();
	}
}
