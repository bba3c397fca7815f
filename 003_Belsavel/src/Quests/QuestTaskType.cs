namespace Belsavel.Quests
{
	/// <summary>
	/// The kinds of quest task. The number is what the server sends (a quest's customType) and
	/// receives (QuestTaskChangeEventMessage.taskType), so values are never renumbered.
	/// </summary>
	public enum QuestTaskType
	{
		QuestTaskNone = 0,
		QuestTaskDestroyTiles = 1,
		QuestTaskDestroyTilesAndWin = 2,
		QuestTaskDestroyTilesSingleMove = 3,
		QuestTaskCompletePuzzleLevelWithRating = 4,
		QuestTaskPlayAnyLevel = 5,
		QuestTaskCollectBabies = 6,
		QuestTaskHaveStarsOnWorld = 7,
		QuestTaskGiftSend = 8,
		QuestTaskGiftReceive = 9,
		QuestTaskHaveExp = 10,
		QuestTaskItemHaveOnce = 11,
		QuestTaskSpendCoinsOnItem = 12,
		QuestTaskUserFBConnect = 13,
		QuestTaskInstallBinary = 14,
		QuestTaskLevelUpBinary = 15,
		QuestTaskLoginBinary = 16,
		QuestTaskReachIslandBinary = 17,
	}
}
