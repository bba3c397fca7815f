using System.Collections;
using Belsavel.InputHandling;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
	/// <summary>
	/// On the button's object: a click makes the button non-interactable for the debounce delay,
	/// so a quick second tap is ignored. Disabling the component gives the button back at once.
	/// </summary>
	[RequireComponent(typeof(Button))]
	public class ButtonDebouncer : MonoBehaviour
	{
		private Button _button;
		private bool _debouncing;

		private void OnEnable()
		{
			_button = GetComponent<Button>();
			if (_button != null)
			{
				_button.onClick.AddListener(HandleClick);
			}
		}

		private void OnDisable()
		{
			if (_button != null)
			{
				_button.onClick.RemoveListener(HandleClick);
				if (_debouncing)
				{
					_button.interactable = true;
					_debouncing = false;
				}
			}
		}

		private void HandleClick()
		{
			if (_debouncing || DebounceManager.Instance.DebounceDelay <= 0)
			{
				return;
			}
			DebounceManager.Instance.TouchUp();
			StartCoroutine(Debounce());
		}

		private IEnumerator Debounce()
		{
			_debouncing = true;
			_button.interactable = false;
			yield return new WaitForSeconds(DebounceManager.Instance.DebounceDelay);
			_button.interactable = true;
			_debouncing = false;
		}
	}
}
