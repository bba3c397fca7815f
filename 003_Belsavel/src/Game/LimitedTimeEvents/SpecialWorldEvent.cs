using UnityEngine;
using System.Collections.Generic;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.UI;
using Belsavel.Puzzle;
using S8ProtoExtensions;
using Belsavel.Core;

namespace Belsavel.Game.LimitedTimeEvents
{
    /// <summary>
    /// Wraps one SpecialWorldEventMessage. Every property reads the message live, and the task list
    /// is built once here, in message order.
    /// </summary>
    public class SpecialWorldEvent : ILimitedTimeEvent
    {
        /// <summary>
        /// Sole source for all event fields. Nothing in this class changes it after construction.
        /// </summary>
        private SpecialWorldEventMessage _eventMessage;

        private List<IAppLimitedTimeEventTask> _tasks = new List<IAppLimitedTimeEventTask>();

        /// <summary>
        /// Task type that IsGlobalEvent compares against.
        /// </summary>
        private const int kGlobalEventTaskType = 3;

        public SpecialWorldEvent(SpecialWorldEventMessage message)
        {
            _eventMessage = message;
            // One task per message entry, in the same order. GetEventTask and GetTaskAtIndex(0)
            // both rely on index 0 being the first task.
            for (int i = 0; i < _eventMessage.tasks.Count; i++)
            {
                IAppLimitedTimeEventTask eventTask = AppLimitedTimeEventTaskFactory.MakeEventTask(_eventMessage.tasks[i]);
                _tasks.Add(eventTask);
            }

            // Starts as the null-object instance so callers always get a non-null value. The
            // setter is private and this class never assigns it again.
            GlobalEventData = NullGlobalEvent.Instance;
        }

        #region Protocol Buffer LimitedTimeEvent

        /* Returns the Event Id */
        public int EventId
        {
            get { return _eventMessage.eventMessage.eventId; }
        }

        /* UTC Timestamp of when the event starts */
        public int StartTime
        {
            get { return _eventMessage.eventMessage.startTime; }
        }

        /* UTC Timestamp of when the event ends */
        public int EndTime
        {
            get { return _eventMessage.eventMessage.endTime; }
        }

        /* minLevel 	required for the player to participate in this event*/
        public int MinLevel
        {
            get { return _eventMessage.eventMessage.minLevel; }
        }

        public int EventType
        {
            get { return _eventMessage.eventMessage.eventType; }
        }

        /* Returns if the current event is a Global Event. */
        public bool IsGlobalEvent
        {
            get
            {
                // Looks the event up through the factory by EventId rather than using this
                // instance, then checks the type of that event's current task. An event whose
                // tasks are all done has none.
                ILimitedTimeEvent currentEvent = LimitedTimeEventListFactory.GetEventById(EventId);
                return currentEvent.GetCurrentTask()?.TaskType == kGlobalEventTaskType;
            }
        }

        /* Returns the global event type of this event. */
        public GlobalEventType GlobalEventType
        {
            get
            {
               return  AppLimitedTimeEventUtil.GlobalEventEventTypeByEventId(EventId);        
            }
        }

        public IGlobalEvent GlobalEventData { get; private set; }

        #endregion

        /* IsUpcomingEvent:  returns if the current time is less than the uctstartime. This is when an event has been defined but has not triggered yet */
        public bool IsUpcomingEvent()
        {
            // Timestamps are int seconds, so Now is cast down before comparing.
            return (int)TimeUtils.Now < StartTime;
        }
        /* isActiveEvent: return if the time is currenttime is greater than the utcstart time, and less than uctendtime */
        public bool IsActiveEvent()
        {
            // Both boundaries count as active, because upcoming uses a strict < on StartTime and
            // expired a strict < on EndTime. Now == StartTime and Now == EndTime are therefore
            // both active.
            return (!IsUpcomingEvent() && !IsExpiredEvent());
        }
        /* isExpiredEvent:  returns if the time is currenttime is greater than the utcendtime. */
        public bool IsExpiredEvent()
        {
            return EndTime < (int)TimeUtils.Now;
        }

        public bool IsAlmostExpiredEvent()
        {
            int almostExpired = AlmostExpiredThreshold;
            // Strict on both ends. With EndTime 10000 and threshold 600 this is true for Now
            // 9401..9999, and false at 9400 and at 10000, even though 10000 still counts as
            // active.
            return ((int)TimeUtils.Now < EndTime && (int)TimeUtils.Now > (EndTime - almostExpired));
        }

