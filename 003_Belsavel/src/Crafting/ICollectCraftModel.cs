namespace Belsavel.Crafting
{
/// <summary>
/// Interface for models that have the ability to collect crafts.
/// </summary>
public interface ICollectCraftModel
{
    /// <summary>
    /// Collects the craft.
    /// </summary>
    /// <returns>true, if craft was collected, false otherwise.</returns>
    bool CollectCraft();
}
}
