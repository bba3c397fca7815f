/*
 * Singleton that works out which limited time space is active now, spawns that space's background
 * prefab as a child of the manager, and raises OnCurrentLimitedTimeSpaceExpired when the space
 * ends. InitGameContextModel creates the space list, and the game context fills it. Every context
 * update carrying the "LimitedTimeSpaces" key reruns Initialize. Initialize stops coroutines,
 * drops the cached current space, selects a space again, rebuilds the background and restarts the
 * expiry polling coroutine.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/*
 * CAUTION:
 * We need to inject a game object as a child of the LimitedTimeSpaceManager, and this doesn't get destroyed until
 * an entirely new limited time space is spawned.  Be wary about this!
 * 
 */


namespace Belsavel.LimitedTimeSpaces
{
    using CoreUtils = Belsavel.Core;
    using Belsavel.Core;
    using Belsavel.Core.GameContext;
    
    public class LimitedTimeSpaceManager : Singleton<LimitedTimeSpaceManager>, CoreUtils.IGameContextModel
    {
        /// <summary>
        /// Receives the id of the current space once the expiry coroutine sees that its end time
        /// has passed.
        /// </summary>
        public static S8Event<int> OnCurrentLimitedTimeSpaceExpired = new S8Event<int>();
        
        private const string kLimitedTimeSpaceGCModelKey = "LimitedTimeSpaces";
        
        [SerializeField] private LimitedTimeSpaceList _limitedTimeSpaceList;
        /// <summary>
        /// Set by GetCurrentLimitedTimeSpace and cleared only in Initialize, so it keeps pointing
        /// at the same space until the next relevant context update.
        /// </summary>
        private LimitedTimeSpace _cachedCurrentLimitedTimeSpace;
        
        private GameObject _cachedBackgroundGameObject;
        
        //Unity Methods

        private void Awake()
        {
            // Subscribing in Awake, before Start, means context updates that arrive early still
            // reach Initialize.
            GameContextController.OnGameContextUpdated += HandleGameContextUpdated;
        }
        
        private void Start()
        {
            // Initialization runs here only if InitGameContextModel has already created the list.
            if (_limitedTimeSpaceList != null)
            {
                Initialize();
            }
        }
        
        protected override void OnDestroy()
        {
            GameContextController.OnGameContextUpdated -= HandleGameContextUpdated;
            if (_limitedTimeSpaceList != null)
            {
                _limitedTimeSpaceList.Dispose();
                _limitedTimeSpaceList = null;
            }

            if (_cachedBackgroundGameObject != null)
            {
                GameObject.Destroy(_cachedBackgroundGameObject);
            }
            
            base.OnDestroy();
        }
        
        private void Initialize()
        {
            // The expiry coroutine below is started with this behaviour, so stopping coroutines
            // first keeps an earlier expiry loop from running alongside the new one.
            base.StopAllCoroutines();
            // Dropping the cache forces the lookup below to rescan the freshly updated list.
            _cachedCurrentLimitedTimeSpace = null;
            LimitedTimeSpace timeSpace = GetCurrentLimitedTimeSpace();
            if (timeSpace != null)
            {
                CreateBackgroundGameObject(timeSpace);
                
                CoroutineHelper.StartCoroutineWithBehaviour(ExpireCoroutine(), this);
            }
        }

        public void CreateBackgroundGameObject(LimitedTimeSpace space)
        {
        
            // With no prefab name, any existing background stays in place.
            if (space.BackgroundPrefabName == null)
            {
                return;
            }
            
            if (_cachedBackgroundGameObject != null)
            {
                GameObject.Destroy(_cachedBackgroundGameObject);
            }
            
            // The new object is stored and positioned only when the loader's callback runs, after
            // the old background has already been destroyed.
            PrefabLoader.InstantiateOnObject(gameObject, space.BackgroundPrefabName, (GameObject newObj) =>
                                                                                     {
                                                                                         _cachedBackgroundGameObject = newObj;
                                                                                         newObj.transform.position = space.BackgroundPosition;
                                                                                     }, null, null);
        }
        
        public LimitedTimeSpace GetCurrentLimitedTimeSpace()
        {
        
            if (_limitedTimeSpaceList == null)
            {
                return null;
            }
            
            if (_cachedCurrentLimitedTimeSpace != null)
            {
                return _cachedCurrentLimitedTimeSpace;
            }
            
            // Takes the first space in enumeration order whose window contains now, with both
            // bounds inclusive. For example, StartTime 100 and EndTime 200 counts as current at
            // now 100 and at now 200. If nothing matches, the result is null and nothing is
            // cached, so the next call scans again.
            IEnumerator limitedTimeSpaceEnumerator = _limitedTimeSpaceList.GetEnumerator();
            long now = TimeUtils.Now;
            
            while (limitedTimeSpaceEnumerator.MoveNext())
            {
                LimitedTimeSpace timeSpace = limitedTimeSpaceEnumerator.Current as LimitedTimeSpace;
                
                if (timeSpace.StartTime <= now && timeSpace.EndTime >= now)
                {
                    _cachedCurrentLimitedTimeSpace = timeSpace;
                    break;
                }
            }
            
            return _cachedCurrentLimitedTimeSpace;
        }
        
        public LimitedTimeSpace GetSpaceWithId(int spaceId)
        {
            return _limitedTimeSpaceList.GetSpaceById(spaceId);
        }
        
        private IEnumerator ExpireCoroutine()
        {
            while (true)
            {
                LimitedTimeSpace currentLimitedTimeSpace = GetCurrentLimitedTimeSpace();
            
                if (currentLimitedTimeSpace == null)
                {
                    yield break;
                }
            
                // Because the cached space is returned, each pass checks the same space until it
                // ends.
                if (currentLimitedTimeSpace.EndTime < TimeUtils.Now)
                {
                    OnCurrentLimitedTimeSpaceExpired.Invoke(currentLimitedTimeSpace.Id);
                    yield break;
                }
                
                // Caps each wait at 10 and clamps it at 0. For example, a remaining gap of 4 waits
                // 4, a gap of 25 waits 10, and a negative gap waits 0.
                float WaitAmount = Mathf.Min(10.0f, Mathf.Max(currentLimitedTimeSpace.EndTime - TimeUtils.Now, 0.0f));
                yield return new WaitForSeconds(WaitAmount);
            }
        }
        
        public void InitGameContextModel(IGameContextController gcController)
        {
            _limitedTimeSpaceList = new LimitedTimeSpaceList();
            // Registers the list under the "LimitedTimeSpaces" key with the System cache type;
            // HandleGameContextUpdated watches that same key.
            _limitedTimeSpaceList.InitGameContextModel(gcController, kLimitedTimeSpaceGCModelKey, CacheDataType.System, true);
        }

        public void HandleGameContextUpdated(Dictionary<string, object> gameContextData)
        {
            // Updates without this key leave the current space, background and coroutine
            // untouched.
            if (gameContextData.ContainsKey(kLimitedTimeSpaceGCModelKey))
            {
                Initialize();
            }
        }
    }
}
