/*
 * Shows the collection's quest table once the player reaches the quest level, with the controller
 * as its data source, and an empty message otherwise.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.UI
{
	public class CollectionQuestView : MonoBehaviour, IConfigurable<CollectionQuestViewConfig>
	{
		public CollectionBookController _controller;

		[SerializeField] private VerticalTableView _tableView;
		[SerializeField] private FontController _emptyText;

		// 
		// START Public
		//
		public void Configure ( CollectionQuestViewConfig config )
		{
			_controller = config.controller;
			_tableView.DataSource = config.controller;
		}

		public void OnEnable ()
		{
			// Checked on every enable, so above the quest level the table reloads and scrolls to
			// the top each time the view reappears.
			bool shouldShowQuest = UserInfo.Instance.Level >= AppConstants.Instance.MinLevelForQuests;
			if ( shouldShowQuest )
			{
				_tableView.gameObject.SetActive( true );
				_emptyText.gameObject.SetActive( false );
				Refresh();
			}
			else
			{
				_tableView.gameObject.SetActive( false );
				_emptyText.gameObject.SetActive( true );
			}

		}

		public void Refresh ()
		{
			_tableView.ReloadData();
			_tableView.ScrollY = 0f;
		}
		//
		// END Public
		//
	}
}
