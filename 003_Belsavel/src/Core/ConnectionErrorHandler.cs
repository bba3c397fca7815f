using System;
using Belsavel.Core.API;
using Belsavel.Game;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Reports connection errors of the game's calls: logs them and raises OnConnectionError for the
    /// parts that react (the preload scenes stop reloading). After login it shows the connection error
    /// dialog, as a failed login does (its retry logs in again); at login that dialog shows itself.
    /// </summary>
    public static class ConnectionErrorHandler
    {
        public static event Action OnConnectionError;

        public static void ShowConnectionError(ResponseMessage response)
        {
            var error = response != null ? response.ErrorMessage : null;
            Debug.LogWarning("[Connection] " + (error != null ? error.ToString() : "connection error"));
            if (AsyncLoginConnectionErrorController.loginSucceeded)
            {
                // A controller made after a failed login replays the failure: it shows the dialog.
                AsyncLoginConnectionErrorController.loginSucceeded = false;
                AsyncLoginConnectionErrorController.loginFailed = true;
                ViewManagerRegistry.MainViewManager.gameObject.AddComponent<AsyncLoginConnectionErrorController>();
            }
            if (OnConnectionError != null)
            {
                OnConnectionError();
            }
        }
    }
}
