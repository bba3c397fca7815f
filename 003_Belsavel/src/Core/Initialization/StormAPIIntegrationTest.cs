/*
 * Runs a Unity integration test that sends numRequests API requests. For each one it randomly
 * picks blocking or non-blocking and whether the HTTP layer is swapped for a factory that never
 * completes. Each request registers this component as its observer, so the success and error
 * callbacks update the tallies, which are split by the request's IsBlockingCall flag. After every
 * callback VerifyTestPassed waits until responses equal sends, then reports pass or fail with both
 * tallies. The factory choice is global state in HttpRequestFactoryLocator and stays at whatever
 * the last iteration set.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.API;
using UnityEngine;

/// <summary>
/// Testing blocking and nonblocking calls, as well as regular and timing out calls
/// </summary>
namespace Belsavel.Core.Initialization
{
    public class StormAPIIntegrationTest : MonoBehaviour, IAPIRequestObserver
    {
        /// <summary>
        /// Set in the inspector; with 0 the loop sends nothing and neither pass nor fail is ever
        /// reported.
        /// </summary>
        public int numRequests;

        [ReadOnly]
        public RequestTestInfo blockingCallResults;

        [ReadOnly]
        public RequestTestInfo nonBlockingCallResults;

        /// <summary>
        /// Replaces both tallies, so calling it again discards counts from an earlier run, even
        /// though callbacks from that run can still arrive.
        /// </summary>
        public void StartTest()
        {
            blockingCallResults = new RequestTestInfo();
            nonBlockingCallResults = new RequestTestInfo();
            for (int i = 0; i < numRequests; ++i )
            {
                // Random.Range with int bounds excludes the upper bound, so this is true for one
                // of 0, 1, 2, giving about a one-in-three chance of a blocking request.
                bool isBlocking = (UnityEngine.Random.Range(0, 3) == 0);
                // Likewise true for one of five values, so about 20% of requests use the
                // never-finishing factory.
                bool isTimingOut = (UnityEngine.Random.Range(0, 5) == 0);
                if (isTimingOut)
                {
                    // The locator factory is global, so the choice made here also applies to any
                    // other request issued while it is set.
                    HttpRequestFactoryLocator.SetFactory(new AlwaysTimeoutHttpRequestFactory());
                }
                else
                {
                    HttpRequestFactoryLocator.SetFactory(new HttpRequestFactory());
                }

                if (isBlocking)
                {
                    PerformBlockingRequest();
                }
                else
                {
                    PerformNonBlockingRequest();
                }
            }
        }

        private void PerformBlockingRequest()
        {
            IAPIRequest request = new GetNewsMessage ();
            var requestBuilder = new RequestBuilder(request);
            requestBuilder
                .WithObserver(this)
                .Perform();

            // The send is counted only after Perform returns, so a callback that fires during
            // Perform runs before this increment.
            blockingCallResults.numRequestsSent++;
        }

        private void PerformNonBlockingRequest()
        {
            // Sent through the non-blocking path and counted in nonBlockingCallResults, but the
            // response is sorted by the request's own IsBlockingCall flag.
            IAPIRequest request = new OrderBoardUpdateTicketsMessage(false);
            var requestBuilder = new RequestBuilder(request);

            requestBuilder.WithObserver(this)
                .Perform();

            nonBlockingCallResults.numRequestsSent++;
        }

        /// <summary>
        /// The total over both tallies; VerifyTestPassed compares it with the number of responses.
        /// </summary>
        public int NumRequestsSent { get { return nonBlockingCallResults.numRequestsSent + blockingCallResults.numRequestsSent; } }
        public int NumPassedRequests   { get { return blockingCallResults.numPassedRequests + nonBlockingCallResults.numPassedRequests; } }
        public int NumFailedRequests   { get { return blockingCallResults.numFailedRequests + nonBlockingCallResults.numFailedRequests; } }
        /// <summary>
        /// Timed-out requests that never call back keep this below NumRequestsSent, so no verdict
        /// is reached while any are still outstanding.
        /// </summary>
        public int NumResponsesReceived   { get { return NumPassedRequests + NumFailedRequests; } }

        #region IAPIRequestObserver Members

        public void OnAPIRequestSuccess (IAPIRequest request, ResponseMessage response)
        {
            // Success callbacks that arrive while no sends are counted are dropped; the error
            // callback has no such check.
            if (NumRequestsSent == 0)
            {
                return;
            }

            if (request.IsBlockingCall ()) {
                blockingCallResults.numPassedRequests++;
            }
            else {
                nonBlockingCallResults.numPassedRequests++;
            }
            VerifyTestPassed ();
        }

        public void OnAPIRequestError (IAPIRequest request, ResponseMessage response)
        {
            if (request.IsBlockingCall ()) {
                blockingCallResults.numFailedRequests++;
            }
            else {
                nonBlockingCallResults.numFailedRequests++;
            }
            VerifyTestPassed ();
        }

        #endregion

        /// <summary>
        /// Decides only once every sent request has answered. For example, with 4 sent, 3 passed
        /// and 1 failed, the counts match and the test fails with both breakdowns; with 4 sent and
        /// 4 passed, it passes.
        /// </summary>
        private void VerifyTestPassed()
        {
            if (NumResponsesReceived != NumRequestsSent)
            {
                return;
            }
            
            if (NumPassedRequests == NumRequestsSent)
            {
                global::IntegrationTest.Pass (gameObject);
            } 
            else 
            {
                global::IntegrationTest.Fail (gameObject, string.Format ("Blocking: {0}\nNon Blocking: {1}", blockingCallResults, nonBlockingCallResults));
            }
        }
    }

    /// <summary>
    /// Serializable so Unity can store and show the three counters on the component.
    /// </summary>
    [Serializable]
    public class RequestTestInfo
    {
        public int numRequestsSent = 0;
        public int numPassedRequests = 0;
        public int numFailedRequests = 0;

        public RequestTestInfo ()
        {
        }

        /// <summary>
        /// For example, "Requests Sent: 3. Passed: 2. Failed: 1".
        /// </summary>
        public override String ToString ()
        {
            return string.Format("Requests Sent: {0}. Passed: {1}. Failed: {2}", numRequestsSent, numPassedRequests, numFailedRequests);
        }
    }
}
