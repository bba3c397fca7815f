/*
 * A tutorial step that grants the replay event's initial token bonus. On entering, it finishes at
 * once if the bonus was already received or no replay event is running. Otherwise it credits the
 * tokens, queues a change event, marks the bonus as received, starts the free-token animation and
 * waits for FreeReplayTokensGiven. When that event fires, the step waits one second and then
 * finishes the tutorial. Leaving the step removes the handler.
 */
using System.Collections;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.ReplayEvent;
using Belsavel.Puzzle; 
using UnityEngine;

namespace Belsavel.Game
{
	public class TutorialActionGiveReplayTokens : TutorialActionDialog
	{
		private bool _didFinishAnimatingTokens;
		
		public override void SetupWithMessage(ProtobufMessage message_)
		{
		}
		
		public override void OnStepEnter(AppPuzzleBoard board)
		{
			if(PuzzleUserInfo.Instance.ReceivedReplayEventInitialBonus || ReplayEventManager.Instance.GetCurrentReplayEvent() == null)
			{
				_didFinishAnimatingTokens = true;
				ActionCompleted();
			}
			else
			{
				int tokensGiven = AppConstants.Instance.ReplayEventInitialTokenBonus;
				GainTokens(tokensGiven);
				
				// listen for flying tokens changes
				Game.TutorialAction.FreeReplayTokensGiven += ReplayTokensGiven;
				Game.TutorialAction.StartReplayEventFreeTokensAnimation(tokensGiven);
			}
		}
		
		public override void OnStepExit(AppPuzzleBoard board)
		{
			CleanUp();
		}

		public void ReplayTokensGiven()
		{
			_didFinishAnimatingTokens = true;
			CoroutineHelper.StartCoroutine(AdvanceAfterDelay());
		}

		public IEnumerator AdvanceAfterDelay()
		{
			yield return new WaitForSeconds(1f);
			ActionCompleted();
		}

		public void GainTokens(int bonusAmount)
		{
			IReplayEvent currentEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
			ReplayEventManager.Instance.GainCachedReplayEventProgress(currentEvent, bonusAmount);
			
			ReplayEventGainInitialProgressBonusChangeEventMessage gainEvent = new ReplayEventGainInitialProgressBonusChangeEventMessage();
			gainEvent.bonusAmount = bonusAmount;
			gainEvent.eventId = currentEvent.EventId;
			// StartTime is cast to int to fit the message field.
			gainEvent.startTime = (int) currentEvent.StartTime;
			ChangeEventController.Instance.AddChangeEvent(gainEvent);
			// Setting this flag makes later OnStepEnter calls skip the grant.
			PuzzleUserInfo.Instance.ReceivedReplayEventInitialBonus = true;
		}
		
		public override TutorialActionType ActionType()
		{
			return TutorialActionType.TutorialActionTypeGiveReplayTokens;
		}
		
		/// <summary>
		/// Finishes the tutorial only once the token animation has ended or was skipped. Earlier
		/// calls are ignored.
		/// </summary>
		public override void ActionCompleted()
		{
			if (_didFinishAnimatingTokens)
			{
				Tutorial.Instance.CleanUpAndFinish();
			}
		}
		
		public override void CleanUp()
		{
			Game.TutorialAction.FreeReplayTokensGiven -= ReplayTokensGiven;
		}
	}
}
