/*
 * Combines hook values additively by summing each hook's difference from the base value, and
 * leaves subclasses to define addition and subtraction for the property type.
 */
using Belsavel.StandardLibrary;

namespace Belsavel.Core {
    public abstract class SummatedHookList<TObject, TProperty> : HookList<TObject, TProperty> {
        protected abstract TProperty Sum(TProperty a, TProperty b);
        protected abstract TProperty Substract(TProperty a, TProperty b);
        
        // Applies the changes of all hooks, summing these changes to the result. 
        // HookA: +100 
        // HookB: +200
        // value: 200
        // 200 + (300-200) + (400 - 200) = 200 + 100 + 200 = 500
        public override TProperty Apply(TObject target, TProperty baseValue) {
            // Accumulation starts from default(TProperty). With a base of 10 and hooks returning
            // 15 and 8, the deltas +5 and -2 give 13.
            TProperty sum = default(TProperty);
            for(int i = 0; i < _hooks.Count; i++) {
                var v = _hooks[i].GetValue(target, baseValue);
                var subtractedV = Substract(v, baseValue);
                sum = Sum(sum, subtractedV);
            }
            return Sum(baseValue, sum);
        }
    }
}
