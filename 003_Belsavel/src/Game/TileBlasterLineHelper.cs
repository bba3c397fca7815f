/*
 * Turns a blaster tile's horizontal and vertical line objects on or off according to its special
 * tile type.
 */
namespace Belsavel.Game {
  using UnityEngine;

  public class TileBlasterLineHelper : MonoBehaviour {
    [SerializeField]
    GameObject _horizontalLine;
    [SerializeField]
    GameObject _verticalLine;

    public TileBlasterLineHelper() {}

    /// <summary>
    /// Row blasters show only the horizontal line and column blasters only the vertical one. Cross
    /// blasters show both, and any other type hides both.
    /// </summary>
    public void SetupForSpecialType(SpecialTileType specialTileType) {
      _horizontalLine.SetActive(ShouldShowHorizontalLine(specialTileType));
      _verticalLine.SetActive(ShouldShowVerticalLine(specialTileType));
    }

    bool ShouldShowHorizontalLine(SpecialTileType specialTileType) {
      return (specialTileType == SpecialTileType.RowBlaster ||
              specialTileType == SpecialTileType.CrossBlaster);
    }

    bool ShouldShowVerticalLine(SpecialTileType specialTileType) {
      return (specialTileType == SpecialTileType.ColumnBlaster ||
              specialTileType == SpecialTileType.CrossBlaster);
    }
  }
}
