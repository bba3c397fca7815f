/*
 * Reacts to performance tier changes by pausing or hiding an Animator. Awake picks a handler from
 * the serialized mode: PAUSE disables the Animator, and HIDE deactivates its game object. Awake
 * then registers with the shared performance handler, and OnDestroy unregisters. When the tier
 * becomes DEGENERATE the handler optimizes, and MEDIUM restores the animation. With mode NONE no
 * handler is created, so tier changes do nothing.
 */
using Belsavel.Core;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// Listener to handle pausing or hiding animations when the device is under heavy load.
	/// Note that the default tracking priority is 1; it can be changed through the serialized tracking priority field.
	/// </summary>
	[RequireComponent(typeof(Animator))]
	public class AnimationPerformanceListener : MonoBehaviour, IPerformanceListener
	{
		/// <summary>
		/// Static and shared by every instance; GetTiers returns this array.
		/// </summary>
		private static PerformanceTier[] _trackingTiers
			= new PerformanceTier[] { PerformanceTier.DEGENERATE, PerformanceTier.MEDIUM };
		
		public enum OptimizationMode { NONE, PAUSE, HIDE }

		[SerializeField]
		private OptimizationMode _optimizationMode;

		/// <summary>
		/// When left unassigned in the inspector, Awake fills this from this object.
		/// </summary>
		[SerializeField]
		private Animator _animator;
		[SerializeField]
		private int _trackingPriority = 1;
		
		/// <summary>
		/// Stays null for mode NONE, which turns UpdateOnTierChange into a no-op.
		/// </summary>
		private IAnimationOptimizationHandler _optimizationHandler;
		private PerformanceFuzzyHandler _performanceHandler;

		/// <summary>
		/// Each mode's handler owns the undo of its own change: Resume reverses Optimize.
		/// </summary>
		private interface IAnimationOptimizationHandler
		{
			void Optimize();
			void Resume();
		}

		private class PauseHandler : IAnimationOptimizationHandler
		{
			private Animator _animator;

			public PauseHandler(Animator animator)
			{
				_animator = animator;
			}

			public void Optimize()
			{
				if(_animator != null)
				{
					// Disabling the Animator freezes it in place while the object stays visible.
					_animator.enabled = false;
				}
			}

			public void Resume()
			{
				if(_animator != null)
				{
					_animator.enabled = true;
				}
			}
		}

		private class HideHandler : IAnimationOptimizationHandler
		{
			private Animator _animator;

			public HideHandler(Animator animator)
			{
				_animator = animator;
			}

			public void Optimize()
			{
				if (_animator != null)
				{
					// Deactivating the whole game object hides it and its children; Resume
					// reactivates it.
					_animator.gameObject.SetActive(false);
				}
			}

			public void Resume()
			{
				if (_animator != null)
				{
					_animator.gameObject.SetActive(true);
				}
			}
		}

		private void Awake()
		{
			if (_animator == null)
			{
				_animator = gameObject.GetRequiredComponent<Animator>();
			}

			// NONE, or any value without a case, leaves the handler null.
			switch (_optimizationMode)
			{
				case OptimizationMode.PAUSE:
					_optimizationHandler = new PauseHandler(_animator);
					break;
				case OptimizationMode.HIDE:
					_optimizationHandler = new HideHandler(_animator);
					break;
			}

			// Every instance registers with the instance returned by the factory.
			_performanceHandler = PerformanceHandlerFactory.GetInstance();
			_performanceHandler.AddListener(this);
		}

		private void OnDestroy()
		{
			// Unregistering ensures the shared handler keeps no reference to a destroyed listener.
			if(_performanceHandler != null)
			{
				_performanceHandler.RemoveListener(this);
			}
		}

		#region IPerformanceListener interface
		public void UpdateOnTierChange(PerformanceTier lastTier, PerformanceTier newTier)
		{
			if (_optimizationHandler != null)
			{
				// Only DEGENERATE and MEDIUM act. Any other tier leaves the current paused or
				// hidden state unchanged.
				if (newTier == PerformanceTier.DEGENERATE)
				{
					_optimizationHandler.Optimize();
				}
				else if (newTier == PerformanceTier.MEDIUM)
				{
					_optimizationHandler.Resume();
				}
			}
		}

		public int TrackingPriority()
		{
			return _trackingPriority;
		}

		public IEnumerable<PerformanceTier> GetTiers()
		{
			return _trackingTiers;
		}
		#endregion
	}
}
