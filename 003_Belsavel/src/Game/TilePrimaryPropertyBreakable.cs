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
    public class TilePrimaryPropertyBreakable : ITilePrimaryProperty
    {

        /// <summary>
        /// Holds the data and can create the ProtoBuf message. Is loaded from file.
        /// </summary>
        public TilePrimaryPropertyBreakableMessage message;

        /// <summary>
        /// The instance of this primary property.
        /// </summary>
        public GameObject gameObject;

        /// <summary>
        /// Protected so subclasses share the cached renderer through Renderer.
        /// </summary>
        protected MeshRenderer _renderer;

        /// <summary>
        /// Color0 is the uncoloured breakable. Other colours put their enum's integer value into
        /// the file name.
        /// </summary>
        public static string IngredientImage(Tile.Color tileColor)
        {
            return tileColor == Tile.Color.None
                ? "breakable1_ui.png"
                : string.Format("colbreakable_col{0}_ui.png", (int)tileColor);
        }

        protected MeshRenderer Renderer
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

        /// <summary>
        /// Subclasses override this. SetupGameObject uses it to index the prefab table, so each
        /// override selects its own prefab.
        /// </summary>
        public virtual TilePrimaryPropertyType PropertyType()
        {
            return TilePrimaryPropertyType.Breakable;
        }

        private List<ParticleDescriptor> _removalParticles;
        /// <summary>
        /// Built once on first read. An empty or null DamageParticleName leaves the list empty, and
        /// later overrides are not picked up once it is cached.
        /// </summary>
        public List<ParticleDescriptor> RemovalParticles
        {
            get
            {
                if (_removalParticles == null)
                {
                    _removalParticles = new List<ParticleDescriptor>();
                    if (!string.IsNullOrEmpty(DamageParticleName()))
                    {
                        _removalParticles.Add(new ParticleDescriptor(DamageParticleName(), SpecialTileType.None));
                    }
                }
                return _removalParticles;
            }
        }

        
        public virtual string LandingSFXName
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
        public virtual IRecipeIngredient RecipeIngredient
        {
            get
            {
                if (_recipeIngredient == null)
                {
                    _recipeIngredient = new RecipeIngredientBreakable();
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
            // msg must be a TilePrimaryPropertyBreakableMessage, or the cast throws. The layer
            // count lives in message itself, so MessageCopy carries the current count.
            message = new TilePrimaryPropertyBreakableMessage((TilePrimaryPropertyBreakableMessage)msg);
        }

        /// <summary>
        /// Sets up the game object representing this TilePrimaryProperty instance.
        /// </summary>
        /// <param name="parent">Tile</param>
        /// <param name="previousPrimaryProperty"></param>
        public virtual void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty)
        {
            // Clears any object from an earlier setup so a second call does not leave a stray
            // child under the tile.
            DestroyGameObject();

            gameObject = new GameObject();

            gameObject.transform.SetParent(parent.tileBehaviour.transform, false);

            string filename;
            // The prefab is chosen by the integer value of PropertyType().
            filename = Singleton<AppConstants>.Instance.TilePrefabs.propertyTiles.data[(int)PropertyType()];

            PrefabLoader.InstantiateOnObject(gameObject, filename, delegate(GameObject loadedObject)
            {
                if (previousPrimaryProperty != null)
                {
                    previousPrimaryProperty.DestroyGameObject();
                }

                // Applies the material for the current count once the prefab exists. Before that
                // Renderer is null and UpdateMaterialForCount does nothing.
                UpdateMaterialForCount();
            });
        }

        /// <summary>
        /// Destroys the game object representing this TilePrimaryProperty instance.
        /// </summary>
        public void DestroyGameObject(bool shouldScore = false, bool isRecipe = false, bool isBlastRemoval = false)
        {
            if (null == gameObject)
            {
                return;
            }
            UnityEngine.Object.Destroy(gameObject);
            gameObject = null;

            // Scoring only happens when an object was present, because a second call returns
            // early. A blast removal triggers PropertyRemoval twice; any other scored removal
            // triggers it once.
            if (shouldScore)
            {

                if (isBlastRemoval)
                {
                    ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyRemoval);
                }
                
                ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyRemoval);   
            }
        }

        /// <summary>
        /// Creates a protobuf message instance of this properties data (e.g. for saving it).
        /// </summary>
        /// <returns>The message instance.</returns>
        public ProtobufMessage MessageCopy()
        {
            return new TilePrimaryPropertyBreakableMessage(message);
        }


        /// <summary>
        /// Updates the property because of a match on its tile or adjacent to it.
        /// </summary>
        /// <param name="t">Tile</param>
        /// <param name="match">In case the match was on this tile, the match is passed here, otherwise pass null.</param>
        /// <param name="delay">Delay to add before updates</param>
        /// <returns>Return true if any change happened to the object</returns>
        public virtual bool UpdateWithMatch(Tile t, MatchedTiles match, float delay)
        {
            // Port from PropertyBreakable::updateWithMatch
            if (0 == message.count)
            {
                // With no layers left, matches change nothing and report no change.
                return false;
            }

            // A tile-remover special forces one remaining layer so that the decrement below clears
            // the block. For example, 3 becomes 1, then 0.
            if (match != null && match.activatingSpecial != null && match.activatingSpecial.bonusType == BonusType.BonusTypeTileRemover)
            {
                message.count = 1;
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
            UpdateWithMatch(removedTile, null, delay);
        }

        /// <summary>
        /// Checks if the property can be removed from its tile or not.
        /// </summary>
        /// <returns>True if removable, false otherwise.</returns>
        public virtual bool CanBeRemoved()
        {
            // Port from PropertyBreakable::canBeRemoved
            if (0 == message.count)
            {
                // Removable only once every layer is gone.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if the tile this property is on is allowed to fall.
        /// </summary>
        /// <returns>True if tile is allowed to fall, false otherwise.</returns>
        public virtual bool CanFall()
        {
            // Port from PropertyBreakable::canClimb
            return false;
        }

        /// <summary>
        /// Checks if the tile is allowed to be swapped with another tile.
        /// </summary>
        /// <returns>True if swapping is allowed, false otherwise.</returns>
        public virtual bool CanBeSwapped()
        {
            // Port from PropertyBreakable::canBeSwapped
            return false;
        }

        /// <summary>
        /// Checks if this tile can be the result of a swap
        /// </summary>
        /// <param name="t">The other tile this tile is going to be swapped with.</param>
        public bool CanMatchWith(Tile t)
        {
            // Port from PropertyBreakable::canMatchWith
            return false;
        }

        /// <summary>
        /// Checks if this tile can be affected by boosts
        /// </summary>
        /// <param name="bonusType">The boost doing the effect.</param>
        public virtual bool AffectedByBoost(BonusType bonusType)
        {
            // Port from PropertyBreakable::isAffectedByBonus
            return true;
        }

        /// <summary>
        /// Checks if this tile can be affected by the Special Tile effect
        /// </summary>
        /// <param name="specialTileType">The Special Tile effect applied to the tile.</param>
        public bool AffectedBySpecialTileType(SpecialTileType specialTileType)
        {
            // Port from PropertyBreakable::isAffectedBySpecialTileType
            switch (specialTileType)
            {
                case SpecialTileType.TypeDestroyer:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Checks if this tile can be affected by a Special Swap effect
        /// </summary>
        /// <param name="specialSwapType">The Special Swap effect applied to the tile.</param>
        public bool AffectedBySpecialSwapType(SpecialSwapType specialSwapType)
        {
            // Port from PropertyBreakable::isAffectedBySpecialSwapType
            switch (specialSwapType)
            {
                case SpecialSwapType.TypeDestroyer:
                case SpecialSwapType.TypeDestroyerPlusLineBlaster:
                case SpecialSwapType.TypeDestroyerPlusCrossBlaster:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Checks if this tile can be reshuffled.
        /// </summary>
        public bool Reshufflable()
        {
            // Breakables do not participate in reshuffling. Basically a breakable always follows a reshuffling in the same state as before. OOS-5950
            return false;
        }

        /// <summary>
        /// Checks if this property is affected by any adjacent matches.
        /// </summary>
        /// <param name="slot">Tile Slot responding to an adjacent tile change.  If this parameter is null, return always true.</param>
        /// <returns>bool.</returns>
        public bool AffectedByAdjacentMatch(TileSlot slot = null)
        {
            // A null slot always counts. Otherwise an uncoloured block reacts to any match, and a
            // coloured one reacts only to matches of its own colour. slot.TileObject must be
            // non-null.
            if (slot == null)
            {
                return true;
            }
            return message.color == Tile.Color.None || slot.TileObject.TileColor == message.color;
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
            return true;
        }

        public int NumberOfLayers()
        {
            // Reports the remaining layers, which drop with each DecrementCount.
            return message.count;
        }

        /// <summary>
        /// Whether this property allows scrolling or not.
        /// </summary>
        public virtual bool PreventsScroll()
        {
            return false;
        }

        public virtual void StartFall()
        {

        }

        public virtual void EndFall()
        {

        }

        public virtual List<Tile.TileType> TypesForQuestCounts()
        {
            var types = new List<Tile.TileType>();

            types.Add(Tile.TileType.TileTypeBreakable);

            return types;
        }

        /// <summary>
        /// Increments the layer count
        /// </summary>
        public void IncrementCount()
        {
            // Wraps above 5 back to 1, so 5 becomes 1. The material is refreshed to show the new
            // count.
            message.count++;
            if (message.count > 5)
            {
                message.count = 1;
            }
            UpdateMaterialForCount();
        }

        /// <summary>
        /// Decrements the layer count
        /// </summary>
        public void DecrementCount(MonoBehaviour caller = null, float delay = 0)
        {
            // There is no lower clamp here. UpdateWithMatch only calls this while layers remain.
            message.count--;
            if (message.count > 0)
            {
                // The last layer earns no damage score here. Removal scoring comes from
                // DestroyGameObject.
                ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyDamage);
            }
            // The update is delayed only when a caller and a positive delay are both given. The
            // coroutine runs on the caller, so it stops if the caller's object is destroyed or
            // deactivated first.
            if (caller != null && delay > 0)
            {
                caller.StartCoroutine(TriggerUpdateAfterDelay(delay));
            }
            else
            {
                TriggerUpdate();
            }
        }

        private IEnumerator TriggerUpdateAfterDelay(float delay)
        {
            yield return new WaitForSeconds(delay);

            TriggerUpdate();
        }

        /// <summary>
        /// Update material, trigger damage particle and sound
        /// </summary>
        private void TriggerUpdate()
        {
            // The material changes before the particle and sound, so the visual count already
            // matches when the effects play.
            UpdateMaterialForCount();

            string prefabName = DamageParticleName();
            if (!string.IsNullOrEmpty(prefabName))
            {
                // If the loaded prefab carries a OneShotParticle, it is marked for pooling under
                // the same name it was loaded by.
                PrefabLoader.InstantiateOnObject(gameObject, prefabName, delegate(GameObject loadedObject)
                {
                    OneShotParticle particle = loadedObject.GetComponent<OneShotParticle>();

                    if (particle != null)
                    {
                        particle.shouldPool = true;
                        particle.limit = 10;
                        particle.prefabName = prefabName;
                    }
                });
            }

            // The break sound plays on every update, including the one that removes the last
            // layer.
            Singleton<AudioController>.Instance.PlaySFXNoOverlap(BreakSFXName(), 10, 1f);
        }

        public void UpdateMaterialForCount()
        {
            // Does nothing until the prefab with its renderer has loaded.
            if (Renderer == null)
            {
                return;
            }

            string materialName = MaterialNameForCount();
            MaterialLoader.LoadMaterialOnObjectWithRenderer(gameObject, materialName, Renderer, null);
        }

        public virtual string MaterialNameForCount()
        {
            // Color0 with count 2 gives "breakable2_material". A colour with integer value n and
            // count 2 gives "colbreakable_col" + n + "2_material".
            return string.Format("{0}{1}_material",
                message.color == Tile.Color.None ? "breakable" : "colbreakable_col" + (int)message.color,
                message.count);
        }

        public virtual string DamageParticleName()
        {
            return "Piece1MatchParticle";
        }

        public virtual string BreakSFXName()
        {
            return "sfx_board_obstacle_pancake.wav";
        }

        public virtual void TileActivationDidChange(bool active)
        {
            // Nothing to do here
        }

        private class RecipeIngredientBreakable : IRecipeIngredient
        {
            public Recipe.RecipeType VortexRecipeType
            {
                get
                {
                    return Recipe.RecipeType.RecipeTypeTileObstacleBreakable;
                }
            }

            public bool FulfillsRecipe(Recipe.RecipeType recipeType)
            {
                // Fulfils only the breakable obstacle recipe. Both sides are compared as integers.
                if ((int)recipeType == (int)VortexRecipeType)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
