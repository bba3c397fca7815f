/*
 * Controller for one daily bonus day cell. Present instantiates the prefab under the parent
 * through PrefabLoader. Once the view is found in the callback, Refresh configures it with this
 * controller's public day and bonus fields. Dismiss destroys it.
 */
using Belsavel.UI;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.DailyBonus
{
	public class DailyBonusDayCellViewController : IViewControllerCollectionElement
	{
		GameObject _parentObject;
		DailyBonusDayCellView _view;
		private string _prefabName;
		public int dayNumber;
		public int currentDayNumber;
		public int bonusAmount;

		public DailyBonusDayCellViewController (GameObject inParent, string prefabName, int currentDayNumber, int dayNumber, int bonusAmount)
		{
			_parentObject = inParent;
			_prefabName = prefabName;
			this.currentDayNumber = currentDayNumber;
			this.dayNumber = dayNumber;
			this.bonusAmount = bonusAmount;
		}

		#region IViewController implementation

		public void Present ()
		{
			ShowView ();
		}

		void ShowView()
		{
			PrefabLoader.InstantiateOnObject(_parentObject, _prefabName, (GameObject obj)=>{
				_view = obj.GetComponent<DailyBonusDayCellView>();
				Refresh();
			});
		}

		/// <summary>
		/// Does nothing until the prefab callback has set _view, and nothing after Dismiss.
		/// </summary>
		public void Refresh()
		{
			if (_view != null)
			{
				_view.Configure(new DailyBonusDayCellViewConfig{controller = this});
			}
		}

		/// <summary>
		/// Clearing _view makes later Refresh and Dismiss calls no-ops.
		/// </summary>
		public void Dismiss()
		{
			if (_view != null)
			{
				GameObject.Destroy(_view.gameObject);
				_view = null;
			}
		}

		#endregion
	}
}
