/*
 * Runs the King of the Hill rewards intro dialog. Present queues ShowView, which creates the
 * dialog, pauses an active game, and configures the view with this controller, a reward list and
 * the remaining event time. While the dialog is open, it listens for limited time events ending
 * and hides itself when one does. The main button hides the dialog and, unless the player is the
 * current king, opens the start dialog for their last unlocked level. Dismissal unpauses,
 * unsubscribes and removes both the queued action and the listener.
 */
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillRewardsIntroViewController : IViewEventSubscriber, IViewDismissSubscriber
	{
		private Dialog _dialog;
		private KingOfTheHillRewardsIntroView _rewardsIntroView;
		private SpecialWorldEvent _limitedTimeEvent;
		private string _dialogPrefabName = "KOHRewardsIntroDialog";

		public SpecialWorldEvent LimitedTimeEvent {
			get {
				// The lookup is repeated only while the cached value is null, so a missing event
				// or failed cast is retried on the next read.
				if (_limitedTimeEvent == null)
					_limitedTimeEvent = LimitedTimeEventManagerLocator.GetManager ().ActiveEventUserCanParticipateIn () as SpecialWorldEvent;
				return _limitedTimeEvent;
			}
		}

		public string CharacterImageName {
			get {
				return LimitedTimeEvent.KohCharacterImageName;
			}
		}

		public static void Present (KingOfTheHillRewardsIntroViewController controller, ViewPresentation type)
		{
			Singleton<ViewPresentationManager>.Instance.PushUnique<KingOfTheHillRewardsIntroViewController> (new System.Action (controller.ShowView), type);
		}

		void ShowView ()
		{
			Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay ();
			ViewManagerRegistry.MainViewManager.Create<Dialog> (_dialogPrefabName, delegate (Dialog dialog) {
				_dialog = dialog;

				if (Singleton<ApplicationController>.Instance.IsGameActive ())
					Singleton<AppGameController>.Instance.SetPaused (true);

				_rewardsIntroView = dialog.gameObject.GetComponent<KingOfTheHillRewardsIntroView> ();
				// GetRewards and GetTimeRemaining are read once, when the dialog is built.
				_rewardsIntroView.Configure (new KingOfTheHillRewardsIntroConfig () {
					controller = this,
					rewards = GetRewards (),
					timeRemaining = GetTimeRemaining ()
				});

				// The listener is added only after the view is configured and stays until
				// OnViewDismiss removes it.
				AddListeners ();

				dialog.SubscribeToViewEvents (this);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior> ();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior> ();
				this._dialog.Show ();
			});
		}

		private List<AppItemReward> GetRewards ()
		{
			// grab rewards
			KingOfTheHillBracket currentBracket = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracket ();

			// Combine all our enthronement and dethronement rewards
			List<AppItemReward> enthronementRewards = currentBracket.EnthronementRewards.ConvertAll<AppItemReward> (x => (AppItemReward)x);
			// Builds the list shown: the first three enthronement rewards reversed, with the first
			// dethronement reward in front. For example, enthronement [A,B,C,D] and dethronement
			// [T,U] give [T,C,B,A]. With no dethronement rewards, the first entry is null.
			List<AppItemReward> dethronementRewards = currentBracket.DethronementRewards.ConvertAll<AppItemReward> (x => (AppItemReward)x);

			// We can only show three, so just cut off any extras for now
			while (enthronementRewards.Count > 3)
				enthronementRewards.RemoveAt (enthronementRewards.Count - 1);

			enthronementRewards.Reverse ();

			// Only show one timeless trophie
			if (dethronementRewards.Count > 0)
				enthronementRewards.Insert (0, dethronementRewards [0]);
			else
				enthronementRewards.Insert (0, null);

			return enthronementRewards;
		}

		private long GetTimeRemaining ()
		{
			ILimitedTimeEvent activeEvent = LimitedTimeEventManagerLocator.GetManager ().ActiveEventUserCanParticipateIn ();
			int remainingTime = AppLimitedTimeEventUtil.GetRemainingTimeForEvent (activeEvent.EventId) ;
			// A negative remaining time becomes 0 before it is widened to long.
			remainingTime = Mathf.Max (0, remainingTime);
			return remainingTime;
		}

		public void OnViewDismiss (GameObject view)
		{
			if (Singleton<ApplicationController>.Instance.IsGameActive ())
				Singleton<AppGameController>.Instance.SetPaused (false);

			_dialog.UnsubscribeToViewEvents (this);

			if (Singleton<ViewPresentationManager>.Instance != null)
				Singleton<ViewPresentationManager>.Instance.Remove (new System.Action (ShowView));

			// OnLimitedTimeEventEnded is static, so removing the handler here is what stops it
			// from holding this controller.
			RemoveListeners ();
		}

		public void OnMainButtonPressed ()
		{
			_dialog.Hide ();

			// If not the current king, send player player to battle
			bool isCurrentKing = ManagedSingleton<KingOfTheHillEventManager>.Instance.IsCurrentKing ();
			// The current king is sent nowhere after the dialog closes.
			if (!isCurrentKing) {
				// find most recent unlocked level and send player to it to battle
				int lastUnlockedLevel = Singleton<ApplicationController>.Instance.WorldMapController.GetLastUnlockedLevelId ();
				Singleton<ApplicationController>.Instance.WorldMapController.PresentLevelStartDialog (lastUnlockedLevel);
			}
		}

		private void AddListeners ()
		{
			AppLimitedTimeEventManager.OnLimitedTimeEventEnded += new AppLimitedTimeEventManager.AppLimitedTimeEventEnded (HandleEventEnded);
		}

		private void RemoveListeners ()
		{
			AppLimitedTimeEventManager.OnLimitedTimeEventEnded -= new AppLimitedTimeEventManager.AppLimitedTimeEventEnded (HandleEventEnded);
		}

		/// <summary>
		/// eventId is ignored, so the end of any limited time event hides this dialog.
		/// </summary>
		private void HandleEventEnded (int eventId)
		{
			// hide ourselves
			_dialog.Hide ();
		}
	}
}
