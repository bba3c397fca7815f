/*
 * A rotatable object that listens to EditableItemEditMode while it exists. It snaps to its target
 * when that mode is left and when it is destroyed. The other mode callbacks do nothing.
 */
using ModestTree;

using Belsavel.Core;
using Belsavel.GameModes;
using Belsavel.InputHandling;
using Belsavel.Utils;
using Belsavel.SimpleAL.Utility;

namespace Belsavel.CellBoard {
    public class RotatableCell : RotatableObject, IGameModeListener, IGameModeListener<EditableItemEditMode> {
        public bool IsSubscribed { get; set; }

        void Awake() {
            // Paired with RemoveListener in OnDestroy.
            EditableItemEditMode.AddListener(this);
        }

        void OnDestroy() {
            EditableItemEditMode.RemoveListener(this);
            SnapToTarget();
        }

        public void WillEnterGameMode() {
        }

        public void DidEnterGameMode() {
        }

        public void WillReenterGameMode() {
        }

        public void DidReenterGameMode() {
        }

        public void WillLeaveGameMode() {
            SnapToTarget();
        }

        public void DidLeaveGameMode() {
        }
    }
}
