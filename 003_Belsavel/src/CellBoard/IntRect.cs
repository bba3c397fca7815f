/*
 * Mutable whole-unit rectangle with half-open bounds: x and y lie inside, xMax and yMax lie just
 * outside.
 */
using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// A rectangle of whole grid units on the board (x/y are the board's x/z).
    /// </summary>
    public class IntRect
    {
        public int x;
        public int y;
        public int width;
        public int height;

        public IntRect(int x, int y, int width, int height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Each component is rounded separately, halves to even, so Rect(0.4, 1.6, 2.5, 3) becomes
        /// IntRect(0, 2, 2, 3).
        /// </summary>
        public IntRect(Rect rect) : this(Mathf.RoundToInt(rect.x), Mathf.RoundToInt(rect.y), Mathf.RoundToInt(rect.width), Mathf.RoundToInt(rect.height))
        {
        }

        public int xMax { get { return x + width; } }
        public int yMax { get { return y + height; } }

        public bool Contains(int px, int py)
        {
            // Example: IntRect(2, 3, 2, 1) contains (3, 3) but not (4, 3), because xMax is 4 and
            // the upper edge is excluded.
            return px >= x && px < xMax && py >= y && py < yMax;
        }

        public override string ToString()
        {
            return string.Format("IntRect({0}, {1}, {2}, {3})", x, y, width, height);
        }
    }
}
