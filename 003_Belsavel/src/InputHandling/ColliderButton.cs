/*
 * MonoBehaviour that raises a serialized, inspector-editable event whenever the event system
 * reports a pointer click on its object. AddListener and RemoveListener subscribe and unsubscribe
 * handlers at runtime.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Belsavel.InputHandling
{
	public class ColliderButton : MonoBehaviour, IPointerClickHandler
	{
		[SerializeField] private ButtonClickedEvent _onButtonClicked = new ButtonClickedEvent();

		public void OnPointerClick(PointerEventData eventData)
		{
			_onButtonClicked.Invoke();
		}

		public void AddListener(UnityAction action)
		{
			_onButtonClicked.AddListener(action);
		}

		public void RemoveListener(UnityAction action)
		{
			_onButtonClicked.RemoveListener(action);
		}

		[System.Serializable]
		private class ButtonClickedEvent : UnityEvent { }
	}
}
