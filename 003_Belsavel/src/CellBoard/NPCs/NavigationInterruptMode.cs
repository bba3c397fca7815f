/*
 * Two enums: the kinds of NPC waypoint, with None as the zero value, and four ways an NPC's
 * navigation can be interrupted.
 */
namespace Belsavel.CellBoard.NPCs
{
    public enum NPCWaypointType
    {
        None,
        Chair,
        Counter,
        DoorEntry,
        DoorExit,
        Host,
        BakerCounter,
        Appliance,
        Road,
        Pantry,
    }

    public enum NavigationInterruptMode
    {
        Pause,
        Resume,
        Restart,
        Stop,
    }
}
