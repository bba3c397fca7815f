/*
 * Turns Unity's OnBecameVisible and OnBecameInvisible renderer messages into C# events that other
 * components can subscribe to. Both events start with empty handlers, so raising them needs no
 * null check.
 */
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.InputHandling;
using UnityEngine;

namespace Belsavel.CellBoard {
    public class CellItemVisibilityChecker : MonoBehaviour
    {
        public delegate void ItemBecameInvisibleDelegate();
        public event ItemBecameInvisibleDelegate ItemBecameInvisible = () => {};

        public delegate void ItemBecameVisibleDelegate();
        public event ItemBecameVisibleDelegate ItemBecameVisible = () => {};

        private void OnBecameInvisible()
        {
            ItemBecameInvisible();
        }

        private void OnBecameVisible()
        {
            ItemBecameVisible();
        }
    }
}
