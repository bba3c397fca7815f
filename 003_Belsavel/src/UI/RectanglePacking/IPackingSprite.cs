using System.Collections.Generic;

namespace Belsavel.UI.RectanglePacking
{
    /// <summary>
    /// Area should equal Width times Height.
    /// </summary>
    public interface IPackingSprite
    {
        int Width { get; }
        int Height { get; }
        int Area { get; }
        List<IPackedRectangle> PackedRectangles { get; }

        void AddPackedRectangle(IPackedRectangle rectangle);

        // Does not do anything with position, should be handled by IPacker
    }

}
