/*
 * Closes the nearest parent Popup when the required Button on this object is clicked.
 */
using UnityEngine.UI;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
    [RequireComponent(typeof(Button))]
    public class ClosePopupBehaviour : MonoBehaviour
    {
        private Popup _popUp;
        
        private void Awake()
        {
            // Looked up once in Awake; with no Popup above this object, clicks do nothing.
            _popUp = GetComponentInParent<Popup>();
            Button button = gameObject.GetRequiredComponent<Button>();
            button.onClick.AddListener(OnButtonPressed);
        }

        public void OnButtonPressed()
        {
            if (_popUp != null)
            {
                _popUp.Hide();
            }
        }

    }
}
