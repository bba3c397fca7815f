/*
 * Honey covers a slot and tracks its state in message.count, where 1 means present and 0 means
 * ShouldBeRemoved returns true. UpdateWithMatch clears it only when the slot holds a tile that is
 * not breakable and the slot is not also trapped. A trapped property in the same slot therefore
 * shields the honey from matches. DecrementCount lowers the count right away. A coroutine hosted
 * by the slot then waits for the match's removal delay before it refreshes the material, calls
 * PlayRemovalParticles and plays a sound.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Core;
using UnityEngine;
using Belsavel.Audio;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
    /// <summary>
    /// Property representing honey.
    /// </summary>
    public class TileSlotPropertyHoney : TileSlotProperty
    {
        /// <summary>
        /// Holds the live count; it is built from the message passed to SetupWithMessage and read
        /// by every count check below.
        /// </summary>
        public TileSlotPropertyHoneyMessage message;
        private MeshRenderer _renderer;

        public TileSlotPropertyHoney()
        {
        }

        /// <summary>
        /// Looks up the first MeshRenderer among the children on first use and puts it on the
        /// "Honey" sorting layer; if none exists yet, the lookup runs again on the next read.
        /// </summary>
        MeshRenderer Renderer
        {
            get
            {
                if( _renderer == null && gameObject != null )
                {
                    _renderer = gameObject.GetComponentInChildren<MeshRenderer>();
                    if( _renderer != null )
                    {
                        _renderer.sortingLayerName = "Honey";
                    }
                }
                return _renderer;
            }
        }

        /// <summary>
        /// Static, so the texture name can be read without an instance.
        /// </summary>
        public static string IngredientImage()
        {
            return "honey_texture.png";
        }

        public override RecipeAmountMessage RecipeAmountMessage
        {
            get
            {
                return null;
            }
        }

        public override List< TileSlotPropertyType > BlockedTileSlotPropertyTypes
        {
            get
            {
                return null;
            }
        }

        public override TileSlotPropertyType PropertyType
        {
            get
            {
                return TileSlotPropertyType.Honey;
            }
        }

        public override void SetupWithMessage( ProtobufMessage msg )
        {
            // msg must be a TileSlotPropertyHoneyMessage or the cast throws; a new message object
            // is built from it rather than keeping msg.
            message = new TileSlotPropertyHoneyMessage( (TileSlotPropertyHoneyMessage)msg );
        }

        /// <summary>
        /// Created on first read and reused for later reads.
        /// </summary>
        public override IRecipeIngredient RecipeIngredient
        {
            get
            {
                if( _recipeIngredient == null )
                {
                    _recipeIngredient = new RecipeIngredientHoney();
                }
                return _recipeIngredient;
            }
        }

        public override ProtobufMessage MessageCopy()
        {
            return new TileSlotPropertyHoneyMessage( message );
        }

        /// <summary>
        /// Fulfills only the honey recipe type, which is also the type it reports.
        /// </summary>
        class RecipeIngredientHoney : IRecipeIngredient
        {
            public Recipe.RecipeType VortexRecipeType
            {
                get
                {
                    return Recipe.RecipeType.RecipeTypeTileSlotHoney;
                }
            }

            public bool FulfillsRecipe( Recipe.RecipeType recipeType )
            {
                return recipeType == Recipe.RecipeType.RecipeTypeTileSlotHoney;
            }
        }

        public override bool UpdateWithMatch( TileSlot slot, MatchedTiles match )
        {
            // A count of 0 means the honey is already cleared, so the match is ignored.
            if( message.count == 0 )
            {
                return false;
            }

            // A breakable tile or an empty slot leaves the honey untouched.
            if( slot.TileObject != null )
            {
                TilePrimaryPropertyType propertyType = slot.TileObject.PrimaryProperty.PropertyType();
                switch(propertyType)
                {
                    case TilePrimaryPropertyType.Breakable:
                        return false;
                    default: break;
                }
            }
            else
            {
                return false;
            }

            // While the slot is trapped, honey ignores matches.
            if( slot.properties.ContainsKey( TileSlotPropertyType.Trapped ) ) {
                return false;
            }

            bool shouldUpdateMaterial = true;
            bool shouldPlayParticle = true;
            // A tile-remover special forces the count to 1, so the next decrement takes it to 0 in
            // one step; material and particle updates are skipped, but the sound still plays.
            if( match.activatingSpecial != null && match.activatingSpecial.bonusType == BonusType.BonusTypeTileRemover ) {
                message.count = 1;
                shouldPlayParticle = false;
                shouldUpdateMaterial = false;
            }

            DecrementCount( slot, match.RemovalDelay, shouldUpdateMaterial, shouldPlayParticle );

            // True tells the caller that this property changed.
            return true;
        }

        public override bool ShouldBeRemoved()
        {
            return message.count == 0;
        }

        /// <summary>
        /// Scores a removal when the object is destroyed, separate from the damage score in
        /// DecrementCount.
        /// </summary>
        public override void DestroyGameObject(bool isRecipe)
        {
            GameObject.Destroy( this.gameObject );
            ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyRemoval);
        }

        public override bool TileAffectsAdjacentMatch( TileSlot adjacentMatchSlot )
        {
            return true;
        }

        public override bool TileAffectedByAdjacentMatch()
        {
            return true;
        }

        public override bool TileAffectedBySpecialSwapType( SpecialSwapType swapType )
        {
            return true;
        }

        public override bool TileAffectedBySpecialTileType( SpecialTileType specialTileType )
        {
            return true;
        }

        public override bool TileCanBeUpdatedWithMatch( TileSlot slot, MatchedTiles match )
        {
            return true;
        }

        public override bool TileCanFall( Tile tile )
        {
            return true;
        }

        public override bool TilesCanBeSwapped( Tile tile, Tile otherTile )
        {
            return true;
        }

        public override bool CanMatch()
        {
            return true;
        }

        public override bool TileReshufflable()
        {
            return true;
        }

        /// <summary>
        /// Spawns nothing, so the particle step in TriggerUpdate has no visible effect for honey.
        /// </summary>
        public override void PlayRemovalParticles( GameObject parent )
        {
        }

        public override bool CanBeTargetedByBoss()
        {
            return false;
        }

        public override bool TileTriggeredByEndGameBonus()
        {
            return false;
        }

        public override bool CanBeTargetedByPinata()
        {
            return false;

        }

         public override bool CanBeTargetedBySplitter()
        {
            return false;
        }

        public override bool CanBeTargetedBySpreadable()
        {
            return false;
        }

        public override bool PrioritizedForFirework()
        {
            return true;
        }

        public override Tile.TileType TypeForQuestCounts()
        {
            return Tile.TileType.TileTypeHoney;
        }

        /// <summary>
        /// The count is capped at 1: 0 becomes 1, and 1 becomes 2, which is then set back to 1.
        /// </summary>
        public void IncrementCount()
        {
            message.count++;
            if( message.count > 1 )
            {
                message.count = 1;
            }

            UpdateMaterialForCount();
        }

        /// <summary>
        /// Damage is scored only if layers remain after the decrement, so going from 1 to 0 scores
        /// nothing here. The delayed update coroutine is started on the slot, not on this
        /// component.
        /// </summary>
        public void DecrementCount( TileSlot slot, float delay, bool shouldUpdateMaterial = true, bool shouldPlayParticle = true )
        {
            message.count--;
            if( message.count > 0 )
            {
                ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyDamage);
            }

            slot.StartCoroutine(TriggerUpdateAfterDelay(delay, shouldUpdateMaterial, shouldPlayParticle));
        }

        IEnumerator TriggerUpdateAfterDelay(float delay, bool shouldUpdateMaterial, bool shouldPlayParticle)
        {
            // WaitForSeconds counts scaled game time, so the visual update lines up with the
            // match's removal delay.
            yield return new WaitForSeconds(delay);

            TriggerUpdate(shouldUpdateMaterial, shouldPlayParticle);

        }

        void TriggerUpdate(bool shouldUpdateMaterial, bool shouldPlayParticle)
        {
            if(shouldUpdateMaterial)
            {
                UpdateMaterialForCount();
            }

            if(shouldPlayParticle)
            {
                PlayRemovalParticles(this.gameObject);
            }

            // Played on every hit, whatever the two flags are.
            AudioController.Instance.PlaySFXNoOverlap("sfx_board_obstacle_honey_collect.wav", 10, 1);
        }

        /// <summary>
        /// Only a count of 1 has a material; at 0 the current material is left as it is.
        /// </summary>
        public void UpdateMaterialForCount()
        {
            MeshRenderer renderer = Renderer;
            if( renderer == null )
            {
                return;
            }
            switch( message.count )
            {
            case 1:
                MaterialLoader.LoadMaterialOnObjectWithRenderer( this.gameObject, "honey_material", renderer );
                break;
            }
        }
    }
}
