/*
 * Unity component on the connect-failure dialog that keeps its controller and forwards Retry to
 * it.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game{
public class FBConnectFailureView : MonoBehaviour, IConfigurable<FBConnectFailureViewController>
{
    FBConnectFailureViewController _controller;
    
    public FBConnectFailureView()
    {
    }

    public void Configure(FBConnectFailureViewController controller)
    {
        _controller = controller;
    }

    /// <summary>
    /// Needs Configure first, since _controller is set only there.
    /// </summary>
    public void Retry()
    {
        _controller.ShowFBLogin();
    }
}
}
