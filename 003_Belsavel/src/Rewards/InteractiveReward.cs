/*
 * Drives one tappable reward object in the world. The manager calls Setup, which stores the reward
 * and registers this object, and then Show, which places it, loads its sprite, plays its tween and
 * starts a timer. The reward is granted either in Show (PRE_COLLECT) or in Collect (ON_COLLECT).
 * For PRE_COLLECT cash, favor and experience, a display adjustment is lowered in Show and raised
 * again in Collect. Collect runs when the timer expires or when a tap collects every registered
 * reward, and it ends by destroying the object.
 */
using System;
using System.Collections;
using Belsavel.Audio;
using Belsavel.CellBoard.View;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Events;
using Belsavel.InputHandling;
using Belsavel.UI;
using UnityEngine;



namespace Belsavel.Rewards
{

	public class InteractiveReward : MonoBehaviour
	{
		
		private const string kInteractiveRewardLayerName = "Doobers";
		private const string kFloatingTextPrefab = "FloatingText";
		
		
		
		/// <summary>
		/// Static, so one flag covers every instance. When it is false, Collect still applies
		/// rewards but presents no floating text.
		/// </summary>
		private static bool _interactiveRewardsEnabled = true;
		
		public static void EnableInteractiveRewards()
		{
			// Makes the Doobers layer visible to the main camera again and turns floating text
			// back on.
			Camera.main.LayerCullingShow(kInteractiveRewardLayerName);
			_interactiveRewardsEnabled = true;
		}
		
		public static void DisableInteractiveRewards()
		{
			// Hides the Doobers layer from the main camera; rewards keep working but show no
			// floating text.
			Camera.main.LayerCullingHide(kInteractiveRewardLayerName);
			_interactiveRewardsEnabled = false;
		}
		
		
		
		private IReward _reward;
		private Vector3 _position;
		private RewardApplyType _rewardApplyType;
		System.Action _onCollectCallback;
		private float _dooberDuration;
		

		[SerializeField]
		private TweenController _tweenController;
		[SerializeField]
		private SpriteRenderer _image;

		
		/// <summary>
		/// Must be called before Show, which reads every value stored here. Registering puts this
		/// object in the list that CollectAllInteractiveRewards walks.
		/// </summary>
		public void Setup(Vector3 position, IReward reward, float dooberDuration, RewardApplyType rewardApplyType, System.Action onCollectCallback)
		{
			_position = position;
			_reward = reward;
			_dooberDuration = dooberDuration;
			_rewardApplyType = rewardApplyType;
			_onCollectCallback = onCollectCallback;

			Singleton<InteractiveRewardManager>.Instance.RegisterInteractiveReward(this);
		}
		
		public void Show()
		{
			gameObject.transform.localPosition = _position;
			_image.AsyncLoadSprite(_reward.DisplayInteractiveSpriteName());

			// For a PRE_COLLECT reward of 50 cash, the adjustment drops by 50 here and rises by 50
			// in Collect, netting zero. Other reward types get no adjustment.
			if (_rewardApplyType == RewardApplyType.PRE_COLLECT)
			{
				_reward.Apply();
				
				// adjust and apply value of user info
				// NOTE: because of the adjust value and apply value, user info will be adjusted twice
				// so need to subtract it when update it.
				if (_reward is CashReward)
				{
					Singleton<UserInfoDisplayAdjustmentValues>.Instance.AdjustmentValueForCash -= _reward.Count();
				}
				else if (_reward is FavorReward)
				{
					Singleton<UserInfoDisplayAdjustmentValues>.Instance.AdjustmentValueForFavor -= _reward.Count();
				}
				else if (_reward is ExperienceReward)
				{
					Singleton<UserInfoDisplayAdjustmentValues>.Instance.AdjustmentValueForExp -= _reward.Count();
				}
			}

			// Starts the countdown of _dooberDuration seconds, after which the reward collects
			// itself if it has not been tapped.
			StartCoroutine(CollectWhenExpired());

			_tweenController.PlayOneShot();
		}
		
		public void Collect()
		{
			// Shows "+" followed by the reward text; a 5 cash reward, for example, floats "+" and
			// its localized cash label.
			if (_interactiveRewardsEnabled) 
			{
                WorldSpaceFloatingTextViewController viewController = new WorldSpaceFloatingTextViewController(kFloatingTextPrefab, transform.position, string.Format("+{0}", _reward.DisplayText()));
                WorldSpaceFloatingTextViewController.Present(viewController);
			}

			// The object is removed from the manager's list before the reward is applied and the
			// callback runs.
			Singleton<InteractiveRewardManager>.Instance.UnregisterInteractiveReward(this);

			if (_rewardApplyType == RewardApplyType.ON_COLLECT) 
			{
				_reward.Apply();
			}
			else if (_rewardApplyType == RewardApplyType.PRE_COLLECT)
			{
				// Adds back exactly what Show subtracted, using the same Count, which these reward
				// classes never change.
				if (_reward is CashReward)
				{
					Singleton<UserInfoDisplayAdjustmentValues>.Instance.AdjustmentValueForCash += _reward.Count();
				}
				else if (_reward is FavorReward)
				{
					Singleton<UserInfoDisplayAdjustmentValues>.Instance.AdjustmentValueForFavor += _reward.Count();
				}
				else if (_reward is ExperienceReward)
				{
					Singleton<UserInfoDisplayAdjustmentValues>.Instance.AdjustmentValueForExp += _reward.Count();
				}
			}
			
			if (null != _onCollectCallback)
			{
				_onCollectCallback();
			}

			// Destroying the object also ends the pending CollectWhenExpired coroutine, because
			// coroutines stop with their MonoBehaviour.
			Destroy(gameObject);
		}
		
		private IEnumerator CollectWhenExpired ()
		{
			yield return new WaitForSeconds(_dooberDuration);
			
			Collect();
		}
		
		/// <summary>
		/// Plays only this reward's sound, and only if one is set, but collects every registered
		/// reward, so one tap clears all visible rewards.
		/// </summary>
		private void OnObjectTapEnded(TappableObject tappableObject)
		{
			if (!string.IsNullOrEmpty(_reward.InteractiveSoundName))
			{
				Singleton<AudioController>.Instance.PlaySFX(_reward.InteractiveSoundName);	
			}
			
			Singleton<InteractiveRewardManager>.Instance.CollectAllInteractiveRewards();
		}

	}
}
