using Belsavel.Core;

namespace Belsavel.UI.RectanglePacking
{
    /// <summary>
    /// Size is fixed; Position is written by the packer once placement is done.
    /// </summary>
    public interface IPackedRectangle
    {
        IntVector2 Size { get; }

        // Getter is here because SpriteRectPacker (artist tool) accesses this after packing
        IntVector2 Position { get; set; }

        /// <summary>
        /// Write-only; set by the packer to the canvas this rectangle was placed on.
        /// </summary>
        IPackingCanvas Canvas { set; }

        void OnRepackingComplete();
    }

}
