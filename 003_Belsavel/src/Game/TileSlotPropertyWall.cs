/*
 * A wall blocks one edge of a slot: its direction (right or top) comes from message.type and its
 * remaining hits from message.count. A permanent wall ignores matches, is never decremented or
 * removed, and shows its own material. A hit counts when a plain match includes the neighbouring
 * slot across the wall, or when the activating special covers the wall's row for a right wall or
 * its column for a top wall. Each hit lowers the count at once; after the removal delay, a
 * coroutine on this component spawns a fragment prefab, refreshes the material and plays a sound.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Core;
using UnityEngine;

using Belsavel.Puzzle;
using Belsavel.Audio;

namespace Belsavel.Game
{
    public class TileSlotPropertyWall : TileSlotProperty
    {
        public TileSlotPropertyWallMessage message;
        private MeshRenderer _renderer;

        public TileSlotPropertyWall()
        {
        }

        /// <summary>
        /// Finds the child MeshRenderer on first access and puts it on the "Wall" sorting layer; a
        /// null result is looked up again on the next read.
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
                        _renderer.sortingLayerName = "Wall";
                    }
                }
                return _renderer;
            }
        }

        public static string IngredientImage()
        {
            return "wall_ui.png";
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

        /// <summary>
        /// Returns WallRight or WallTop as stored in the message, so SetupWithMessage must run
        /// before this is read.
        /// </summary>
        public override TileSlotPropertyType PropertyType
        {
            get
            {
                return message.type;
            }
        }

        public override void SetupWithMessage( ProtobufMessage msg )
        {
            // msg must be a TileSlotPropertyWallMessage or the cast throws.
            message = new TileSlotPropertyWallMessage( (TileSlotPropertyWallMessage)msg );
        }

        public override ProtobufMessage MessageCopy()
        {
            return new TileSlotPropertyWallMessage( message );
        }

        public override bool UpdateWithMatch( TileSlot slot, MatchedTiles match )
        {
            // Permanent walls never take hits, whatever their count is.
            if( message.permanent )
            {
                return false;
            }
            if( message.count == 0 )
            {
                return false;
            }

            // A right wall counts a matched slot at (X + 1, Y), and a top wall a matched slot at
            // (X, Y - 1).
            if( match.activatingSpecial == null )
            {
                // Check if we're directly adjacent (above or to our right) of the match.
                bool adjacent = false;
                // The loop stops at the first matched slot that sits across the wall.
                foreach( TileSlot matchSlot in match.TileSlots )
                {
                    if( matchSlot == slot )
                    {
                        // Continue if it's our slot we're checking the match for.
                        continue;
                    }

                    // Example: a right wall on slot (2, 4) counts a match that includes (3, 4); a
                    // top wall on the same slot counts (2, 3).
                    if( message.type == TileSlotPropertyType.WallRight && matchSlot.X == slot.X + 1 && matchSlot.Y == slot.Y )
                    {
                        adjacent = true;
                        break;
                    }
                    else if( message.type == TileSlotPropertyType.WallTop && matchSlot.Y == slot.Y - 1 && matchSlot.X == slot.X )
                    {
                        adjacent = true;
                        break;
                    }
                }

                if( !adjacent )
                {
                    return false;
                }
            }
            else
            {
                // does this special affect the row/column?
                if( message.type == TileSlotPropertyType.WallRight && !match.activatingSpecial.affectedRows.Contains( slot.Y ) )
                {
                    return false;
                }
                else if( message.type == TileSlotPropertyType.WallTop && !match.activatingSpecial.affectedColumns.Contains( slot.X ) )
                {
                    return false;
                }
            }


            // A special only needs to cover the wall's row or column, so a wall far from the
            // special's own slot can still take a hit.
            DecrementCount( match.RemovalDelay );

            return true;
        }

        public override bool ShouldBeRemoved()
        {
            // Permanent walls stay on the board even when their count is 0.
            if( message.permanent )
            {
                return false;
            }
            return message.count == 0;
        }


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

        /// <summary>
        /// Destroyer swaps do not affect walls; every other swap type does.
        /// </summary>
        public override bool TileAffectedBySpecialSwapType( SpecialSwapType swapType )
        {
            if( swapType == SpecialSwapType.TypeDestroyer )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Destroyer special tiles do not affect walls either.
        /// </summary>
        public override bool TileAffectedBySpecialTileType( SpecialTileType specialTileType )
        {
            if( specialTileType == SpecialTileType.TypeDestroyer )
            {
                return false;
            }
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
            // For a right wall, a swap between different rows is always allowed; in the same row,
            // it is allowed only when tile is to the right of otherTile. Example: tile at x 3 and
            // otherTile at x 4 returns false.
            if( message.type == TileSlotPropertyType.WallRight )
            {
                if( tile.SlotY != otherTile.SlotY )
                {
                    // we don't care which direction you're swapping on if we're a wall right and it's different rows.
                    return true;
                }

                if( tile.SlotX > otherTile.SlotX )
                {
                    return true;
                }
            }
            else if( message.type == TileSlotPropertyType.WallTop )
            {
                // For a top wall, a swap between different columns is always allowed; in the same
                // column, it is allowed only when tile has the smaller Y. Example: tile at y 2 and
                // otherTile at y 3 returns true.
                if( tile.SlotX != otherTile.SlotX )
                {
                    return true;
                }
                else
                {
                    if( tile.SlotY < otherTile.SlotY )
                    {
                        return true;
                    }
                }
            }
            // Also reached for any type other than the two wall directions.
            return false;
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
        /// Uses the vertical fragment for a right wall and the horizontal fragment for every other
        /// type.
        /// </summary>
        public override void PlayRemovalParticles( GameObject parent )
        {
            if( message.type == TileSlotPropertyType.WallRight )
            {
                PrefabLoader.InstantiateOnObject( parent, "wall_frag_v" );
            }
            else
            {
                PrefabLoader.InstantiateOnObject( parent, "wall_frag_h" );
            }
        }

        public override bool CanBeTargetedByBoss()
        {
            return true;
        }

        public override bool TileTriggeredByEndGameBonus()
        {
            return true;
        }

        public override bool CanBeTargetedByPinata()
        {
            return true;
        }

        public override bool CanBeTargetedBySplitter()
        {
            return true;
        }

        public override bool CanBeTargetedBySpreadable()
        {
            return true;
        }

        public override bool PrioritizedForFirework()
        {
            return false;
        }

        public override Tile.TileType TypeForQuestCounts()
        {
            return Tile.TileType.TileTypeQuestWall;
        }

        /// <summary>
        /// Permanent walls keep their count. Otherwise the count wraps: 2 becomes 3, which is set
        /// back to 1, so after an increment the count is 1 or 2.
        /// </summary>
        public void IncrementCount()
        {

            if( message.permanent )
            {
                return;
            }
            message.count++;
            if( message.count > 2 )
            {
                message.count = 1;
            }

            UpdateMaterialForCount();
        }

        /// <summary>
        /// The check comes before the decrement, unlike honey and traps, so the final hit from 1 to
        /// 0 also scores damage. The coroutine runs on this component, not on the slot.
        /// </summary>
        void DecrementCount( float delay )
        {
            if( message.permanent )
            {
                return;
            }
            if( message.count > 0 )
            {
                ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyDamage);
            }
            message.count--;
            StartCoroutine(BreakWallWithDelay(delay));
        }

        /// <summary>
        /// A fragment prefab is spawned on every hit, including the last, before the material
        /// update hides a wall whose count is 0.
        /// </summary>
        IEnumerator BreakWallWithDelay(float delay)
        {
            yield return new WaitForSeconds(delay);

            if( message.type == TileSlotPropertyType.WallRight )
            {
                PrefabLoader.InstantiateOnObject( this.gameObject, "wall_frag_v_1st" );
            }
            else
            {
                PrefabLoader.InstantiateOnObject( this.gameObject, "wall_frag_h_1st" );
            }
            UpdateMaterialForCount();

            AudioController.Instance.PlaySFXNoOverlap("sfx_board_obstacle_wall.wav", 10, 1);
        }

        /// <summary>
        /// Material depends on count: 0 disables the renderer, 1 and 2 use the _0 and _1 materials,
        /// and anything above 2 uses _2. Example: a right wall at count 3 shows
        /// wall_right_2_material, then wall_right_1_material after one hit.
        /// </summary>
        public void UpdateMaterialForCount()
        {
            if( Renderer == null )
            {
                return;
            }
            if( message.type == TileSlotPropertyType.WallTop )
            {
                if( message.permanent )
                {
                    MaterialLoader.LoadMaterialOnObjectWithRenderer( this.gameObject, "wall_top_permanent_material", Renderer );
                }
                else
                {
                    switch( message.count )
                    {
                    case 0:
                        Renderer.enabled = false;
                        break;
                    case 1:
                        MaterialLoader.LoadMaterialOnObjectWithRenderer( this.gameObject, "wall_top_0_material", Renderer );
                        break;
                    case 2:
                        MaterialLoader.LoadMaterialOnObjectWithRenderer( this.gameObject, "wall_top_1_material", Renderer );
                        break;
                    default:
                        MaterialLoader.LoadMaterialOnObjectWithRenderer( this.gameObject, "wall_top_2_material", Renderer );
                        break;
                    }
                }
            }
            else
            {
                if( message.permanent )
                {
                    MaterialLoader.LoadMaterialOnObjectWithRenderer( this.gameObject, "wall_right_permanent_material", Renderer );
                }
                else
                {
                    switch( message.count )
                    {
                    case 0:
                        Renderer.enabled = false;
                        break;
                    case 1:
                        MaterialLoader.LoadMaterialOnObjectWithRenderer( this.gameObject, "wall_right_0_material", Renderer );
                        break;
                    case 2:
                        MaterialLoader.LoadMaterialOnObjectWithRenderer( this.gameObject, "wall_right_1_material", Renderer );
                        break;
                    default:
                        MaterialLoader.LoadMaterialOnObjectWithRenderer( this.gameObject, "wall_right_2_material", Renderer );
                        break;
                    }
                }
            }
        }
    }
}
