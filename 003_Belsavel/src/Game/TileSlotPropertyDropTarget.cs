/*
 * Marks a slot as a drop target: a property with no message state that is never removed and lets
 * nearly every game rule through. Only TypeDestroyer swaps and special tiles skip it, and tiles
 * with a falling obstacle property may not fall. Hide and FadeIn toggle the child MeshRenderer,
 * and FadeIn starts a one-second scale-up that Update advances each frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class TileSlotPropertyDropTarget : TileSlotProperty
	{
        private bool _fadeIn;
        private float _fadeInTime;
        private MeshRenderer _meshRenderer;

        /// <summary>
        /// Finds the first MeshRenderer on this object or its children once and caches it; Unity's
        /// null comparison treats a destroyed renderer as missing, so it is looked up again.
        /// </summary>
        private MeshRenderer _MeshRenderer
        {
            get
            {
                if (_meshRenderer == null)
                {
                    _meshRenderer = this.GetComponentInChildren<MeshRenderer>();
                }
                return _meshRenderer;
            }
        }

        public override RecipeAmountMessage RecipeAmountMessage { get { return null; } }
		public override List<TileSlotPropertyType> BlockedTileSlotPropertyTypes { get { return null; } }
		public override TileSlotPropertyType PropertyType { get { return TileSlotPropertyType.DropTarget; } }
		
		public override void SetupWithMessage(ProtobufMessage msg){}
		
		public override ProtobufMessage MessageCopy(){ return null; }
		
		public override bool UpdateWithMatch(TileSlot slot, MatchedTiles match) { return false; }
		public override bool ShouldBeRemoved(){ return false; }
		public override void DestroyGameObject(bool isRecipe) { UnityEngine.Object.Destroy(gameObject); }
		public override bool TileAffectsAdjacentMatch(TileSlot adjacentMatchSlot){ return true; }
		public override bool TileAffectedByAdjacentMatch(){ return true; }
		/// <summary>
		/// TypeDestroyer is the one swap type that does not affect this slot.
		/// </summary>
		public override bool TileAffectedBySpecialSwapType(SpecialSwapType swapType){ return swapType == SpecialSwapType.TypeDestroyer ? false : true; }
		public override bool TileAffectedBySpecialTileType(SpecialTileType specialTileType){ return specialTileType == SpecialTileType.TypeDestroyer ? false : true; }
		public override bool TileCanBeUpdatedWithMatch(TileSlot slot, MatchedTiles match){ return true; }
		/// <summary>
		/// Blocks only tiles with a falling obstacle property; every other tile may fall.
		/// </summary>
		public override bool TileCanFall(Tile tile){ return tile.HasFallingObstaclePropertyType() ? false : true; }
		public override bool TilesCanBeSwapped(Tile tile, Tile otherTile){ return true; }
		public override bool CanMatch(){ return true; }
		public override bool TileReshufflable(){ return true; }

		//tile removal particles  
		public override void PlayRemovalParticles(GameObject parent){}

		public override bool CanBeTargetedByBoss() { return true; }

        public override bool TileTriggeredByEndGameBonus() { return true; }
		public override bool CanBeTargetedByPinata() { return true; }
		public override bool CanBeTargetedBySplitter() { return true; }
		public override bool CanBeTargetedBySpreadable() { return true; }

		public override bool PrioritizedForFirework() { return false; }

		public override Tile.TileType TypeForQuestCounts() { return Tile.TileType.TileTypeNone; }


        public void Hide()
        {
            if (_MeshRenderer == null)
                return;
            _MeshRenderer.enabled = false;
        }

        public void FadeIn()
        {
            _MeshRenderer.enabled = true;
            _fadeIn = true;
            // Restarting from zero lets a repeated call replay the whole scale-up.
            _fadeInTime = 0f;
        }

        private void Update()
        {
            if (!_fadeIn)
                return;

            if (_MeshRenderer == null)
                return;

            _fadeInTime += Time.deltaTime;
            // Scale equals elapsed seconds capped at 1: after 0.25 s the object is 0.25 wide and
            // tall, with z staying 1.
            float scale = System.Math.Min(_fadeInTime, 1f);
            gameObject.transform.localScale = new Vector3(scale, scale, 1f);
            
            // Stops at full size and resets the timer for the next FadeIn.
            if (_fadeInTime >= 1f)
            {
                _fadeIn = false;
                _fadeInTime = 0f;
            }
        }
    }
}
