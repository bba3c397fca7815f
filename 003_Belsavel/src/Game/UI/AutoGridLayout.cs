using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
    // A grid whose square cells are sized so that _columnCount of them fill its width.
    public class AutoGridLayout : GridLayoutGroup
    {
        [SerializeField] private int _columnCount = 3;

        void Start()
        {
            var rectTransform = transform as RectTransform;
            if (rectTransform != null && _columnCount > 0 && rectTransform.rect.width > 0f)
            {
                float side = rectTransform.rect.width / _columnCount;
                cellSize = new Vector2(side, side);
            }
        }
    }
}
