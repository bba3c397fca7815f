/*
 * Fills a message dialog from its AppMessageViewController and passes button presses back to it.
 * Configure copies only non-empty texts, so the prefab's own text stays wherever the controller
 * has none. It skips any serialized reference left unassigned and loads the character sprite
 * asynchronously. It also chooses which buttons answer the Android back key.
 */
namespace Belsavel.Game.UI
{
    using UnityEngine;
    using UI = UnityEngine.UI;
    using Belsavel.Core;
    using Belsavel.UI;

    public class AppMessageView : MonoBehaviour, IConfigurable<AppMessageViewController>
    {
        /// <summary>
        /// Set by Configure; the button handlers below need Configure to have run.
        /// </summary>
        private AppMessageViewController _controller;
        
        [SerializeField]
        private FontController _headerText;
        
        [SerializeField]
        private FontController _messageText;
        
        [SerializeField]
        private FontController _positiveButtonText;
        
        [SerializeField]
        private FontController _negativeButtonText;
        
        [SerializeField]
        private UI.Button _closeButton;
        
        [SerializeField]
        private UI.Button _positiveButton;

        [SerializeField]
        private UI.Button _negativeButton;

        [SerializeField]
        private UI.Image _characterImage;

        public void Configure(AppMessageViewController inputController)
        {
            _controller = inputController;

            if (_headerText != null && !string.IsNullOrEmpty(_controller.HeaderText)) {
                _headerText.text = _controller.HeaderText;
            }

            if (_messageText != null && !string.IsNullOrEmpty(_controller.MessageText)) {
                _messageText.text = _controller.MessageText;
            }

            if (_positiveButtonText != null && !string.IsNullOrEmpty(_controller.PositiveButtonText)) {
                _positiveButtonText.text = _controller.PositiveButtonText;
            }

            if (_negativeButtonText != null && !string.IsNullOrEmpty(_controller.NegativeButtonText)) {
                _negativeButtonText.text = _controller.NegativeButtonText;
            }

            if (_closeButton != null) {
                // Unlike the texts, the close button is always set to match the controller's flag,
                // hidden as well as shown.
                _closeButton.gameObject.SetActive(_controller.showCloseButton);
            }

            if (_characterImage != null && !string.IsNullOrEmpty(_controller.CharacterImageName)) {
                _characterImage.AsyncLoadSprite(_controller.CharacterImageName);
            }

            // Back-key targets are the close button when it is shown and the negative button
            // whenever it is assigned. The positive button is used only when neither of those
            // applied, for example on a dialog that has only a positive button.
            if (_controller.AutoAssignAndroidBackButton) {
                bool hasBackTarget = false;

                if (_closeButton != null && _controller.showCloseButton) {
                    _closeButton.gameObject.GetOrAddComponent<AndroidBackButton>();
                    hasBackTarget = true;
                }
                
                if (_negativeButton != null) {
                    _negativeButton.gameObject.GetOrAddComponent<AndroidBackButton>();
                    hasBackTarget = true;
                }

                if (!hasBackTarget && _positiveButton != null) {
                    _positiveButton.gameObject.GetOrAddComponent<AndroidBackButton>();
                }
            }
        }
        
        // main button handling
        public void ConfirmNegativeButtonPressed()
        {
            // Runs the callback given to the controller, or a no-op if none was given.
            _controller.ConfirmNegative();
        }

        public void ConfirmPositiveButtonPressed()
        {
            _controller.ConfirmPositive();
        }
    }
}
