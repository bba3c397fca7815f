using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
	/// <summary>
	/// 1. Set config with the index of boost
	/// 2. Display the boost: name, icon, cost, (optional) item quantity
	/// 3. Send input messages to BoostsViewController
	/// </summary>
	public class BoostPreGamePurchaseView : MonoBehaviour, IBoostPurchaseView, IConfigurable<BoostViewConfig>
	{
		// Contents of Mini Dialog
		[SerializeField] FontController _boostName;
		[SerializeField] FontController _boostDescription;
		[SerializeField] FontController _boostCost;
		[SerializeField] FontController _boostQuantity;
		[SerializeField] Image _boostIcon;

		// Container for attaching position of Mini Dialog
		[SerializeField] GameObject _miniDialog;

		IBoostsViewController _controller;
		BoostViewConfig _config;

		[HideInInspector]
		public int Index {get; set;}

		/// <summary>
		/// Index must be valid for the controller before this runs, because GetBoost is called with
		/// it straight away.
		/// </summary>
		public void Configure(BoostViewConfig config)
		{
			_controller = config.controller;
			_config = config;
			Index = config.index;

			_miniDialog.transform.position = config.parentBoost.position;

			IBoost boost = _controller.GetBoost(Index);

			_boostName.text = boost.Item.baseItem.name;
			_boostCost.text = boost.Item.favorCost.ToString();
			_boostIcon.AsyncLoadSprite(boost.BoostIconName());
			// The quantity label is optional in this dialog's prefab, so it is left alone when not
			// assigned.
			if (_boostQuantity != null)
				_boostQuantity.text = string.Format("x{0}", boost.Item.BaseItem.quantity.ToString());
		}

		public void PurchaseButtonPressed()
		{
			// Buys one boost through the pre-game purchase path rather than the in-level one.
			_controller.PurchasePreGameBoost(Index, 1);
		}

		public void StartUpdateCoroutine()
		{
		}

		public void UpdateForRotation()
		{
			_miniDialog.transform.position = _config.parentBoost.position;
		}
	}
}
