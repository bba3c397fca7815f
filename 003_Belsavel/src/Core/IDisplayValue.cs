/*
 * Pairs an actual value with a display value that AdjustDisplayValue changes and ClearAdjustment
 * resets, raising OnValueChanged.
 */
namespace Belsavel.Core
{
    public interface IDisplayValue<T>
    {
        S8Event<bool> OnValueChanged { get; set; }
        T GetActualValue();
        T GetDisplayValue();
        void Cleanup();
        void ClearAdjustment();
        void AdjustDisplayValue(T adjustment);
    }
}
