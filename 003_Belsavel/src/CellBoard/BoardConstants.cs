namespace Belsavel.CellBoard
{
    /// <summary>
    /// Bit masks of the flags the server packs into cell and expansion messages
    /// (read with BitManipulationUtils.GetBitValueForFlag).
    /// </summary>
    public static class BoardConstants
    {
        public enum BuildingCell
        {
            Fertilized = 1 << 0,
            Watered = 1 << 1,
            Constructable = 1 << 2,
            InPreparation = 1 << 3,
            BoardAsset = 1 << 4,
            Locked = 1 << 5,
        }

        public enum Expansion
        {
            Disabled = 1 << 0,
            Locked = 1 << 1,
            NeverHasSign = 1 << 2,
        }
    }
}
