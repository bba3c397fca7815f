/*
 * Concrete craft list type that closes BaseCraftList's generic parameters over ICraftMessage and
 * itself.
 */
namespace Belsavel.Crafting
{
  public class CraftList : BaseCraftList<ICraftMessage, CraftList>
  {
    public CraftList()
    {
    }
  }
}
