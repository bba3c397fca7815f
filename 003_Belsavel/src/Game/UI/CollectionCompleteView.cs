/*
 * Holds the data passed to the collection-complete dialog; Configure writes the reward amount,
 * converted with ToString, into the serialized FontController's text.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game.UI
{
    public class CollectionCompleteViewConfig
    {
        public CollectionCompleteViewController controller;
        public int rewardAmount;
    }

    public class CollectionCompleteView : MonoBehaviour, IConfigurable<CollectionCompleteViewConfig>
    {
        [SerializeField]
        private FontController _rewardAmount;

        public void Configure(CollectionCompleteViewConfig config)
        {
            // For example, a reward of 150 favor points displays as "150".
            _rewardAmount.text = config.rewardAmount.ToString();
        }
    }
}
