/*
 * Describes a mining tile with three stages as a primary property. It picks one of three meshes
 * from the remaining count and uses one material. It caps the count at 3, ignores adjacent matches
 * and reports the super-breakable mining tile type for quest counts.
 */
using System.Collections.Generic;

namespace Belsavel.Game {
  public class TilePrimaryPropertySuperBreakableMining : TilePrimaryPropertyBreakableMining
  {
    private List<string> _meshNames;

    public override List<string> MeshNames {
      get {
        if (_meshNames == null) {
          _meshNames = new List<string> {
            "super_breakable_mining_quad_geo1",
            "super_breakable_mining_quad_geo2",
            "super_breakable_mining_quad_geo3",
          };
        }

        return _meshNames;
      }
    }

    public TilePrimaryPropertySuperBreakableMining()
    {
    }

    public override TilePrimaryPropertyType PropertyType() {
      return TilePrimaryPropertyType.SuperBreakableMining;
    }

    public override string MeshNameForCount() {
      // Count 1 to 3 maps to index 0 to 2, so a count of 2 picks the second mesh. A count of zero
      // or below gives an empty string.
      if (message.count > 0) {
        return MeshNames[message.count - 1];
      }
      return string.Empty;
    }

    public override string MaterialName() {
      return "super_breakable_mining_material";
    }

    public override bool AffectedByAdjacentMatch(TileSlot slot = null) {
      return false;
    }

    public override int GetMaxCount() {
      return 3;
    }

    public override List<Tile.TileType> TypesForQuestCounts() {
      return new List<Tile.TileType>() {Tile.TileType.TileTypeSuperBreakableMining};
    }
  }
}
