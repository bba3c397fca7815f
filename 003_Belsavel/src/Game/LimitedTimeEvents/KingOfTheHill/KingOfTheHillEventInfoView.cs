/*
 * Provides the FAQ dialog's view and the view for each row. A row view copies a question and an
 * answer into two labels. The dialog view stores its controller and makes it the table's data
 * source in Configure, then on Start asks the controller to load FAQ data and fills the header.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Social;

using Belsavel.LimitedTimeEvents.KingOfTheHill;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillEventInfoItemView : MonoBehaviour, IConfigurable<KingOfTheHillEventInfoRowConfig>
    {
        [SerializeField] private FontController _questionText;
        [SerializeField] private FontController _answerText;

        public void Configure(KingOfTheHillEventInfoRowConfig config)
        {
             _questionText.text = config.question;
            _answerText.text = config.answer;
        }
    }

    public class KingOfTheHillEventInfoView : MonoBehaviour, IConfigurable<KingOfTheHillEventInfoViewController>
    {
        [SerializeField] private FontController _headerText;
        [SerializeField] private VerticalTableView _tableView;

        private KingOfTheHillEventInfoViewController _controller;

        /// <summary>
        /// This depends on Configure having set _controller before Unity calls Start; otherwise
        /// _controller is null here.
        /// </summary>
        void Start()
        {
            _controller.LoadFAQData();
            _headerText.text = _controller.FAQHeaderString();
        }

        public void Configure(KingOfTheHillEventInfoViewController inputController)
        {
            _controller = inputController;
            // The controller serves as the table's data source, so cell count and content come
            // from its loaded FAQ list.
            _tableView.DataSource = inputController;
        }

        public void Refresh()
        {
            _tableView.ReloadData();
        }
    }
}
