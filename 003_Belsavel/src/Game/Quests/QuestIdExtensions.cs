namespace Belsavel.Game.Quests
{
  /// <summary>
  /// AppQuestUtils lookups called on a quest id.
  /// </summary>
  public static class QuestIdExtensions
  {
    public static int LevelForQuest(this int questId, bool includeCompleteLevelWithRating = true)
    {
      return AppQuestUtils.LevelForQuest(questId, includeCompleteLevelWithRating);
    }
  }
}
