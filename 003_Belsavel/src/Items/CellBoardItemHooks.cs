using Belsavel.Core;

namespace Belsavel.Items
{
    /// <summary>
    /// Hooks that adjust board item values when read (the item or its message is the target).
    /// </summary>
    public static class CellBoardItemHooks
    {
        public static HookList<object, int> incomeHooks = new NullHookList<object, int>();
        public static IHook<object, int> legacyCurrencyCostHook = new NullHook<object, int>();
    }
}
