/*
 * Loads a prefab by name onto this GameObject through PrefabLoader, passing the result to stored
 * success and failure callbacks and tracking whether a load is still pending. Awake starts a load
 * from the inspector fields. The static InstantiateOnObject first asks an object pool for the
 * prefixed name, and adds a loader component only when the pool returns nothing. _isLoading is set
 * before each request is issued and cleared by the wrapper callbacks or by CancelInstantiation.
 * OnDisable and OnEnable use that flag with _wasDisabled to start an interrupted load again, and
 * CancelInstantiation stops both this component's coroutines and the last request.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class AppPrefabLoader : MonoBehaviour
    {
        [SerializeField]
        private string _prefabName;

        [SerializeField]
        private GameObject _fallbackPrefab;

        [SerializeField]
        private bool _worldPositionStays;

        /// <summary>
        /// Passed with the prefix and limit into PrefabObjectPoolingConfig on every load, so
        /// changing any of the three affects only loads started afterwards.
        /// </summary>
        [SerializeField]
        private string _objectPoolKey = string.Empty;
        
        private string _objectPoolingPrefix = string.Empty;
        /// <summary>
        /// Only ObjectPoolingLimit changes this. InstantiateOnObject never sets it, so a loader it
        /// adds keeps the value already on the component, which is 1 for a new one.
        /// </summary>
        private int _objectPoolingLimit = 1;

        private System.Action<GameObject> _callback;
        private System.Action _failedCallback;
        /// <summary>
        /// True from the moment the private InstantiateObject issues a request until a wrapper
        /// callback runs or CancelInstantiation clears it.
        /// </summary>
        private bool _isLoading = false;

        public bool dontLoadOnAwake = false;
        private bool _wasDisabled = false;

        public static event PrefabLoaderFailureEventHandler LoadFailed;

        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
        }

        protected virtual void Awake()
        {
            // Both conditions must hold. A component added at runtime has an empty _prefabName
            // when its Awake runs, so it does not load here.
            if(!string.IsNullOrEmpty(_prefabName) && !dontLoadOnAwake)
            {
                InstantiateObject();
            }
        }

        private void OnEnable()
        {
            // A load that stopped while the object was disabled starts over from the beginning on
            // re-enable. One still running on the shared coroutine host is not started twice.
            if(_isLoading && _wasDisabled && (LastLoadRequest == null || !LastLoadRequest.IsLoading()))
            {
                InstantiateObject();
            }
            // Cleared on every enable, so a restart needs a full disable and enable cycle while a
            // load is still pending.
            _wasDisabled = false;
        }

        private void OnDisable()
        {
            _wasDisabled = true;
        }

        /// <summary>
        /// Set only by the private InstantiateObject. The early returns of InstantiateOnObject
        /// leave it unchanged.
        /// </summary>
        public IPrefabLoadRequest LastLoadRequest { get; private set; }

        public string ObjectPoolKey { get { return _objectPoolKey; } set { _objectPoolKey = value; } }
        public string ObjectPoolingPrefix { get { return _objectPoolingPrefix; } set { _objectPoolingPrefix = value; } }
        public int ObjectPoolingLimit { get { return _objectPoolingLimit; } set { _objectPoolingLimit = value; } }

        [System.Obsolete]
        public IPrefabLoadRequest InstantiateObject(string prefabName, GameObject fallbackPrefab, System.Action<GameObject> callback, System.Action failedCallback = null)
        {
            // The arguments are stored in the fields, so a later restart from OnEnable repeats
            // this request with the same name and callbacks.
            _prefabName = prefabName;
            _fallbackPrefab = fallbackPrefab;
            _callback = callback;
            _failedCallback = failedCallback;
            return InstantiateObject();
        }

        [System.Obsolete]
        public IPrefabLoadRequest InstantiateObject(string prefabName, System.Action<GameObject> callback, System.Action failedCallback = null)
        {
            // Keeps whatever fallback prefab the component already holds.
            return InstantiateObject(prefabName, _fallbackPrefab, callback, failedCallback);
        }

        public static IPrefabLoadRequest InstantiateOnObject(GameObject onObject, string prefabName, System.Action<GameObject> callback, string objectPoolPrefx = "", string objectPoolKey = "", System.Action failedCallback = null)
        {
            // An empty name or a missing target is rejected before any pool or component work. The
            // failure callback runs synchronously, and the caller gets the shared null-object
            // request.
            if(string.IsNullOrEmpty(prefabName) || onObject == null)
            {
                if(failedCallback != null)
                {
                    failedCallback();
                }
                return NullPrefabLoadRequest.Instance;
            }
            var objectPool = ObjectPoolFactory.GetObjectPool(objectPoolKey);
            // The pool is searched under the prefix concatenated with the name, so prefix "ui_"
            // and name "butterfly" look up "ui_butterfly".
            var cachedObject = objectPool.InstantiateOnObject(onObject, objectPoolPrefx + prefabName);
            if(cachedObject != null)
            {
                // A null callback becomes a no-op, so handing over the cached object cannot throw.
                callback = callback ?? (a => {});
                callback(cachedObject);
                return NullPrefabLoadRequest.Instance;
            }
                
            // An existing loader on the object is reused. The call below overwrites its stored
            // name, fallback-free callbacks and pool settings.
            var loader = onObject.GetOrAddComponent<AppPrefabLoader>();
            loader.ObjectPoolKey = objectPoolKey;
            loader.ObjectPoolingPrefix = objectPoolPrefx;
            // This runs after GetOrAddComponent, whose new component's Awake has already skipped
            // loading because _prefabName was empty.
            loader.dontLoadOnAwake = true;            
            // Goes through the obsolete overload, which stores the name and callbacks and then
            // builds the pooling config from the fields set just above.
            return loader.InstantiateObject(prefabName, callback, failedCallback);
        }

        public void CancelInstantiation()
        {
            if(_isLoading)
            {
                // This stops only the coroutines started on this component, so the request itself
                // is cancelled separately.
                StopAllCoroutines();
                if(LastLoadRequest != null)
                {
                    LastLoadRequest.Cancel();
                }
                // Cleared here so that OnEnable does not start the cancelled load again.
                _isLoading = false;
            }
        }

        private IPrefabLoadRequest InstantiateObject()
        {
            var objectPoolingConfig = new PrefabObjectPoolingConfig(_objectPoolKey, _objectPoolingPrefix, _objectPoolingLimit);
            // This load's own callbacks, as a later call on the same object replaces the fields.
            var callback = _callback;
            var failedCallback = _failedCallback;
            // Each wrapper clears the flag before calling the user callback. A new load started
            // from inside the callback therefore keeps its own true flag.
            System.Action<GameObject> loadedCallback = go => { _isLoading = false; if(callback != null) callback(go); };
            System.Action loadFailedCallback = () => { _isLoading = false; if(failedCallback != null) failedCallback(); };
            // The flag is set before the request is issued. If PrefabLoader completes
            // synchronously, the wrapper's reset then happens last and is not overwritten.
            _isLoading = true;
            // The stored request is the one OnEnable checks with IsLoading and CancelInstantiation
            // cancels.
            return LastLoadRequest = PrefabLoader.InstantiateOnObject(gameObject, _prefabName, loadedCallback, _fallbackPrefab, loadFailedCallback, objectPoolingConfig, _worldPositionStays);
        }
    }
}
