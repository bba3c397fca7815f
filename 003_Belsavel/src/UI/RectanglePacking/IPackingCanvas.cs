namespace Belsavel.UI.RectanglePacking
{
    /// <summary>
    /// Width and Height are current dimensions; MaxWidth and MaxHeight cap growth.
    /// </summary>
    public interface IPackingCanvas
    {
        int Width { get; }
        int MaxWidth { get; set; }

        int Height { get; }
        int MaxHeight { get; set; }

        void SetCanvasDimensions(int canvasWidth, int canvasHeight);

        // If false, we reached the maximum area, caller should start a new canvas with a new rectangle
        // rectangleXOffset is an output, the x-position the new rectangle should be at
        // lowestFreeHeightDeficit is an output, the height this rectangle is short of fitting, would cause expansion to at least this much height - CanvasHeight
        bool AddRectangle(int rectangleWidth, int rectangleHeight, out int rectangleXOffset, out int rectangleYOffset, out int lowestFreeHeightDeficit);
    }
}
