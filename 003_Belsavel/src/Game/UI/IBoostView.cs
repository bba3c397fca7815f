/*
 * Boost view with a settable index, configured with an IBoostsViewController.
 */
using Belsavel.CurrencyShop;
using Belsavel.Core;

namespace Belsavel.Game.UI
{
    public interface IBoostView : IConfigurable<IBoostsViewController> 
    {
        int Index { get; set; }
    }
}
