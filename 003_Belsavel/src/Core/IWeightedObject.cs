namespace Belsavel.Core
{
    /// <summary>
    /// Implement this interface to provide an object with weighted properties for use with util functions
    /// such as TryGetItemBasedOnWeight.
    /// </summary>
    public interface IWeightedObject
    {
        /// <summary>
        /// The value should be > 0.
        /// </summary>
        int Weight { get; }
    }
}