        public bool HasUserStarted()
        {
            var savedProgress = GetEventProgress();
            // Seeing the intro dialog is what counts as having started.
            if (savedProgress.HasSeenIntroDialog())
            {
                return true;
            }

            return false;
        }

        public int GetTaskCount()
        {
            return _tasks.Count;
        }

        public ILimitedTimeEventTask GetTaskAtIndex(int taskIndex)
        {
            // An index at or past the task count returns null instead of throwing.
            if (taskIndex < _tasks.Count)
            {
                return _tasks[taskIndex];
            }
            return null;
        }

        public LimitedTimeEventProgress GetEventProgress()
        {
            //need to load the data from the user progress. 
            LimitedTimeEventProgress eventProgress = LimitedTimeEventProgressDictionary.Instance.GetEventProgressById(EventId);
            // This getter has a side effect: the first call for an event id creates and stores a
            // progress record.
            if (eventProgress == null)
            {
                // Only a record created here can be marked expired. A record that already exists
                // keeps its dialog state.
                eventProgress = LimitedTimeEventProgressDictionary.Instance.AddEventProgress(EventId);

                //keep users from seeing the dialog after it has expired
                if (IsExpiredEvent())
                {
                    eventProgress.UpdateDialogSeenState(LimitedTimeEventDialogSeenState.DialogSeenStateExpired);
                }
            }
            
            return eventProgress;
        }

        public bool HasEnoughTimeToStartEventNow()
        {
            // With EndTime 10000 and a minimum of 300, this is true only while Now < 9700.
            return (int)TimeUtils.Now + MinimumSecondsToDisplayEvent < EndTime;
        }

        /* minimum seconds for event to be active so that we can show it in home page*/
        public int MinimumSecondsToDisplayEvent
        {
            get { return _eventMessage.minSecondsToDisplayEvent; }
        }

        /*an event is almost expired if it is within this threshold*/
        public int AlmostExpiredThreshold
        {
            get { return _eventMessage.almostExpiredThreshold; }
        }

        /*if the network is disconnected, and the player completes the task within this seconds of endtime, still consider it a success*/
        public int SecondsForOfflineSuccess
        {
            get { return _eventMessage.secondsForOfflineSuccess; }
        }

        /* in seconds, how long till the next home page popup*/
        public int DialogPopupCooldown
        {
            get { return _eventMessage.dialogPopupCooldown; }
        }

        /*string to display when an event expired dialog is shown*/
        public string EventExpiredLongString
        {
            get { return _eventMessage.eventExpiredLong; }
        }

        public string EventExpiredHeader
        {
            get { return _eventMessage.eventExpiredHeader; }
        }

        public string EventCompletedHeader
        {
            get { return _eventMessage.eventCompletedHeader; }
        }

        public string EventCompleted
        {
            get { return _eventMessage.eventCompleted; }
        }

        public string EventCompletedOfflineString
        {
            get { return _eventMessage.eventCompletedOffline; }
        }

        public string EventIntroString
        {
            get { return _eventMessage.eventIntro; }
        }

        public string EventIntroHeaderString
        {
            get { return _eventMessage.eventIntroHeader; }
        }

        public string EventExpiringString
        {
            get { return _eventMessage.eventExpiring; }
        }
        public string EventExpiringHeaderString
        {
            get { return _eventMessage.eventExpiringHeader; }
        }

        public string EventLockedHeaderString
        {
            get { return _eventMessage.eventLockedHeader; }
        }

        public string EventLockedDescriptionString
        {
            get { return _eventMessage.eventLockedDescription; }
        }

        public string RewardDescriptionString
        {
            get { return _eventMessage.rewardsDescription; }
        }

        public string EventConnectionHeaderString
        {
            get { return _eventMessage.eventConnectionHeader; }
        }

        public string EventConnectToGainPrizeImageFileNameString
        {
            get { return _eventMessage.eventConnectToGainPrizeImage; }
        }

        /// <summary>
        /// Reads the same message field as EventConnectToGainPrizeImageFileNameString, so both
        /// names always return the same value.
        /// </summary>
        public string EventConnectToGainPrizeImageFilenameString
        {
            get { return _eventMessage.eventConnectToGainPrizeImage; }
        }

        public string EventCompleteLeftImageFilenameString
        {
            get { return _eventMessage.eventCompleteLeftImage; }
        }

        public string EventCompleteRightImageFilenameString
        {
            get { return _eventMessage.eventCompleteRightImage; }
        }

        public string EventLockedImageFilenameString
        {
            get { return _eventMessage.eventLockedImage; }
        }

