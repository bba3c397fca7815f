/*
 * Unity view that forwards the dialog's accept and close taps to its controller. Configure must
 * run before either tap handler, since both use _controller.
 */
#pragma warning disable 0108
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.UI;

namespace Belsavel.Game.UI
{
public class PreAuthorizationView : MonoBehaviour,
    IConfigurable<PreAuthorizationViewController>
{
    PreAuthorizationViewController _controller;

    public void Configure(PreAuthorizationViewController inputController)
    {
        _controller = inputController;
    }

    public void AcceptNotifications()
    {
        _controller.SetDeviceToken();
    }

    public void CloseNotifications()
    {
        _controller.CloseDialog();
    }
}
}
