/*
 * Runs the client side of the king-of-the-hill event. It works out the active event, or failing
 * that the most recently expired one, then finds that event's progress and bracket through the
 * progress and bracket dictionaries. It drives three server flows with RequestBuilder, registering
 * itself as observer: matchmaking into a bracket, leaderboard refresh, and enthronement followed
 * by repeated dethronement polls. OnAPIRequestSuccess and OnAPIRequestError dispatch replies by
 * request method name. Game-specific work such as rewards, lifetime points, tutorials and pause
 * tracking is forwarded to the delegate set in Configure; without a delegate these calls return 0,
 * false or null or do nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Rewards;
using Belsavel.LimitedTimeEvents;
using Belsavel.Puzzle;
using Belsavel.Social;
using Belsavel.UI;
using Belsavel.ServerSideIAP;


namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillEventManager : ManagedSingleton<KingOfTheHillEventManager>, IAPIRequestObserver
	{
		public delegate void KingOfTheHillCurrentKingChanged(KingOfTheHillBracket bracket);
		/// <summary>
		/// Starting from an empty lambda lets the event be invoked without a null check, even when
		/// nothing has subscribed.
		/// </summary>
		public static event KingOfTheHillCurrentKingChanged OnCurrentKingChanged = (bracket) => {};
		
		public delegate void KingOfTheHillHUDTimerUpdated(KingOfTheHillBracket bracket);
		public static event KingOfTheHillHUDTimerUpdated OnKingOfTheHillHUDTimerUpdate = (bracket) => {};
		

		IKingOfTheHillEventDelegate _delegate;
		/// <summary>
		/// Non-null while a poll is waiting or its request is in flight. StartDethronementPoll
		/// checks it so that only one poll loop runs at a time.
		/// </summary>
		CoroutineHelper _dethronementPollCoroutine;
		
		/// <summary>
		/// True from a sent matchmake request until the user enters the event or the connection
		/// dialog is shown. A potential-bracket reply is treated as a matchmaking step while this
		/// is set, and as a leaderboard load otherwise.
		/// </summary>
		bool _isMatchmaking = false;
		long _matchmakeStartTime = 0;
		
		/// <summary>
		/// Unix time of the last leaderboard request. A failed load resets it to 0, so the next
		/// load is not throttled.
		/// </summary>
		long _lastLeaderboardTime = 0;
		
		IKingOfTheHillLoadLeaderboardDelegate _loadLeaderboardDelegate;
		
		WaitForSeconds _waitForSeconds;
			
		public KingOfTheHillEventManager ()
		{
			// Subscribing here lets a progress update from the server restart the dethronement
			// poll.
			GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
		}
		
		public override void Dispose ()
		{
			if (_delegate != null)
			{
				_delegate.Dispose();
			}
		}
		
		public void Configure(IKingOfTheHillEventDelegate kingOfTheHillEventDelegate)
		{
			// The old delegate is disposed only when it is replaced by a different object, so
			// passing the same instance again keeps it alive.
			if (_delegate != null && !ReferenceEquals(_delegate, kingOfTheHillEventDelegate))
			{
				_delegate.Dispose();
			}
			
			_delegate = kingOfTheHillEventDelegate;

			ApplicationLifecycleUtils.RegisterForApplicationPause(KingOfTheHillEventManager.Instance.TrackApplicationPause);
			
			if (_delegate != null)
			{
				_delegate.CheckUserMultitaskQuitDuringPlay();
			}
		}
		
		/// <summary>
		/// Returns the first active event that the delegate recognizes as king-of-the-hill. Failing
		/// that, it returns the expired one with the latest EndTime, or 0 if there is none. Without
		/// a delegate no event matches, so the result is 0.
		/// </summary>
		int GetCurrentOrPreviousKingOfTheHillEventId()
		{
			ILimitedTimeEvent latestExpiredEvent = null;
			foreach (var limitedTimeEvent in LimitedTimeEventListFactory.GetEventsList())
			{
				if (_delegate != null && _delegate.IsKingOfTheHillEvent(limitedTimeEvent))
				{
					if (limitedTimeEvent.IsActiveEvent())
					{
						return limitedTimeEvent.EventId;
					}
					else if (limitedTimeEvent.IsExpiredEvent())
					{
						if (latestExpiredEvent == null || limitedTimeEvent.EndTime > latestExpiredEvent.EndTime)
						{
							latestExpiredEvent = limitedTimeEvent;
						}
					}
				}
			}
			
			if (latestExpiredEvent != null)
			{
				return latestExpiredEvent.EventId;
			}
			
			return 0;
		}
		
		/// <summary>
		/// 0 means there is no progress record yet, or the user has not been matched into a
		/// bracket; MatchmakeUser treats a BracketId of 0 as unmatched.
		/// </summary>
		public int GetCurrentBracketId()
		{
			KingOfTheHillEventProgress eventProgress = GetCurrentEventProgress();
			if (eventProgress == null)
			{
				return 0;
			}
			return eventProgress.BracketId;
		}
		
		public KingOfTheHillEventProgress GetCurrentEventProgress()
		{
			return KingOfTheHillEventProgressDictionary.Instance.GetProgressByEventId(GetCurrentOrPreviousKingOfTheHillEventId());
		}
		
		public KingOfTheHillBracket GetCurrentBracket()
		{
			return KingOfTheHillBracketDictionary.Instance.GetBracketByBracketId(GetCurrentBracketId());
		}
		
		public List<ForeignUserInfo> RecentKingUserInfos()
		{
			if (GetCurrentBracket() != null)
			{
				return GetCurrentBracket().RecentKingUserInfos;
			}
			return null;
		}
		
		public ForeignUserInfo CurrentKingUserInfo()
		{
			if (GetCurrentBracket() != null)
			{
				return GetCurrentBracket().CurrentKingUserInfo;
			}
			return null;
		}
		
		/// <summary>
		/// Crowns the local user right away, before the server replies, so the UI updates at once.
		/// An enthronement request error is routed to the delegate's HandleEnthronementError.
		/// </summary>
		public void HandleCompleteLastLevel()
		{
			KingOfTheHillEventProgress event_progress = GetCurrentEventProgress();
			KingOfTheHillBracket bracket = GetCurrentBracket();
			if (event_progress == null || bracket == null)
			{
				return;
			}

			// local update
			event_progress.EnthronementTime = TimeUtils.Now;
			event_progress.DethronementTime = 0;
			event_progress.DethronedByUserInfo = null;
			event_progress.Points += 1;
			event_progress.UnsetDialogSeenFlag(KingOfTheHillEventProgress.DialogSeenFlag.DialogSeenFlagDethronement);
			
			// Lifetime points go up by one but never fall below the event's points. Lifetime 4
			// with event points now 6 gives Max(5, 6) = 6; lifetime 9 with points 3 gives 10.
			int current_lifetime_points = GetUserLifetimePoints();
			SetUserLifetimePoints(Mathf.Max(++current_lifetime_points, event_progress.Points));
			
			bracket.EnthronementTime = TimeUtils.Now;
			// The outgoing king is pushed onto the recent-kings list only when that slot held a
			// nonzero user id.
			if (bracket.CurrentKingUserInfo.UserId != 0)
			{
				bracket.InsertRecentKingUserInfo(bracket.CurrentKingUserInfo);
			}
			bracket.CurrentKingUserInfo = new ForeignUserInfo(UserInfo.Instance);
			
			GrantEnthronementRewards();
			
			// send message
			KingOfTheHillEnthronementMessage message = new KingOfTheHillEnthronementMessage();
			RequestBuilder request_performer = new RequestBuilder(message);
			request_performer.WithObserver(this).Perform();
			
			CurrentKingChanged();
			// By this point IsCurrentKing is true: enthronement is set, dethronement is 0 and the
			// dethronement flag is cleared. That lets the poll start.
			StartDethronementPoll();
			
			KingOfTheHillLeaderboard.Instance.RankAllLists();
		}
		
		public void CurrentKingChanged()
		{
			KingOfTheHillBracket bracket = GetCurrentBracket();
			if (bracket != null)
			{
				OnCurrentKingChanged(bracket);
			}
		}
		
		public void UpdateKingOfTheHillHUDTimer()
		{
			KingOfTheHillBracket bracket = GetCurrentBracket();
			if (bracket != null)
			{
				OnKingOfTheHillHUDTimerUpdate(bracket);
			}
		}
		
		void GrantEnthronementRewards()
		{
			KingOfTheHillBracket bracket = GetCurrentBracket();
			List<Belsavel.Rewards.IReward> rewards = bracket.EnthronementRewards;
			for (int i = 0; i < rewards.Count; ++i)
			{
				rewards[i].Apply();
			}
		}
		
		/// <summary>
		/// Any update to the progress key tries to restart polling; StartDethronementPoll does
		/// nothing if a poll is pending or the user is not king.
		/// </summary>
		void HandleOnGameContextUpdated (Dictionary<string, object> updatedKeys)
		{
			if (updatedKeys.ContainsKey("KingOfTheHillEventProgress"))
			{
				StartDethronementPoll();
			}
		}
		
		/// <summary>
		/// Returns true only when a matchmake request was sent. It returns false after showing the
		/// connection dialog when progress is missing, and false with no action when the user
		/// already has a bracket.
		/// </summary>
		public bool MatchmakeUser()
		{
			KingOfTheHillEventProgress eventProgress = GetCurrentEventProgress();
			if (eventProgress == null)
			{
				AddConnectionDialog();
				return false;
			}
			if (eventProgress.BracketId == 0)
			{
				KingOfTheHillMatchmakeUserMessage message = new KingOfTheHillMatchmakeUserMessage();
				RequestBuilder request = new RequestBuilder(message);
				request.WithObserver(this).Perform();
				ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);
				// Start time for the polling timeout checked in TryEnterKingOfTheHillWorld.
				_matchmakeStartTime = TimeUtils.UnixTime;
				_isMatchmaking = true;
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Runs one second after each matchmake or potential-bracket reply. Once progress has a
		/// bracket id, it ends matchmaking and enters the event. If the timeout has passed, it
		/// gives up with the connection dialog. Otherwise it asks for the potential bracket again,
		/// and the reply to that request schedules the next attempt.
		/// </summary>
		void TryEnterKingOfTheHillWorld(bool input)
		{
			KingOfTheHillEventProgress eventProgress = GetCurrentEventProgress();
			if (eventProgress != null)
			{
				if (eventProgress.BracketId != 0)
				{
					_isMatchmaking = false;
					ProcessingViewController.Dismiss();
					LimitedTimeEventManagerLocator.GetManager().OnEventNoticeOKButtonPressed(LimitedTimeEventManagerLocator.GetManager().ActiveEventUserIsEligibleFor());
					if (ShouldShowKingOfTheHillSpecialWorldTutorial())
					{
						ShowKingOfTheHillSpecialWorldTutorialIfNecessary();
					}
				}
				else if (_matchmakeStartTime + AppConstants.SharedConstants.Instance.KingOfTheHillMatchmakerPollingTimeout < TimeUtils.UnixTime)
				{
					AddConnectionDialog();
				}
				else
				{
					KingOfTheHillGetPotentialBracketMessage message = new KingOfTheHillGetPotentialBracketMessage();
					RequestBuilder request = new RequestBuilder(message);
					request.WithObserver(this).Perform();
				}
			}
			else
			{
				AddConnectionDialog();
			}
		}
		
		void AddConnectionDialog()
		{
			_isMatchmaking = false;
			ProcessingViewController.Dismiss();
			LimitedTimeEventManagerLocator.GetManager().AddConnectionDialogForEvent(LimitedTimeEventManagerLocator.GetManager().ActiveEventUserIsEligibleFor());
		}
		
		/// <summary>
		/// Within the minimum refresh interval and without forceLoad, the delegate is told (true,
		/// false) at once and no request is sent. Otherwise the delegate is stored, the time
		/// recorded and a potential-bracket request sent; its reply arrives through
		/// LoadedLeaderboard.
		/// </summary>
		public void LoadLeaderboard(IKingOfTheHillLoadLeaderboardDelegate loadLeaderboardDelegate, bool forceLoad = false)
		{
			long now = TimeUtils.UnixTime;
			if (now < _lastLeaderboardTime + AppConstants.SharedConstants.Instance.KingOfTheHillLeaderboardMinRefreshInterval && !forceLoad)
			{
				if (loadLeaderboardDelegate != null)
				{
					loadLeaderboardDelegate.LoadedLeaderboard(true, false);
				}
			}
			else
			{
				_loadLeaderboardDelegate = loadLeaderboardDelegate;
				_lastLeaderboardTime = now;
				KingOfTheHillGetPotentialBracketMessage message = new KingOfTheHillGetPotentialBracketMessage();
				RequestBuilder request = new RequestBuilder(message);
				request.WithObserver(this).Perform();
			}
		}
		
		/// <summary>
		/// The stored delegate is told success twice, once in each argument slot.
		/// </summary>
		void LoadedLeaderboard(bool success)
		{
			if (!success)
			{
				_lastLeaderboardTime = 0;
			}
			if (_loadLeaderboardDelegate != null)
			{
				_loadLeaderboardDelegate.LoadedLeaderboard(success, success);
			}
		}
		
		/// <summary>
		/// The user is king when an enthronement time is set, there has been no dethronement since
		/// it (dethronement 0, or earlier than enthronement), and the dethronement dialog has not
		/// been seen. Enthronement 200 with dethronement 150 counts as king; with dethronement 250
		/// it does not.
		/// </summary>
		public bool IsCurrentKing()
		{
			KingOfTheHillEventProgress eventProgress = GetCurrentEventProgress();
			
			return (eventProgress != null && eventProgress.EnthronementTime > 0 && (eventProgress.DethronementTime == 0 || eventProgress.DethronementTime < eventProgress.EnthronementTime) && !eventProgress.IsDialogSeenFlagSet(KingOfTheHillEventProgress.DialogSeenFlag.DialogSeenFlagDethronement));
		}
		
		public void StartDethronementPoll()
		{
			if (_dethronementPollCoroutine == null && IsCurrentKing())
			{
				// The wait object is rebuilt on each start, so it picks up the current poll
				// interval constant.
				_waitForSeconds = new WaitForSeconds(AppConstants.SharedConstants.Instance.KingOfTheHillDethronementPollInterval);
				_dethronementPollCoroutine = CoroutineHelper.StartCoroutine(DethronementPollCoroutine());
			}
		}
		
		/// <summary>
		/// Waits one interval, then sends a single poll if still king. Both success and error
		/// replies go to DethronementPollCallback, which schedules the next round, so the loop
		/// continues until the user is no longer king. If not king at wake-up, clearing the handle
		/// ends the loop here.
		/// </summary>
		IEnumerator DethronementPollCoroutine()
		{
			yield return _waitForSeconds;
			if (IsCurrentKing())
			{
				KingOfTheHillDethronementPollMessage message = new KingOfTheHillDethronementPollMessage();
				RequestBuilder request = new RequestBuilder(message);
				request.WithObserver(this).Perform();
			}
			else
			{
				_dethronementPollCoroutine = null;
			}
			yield break;
		}
		
		public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
		{
			switch (request.RequestMessage.method)
			{
				case "kingOfTheHillDethronementPollProtobuf":
				{
					DethronementPollCallback();
					break;
				}
				
				case "kingOfTheHillMatchmakeUser":
				{
					// After a one-second delay, checks whether the server has placed the user in a
					// bracket.
					CoroutineHelper.DoAfterDelay(1.0f, TryEnterKingOfTheHillWorld);
					break;
				}
				case "kingOfTheHillGetPotentialBracket":
				{
					if (_isMatchmaking)
					{
						CoroutineHelper.DoAfterDelay(1.0f, TryEnterKingOfTheHillWorld);
					}
					else
					{
						// Outside matchmaking, this reply completes a LoadLeaderboard request.
						LoadedLeaderboard(true);
					}
					break;
				}
				
				default:
				{
					break;
				}
			}
		}
		
		public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
		{
			switch (request.RequestMessage.method)
			{
				case "kingOfTheHillDethronementPollProtobuf":
				{
					DethronementPollCallback();
					break;
				}
				
				case "kingOfTheHillEnthronement":
				{
					HandleEnthronementError();
					break;
				}
				
				case "kingOfTheHillMatchmakeUser":
				{
					AddConnectionDialog();
					break;
				}
				
				case "kingOfTheHillGetPotentialBracket":
				{
					// A failure during matchmaking shows the connection dialog; otherwise it is
					// reported as a failed leaderboard load.
					if (_isMatchmaking)
					{
						AddConnectionDialog();
					}
					else
					{
						LoadedLeaderboard(false);
					}
					break;
				}
				
				
				default:
				{
					break;
				}
			}
		}
		
		void HandleEnthronementError()
		{
			if (_delegate != null)
			{
				_delegate.HandleEnthronementError();
			}
		}
		
		public void SetUserLifetimePoints(int lifetimePoints)
		{
			if (_delegate != null)
			{
				_delegate.SetUserLifetimePoints(lifetimePoints);
			}
		}
		
		public int GetUserLifetimePoints()
		{
			int numPoints = 0;
			if (_delegate != null)
			{
				numPoints = _delegate.GetUserLifetimePoints();	
			}
			return numPoints;
		}
		
		/// <summary>
		/// The handle must be cleared first, because StartDethronementPoll refuses to start while
		/// it is set.
		/// </summary>
		void DethronementPollCallback()
		{
			_dethronementPollCoroutine = null;
			if (IsCurrentKing())
			{
				StartDethronementPoll();
			}
		}
		
		/// <summary>
		/// Setting the dethronement flag makes IsCurrentKing return false, which stops further
		/// polling. Dethronement rewards are then granted and a change event queued. Current
		/// progress is used without a null check.
		/// </summary>
		public void OnDethronementSeen()
		{
			KingOfTheHillEventProgress eventProgress = GetCurrentEventProgress();
			eventProgress.SetDialogSeenFlag(KingOfTheHillEventProgress.DialogSeenFlag.DialogSeenFlagDethronement);
			GrantDethronementRewards();
			
			KingOfTheHillDethronementChangeEventMessage message = new KingOfTheHillDethronementChangeEventMessage();
			ChangeEventController.Instance.AddChangeEvent(message);
		}
		
		/// <summary>
		/// The bracket's DethronementRewards property builds the list on each read, with quantities
		/// scaled by DethronementQuantities.
		/// </summary>
		void GrantDethronementRewards()
		{
			KingOfTheHillBracket bracket = GetCurrentBracket();
			List<Belsavel.Rewards.IReward> rewards = bracket.DethronementRewards;
			for (int i = 0; i < rewards.Count; ++i)
			{
				bracket.DethronementRewards[i].Apply();
			}
		}
		
		/// <summary>
		/// Produces one multiplier per bracket interval: the time spent as king divided by the
		/// interval, rounded down, with a minimum of 1. King for 7200 with intervals [3600, 5000]
		/// gives [2, 1]. The list is empty without a bracket or progress, when either time is
		/// unset, or when dethronement precedes enthronement.
		/// </summary>
		public List<int> DethronementQuantities()
		{
			List<int> multipliers = new List<int>();
			
			KingOfTheHillBracket bracket = GetCurrentBracket();
			KingOfTheHillEventProgress eventProgress = GetCurrentEventProgress();
			
			if (bracket == null || eventProgress == null)
			{
				return multipliers;
			}
			long time_as_king = eventProgress.DethronementTime - eventProgress.EnthronementTime;
			
			if (eventProgress.EnthronementTime <= 0 || eventProgress.DethronementTime <= 0 || time_as_king < 0)
			{
				return multipliers;
			}
			
			for (int index = 0; index < bracket.DethronementIntervals.Count; ++index)
			{
				multipliers.Add(Mathf.Max(1, Mathf.FloorToInt((float)time_as_king/(float)bracket.DethronementIntervals[index])));
			}
			return multipliers;
		}
		
		/// <summary>
		/// Returns null when no delegate is configured; the flag and multipliers are passed through
		/// unchanged.
		/// </summary>
		public List<Belsavel.Rewards.IReward> CreateItemRewardList(PuzzleItemRewardListMessage rewardMessage, bool applyItemRewards = false, List<int> multipliers = null)
		{
			if (_delegate != null)
			{
				return _delegate.CreateItemRewardList(rewardMessage, applyItemRewards, multipliers);
			}
			return null;
		}

		public bool ShouldShowKingOfTheHillWorldMapTutorial()
		{
			if (_delegate != null)
			{
				return _delegate.ShouldShowKingOfTheHillWorldMapTutorial();
			}
			return false;
		}
		
		public bool ShouldShowKingOfTheHillSpecialWorldTutorial()
		{
			if (_delegate != null)
			{
				return _delegate.ShouldShowKingOfTheHillSpecialWorldTutorial();
			}
			return false;
		}
		public void ShowKingOfTheHillWorldMapTutorialIfNecessary()
		{
			if (_delegate != null)
			{
				_delegate.ShowKingOfTheHillWorldMapTutorialIfNecessary();
			}
		}
		
		public void ShowKingOfTheHillSpecialWorldTutorialIfNecessary()
		{
			if (_delegate != null)
			{
				_delegate.ShowKingOfTheHillSpecialWorldTutorialIfNecessary();
			}
		}
		
		public void TrackApplicationPause(bool pause)
		{
			if ( _delegate != null)
			{
				_delegate.TrackApplicationPause(pause);
			}
		}
	}
}
