/*
 * Shows a connection error dialog when login fails and removes it once login succeeds or shared
 * initialization finishes. Outcomes are kept in static flags, so a controller created after the
 * login event still reacts in Awake. A failure builds the dialog from Resources once, configures
 * it with this controller and re-enables its retry button; RetryLogin disables that button and
 * asks the LoginController found by tag to log in again.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.Initialization;
using Belsavel.DisplayNotice;

namespace Belsavel.Game {
	public class AsyncLoginConnectionErrorController : MonoBehaviour {
        /// <summary>
        /// These are static, so they outlive this component; once loginSucceeded is true,
        /// HandleOnLoginFailure ignores every later failure.
        /// </summary>
        public static bool loginFailed = false;
        public static bool loginSucceeded = false;
        AsyncLoginConnectionErrorView _connectionErrorDialog;

		void Awake() {
			SharedInit.OnSharedInitFinished += this.HandleOnSharedInitFinished;
            LoginController.OnLoginSuccess += HandleOnLoginSuccess;
            LoginController.OnLoginError += HandleOnLoginFailure;
            
            // Replays an outcome that fired before this object existed; failure is checked first,
            // but the failure handler returns early if success was also recorded.
            if (loginFailed) {
                HandleOnLoginFailure(null, null);
            } else if (loginSucceeded) {
                HandleOnLoginSuccess(null, null);
            }
		}

		void OnDestroy() {
			SharedInit.OnSharedInitFinished -= this.HandleOnSharedInitFinished;
            LoginController.OnLoginSuccess -= HandleOnLoginSuccess;
            LoginController.OnLoginError -= HandleOnLoginFailure;
		}

        private void HandleOnLoginSuccess(IAPIRequest request, ResponseMessage response) {
            loginSucceeded = true;
            if (_connectionErrorDialog != null) {
                Destroy(_connectionErrorDialog.gameObject);
            }
        }

        private void HandleOnLoginFailure(IAPIRequest request, ResponseMessage response) {
            if (loginSucceeded) {
                // A race condition or some other weird issue can occur where LoginController errors but SharedInit is already running
                // In this case we can just ignore the error
                return;
            }

            loginFailed = true;
            if (_connectionErrorDialog == null) {
                // Built only while no dialog exists; repeated failures reuse it and just re-enable
                // retry.
                GameObject dialogGO = Instantiate(Resources.Load("Prefabs/Dialogs/ConnectionErrorDialog")) as GameObject;
                dialogGO.transform.SetParent(gameObject.transform, false);
                
                _connectionErrorDialog = dialogGO.GetComponent<AsyncLoginConnectionErrorView>();
                _connectionErrorDialog.Configure(this);
            }
            
            if (_connectionErrorDialog.retryButton != null) {
                _connectionErrorDialog.SetRetryButtonInteractable(true);
            }
        
            // For maintenance errors, the dialog's header, body and retry button visibility come
            // from the first cached display notice instead of the prefab's contents.
            if (response != null && response.ErrorMessage != null && response.ErrorMessage.IsMaintenanceError) {
                // Display custom message based on the DisplayNotices cache
                List<object> notices = DisplayNotices.Instance.Notices;
                MandatoryNoticeMessage notice = notices[0] as MandatoryNoticeMessage;

                _connectionErrorDialog.headerText.text = notice.headerText;
                _connectionErrorDialog.bodyText.text = notice.text;

                _connectionErrorDialog.retryButton.gameObject.SetActive(notice.hasButton);
            }
        }

		/// <summary>
		/// Finished shared initialization counts as a login success: it sets the flag and destroys
		/// any open dialog.
		/// </summary>
		private void HandleOnSharedInitFinished() {
            HandleOnLoginSuccess(null, null);
		}

        public void RetryLogin() {
            // The button stays disabled until the next failure handler call re-enables it, so only
            // one retry request can be pending.
            _connectionErrorDialog.SetRetryButtonInteractable(false);
            LoginController controller = GameObject.FindGameObjectWithTag("LoginController").GetComponent<LoginController>();
            controller.Login();
        }
	}
}
