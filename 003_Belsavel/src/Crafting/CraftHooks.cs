/*
 * Holds the shared hook list that GetMaturity passes each craft's stored maturity through.
 */
using Belsavel.Core;

namespace Belsavel.Crafting
{
  public static class CraftHooks
  {
    public static HookList<CraftMessage, int> maturityHooks = new NullHookList<CraftMessage, int>();
  }
}
