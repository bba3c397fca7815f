/*
 * Copies a reward's value and its reward type, stored as an `int`, into a message. A null reward
 * leaves the message unchanged.
 */
namespace Belsavel.Rewards
{
    public static class RewardMessageExtensions
    {
        public static void InitializeFromReward(this RewardMessage message, Reward reward)
        {
            if (reward == null)
            {
                return;
            }
            message.value = reward.Value;
            message.rewardType = (int)reward.RewardType;
        }
    }
}
