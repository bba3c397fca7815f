namespace Belsavel.UI
{
    /// <summary>
    /// Width and height of a collection element.
    /// </summary>
    public class Size
    {
        public Size(float width, float height)
        {
            this.width = width;
            this.height = height;
        }

        public float width { get; private set; }

        public float height { get; private set; }
    }
}
