/*
 * Wraps a task message for a global event, an event that has no world of its own. For that reason
 * WorldId is 0, WorldPrefabName is empty, CanCompleteTask is false and HasRelevantDataDownloaded
 * is true. The event type, goal type, blacklisted levels and multiplier tiers are read from the
 * message, and the last two are cached on first access.
 */
using Belsavel.Core;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using System.Collections.Generic;

namespace Belsavel.Game.LimitedTimeEvents
{
public class GlobalEventEventTask : IAppLimitedTimeEventTask
{
    private bool _isDownloaded;
    private AppLimitedTimeEventTaskMessage _message;
    private HashSet<int> _blackListedLevels;
    private int[] _pointMultiplierTiers;

    public GlobalEventEventTask(AppLimitedTimeEventTaskMessage taskMessage)
    {
        _message = taskMessage;
    }

    public int WorldId
    {
        get
        {
            // A value of 0 makes GetLimitedTimeEventWorldId return 0 for global events, the same
            // as for a missing event.
            return 0;
        }
    }

    public int TaskIndex
    {
        get
        {
            return _message.taskMessage.taskId;
        }
    }

    public int TaskType
    {
        get
        {
            return _message.taskMessage.taskType;
        }
    }

    public string WorldPrefabName
    {
        get
        {
            return string.Empty;
        }
    }

    public bool CanCompleteTask()
    {
        return false;
    }

    public bool HasRelevantDataDownloaded()
    {
        return true;
    }

    public GlobalEventType EventType
    {
        get
        {
            return (GlobalEventType)_message.globalEventType;
        }
    }

    public int GoalType
    {
        get
        {
            return _message.globalEventGoalType;
        }
    }

    public HashSet<int> BlackListedLevels
    {
        get {
            // Built only once, on first read. A null id array gives an empty set, so Contains is
            // always safe to call.
            if (_blackListedLevels == null) {
                _blackListedLevels = new HashSet<int>();
                if (_message.blackListedLevelIds != null)
                {
                    for (int i = 0; i < _message.blackListedLevelIds.Length; i++)
                    {
                        _blackListedLevels.Add(_message.blackListedLevelIds[i]);
                    }
                }
            }
            return _blackListedLevels;
        }
    }

    public int[] PointMultiplierTiers
    {
        get {
            // Stays null when the message has no tiers, so each read checks the message again.
            if (_pointMultiplierTiers == null) {
                _pointMultiplierTiers = _message.pointMultiplierTiers;
            }
            return _pointMultiplierTiers;
        }
    }
}
}
