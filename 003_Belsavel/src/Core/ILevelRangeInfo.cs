namespace Belsavel.Core
{
    /// <summary>
    /// Something available to players from MinLevel up to MaxLevel (0: no upper bound).
    /// </summary>
    public interface ILevelRangeInfo
    {
        int MinLevel { get; }
        int MaxLevel { get; }
    }
}
