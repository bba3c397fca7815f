using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// Marks, inside an item's model, the transform a call-to-action should be placed at.
    /// </summary>
    public class TransformHolder : MonoBehaviour
    {
        public Transform transformRef;

        private void Awake()
        {
            if (transformRef == null)
            {
                transformRef = transform;
            }
        }
    }
}
