/*
 * Clears the current selection in SelectionManager whenever the Android back button is pressed,
 * subscribing in Start and unsubscribing in OnDestroy.
 */
using Belsavel.InputHandling;
using UnityEngine;
namespace Belsavel.UI
{
	public class AndroidBackDeselectBehaviour : MonoBehaviour
	{
		void Start()
		{
			Singleton<AndroidBackButtonManager>.Instance.AndroidBackButtonPressedStack += OnBackButtonPressed;
		}
		
		void OnDestroy()
		{
			if(Singleton<AndroidBackButtonManager>.Instance != null) {
				Singleton<AndroidBackButtonManager>.Instance.AndroidBackButtonPressedStack -= OnBackButtonPressed;
			}
		}
		
		private void OnBackButtonPressed()
		{
			Singleton<SelectionManager>.Instance.Deselect();
		}
	}
}
