using System;

namespace Belsavel.Energy
{
/// <summary>
/// Interface for an Energy Manager.
/// </summary>
public interface IEnergyManager
{
    /// <summary>
    /// Returns the current amount of energy.
    /// </summary>
    int Energy();

    /// <summary>
    /// Returns the maximum amount of energy allowed.
    /// </summary>
    int MaxEnergy();

    /// <summary>
    /// Adds an amount to the current energy.
    /// </summary>
    /// <returns>returns the current energy</returns>
    /// <param name="change">amount to change to the energy (given amount can be positive or negative).</param>
    /// <param name="allowOverMax">sets the ability to add more energy than what the max is.</param>    
    int AddToEnergy(int change, bool allowOverMax);

    /// <summary>
    /// Returns the amount of time (in seconds) until max energy is reached.
    /// </summary>
    int TimeUntilFullEnergy();

    /// <summary>
    /// Returns the amount of time (in seconds) until the next added energy point is reached.
    /// </summary>
    Int32 TimeUntilNextEnergy();
}
}
