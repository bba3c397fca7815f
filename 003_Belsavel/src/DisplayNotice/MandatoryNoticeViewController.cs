using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.DisplayNotice.UI;
using Belsavel.QuestActions;

namespace Belsavel.DisplayNotice
{
    /// <summary>
    /// Shows a notice the player must act on (for example an update). The button opens the notice's
    /// url, or runs its action when it has none; the dialog stays up while a url is being opened.
    /// </summary>
    public class MandatoryNoticeViewController : DialogNoticeViewController<MandatoryNoticeMessage>
    {
        protected override string PrefabName => "MandatoryNoticeDialog";

        protected override void Configure(Dialog dialog)
        {
            var view = dialog.GetComponent<IConfigurable<MandatoryNoticeViewConfig>>();
            if (view != null)
            {
                view.Configure(new MandatoryNoticeViewConfig() { controller = this, message = _notice });
            }
        }

        protected override bool HidesOnBack
        {
            get { return !_notice.hideCloseButton; }
        }

        public void PerformNoticeAction()
        {
            if (_notice == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(_notice.url))
            {
                Application.OpenURL(_notice.url);
                return;
            }
            if (_notice.DisplayNotice != null && !string.IsNullOrEmpty(_notice.DisplayNotice.action))
            {
                QuestActionManager.Instance.PerformAction(_notice.DisplayNotice.action);
            }
            _dialog.Hide();
        }
    }
}
