namespace Belsavel.Core
{
    /// <summary>
    /// Flags are bit masks (1, 2, 4, ...), tested against and written into a flags word.
    /// </summary>
    public static class BitManipulationUtils
    {
        public static bool GetBitValueForFlag(int flags, int flag)
        {
            return (flags & flag) != 0;
        }

        public static int SetBitValueForFlag(int flags, int flag, bool value)
        {
            return value ? (flags | flag) : (flags & ~flag);
        }
    }
}
