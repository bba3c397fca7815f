/*
 * Runs from its own Start as one coroutine that waits frame by frame for the world map, then steps
 * through the performance cases and the integration tests one after another and quits at the end.
 * The performance provider is handed this object as both its results collector and its test
 * configurator, so the cases call back into the Prepare and End methods below. Those two methods
 * share the three snapshot fields: Prepare must run before End, or End measures from zero, that
 * is, from startup. All output goes to the console with a "[Tests]" prefix.
 */
using System;
using System.Collections;
using System.Linq;
using Belsavel.Core.API;
using Belsavel.Core.Initialization;
using Belsavel.Game;
using Belsavel.PerformanceTracking;
using Belsavel.Test;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// The outside test harness's part (host --run-tests): once the game shows its map, runs the performance test
    /// provider's cases in order as coroutines and prints each result it is handed, then starts the game's
    /// integration-test components and prints their IntegrationTest pass or fail; then quits the application.
    /// </summary>
    public class TestRunner : MonoBehaviour, IPerformanceTestResultsCollector, IPerformanceTestConfigurator
    {
        /// <summary>
        /// Copied into the Storm API test's numRequests before its StartTest is called.
        /// </summary>
        const int StormApiRequests = 10;
        // Seconds a test may take to give its verdict (the integration test runner's default).
        const float IntegrationTestTimeout = 5f;

        /// <summary>
        /// Snapshot taken by PrepareGraphicsAndMemoryTestWithCaption and read by
        /// EndGraphicsAndMemoryTestWithStatesAndCaption.
        /// </summary>
        float _start;
        int _startFrame;
        float _startGameTime;

        /// <summary>
        /// A fixed two seconds, whichever case asks.
        /// </summary>
        public float FPSTrackingSeconds
        {
            get { return 2f; }
        }

        void Start()
        {
            // A coroutine, so the waits in Run can span frames.
            StartCoroutine(Run());
        }

        IEnumerator Run()
        {
            // This wait has no limit; it lasts as long as the map is not up.
            while (!MapIsUp())
            {
                yield return null;
            }
            var provider = new AppPerformanceTestsProvider { ResultsCollector = this, TestConfigurator = this };
            var cases = provider.GetTestCases();
            // StartCoroutine returns a coroutine that the loop yields on, so each case finishes
            // before the next starts. With three cases, the second prints "performance case 2/3
            // <method>: started".
            for (int i = 0; i < cases.Count; i++)
            {
                // Unscaled real time, so a changed Time.timeScale does not skew the duration
                // printed.
                float start = Time.realtimeSinceStartup;
                Console.WriteLine(string.Format("[Tests] performance case {0}/{1} {2}: started", i + 1, cases.Count, cases[i].Method.Name));
                yield return StartCoroutine(cases[i]());
                Console.WriteLine(string.Format("[Tests] performance case {0}/{1} {2}: finished in {3:0.0} s", i + 1, cases.Count, cases[i].Method.Name, Time.realtimeSinceStartup - start));
            }

            var api = new GameObject("StormAPIIntegrationTest").AddComponent<StormAPIIntegrationTest>();
            api.numRequests = StormApiRequests;
            yield return StartCoroutine(RunIntegrationTest(api.gameObject, api.StartTest));
            // The component type is passed, so RunIntegrationTest adds it itself, and the start
            // action does nothing.
            yield return StartCoroutine(RunIntegrationTest(new GameObject("DeserializationTestComponent"), () => { }, typeof(DeserializationTestComponent)));
            Console.WriteLine("[Tests] run finished");
            Application.Quit();
        }

        static bool MapIsUp()
        {
            var app = FindObjectOfType<ApplicationController>();
            // The && chain stops at the first false test, so WorldMapController is only read on a
            // found controller and MapIsActive only on a non-null one.
            return app != null && app.IsCurrentState(ApplicationStateBehaviourMap.stateName) && app.WorldMapController != null && app.WorldMapController.MapIsActive;
        }

        /// <summary>
        /// Starts one integration test (its component added, its start called) and waits for its verdict; an exception it
        /// logs, or no verdict within the test's timeout, fails it, as the harness does.
        /// </summary>
        IEnumerator RunIntegrationTest(GameObject test, Action start, Type component = null)
        {
            // A verdict is seen as growth of IntegrationTest.Results, and the entry at this index
            // is this test's. With one result already there, the loop waits for a count of 2 and
            // reads Results[1].
            int verdicts = IntegrationTest.Results.Count;
            string exception = null;
            // Hooked before the component is added, so exceptions logged while it is added or runs
            // are caught; only the first one is kept.
            Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Exception && exception == null) exception = text; };
            Application.logMessageReceived += onLog;
            Console.WriteLine("[Tests] integration test " + test.name + ": started");
            if (component != null)
            {
                test.AddComponent(component);
            }
            try
            {
                start();
            }
            catch (Exception e)
            {
                // An exception thrown by start itself fails the test with its type name and
                // message.
                exception = e.GetType().Name + ": " + e.Message;
            }
            // The deadline is in scaled game time, five seconds after start returns.
            float timeout = Time.time + IntegrationTestTimeout;
            // The wait ends on the first of: a new verdict, an exception, or the deadline.
            while (IntegrationTest.Results.Count == verdicts && exception == null && Time.time < timeout)
            {
                yield return null;
            }
            Application.logMessageReceived -= onLog;
            // If a verdict arrived, it wins even when an exception was also seen.
            string verdict = IntegrationTest.Results.Count > verdicts ? IntegrationTest.Results[verdicts]
                : "failed: " + test.name + ": " + (exception ?? "timed out after " + IntegrationTestTimeout + " s");
            Console.WriteLine("[Tests] integration test " + test.name + ": " + verdict);
            // Destroying the GameObject also removes the test component on it.
            Destroy(test);
        }

        public void PrepareGraphicsAndMemoryTestWithCaption(PerformanceTracker perfTracker, string caption)
        {
            _start = Time.realtimeSinceStartup;
            _startFrame = Time.frameCount;
            _startGameTime = Time.time;
            // perfTracker may be null, and then only time, frames and game time are recorded.
            if (perfTracker != null)
            {
                perfTracker.Flush();
            }
            if (!string.IsNullOrEmpty(caption))
            {
                Console.WriteLine("[Tests] " + caption);
            }
        }

        public void EndGraphicsAndMemoryTestWithStatesAndCaption(PerformanceTracker perfTracker, string caption, string testCaseId)
        {
            float seconds = Time.realtimeSinceStartup - _start;
            int frames = Time.frameCount - _startFrame;
            // Each tracked span prints as "key xcount seconds"; with no tracker or no spans, the
            // ", tracked" part is left out.
            string spans = perfTracker == null ? "" : string.Join(", ", perfTracker.Spans.Select(s => string.Format("{0} x{1} {2:0.00} s", s.Key, s.Value.Count, s.Value.TotalSeconds)));
            // For example, 120 frames in 2.0 s prints 60 fps. Zero elapsed seconds gives 0 fps
            // rather than infinity. Bytes are divided by 1048576 to get MB.
            Console.WriteLine(string.Format("[Tests] result {0}: {1} {2} frames in {3:0.0} s ({4:0} fps), {5:0.0} s of game time, {6:0.0} MB managed memory{7}",
                testCaseId, caption, frames, seconds, seconds > 0 ? frames / seconds : 0, Time.time - _startGameTime, GC.GetTotalMemory(false) / 1048576.0,
                spans.Length > 0 ? ", tracked " + spans : ""));
        }

        public void AddDialogShowTimeResults(string dialogName, float showTimeMs)
        {
            Console.WriteLine(string.Format("[Tests] dialog {0} shown in {1:0} ms", dialogName, showTimeMs));
        }

        public void AddTestCaseResults(PerformanceTestResultsMessage testCaseResults)
        {
            // Only the case id is printed from the message.
            Console.WriteLine("[Tests] result " + testCaseResults.testCaseId);
        }

        public void MakeTestMessage(TestDataMode testDataMode)
        {
        }

        public void CompleteTestRun(IAPIRequestObserver requestDelegate)
        {
        }
    }
}
