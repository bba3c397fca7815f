using UnityEngine;

namespace Belsavel.Core
{
/**
 * @brief An item for chaining different HookControllers together
 * The item being hooked determines how the value is changed
 * which is passed down the stack to the lower HookControllers
 * and if it makes it to the bottom of the stack the
 * test defult value is returned.
 */
public interface IHook<TObject, TProperty>
{
    /// <summary>
    /// Each hook takes the value from the hook below and returns its own changed value.
    /// </summary>
    TProperty GetValue(TObject target, TProperty baseValue);
}
}
