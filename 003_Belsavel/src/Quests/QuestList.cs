/*
 * Singleton model holding the QuestListMessage and rebuilding QuestManager's quest map from it.
 * Besides its own property updates, it listens to the controller's static game-context-updated
 * event. When the changed keys include "Quests" or "QuestProgress", it brackets building a Quest
 * for each message in Data between PreQuestMapUpdate and PostQuestMapUpdate.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Quests
{
	public class QuestList : GameContextModel<QuestListMessage>
	{
		private static QuestList _instance;
		public static QuestList Instance
		{
			get 
			{
				if(_instance == null)
				{
					_instance = new QuestList();
				}
				return _instance;
			}
		}

		public QuestList()
		{
			// Subscribed at construction, before any InitGameContextModel call; HandleOnDispose
			// removes it.
			GameContextController.OnGameContextUpdated += HandleGameContextUpdated;
		}

		protected override void HandleOnDispose()
		{
			GameContextController.OnGameContextUpdated -= HandleGameContextUpdated;
			_instance = null;

			base.HandleOnDispose();
		}
		
		public void HandleGameContextUpdated(Dictionary<string, object> gameContextData)
		{
			// We watch for game context over-arching update to update the Quests map.
			if(gameContextData.ContainsKey("Quests") || gameContextData.ContainsKey("QuestProgress")  )
			{
				// Uses whatever Data was last stored. When it is null, Pre and Post still run with
				// no quests added between them.
				QuestListMessage questListMessage = Data;

                Singleton<QuestManager>.Instance.PreQuestMapUpdate(); 
				if (questListMessage != null && questListMessage != null)
				{
					foreach (QuestMessage message in questListMessage.values)
					{
						Quest quest = new Quest(message);  
						Singleton<QuestManager>.Instance.AddQuestToMap(quest);
					}
				}
				Singleton<QuestManager>.Instance.PostQuestMapUpdate();
			}
		}
	}
}
