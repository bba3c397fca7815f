/*
 * Compares slot property types by value and hashes their integer value, for use as the equality
 * comparer of hash-based collections keyed by TileSlotPropertyType.
 */
namespace Belsavel.Game {

  using System.Collections.Generic;

  public class TileSlotPropertyTypeComparer : IEqualityComparer<TileSlotPropertyType> {

    public TileSlotPropertyTypeComparer() {}
    
    public bool Equals(TileSlotPropertyType type1, TileSlotPropertyType type2) {
      return type1 == type2;
    }
    
    public int GetHashCode(TileSlotPropertyType type1) {
      return ((int)type1).GetHashCode();
    }
  }

}
