/*
 * Property bag for one sign-on funnel step, built on JalneLioTrackData. Every property is a plain
 * auto-property with no checks, so a caller sets only the subset that applies.
 */
using Belsavel.JalneLio;

namespace Belsavel.Core.SocialSignOn
{
    /// <summary>
    /// One step of a social sign-on funnel, logged by JalneLioSocialSignOnTracker.
    /// </summary>
    public class JalneLioSocialSignOnTrackData : JalneLioTrackData
    {
        /// <summary>
        /// When a step leaves them unset, the booleans read false and the strings read null.
        /// </summary>
        public bool IsFunnelStart { get; set; }
        public string Channel { get; set; }
        public string ViewName { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public bool IsFBConnected { get; set; }
        public bool IsGCConnected { get; set; }
        public bool IsGooglePlayConnected { get; set; }
        public bool IsOffline { get; set; }
        public string SuccessInfo { get; set; }
        public string ErrorInfo { get; set; }
    }
}
