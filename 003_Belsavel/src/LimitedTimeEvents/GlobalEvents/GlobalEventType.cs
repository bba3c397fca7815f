/*
 * Global event kinds; EventTypeNone is zero, so a default value means no global event.
 */
namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public enum GlobalEventType
    {
        EventTypeNone           = 0,
        EventTypePersonal       = 1,
        EventTypeCommunity      = 2,
        EventTypeLeaderboard    = 3,
        EventTypeTeam           = 4
    }
}
