/*
 * Runs the change-event and API request code on the engine host with the HTTP layer replaced by
 * test factories, so no server answers. One test makes every request fail to start and checks that
 * the observer's error arrives only after the configured retries. The other queues versioned
 * events in one controller and disposes it. It then checks that a second controller reloads them
 * from the cache and posts them in a single applyChanges request. Each test gives the host a new
 * temporary data folder and restores the located factory, API and controller at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Initialization;
using UnityEngine;
using Xunit;

[Collection("EngineHost")]
public class ChangeEventTests
{
    /// <summary>
    /// Keeps what the game would post and never answers, so the request stays in flight.
    /// </summary>
    private class CapturingHttpRequestFactory : IHttpRequestFactory
    {
        /// <summary>
        /// Each entry pairs the request's URL with its body, so the test can check both the message
        /// type named in the URL and the events decoded from the bytes.
        /// </summary>
        public readonly List<KeyValuePair<string, byte[]>> Posts = new List<KeyValuePair<string, byte[]>>();

        public IHttpRequest MakeHttpRequest(IRequest request, byte[] data, Dictionary<string, string> headers)
        {
            Posts.Add(new KeyValuePair<string, byte[]>(request.Url, data));
            // A request that times out instead of completing keeps the flush pending, so the test
            // reads what was posted without any response being handled.
            return new TimeoutHttpRequest();
        }
    }

    /// <summary>
    /// A request whose HTTP request cannot be started.
    /// </summary>
    private class FailingHttpRequestFactory : IHttpRequestFactory
    {
        public IHttpRequest MakeHttpRequest(IRequest request, byte[] data, Dictionary<string, string> headers)
        {
            throw new InvalidOperationException("the request could not start");
        }
    }

    private class RecordingObserver : IAPIRequestObserver
    {
        public ResponseMessage Error;
        public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response) { }
        public void OnAPIRequestError(IAPIRequest request, ResponseMessage response) { Error = response; }
    }

    [Fact]
    public void ARequestThatCannotStartReportsAnErrorAfterItsRetries()
    {
        // A new GUID-named folder per run means no cache left by an earlier run is found.
        EngineHost.Init(Path.Combine(Path.GetTempPath(), "belsavel-ce-tests-" + Guid.NewGuid().ToString("N")), Path.GetTempPath());
        ProtobufInit.Initialize();
        HttpRequestFactoryLocator.SetFactory(new FailingHttpRequestFactory());
        IStormAPI previousAPI = null;
        // GetAPI may throw when no API is located yet; previousAPI then stays null, and null is
        // what finally restores.
        try { previousAPI = StormAPILocator.GetAPI(); } catch (Exception) { }
        try
        {
            var api = new StormAPI();
            var settings = ScriptableObject.CreateInstance<StormAPISettings>();
            // As the game's StormAPISettings.json sets it.
            settings.numRetriesOnConnError = 2;
            api.Init(null, settings);
            StormAPILocator.SetAPI(api);

            var observer = new RecordingObserver();
            var message = new ApplyChangesMessage { RequestMessage = new RequestMessage("applyChanges") };
            new RequestBuilder(message).WithObserver(observer).Perform();
            // Steps the engine for up to 200 frames of 0.02 s, sleeping 5 ms between them, so the
            // retries have time to run; the loop stops as soon as the error arrives.
            for (int frame = 0; frame < 200 && observer.Error == null; frame++)
            {
                System.Threading.Thread.Sleep(5);
                EngineHost.Step(0.02f);
            }

            Assert.NotNull(observer.Error);
            // With two retries on connection errors, the request's count is 2 by the time the
            // error is reported.
            Assert.Equal(2, message.RequestMessage.numConnectionErrors);
        }
        finally
        {
            HttpRequestFactoryLocator.SetFactory(null);
            StormAPILocator.SetAPI(previousAPI);
        }
    }

    [Fact]
    public void EventsAreVersionedKeptAcrossARestartAndFlushedInOneApplyChanges()
    {
        EngineHost.Init(Path.Combine(Path.GetTempPath(), "belsavel-ce-tests-" + Guid.NewGuid().ToString("N")), Path.GetTempPath());
        ProtobufInit.Initialize();
        var http = new CapturingHttpRequestFactory();
        HttpRequestFactoryLocator.SetFactory(http);
        IStormAPI previousAPI = null;
        IChangeEventController previousController = null;
        try { previousAPI = StormAPILocator.GetAPI(); previousController = ChangeEventControllerLocator.Get(); } catch (Exception) { }
        try
        {
            var api = new StormAPI();
            StormAPILocator.SetAPI(api);
            var settings = ScriptableObject.CreateInstance<ChangeEventControllerSettings>();

            var first = new GameObject("ChangeEventController").AddComponent<ChangeEventController>();
            first.Init(api, null, settings);
            var events = new[] { "a", "b", "c" }.Select(key => new TrackerChangeEventMessage { key = key }).ToArray();
            foreach (var changeEvent in events)
            {
                first.AddChangeEvent(changeEvent);
            }
            // Versions start at 1 with an empty cache and rise by one for each added event.
            Assert.Equal(new uint[] { 1, 2, 3 }, events.Select(e => e.ChangeEventMessage.version));
            first.Dispose();

            // A new controller (as after a restart) finds the queue in its cache and flushes it.
            var second = new GameObject("ChangeEventController").AddComponent<ChangeEventController>();
            second.Init(api, null, settings);
            api.Init(second, null);
            // 4 follows the cached versions 1 to 3, which shows that both the queue and its
            // counter survived the dispose.
            Assert.Equal(4u, second.NextChangeEventVersion);
            second.FlushChangeEvents(false);

            // All three events go out in one post: the flush batches the whole queue rather than
            // sending each event on its own.
            var post = Assert.Single(http.Posts);
            Assert.Contains("messageType=Belsavel.Core.API.ApplyChangesMessage", post.Key);
            var sent = new ApplyChangesMessage();
            sent.Deserialize(post.Value);
            var sentEvents = sent.RequestMessage.changeEventMessageList.GetChangeEventList().Cast<TrackerChangeEventMessage>().ToArray();
            Assert.Equal(new uint[] { 1, 2, 3 }, sentEvents.Select(e => e.ChangeEventMessage.version));
            Assert.Equal(new[] { "a", "b", "c" }, sentEvents.Select(e => e.key));
        }
        finally
        {
            HttpRequestFactoryLocator.SetFactory(null);
            StormAPILocator.SetAPI(previousAPI);
            ChangeEventControllerLocator.Set(previousController);
        }
    }
}
