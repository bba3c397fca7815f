/*
 * Carries the data source and delegate from the announcement controller into the view. The view
 * sets its body text and background image once in Configure and forwards the main button to the
 * delegate.
 */
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.DisplayNotice.UI
{
    public class AnnouncementNoticeViewConfig
    {
        public IAnnouncementNoticeDataSource viewDataSource;
        public IAnnouncementNoticeDelegate viewDelegate;
    }

    public class AnnouncementNoticeView : MonoBehaviour, Belsavel.Core.IConfigurable<AnnouncementNoticeViewConfig>
    {
        [SerializeField] FontController _bodyLabel;
        [SerializeField] Image _backgroundImage;

        IAnnouncementNoticeDelegate _viewDelegate;

        #region IConfigurable
        public void Configure(AnnouncementNoticeViewConfig data)
        {
            _viewDelegate = data.viewDelegate;
            var viewDataSource = data.viewDataSource;

            if (_bodyLabel != null)
            {
                // Text is applied only when it is not null, so the prefab's own text stays
                // otherwise. Either field may be left unassigned in the prefab.
                _bodyLabel.SetTextIfStringNotNull(viewDataSource.Text);
            }

            if (_backgroundImage != null)
            {
                _backgroundImage.AsyncLoadSpriteFromURL(viewDataSource.BackgroundImageUrl);
            }
        }
        #endregion

        public void OnMainActionPressed()
        {
            _viewDelegate.OnMainActionPressed();
        }
    }
}
