/*
 * Each event passes through three shared collections: _queue holds every event not yet
 * acknowledged, _inFlight marks versions already attached to a request, and _sentByRequest
 * remembers which versions each request envelope carried. PiggybackChangeEventsOntoRequestMessage
 * moves unsent events into flight. The API's success, error and sync error events then take them
 * out of flight and, on success, out of the queue. Init, or Start when nothing called Init, must
 * run first: it wires the API handlers, reloads the cache and starts the timer, and until then
 * Update sends nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Core.ChangeEvents
{
    /// <summary>
    /// Queues the client's change events, each stamped with the next change event version, and
    /// keeps the queue in an offline cache until the server has taken it. Queued events ride
    /// along with every API request; on its timer (unless cantSendOnTimer) and on FlushChangeEvents
    /// it sends an ApplyChangesMessage to carry them. A successful response acknowledges the
    /// events it carried, raising the context's change event version; a sync error drops them.
    /// </summary>
    public class ChangeEventController : Singleton<ChangeEventController>, IChangeEventControllerInternal
    {
        public delegate void WillSendChangeEventsCallback();

        /// <summary>
        /// Raised just before a timed send, so listeners can add their events to it.
        /// </summary>
        public static event WillSendChangeEventsCallback OnWillSendChangeEventsOnTimerInterval;

        /// <summary>
        /// Kept under the device's persistent data path, so queued events outlive a restart.
        /// </summary>
        private const string kCacheFileName = "changeEvents.pb";

        /// <summary>
        /// Init overwrites this with the settings' value, so a value set in the inspector holds
        /// only until Init runs.
        /// </summary>
        public bool cantSendOnTimer;

        /// <summary>
        /// Events stay here from AddChangeEvent until a successful response acknowledges their
        /// version; in-flight events stay too.
        /// </summary>
        private readonly List<IChangeEvent> _queue = new List<IChangeEvent>();
        /// <summary>
        /// UnsentChangeEvents leaves these versions out, so an event rides on at most one pending
        /// request at a time.
        /// </summary>
        private readonly HashSet<uint> _inFlight = new HashSet<uint>();
        /// <summary>
        /// Compared by reference, so two envelopes with equal contents are still separate entries.
        /// </summary>
        private readonly Dictionary<RequestMessage, uint[]> _sentByRequest = new Dictionary<RequestMessage, uint[]>(new SameRequest());
        private readonly List<IChangeEventPreCommitHook> _preCommitHooks = new List<IChangeEventPreCommitHook>();
        private readonly List<IChangeEventPostCommitHook> _postCommitHooks = new List<IChangeEventPostCommitHook>();
        private IStormAPI _stormAPI;
        private IGameContextControllerInternal _gameContextController;
        private ChangeEventControllerSettings _settings;
        private ProtobufCache<ChangeEventMessageList> _cache;
        /// <summary>
        /// The highest version handed out or loaded from the cache; it goes back to 0 on reset and
        /// on a sync error.
        /// </summary>
        private uint _lastVersion;
        /// <summary>
        /// A negative value means no send is scheduled, which holds until Init runs
        /// ScheduleTimedSend.
        /// </summary>
        private float _nextTimedSend = -1f;

        public bool CantSendOnTimer
        {
            get { return cantSendOnTimer; }
            set { cantSendOnTimer = value; }
        }

        /// <summary>
        /// One above the larger of the last issued and the acknowledged version. For example, last
        /// 7 and acknowledged 5 gives 8; after a sync error, last 0 and acknowledged 12 gives 13.
        /// </summary>
        public uint NextChangeEventVersion
        {
            get { return Math.Max(_lastVersion, AcknowledgedVersion) + 1; }
        }

        public string ChangeEventQueueDescription
        {
            get
            {
                var description = new StringBuilder();
                description.Append(_queue.Count).Append(" queued change events");
                foreach (var changeEvent in _queue)
                {
                    description.Append("\n").Append(changeEvent.ChangeEventMessage.version).Append(' ').Append(changeEvent.GetType().Name);
                    if (_inFlight.Contains(changeEvent.ChangeEventMessage.version))
                    {
                        description.Append(" (sending)");
                    }
                }
                return description.ToString();
            }
        }

        /// <summary>
        /// Read only when the controller is the concrete GameContextController with a context
        /// message; otherwise 0, so versions then follow _lastVersion alone.
        /// </summary>
        private uint AcknowledgedVersion
        {
            get
            {
                var gameContextMessage = _gameContextController is GameContextController
                    ? ((GameContextController) _gameContextController).GameContextMessage
                    : null;
                return gameContextMessage != null ? gameContextMessage.ChangeEventVersion : 0;
            }
        }

        /// <summary>
        /// Null settings count as enabled once the cache object exists.
        /// </summary>
        private bool CacheEnabled
        {
            get { return _cache != null && (_settings == null || !_settings.disableCECache); }
        }

        /// <summary>
        /// Dispose comes first so a repeated Init does not subscribe the handlers twice. The
        /// context controller is set before LoadCachedChangeEvents because the load reads the
        /// acknowledged version through it.
        /// </summary>
        public void Init(IStormAPI stormAPI, IGameContextControllerInternal gameContextController, ChangeEventControllerSettings settings)
        {
            Dispose();
            _stormAPI = stormAPI;
            _gameContextController = gameContextController;
            // Without given settings, a freshly created settings object supplies the values.
            _settings = settings != null ? settings : ScriptableObject.CreateInstance<ChangeEventControllerSettings>();
            cantSendOnTimer = _settings.cantSendOnTimer;
            _cache = new ProtobufCache<ChangeEventMessageList>(Path.Combine(DeviceUtils.Instance.PersistentDataPath, kCacheFileName));
            _stormAPI.APIRequestSuccess += HandleAPIRequestSuccess;
            _stormAPI.APIRequestError += HandleAPIRequestError;
            _stormAPI.SyncError += HandleSyncError;
            ChangeEventControllerLocator.Set(this);
            // The cache is reloaded before the first send is scheduled, so cached events can ride
            // on the first timed send.
            LoadCachedChangeEvents();
            ScheduleTimedSend();
        }

        private void Start()
        {
            // Without an explicit Init, the controller wires itself to the scene's API, context
            // and settings.
            if (_stormAPI != null)
            {
                return;
            }
            try
            {
                var configurator = ChangeEventControllerConfigurator.Instance;
                Init(StormAPILocator.GetAPI(), FindObjectOfType<GameContextController>(), configurator != null ? configurator.settings : null);
            }
            catch (Exception e)
            {
                Debug.LogWarning("ChangeEventController not initialized: " + e.Message);
            }
        }

        private void Update()
        {
            // The timer is also off while Init has not run (_stormAPI null) or after Dispose.
            if (_stormAPI == null || _nextTimedSend < 0f || Time.realtimeSinceStartup < _nextTimedSend)
            {
                return;
            }
            // Rescheduling before the checks below means a skipped send waits a full interval
            // instead of retrying every frame.
            ScheduleTimedSend();
            // Nothing is sent before a session exists (before login) or during a blocking call.
            if (cantSendOnTimer || _stormAPI.IsBlockingCallInProgress || string.IsNullOrEmpty(_stormAPI.SessionToken))
            {
                return;
            }
            if (OnWillSendChangeEventsOnTimerInterval != null)
            {
                OnWillSendChangeEventsOnTimerInterval();
            }
            // Unlike FlushChangeEvents, this sends even when nothing is queued. The message is
            // built without events, and any events reach the server only through the piggyback
            // path.
            SendApplyChanges(false, false);
        }

        public void AddChangeEvent(IChangeEvent changeEvent)
        {
            if (changeEvent == null)
            {
                Debug.LogWarning("ChangeEventController: null change event dropped");
                return;
            }
            // For example, with _lastVersion 7 and acknowledged 5 the event gets 8, and
            // _lastVersion becomes 8 so the next one gets 9.
            uint version = NextChangeEventVersion;
            changeEvent.ChangeEventMessage.version = version;
            _lastVersion = version;
            _queue.Add(changeEvent);
            // With no settings, the cache is saved on every add.
            if (_settings == null || _settings.offlineCacheUpdateMode == OfflineCacheUpdateMode.UpdateOnAdd)
            {
                SaveCache();
            }
        }

        public void FlushChangeEvents(bool updateTimeSkew = true)
        {
            FlushChangeEvents(false, updateTimeSkew);
        }

        public void FlushChangeEvents(bool synchronousFlush, bool updateTimeSkew)
        {
            // Only events not already in flight count; when all of them are pending, no request is
            // made.
            if (UnsentChangeEvents().Count > 0)
            {
                SendApplyChanges(synchronousFlush, updateTimeSkew);
            }
        }

        public void PiggybackChangeEventsOntoRequestMessage(IAPIRequest requestMessage)
        {
            var envelope = requestMessage.RequestMessage;
            // An envelope that already has a list keeps it, so a retried request never gets a
            // second set of events.
            if (envelope == null || envelope.changeEventMessageList != null)
            {
                return;
            }
            var changeEvents = UnsentChangeEvents();
            if (changeEvents.Count == 0)
            {
                return;
            }
            // Versions are recorded before the hooks run, so the acknowledgement matches the
            // queued originals whatever a hook returns.
            var versions = new uint[changeEvents.Count];
            for (int i = 0; i < changeEvents.Count; i++)
            {
                uint version = versions[i] = changeEvents[i].ChangeEventMessage.version;
                foreach (var hook in _preCommitHooks)
                {
                    // A hook returning null keeps the event. A replacement changes only the list
                    // being sent, while _queue and the cache keep the original.
                    changeEvents[i] = hook.EditChangeEventBeforeSubmit(changeEvents[i], version) ?? changeEvents[i];
                }
                _inFlight.Add(version);
            }
            envelope.changeEventMessageList = new ChangeEventMessageList(changeEvents.ToArray());
            _sentByRequest[envelope] = versions;
            // Here saving needs settings that ask for it explicitly; with null settings, saving
            // happens on add instead.
            if (_settings != null && _settings.offlineCacheUpdateMode == OfflineCacheUpdateMode.UpdateOnFlush)
            {
                SaveCache();
            }
        }

        public void AddPreCommitHook(IChangeEventPreCommitHook hook)
        {
            _preCommitHooks.Add(hook);
        }

        public void AddPostCommitHook(IChangeEventPostCommitHook hook)
        {
            _postCommitHooks.Add(hook);
        }

        /// <summary>
        /// _lastVersion is left as it is, so versions keep rising after a clear.
        /// </summary>
        public void ClearChangeEventCache()
        {
            _queue.Clear();
            _inFlight.Clear();
            _sentByRequest.Clear();
            if (_cache != null)
            {
                _cache.DeleteCache();
            }
        }

        /// <summary>
        /// Hooks are dropped too, so callers must add them again after a reset.
        /// </summary>
        public void ResetChangeEventController()
        {
            ClearChangeEventCache();
            _lastVersion = 0;
            _preCommitHooks.Clear();
            _postCommitHooks.Clear();
            ScheduleTimedSend();
        }

        public void DebugForceSyncError()
        {
            // A gap in the versions makes the server refuse the events with a sync error.
            _lastVersion = NextChangeEventVersion + 100;
            SendApplyChanges(false, false);
        }

        public void DebugSubmitChangeEvents()
        {
            SendApplyChanges(false, false);
        }

        public void DebugForceSDVUpdate()
        {
            new RequestBuilder(new DebugForceSDVUpdateMessage()).Perform();
        }

        /// <summary>
        /// Only detaches from the API; the queue and cache stay. With _stormAPI null, Update stops
        /// sending.
        /// </summary>
        public void Dispose()
        {
            if (_stormAPI != null)
            {
                _stormAPI.APIRequestSuccess -= HandleAPIRequestSuccess;
                _stormAPI.APIRequestError -= HandleAPIRequestError;
                _stormAPI.SyncError -= HandleSyncError;
                _stormAPI = null;
            }
        }

        protected override void OnDestroy()
        {
            Dispose();
            base.OnDestroy();
        }

        /// <summary>
        /// A new list in queue order, so edits to it do not touch _queue.
        /// </summary>
        private List<IChangeEvent> UnsentChangeEvents()
        {
            return _queue.FindAll(e => !_inFlight.Contains(e.ChangeEventMessage.version));
        }

        /// <summary>
        /// A fresh ApplyChangesMessage without an envelope gets one named "applyChanges" so the
        /// piggyback step has somewhere to put events.
        /// </summary>
        private void SendApplyChanges(bool synchronous, bool updateTimeSkew)
        {
            var message = new ApplyChangesMessage();
            if (message.RequestMessage == null)
            {
                message.RequestMessage = new RequestMessage("applyChanges");
            }
            new RequestBuilder(message)
                .WithIsSynchronous(synchronous)
                .WithUpdateTimeSkew(updateTimeSkew)
                .Perform();
        }

        private void ScheduleTimedSend()
        {
            // With the defaults of 20 and 8, the next send falls 16 to 24 seconds from now. The
            // spread keeps timed sends from landing at fixed instants.
            float interval = _settings != null ? _settings.changeEventTimerInterval : 20f;
            float window = _settings != null ? _settings.changeEventTimerIntervalWindowWidth : 8f;
            _nextTimedSend = Time.realtimeSinceStartup + interval + UnityEngine.Random.Range(-window / 2f, window / 2f);
        }

        /// <summary>
        /// The versions piggybacked onto the request, forgotten once its outcome is known.
        /// </summary>
        private uint[] TakeSentVersions(IAPIRequest request)
        {
            uint[] versions;
            var envelope = request != null ? request.RequestMessage : null;
            if (envelope == null || !_sentByRequest.TryGetValue(envelope, out versions))
            {
                // A request that carried no events yields an empty array, which leaves the success
                // and error handlers with nothing to do.
                return new uint[0];
            }
            // Removed so that a second outcome reported for the same request finds nothing.
            _sentByRequest.Remove(envelope);
            return versions;
        }

        private void HandleAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
        {
            var versions = TakeSentVersions(request);
            if (versions.Length == 0)
            {
                return;
            }
            // For acknowledged versions 4, 5 and 6, highest becomes 6. The context is raised only
            // when 6 exceeds its current acknowledged version.
            uint highest = 0;
            foreach (uint version in versions)
            {
                _inFlight.Remove(version);
                _queue.RemoveAll(e => e.ChangeEventMessage.version == version);
                highest = Math.Max(highest, version);
            }
            // SaveCache deletes the file once the queue is empty.
            SaveCache();
            if (_gameContextController != null && highest > AcknowledgedVersion)
            {
                _gameContextController.UpdateChangeEventVersion(highest);
            }
            // Every post-commit hook gets the highest acknowledged version, not each event.
            foreach (var hook in _postCommitHooks)
            {
                hook.HandleActionsAfterSubmit(highest);
            }
        }

        private void HandleAPIRequestError(IAPIRequest request, ResponseMessage response)
        {
            var versions = TakeSentVersions(request);
            // The request's record is already gone either way; only without clearLocalData are its
            // events freed for the next send.
            if (response != null && response.callResult != null && response.callResult.clearLocalData)
            {
                return;
            }
            // Not taken by the server: the events stay queued for the next send.
            foreach (uint version in versions)
            {
                _inFlight.Remove(version);
            }
        }

        private void HandleSyncError(IAPIRequest request, ResponseMessage response)
        {
            // The server's state wins: the local events are dropped and versions restart from
            // the context the server sends.
            ClearChangeEventCache();
            // Versions then restart from AcknowledgedVersion; for example, acknowledged 12 makes
            // the next event 13.
            _lastVersion = 0;
        }

        /// <summary>
        /// Events at or below the acknowledged version were already taken by the server and are
        /// skipped, as are events without an envelope. For example, acknowledged 10 with cached 9,
        /// 11 and 12 leaves 11 and 12 queued and _lastVersion at 12.
        /// </summary>
        private void LoadCachedChangeEvents()
        {
            _queue.Clear();
            _inFlight.Clear();
            if (!CacheEnabled)
            {
                return;
            }
            var cached = _cache.ReadFromCache();
            if (cached == null)
            {
                return;
            }
            uint acknowledged = AcknowledgedVersion;
            foreach (var changeEvent in cached.GetChangeEventList())
            {
                if (changeEvent.ChangeEventMessage == null || changeEvent.ChangeEventMessage.version <= acknowledged)
                {
                    continue;
                }
                _queue.Add(changeEvent);
                _lastVersion = Math.Max(_lastVersion, changeEvent.ChangeEventMessage.version);
            }
            // Sorting restores version order whatever order the cache held.
            _queue.Sort((a, b) => a.ChangeEventMessage.version.CompareTo(b.ChangeEventMessage.version));
        }

        /// <summary>
        /// Writes the whole queue, in-flight events included, so a restart can resend anything not
        /// yet acknowledged.
        /// </summary>
        private void SaveCache()
        {
            if (!CacheEnabled)
            {
                return;
            }
            // An empty queue removes the file rather than writing an empty list.
            if (_queue.Count == 0)
            {
                _cache.DeleteCache();
                return;
            }
            _cache.WriteToCache(new ChangeEventMessageList(_queue.ToArray()));
        }

        /// <summary>
        /// Requests are told apart by identity; their contents change on retries.
        /// </summary>
        private class SameRequest : IEqualityComparer<RequestMessage>
        {
            public bool Equals(RequestMessage x, RequestMessage y)
            {
                return ReferenceEquals(x, y);
            }

            /// <summary>
            /// RuntimeHelpers.GetHashCode ignores any overridden GetHashCode, so hashing agrees
            /// with the reference comparison above.
            /// </summary>
            public int GetHashCode(RequestMessage obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
