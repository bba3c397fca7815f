/*
 * Collects placed rectangles and grows Width and Height to their furthest right and bottom edges,
 * so Area is the bounding box measured from the origin.
 */
using System.Collections.Generic;

namespace Belsavel.UI.RectanglePacking
{
    /// <summary>
    /// Result of one packing: the rectangles placed and the box that bounds them.
    /// </summary>
    public class PackingSprite : IPackingSprite
    {
        private readonly List<IPackedRectangle> _packedRectangles = new List<IPackedRectangle>();

        public int Width { get; private set; }
        public int Height { get; private set; }

        public int Area
        {
            get { return Width * Height; }
        }

        public List<IPackedRectangle> PackedRectangles
        {
            get { return _packedRectangles; }
        }

        public void AddPackedRectangle(IPackedRectangle rectangle)
        {
            _packedRectangles.Add(rectangle);
            // The bounds only grow from 0: rectangles at (2,0) sized 3x4 and at (0,5) sized 1x1
            // give Width 5 and Height 6.
            if (rectangle.Position.x + rectangle.Size.x > Width)
            {
                Width = rectangle.Position.x + rectangle.Size.x;
            }
            if (rectangle.Position.y + rectangle.Size.y > Height)
            {
                Height = rectangle.Position.y + rectangle.Size.y;
            }
        }
    }
}
