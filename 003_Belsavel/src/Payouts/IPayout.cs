/*
 * Weighted, equatable payout with an id, a reward group, and display image and text.
 */
using System;

using UnityEngine;

using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.Payouts
{
    public interface IPayout : IWeightedObject, IEquatable<IPayout>
    {
        int PayoutId { get; }

        RewardGroup RewardGroup { get; }

        string RewardDisplayImage { get; }
        string RewardDisplayText { get; }
    }
}
