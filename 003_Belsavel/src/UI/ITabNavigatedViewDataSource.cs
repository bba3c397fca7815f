/*
 * Supplies the active tab index as a read-only int.
 */
namespace Belsavel.UI
{
    public interface ITabNavigatedViewDataSource
    {
        int ActiveIndex { get; }
    }
}
