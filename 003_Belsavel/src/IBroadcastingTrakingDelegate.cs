/// <summary>
/// Receives notifications when broadcasting starts and when it stops.
/// </summary>
public interface IBroadcastingTrakingDelegate {
    void TrackStartBroadcasting();
    void TrackStopBroadcasting();
}
