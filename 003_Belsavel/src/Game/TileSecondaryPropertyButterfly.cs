/*
 * Butterfly secondary property of a tile: it holds a reference to a Butterfly object and answers
 * tile-rule queries with fixed values. It reads and copies no protobuf state, so setup does
 * nothing and the copy is null. Its only side effect is notifying the butterfly when the tile's
 * object is destroyed. The tile can match, fall, be removed and be hit by boosts or special tiles
 * and swaps, but cannot be swapped or reshuffled.
 */
using System.Collections.Generic;

namespace Belsavel.Game {
  public class TileSecondaryPropertyButterfly : ITileProperty, ITileSecondaryProperty {
    public Butterfly butterflyObject;

    private IRecipeIngredient _recipeIngredient;

    public TileSecondaryPropertyButterfly() {
    }

    public TileSecondaryPropertyType PropertyType() {
      return TileSecondaryPropertyType.Butterfly;
    }

    public IRecipeIngredient RecipeIngredient {
      get {
        // Created on first read and then reused, so every butterfly tile reports the no-match
        // ingredient.
        if (_recipeIngredient == null) {
          _recipeIngredient = new RecipeIngredientNoMatch();
        }

        return _recipeIngredient;
      }
    }

    public void SetupWithMessage(Belsavel.Core.Protobuf.ProtobufMessage msg) {
    }

    public void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty) {
    }

    public void DestroyGameObject(bool shouldScore = false, bool isRecipe = false, bool isBlastRemoval = false) {
      // Notifies the butterfly before dropping the reference, so a second call finds null and does
      // nothing.
      if (butterflyObject != null) {
        butterflyObject.TileRemoved();
        butterflyObject = null;
      }
    }

    public Belsavel.Core.Protobuf.ProtobufMessage MessageCopy() {
      return null;
    }

    public bool UpdateWithMatch(Tile t, MatchedTiles match, float delay) {
      return true;
    }

    public void UpdateWithAdjacentMatch(Tile removedTile, float delay) {
    }

    public bool CanBeRemoved() {
      return true;
    }

    public bool CanFall() {
      return true;
    }

    public bool CanBeSwapped() {
      return false;
    }

    public bool CanMatchWith(Tile t) {
      return true;
    }

    public bool AffectedByBoost(BonusType bonusType) {
      return true;
    }

    public bool AffectedBySpecialTileType(SpecialTileType specialTileType) {
      return true;
    }

    public bool AffectedBySpecialSwapType(SpecialSwapType specialSwapType) {
      return true;
    }

    public bool Reshufflable() {
      return false;
    }

    public bool AffectedByAdjacentMatch(TileSlot slot = null) {
      return true;
    }

    public bool FulfillsRecipeByLayer() {
      return false;
    }

    public int NumberOfLayers () {
      return 1;
    }

    public bool PreventsScroll() {
      return false;
    }

    public void StartFall() {
    }

    public void EndFall() {
    }

    public int AffectedBySpreadableWithPriority() {
      return 0;
    }

    /// <summary>
    /// Null rather than an empty list: this property adds no tile types to quest counts.
    /// </summary>
    public List<Tile.TileType> TypesForQuestCounts() {
      return null;
    }
  }
}
