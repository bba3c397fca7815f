/*
 * View of a level node: configured from a LevelNodeConfig, set interactable or locked, and
 * exposing its tutorial spotlight filter and gate placeholder GameObject.
 */
using UnityEngine;

namespace Belsavel.Game
{
    public interface ILevelNodeView
    {
        void Configure(LevelNodeConfig config);
        void SetInteractable(bool interactable);
        void SetLocked(bool locked);
        TutorialSpotlightFilterEllipse SpotlightFilter();
        bool IsActiveAndEnabled();
        GameObject GateViewPlaceHolder();
    }
}
