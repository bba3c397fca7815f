namespace Belsavel.UI
{
    /// <summary>
    /// Table whose cells run left to right; ScrollX goes from 0 to ScrollableWidth.
    /// </summary>
    public class HorizontalTableView : TableViewBase
    {
        protected override bool IsVertical
        {
            get { return false; }
        }

        public float ScrollX
        {
            get { return Scroll; }
            set { Scroll = value; }
        }

        public float ScrollableWidth
        {
            get { return ScrollableLength; }
        }
    }
}
