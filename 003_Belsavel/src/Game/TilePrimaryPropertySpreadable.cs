/*
 * Defines a fixed board tile that cannot fall, swap, match or reshuffle and becomes removable once
 * any match or adjacent match breaks it. SetupGameObject loads its prefab asynchronously; the
 * callback destroys the previous property's visuals, takes the Animator from the loaded root and
 * spawns the tile when spawnWhenSetup is set or the loaded scene path is "EditorScene". Spawn
 * picks one of three animation variants at random, and that choice also names the clear particle.
 * SpreadFromToPriority decides whether and how strongly the tile spreads into a neighbouring slot,
 * and Reset makes a broken tile whole again. The tile carries no protobuf state.
 */
using Belsavel.Core;
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Core.Utils;
using Belsavel.Game.ParticleSystems;
using Belsavel.Core.Extensions;

namespace Belsavel.Game
{
    public class TilePrimaryPropertySpreadable : ITilePrimaryProperty
    {
        public GameObject gameObject;
        private string _prefabName;
        private GameObject _tileGameObject;
        private Animator _animator;

        private bool _broken;

        public bool spawnWhenSetup;

        private IPrefabLoadRequest _prefabLoader;

        private MeshRenderer _renderer;

        /// <summary>
        /// Indexed by the variant picked in Spawn, so the list must hold at least
        /// kSpreadableAnimationTypes entries.
        /// </summary>
        private string[] _spawnState = new [] { "popcorn1_spawn", "popcorn2_spawn", "popcorn3_spawn" };
        /// <summary>
        /// Stays 0 until Spawn runs, so an unspawned tile uses the first variant's names.
        /// </summary>
        private int currentSpreadableType;

        /// <summary>
        /// Exclusive upper bound for the random variant, giving indexes 0 to 2.
        /// </summary>
        private int kSpreadableAnimationTypes = 3;

        private MeshRenderer Renderer
        {
            get
            {
                if (_renderer == null && gameObject != null)
                {
                    _renderer = gameObject.GetComponentInChildren<MeshRenderer>();
                }

                return _renderer;
            }
        }

        public TilePrimaryPropertyType PropertyType()
        {
            return TilePrimaryPropertyType.Spreadable;
        }

        private List<ParticleDescriptor> _removalParticles;

        /// <summary>
        /// The particle name is read only when the list is first built, so a Spawn that runs after
        /// the first access does not change it.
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
        
        private string _DamageParticleName
        {
            // Built from the type chosen in Spawn, numbered from 1 like the spawn states, so type 0 gives "popcorn1_clear".
            get { return "popcorn" + (currentSpreadableType + 1) + "_clear";  }
        }
        
        /// <summary>
        /// Virtual so a subclass can give its own spawn sound; PlaySpawnSFX plays whatever this
        /// returns.
        /// </summary>
        public virtual string SpawnSFXName()
        {
            return "sfx_board_popcorn_pop.wav";
        }
        
        public string LandingSFXName {
            get { return "sfx_board_piece_fall.wav"; }
        }

        private RecipeIngredientSpreadable _recipeIngredient;

        public IRecipeIngredient RecipeIngredient
        {
            get
            {
                if (_recipeIngredient == null)
                {
                    _recipeIngredient = new RecipeIngredientSpreadable();
                }
                return _recipeIngredient;
            }
        }

        /// <summary>
        /// Nothing to read: this property keeps no message, and MessageCopy returns null to match.
        /// </summary>
        public void SetupWithMessage(ProtobufMessage msg) {}

        public void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty)
        {
            DestroyGameObject();
            gameObject = GameObjectUtil.GetGameObject();
            parent.tileBehaviour.AddChild(gameObject.transform);

            var config = AppConstants.Instance.TilePrefabs;
            _prefabName = config.propertyTiles.data[(int)TilePrimaryPropertyType.Spreadable];
            _prefabLoader = AppPrefabLoader.InstantiateOnObject(gameObject, _prefabName, delegate(GameObject loadedObject)
            {
                _tileGameObject = loadedObject;

                if (previousPrimaryProperty != null)
                {
                    previousPrimaryProperty.DestroyGameObject();
                }

                // The Animator must sit on the loaded root itself; if it is missing, Spawn skips
                // all animation.
                _animator = loadedObject.GetComponent<Animator>();
                if (spawnWhenSetup || SceneManagerUtils.LoadedScenePath() == "EditorScene")
                {
                    Spawn();
                    PlaySpawnSFX();
                }
            });
        }

