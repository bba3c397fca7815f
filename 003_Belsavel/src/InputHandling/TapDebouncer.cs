/*
 * Lets a tap through TryTap run, then blocks further taps on this object for
 * DebounceManager.DebounceDelay seconds. While enabled it registers with DebounceManager. When the
 * manager raises its debounce event, the flag is set at end of frame and cleared after the delay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.InputHandling
{
	// As a temporary measure ignores clicks after the initial one until animation stops.
	// Ideally there should be a periodical check if the event is interactable.
	public class TapDebouncer : MonoBehaviour
	{
		private bool _bouncing;

		private void OnEnable()
		{
			DebounceManager.Instance.AddDebounceEvent(OnButtonDebounceEvent);
			// Restarting the delay when the object is re-enabled while still bouncing lets the
			// flag clear even if the earlier timer was cut off.
			if (_bouncing)
			{
				StartCoroutine(EnableTapping());
			}
		}

		private void OnDisable()
		{
			if (DebounceManager.IsInstantiated())
			{
				DebounceManager.Instance.RemoveDebounceEvent(OnButtonDebounceEvent);
			}
		}

		private void OnButtonDebounceEvent()
		{
			StartCoroutine(DisableTapping());
			StartCoroutine(EnableTapping());
		}

		private IEnumerator DisableTapping()
		{
			yield return CoroutineHelper.WaitForEndOfFrame;
			_bouncing = true;
		}

		private IEnumerator EnableTapping()
		{
			yield return new WaitForSeconds(DebounceManager.Instance.DebounceDelay);
			_bouncing = false;
		}

		public void TryTap(Action tapAction)
		{
			// A delay of zero or less turns debouncing off: the action runs with no active check
			// and TouchUp is not called.
			if (DebounceManager.Instance.DebounceDelay <= 0)
			{
				tapAction();
				return;
			}
			if (_bouncing || gameObject == null || !gameObject.activeInHierarchy)
			{
				return;
			}
			tapAction();
			DebounceManager.Instance.TouchUp();
		}
	}
}
