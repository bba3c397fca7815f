/*
 * Supplies test cases as functions that return an IEnumerator, so each call yields a new iterator.
 * Also handles login and gives a user identifier for each test data mode, and holds settable
 * collector and configurator references.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Test
{
    public interface IPerformanceTestCaseProvider
    {
        List<Func<System.Collections.IEnumerator>> GetTestCases();
        bool HandleLoginSuccessResponse(TestDataMode testDataMode);
        IPerformanceTestResultsCollector ResultsCollector { get; set; }
        IPerformanceTestConfigurator TestConfigurator { get; set; }
        string GetTestUserIdentifier(TestDataMode testDataMode);
    }
}
