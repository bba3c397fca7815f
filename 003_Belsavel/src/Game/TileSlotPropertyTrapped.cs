/*
 * A trap sits over a slot and keeps its layers in message.count; ShouldBeRemoved returns true once
 * the count reaches 0. While trapped, the tile cannot fall, be swapped or be reshuffled, and
 * adjacent matches do not affect it, but the tile can still match. Each call to UpdateWithMatch
 * removes one layer. After the match's removal delay, a coroutine hosted by the slot updates the
 * material, spawns a particle chosen by the new count and plays a sound.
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
    /// Property representing a player trap.
    /// </summary>
    public class TileSlotPropertyTrapped : TileSlotProperty
    {
        /// <summary>
        /// Holds the live layer count, built in SetupWithMessage and changed by the count methods
        /// below.
        /// </summary>
        public TileSlotPropertyTrappedMessage message;
        private MeshRenderer _renderer;

        public TileSlotPropertyTrapped()
        {
        }

        /// <summary>
        /// Finds the child MeshRenderer on first access and puts it on the "Trapped" sorting layer;
        /// it stays null, and the lookup is retried, until a renderer exists.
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
                        _renderer.sortingLayerName = "Trapped";
                    }
                }
                return _renderer;
            }
        }

        /// <summary>
        /// A trap has no ingredient image.
        /// </summary>
        public static string IngredientImage()
        {
            return null;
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
                return TileSlotPropertyType.Trapped;
            }
        }

        public override void SetupWithMessage( ProtobufMessage msg )
        {
            // msg must be a TileSlotPropertyTrappedMessage or the cast throws.
            message = new TileSlotPropertyTrappedMessage( (TileSlotPropertyTrappedMessage)msg );
        }

        public override ProtobufMessage MessageCopy()
        {
            return new TileSlotPropertyTrappedMessage( message );
        }

        /// <summary>
        /// Unlike honey and walls, this method does no tile or adjacency check: any call with a
        /// count above 0 removes a layer.
        /// </summary>
        public override bool UpdateWithMatch( TileSlot slot, MatchedTiles match )
        {
            if( message.count == 0 )
            {
                return false;
            }

            bool shouldUpdateMaterial = true;
            bool shouldPlayParticle = true;
            // A tile-remover special sets the count to 1 first, so a trap with 3 layers drops to 0
            // in one step, with no material or particle update.
            if( match.activatingSpecial != null && match.activatingSpecial.bonusType == BonusType.BonusTypeTileRemover ) {
                message.count = 1;
                shouldPlayParticle = false;
                shouldUpdateMaterial = false;
            }

            DecrementCount( slot, match.RemovalDelay, shouldUpdateMaterial, shouldPlayParticle );

            return true;
        }

        public override bool ShouldBeRemoved()
        {
            return message.count == 0;
        }

        /// <summary>
        /// Scores the removal when the object is destroyed; damage scoring for earlier layers
        /// happens in DecrementCount.
        /// </summary>
        public override void DestroyGameObject(bool isRecipe)
        {
            GameObject.Destroy( this.gameObject );
            ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyRemoval);
        }

        public override bool TileAffectsAdjacentMatch( TileSlot adjacentMatchSlot )
        {
            return false;
        }

        public override bool TileAffectedByAdjacentMatch()
        {
            return false;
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
            return false;
        }

        public override bool TileCanFall( Tile tile )
        {
            return false;
        }

        public override bool TilesCanBeSwapped( Tile tile, Tile otherTile )
        {
            return false;
        }

        public override bool CanMatch()
        {
            return true;
        }

        public override bool TileReshufflable()
        {
            return false;
        }

        /// <summary>
        /// Runs after the decrement, so it sees the new count. A hit from 2 to 1 spawns
        /// BagClearFrost, a hit from 1 to 0 spawns BagClear, and a count of 2 or more spawns
        /// nothing.
        /// </summary>
        public override void PlayRemovalParticles( GameObject parent )
        {
            switch( message.count )
            {
                case 0:
                    PrefabLoader.InstantiateOnObject( parent, "BagClear" );
                    break;
                case 1:
                    PrefabLoader.InstantiateOnObject( parent, "BagClearFrost" );
                    break;
            }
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
            return Tile.TileType.TileTypeNone;
        }

        /// <summary>
        /// Wraps instead of capping: 1 becomes 2, 2 becomes 3, and 3 becomes 4, which is set back
        /// to 1. Once incremented, the count stays between 1 and 3.
        /// </summary>
        public void IncrementCount()
        {
            message.count++;
            if( message.count > 3 )
            {
                message.count = 1;
            }

            UpdateMaterialForCount();
        }

        /// <summary>
        /// Damage is scored only while layers remain: 3 to 2 scores, but 1 to 0 does not.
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

            // Played on every hit, including tile-remover hits that skip the visual updates.
            AudioController.Instance.PlaySFXNoOverlap("sfx_board_obstacle_goop.wav", 10, 1);
        }

        /// <summary>
        /// Only counts 1 and 2 have materials, so a count of 0 or 3 leaves the current material in
        /// place.
        /// </summary>
        public void UpdateMaterialForCount()
        {
            if( Renderer == null )
            {
                return;
            }
            switch( message.count )
            {
            case 1:
                MaterialLoader.LoadMaterialOnObjectWithRenderer( this.gameObject, "trapped1_material", Renderer );
                break;
            case 2:
                MaterialLoader.LoadMaterialOnObjectWithRenderer( this.gameObject, "trapped2_material", Renderer );
                break;
            }
        }
    }
}
