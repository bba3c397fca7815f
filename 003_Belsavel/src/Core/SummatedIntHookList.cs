/*
 * Supplies int addition and subtraction to the SummatedHookList base for int-valued hook sums.
 */
namespace Belsavel.Core
{
    public class SummatedIntHookList<TObject> : SummatedHookList<TObject, int>
    {
        protected override int Sum(int a, int b)
        {
            return a + b;
        }

        protected override int Substract(int a, int b)
        {
            return a - b;
        }
    }
}
