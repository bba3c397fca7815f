/*
 * Changes the mining obstacle into a three-layer recipe tile that shares the base class's layer
 * state. Counts of two and up use the base class's meshes, and count 1 uses the first mesh listed
 * here. The tile counts toward both the mining and the mining recipe quest types. Its ingredient
 * fulfils the mining recipe only after the count reaches zero.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using System.Collections.Generic;

namespace Belsavel.Game
{
    public class TilePrimaryPropertySuperBreakableMiningRecipe : TilePrimaryPropertySuperBreakableMining
    {
        private List<string> _meshNames;
        /// <summary>
        /// Only the first entry is read directly here, for count 1; higher counts go through the
        /// base implementation.
        /// </summary>
        public override List<string> MeshNames
        {
            get
            {
                if (_meshNames == null)
                {
                    _meshNames = new List<string>
                    {
                        "super_breakable_mining_quad_geo4",
                        "super_breakable_mining_quad_geo2",
                        "super_breakable_mining_quad_geo3"
                    };
                }
                return _meshNames;
            }
        }

        public override TilePrimaryPropertyType PropertyType()
        {
            return TilePrimaryPropertyType.SuperBreakableMiningRecipe;
        }

        private RecipeIngredientSuperBreakableMiningRecipe _recipeIngredient;
        public override IRecipeIngredient RecipeIngredient
        {
            get
            {
                if (_recipeIngredient == null)
                {
                    _recipeIngredient = new RecipeIngredientSuperBreakableMiningRecipe();
                    _recipeIngredient.message = message;
                }
                return _recipeIngredient;
            }
        }

        /// <summary>
        /// Counts 2 and 3 defer to the base class; count 1 gives
        /// "super_breakable_mining_quad_geo4", and zero or less gives an empty name.
        /// </summary>
        public override string MeshNameForCount()
        {
            if (message.count >= 2)
            {
                return base.MeshNameForCount();
            }
            if (message.count > 0)
            {
                return MeshNames[(int)message.count - 1];
            }
            return string.Empty;
        }

        public override string MaterialName()
        {
            return "super_breakable_mining_material";
        }

        public override int GetMaxCount()
        {
            //We use the same textures as Super Breakable Mining so that the player doesn't get confused when they see the 
            //tile in the world.
            return 3;
        }

        /// <summary>
        /// Each removal counts toward both the mining and the mining recipe quests.
        /// </summary>
        public override List<Tile.TileType> TypesForQuestCounts()
        {
            return new List<Tile.TileType>
            {
                Tile.TileType.TileTypeSuperBreakableMining,
                Tile.TileType.TileTypeSuperBreakableMiningRecipe,
            };
        }

        class RecipeIngredientSuperBreakableMiningRecipe : IRecipeIngredient
        {
            public TilePrimaryPropertyBreakableMessage message;

            public Recipe.RecipeType VortexRecipeType
            {
                get
                {
                    return Recipe.RecipeType.RecipeTypeMiningRecipe;
                }
            }

            /// <summary>
            /// Fulfils the recipe only once every layer is gone, with count 0; a tile with layers
            /// left fulfils nothing.
            /// </summary>
            public bool FulfillsRecipe(Recipe.RecipeType recipeType, bool forGlobalEvent = false)
            {
                if (recipeType == Recipe.RecipeType.RecipeTypeMiningRecipe && message.count == 0)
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
