using System;
using System.Linq;
using UnityEngine;

namespace Host
{
    public static partial class Program
    {
        static bool _runTests;

        /// <summary>
        /// --run-tests: the test harness's runner joins the game (it waits for the map, then runs the tests and quits).
        /// </summary>
        static void StartTests()
        {
            var runner = new GameObject("TestRunner");
            UnityEngine.Object.DontDestroyOnLoad(runner);
            runner.AddComponent<TestRunner>();
        }

        /// <summary>
        /// A finger touches the tile of slot (col, row) and lifts (row 0 is the top), as for an in-game booster.
        /// </summary>
        public static void Tap(string args)
        {
            var words = args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var board = UnityEngine.Object.FindObjectOfType<Belsavel.Game.AppPuzzleBoard>();
            int col, row;
            if (words.Length != 2 || !int.TryParse(words[0], out col) || !int.TryParse(words[1], out row) || board == null || Camera.main == null)
            {
                Console.WriteLine("[Host] tap COL ROW, while a level is on the board");
                return;
            }
            Vector2 at = Camera.main.WorldToScreenPoint(board.WorldPositionFromGamePosition(col, row));
            Console.WriteLine(string.Format("[Host] tap slot ({0},{1}): screen {2}", col, row, at));
            EngineHost.Swipe(at, at);
        }
    }
}