        public string EventExpiredImageFilenameString
        {
            get { return _eventMessage.eventExpiredImage; }
        }

        public string EventExpiringImageFilenameString
        {
            get { return _eventMessage.eventExpiringImage; }
        }

        public string EventTimerBackgroundImageFilenameString
        {
            get { return _eventMessage.eventTimerBackgroundImage; }
        }

        public string EventRewardImageFilenameString
        {
            get { return _eventMessage.rewardImage; }
        }

        public bool EventIconIsAnimated
        {
            get { return _eventMessage.isIconAnimated; }
        }

        public bool EventExitIconIsAnimated
        {
            get { return _eventMessage.isExitIconAnimated; }
        }

        public string EventExitIconPrefabNameString
        {
            get { return _eventMessage.exitIconPrefabName; }
        }

        public string EventEnterIconPrefabNameString
        {
            get { return _eventMessage.enterIconPrefabName; }
        }

        public string EventExitIconImageFilenameString
        {
            get { return _eventMessage.exitIconImage; }
        }

        public string EventIconImageFilenameString
        {
            get { return _eventMessage.iconImage; }
        }
        
        public int FavorRewards 
        { 
            get { return _eventMessage.favorRewards; } 
        }

        public PuzzleItemRewardListMessage RewardsMessage 
        { 
            get { return _eventMessage.rewardListMessage; } 
        }

        public string EventRegionImageFilenameString
        {
            get { return _eventMessage.regionImage; }
        }

        /*Something you achieved message:  */
        public string RewardSuccessDescription
        {
            get { return _eventMessage.rewardSuccessDescription; }
        }

        public string EventStartDialogPrefabName
        {
            get { return _eventMessage.eventStartDialogPrefabName; }
        }

        /*optional prefab override*/
        public string EventExpiringDialogPrefabName
        {
            get { return _eventMessage.eventExpiringDialogPrefabName; }
        }

        /*optional prefab override*/
        public string EventExpiredDialogPrefabName
        {
            get { return _eventMessage.eventExpiredDialogPrefabName; }
        }

        public DisplayInfoHelpListMessage EventFAQInfoListMessage
        {
            get { return _eventMessage.eventFAQInfoListMessage; }
        }

        public string EventFAQTitle
        {
            get { return _eventMessage.eventFAQTitle; }
        }

        public string CommunityBasketImageName
        {
            get { return _eventMessage.communityBasketImage; }
        }

        /*title header of the leaderboard. */
        public string LeaderboardHeaderImageName
        {
            get { return _eventMessage.leaderboardHeaderImage; }
        }
           
        /*image of yourself or your team before the leaderboard*/
        public string TeamImageName
        {
            get { return _eventMessage.teamImage; }
        }


        /* MOTD */
        public string MotdTeamImageName
        {
            get { return _eventMessage.motdTeamImage; }
        }

        public string MotdPersonalImageName
        {
            get { return _eventMessage.motdPersonalImage; }
        }

        public string MotdLeaderboardImageName
        {
            get { return _eventMessage.motdLeaderboardImage; }
        }

        public string MotdCommunityImageName
        {
            get { return _eventMessage.motdCommunityImage; }
        }

        /* KOH Event specfic images */

        public string KohRewardCharacterImageName
        {
            get { return _eventMessage.kohRewardCharacterImage; }
        }

        public string KohCharacterImageName
        {
            get { return _eventMessage.kohCharacterImage; }
        }

        public string KohNewKingBackgroundImageName
        {
            get { return _eventMessage.kohNewKingBackgroundImage; }
        }

        public string KohEventEndImageName { 
            get  { return _eventMessage.kohEventEndImage; } 
        }

        public string KohCharacterWinImageName
        {
            get { return _eventMessage.kohCharacterWinImage; }
        }

        public string KohCharacterLoseImageName
        {
            get { return _eventMessage.kohCharacterLoseImage; }
        }      

        public bool HasRewards()
        {
            // False when the list is null or empty.
            return (RewardsMessage != null) && (RewardsMessage.values.Length > 0);
        }

        public bool HasRelevantDataDownloaded()
        {
            // True only when every task reports its data downloaded. With no tasks it is true.
            for (int i = 0; i < _tasks.Count; i++)
            {
                if (!_tasks[i].HasRelevantDataDownloaded())
                    return false;
            }

            return true;
        }

        public IAppLimitedTimeEventTask GetEventTask()
        {
            // The first task, or null when the message had no tasks.
            if (_tasks.Count > 0)
                return _tasks[0];
            return null;
        }
    }
}
