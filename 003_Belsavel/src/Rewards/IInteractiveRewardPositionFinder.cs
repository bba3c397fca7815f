/*
 * Gives a Vector3 position for a reward inside a given Rect.
 */
using UnityEngine;

namespace Belsavel.Rewards
{
	public interface IInteractiveRewardPositionFinder
	{
		Vector3 PositionForReward( IReward reward, Rect rect );
	}
}
