/*
 * Packs a sequence of rectangles and returns one TSprite; TSprite must be a class with a public
 * parameterless constructor.
 */
using System.Collections.Generic;

namespace Belsavel.UI.RectanglePacking
{
    public interface IPacker<TSprite> where TSprite : class, IPackingSprite, new()
    {
        TSprite PackRectangles(IEnumerable<IPackedRectangle> rectangles);
    }
}
