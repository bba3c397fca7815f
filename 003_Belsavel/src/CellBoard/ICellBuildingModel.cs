namespace Belsavel.CellBoard
{
    /// <summary>
    /// The construction state of a board cell whose building is under way.
    /// </summary>
    public interface ICellBuildingModel
    {
        string BuildingItemName { get; }
        string BuildingItemImageName { get; }
        long MatureTime { get; }
        long BuildStartTime { get; }
        long TimeLeft { get; }
        long Maturity { get; }
        long TimeElapsed { get; }
        int FertilizeCost { get; }
        int FertilizeCurrencyMissing { get; }
        bool IsBuilding { get; }

        bool FertilizeBuilding();
    }
}
