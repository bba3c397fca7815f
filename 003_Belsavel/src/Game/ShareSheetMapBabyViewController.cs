/*
 * Queues a share-sheet dialog with the view presentation manager and builds it only when the
 * manager calls back. Present pushes ShowView. ShowView snapshots the main canvas, creates the
 * "ShareSheetMapBaby" dialog, hands this controller to its view, subscribes to its events, shows
 * it, and then fires showingDialogAction. On dismiss, the controller removes ShowView from the
 * manager and unsubscribes. ShareScreenshot forwards to the share helper.
 */
using System;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine.UI;
using UnityEngine;
using S8;
using Belsavel.Core;
using Belsavel.Social;

namespace Belsavel.Game
{
	
	public class ShareSheetMapBabyViewController : IViewEventSubscriber, IViewDismissSubscriber
	{
        public int babyId;

        public Action showingDialogAction;

		private Dialog _dialog;

		public ShareSheetMapBabyViewController ()
		{
		}

		public static void Present(ShareSheetMapBabyViewController controller, ViewPresentation presentationType)
		{
			Singleton <ViewPresentationManager>.Instance.Push(controller.ShowView, presentationType);
		}
		
		private void ShowView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>("ShareSheetMapBaby", (Dialog dialog) => {
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
            	ShareSheetMapBabyView view=dialog.gameObject.GetComponent<ShareSheetMapBabyView>();
                view.Configure(this);

				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				
				dialog.SubscribeToViewEvents(this);
				dialog.Show();
				
				// _dialog is set only inside this creation callback, so OnViewDismiss depends on
				// the callback having run before any dismiss arrives.
				_dialog = dialog;

                if(showingDialogAction!=null)
                    showingDialogAction();
			});			
		}
		
		////////////////////////////////////////////////

		public void OnViewDismiss(GameObject view)
		{
			// The manager instance can be gone by dismiss time, so removal is skipped instead of
			// dereferencing null.
			if (Singleton <ViewPresentationManager>.Instance != null)
			{
				Singleton <ViewPresentationManager>.Instance.Remove(ShowView);
			}
			
			_dialog.UnsubscribeToViewEvents(this);
		}

		public void ShareScreenshot()
		{
			Belsavel.Social.ShareSheetHelper.Instance.ShareScreenShot();
		}
	}
}
