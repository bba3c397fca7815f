/*
 * A slide-out panel that lists the controller's quests in a table and animates open and closed.
 * Configure must set the controller before Start runs. Start then binds the table and opens the
 * panel if there are quests.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
	public class QuestsSliderView : MonoBehaviour, IConfigurable<QuestsSliderViewController>
	{
		[SerializeField]
		private VerticalTableView _tableView;
		
		[SerializeField]
		private TweenController _tweenController; 
		
		[SerializeField]
		private GameObject _caret;
		
		private QuestsSliderViewController _controller;
		private bool _sliderOpen;
		
		private void Start()
		{
			_tableView.DataSource = _controller;
			if (_controller.HasQuests())
			{
				SlideButtonPressed();
				_caret.SetActive(true);
			}
			else
			{
				_caret.SetActive(false);
			}
		}

		public void Configure(QuestsSliderViewController inputController)
		{
			_controller = inputController;
			// The data source is assigned only from Start onward. Before that, Configure just
			// stores the controller and Start does the binding.
			if (_tableView.DataSource != null)
			{
				_tableView.DataSource = _controller;
				_tableView.ReloadData();
			}
		}
		
		public void SlideButtonPressed()
		{
			// With no quests, the panel neither opens nor closes.
			if (!_controller.HasQuests())
			{
				return;
			}
			
			if (_sliderOpen)
			{
				_tweenController.PlayOneShotReverse();
				ToggleSlider(false);
			}
			else
			{
				_tweenController.PlayOneShot();
				ToggleSlider(true);
			}
			
			// The flag is flipped after the animation starts, so the next press plays the opposite
			// direction.
			_sliderOpen = !_sliderOpen;
		}
		
		private void ToggleSlider(bool open)
		{
			gameObject.GetComponent<AnimatorShowHideDelegate>().Adapter.SetBool("ViewShouldHide", !open);
			gameObject.GetComponent<AnimatorShowHideDelegate>().Adapter.SetBool("ViewShouldShow", open);
		}
	}
}
