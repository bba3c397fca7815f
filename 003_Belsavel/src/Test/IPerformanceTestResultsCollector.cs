/*
 * Gathers dialog show times in milliseconds and per-case result messages. Graphics and memory
 * tests are bracketed by a prepare call and an end call, both on a PerformanceTracker. A run is
 * completed through an API request observer.
 */
using Belsavel.PerformanceTracking;
using Belsavel.Core.API;

namespace Belsavel.Test
{
    public interface IPerformanceTestResultsCollector
    {
        void AddDialogShowTimeResults(string dialogName, float showTimeMs);
        void AddTestCaseResults(PerformanceTestResultsMessage testCaseResults);
        void CompleteTestRun(IAPIRequestObserver requestDelegate);
        void EndGraphicsAndMemoryTestWithStatesAndCaption(PerformanceTracker perfTracker, string caption, string testCaseId);
        void MakeTestMessage(TestDataMode testDataMode);
        void PrepareGraphicsAndMemoryTestWithCaption(PerformanceTracker perfTracker, string caption);
    }
}
