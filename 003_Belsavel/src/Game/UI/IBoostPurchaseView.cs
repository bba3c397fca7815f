using Belsavel.CurrencyShop;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game.UI
{

    /// <summary>
    /// Data for setting up a boost purchase view.
    /// </summary>
    public struct BoostViewConfig
    {
        /// <summary>
        /// The boosts controller and the view's place in it.
        /// </summary>
        public BoostsViewController controller;
        public int index;
        public Transform parentBoost;
    }
 
    /// <summary>
    /// A boost purchase view set up from a BoostViewConfig.
    /// </summary>
    public interface IBoostPurchaseView : IConfigurable<BoostViewConfig>
    {
        /// <summary>
        /// The boost index this view shows.
        /// </summary>
        int Index { get; set; }

        /// <summary>
        /// Starts the price update coroutine. If it is already started, does nothing.
        /// </summary>
        void StartUpdateCoroutine();

        /// <summary>
        /// Updates the visual states based on whether the device is in landscape mode
        /// or Portrait mode.
        /// </summary>
        void UpdateForRotation();
    }
}
