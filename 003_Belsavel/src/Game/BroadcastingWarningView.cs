/*
 * Unity component for the broadcasting warning dialog that forwards confirm and decline presses to
 * the delegate set by Configure. Configure must run before either button is pressed.
 */
namespace Belsavel.Game
{
    using UnityEngine;
    using Belsavel.Core;

    public class BroadcastingWarningView : MonoBehaviour, IConfigurable<IBroadcastingWarningViewDelegate>
    {
        private IBroadcastingWarningViewDelegate _delegate;

        public void Configure(IBroadcastingWarningViewDelegate config)
        {
            _delegate = config;
        }

        public void OnConfirmButtonPressed()
        {
            _delegate.OnConfirmButtonPressed();
        }

        public void OnDeclineButtonPressed()
        {
            _delegate.OnDeclineButtonPressed();
        }
    }
}
