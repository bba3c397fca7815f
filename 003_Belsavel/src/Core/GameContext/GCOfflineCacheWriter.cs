/*
 * Writes the game context to disk on background threads. Each public save method starts a new
 * Thread that runs SaveToOfflineCacheSyncronized in one of three modes: user data only,
 * everything, or only the system properties named in a dictionary. Under a shared lock, each cache
 * component's model message is serialized to its own file, whose path includes the system data
 * version. Then the whole GameContextMessage is written through the injected IProtobufCache, and
 * sdv*.pb files that lack the current version are deleted. ClearFullCache takes the same lock, so
 * clearing and saving never overlap. The message, version and component list are read from
 * GameContextController when the worker runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using Belsavel;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
    public class GCOfflineCacheWriter : IOfflineCacheWriter
    {
        /************************************************************************/
        /* Constants                                                      */
        /************************************************************************/
        private const int kMaxNumberOfflineCacheAttempts = 3;

        /************************************************************************/
        /* Private Class Variables                                                      */
        /************************************************************************/
        private string _persistentDataPath;
        /// <summary>
        /// Queried from the worker threads for GameContextMessage, SystemDataVersion and
        /// CacheComponents.
        /// </summary>
        private GameContextController _gameContextController;
        private IProtobufCache<GameContextMessage> _protobufCache;

        /// <summary>
        /// Serializes the save threads and ClearFullCache against one another.
        /// </summary>
        private object _cacheWritingLock = new object();

        /************************************************************************/
        /* Constructors                                                         */
        /************************************************************************/

        public GCOfflineCacheWriter(GameContextController gameContextController, IProtobufCache<GameContextMessage> protobufCache)
        {
            _gameContextController = gameContextController;
            _protobufCache = protobufCache;
            // Read once at construction; CleanupOldCacheFiles searches this directory.
            _persistentDataPath = DeviceUtils.Instance.PersistentDataPath;
        }

        /************************************************************************/
        /* Convenience properties                                                 */
        /************************************************************************/
        private GameContextMessage GameContextMessage { get { return _gameContextController.GameContextMessage; } }
        private string SystemDataVersion {get { return _gameContextController.SystemDataVersion; } }

        /************************************************************************/
        /* Public methods                                               		*/
        /************************************************************************/
        public void SaveUserToOfflineCacheAsynchronized()
        {
            // Each call starts its own thread, and concurrent calls wait on _cacheWritingLock.
            new Thread( ()=> SaveToOfflineCacheSyncronized(true, null) ).Start();
        }

        public void SaveDeserializedPropertiesToOfflineCacheAsynchonized(Dictionary<string, object> deserializedProperties)
        {
            new Thread( ()=> SaveToOfflineCacheSyncronized(false, deserializedProperties) ).Start();
        }

        public void SaveAllDataToOfflineCacheAsynchronized()
        {
            new Thread( ()=> SaveToOfflineCacheSyncronized(false, null) ).Start();
        }

        private void SaveToOfflineCacheSyncronized(bool onlyCacheUser, Dictionary<string, object> deserializedProperties, int numAttempts = 0)
        {

            // Checked before taking the lock: with no message or an empty version it logs and
            // returns, writing neither component files nor the whole context.
            if( GameContextMessage == null || string.IsNullOrEmpty(SystemDataVersion)  )
            {
                UnityEngine.Debug.LogWarning("No GameContextMessage or SystemDataVersion found when trying to cache");
                return;
            }

            lock( _cacheWritingLock )
            {
                ProtobufCache<SelfDescribingProtobufMessage> cacheMessageProtobufCache = null;
                // Serialize and save cache components
                foreach( var cacheComponent in _gameContextController.CacheComponents )
                {
                    string cachePath = cacheComponent.GetCachePathWithSDV(SystemDataVersion);

                    if( cacheComponent.ModelMessage == null || cacheComponent.ShouldNotCache() )
                    {
                        continue;
                    }

                    // When the file already exists, SDV-typed components are never rewritten.
                    // System ones are rewritten only if deserializedProperties is null or names
                    // their property. For example, with properties {"AppConstants"}, an existing
                    // System file for "PromotionAds" is skipped.
                    if (File.Exists(cachePath))
                    {
                        switch (cacheComponent.CacheDataType)
                        {
                            case CacheDataType.SDV:
                                continue;

                            case CacheDataType.System:
                            {
                                if( deserializedProperties != null && !deserializedProperties.ContainsKey (cacheComponent.PropertyName))
                                {
                                    continue;
                                }
                                break;
                            }
                        }
                    }

                    // In user-only mode every component not typed User is skipped, whether its
                    // file exists or not.
                    if( onlyCacheUser && cacheComponent.CacheDataType != CacheDataType.User )
                    {
                        continue;
                    }
                
                    cacheMessageProtobufCache = new ProtobufCache<SelfDescribingProtobufMessage>(cacheComponent.GetCachePathWithSDV(SystemDataVersion));
                    try
                    {
                        cacheMessageProtobufCache.WriteToCache(new SelfDescribingProtobufMessage(cacheComponent.ModelMessage));
                    }
                    catch(Exception)
                    {
                        // If an individual cache fails to write, retry up to the maximum number of attempts.
                        if( numAttempts < kMaxNumberOfflineCacheAttempts )
                        {
                            // A retry restarts the pass from the first component on the same
                            // thread, re-entering the lock (C# locks are reentrant), so components
                            // already written are written again. The first call uses 0, and
                            // retries use 1 to 3, giving four passes at most.
                            SaveToOfflineCacheSyncronized(onlyCacheUser, deserializedProperties, numAttempts + 1);
                        }
                        // Returning here stops the failed pass. When retries are exhausted, the
                        // whole-context write and the cleanup are skipped.
                        return;
                    }
                }
                // Reached only after a full pass in which no component write threw.
                _protobufCache.WriteToCache(GameContextMessage);
                CleanupOldCacheFiles();
            }
        }


        /// <summary>
        /// The whole-context cache is deleted even when userDataOnly is true. Component paths use
        /// the current version, so component files named for other versions are not removed here.
        /// </summary>
        public void ClearFullCache(bool userDataOnly = false)
        {
            lock( _cacheWritingLock )
            {
                _protobufCache.DeleteCache();
                // Delete cache components
                foreach( var cacheComponent in _gameContextController.CacheComponents )
                {
                    if( userDataOnly && !cacheComponent.IsUserData() )
                    {
                        continue;
                    }

                    string cachePath = cacheComponent.GetCachePathWithSDV(_gameContextController.SystemDataVersion);
                    ProtobufCache<SelfDescribingProtobufMessage> jsonCache = new ProtobufCache<SelfDescribingProtobufMessage>(cachePath);

                    // Deletes only files that exist.
                    if (jsonCache.CacheExists( ))
                    {
                        jsonCache.DeleteCache();
                    }
                }
            }
        }

        private string[] GetAllVersionedSystemDataCacheFiles()
        {
            // Lists files in the persistent data path whose names match sdv*.pb.
            return Directory.GetFiles(_persistentDataPath, "sdv*.pb");
        }

        private void CleanupOldCacheFiles()
        {
            string[] cacheFiles = GetAllVersionedSystemDataCacheFiles();

            if( cacheFiles != null && cacheFiles.Length > 0 )
            {
                foreach( var cacheFile in cacheFiles )
                {
                    // A substring test on the full path keeps every file that mentions the current
                    // version anywhere.
                    if (!cacheFile.Contains(SystemDataVersion))
                    {
                        File.Delete (cacheFile);
                    }
                }
            }
        }
    }
}
