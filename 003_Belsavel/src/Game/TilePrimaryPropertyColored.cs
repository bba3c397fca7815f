using System;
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
    public class TilePrimaryPropertyColored : ITilePrimaryProperty
    {
        /// <summary>
        /// Holds the data and can create the ProtoBuf message. Is loaded from file.
        /// </summary>
        public TilePrimaryPropertyColoredMessage message;

        /// <summary>
        /// The instance of this primary property.
        /// </summary>
        private GameObject gameObject;

        /// <summary>
        /// The loaded prefab instance, set in the load callback. DestroyGameObject pools it under
        /// _fileName.
        /// </summary>
        private GameObject _tileGameObject;

        private TilePhysics _physics;

        private const string GAMEOBJECT_NAME = "Tile Primary Property Colored";

        /// <summary>
        /// Only Color1 to Color6 have an image. Any other colour returns null.
        /// </summary>
        public static string IngredientImage(Tile.Color tileColor)
        {
            switch (tileColor)
            {
                case Tile.Color.Color1:
                    return "type1_ui.png";
                case Tile.Color.Color2:
                    return "type2_ui.png";
                case Tile.Color.Color3:
                    return "type3_ui.png";
                case Tile.Color.Color4:
                    return "type4_ui.png";
                case Tile.Color.Color5:
                    return "type5_ui.png";
                case Tile.Color.Color6:
                    return "type6_ui.png";
                default:
                    return null;
            }
        }

        public TilePrimaryPropertyType PropertyType()
        {
            return TilePrimaryPropertyType.Colored;
        }

        private List<ParticleDescriptor> _removalParticles;
        public List<ParticleDescriptor> RemovalParticles
        {
            get
            {
                if (_removalParticles == null)
                {
                    _removalParticles = new List<ParticleDescriptor>();
                    // The particle is looked up by "PIECE_MATCH_" plus the colour's integer value.
                    // message must be set before the first read, and the list is not rebuilt if
                    // the colour changes.
                    string particleName = AssetRegistry.Instance.GetAssetName("PIECE_MATCH_" + (int)message.color);
                    _removalParticles.Add(new ParticleDescriptor(particleName, SpecialTileType.None));
                }
                return _removalParticles;
            }
        }

        public string LandingSFXName
        {
            get
            {
                return "sfx_board_piece_fall.wav";
            }
        }

        private class RecipeIngredientColored : IRecipeIngredient
        {
            public TilePrimaryPropertyColoredMessage message;

            public Recipe.RecipeType VortexRecipeType
            {
                get
                {
                    // 1 + (c - 1) equals c, so the recipe type has the colour's integer value. For
                    // example, a colour of 4 gives 1 + 3 = 4.
                    return (Recipe.RecipeType)(1 + ((int)(message.color) - 1));
                }
            }

            public bool FulfillsRecipe(Recipe.RecipeType recipeType)
            {
                // Requires the recipe type to equal the colour's integer value and be at most 6.
                return recipeType == (Recipe.RecipeType)message.color && (int)recipeType <= 6;
            }
        }

        private RecipeIngredientColored _recipeIngredient;

        public IRecipeIngredient RecipeIngredient
        {
            get
            {
                if (_recipeIngredient == null)
                {
                    _recipeIngredient = new RecipeIngredientColored();
                    // Keeps the message current at first read. A later SetupWithMessage replaces
                    // this property's message but not this one.
                    _recipeIngredient.message = message;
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
            message = new TilePrimaryPropertyColoredMessage((TilePrimaryPropertyColoredMessage)msg);
        }

        /// <summary>
        /// Sets up the game object representing this TilePrimaryProperty instance.
        /// </summary>
        /// <param name="parent">Tile</param>
        /// <param name="previousPrimaryProperty"></param>
        public void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty)
        {
            DestroyGameObject();

            // The file name follows parent.TileColor, not message.color. With no entry, nothing is
            // created and gameObject stays null.
            _fileName = FileNameForDescriptor(parent.TileColor);

            if (_fileName == null)
            {
                return;
            }

            // Builds the hierarchy tile, then a "Displacement" wrapper carrying a Displacement
            // component, then this named object, then the prefab.
            gameObject = new GameObject(GAMEOBJECT_NAME);

            GameObject wrapper = new GameObject("Displacement");
            {
                Displacement displace = wrapper.AddComponent<Displacement>();
            }

            if (wrapper && gameObject)
            {
                wrapper.transform.SetParent(parent.tileBehaviour.transform, false);
                gameObject.transform.SetParent(wrapper.transform, false);
            }

            // Stores the loaded instance and destroys the previous property's object. Physics
            // starts only after that, because InitializePhysics needs _tileGameObject.
            PrefabLoader.InstantiateOnObject(gameObject, _fileName, delegate(GameObject loadedObject)
            {
                _tileGameObject = loadedObject;

                if (previousPrimaryProperty != null)
                {
                    previousPrimaryProperty.DestroyGameObject();
                }

                InitializePhysics();
            });
        }

        /// <summary>
        /// Kept after setup as the pool key used in DestroyGameObject.
        /// </summary>
        private string _fileName;

        private string FileNameForDescriptor(Tile.Color type)
        {
            var tilePrimaryPropertyDataColored = Singleton<AppConstants>.Instance.TilePrefabs;

            string name = null;
            // TryGetValue leaves name null when the colour has no entry.
            tilePrimaryPropertyDataColored.normalTiles.data.TryGetValue((int)type, out name);

            // no assert. expecting to have no file name for a tile type.
            return name;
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

            // Returns the prefab instance to the pool under its file name when a pool exists.
            // Otherwise it is destroyed.
            if (Singleton<ObjectPool>.Instance != null)
            {
                Singleton<ObjectPool>.Instance.AddObject(_tileGameObject, _fileName, 50);
            }
            else
            {
                UnityEngine.Object.Destroy(_tileGameObject);
            }

            _tileGameObject = null;

            UnityEngine.Object.Destroy(gameObject);
            gameObject = null;

            // A blast removal scores as BlastRemoval; any other scored removal scores as
            // NormalRemoval. A second call returns early and scores nothing.
            if (shouldScore)
            {
                if (isBlastRemoval)
                {
                    ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.BlastRemoval);
                }
                else
                {
                    ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.NormalRemoval);
                }
            }
        }

        /// <summary>
        /// Creates a protobuf message instance of this properties data (e.g. for saving it).
        /// </summary>
        /// <returns>The message instance.</returns>
        public ProtobufMessage MessageCopy()
        {
            return new TilePrimaryPropertyColoredMessage(message);
        }

        /// <summary>
        /// Updates the property because of a match on its tile or adjacent to it.
        /// </summary>
        /// <param name="t">Tile</param>
        /// <param name="match">In case the match was on this tile, the match is passed here, otherwise pass null.</param>
        /// <param name="delay">Delay to add before updates</param>
        public bool UpdateWithMatch(Tile t, MatchedTiles match, float delay)
        {
            return true;
        }

        /// <summary>
        /// Updates the property because of a match on its tile or adjacent to it.
        /// </summary>
        /// <param name="t">Tile</param>
        /// <param name="delay">Delay to add before updates</param>
        public void UpdateWithAdjacentMatch(Tile t, float delay)
        {
        }

        /// <summary>
        /// Checks if the property can be removed from its tile or not.
        /// </summary>
        /// <returns>True if removable, false otherwise.</returns>
        public bool CanBeRemoved()
        {
            return true;
        }

        /// <summary>
        /// Checks if the tile this property is on is allowed to fall.
        /// </summary>
        /// <returns>True if tile is allowed to fall, false otherwise.</returns>
        public bool CanFall()
        {
            return true;
        }

        /// <summary>
        /// Checks if the tile is allowed to be swapped with another tile.
        /// </summary>
        /// <returns>True if swapping is allowed, false otherwise.</returns>
        public bool CanBeSwapped()
        {
            return true;
        }

        /// <summary>
        /// Checks if this tile can be the result of a swap
        /// </summary>
        /// <param name="t">The other tile this tile is going to be swapped with.</param>
        public bool CanMatchWith(Tile t)
        {
            // Matches only tiles of exactly this piece's colour.
            if (message.color != t.TileColor)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if this tile can be affected by boosts
        /// </summary>
        /// <param name="bonusType">The boost doing the effect.</param>
        public bool AffectedByBoost(BonusType bonusType)
        {
            return true;
        }

        /// <summary>
        /// Checks if this tile can be affected by the Special Tile effect
        /// </summary>
        /// <param name="specialTileType">The Special Tile effect applied to the tile.</param>
        public bool AffectedBySpecialTileType(SpecialTileType specialTileType)
        {
            return true;
        }

        /// <summary>
        /// Checks if this tile can be affected by a Special Swap effect
        /// </summary>
        /// <param name="swapType">The Special Swap effect applied to the tile.</param>
        public bool AffectedBySpecialSwapType(SpecialSwapType swapType)
        {
            return true;
        }

        /// <summary>
        /// Checks if this tile can be reshuffled.
        /// </summary>
        public bool Reshufflable()
        {
            return true;
        }

        /// <summary>
        /// Checks if this property is affected by any adjacent matches.
        /// </summary>
        /// <returns>bool.</returns>
        public bool AffectedByAdjacentMatch(TileSlot slot = null)
        {
            // Coloured pieces never react to adjacent matches.
            return false;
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

            // Counts for quests under the TileType whose integer value equals the colour's.
            types.Add((Tile.TileType)message.color);

            return types;
        }

        public void TileActivationDidChange(bool active)
        {
            // _physics is null until the prefab has loaded, so activation changes before then are
            // ignored.
            if (_physics != null)
            {
                _physics.ResetActivation(active);
            }
        }

        public void InitializePhysics()
        {
            // Needs _tileGameObject to be set. Called before the prefab loads, this throws
            // NullReferenceException.
            var tilePhysics = _tileGameObject.GetComponentInChildren<TilePhysics>();
            _physics = tilePhysics;
            if (_physics != null)
            {
                _physics.Initialize();
            }
        }
    }
}
