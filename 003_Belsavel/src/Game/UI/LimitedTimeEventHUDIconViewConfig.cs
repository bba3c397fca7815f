/*
 * Hands the HUD icon view the data source it reads its goal image from.
 */
namespace Belsavel.Game.UI
{
    public struct LimitedTimeEventHUDIconViewConfig
    {
        public ILimitedTimeEventHUDIconViewDataSource DataSource;
    }
}
