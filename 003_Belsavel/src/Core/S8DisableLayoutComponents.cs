using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Belsavel.UI;

namespace Belsavel.Core
{
	/// <summary>
	/// S8 disable layout components: This script disables content size fitters and layout groups
	/// after they are done running once. This is for performance purposes since every
	/// frame or event, it will loop through every object on the canvas if the layout
	/// components are active which is fairly heavy.
	/// </summary>
	public class S8DisableLayoutComponents : MonoBehaviour
	{
	#pragma warning disable 0414, 0649

		#region Private Fields

		/// <summary>
		/// Should be the rect we want to check for changes on.
		/// </summary>
		[SerializeField]
		private RectTransform _rectTransform;
		/// <summary>
		/// The one of the two (or both) components you want to disable the value when
		/// it's done laying out.
		/// </summary>
		[SerializeField]
		private ContentSizeFitter _contentFitter;
		/// <summary>
		/// The one of the two (or both) components you want to dsiable the value when
		/// it's done laying out.
		/// </summary>
		[SerializeField]
		private LayoutGroup _layoutGroup;
		/// <summary>
		/// The initial rect values that we check on and see if it changed - if so,
		/// we disable the above - we do this because we can't tell when an object is done
		/// laying out.
		/// </summary>
		private Rect _initialRectValues;
		/// <summary>
		/// Since we don't have a way to tell if the component is done laying out, we give it a timeout.
		/// </summary>
		private bool _stopChecking;
		/// <summary>
		/// How long we want to wait between checks. This value is sort of arbitrary but should usually
		/// be a value enough to make sure it has finished laying out.
		/// </summary>
		private readonly float kCheckTimeDelay = 1f;
		/// <summary>
		/// How long we should wait before we check the rect... however, after this timer
		/// finishes, we definitely disable the rect. This is because if a gameobject is
		/// spawned in the middle of the screen or off the screen and it never resizes, the
		/// object will stay indefinitely violating our no-loop-every-frame promise. This
		/// value is also arbitrary but usually you shouldn't need anything more.
		/// </summary>
		private readonly float kCheckTimeoutDelay = 10f;

		#endregion

		#region Public Methods

		/// <summary>
		/// Starts the checking of the rect values - this should be called
		/// from a similar method in deriving classes.
		/// </summary>
		/// /// <see cref="S8DisableLayoutComponentsOnStart.Start()"/>
		/// <see cref="S8DisableLayoutComponentsOnEnable.OnEnable()"/>
		protected void StartChecking()
		{
			// Baseline for change detection. Any later difference in the rect counts as layout
			// having finished.
			_initialRectValues = _rectTransform.rect;
			// Two coroutines race: the poll below and the timeout. Whichever calls
			// SetElements(false) first sets _stopChecking, and the other then does nothing.
			CoroutineHelper.StartCoroutineWithBehaviour( CheckRectValues( ), this,	null, false );
			CoroutineHelper.StartCoroutineWithBehaviour( CheckRectValuesTimeout( ), this, null,	false );
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Checks the rect value - it's arbitrary on how far we wait. It might be
		/// smarter to just yield current frame before we check.
		/// </summary>
		/// <returns>The rect values.</returns>
		private IEnumerator CheckRectValues()
		{
			// Once stopped, the chain ends without scheduling another poll.
			if( !_stopChecking )
			{
				if( _initialRectValues != _rectTransform.rect )
				{
					SetElements( false );
				}
				else
				{
					// Waits kCheckTimeDelay (1 second) between polls.
					yield return new WaitForSeconds( kCheckTimeDelay );
					// Polls by starting a fresh coroutine each time rather than looping. The chain
					// ends when the rect changes or checking is stopped.
					CoroutineHelper.StartCoroutineWithBehaviour( CheckRectValues( ),
						this, null, false );
				}
			}
		}

		/// <summary>
		/// Checks rect value timeout. After x amount of seconds, we just want to
		/// disable it because otherwise we could get stuck forever if we're still checking.
		/// </summary>
		/// <returns>The rect values timeout.</returns>
		private IEnumerator CheckRectValuesTimeout()
		{
			// After kCheckTimeoutDelay (10 seconds) the components are disabled whether or not the
			// rect changed.
			yield return new WaitForSeconds( kCheckTimeoutDelay );

			if( !_stopChecking )
			{
				SetElements( false );
			}
		}

		/// <summary>
		/// Sets the elements active or inactive.
		/// </summary>
		/// <param name="setTo">If set to <c>true</c> set to.</param>
		private void SetElements( bool setTo )
		{
			if( _contentFitter != null )
			{
				_contentFitter.enabled = setTo;
			}
			if( _layoutGroup != null )
			{
				_layoutGroup.enabled = setTo;
			}
			// Disabling marks checking as stopped. Enabling clears the flag so a later
			// StartChecking can poll and time out again.
			_stopChecking = !setTo;
		}

		#endregion

		#region Unity Lifecycle Methods

		/// <summary>
		/// Re-enables the layout group/content fitter before we disable gameobject.
		/// This makes it easier to set it and forget it rather than having to remember
		/// to re-enable it when we want to.
		/// </summary>
		private void OnDisable()
		{
			// Restores the layout components and clears _stopChecking, so the next activation
			// starts from a working layout.
			SetElements( true );
		}

		#endregion
	}
}
