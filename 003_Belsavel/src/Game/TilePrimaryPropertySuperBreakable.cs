/*
 * Specialises the layered breakable obstacle with its own five layer meshes, material, damage
 * particle, break sound and quest type. The layer count comes from the base class's message, and
 * MeshNameForCount maps that count to a mesh. Adjacent matches never affect it, and its recipe
 * ingredient counts only toward the super layered breakable obstacle recipe.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using System.Collections.Generic;
using Belsavel.Core.Extensions;

namespace Belsavel.Game
{
    public class TilePrimaryPropertySuperBreakable : TilePrimaryPropertyBreakable
    {
        private List<string> _meshNames;
        /// <summary>
        /// Built once, one mesh per layer from one to five.
        /// </summary>
        public override List<string> MeshNames
        {
            get
            {
                if (_meshNames == null)
                {
                    _meshNames = new List<string>
                    {
                        "super_breakable_quad_geo1",
                        "super_breakable_quad_geo2",
                        "super_breakable_quad_geo3",
                        "super_breakable_quad_geo4",
                        "super_breakable_quad_geo5",
                    };
                }
                return _meshNames;
            }
        }

        private RecipeIngredientSuperBreakableRecipe _recipeIngredient;
        /// <summary>
        /// Shares the base message object, so its count is the one the base class changes.
        /// </summary>
        public override IRecipeIngredient RecipeIngredient
        {
            get
            {
                if (_recipeIngredient == null)
                {
                    _recipeIngredient = new RecipeIngredientSuperBreakableRecipe();
                    _recipeIngredient.message = message;
                }
                return _recipeIngredient;
            }
        }

        public override TilePrimaryPropertyType PropertyType()
        {
            return TilePrimaryPropertyType.SuperBreakable;
        }

        /// <summary>
        /// Count n uses MeshNames[n - 1], so count 3 gives "super_breakable_quad_geo3"; a count of
        /// zero or less gives an empty name, and counts above five fall outside the list.
        /// </summary>
        public override string MeshNameForCount()
        {
            if (message.count > 0)
            {
                return MeshNames[(int)message.count - 1];
            }
            return string.Empty;
        }

        public override string MaterialName()
        {
            return "super_breakable_material";
        }

        public override string DamageParticleName()
        {
            return AssetRegistry.Instance.GetAssetName("DEFAULT_DAMAGE_PARTICLE");
        }

        public override string BreakSFXName()
        {
            return "sfx_board_obstacle_pancake.wav";
        }

        public override List<Tile.TileType> TypesForQuestCounts()
        {
            return new List<Tile.TileType>
            {
                Tile.TileType.TileTypeSuperLayeredBreakable
            };
        }

        /// <summary>
        /// Refuses adjacent matches for every slot, including the default null.
        /// </summary>
        public override bool AffectedByAdjacentMatch(TileSlot slot = null)
        {
            return false;
        }

        class RecipeIngredientSuperBreakableRecipe : IRecipeIngredient
        {
            public TilePrimaryPropertyBreakableMessage message;

            public Recipe.RecipeType VortexRecipeType
            {
                get
                {
                    return Recipe.RecipeType.RecipeTypeTileObstacleSuperLayeredBreakable;
                }
            }

            /// <summary>
            /// Matches that one recipe type whatever the remaining layer count.
            /// </summary>
            public bool FulfillsRecipe(Recipe.RecipeType recipeType, bool forGlobalEvent = false)
            {
                if (recipeType == Recipe.RecipeType.RecipeTypeTileObstacleSuperLayeredBreakable)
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
