/*
 * Turns an end-of-replay-event notice into a result dialog. SetNoticeMessage must run first: it
 * classifies the rank as promotion, demotion or no change and stores the resulting league in
 * _config, which every getter reads. Present queues ShowView with the presentation manager, and
 * ShowView picks a prefab by result, links the ReplayEventEndView back to this controller and
 * shows it. On dismissal the controller leaves the queue, opens a prizes view if the notice
 * carried rewards, and unsubscribes.
 */
using System.Collections.Generic;

using Belsavel.Game.Rewards;
using Belsavel.Core;
using Belsavel.DisplayNotice;
using Belsavel.UI;
using Belsavel.Rewards;
using Belsavel.Puzzle.DisplayNotice;
using Belsavel.Puzzle;
using Belsavel.ReplayEvent;
using Belsavel.UI.Snapshotter;

using UnityEngine;

namespace Belsavel.Game.ReplayEvent.UI
{
	public class ReplayEventEndViewController : INoticeViewController, IViewEventSubscriber, IViewDismissSubscriber
	{
		private ReplayEventNoticeMessage _replayEventNoticeMessage;
		private ReplayEventEndViewConfig _config;
		private Dialog _dialog;

		public enum ReplayEventEndViewType
		{
			ReplayEventEndViewPromotion,
			ReplayEventEndViewDemotion,
			ReplayEventEndViewNoLeagueChange
		}

		/// <summary>
		/// Snapshot of the notice used by every getter. Here league is the league after any change,
		/// not the one in the notice.
		/// </summary>
		public struct ReplayEventEndViewConfig
		{
			public ReplayEventEndViewType viewType;
			public PuzzleItemRewardListMessage rewards;
			public int rank;
			public int league;
		}

		public void Present(ViewPresentation type)
		{
			global::Singleton<ViewPresentationManager>.Instance.Push(ShowView, type);
		}

		public void SetNoticeMessage(INoticeMessage noticeMessage)
		{
			_replayEventNoticeMessage = noticeMessage as ReplayEventNoticeMessage;

			ReplayEventEndViewType viewType = GetDialogType(_replayEventNoticeMessage.rank, _replayEventNoticeMessage.league);
			int league = _replayEventNoticeMessage.league;
			// Promotion shows one league above the notice's league and demotion one below. For
			// example, league 2 with a promotion shows league 3.
			switch(viewType)
			{
			case ReplayEventEndViewType.ReplayEventEndViewPromotion:
				league = _replayEventNoticeMessage.league + 1;
				break;
			case ReplayEventEndViewType.ReplayEventEndViewDemotion:
				league = _replayEventNoticeMessage.league - 1;
				break;
			case ReplayEventEndViewType.ReplayEventEndViewNoLeagueChange:
				break;
			}

			_config = new ReplayEventEndViewConfig
			{
				viewType = viewType,
				rewards = _replayEventNoticeMessage.rewards,
				rank = _replayEventNoticeMessage.rank,
				league = league
			};
		}

		private void ShowView()
		{
			// Pauses the main canvas behind a snapshot before the dialog exists. The
			// SnapshotRemovalBehavior added below is attached to the dialog.
			MainCanvasSnapshotter.PauseAndDisplay();

			string prefabName = GetPrefabNameBasedOnReplayEventEndStatus();

			// The dialog is created asynchronously, and _dialog is only set inside this callback.
			// OnEventEndMainButtonPressed and OnViewDismiss both use it.
			ViewManagerRegistry.MainViewManager.Create<Dialog>(prefabName, (Dialog dialog) =>
			{
				_dialog = dialog;
				ReplayEventEndView replayEventEndView = dialog.gameObject.GetComponent<ReplayEventEndView>();
				replayEventEndView.Configure(this);

				// Subscribing is what routes the dialog's dismissal to OnViewDismiss.
				dialog.SubscribeToViewEvents(this);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();

				dialog.Show();
			});
		}

		public void OnViewDismiss(GameObject view)
		{
			if (global::Singleton<ViewPresentationManager>.Instance != null)
			{
				global::Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
			}

			// The prizes view is presented immediately only when the converted reward list is
			// non-empty.
			List<AppItemReward> rewardList = GetRewardList();
			if (rewardList != null && rewardList.Count > 0)
			{
				ReplayEventPrizesViewConfig rewardConfig = new ReplayEventPrizesViewConfig();
				rewardConfig.rewards = rewardList;

				ReplayEventPrizesViewController.Present(new ReplayEventPrizesViewController(rewardConfig), ViewPresentation.Immediate);
			}

			_dialog.UnsubscribeToViewEvents(this);
		}

