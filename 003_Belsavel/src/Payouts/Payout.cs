/*
 * Read-only payout backed by a PayoutMessage. The id and weight come straight from the message,
 * and the reward group is built once at construction. The display image and text fall back to
 * other values when the message leaves them empty.
 */
using System.Diagnostics.CodeAnalysis;
using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.Payouts
{
    /// <summary>
    /// Class to store payout data, from PayoutMessage obtained from the server/protoion cache.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "ProtoBuf version on device won't switch to AOT compat mode.  DO NOT USE THIS CODE WITHOUT KNOWING THE RAMIFICATIONS.")]
    public struct Payout : IPayout
    {
        readonly PayoutMessage _message;

        /// <summary>
        /// Chaining to this() zero-initializes the struct, so the auto-property RewardGroup can be
        /// assigned inside the constructor.
        /// </summary>
        public Payout(PayoutMessage message) : this()
        {
            _message = message;
            RewardGroup = new RewardGroup(message.rewardGroupMessage);
        }

        public int PayoutId
        {
            get { return _message.payoutId; }
        }

        public int Weight
        {
            get { return _message.weight; }
        }

        public string RewardDisplayImage
        {
            get
            {
                // Default to the reward group image
                return string.IsNullOrEmpty(_message.displayImage) ? PayoutMediaHelper.GetRewardDisplayImage(RewardGroup)
                                                                   : _message.displayImage;
            }
        }

        public string RewardDisplayText
        {
            get
            {
                // With no string key the text is empty; otherwise the key is looked up in
                // AppStrings.
                return string.IsNullOrEmpty(_message.displayTextStringKey) ? string.Empty
                                                                           : AppStrings.Instance.StringForKey(_message.displayTextStringKey);
            }
        }

        public RewardGroup RewardGroup { get; private set; }

        public bool Equals(IPayout other)
        {
            // Two payouts count as equal when their ids match, whatever their weight or rewards.
            return PayoutId == other.PayoutId;
        }
    }
}
