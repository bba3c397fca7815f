/*
 * Struct bundling the tab view delegate and data source references; both default to null.
 */
using Belsavel.UI;

namespace Belsavel.UI
{
    public struct TabNavigatedViewConfig
    {
        public ITabNavigatedViewDelegate viewDelegate;
        public ITabNavigatedViewDataSource viewDataSource;
    }
}
