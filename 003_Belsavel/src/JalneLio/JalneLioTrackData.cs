namespace Belsavel.JalneLio
{
    /// <summary>
    /// Base class for the hierarchy of track data objects sent by a
    /// JalneLioTracker at its level in the category hierarchy. The fields should
    /// all be filled in before calling JalneLioTracker.LogWithTrackData. It can
    /// be useful to buffer up the data to get a snapshot of the user state at
    /// the time of the log event. The track data should be read-only after
    /// calling Send.
    /// </summary>
    public abstract class JalneLioTrackData
    {
        protected JalneLioTrackData()
        {
        }

        /// <summary>
        /// Tracker defaults to null; Send only logs once a tracker has been assigned.
        /// </summary>
        public JalneLioTracker Tracker
        {
            get;
            set;
        }

        /// <summary>
        /// Send the data to its associated tracker, if one is set.
        /// </summary>
        public void Send()
        {
            // With no tracker set the data is silently dropped, so set Tracker before calling
            // Send.
            if (Tracker != null)
            {
                Tracker.LogWithTrackData(this);
            }
        }
    }
}
