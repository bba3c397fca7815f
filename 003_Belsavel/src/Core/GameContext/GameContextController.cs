using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Core.GameContext
{
    /// <summary>
    /// Holds the game context: the models pushed by the server (by property name) and the context
    /// message (system data version, change event version). It loads the registered models at
    /// start, restores them from the offline cache, applies the models of every API response and
    /// tells the observers of each updated property, then everyone through OnGameContextUpdated.
    /// </summary>
    public class GameContextController : MonoBehaviour, IGameContextControllerInternal
    {
        public delegate void GameContextUpdatedCallback(Dictionary<string, object> updatedKeys);

        /// <summary>
        /// Raised after each update with the properties it carried, by name.
        /// </summary>
        public static event GameContextUpdatedCallback OnGameContextUpdated;

        private const string kGameContextCacheFile = "gameContext.pb";

        private readonly List<IPropertyObserver<GameContextMessage>> _observers = new List<IPropertyObserver<GameContextMessage>>();
        private readonly List<GameContextCacheComponent> _cacheComponents = new List<GameContextCacheComponent>();
        private GameContextMessage _gameContextMessage;
        private IProtobufCache<GameContextMessage> _protobufCache;
        private IOfflineCacheWriter _offlineCacheWriter;
        private IGameContextModelLoader _modelLoader;
        private IStormAPI _stormAPI;

        public GameContextMessage GameContextMessage
        {
            get { return _gameContextMessage; }
        }

        public string SystemDataVersion
        {
            get { return _gameContextMessage != null ? _gameContextMessage.SystemDataVersion : null; }
        }

        public IEnumerable<GameContextCacheComponent> CacheComponents
        {
            get
            {
                lock (_cacheComponents)
                {
                    return _cacheComponents.ToArray();
                }
            }
        }

        private void Awake()
        {
            _protobufCache = new ProtobufCache<GameContextMessage>(Path.Combine(DeviceUtils.Instance.PersistentDataPath, kGameContextCacheFile));
            _offlineCacheWriter = new GCOfflineCacheWriter(this, _protobufCache);
        }

        private void Start()
        {
            _modelLoader = GameContextModelLoaderFactory.GetGameContextModelLoader();
            _modelLoader.LoadModels(this);
            LoadFromOfflineCache();
            TryListenToAPI();
        }

        private void Update()
        {
            if (_stormAPI == null)
            {
                TryListenToAPI();
            }
        }

        private void OnDestroy()
        {
            if (_stormAPI != null)
            {
                _stormAPI.APIRequestSuccess -= HandleAPIResponse;
                _stormAPI.APIRequestError -= HandleAPIResponse;
                _stormAPI.SyncError -= HandleSyncError;
                _stormAPI = null;
            }
            if (_modelLoader != null)
            {
                _modelLoader.CleanUpModels();
            }
        }

        /// <summary>
        /// Turns the model values of a response into messages by property name. Each value names
        /// its own message type; a value whose type is unknown or whose bytes do not parse is
        /// left out. Runs off the main thread, so it touches no model.
        /// </summary>
        public static Dictionary<string, object> DeserializeProtobufMessages(IList<string> keys, IList values)
        {
            var messages = new Dictionary<string, object>();
            if (keys == null || values == null)
            {
                return messages;
            }
            for (int i = 0; i < keys.Count && i < values.Count; i++)
            {
                object message = DeserializeModelValue(values[i]);
                if (message != null)
                {
                    messages[keys[i]] = message;
                }
                else
                {
                    Debug.LogWarning("Game context: could not read the model for " + keys[i]);
                }
            }
            return messages;
        }

        private static object DeserializeModelValue(object value)
        {
            var bytes = value as byte[];
            if (bytes != null)
            {
                var wrapper = new SelfDescribingProtobufMessage();
                wrapper.Deserialize(bytes);
                value = wrapper;
            }
            var selfDescribing = value as SelfDescribingProtobufMessage;
            if (selfDescribing == null)
            {
                return value;
            }
            if (string.IsNullOrEmpty(selfDescribing.messageType))
            {
                return null;
            }
            try
            {
                return selfDescribing.GetContainedMessage();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public IDisposable Subscribe(IPropertyObserver<GameContextMessage> observer)
        {
            if (!_observers.Contains(observer))
            {
                _observers.Add(observer);
            }
            return new Unsubscriber(_observers, observer);
        }

        public void RegisterCacheLoader(GameContextCacheComponent cacheLoader)
        {
            lock (_cacheComponents)
            {
                // Several models read the same property; one cache file serves them all.
                var existing = _cacheComponents.Find(c => c.PropertyName == cacheLoader.PropertyName);
                if (existing != null)
                {
                    existing.Optional &= cacheLoader.Optional;
                    return;
                }
                _cacheComponents.Add(cacheLoader);
            }
        }

        /// <summary>
        /// Applies one update: merges a context message it carries, keeps each model message for
        /// the offline cache, tells the observers of each carried property and raises
        /// OnGameContextUpdated. Updates from the server are written to the offline cache.
        /// </summary>
        public void UpdateGameContext(Dictionary<string, object> updates, bool saveToOfflineCache = true)
        {
            if (updates == null || updates.Count == 0)
            {
                return;
            }
            var updated = new Dictionary<string, object>(updates);
            foreach (var value in updates.Values)
            {
                var contextMessage = value as GameContextMessage;
                if (contextMessage != null)
                {
                    MergeGameContextMessage(contextMessage);
                    foreach (var property in contextMessage.DeserializedProperties)
                    {
                        updated[property.Key] = property.Value;
                    }
                }
            }
            lock (_cacheComponents)
            {
                foreach (var component in _cacheComponents)
                {
                    object value;
                    if (updated.TryGetValue(component.PropertyName, out value) && value is ISerializableByteArray)
                    {
                        component.ModelMessage = (ISerializableByteArray) value;
                    }
                }
            }
            var gameContextMessage = _gameContextMessage ?? new GameContextMessage();
            foreach (var observer in _observers.ToArray())
            {
                object value;
                if (updated.TryGetValue(observer.GetObservedProperty() ?? string.Empty, out value))
                {
                    observer.OnNext(gameContextMessage, value);
                }
            }
            if (OnGameContextUpdated != null)
            {
                OnGameContextUpdated(updated);
            }
            if (saveToOfflineCache)
            {
                Debug.Log("[GameContext] writing " + updated.Count + " models to the offline cache in " + Application.persistentDataPath);
                _offlineCacheWriter.SaveDeserializedPropertiesToOfflineCacheAsynchonized(updated);
            }
        }

        public void UpdateChangeEventVersion(uint newChangeEventVersion, bool saveToOfflineCache = true)
        {
            var patch = new GameContextMessage();
            patch.ChangeEventVersion = newChangeEventVersion;
            MergeGameContextMessage(patch);
            if (saveToOfflineCache)
            {
                _offlineCacheWriter.SaveUserToOfflineCacheAsynchronized();
            }
        }

        public void ClearFullCache(bool userDataOnly)
        {
            _offlineCacheWriter.ClearFullCache(userDataOnly);
            // The held context goes too: the server's next one is taken whole, as a change event version of 0 (a new
            // or switched player's) is not written and would not replace the old player's in a merge.
            _gameContextMessage = null;
        }

        public void DebugClearCache()
        {
            ClearFullCache(false);
        }

        /// <summary>
        /// The context message only changes through deserialization, so a patch is merged the
        /// protobuf way: the fields it carries are read over the current ones.
        /// </summary>
        private void MergeGameContextMessage(GameContextMessage patch)
        {
            if (_gameContextMessage == null)
            {
                _gameContextMessage = new GameContextMessage();
            }
            byte[] current = _gameContextMessage.Serialize();
            byte[] changes = patch.Serialize();
            var merged = new byte[current.Length + changes.Length];
            Buffer.BlockCopy(current, 0, merged, 0, current.Length);
            Buffer.BlockCopy(changes, 0, merged, current.Length, changes.Length);
            var message = new GameContextMessage();
            message.Deserialize(merged);
            _gameContextMessage = message;
        }

        private void LoadFromOfflineCache()
        {
            GameContextMessage cached = _protobufCache.ReadFromCache();
            if (cached == null)
            {
                return;
            }
            _gameContextMessage = cached;
            var updates = new Dictionary<string, object>(cached.DeserializedProperties);
            foreach (var component in CacheComponents)
            {
                if (component.ShouldNotCache())
                {
                    continue;
                }
                var cache = new ProtobufCache<SelfDescribingProtobufMessage>(component.GetCachePathWithSDV(SystemDataVersion));
                object message = DeserializeModelValue(cache.ReadFromCache());
                if (message != null)
                {
                    updates[component.PropertyName] = message;
                }
            }
            UpdateGameContext(updates, false);
        }

        private void TryListenToAPI()
        {
            IStormAPI api;
            try
            {
                api = StormAPILocator.GetAPI();
            }
            catch (Exception)
            {
                return;
            }
            _stormAPI = api;
            _stormAPI.APIRequestSuccess += HandleAPIResponse;
            _stormAPI.APIRequestError += HandleAPIResponse;
            _stormAPI.SyncError += HandleSyncError;
        }

        /// <summary>
        /// The server refused the client's state: the cached user data goes, and the models the
        /// same response carries replace it.
        /// </summary>
        private void HandleSyncError(IAPIRequest request, ResponseMessage response)
        {
            ClearFullCache(true);
        }

        private void HandleAPIResponse(IAPIRequest request, ResponseMessage response)
        {
            if (response != null && response.deserializedModelMessages != null)
            {
                UpdateGameContext(response.deserializedModelMessages);
            }
        }

        private class Unsubscriber : IDisposable
        {
            private readonly List<IPropertyObserver<GameContextMessage>> _observers;
            private readonly IPropertyObserver<GameContextMessage> _observer;

            public Unsubscriber(List<IPropertyObserver<GameContextMessage>> observers, IPropertyObserver<GameContextMessage> observer)
            {
                _observers = observers;
                _observer = observer;
            }

            public void Dispose()
            {
                _observers.Remove(_observer);
            }
        }
    }
}
