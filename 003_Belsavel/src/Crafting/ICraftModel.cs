namespace Belsavel.Crafting
{
/// <summary>
/// Interface for models that have the ability to start Crafts.
/// </summary>
public interface ICraftModel
{
    /// <summary>
    /// Starts the Craft with the given craftId.
    /// </summary>
    /// <param name="craftId">Id for the desired craft.</param>
    /// <returns>true, if craft started, false otherwise.</returns>
    bool StartCraft(int craftId);
    
    /// <summary>
    /// Fertilize the current craft thus reducing the total craft time.
    /// </summary>
    /// <returns>true, if craft was fertilized, false otherwise.</returns>
    bool Fertilize();

    /// <summary>
    /// Gets the percent maturity of the craft.
    /// </summary>
    /// <value>maturity as integer between 0-100.</value>
    int CraftMaturity { get; }
    
    /// <summary>
    /// Gets the time elapsed since the last known update (time in seconds).
    /// </summary>
    /// <value>time elapsed since the last known update (time in seconds).</value>
    int CraftTimeElapsed { get; }
    
    /// <summary>
    /// Gets remaining time until craft completes in seconds.
    /// </summary>
    /// <value>remaining time until craft completes in seconds.</value>
    int CraftTimeRemaining { get; }
    
    /// <summary>
    /// Gets the fertilize cost.
    /// </summary>
    /// <value>the fertilize cost.</value>
    int FertilizeCost { get; }
}
}