        public void Spawn()
        {
            if (_animator != null)
            {
                // The start trigger is set only when the Animator is not already in
                // "popcorn_start", so it is not queued twice.
                if (!StateMachineUtils.IsCurrentState(_animator, "popcorn_start"))
                {
                    _animator.SetTrigger("popcorn_start");
                }
                // Random.Range with int arguments excludes the upper bound, so one of the three
                // spawn states is chosen.
                var spreadableAnimationType = Random.Range(0, kSpreadableAnimationTypes);
                currentSpreadableType = spreadableAnimationType;
                _animator.SetTrigger(_spawnState[spreadableAnimationType]);
            }
        }
        
        public void PlaySpawnSFX() {
            Audio.AudioController.Instance.PlaySFXNoOverlap(SpawnSFXName());
        }

        /// <summary>
        /// Returns early when there is no container, so repeated calls are harmless. It cancels any
        /// pending load before releasing the prefab and container, and unlike scoring properties it
        /// ignores all three flags.
        /// </summary>
        public void DestroyGameObject(bool shouldScore = false, bool isRecipe = false, bool isBlastRemoval = false)
        {
            if (gameObject == null)
            {
                return;
            }

            if (_prefabLoader != null)
            {
                _prefabLoader.Cancel();
            }
            
            PrefabLoader.DestroyObject(_tileGameObject, _prefabName, AppConstants.Instance.ObjectPoolLimits);
            _tileGameObject = null;

            GameObjectUtil.DestroyOrAddToObjectPool(gameObject);
            gameObject = null;
        }

        public ProtobufMessage MessageCopy()
        {
            return null;
        }

        /// <summary>
        /// Any match breaks it, whether or not one is given; the broken flag is what CanBeRemoved
        /// reports.
        /// </summary>
        public bool UpdateWithMatch(Tile t, MatchedTiles match, float delay)
        {
            _broken = true;
            return true;
        }

        public void UpdateWithAdjacentMatch(Tile removedTile, float delay)
        {
            // An adjacent match breaks the tile the same way a direct match does.
            UpdateWithMatch(removedTile, null, delay);
        }

        public bool CanBeRemoved()
        {
            return _broken;
        }

        public bool CanFall()
        {
            return false;
        }

        public bool CanBeSwapped()
        {
            return false;
        }

        public bool CanMatchWith(Tile t)
        {
            return false;
        }

        public bool AffectedByBoost(BonusType bonusType)
        {
            return true;
        }

        /// <summary>
        /// Only the destroyer special leaves it untouched; every other special affects it.
        /// </summary>
        public bool AffectedBySpecialTileType(SpecialTileType specialTileType)
        {
            if (specialTileType == SpecialTileType.TypeDestroyer)
            {
                return false;
            }

            return true;
        }

        public bool AffectedBySpecialSwapType(SpecialSwapType specialSwapType)
        {
            return specialSwapType != SpecialSwapType.TypeDestroyer;
        }

        public bool Reshufflable()
        {
            return false;
        }

        public bool AffectedByAdjacentMatch(TileSlot slot = null)
        {
            return true;
        }

        public bool AffectUnderlyingSlotOnMatch()
        {
            return true;
        }

        public bool FulfillsRecipeByLayer()
        {
            return false;
        }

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

        public int NumberOfLayers()
        {
            return 1;
        }

        public int AffectedBySpreadableWithPriority()
        {
            return 0;
        }

        public List<Tile.TileType> TypesForQuestCounts()
        {
            return new List<Tile.TileType>
            {
                Tile.TileType.TileTypeSpreader
            };
        }

        public int SpreadFromToPriority(TileSlot fromSlot, TileSlot toSlot)
        {
            // spreadable can't spread to an empty slot
            if (toSlot.HasTile() == false)
            {
                return 0;
            }

            // spreadable can't spread past walls
            if (TileSlot.HasWallBetweenAdjacentSlots(fromSlot, toSlot))
            {
                return 0;
            }

            // Past both checks, the strength is whatever the target slot reports, and 0 there also
            // means no spread.
            return toSlot.AffectedBySpreadableWithPriority();
        }

        /// <summary>
        /// Makes CanBeRemoved false again until the next match.
        /// </summary>
        public void Reset()
        {
            _broken = false;
        }
        
        public void TileActivationDidChange(bool active) {}
        
        class RecipeIngredientSpreadable : IRecipeIngredient
        {
            public Recipe.RecipeType VortexRecipeType
            {
                get { return Recipe.RecipeType.RecipeTypeSpreader; }
            }

            /// <summary>
            /// Counts only toward the spreader recipe and has no flying image.
            /// </summary>
            public bool FulfillsRecipe(Recipe.RecipeType recipeType)
            {
                if (recipeType == Recipe.RecipeType.RecipeTypeSpreader)
                {
                    return true;
                }
                return false;
            }

            public string FlyingIngredientImage
            {
                get { return null; }
            }
        }
    }
}
