using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    /// <summary>
    /// Primary Property which deals with all the tiles behaviours.
    /// </summary>
    public class TilePrimaryPropertyAlarm : ITilePrimaryProperty
    {

        /// <summary>
        /// Holds the data and can create the ProtoBuf message. Is loaded from file.
        /// </summary>
        public TilePrimaryPropertyAlarmMessage message;

        /// <summary>
        /// The instance of this primary property.
        /// </summary>
        public GameObject gameObject;

        /// <summary>
        /// Assigned only in the prefab-load callback of SetupGameObject. It stays null until that
        /// callback has run, and Reset and TriggerUpdate both use it.
        /// </summary>
        private Animator _animator;

        /// <summary>
        /// Saves the count
        /// </summary>
        private int _currentValue;

        private MeshRenderer _renderer;

        /// <summary>
        /// Finds the first MeshRenderer under gameObject and caches it. While no object or renderer
        /// exists it returns null and looks again on the next read.
        /// </summary>
        private MeshRenderer Renderer
        {
            get
            {
                if (_renderer == null &&
                    gameObject != null)
                {
                    _renderer = gameObject.GetComponentInChildren<MeshRenderer>();
                }
                return _renderer;
            }
        }

        public static string IngredientImage(Tile.Color tileColor)
        {
            return null;
        }

        public TilePrimaryPropertyType PropertyType()
        {
            return TilePrimaryPropertyType.Alarm;
        }

        private List<ParticleDescriptor> _removalParticles;
        /// <summary>
        /// Built once on first read and reused afterwards. The single descriptor takes its name
        /// from _DamageParticleName.
        /// </summary>
        public List<ParticleDescriptor> RemovalParticles
        {
            get
            {
                if (_removalParticles == null)
                {
                    _removalParticles = new List<ParticleDescriptor>();
                    _removalParticles.Add(new ParticleDescriptor(_DamageParticleName, SpecialTileType.None));
                }
                return _removalParticles;
            }
        }

        private string _DamageParticleName { get { return null; } }
        public string LandingSFXName
        {
            get
            {
                return "sfx_board_piece_fall.wav";
            }
        }

        private IRecipeIngredient _recipeIngredient;
        /// <summary>
        /// Created on first read and kept for the life of this property.
        /// </summary>
        public IRecipeIngredient RecipeIngredient
        {
            get
            {
                if (_recipeIngredient == null)
                {
                    _recipeIngredient = new RecipeIngredientNoMatch();
                }

                return _recipeIngredient;
            }
        }

        ///
        /// Callbacks
        /// 

        /// <summary>
        /// Sets up the wrapper for the properties protobuf message.
        /// </summary>
        /// <param name="msg">The message to wrap.</param>
        public void SetupWithMessage(ProtobufMessage msg)
        {
            // msg must be a TilePrimaryPropertyAlarmMessage, or the cast throws
            // InvalidCastException.
            message = new TilePrimaryPropertyAlarmMessage((TilePrimaryPropertyAlarmMessage)msg);

            // The running count lives in _currentValue, not in message. MessageCopy writes the
            // current count into the copy it returns.
            _currentValue = message.value;
        }

        /// <summary>
        /// Sets up the game object representing this TilePrimaryProperty instance.
        /// </summary>
        /// <param name="parent">Tile</param>
        /// <param name="previousPrimaryProperty"></param>
        public void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty)
        {
            // Clears any object from an earlier setup so a second call does not leave a stray
            // child under the tile.
            DestroyGameObject();

            gameObject = new GameObject();

            // worldPositionStays is false, so the new object keeps a local identity transform and
            // sits at the tile's origin.
            gameObject.transform.SetParent(parent.tileBehaviour.transform, false);

            string filename;
            filename = Singleton<AppConstants>.Instance.TilePrefabs.propertyTiles.data[7];

            // The previous property's object is destroyed only once the new prefab exists, so the
            // tile keeps the old visual until then.
            PrefabLoader.InstantiateOnObject(gameObject, filename, delegate(GameObject loadedObject)
            {
                if (previousPrimaryProperty != null)
                {
                    previousPrimaryProperty.DestroyGameObject();
                }

                _animator = loadedObject.GetComponent<Animator>();
            });
        }

        /// <summary>
        /// Destroys the game object representing this TilePrimaryProperty instance.
        /// </summary>
        public void DestroyGameObject(bool shouldScore = false, bool isRecipe = false, bool isBlastRemoval = false)
        {
            // Repeated calls are harmless. The alarm awards no removal score here, whatever flags
            // are passed.
            if (null == gameObject)
            {
                return;
            }
            UnityEngine.Object.Destroy(gameObject);
            gameObject = null;
        }

        /// <summary>
        /// Creates a protobuf message instance of this properties data (e.g. for saving it).
        /// </summary>
        /// <returns>The message instance.</returns>
        public ProtobufMessage MessageCopy()
        {
            TilePrimaryPropertyAlarmMessage copy = new TilePrimaryPropertyAlarmMessage(message);
            copy.value = _currentValue;
            return copy;
        }


        /// <summary>
        /// Updates the property because of a match on its tile or adjacent to it.
        /// </summary>
        /// <param name="t">Tile</param>
        /// <param name="match">In case the match was on this tile, the match is passed here, otherwise pass null.</param>
        /// <param name="delay">Delay to add before updates</param>
        /// <returns>Return true if any change happened to the object</returns>
        public bool UpdateWithMatch(Tile t, MatchedTiles match, float delay)
        {
            // Port from PropertyAlarm::updateWithMatch
            if (_currentValue == 0)
            {
                // Once the count has reached zero, further matches change nothing and report no
                // change.
                return false;
            }

            // A tile-remover special forces the count to 1 so that the decrement below lands on 0
            // at once. For example, 4 becomes 1, then 0.
            if (match != null && match.activatingSpecial != null && match.activatingSpecial.bonusType == BonusType.BonusTypeTileRemover)
            {
                _currentValue = 1;
            }

            DecrementCount(t.tileBehaviour, delay);

            return true;
        }

        /// <summary>
        /// Updates the property because of a match on its tile or adjacent to it.
        /// </summary>
        /// <param name="removedTile">Tile</param>
        /// <param name="delay">Delay to add before updates</param>
        public void UpdateWithAdjacentMatch(Tile removedTile, float delay)
        {
            // Adjacent matches pass no match, so the tile-remover shortcut never applies to them.
            UpdateWithMatch(removedTile, null, delay);
        }

        /// <summary>
        /// Checks if the property can be removed from its tile or not.
        /// </summary>
        /// <returns>True if removable, false otherwise.</returns>
        public bool CanBeRemoved()
        {
            // Port from PropertyAlarm::canBeRemoved
            return false;
        }

        /// <summary>
        /// Checks if the tile this property is on is allowed to fall.
        /// </summary>
        /// <returns>True if tile is allowed to fall, false otherwise.</returns>
        public bool CanFall()
        {
            // Port from PropertyAlarm::canClimb
            return false;
        }

        /// <summary>
        /// Checks if the tile is allowed to be swapped with another tile.
        /// </summary>
        /// <returns>True if swapping is allowed, false otherwise.</returns>
        public bool CanBeSwapped()
        {
            // Port from PropertyAlarm::canBeSwapped
            return false;
        }

        /// <summary>
        /// Checks if this tile can be the result of a swap
        /// </summary>
        /// <param name="t">The other tile this tile is going to be swapped with.</param>
        public bool CanMatchWith(Tile t)
        {
            return false;
        }

        /// <summary>
        /// Checks if this tile can be affected by boosts
        /// </summary>
        /// <param name="bonusType">The boost doing the effect.</param>
        public bool AffectedByBoost(BonusType bonusType)
        {
            // Port from PropertyBreakable::isAffectedByBonus
            return false;
        }

        /// <summary>
        /// Checks if this tile can be affected by the Special Tile effect
        /// </summary>
        /// <param name="specialTileType">The Special Tile effect applied to the tile.</param>
        public bool AffectedBySpecialTileType(SpecialTileType specialTileType)
        {
            // Port from PropertyAlarm::isAffectedBySpecialTileType
            if (specialTileType == SpecialTileType.TypeDestroyer)
            {
                // Only the destroyer special leaves the alarm untouched. Every other special tile
                // affects it.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if this tile can be affected by a Special Swap effect
        /// </summary>
        /// <param name="specialSwapType">The Special Swap effect applied to the tile.</param>
        public bool AffectedBySpecialSwapType(SpecialSwapType specialSwapType)
        {
            // Port from PropertyAlarm::isAffectedBySpecialSwapType
            switch (specialSwapType)
            {
                // These three destroyer swaps leave the alarm untouched.
                case SpecialSwapType.TypeDestroyer:
                case SpecialSwapType.TypeDestroyerPlusLineBlaster:
                case SpecialSwapType.TypeDestroyerPlusCrossBlaster:
                    return false;
                default:
                    // it can be damaged
                    return true;
            }
        }

        /// <summary>
        /// Checks if this tile can be reshuffled.
        /// </summary>
        public bool Reshufflable()
        {
            return false;
        }

        /// <summary>
        /// Checks if this property is affected by any adjacent matches.
        /// </summary>
        /// <param name="slot">Tile Slot responding to an adjacent tile change.  If this parameter is null, return always true.</param>
        /// <returns>bool.</returns>
        public bool AffectedByAdjacentMatch(TileSlot slot = null)
        {
            // Every adjacent match counts, whatever the colour of the neighbouring slot.
            return true;
        }

        /// <summary>
        /// Does this property require the Tile underneath it workout its quest ingredients.
        /// </summary>
        /// <returns>bool.</returns>
        public bool AffectUnderlyingSlotOnMatch()
        {
            return true;
        }

        public bool FulfillsRecipeByLayer()
        {
            return false;
        }

        public int NumberOfLayers()
        {
            // Always one layer, whatever the current count.
            return 1;
        }

        /// <summary>
        /// Whether this property allows scrolling or not.
        /// </summary>
        public bool PreventsScroll()
        {
            return false;
        }

        public void StartFall()
        {

        }

        public void EndFall()
        {

        }

        public List<Tile.TileType> TypesForQuestCounts()
        {
            var types = new List<Tile.TileType>();

            // The alarm counts for quests only as TileTypeAlarm.
            types.Add(Tile.TileType.TileTypeAlarm);

            return types;
        }

        /// <summary>
        /// Increments the count
        /// </summary>
        public void IncrementCount()
        {
            // Wraps past maxValue back to 1, never to 0. With maxValue 3 the sequence is 1, 2, 3,
            // 1.
            _currentValue++;
            if (_currentValue > message.maxValue)
            {
                _currentValue = 1;
            }
        }

        /// <summary>
        /// Decrements the count
        /// </summary>
        public void DecrementCount(MonoBehaviour caller = null, float delay = 0)
        {
            // There is no lower clamp here. UpdateWithMatch only calls this while the count is
            // above zero.
            _currentValue--;

            // only trigger the score if we havent reached zero
            if (_currentValue > 0)
            {
                // Damage is scored only while the count stays above zero. Reaching zero raises the
                // blocked-babies update instead.
                ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyDamage);
            }
            else
            {
                AppGameController.TriggerOnBlockedBabiesNeedUpdating();
            }

            TriggerUpdate();
        }

        public void Reset()
        {
            // Refills the count to maxValue. _animator must already be loaded, or SetTrigger
            // throws NullReferenceException.
            _currentValue = message.maxValue;

            _animator.SetTrigger("clock_ringing");
            PrefabLoader.InstantiateOnObject(gameObject, "clock_ring_particle", null);
            Singleton<AudioController>.Instance.PlaySFXNoOverlap("sfx_board_obstacle_alarm_ring.wav", 10, 1f);
        }

        public bool IsComplete()
        {
            // True exactly at zero. IncrementCount never wraps to zero, so only DecrementCount can
            // complete the alarm.
            return _currentValue == 0;
        }

        private IEnumerator TriggerUpdateAfterDelay(float delay)
        {
            yield return new WaitForSeconds(delay);

            TriggerUpdate();
        }

        /// <summary>
        /// Trigger damage particle and update clock state
        /// </summary>
        private void TriggerUpdate()
        {
            string prefabName = _DamageParticleName;

            PrefabLoader.InstantiateOnObject(gameObject, prefabName, delegate(GameObject loadedObject)
            {
                // If the loaded prefab carries a OneShotParticle, it is marked for pooling under
                // the same name it was loaded by.
                OneShotParticle particle = loadedObject.GetComponent<OneShotParticle>();

                if (particle != null)
                {
                    particle.shouldPool = true;
                    particle.limit = 10;
                    particle.prefabName = prefabName;
                }
            });

            // Fires the activation only from the inactive state and only at zero, so later updates
            // at zero do not retrigger it.
            if (StateMachineUtils.IsCurrentState(_animator, "clock_inactive") && (_currentValue == 0))
            {
                _animator.SetTrigger("clock_active");

                Singleton<AudioController>.Instance.PlaySFXNoOverlap("sfx_board_obstacle_alarm_hit.wav", 10, 1f);
            }
        }

        public void TileActivationDidChange(bool active)
        {
            // Nothing to do here
        }
    }
}
