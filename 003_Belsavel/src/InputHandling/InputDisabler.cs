/*
 * Switches the assigned touch-input and event-system objects off and on as a pair. It can also
 * turn them back on after a delay through CoroutineHelper. Every method does nothing unless both
 * serialized references are assigned.
 */
using UnityEngine;

namespace Belsavel.InputHandling
{
	public class InputDisabler : Singleton<InputDisabler>
	{
		[SerializeField] private GameObject _touchInput;
		[SerializeField] private GameObject _eventSystem;

		public void DisableAllInputForDuration(float duration)
		{
			if (_touchInput == null || _eventSystem == null)
			{
				return;
			}
			DisableAllInput();
			Belsavel.Core.CoroutineHelper.DoAfterDelay(duration, a => { EnableAllInput(); });
		}

		public void DisableAllInput()
		{
			if (_touchInput == null || _eventSystem == null)
			{
				return;
			}
			_touchInput.SetActive(false);
			_eventSystem.SetActive(false);
		}

		public void EnableAllInput()
		{
			if (_touchInput == null || _eventSystem == null)
			{
				return;
			}
			_touchInput.SetActive(true);
			_eventSystem.SetActive(true);
		}
	}
}
