/*
 * Base class for a model that holds one typed value from a game context controller. Initializing
 * stores the property name, cache type and optional flag, subscribes a GameContextObserver, and
 * registers a matching GameContextCacheComponent with the controller. When the observer reports an
 * update for this property, the value is cast to T, stored and passed to HandleDataUpdated.
 * Dispose unsubscribes the observer and then calls HandleOnDispose, which subclasses override.
 */
using System;
using UnityEngine;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Core
{
    public class GameContextModel<T> : IDisposable, IGameContextModel 
    {
        [SerializeField] private T _data;
        private GameContextObserver _observer;
        
		public GameContextModel()
		{
			// System is the default cache type. It stays in effect only when initialization goes
			// through the obsolete overload.
			CacheType = CacheDataType.System;
		}
        
        protected T Data { 
            get { return _data; }
            private set { _data = value; } 
        }

        public string PropertyName
        {
            get;
            set;
        }

        public CacheDataType CacheType
        {
            get;
            set;
        }

        public bool Optional
        {
            get;
            set;
        }

        [Obsolete("InitGameContextModel(gcController) is deprecated, please use InitGameContextModel(gcController, propertyName, cacheType, optional) instead.")]
        public void InitGameContextModel (IGameContextController gcController)
        {
            InitGameContextModelInternal(gcController);
        }

        public void InitGameContextModel (IGameContextController gcController, string propertyName, CacheDataType cacheType, bool optional)
        {
            PropertyName = propertyName;
            CacheType = cacheType;
            Optional = optional;
            InitGameContextModelInternal(gcController);
        }

        private void InitGameContextModelInternal(IGameContextController gcController)
        {
            // The observer and cache component copy PropertyName, CacheType and Optional at this
            // point, so they must already be set.
            _observer = new GameContextObserver();
            _observer.propertyName = PropertyName;
            _observer.provider = gcController;
            
            _observer.GameContextUpdated += HandleObserverGameContextUpdated;
            _observer.Subscribe();
            GameContextCacheComponent modelCache = new GameContextCacheComponent();
            modelCache.CacheDataType = CacheType;
			modelCache.Optional = Optional;
            modelCache.Init(PropertyName);
            gcController.RegisterCacheLoader(modelCache);
        }
        
        public void Dispose()
        {
            // The null check covers a model that was never initialized; HandleOnDispose runs in
            // either case.
            if (_observer != null)
            {
                _observer.GameContextUpdated -= HandleObserverGameContextUpdated;
                _observer.Dispose();
            }
            HandleOnDispose();
        }

        protected virtual void HandleOnDispose()
        {

        }

        /// <summary>
        /// For a non-nullable value type T this is always true.
        /// </summary>
        public bool HasData()
        {
            return Data != null;
        }

        protected virtual void HandleDataUpdated(T data)
        {
        }
        
        void HandleObserverGameContextUpdated (string propertyName, object value)
        {
            // The observer may report other properties, so only this model's name is accepted.
            if (propertyName != PropertyName)
            {
                return;
            }
            
            try 
            {
                // A value of the wrong type throws InvalidCastException, which is logged, leaving
                // _data unchanged and skipping HandleDataUpdated.
                _data = (T)value;
                HandleDataUpdated(_data);
            } 
            catch (InvalidCastException)
            {
                Debug.Log("Failed to cast type " + value.GetType() + " to type: " + typeof (T)); 
            }
        }
        
        
    }
    
	
}
