/*
 * Exposes FPSTrackingSeconds as a read-only float for implementers to supply.
 */
namespace Belsavel.Test
{
    public interface IPerformanceTestConfigurator
    {
        float FPSTrackingSeconds { get; }
    }
}
