/*
 * Extension helpers that read a craft's hook-adjusted maturity and build its string key.
 */
namespace Belsavel.Crafting
{
  public static class CraftMessageExtensions
  {
    public static int GetMaturity(this CraftMessage message)
    {
      return CraftHooks.maturityHooks.Apply(message, message.maturity);
    }

    public static string GetCraftKey(this CraftMessage message)
    {
      // Example: craftId 42 yields "craft42".
      return "craft" + message.craftId;
    }
  }
}
