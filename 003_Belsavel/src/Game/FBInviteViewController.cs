using Belsavel.Core;

namespace Belsavel.Game
{
    /// <summary>
    /// FB invite view controller.
    /// </summary>
    public class FBInviteViewController
    {
        /// <summary>
        /// Starts the friend invite through the shared helper, which shows a processing view until
        /// it ends.
        /// </summary>
        public void Invite ()
        {
            AppFacebookHelper.Instance.Invite ();
        }
    }
}
