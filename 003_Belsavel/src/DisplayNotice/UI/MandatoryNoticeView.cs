using Belsavel.UI;
using UnityEngine;

namespace Belsavel.DisplayNotice.UI
{
    /// <summary>
    /// The mandatory notice's dialog: the notice's header and text, and its button when the notice has one.
    /// </summary>
    public class MandatoryNoticeView : MonoBehaviour, Belsavel.Core.IConfigurable<MandatoryNoticeViewConfig>
    {
        [SerializeField] FontController _headerLabel;
        [SerializeField] FontController _bodyLabel;
        [SerializeField] GameObject _button;

        MandatoryNoticeViewController _controller;

        public void Configure(MandatoryNoticeViewConfig config)
        {
            var message = config.message;
            _headerLabel.SetTextIfStringNotNull(message.headerText);
            _bodyLabel.SetTextIfStringNotNull(message.text);
            _button.SetActive(message.hasButton);
            _controller = config.controller;
        }

        public void OnButtonPressed()
        {
            _controller.PerformNoticeAction();
        }
    }
}
