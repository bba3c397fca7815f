/*
 * Packs rectangles one at a time into a fixed area by keeping a skyline, a left-to-right list of
 * segments that each record how high the area above their span is already filled. AddRectangle
 * tries every segment start as a left edge and asks BaseAt how high the rectangle would rest
 * there. It picks the lowest position that stays within Height, and Raise then lifts the covered
 * span to the rectangle's top. SetCanvasDimensions resets the skyline to one flat segment, which
 * starts a fresh packing.
 */
using System.Collections.Generic;

namespace Belsavel.UI.RectanglePacking
{
    /// <summary>
    /// Bottom-left skyline packing area. Each rectangle goes where its bottom edge is lowest
    /// (leftmost on ties) along the current skyline, within Width and Height.
    /// </summary>
    public class PackingCanvas : IPackingCanvas
    {
        /// <summary>
        /// One run of the skyline, from X across Width, filled up to Y; segments stay in X order
        /// and touch end to end.
        /// </summary>
        private struct Segment
        {
            public int X;
            public int Y;
            public int Width;
        }

        private readonly List<Segment> _skyline = new List<Segment>();

        public PackingCanvas(int maxWidth, int maxHeight)
        {
            MaxWidth = maxWidth;
            MaxHeight = maxHeight;
            SetCanvasDimensions(maxWidth, maxHeight);
        }

        public int Width { get; private set; }
        public int MaxWidth { get; set; }
        public int Height { get; private set; }
        public int MaxHeight { get; set; }

        public void SetCanvasDimensions(int canvasWidth, int canvasHeight)
        {
            Width = canvasWidth;
            Height = canvasHeight;
            _skyline.Clear();
            _skyline.Add(new Segment { X = 0, Y = 0, Width = canvasWidth });
        }

        /// <summary>
        /// On failure the deficit is how much taller the canvas must be for the rectangle to fit
        /// anywhere (int.MaxValue if it is too wide). On success it is how much taller the canvas
        /// must be for the rectangle to sit further left, or int.MaxValue if it cannot.
        /// </summary>
        public bool AddRectangle(int rectangleWidth, int rectangleHeight, out int rectangleXOffset, out int rectangleYOffset, out int lowestFreeHeightDeficit)
        {
            rectangleXOffset = 0;
            rectangleYOffset = 0;
            int bestIndex = -1;
            int bestY = int.MaxValue;
            int lowestTop = int.MaxValue;
            var tops = new List<int>();

            for (int i = 0; i < _skyline.Count; i++)
            {
                int y;
                // A position where the rectangle would run past the right edge gets int.MaxValue,
                // so tops stays indexed like _skyline.
                if (!BaseAt(i, rectangleWidth, out y))
                {
                    tops.Add(int.MaxValue);
                    continue;
                }
                tops.Add(y + rectangleHeight);
                if (y + rectangleHeight < lowestTop)
                {
                    lowestTop = y + rectangleHeight;
                }
                // The strict y < bestY keeps the leftmost of equal heights. Example: on a 10x10
                // canvas with skyline (0,3,4),(4,0,6), a 4x8 rectangle would rest at y 3 on
                // segment 0 (top 11, over Height) or at y 0 on segment 1 (top 8), so segment 1
                // wins.
                if (y + rectangleHeight <= Height && y < bestY)
                {
                    bestY = y;
                    bestIndex = i;
                }
            }

            if (bestIndex < 0)
            {
                lowestFreeHeightDeficit = lowestTop == int.MaxValue ? int.MaxValue : lowestTop - Height;
                return false;
            }

            lowestFreeHeightDeficit = int.MaxValue;
            for (int i = 0; i < bestIndex; i++)
            {
                // Only positions left of the chosen one that overflowed Height count; in the
                // example above tops[0] is 11, so the deficit is 1.
                if (tops[i] != int.MaxValue && tops[i] > Height && tops[i] - Height < lowestFreeHeightDeficit)
                {
                    lowestFreeHeightDeficit = tops[i] - Height;
                }
            }

            rectangleXOffset = _skyline[bestIndex].X;
            rectangleYOffset = bestY;
            Raise(rectangleXOffset, rectangleWidth, bestY + rectangleHeight);
            return true;
        }

        // The highest skyline under [segment i's x, x + width), or false if that runs off the canvas.
        private bool BaseAt(int index, int width, out int y)
        {
            y = 0;
            int x = _skyline[index].X;
            if (x + width > Width)
            {
                return false;
            }
            // Takes the highest of every segment the span overlaps; the first starts at x and
            // later ones start before x + width.
            for (int i = index; i < _skyline.Count && _skyline[i].X < x + width; i++)
            {
                if (_skyline[i].Y > y)
                {
                    y = _skyline[i].Y;
                }
            }
            return true;
        }

        private void Raise(int x, int width, int top)
        {
            var raised = new List<Segment>();
            foreach (var segment in _skyline)
            {
                int end = segment.X + segment.Width;
                // Segments wholly left or right of the span are kept unchanged.
                if (end <= x || segment.X >= x + width)
                {
                    raised.Add(segment);
                    continue;
                }
                if (segment.X < x)
                {
                    raised.Add(new Segment { X = segment.X, Y = segment.Y, Width = x - segment.X });
                }
                // Because x is always a segment start, the segment starting at x emits the single
                // raised segment. Segments starting inside the span contribute only their part
                // past its right edge. Example: raising x 0, width 4 to top 3 over (0,0,10) yields
                // (0,3,4) and (4,0,6).
                if (segment.X <= x)
                {
                    raised.Add(new Segment { X = x, Y = top, Width = width });
                }
                if (end > x + width)
                {
                    raised.Add(new Segment { X = x + width, Y = segment.Y, Width = end - x - width });
                }
            }

            _skyline.Clear();
            foreach (var segment in raised)
            {
                int last = _skyline.Count - 1;
                // Neighbours at the same height are joined, so each segment is a separate step.
                if (last >= 0 && _skyline[last].Y == segment.Y)
                {
                    _skyline[last] = new Segment { X = _skyline[last].X, Y = segment.Y, Width = _skyline[last].Width + segment.Width };
                }
                else
                {
                    _skyline.Add(segment);
                }
            }
        }
    }
}
