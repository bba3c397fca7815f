namespace Belsavel.Quests
{
    /// <summary>
    /// Orders quests for presentation: by display order flag, then by id.
    /// </summary>
    public static class QuestInterfaceComparer
    {
        public static int QuestInterfaceCompare(IQuest lhs, IQuest rhs)
        {
            if (ReferenceEquals(lhs, rhs))
            {
                return 0;
            }
            if (lhs == null)
            {
                return 1;
            }
            if (rhs == null)
            {
                return -1;
            }
            int result = lhs.DisplayOrderFlag.CompareTo(rhs.DisplayOrderFlag);
            return result != 0 ? result : lhs.Id.CompareTo(rhs.Id);
        }
    }
}
