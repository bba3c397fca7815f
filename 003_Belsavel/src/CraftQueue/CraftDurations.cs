using Belsavel.Crafting;

namespace Belsavel.CraftQueue
{
    /// <summary>
    /// How long crafts take, from the craft catalogue (maturity, in the time unit of TimeUtils.Now).
    /// </summary>
    public static class CraftDurations
    {
        public static long Of(int craftId)
        {
            ICraftMessage craft = CraftList.Instance.LoadById(craftId);
            return craft == null || craft.BaseCraft == null ? 0 : craft.BaseCraft.GetMaturity();
        }

        /// <summary>When the craft in slotIndex is done: crafts run one after another from StartTime.</summary>
        public static long FinishTime(IUserCraftQueue userCraftQueue, int slotIndex)
        {
            long time = userCraftQueue.StartTime;
            for (int i = 0; i <= slotIndex && i < userCraftQueue.QueuedCraftCount; i++)
            {
                time += Of(userCraftQueue.QueuedCraftAtIndex(i).CraftId);
            }
            return time;
        }
    }
}
