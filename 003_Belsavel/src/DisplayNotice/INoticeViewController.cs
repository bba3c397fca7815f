/*
 * Notice view controller that receives its notice message and presents itself using a
 * ViewPresentation type.
 */
using UnityEngine;
using Belsavel.UI;

namespace Belsavel.DisplayNotice
{
    public interface INoticeViewController
    {
        void Present(ViewPresentation type);
        void SetNoticeMessage(INoticeMessage inputMessage);
    }
}
