/*
 * Shows the help FAQ dialog. It pauses and displays the main canvas snapshot, then builds the
 * dialog, attaches back-button hiding and snapshot removal, and shows it.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
	public class FAQViewController
	{
		public static void Present(FAQViewController controller)
		{
			controller.ShowView();
		}
		
		private void ShowView()
		{
			Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
			ViewManagerExtensions.Create(
			ViewManagerRegistry.MainViewManager, 
			"HelpFAQDialog",
			(Dialog dialog) => {
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				
				dialog.Show();
			});
		}
	}
}
