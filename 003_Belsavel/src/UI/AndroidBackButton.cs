/*
 * Makes the required Button respond to the Android back button by subscribing to the back-button
 * manager from Start to OnDestroy and clicking itself when notified.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
namespace Belsavel.UI
{
    [RequireComponent (typeof(Button))]
    public class AndroidBackButton : MonoBehaviour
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
            // Inactive buttons ignore the press, so hidden screens do not react to it.
            if(gameObject.activeInHierarchy) {
                GetComponent<Button>().onClick.Invoke();
			}
        }
    }
}
