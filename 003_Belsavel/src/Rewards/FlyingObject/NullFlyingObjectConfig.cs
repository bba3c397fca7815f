/*
 * Provides a shared placeholder flying-object config that holds nothing. Every getter calls
 * `S8Debug.LogMethod` and returns null or the type's default. Every setter logs and discards the
 * value. Its `prefabName` is null, so `IsValid` reports it as invalid. Because all callbacks are
 * null and `count` is 0, `CallAllCallbacks` invokes nothing on it. Even reading it to check
 * validity produces a log entry.
 */
using System;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Rewards.FlyingObject
{
    public class NullFlyingObjectConfig : IFlyingObjectConfig
    {
        /// <summary>
        /// Built on the first read of `Instance`. `NullFlyingObjectConfigFactory` hands out this
        /// same object for every request.
        /// </summary>
        static NullFlyingObjectConfig _instance;

        public static NullFlyingObjectConfig Instance
        {
            get
            {
                if(_instance == null)
                {
                    _instance = new NullFlyingObjectConfig();
                }
                return _instance;
            }
        }

        #region IFlyingObjectConfig implementation
        /// <summary>
        /// The null here is what makes `IsValid` return false for this config.
        /// </summary>
        public string prefabName {
            get
            {
                S8Debug.LogMethod();
                return null;
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        public string viewManagerName {
            get
            {
                S8Debug.LogMethod();
                return null;
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        public string imageUrl {
            get
            {
                S8Debug.LogMethod();
                return null;
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        public string imagePrefabName {
            get
            {
                S8Debug.LogMethod();
                return null;
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        public string text {
            get
            {
                S8Debug.LogMethod();
                return null;
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        /// <summary>
        /// Both world positions come back as the zero vector regardless of what was assigned.
        /// </summary>
        public Vector3 startWorldPosition {
            get
            {
                S8Debug.LogMethod();
                return default(Vector3);
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        public Vector3 targetWorldPosition {
            get
            {
                S8Debug.LogMethod();
                return default(Vector3);
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        /// <summary>
        /// The nullable sizes and `duration` return null, meaning unset rather than zero.
        /// </summary>
        public Vector3? startSize {
            get
            {
                S8Debug.LogMethod();
                return default(Vector3?);
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        public Vector3? targetSize {
            get
            {
                S8Debug.LogMethod();
                return default(Vector3?);
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        public float? duration {
            get
            {
                S8Debug.LogMethod();
                return default(float?);
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        /// <summary>
        /// Returning 0 means the progress loop in `CallAllCallbacks` would run no iterations even
        /// if a callback existed.
        /// </summary>
        public int count {
            get
            {
                S8Debug.LogMethod();
                return default(int);
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        /// <summary>
        /// `delay` returns 0 no matter what value a caller stores.
        /// </summary>
        public float delay {
            get
            {
                S8Debug.LogMethod();
                return default(float);
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        /// <summary>
        /// All three callbacks return null, so code that null-checks before invoking, as
        /// `CallAllCallbacks` does, skips them.
        /// </summary>
        public Action<GameObject> viewLoadedCallback {
            get
            {
                S8Debug.LogMethod();
                return null;
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        public Action completionCallback {
            get
            {
                S8Debug.LogMethod();
                return null;
            }
            set
            {
                S8Debug.LogMethod();
            }
        }

        public Action<int> progressCallback {
            get
            {
                S8Debug.LogMethod();
                return null;
            }
            set
            {
                S8Debug.LogMethod();
            }
        }
        #endregion

        
    }
}
