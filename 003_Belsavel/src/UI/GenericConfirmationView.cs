/*
 * Forwards the confirmation dialog's positive and negative button presses to the callbacks on the
 * controller given to Configure. Before Configure, or when the matching callback is null, a press
 * does nothing.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// Yes/no dialog view: its buttons answer through the controller's callbacks.
    /// </summary>
    public class GenericConfirmationView : MonoBehaviour, IConfigurable<GenericConfirmationViewController>
    {
        private GenericConfirmationViewController _controller;

        public void Configure(GenericConfirmationViewController controller)
        {
            _controller = controller;
        }

        public void ConfirmPositiveButtonPressed()
        {
            if (_controller != null && _controller.confirmPositive != null)
            {
                _controller.confirmPositive();
            }
        }

        public void ConfirmNegativeButtonPressed()
        {
            if (_controller != null && _controller.confirmNegative != null)
            {
                _controller.confirmNegative();
            }
        }
    }
}
