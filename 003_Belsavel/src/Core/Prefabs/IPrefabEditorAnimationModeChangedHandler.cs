namespace Belsavel.Core.Prefabs
{
    using UnityEngine.EventSystems;

    /// <summary>
    /// For the prefab editor the easiest way to handle animation mode setup and tear down is to wait until
    /// the editor has transitioned completely into animation mode so it can revert properly. This event
    /// handler fires once the transition has completely finished.
    /// </summary>
    public interface IPrefabEditorAnimationModeChangedHandler : IEventSystemHandler
    {
        /// <summary>
        /// Runs only once the editor has fully entered animation mode.
        /// </summary>
        void OnAnimationModeChanged();
    }
}
