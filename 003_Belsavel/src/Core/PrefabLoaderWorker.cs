/*
 * Worker that drives one asset load for the worker queue and, in Reset, builds the result.
 * Configure starts an AssetManager load and a stopwatch. MoveNext steps the load and reports a
 * failure whenever it runs past the timeout. Reset does the finishing work rather than rewinding:
 * it instantiates the prefab, or the fallback on failure, parents and tracks it, and calls the
 * callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Core
{
    public class PrefabWorkerLoadRequest : IPrefabLoadRequest
    {
        /// <summary>
        /// Null when a pool hit made loading unneeded; Cancel then does nothing.
        /// </summary>
        private Core.WorkerQueue.IWorker _prefabWorker;

        public PrefabWorkerLoadRequest(Core.WorkerQueue.IWorker loader)
        {
            _prefabWorker = loader;
        }

        public void Cancel()
        {
            if (IsLoading())
                _prefabWorker.Stop();

            _prefabWorker = null;
        }

        public bool IsLoading()
        {
            return _prefabWorker != null && _prefabWorker.IsRunning;
        }
    }

    public class PrefabLoaderWorker : IEnumerator, Core.WorkerQueue.IConfigurableEnumerator<PrefabLoaderItem>
    {
        private AssetLoadRequest _request;
        private PrefabLoaderItem _item;
        private S8Stopwatch _stopWatch;

        public object Current { get; private set; }

        public void Configure(PrefabLoaderItem item)
        {
            Core.WorkerQueue.WorkerProfiler.Log("Configure() " + this.GetHashCode());

            _item = item;

            var assetName = _item.PrefabName + ".prefab";
            _request = AssetManager.Instance.LoadAsset(assetName, null, true);
            _stopWatch = new S8Stopwatch();
            _stopWatch.Start();
        }

        public bool MoveNext()
        {
            if (_request.MoveNext())
            {
                // Just in case the asset is non yield-able and never loads, its worker is locked forever
                // This prevents the worker to be locked forever and throws an error report
                if (_stopWatch.ElapsedMilliseconds > AppConstants.SharedConstants.Instance.LoadAssetTrackingTimeout)
                {
                    PrefabLoader.OnLoadFailed(_item.Parent, new PrefabLoaderFailureEventArgs(_item.PrefabName));
                    // The stopwatch is reset so a stalled load is reported once per timeout period
                    // while the worker keeps waiting.
                    _stopWatch.Reset();
                }
                
                // True keeps the worker running; the timeout reports the problem but does not end
                // the load.
                return true;
            }
            else
            {
                return false;
            }
        }

        public void Reset()
        {
            Core.WorkerQueue.WorkerProfiler.Log("Reset() " + this.GetHashCode());
            Core.WorkerQueue.WorkerProfiler.IncrementCounter();

            GameObject instance = null;

            if (string.IsNullOrEmpty(_request.Error))
            {
                var prefabAsset = _request.Asset<GameObject>();
                if (prefabAsset != null)
                    instance = GameObject.Instantiate(prefabAsset) as GameObject;
            }

            // Failure, whether from a load error or a null asset, fires the failure event, then
            // the failed callback, and only then falls back.
            if (instance == null)
            {
                PrefabLoader.OnLoadFailed(_item.Parent, new PrefabLoaderFailureEventArgs(_item.PrefabName));

                if (_item.FailedCallback != null)
                    _item.FailedCallback();

                instance = PrefabLoader.InstantiateFallbackPrefab(_item.FallbackPrefab);
            }

            if (_item.Parent != null)
                instance.transform.SetParent(_item.Parent.transform, _item.WorldPositionStays);
            
            // The instance is tracked under the plain prefab name so PrefabGCManager can unload
            // that asset once every instance is gone.
            _item.GCManager.Track(_item.PrefabName, instance);

            if (_item.Callback != null)
                _item.Callback(instance);

            _request = null;

            Core.WorkerQueue.WorkerProfiler.IncrementCounter();
        }
    }
}
