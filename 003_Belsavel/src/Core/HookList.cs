using System.Collections.Generic;

namespace Belsavel.Core
{
    /// <summary>
    /// Base for chains of hooks that adjust a property value of a target object.
    /// </summary>
    public abstract class HookList<TObject, TProperty>
    {
        protected List<IHook<TObject, TProperty>> _hooks = new List<IHook<TObject, TProperty>>();

        // Adds a new hook. All hooks are applied in the order that they are added.
        public void AddHook(IHook<TObject, TProperty> hook)
        {
            _hooks.Add(hook);
        }

        // Passes a value through the hook list
        public abstract TProperty Apply(TObject target, TProperty baseValue);
    }
}
