/*
 * Counts an app item as valid exactly when its base item reports itself valid.
 */
using Belsavel.Items;

namespace Belsavel.Game.Items
{
    public static class IAppItemExtensions
    {
        public static bool IsValid(this IAppItem appItem)
        {
            return appItem.Item.IsValid();
        }
    }
}
