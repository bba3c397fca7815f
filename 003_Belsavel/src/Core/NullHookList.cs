namespace Belsavel.Core
{
    // Ignores all hooks and returns the base value, making hooks effectively disabled
    public class NullHookList<TObject, TProperty> : HookList<TObject, TProperty>
    {
        public override TProperty Apply(TObject target, TProperty baseValue)
        {
            return baseValue;
        }
    }
}
