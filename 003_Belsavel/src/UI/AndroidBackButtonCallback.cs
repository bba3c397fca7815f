/*
 * Wraps a caller-supplied Action as a back-button callback, so any delegate can serve where an
 * IAndroidBackButtonCallback is expected.
 */
using System;
using UnityEngine;

namespace Belsavel.UI
{
    public class AndroidBackButtonCallback : IAndroidBackButtonCallback
    {
        #region Private Fields
        private Action _action;
        #endregion

        #region Constructors
        public AndroidBackButtonCallback(Action action)
        {
            _action = action;
        }
        #endregion

        #region Public Methods
        public UnityEngine.MonoBehaviour Parent { get; set; }

        public void Invoke()
        {
            // If the constructor was given a null action, this call throws.
            _action();
        }
        #endregion
    }
}
