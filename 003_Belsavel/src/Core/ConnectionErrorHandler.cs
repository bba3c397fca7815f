using System;
using Belsavel.Core.API;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Reports connection errors of the game's calls: logs them and raises OnConnectionError for the
    /// parts that react (the preload scenes stop reloading; the login error dialog shows itself).
    /// </summary>
    public static class ConnectionErrorHandler
    {
        public static event Action OnConnectionError;

        public static void ShowConnectionError(ResponseMessage response)
        {
            var error = response != null ? response.ErrorMessage : null;
            Debug.LogWarning("[Connection] " + (error != null ? error.ToString() : "connection error"));
            if (OnConnectionError != null)
            {
                OnConnectionError();
            }
        }
    }
}
