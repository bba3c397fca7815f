/*
 * Body of the FAQ dialog. Configure stores the controller and makes it the table's data source.
 * Start then loads the FAQ data through it and sets the header, so Configure has to come before
 * Start. Refresh reloads the rows.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game.ReplayEvent.UI
{
	public class ReplayEventInfoView : MonoBehaviour, IConfigurable<ReplayEventInfoViewController>
	{
		[SerializeField]
		private FontController _headerText;
		[SerializeField]
		private VerticalTableView _tableView;

		private ReplayEventInfoViewController _controller;

		void Start()
		{
			_controller.LoadFAQData();
			_headerText.text = _controller.FAQHeaderString();
		}

		public void Configure(ReplayEventInfoViewController inputController)
		{
			_controller = inputController;
			_tableView.DataSource = inputController;
		}

		public void Refresh()
		{
			_tableView.ReloadData();
		}
	}
}
