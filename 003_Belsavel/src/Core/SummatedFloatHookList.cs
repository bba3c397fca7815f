/*
 * Supplies float addition and subtraction to the SummatedHookList base for float-valued hook sums.
 */
namespace Belsavel.Core
{
    public class SummatedFloatHookList<TObject> : SummatedHookList<TObject, float>
    {
        protected override float Sum(float a, float b)
        {
            return a + b;
        }

        protected override float Substract(float a, float b)
        {
            return a - b;
        }
    }
}
