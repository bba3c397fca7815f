using Belsavel.Core;

namespace Belsavel.Items
{
    /// <summary>
    /// Hooks that adjust item values when read (the item or its message is the target).
    /// </summary>
    public static class ItemHooks
    {
        public static HookList<object, int> quantityHooks = new NullHookList<object, int>();
    }
}
