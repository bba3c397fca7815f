/*
 * A butterfly slot property that carries no message data and blocks no other property types. It
 * answers true to every interaction and targeting query and asks to be removed. It reports no tile
 * type for quest counting and fulfills no plate type. Its game object comes from the template
 * named "Butterfly" and is pooled or destroyed on removal.
 */
namespace Belsavel.Game {
  using UnityEngine;
  using System.Collections;
  using System.Collections.Generic;
  using Belsavel.Core.Utils;
  using Belsavel.Core.Protobuf;

  public class TileSlotPropertyButterfly : TileSlotProperty {
    public TileSlotPropertyButterfly() : base() {
    }

    public override List<TileSlotPropertyType> BlockedTileSlotPropertyTypes {
      get {
        // Null, not an empty list, stands for "no blocked property types" here.
        return null;
      }
    }
    
    public override TileSlotPropertyType PropertyType { 
      get { 
        return TileSlotPropertyType.Butterfly; 
      }
    }

    /// <summary>
    /// Nothing is read from the message, so any message, including null, leaves the property
    /// unchanged.
    /// </summary>
    public override void SetupWithMessage(ProtobufMessage msg) {
    }

    public override void CreateGameObject() {
      gameObject = GameObjectUtil.GetGameObjectWithName("Butterfly");
    }

    public override ProtobufMessage MessageCopy() {
      // The property has no data to copy, so its message copy is null.
      return null;
    }

    public override bool UpdateWithMatch(TileSlot slot, MatchedTiles match) {
      // Reports every match as applied. There is no internal counter for a match to change.
      return true;
    }

    public override bool ShouldBeRemoved() {
      return true;
    }
    
    public override void DestroyGameObject(bool isRecipe, bool shouldScore) {
      // Makes repeat calls harmless: after the first destroy the field is null, so later calls
      // return here.
      if(gameObject == null) {
        return;
      }

      GameObjectUtil.DestroyOrAddToObjectPool(gameObject);
      // Dropping the reference stops this property from reaching a pooled object that may be
      // handed out again.
      gameObject = null;
    }

    public override bool TileAffectsAdjacentMatch(TileSlot adjacentMatchSlot) {
      return true;
    }
    
    public override bool TileAffectedByAdjacentMatch() {
      return true;
    }
    
    public override bool TileAffectedBySpecialSwapType(SpecialSwapType swapType) {
      return true;
    }
    
    public override bool TileAffectedBySpecialTileType(SpecialTileType specialTileType) {
      return true;
    }
    
    public override bool TileCanBeUpdatedWithMatch(TileSlot slot, MatchedTiles match) {
      return true;
    }
    
    public override bool TileCanFall(Tile tile) {
      return true;
    }
    
    public override bool TilesCanBeSwapped(Tile tile, Tile otherTile) {
      return true;
    }
    
    public override bool CanMatch() {
      return true;
    }
    
    public override bool TileReshufflable() {
      return true;
    }

    public override void PlayRemovalParticles(GameObject parent) {
    }

    public override bool CanBeTargetedByBoss() {
      return true;
    }

    public override bool TileTriggeredByEndGameBonus() {
      return true;
    }

    public override bool CanBeTargetedByPinata() {
      return true;
    }

    public override bool CanBeTargetedBySplitter() {
      return true;
    }

    public override bool CanBeTargetedBySpreadable() {
      return true;
    }

    public override bool PrioritizedForFirework() {
      return true;
    }

    public override Tile.TileType TypeForQuestCounts() {
      // TileTypeNone means the butterfly is reported as no tile type for quest counting.
      return Tile.TileType.TileTypeNone;
    }

    public override bool FulfillsPlateType(int plateType) {
      return false;
    }

    /// <summary>
    /// Waits the given number of seconds, then runs TriggerUpdate. Calling this alone only builds
    /// the iterator, so it must be started as a coroutine to run.
    /// </summary>
    IEnumerator TriggerUpdateAfterDelay(float delay, bool shouldUpdateMaterial, bool shouldPlayParticle) {
      yield return new WaitForSeconds(delay);
      TriggerUpdate(shouldUpdateMaterial, shouldPlayParticle);
    }

    void TriggerUpdate(bool shouldUpdateMaterial, bool shouldPlayParticle) {
      // The two flags are independent. When both are set, the material update runs before the
      // particles.
      if(shouldUpdateMaterial) {
        UpdateMaterialForCount();
      }
      if(shouldPlayParticle) {
        PlayRemovalParticles(gameObject);
      }
    }
    
    public void UpdateMaterialForCount() {
    }
  }  

}
