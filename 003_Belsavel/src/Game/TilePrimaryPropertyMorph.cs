/*
 * Defines a board tile that starts colourless and takes on the colour of an adjacent match, after
 * which it matches tiles of that colour and can be removed. SetupWithMessage stores a message
 * built from the given one. SetupGameObject places a named container object under the tile and
 * loads the prefab asynchronously; the load callback finishes the visual setup. Adjacent matches
 * start a delayed coroutine that applies the colour, while a match from a special applies any
 * pending colour at once and marks the tile removable. The nested recipe ingredient reads the same
 * message, so the colour decides which recipes the tile counts toward.
 */
using Belsavel.Core;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Core.Utils;

namespace Belsavel.Game {
    public class TilePrimaryPropertyMorph : ITilePrimaryProperty {
        public TilePrimaryPropertyMorphMessage message;
        private const string GAMEOBJECT_NAME = "Tile Primary Property Morph";

        private GameObject gameObject;
        private GameObject _tileGameObject;
        private TilePhysics _physics;

        private string _fileName;
        private IPrefabLoadRequest _prefabLoader;

        private Animator _animator;
        private CoroutineHelper _matchCoroutineHelper;
        private bool _removedBySpecial;

        
        /// <summary>
        /// Looks the Animator up lazily under the container and caches it only once found. It stays
        /// null before setup, while nothing is found, and after DestroyGameObject clears the
        /// container.
        /// </summary>
        private Animator Animator {
            get {
                if ((_animator == null) && (gameObject != null)) {
                    _animator = gameObject.GetComponentInChildren<Animator>();
                }
                
                return _animator;
            }
        }

        public TilePrimaryPropertyType PropertyType() {
            return TilePrimaryPropertyType.Morph;
        }

        private List<ParticleDescriptor> _removalParticles;
        /// <summary>
        /// Built once on first access with the registry's default damage particle, so every removal
        /// reuses the same list.
        /// </summary>
        public List<ParticleDescriptor> RemovalParticles {
            get {
                if (_removalParticles == null) {
                    _removalParticles = new List<ParticleDescriptor>();
                    var defaultName = AssetRegistry.Instance.GetAssetName("DEFAULT_DAMAGE_PARTICLE");
                    _removalParticles.Add(new ParticleDescriptor(defaultName, SpecialTileType.None));
                }
                return _removalParticles;
            }
        }

        public string LandingSFXName {
            get { return "sfx_board_piece_fall.wav"; }
        }

        private RecipeIngredientMorph _recipeIngredient;
        /// <summary>
        /// The ingredient is created on first access and holds the message object current at that
        /// moment, so colour changes later written into that object are visible to recipe checks.
        /// </summary>
        public IRecipeIngredient RecipeIngredient {
            get {
                if (_recipeIngredient == null) {
                    _recipeIngredient = new RecipeIngredientMorph();
                    _recipeIngredient.message = message;
                }
                return _recipeIngredient;
            }
        }

        public void SetupWithMessage(ProtobufMessage msg) {
            // The cast requires a TilePrimaryPropertyMorphMessage; any other message type throws
            // InvalidCastException.
            message = new TilePrimaryPropertyMorphMessage((TilePrimaryPropertyMorphMessage)msg);
        }

        public void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty) {
            // Releases any earlier container first, so calling setup again does not leave a second
            // object under the tile.
            DestroyGameObject();
            gameObject = GameObjectUtil.GetGameObjectWithName(GAMEOBJECT_NAME);
            parent.tileBehaviour.AddChild(gameObject.transform);
            parent.AddDisplacement();

            _fileName = GameContext.Instance.TilePrefabs.propertyTiles.data[(int)TilePrimaryPropertyType.Morph];
            // The callback runs only once the prefab has loaded, so _tileGameObject stays null
            // until then and the previous property's visuals remain until the replacement exists.
            _prefabLoader = AppPrefabLoader.InstantiateOnObject(gameObject, _fileName, delegate(GameObject loadedObject) {
                _tileGameObject = loadedObject;

                if (previousPrimaryProperty != null) {
                    previousPrimaryProperty.DestroyGameObject();
                }

                // A tile that is already coloured plays its morph at once; the trigger name is
                // "Morph" plus the colour's integer, so colour 2 gives "Morph2".
                if (message.color != (int)Tile.Color.None) {
                    Animator.SetTrigger("Morph" + message.color);
                }
                
                // Must come after the load, because physics is found inside the loaded prefab.
                InitializePhysics();
            });
        }
        
