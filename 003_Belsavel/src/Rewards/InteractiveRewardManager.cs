/*
 * Spawns and tracks interactive reward objects. A descriptor is turned into rewards by the current
 * factory, and each reward gets a position. A prefab is then instantiated asynchronously for each
 * reward, set up and shown. Spawned objects register themselves in _visibleRewards and remove
 * themselves when collected, which lets CollectAllInteractiveRewards reach them all.
 */
using Belsavel.Core;
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Belsavel.Rewards
{
    public class InteractiveRewardManager : Singleton<InteractiveRewardManager>
    {
        /// <summary>
        /// Seconds before each spawned reward collects itself.
        /// </summary>
        private const float kDooberDuration = 10.0f;
        private const string kPrefabName = "InteractiveReward";

        private PrefabLoader _prefabLoader;
        private List<InteractiveReward> _visibleRewards = new List<InteractiveReward>();

        /// <summary>
        /// Optional. When it is null, every reward from one Show call is placed at the same rect
        /// position.
        /// </summary>
        public IInteractiveRewardPositionFinder positionFinder = null;

        /// <summary>
        /// Only x and z are read, giving a 1 by 1 rect for the point overload.
        /// </summary>
        Vector3 kDefaultSize = new Vector3(1, 0, 1);

        private InteractiveRewardManager()
        {
        }

        public void RegisterInteractiveReward(InteractiveReward rewardObject)
        {
            _visibleRewards.Add(rewardObject);
        }

        public void UnregisterInteractiveReward(InteractiveReward rewardObject)
        {
            _visibleRewards.Remove(rewardObject);
        }

        public void Show(IRewardDescriptor descriptor, Vector3 position, 
                         RewardApplyType rewardApplyType = RewardApplyType.ON_COLLECT, System.Action onCollectCallback = null)
        {
            // The world x and z become the rect's x and y, so (4, 0, 7) gives a 1 by 1 rect at (4,
            // 7).
            Rect rect = new Rect(position.x, position.z, kDefaultSize.x, kDefaultSize.z);
            Show(descriptor, rect, rewardApplyType, onCollectCallback);
        }

        public void Show(IRewardDescriptor descriptor, Rect rect, 
                         RewardApplyType rewardApplyType = RewardApplyType.ON_COLLECT, System.Action onCollectCallback = null)
        {
            List<IReward> rewards = RewardFactoryManager.GetFactory().MakeRewardsWithDescriptor(descriptor);

            // The same onCollectCallback goes to every reward, so a descriptor that yields three
            // rewards invokes it three times.
            foreach (IReward reward in rewards)
            {

                Vector3 position = (Vector3)rect.position;
                if (positionFinder != null)
                {
                    position = positionFinder.PositionForReward(reward, rect);
                }

                AddReward(reward, position, rewardApplyType, onCollectCallback);
            }
        }

        private void AddReward(IReward reward, Vector3 position, 
                               RewardApplyType rewardApplyType = RewardApplyType.ON_COLLECT, System.Action onCollectCallback = null)
        {
            // create the object if it doesnt exist
            if (_prefabLoader == null)
            {
                // Created on first use and kept for later calls.
                _prefabLoader = gameObject.GetOrAddComponent<PrefabLoader>();
            }

            _prefabLoader.InstantiateObject(kPrefabName, delegate (GameObject newObj) {
                InteractiveReward interactiveReward = newObj.GetComponent<InteractiveReward>();
                // A prefab without an InteractiveReward component is destroyed, and its reward is
                // dropped without ever being applied.
                if (interactiveReward == null)
                {
                    GameObject.Destroy(newObj);
                    return;
                }

                // install in the interactive reward manager
                interactiveReward.Setup(position, reward, kDooberDuration, rewardApplyType, onCollectCallback);
                interactiveReward.Show();
            });
        }
        
        public void CollectAllInteractiveRewards()
        {
            // Iterates a copy because each Collect removes its object from _visibleRewards;
            // enumerating the live list while it changes would throw.
            foreach (InteractiveReward interactiveReward in _visibleRewards.ToArray()) {
                interactiveReward.Collect();
            }
        }
    }
}
