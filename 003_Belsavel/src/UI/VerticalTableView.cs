namespace Belsavel.UI
{
    /// <summary>
    /// Table whose cells run top to bottom; ScrollY is how far the content is scrolled down.
    /// </summary>
    public class VerticalTableView : TableViewBase
    {
        protected override bool IsVertical
        {
            get { return true; }
        }

        public float ScrollY
        {
            get { return Scroll; }
            set { Scroll = value; }
        }
    }
}
