using Belsavel.UI;
using Belsavel.DisplayNotice.UI;
using Belsavel.QuestActions;

namespace Belsavel.DisplayNotice
{
    /// <summary>
    /// Shows an item notice dialog when its turn comes in the queue; the dialog's button runs the
    /// notice's main action and closes it.
    /// </summary>
    public class DynamicItemNoticeViewController : DialogNoticeViewController<DynamicItemNoticeMessage>
    {
        protected override string PrefabName => "DynamicItemNoticeDialog";

        protected override void Configure(Dialog dialog)
        {
            dialog.GetComponent<DynamicItemNoticeView>().Configure(new DynamicItemNoticeViewConfig() { controller = this, message = _notice });
        }

        public void PerformNoticeAction()
        {
            if (_notice != null && !string.IsNullOrEmpty(_notice.mainAction))
            {
                QuestActionManager.Instance.PerformAction(_notice.mainAction);
            }
            if (_dialog != null)
            {
                _dialog.Hide();
            }
        }
    }
}
