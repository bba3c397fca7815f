/*
 * Dialog body for the end-of-event result. Configure copies the header and subheader text from the
 * controller and starts async loads of the header and medal sprites. The main button only forwards
 * to the controller, so Configure must run before the button can be used.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.ReplayEvent.UI
{
	public class ReplayEventEndView : MonoBehaviour, IConfigurable<ReplayEventEndViewController>
	{
		private ReplayEventEndViewController _controller;
		[SerializeField]
		private Image _eventHeaderImage;
		[SerializeField]
		private FontController _headerText;
		[SerializeField]
		private FontController _subheaderText;
		[SerializeField]
		private Image _medalImage;

		public void Configure(ReplayEventEndViewController controller)
		{
			_controller = controller;
			_eventHeaderImage.AsyncLoadSprite(_controller.GetHeaderImage());
			_headerText.text = _controller.GetHeaderText();
			_subheaderText.text = _controller.GetSubheaderText();
			_medalImage.AsyncLoadSprite(_controller.GetMedalImage());
		}

		public void OnMainButtonPressed()
		{
			_controller.OnEventEndMainButtonPressed();
		}
	}
}
