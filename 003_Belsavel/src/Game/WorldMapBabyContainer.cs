/*
 * Serialized baby id on a world-map object, from which asset names and ownership state are
 * resolved for the view. OnEnable builds the names from the baby's metadata, then loads the
 * WorldMapBaby prefab as a child and configures its view with this container. The view later reads
 * the names and calls back for locked and new status.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class WorldMapBabyContainer : MonoBehaviour
    {
        [SerializeField] int _babyId;

        string _idleAnimationAssetName;
        string _happyAnimationAssetName;
        string _materialName;

        public void OnEnable()
        {
            // Must run before the prefab callback, which reads the names through Configure.
            Setup();
            PrefabLoader.InstantiateOnObject(gameObject, "WorldMapBaby", delegate(GameObject loadedObject) {
                loadedObject.GetComponent<WorldMapBabyView>().Configure(this);
            });
        }

        public void Setup()
        {
            MetaBabyMessage metaBaby = Babies.Instance.BabyForBabyId(_babyId);
            AnimationsMessage animations = AppConstants.Instance.Animations;

            // Only the baby_quad and standard_biped prefixes have suffix maps. Any other prefix
            // leaves both animation names null, and the view then skips playing them.
            Dictionary<string, string> suffixMap = null;
            if (metaBaby.animationPrefix.Equals("baby_quad")) {
                suffixMap = animations.baby_quad.data;
            } else if (metaBaby.animationPrefix.Equals("standard_biped")) {
                suffixMap = animations.standard_biped.data;
            }

            if (suffixMap != null) {
                // Builds prefix/prefix_suffix; for example prefix baby_quad with idle suffix x
                // gives baby_quad/baby_quad_x.
                _idleAnimationAssetName = string.Format("{0}/{0}_{1}", metaBaby.animationPrefix, suffixMap["idle1"]);
                _happyAnimationAssetName = string.Format("{0}/{0}_{1}", metaBaby.animationPrefix, suffixMap["happy"]);
            }
            _materialName = string.Format("{0}_material", metaBaby.texturePrefix);
        }

        public string MaterialName {
            get {
                return _materialName;
            }
        }

        public string IdleAnimationAssetName {
            get {
                return _idleAnimationAssetName;
            }
        }

        public string HappyAnimationAssetName {
            get {
                return _happyAnimationAssetName;
            }
        }

        public bool BabyIsNew()
        {
            // Stays true until RegisterBabySeen removes the id from the shared set.
            return BabyManager.Instance.newlyAcquiredBabiesOnMap.Contains(_babyId);
        }

        public bool ShouldShowLockedImage()
        {
            // Locked means the player owns no baby with this id.
            return OwnedBabies.Instance.UserBabyForBabyId(_babyId) == null;
        }

        public void RegisterBabySeen()
        {
            BabyManager.Instance.newlyAcquiredBabiesOnMap.Remove(_babyId);
        }

    }
}
