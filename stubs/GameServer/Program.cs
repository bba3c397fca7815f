// Game server stand-in: command line start of the loopback game server.
using System;
using System.Threading;

namespace GameServerStandIn
{
    public static class Program
    {
        /// <summary>
        /// dotnet run --project stubs/GameServer [-- --port 8888] [--fail none|no-answer|empty|failed|maintenance] [--data DIR]
        /// </summary>
        public static int Main(string[] args)
        {
            int port = GameServer.DefaultPort;
            string data = null;
            var failure = FailureMode.None;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": data = args[i + 1]; break;
                    case "--fail": failure = GameServer.ParseFailure(args[i + 1]); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            using (var server = new GameServer(port, data) { Failure = failure })
            {
                server.Start();
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.Wait();
            }
            return 0;
        }
    }
}
