using Belsavel.ErrorHandling;

namespace Belsavel.Crafting
{
/// <summary>
/// Interface for model's that have the ability to harvest crafts.
/// </summary>
public interface IHarvestCraftModel : IErrorTracker
{
    /// <summary>
    /// Harvests the completed craft.
    /// </summary>
    /// <returns>true, if craft was harvested, false otherwise.</returns>
    bool HarvestCraft();
}
}
