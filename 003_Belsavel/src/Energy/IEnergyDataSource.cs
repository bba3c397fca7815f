namespace Belsavel.Energy
{
/// <summary>
/// Interface to implement to provide necessary information that the energy manager needs.
/// </summary>
public interface IEnergyDataSource
{
    /// <summary>
    /// To be implmented by any class that wants to provide the energy manager with the amount
    /// in seconds that it takes for energy to recover. This is used directly by the EnergyManager class
    /// to know how much time it should wait until it gives one point of energy back to the user.
    /// </summary>
    int EnergyRecoveryTime();
    
    /// <summary>
    /// Points of energy given each recovery period.
    /// </summary>
    int EnergyIncrement();
}
}
