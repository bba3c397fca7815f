namespace Belsavel.Core
{
    // Hook that always returns the base value
    public class NullHook<TObject, TProperty> : IHook<TObject, TProperty>
    {
        public TProperty GetValue(TObject target, TProperty baseValue)
        {
            return baseValue;
        }
    }
}
