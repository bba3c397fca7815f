/*
 * Provides a shared reward that does nothing. Every method except `RewardPositionCategory` logs
 * through `S8Debug.LogMethod`. Its counts are 0 and its strings are empty. Because
 * `DisplayValueKey` is empty, the display-value helpers skip it. Because `Add` returns null,
 * `CombineRewards` never merges another reward into it.
 */
using System;
using Belsavel.Core;

namespace Belsavel.Rewards
{
    public class NullReward : ICombinableReward
    {
        static NullReward _instance;

        public static NullReward Instance
        {
            get
            {
                if(_instance == null)
                {
                    _instance = new NullReward();
                }
                return _instance;
            }
        }

        public void Apply()
        {
            S8Debug.LogMethod();
        }

        public int Count()
        {
            S8Debug.LogMethod();
            return 0;
        }

        public string DisplayInteractiveSpriteName()
        {
            S8Debug.LogMethod();
            return String.Empty;
        }

        public string DisplayValueKey()
        {
            S8Debug.LogMethod();
            return String.Empty;
        }

        /// <summary>
        /// This is the one member that returns without logging.
        /// </summary>
        public int RewardPositionCategory()
        {
            return (int)CategoryType.None;
        }

        public string DisplayText()
        {
            S8Debug.LogMethod();
            return String.Empty;
        }

        public string DisplayPrefabName()
        {
            S8Debug.LogMethod();
            return String.Empty;
        }

        /// <summary>
        /// A null result tells `CombineRewards` the two rewards cannot be merged.
        /// </summary>
        public IReward Add(IReward otherReward)
        {
            S8Debug.LogMethod();
            return null;
        }

        public String DisplaySpriteName()
        {
            S8Debug.LogMethod();
            return String.Empty;
        }

        public string InteractiveSoundName {
            get {
                S8Debug.LogMethod();
                return String.Empty;
            }
            set { S8Debug.LogMethod(); }
        }

        public string DisplaySpriteNameLarge
        {
            get
            {
                S8Debug.LogMethod();
                return String.Empty;
            }
            set { S8Debug.LogMethod(); }
        }
    }
}
