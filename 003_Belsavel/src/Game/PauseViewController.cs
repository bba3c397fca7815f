using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;

namespace Belsavel.Game
{
	/// <summary>
	/// The in-level pause dialog. The game stays paused while it is shown; quitting loses the
	/// level and goes back to the map, after a confirmation once a move has been made.
	/// </summary>
	public class PauseViewController : IViewEventSubscriber, IViewDismissSubscriber
	{
		public const string PREFAB_NAME = "PauseDialog";

		public bool requireConfirmation;
		public AppLevelDataMessage levelDataMessage;

		Dialog _dialog;
		bool _quitting;

		public static void Present(PauseViewController controller)
		{
			controller.ShowView();
		}

		void ShowView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();
			ViewManagerRegistry.MainViewManager.Create<Dialog>(PREFAB_NAME, (Dialog dialog) => {
				_dialog = dialog;
				dialog.GetOrAddComponent<PauseView>().Configure(this);
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				dialog.SubscribeToViewEvents(this);
				Singleton<AppGameController>.Instance.SetPaused(true);
				dialog.Show();
			});
		}

		public void Resume()
		{
			if (_dialog != null)
			{
				_dialog.Hide();
			}
		}

		public void QuitLevel()
		{
			if (!requireConfirmation)
			{
				DoQuit();
				return;
			}
			MessageViewController confirmation = new MessageViewController(
				AppStrings.Instance.StringForKey("PAUSE:HEADER:QUIT_LEVEL"),
				AppStrings.Instance.StringForKey("PAUSE:BODY:QUIT_LEVEL"),
				"MessageDialog", null, null, DoQuit, null);
			MessageViewController.Present(confirmation, ViewPresentation.Immediate);
		}

		/// <summary>
		/// Leaving a level after a move counts as a loss.
		/// </summary>
		void DoQuit()
		{
			_quitting = true;
			Resume();
			int levelId = levelDataMessage.levelData.levelId;
			Singleton<AppGameController>.Instance.UpdateUserAfterGame(false);
			Singleton<ApplicationController>.Instance.TransitionToMap(levelId, levelId, false, false, false);
		}

		public void OnViewDismiss(GameObject view)
		{
			_dialog.UnsubscribeToViewEvents(this);
			if (!_quitting)
			{
				Singleton<AppGameController>.Instance.SetPaused(false);
			}
			_dialog = null;
		}
	}

	/// <summary>
	/// Buttons of the pause dialog.
	/// </summary>
	public class PauseView : MonoBehaviour
	{
		[SerializeField]
		UnityEngine.UI.Button _resumeButton;
		[SerializeField]
		UnityEngine.UI.Button _quitButton;

		PauseViewController _controller;

		public void Configure(PauseViewController controller)
		{
			_controller = controller;
			if (_resumeButton != null)
			{
				_resumeButton.onClick.AddListener(OnClickResume);
			}
			if (_quitButton != null)
			{
				_quitButton.onClick.AddListener(OnClickQuit);
			}
		}

		public void OnClickResume()
		{
			_controller.Resume();
		}

		public void OnClickQuit()
		{
			_controller.QuitLevel();
		}
	}
}
