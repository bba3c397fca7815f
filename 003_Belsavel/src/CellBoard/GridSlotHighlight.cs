/*
 * Shows or hides a slot's highlight by swapping the frame's material and sort order and toggling a
 * tinted body sprite.
 */
using UnityEngine;

namespace Belsavel.CellBoard
{
    public class GridSlotHighlight : MonoBehaviour
    {   
        public MeshRenderer frame;
        public SpriteRenderer body;
        private int origSortOrder;

        /// <summary>
        /// When highlighted, the material to be applied onto the frame
        /// </summary>
        public Material frameHighlightMaterial;

        private Material sharedMaterial;

        void Awake()
        {
            if (frame == null || body == null)
                return;

            // Original values are cached so UnhighlightSlot can restore them; if either renderer
            // is unassigned, nothing is cached.
            origSortOrder = frame.sortingOrder;
            sharedMaterial = frame.sharedMaterial;
        }

        public void HighlightSlot(Color color)
        {
            frame.material = frameHighlightMaterial;
            // One above the original, so the highlighted frame sorts over neighbours that share
            // that order.
            frame.sortingOrder = origSortOrder + 1;
            body.color = color;
            body.gameObject.SetActive(true);
        }

        public void UnhighlightSlot()
        {
            frame.material = sharedMaterial;
            frame.sortingOrder = origSortOrder;
            body.gameObject.SetActive(false);
        }
    }
}
