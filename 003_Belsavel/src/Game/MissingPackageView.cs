/*
 * Dialog component that keeps the controller passed to Configure and forwards the main button
 * press to its JumpToDownloadedWorld.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
	public class MissingPackageView : MonoBehaviour, IConfigurable<MissingPackageViewController>
	{
		private MissingPackageViewController _controller;

		public void Configure(MissingPackageViewController controller)
		{
			_controller = controller;
		}

		public void MainButtonPressed()
		{
			_controller.JumpToDownloadedWorld();
		}
	}
}