		private string GetPrefabNameBasedOnReplayEventEndStatus()
		{
			string prefabName = string.Empty;

			switch (_config.viewType)
			{
			case ReplayEventEndViewType.ReplayEventEndViewPromotion:
				prefabName = "ContentReplayEOWPromotion";
				break;
			case ReplayEventEndViewType.ReplayEventEndViewDemotion:
				prefabName = "ContentReplayEOWDemotion";
				break;
			case ReplayEventEndViewType.ReplayEventEndViewNoLeagueChange:
				prefabName = "ContentReplayEOWEventOver";
				break;
			}
			return prefabName;
		}

		/// <summary>
		/// Promotion and demotion cut-offs are looked up per league. Promotion is checked first, so
		/// it wins if both conditions hold. Example: with cut-offs 5 and 20, rank 3 promotes, rank
		/// 25 demotes and rank 10 stays.
		/// </summary>
		private ReplayEventEndViewType GetDialogType(int rank, int league)
		{
			int promotion = AppConstants.SharedConstants.Instance.ReplayEventPromotions.GetValueOrDefault(league);
			int demotion = AppConstants.SharedConstants.Instance.ReplayEventDemotions.GetValueOrDefault(league);

			if (rank < promotion)
			{
				return ReplayEventEndViewType.ReplayEventEndViewPromotion;
			}
			else if (rank >= demotion)
			{
				return ReplayEventEndViewType.ReplayEventEndViewDemotion;
			}

			return ReplayEventEndViewType.ReplayEventEndViewNoLeagueChange;
		}

		/// <summary>
		/// Picks the localized header key for the result type.
		/// </summary>
		public string GetHeaderText()
		{
			string headerText = string.Empty;
			switch(_config.viewType)
			{
			case ReplayEventEndViewType.ReplayEventEndViewPromotion:
				headerText = AppStrings.Instance.StringForKey("REPLAYEVENT:EVENT_END:HEADER:PLAYER_PROMOTION");
				break;
			case ReplayEventEndViewType.ReplayEventEndViewDemotion:
				headerText = AppStrings.Instance.StringForKey("REPLAYEVENT:EVENT_END:HEADER:PLAYER_DEMOTION");
				break;
			case ReplayEventEndViewType.ReplayEventEndViewNoLeagueChange:
				headerText = AppStrings.Instance.StringForKey("REPLAYEVENT:EVENT_END:HEADER:PLAYER_NO_LEAGUE_CHANGE");
				break;
			}
			return headerText;
		}

		/// <summary>
		/// Formats the rank and the name of the resulting league into the localized template for
		/// the result type.
		/// </summary>
		public string GetSubheaderText()
		{
			string subheaderText = string.Empty;
			string leagueName = ReplayEventManager.Instance.GetNameForLeagueId(_config.league);
			switch(_config.viewType)
			{
			case ReplayEventEndViewType.ReplayEventEndViewPromotion:
				subheaderText = string.Format(AppStrings.Instance.StringForKey("REPLAYEVENT:EVENT_END:SUB_HEADER:PLAYER_PROMOTION"), _config.rank, leagueName);
				break;
			case ReplayEventEndViewType.ReplayEventEndViewDemotion:
				subheaderText = string.Format(AppStrings.Instance.StringForKey("REPLAYEVENT:EVENT_END:SUB_HEADER:PLAYER_DEMOTION"), _config.rank, leagueName);
				break;
			case ReplayEventEndViewType.ReplayEventEndViewNoLeagueChange:
				subheaderText = string.Format(AppStrings.Instance.StringForKey("REPLAYEVENT:EVENT_END:SUB_HEADER:PLAYER_NO_LEAGUE_CHANGE"), _config.rank, leagueName);
				break;
			}
			return subheaderText;
		}

		public string GetMedalImage()
		{
			return ReplayEventUtils.GetMedalImageForLeague(_config.league);
		}

		public string GetHeaderImage()
		{
			return ReplayEventUtils.GetHeaderImageForLeague(_config.league);
		}

		public List<AppItemReward> GetRewardList()
		{
			return AppRewardFactory.GetRewardsForRewardListMessage(_config.rewards, false);
		}

		/// <summary>
		/// Called from the view's main button and hides the dialog.
		/// </summary>
		public void OnEventEndMainButtonPressed()
		{
			_dialog.Hide();
		}
	}
}
