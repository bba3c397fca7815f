namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    /// <summary>
    /// Tabs of the leaderboard dialog. Another LeaderboardType lives in Belsavel.Game.ReplayEvent.UI,
    /// so qualify it when both namespaces are imported.
    /// </summary>
    public enum LeaderboardType
    {
        Friends,
        Bucketed,
        Global,
    }
    
    /// <summary>
    /// Holds only the controller, and the dialog reads its state through that controller.
    /// </summary>
    public struct KingOfTheHillLeaderboardDialogViewConfig
    {
        public KingOfTheHillLeaderboardDialogViewController controller;
    }
}
