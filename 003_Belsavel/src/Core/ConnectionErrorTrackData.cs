/*
 * Holds one connection-error record; ConnectionErrorTracker fills every field from a failed
 * request and its response, then turns the fields into strings in schema order.
 */
using Belsavel.JalneLio;

namespace Belsavel.Core
{
    public class ConnectionErrorTrackData : JalneLioTrackData
    {
        public string method;
        public int errorType;
        public int code;
        public string message;
        public bool isConnectionError;
        public bool isMaintenanceError;
        public bool isSyncError;
        public bool forceConnectionErrorDialog;
        public int numConnectionErrors;
        public long requestStartTime;
        public long currentTime;
        public long requestTimeout;
    }
}