        private string FileNameForDescriptor(Tile.Color type) {
            return GameContext.Instance.TilePrefabs.propertyTiles.data[(int)TilePrimaryPropertyType.Morph];
        }
        
        /// <summary>
        /// Returns early when there is no container, so repeated calls do nothing. Otherwise it
        /// cancels any load still in flight, releases the prefab and the container, reports a blast
        /// or normal removal score only when shouldScore is true, and stops a pending colour
        /// coroutine.
        /// </summary>
        public void DestroyGameObject(bool shouldScore = false, bool isRecipe = false, bool isBlastRemoval = false) {
            if (gameObject == null) {
                return;
            }

            if (_prefabLoader != null) {
                _prefabLoader.Cancel();
            }
            
            PrefabLoader.DestroyObject(_tileGameObject, _fileName, GameContext.Instance.ObjectPoolLimits);
            _tileGameObject = null;

            GameObjectUtil.DestroyOrAddToObjectPool(gameObject);
            gameObject = null;

            if (shouldScore == true) {
                if (isBlastRemoval) {
                    ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.BlastRemoval);
                }
                else {
                    ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.NormalRemoval);
                }
            }
            
            if (_matchCoroutineHelper != null) {
                _matchCoroutineHelper.Stop();
            }
        }

        public ProtobufMessage MessageCopy() {
            return new TilePrimaryPropertyMorphMessage(message);
        }

        /// <summary>
        /// Always reports true. Only matches fired by a special change state: they make the tile
        /// removable even while colourless and, if a neighbour colour is waiting, cancel the
        /// delayed coroutine and apply the colour now so it is not applied twice.
        /// </summary>
        public bool UpdateWithMatch(Tile t, MatchedTiles match, float delay) {
            if (match != null && match.activatingSpecial != null){
                _removedBySpecial = true;
                if (t.AdjacentMatchColor != Tile.Color.None) {
                    if (_matchCoroutineHelper != null) {
                        _matchCoroutineHelper.Stop();
                        _matchCoroutineHelper = null;
                    }
                    UpdateWithAdjacentMatchInternal(t);
                }
            }
            return true;
        }

        /// <summary>
        /// Ignored once the tile has a colour. Only one delayed colour change can be pending, so a
        /// second adjacent match before it runs does nothing.
        /// </summary>
        public void UpdateWithAdjacentMatch(Tile t, float delay) {
            if (message.color != (int)Tile.Color.None) {
                return;
            }
            if (t.AdjacentMatchColor != Tile.Color.None && _matchCoroutineHelper == null){
                _matchCoroutineHelper = CoroutineHelper.StartCoroutine(UpdateWithAdjacentMatchAfterDelay(t, delay));
            }
        }

        /// <summary>
        /// A positive delay waits that many seconds; zero or a negative delay still waits one
        /// frame. Clearing the helper afterwards lets a later adjacent match schedule again.
        /// </summary>
        private IEnumerator UpdateWithAdjacentMatchAfterDelay(Tile t, float delay){
            if (delay > 0f) {
                var wait = new WaitForSeconds(delay);
                yield return wait;
            }
            else {
                yield return null;
            } 
            UpdateWithAdjacentMatchInternal(t);
            _matchCoroutineHelper = null;
        }
        
        private void UpdateWithAdjacentMatchInternal(Tile t) {
            // The tile's AdjacentMatchColor is consumed here and reset to None, so the same
            // neighbour colour is applied only once.
            message.color = (int)t.AdjacentMatchColor;
            t.AdjacentMatchColor = Tile.Color.None;

            // The prefab may not have loaded yet; the colour is still stored, and
            // SetupGameObject's callback plays the trigger later.
            if (Animator != null) {
                Animator.SetTrigger("Morph" + message.color);
            }
            Audio.AudioController.Instance.PlaySFXNoOverlap("sfx_board_jello_morph.wav");
        }

        /// <summary>
        /// A colourless tile stays on the board unless a special has hit it.
        /// </summary>
        public bool CanBeRemoved() {
            if (_removedBySpecial) {
                return true;
            }
            if (message.color == (int)Tile.Color.None) {
                return false;
            }
            return true;
        }

        public bool CanFall() {
            return true;
        }

        public bool CanBeSwapped() {
            return true;
        }

        /// <summary>
        /// Matches only once coloured, and then only tiles of exactly that colour.
        /// </summary>
        public bool CanMatchWith(Tile t) {
            if (message.color == (int)Tile.Color.None) {
                return false;
            }
            if (message.color == (int)t.TileColor) {
                return true;
            }
            return false;
        }

        public bool AffectedByBoost(BonusType bonusType) {
            return true;
        }

        public bool AffectedBySpecialTileType(SpecialTileType specialTileType) {
            return true;
        }

        public bool AffectedBySpecialSwapType(SpecialSwapType swapType) {
            return true;
        }

        public bool Reshufflable() {
            return true;
        }

        public bool AffectedByAdjacentMatch(TileSlot slot = null) {
            // once the color has been set via an adjacent match then it's done and no longer accepts adjacent matches.
            if (message.color != (int)Tile.Color.None) {
                return false;
            }
            return true;
        }

        public bool AffectUnderlyingSlotOnMatch() {
            return true;
        }

        public bool FulfillsRecipeByLayer() {
            return false;
        }

        public int NumberOfLayers() {
            return 1;
        }

        public bool PreventsScroll() {
            return false;
        }

        public void StartFall() {}

        public void EndFall() {}
        
        public int AffectedBySpreadableWithPriority() {
            return 0;
        }

        /// <summary>
        /// Reports the colour's integer as a tile type, so quest counts follow the colour the tile
        /// morphed into.
        /// </summary>
        public List<Tile.TileType> TypesForQuestCounts(){
            return new List<Tile.TileType>{ (Tile.TileType) message.color };
        }

        public void TileActivationDidChange(bool active) {
            if (_physics != null) {
                _physics.ResetActivation(active);
            }
        }
        
        /// <summary>
        /// Expects _tileGameObject to be loaded, which holds when it is called from the load
        /// callback.
        /// </summary>
        public void InitializePhysics() {
            _physics = _tileGameObject.GetComponentInChildren<TilePhysics>();
            if (_physics != null) {
                _physics.Initialize();
            }
        }
        
        class RecipeIngredientMorph : IRecipeIngredient {
            public TilePrimaryPropertyMorphMessage message;

            public Recipe.RecipeType VortexRecipeType {
                get {
                    // Subtracting one and adding one cancel out, so the recipe type has the
                    // colour's integer value, e.g. colour 3 gives recipe type 3.
                    int add = message.color - 1;
                    return (Recipe.RecipeType) (1 + add);
                }
            }
            
            /// <summary>
            /// Matches MorphAny always; a morph recipe whose offset from MorphRed equals the
            /// colour, e.g. MorphRed + 2 for colour 2; a recipe type whose integer equals the
            /// colour; or ColoredAny for any colour other than None and White.
            /// </summary>
            public bool FulfillsRecipe(Recipe.RecipeType recipeType, bool forGlobalEvent = false) {
                int t = (int)recipeType;
                int tt = message.color;

                if (recipeType == Recipe.RecipeType.RecipeTypeMorphAny) {
                    return true;
                }
                
                if ((t - (int)Recipe.RecipeType.RecipeTypeMorphRed) == tt) { // this works because of type ordering - look in recipe.cs
                    return true;
                }
                
                if (t == tt) {
                    return true;
                }
                
                if (recipeType == Recipe.RecipeType.RecipeTypeColoredAny) {
                    if (tt != (int)Tile.Color.None && tt != (int)Tile.Color.White) {
                        return true;
                    }
                }

                return false;
            }

            public string FlyingIngredientImage {
                get {
                    // Colourless and white tiles share the clear image; any other colour maps to
                    // the morph recipe at MorphRed plus the colour and uses that recipe's image.
                    if (message.color == (int)Tile.Color.None || message.color == (int)Tile.Color.White) {
                        return "morph_clear_ui.png";
                    }
                    
                    Recipe.RecipeType ingredientType = (Recipe.RecipeType) ((int)Recipe.RecipeType.RecipeTypeMorphRed + message.color);
                    return Recipe.IngredientImage(Recipe.RecipeState.RecipeStateNone, ingredientType);
                }
            }
        }
    }
}
