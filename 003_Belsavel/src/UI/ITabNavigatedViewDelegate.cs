/*
 * Accepts a new active index; the matching data source interface only reads it.
 */
namespace Belsavel.UI
{
    public interface ITabNavigatedViewDelegate
    {
        void SetActiveIndex(int index);
    }
}
