/*
 * Shows the FAQ dialog's table and header. Configure must run before Start, because Start uses the
 * stored controller to load the FAQ data and set the header. The table is wired to the controller
 * as its data source.
 */
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    using UnityEngine;
    using Belsavel.Core;
    using Belsavel.UI;
    using Belsavel.LimitedTimeEvents.GlobalEvents;
    using Belsavel.Game.LimitedTimeEvents.GlobalEvents;

	public class GlobalEventInfoView : MonoBehaviour, IConfigurable<GlobalEventInfoViewController> 
	{
		[SerializeField] private FontController _headerText;
		[SerializeField] private VerticalTableView _tableView;
		private GlobalEventInfoViewController _controller;

		/// <summary>
		/// Runs once, after Configure, so the data is loaded when the table first asks for cells.
		/// Refresh reloads the table after later data changes.
		/// </summary>
		private void Start()
		{
			_controller.LoadFAQData();
			_headerText.text = _controller.FAQHeaderString();
		}

		public void Configure (GlobalEventInfoViewController inputController) 
		{
			_controller = inputController;
			_tableView.DataSource = inputController;
		}

		public void Refresh()
		{
			_tableView.ReloadData ();
		}
	}
}
