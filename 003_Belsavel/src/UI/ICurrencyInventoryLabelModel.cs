using System;

namespace Belsavel.UI
{
    /// <summary>
    /// Dispose detaches the model from its currency source; call Initialize before reading Value.
    /// </summary>
    public interface ICurrencyInventoryLabelModel : IDisposable
    {
        /// <summary>
        /// Called whenever the underlying value of the label model has been set to a new value.
        /// </summary>
        event Action OnValueChanged;

        /// <summary>
        /// Initialize the CurrencyInventoryLabelModel.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Get the current value of this CurrencyInventoryLabelModel.
        /// </summary>
        long Value{ get; }
    }
}
