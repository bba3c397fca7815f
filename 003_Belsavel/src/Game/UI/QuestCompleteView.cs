/*
 * Configure sets the quest-complete controller as the vertical table's data source, and OnEnable
 * reloads the table, so the rows come from that source only if Configure ran before enabling.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game.UI
{
    public class QuestCompleteViewConfig
    {
        public QuestCompleteViewController controller;
    }

    public class QuestCompleteView : MonoBehaviour, IConfigurable<QuestCompleteViewConfig>
    {
        [SerializeField]
        private VerticalTableView _tableView;

        public void Configure(QuestCompleteViewConfig config)
        {
            _tableView.DataSource = config.controller;
        }

        public void OnEnable()
        {
            _tableView.ReloadData();
        }
    }
}
