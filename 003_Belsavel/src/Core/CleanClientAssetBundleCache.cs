/*
 * Wipes Unity's asset bundle cache at startup when a reset timestamp received from the server is
 * newer than the last reset done on this device. Both timestamps persist in a protobuf file, so
 * the decision survives restarts. Awake reads the file and, if a reset is due, zeroes the cache
 * limits, waits for Caching.ready, restores the limits and records the reset as done. Game context
 * updates only raise and persist the scheduled timestamp, so a newly scheduled reset runs on the
 * next launch rather than at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core.Protobuf;
using Belsavel.Core.AppConstants;

namespace Belsavel.Core
{
    public class CleanClientAssetBundleCache : MonoBehaviour
    {
        private const string kCleanClientCacheFeature = "CleanClientCache";

        public static string CachePath { get { return DeviceUtils.Instance.PersistentDataPath + "/shouldCleanClientAssetBundleCacheCacheMessageV2.pb"; } }

        /// <summary>
        /// Reset requested by the server; a reset is due while this is larger than
        /// _previousCacheResetTimestamp.
        /// </summary>
        private long _scheduledCacheResetTimestamp;
        private long _previousCacheResetTimestamp;
        /// <summary>
        /// Limits captured by SetLimits; null means there is nothing to restore.
        /// </summary>
        private long? _savedMaximumAvailableDiskSpace = null;
        private int? _savedExpirationDelay = null;
        private ProtobufCache<CleanClientAssetBundleCacheCacheMessage> _protobufCache;
        /// <summary>
        /// True only when a persisted message was read in Awake, which tells a first run apart from
        /// a device that has saved state.
        /// </summary>
        private bool _cacheMessageExists;

        private void Awake()
        {
            _protobufCache = new ProtobufCache<CleanClientAssetBundleCacheCacheMessage>(CachePath);
            GameContext.GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
            ReadCachedMessage();

            // Example: scheduled 200 and previous 100 gives a clean; after it, previous becomes
            // 200, so the next launch skips it.
            if (ShouldCleanCache())
            {
                ForceCleanCache();
            }
        }

        private void OnDestroy()
        {
            GameContext.GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
        }

        private void ForceCleanCache()
        {
            // The original limits are saved before zeroing, and the callback puts them back once
            // the cache is ready, then marks the scheduled reset as done.
            SetLimits();
            StartCoroutine(WaitForAssetBundleCacheReady(() =>
                {
                    UnsetLimits();
                    _previousCacheResetTimestamp = _scheduledCacheResetTimestamp;
                    WriteCachedMessage();
                })
            );
        }

        private IEnumerator WaitForAssetBundleCacheReady(System.Action callback)
        {
            while (!Caching.ready)
                yield return null;

            if (callback != null)
            {
                callback();
            }
        }

        private void ReadCachedMessage()
        {
            if (_protobufCache == null)
                return;

            var cachedMessage = _protobufCache.ReadFromCache();

            if (cachedMessage != null)
            {
                _scheduledCacheResetTimestamp = cachedMessage.scheduledCacheResetTimestamp;
                _previousCacheResetTimestamp = cachedMessage.previousCacheResetTimestamp;
                _cacheMessageExists = true;
            }
            else
            {
                _cacheMessageExists = false;
            }
        }

        private void WriteCachedMessage()
        {
            if (_protobufCache == null)
                return;

            var messageToCache = new CleanClientAssetBundleCacheCacheMessage(_scheduledCacheResetTimestamp, _previousCacheResetTimestamp);
            _protobufCache.WriteToCache(messageToCache);
        }

        /// <summary>
        /// A missing file leaves both values at 0, so nothing is cleaned until a timestamp arrives.
        /// </summary>
        private bool ShouldCleanCache()
        {
            return _scheduledCacheResetTimestamp > _previousCacheResetTimestamp;
        }

        private void SetLimits()
        {
            _savedMaximumAvailableDiskSpace = Caching.maximumAvailableDiskSpace;
            _savedExpirationDelay = Caching.expirationDelay;

            Caching.maximumAvailableDiskSpace = 0;
            Caching.expirationDelay = 0;
        }

        private void UnsetLimits()
        {
            long savedMaximumAvailableDiskSpace;
            // The value is restored only if the limit is still 0, so a value someone else set in
            // the meantime is kept; the saved copy is then dropped so a second call does nothing.
            if (_savedMaximumAvailableDiskSpace.HasValue && Caching.maximumAvailableDiskSpace == 0)
            {
                savedMaximumAvailableDiskSpace = _savedMaximumAvailableDiskSpace.Value;
                Caching.maximumAvailableDiskSpace = savedMaximumAvailableDiskSpace;
                _savedMaximumAvailableDiskSpace = null;
            }

            int savedExpirationDelay;
            if (_savedExpirationDelay.HasValue && Caching.expirationDelay == 0)
            {
                savedExpirationDelay = _savedExpirationDelay.Value;
                Caching.expirationDelay = savedExpirationDelay;
                _savedExpirationDelay = null;
            }
        }

        private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            if (updatedKeys.ContainsKey("AppConstants"))
            {
                var newSharedConstants = updatedKeys["AppConstants"] as ISharedConstants;
                // Only a strictly newer timestamp is taken, so repeated or older values cause no
                // write.
                if (newSharedConstants != null && newSharedConstants.SharedConstants.scheduledClientCacheResetTimestamp > _scheduledCacheResetTimestamp)
                {
                    _scheduledCacheResetTimestamp = newSharedConstants.SharedConstants.scheduledClientCacheResetTimestamp;

                    // With no saved message, previous is set to the same value, so a reset
                    // scheduled before this device had any state never runs. _cacheMessageExists
                    // is not refreshed after the write, so later updates in the same session are
                    // absorbed the same way.
                    if (!_cacheMessageExists)
                    {
                        _previousCacheResetTimestamp = newSharedConstants.SharedConstants.scheduledClientCacheResetTimestamp;
                    }

                    WriteCachedMessage();
                }
            }
        }
    }
}
