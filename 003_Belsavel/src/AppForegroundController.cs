/*
 * Calls Resume on the assigned camera every time this component becomes enabled.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Isgf.Dragon;

public class AppForegroundController : MonoBehaviour
{
    public Camera _camera;

    void OnEnable()
    {
        _camera.Resume();
    }
}
