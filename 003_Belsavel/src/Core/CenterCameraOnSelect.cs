using Belsavel.Actions;
using Belsavel.CameraTools;
using Belsavel.InputHandling;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Component for Transform that will center the camera on the transform when it is
    /// selected as a managed selection.
    /// </summary>
    public class CenterCameraOnSelect : MonoBehaviour, ISelectionSubscriber
    {
        /// <summary>
        /// Centres the camera by running a game action on this transform rather than moving the
        /// camera directly.
        /// </summary>
        public void OnManagedSelection()
        {
            GameActionCenterCameraOnTransform gotGCT = new GameActionCenterCameraOnTransform(transform);
            gotGCT.Execute();
        }

        public void OnManagedDeselection()
        {

        }

        /// <summary>
        /// Reports whether this subscriber counts as active, going only by the object's own active
        /// flag and ignoring inactive parents.
        /// </summary>
        public bool IsActive()
        {
            return gameObject.activeSelf;
        }
    }
}
