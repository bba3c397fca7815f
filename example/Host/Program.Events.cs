using System;
using GameServerStandIn;

namespace Host
{
    public static partial class Program
    {
        /// <summary>
        /// clock SECONDS: time passes (or goes back) on the in-process server stand-in's clock, and the game's clock,
        /// which is the server's, follows it as its next login would set it.
        /// </summary>
        static void Clock(string args)
        {
            long seconds;
            if (_server == null || !long.TryParse(args, out seconds))
            {
                Console.WriteLine("[Host] clock SECONDS, with the server in this process");
                return;
            }
            PlayerState.ClockOffset += seconds;
            Belsavel.Core.TimeUtils.timeSkew += seconds;
            Console.WriteLine(string.Format("[Host] clock moved {0} s: server time {1}", seconds, PlayerState.UnixTime));
        }
    }
}
