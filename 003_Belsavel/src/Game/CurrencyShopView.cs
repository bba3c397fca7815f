/*
 * Binds a table view to its controller: Configure sets it as data source, Start requests the
 * items, and Refresh reloads the rows.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
	public class CurrencyShopView : MonoBehaviour, IConfigurable<CurrencyShopViewController>
	{
		[SerializeField]
		private VerticalTableView _tableView;

		private CurrencyShopViewController _controller;

		private void Start()
		{
			// Configure must run before Start, or _controller is still null here.
			_controller.PresentCurrencyItems();
		}

		public void Configure(CurrencyShopViewController inputController)
		{
			_controller = inputController;
			_tableView.DataSource = inputController;
		}

		public void Refresh()
		{
			_tableView.ReloadData();
		}

		public void CancelPurchase()
		{
			_controller.CancelPurchase();
		}
	}
}
