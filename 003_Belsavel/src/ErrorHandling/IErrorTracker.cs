namespace Belsavel.ErrorHandling
{
/// <summary>
/// Interface for a class that handles error tracking.
/// </summary>
public interface IErrorTracker
{
    /// <summary>
    /// Gets the error tracker reading. The reading is designed to
    /// be used as an error code.
    /// </summary>
    /// <returns>The error tracker reading, an error tracker reading is designed to
    /// be returned as an error code when validating an action.</returns>
    int ErrorCode();
}
}
