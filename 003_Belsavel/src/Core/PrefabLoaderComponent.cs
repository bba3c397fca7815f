/*
 * Prefab loading pieces. Each instantiator first asks an object pool for a ready instance under
 * the prefixed name, and on a hit parents it and calls the callback at once. On a miss it hands
 * the work to a coroutine or a worker queue, and the returned request lets callers cancel it.
 * PrefabLoaderComponent loads its prefab under itself on Start and again after each re-enable,
 * cancelling any pending load on disable.
 */
using UnityEngine;
using System.Collections;

namespace Belsavel.Core
{
    public class LegacyPrefabLoaderAdapter : MonoBehaviour
    {
        [SerializeField]
        private string _prefabName;

        protected virtual void Awake()
        {
            if (!string.IsNullOrEmpty(_prefabName))
                PrefabLoader.InstantiateOnObject(gameObject, _prefabName);
        }
    }

    /// <summary>
    /// Request that never loads, for callers needing a request with no work behind it.
    /// </summary>
    public class NullPrefabLoadRequest : IPrefabLoadRequest
    {
        private static NullPrefabLoadRequest _instance;
        public static NullPrefabLoadRequest Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new NullPrefabLoadRequest();

                return _instance;
            }
        }

        public void Cancel()
        {
            // do nothing
        }

        public bool IsLoading()
        {
            return false;
        }
    }

    public class PrefabLoadRequest : IPrefabLoadRequest
    {
        private CoroutineHelper _prefabLoader;

        /// <summary>
        /// The helper is null when a pool hit made loading unneeded, so IsLoading is false and
        /// Cancel does nothing.
        /// </summary>
        public PrefabLoadRequest(CoroutineHelper loader)
        {
            _prefabLoader = loader;
        }

        public void Cancel()
        {
            if (IsLoading())
                _prefabLoader.Stop();

            _prefabLoader = null;
        }

        public bool IsLoading()
        {
            return _prefabLoader != null && _prefabLoader.IsRunning();
        }
    }

    public class CoroutineObjectInstantiator : IPrefabObjectInstantiator
    {
        private InstantiateObjectDelegate InstantiateObject;

        public CoroutineObjectInstantiator(InstantiateObjectDelegate InstantiateObject)
        {
            this.InstantiateObject = InstantiateObject;
        }

        public IPrefabLoadRequest CreateLoadRequest(PrefabGCManager gcManager, GameObject parentObject, string prefabName, GameObject fallbackPrefab, System.Action<GameObject> callback, System.Action failedCallback, PrefabObjectPoolingConfig poolConfig, bool worldPositionStays)
        {
            var sharedPool = ObjectPoolFactory.GetObjectPool(poolConfig.objectPoolKey);
            // Only the pool lookup uses the prefix; the coroutine below receives the plain prefab
            // name.
            var finalPrefabName = poolConfig.objectPoolingPrefix + prefabName;
            var poolInstance = sharedPool.InstantiateObject(finalPrefabName);
            CoroutineHelper coroutineHelper = null;
            if(poolInstance != null)
            {
                if(parentObject != null)
                    poolInstance.transform.SetParent(parentObject.transform, worldPositionStays);
                // On a pool hit the callback runs before this method returns.
                callback?.Invoke(poolInstance);
            }
            else
            {
                coroutineHelper = CoroutineHelper.StartCoroutine(InstantiateObject(parentObject, prefabName, fallbackPrefab, callback, failedCallback, worldPositionStays), null, false);
            }

            var loadRequest = new PrefabLoadRequest(coroutineHelper);
            return loadRequest;
        }
    }

    public class WorkerQueueObjectInstantiator : IPrefabObjectInstantiator
    {
        private Core.WorkerQueue.WorkerQueue<PrefabLoaderWorker, PrefabLoaderItem> _workerQueue;

        public WorkerQueueObjectInstantiator(Core.WorkerQueue.WorkerQueue<PrefabLoaderWorker, PrefabLoaderItem> workerQueue)
        {
            _workerQueue = workerQueue;
        }

        public IPrefabLoadRequest CreateLoadRequest(PrefabGCManager gcManager, GameObject parentObject, string prefabName, GameObject fallbackPrefab, System.Action<GameObject> callback, System.Action failedCallback, PrefabObjectPoolingConfig poolConfig, bool worldPositionStays)
        {
            var sharedPool = ObjectPoolFactory.GetObjectPool(poolConfig.objectPoolKey);
            var finalPrefabName = poolConfig.objectPoolingPrefix + prefabName;
            var poolInstance = sharedPool.InstantiateObject(finalPrefabName);
            Core.WorkerQueue.IWorker worker = null;
            if(poolInstance != null)
            {
                if(parentObject != null)
                    poolInstance.transform.SetParent(parentObject.transform, worldPositionStays);
                callback?.Invoke(poolInstance);
            }
            else
            {
                // All arguments, including gcManager and poolConfig, travel with the item to the
                // worker.
                var item = new PrefabLoaderItem(gcManager, parentObject, prefabName, fallbackPrefab, callback, failedCallback, poolConfig, worldPositionStays);

                worker = _workerQueue.StartWorker(item);
            }

            var loadRequest = new PrefabWorkerLoadRequest(worker);
            return loadRequest;
        }
    }

    /// <summary>
    /// A bare new PrefabObjectPoolingConfig() skips the constructor below and gives null strings
    /// and a limit of 0, not its defaults.
    /// </summary>
    public struct PrefabObjectPoolingConfig
    {
        public string objectPoolKey;
        public string objectPoolingPrefix;
        public int objectPoolingLimit;

        public PrefabObjectPoolingConfig(string poolKey = "", string prefix = "", int limit = 1)
        {
            objectPoolKey = poolKey;
            objectPoolingPrefix = prefix;
            objectPoolingLimit = limit;
        }
    }

    public class PrefabLoaderComponent : MonoBehaviour
    {

        private IPrefabLoadRequest _request;

        private bool _wasDisabled;

        private bool _started;

        [SerializeField]
        private string _prefabName;

        [SerializeField]
        private GameObject _fallbackPrefab;

        [SerializeField]
        private bool _worldPositionStays;

        [SerializeField]
        private string _objectPoolKey = string.Empty;
        public string ObjectPoolKey
        {
            get
            {
                return _objectPoolKey;
            }
            set
            {
                _objectPoolKey = value;
            }
        }

        /// <summary>
        /// Start marks the component as started so OnEnable can tell a later re-enable from the
        /// first enable.
        /// </summary>
        protected void Start()
        {
            _started = true;
            _request = LoadPrefab(null);
        }

        private void OnEnable()
        {
            // If we have been disabled AND NOT YET STARTED, avoid double instantiation
            if (_wasDisabled && _started)
            {
                _request = LoadPrefab(null);
            }
            _wasDisabled = false;
        }

        private void OnDisable()
        {
            // Cancelling stops a load still in flight, so no instance arrives while the object is
            // disabled.
            if (_request != null)
                _request.Cancel();

            _wasDisabled = true;
        }

        public IPrefabLoadRequest LoadPrefab(System.Action<GameObject> callback)
        {
            PrefabObjectPoolingConfig poolConfig = new PrefabObjectPoolingConfig();
            {
                poolConfig.objectPoolKey = ObjectPoolKey;
                poolConfig.objectPoolingPrefix = string.Empty;
                poolConfig.objectPoolingLimit = 1;
            };
            return PrefabLoader.InstantiateOnObject(gameObject, _prefabName, callback, _fallbackPrefab, null, poolConfig, _worldPositionStays);
        }
    }
}
