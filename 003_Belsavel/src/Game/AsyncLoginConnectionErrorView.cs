/*
 * The view behind the connection error dialog. It forwards a retry press to the controller set by
 * Configure, so Configure must run before OnRetryPressed. The controller toggles the button and
 * may rewrite both text fields.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game {
	public class AsyncLoginConnectionErrorView : MonoBehaviour, IConfigurable<AsyncLoginConnectionErrorController> {
        public Button retryButton;
        public FontController headerText;
        public FontController bodyText;
	
        AsyncLoginConnectionErrorController _controller;
        
		public void Configure(AsyncLoginConnectionErrorController controller) {
            _controller = controller;
        }
        
        public void OnRetryPressed() {
            _controller.RetryLogin();
        }
        
        public void SetRetryButtonInteractable(bool interactable) {
            retryButton.interactable = interactable;
        }
	}
}
