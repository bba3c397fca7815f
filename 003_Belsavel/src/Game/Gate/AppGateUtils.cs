/*
 * Builds the GatePassOptions sets. The default set allows passing by time or by friends, and the
 * favor set also allows gems.
 */
using Belsavel.Gate;

namespace Belsavel.Game.Gate
{
	public class AppGateUtils
	{
		public AppGateUtils ()
		{
		}

        public static GatePassOptions GetDefaultGatePassOptions()
        {
            GatePassOptions options = GatePassOptions.EmptyOptions();
            options.canPassWithTime = true;
            options.canPassWithFriends = true;

            return options;
        }

        /// <summary>
        /// Starts from the default set, so the favor options always include time and friends as
        /// well as gems.
        /// </summary>
        public static GatePassOptions GetGatePassOptionsWithFavor()
        {
            GatePassOptions options = GetDefaultGatePassOptions();
            options.canPassWithGems = true;

            return options;
        }
	}
}
