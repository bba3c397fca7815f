/*
 * Supplies a vertical table of quest rows to the quests slider for one level. ShowView filters the
 * visible quest list into quests, then creates the slider at the parent's position and gives
 * itself to QuestsSliderView as the data source. Quest start, quest completion and game context
 * updates rebuild the list and reconfigure the view. Cleanup destroys the slider and drops those
 * subscriptions. Table callbacks read quests by row index, so the list must be rebuilt before the
 * table reloads.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.Quests;
using Belsavel.Game.UI;
using Belsavel.Quests;
using Belsavel.UI;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game
{
	public class QuestsSliderViewController : ITableViewDataSource
	{
		private UI.QuestsSliderView _questsSlider;
		private GameObject _sliderObject;
		/// <summary>
		/// These are the filtered quests shown as rows; a row index is used directly as an index
		/// into this list.
		/// </summary>
		private List<IQuest> quests = new List<IQuest>();
		
		private int levelId;
		
		int ITableViewDataSource.GetNumberOfCellsForTableView(TableViewBase tableView)
		{
			return quests.Count;
		}

		Vector2 ITableViewDataSource.GetSizeForCellInTableView(TableViewBase tableView, int index)
		{
			// Every row spans the table's content width and has a fixed height of 124.
			return new Vector2(tableView.TableContentWidth, 124);
		}

		GameObject ITableViewDataSource.GetCellForIndexInTableView(TableViewBase tableView, int index)
		{
			//name is essential as it won't yet be set under the PrefabLoader's InstantiateOnObject
			string questCellName = "QuestRowLevel_" + index;
			// The name embeds the index, so a reuse lookup only returns a cell built earlier for
			// the same row; for example, row 3 always asks for QuestRowLevel_3.
			GameObject questCell = tableView.GetReusableCell(questCellName);

			//if this cell doesn't exist, create it with a name and rect transform
			if (questCell == null)
			{
				questCell = new GameObject(questCellName, typeof(RectTransform));
				
				//instantiate the QuestCellView prefab onto the empty GO
				Core.PrefabLoader.InstantiateOnObject(questCell, "QuestsItemView", (loadedObject) =>
				{
					// A new cell is configured only once the prefab has loaded, so it can be
					// returned empty and filled in later.
					ConfigureQuestCell(questCell, index);
				});
			}
			else //else we are re-using a cell, just configure it
			{
				ConfigureQuestCell(questCell, index);
			}

			return questCell;
		}
		
		public static void Present(QuestsSliderViewController controller, GameObject parent, int levelId)
		{
			controller.ShowView(parent, levelId);
		}
		
		private void ShowView(GameObject parent, int levelId)
		{
			// levelId must be set before SetupQuests, which filters by it. The list must also be
			// filled before the view's Start asks HasQuests.
			this.levelId = levelId;
			SetupQuests();
			// Without a parent, the slider is placed at a fixed world point.
			Vector3 position = (parent != null) ? parent.transform.position : new Vector3(0, -4.5f, 2);
			
			ViewManagerExtensions.CreateAtWorldPoint(
							ViewManagerRegistry.MainViewManager, 
							"QuestsSlider", 
							position,
							(GameObject gameObject) =>
						{
							_sliderObject = gameObject;
							_sliderObject.SetActive(true);
							_questsSlider = gameObject.GetComponent<UI.QuestsSliderView>();
							if (_questsSlider != null)
							{
								_questsSlider.Configure(this);
							}
							// Subscriptions begin only after the view exists, so quest and context
							// events raised before then are not handled here.
							AddListeners();
						} );
		}
		
		/// <summary>
		/// This undoes ShowView. RemoveListeners must run, or the static events keep calling into
		/// this controller.
		/// </summary>
		public void Cleanup()
		{
			GameObject.Destroy(_sliderObject);
			RemoveListeners();
		}
		
		private void AddListeners()
		{
			QuestManager.OnQuestComplete += HandleQuestChange;
			QuestManager.OnQuestStarted += HandleQuestChange;
			Core.GameContext.GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
		}
		
		private void RemoveListeners()
		{
			QuestManager.OnQuestComplete -= HandleQuestChange;
			QuestManager.OnQuestStarted -= HandleQuestChange;
			Core.GameContext.GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
		}
		
		private void HandleQuestChange(IQuest quest)
		{
			// The list is rebuilt first so that Configure reloads the table against the new
			// quests.
			SetupQuests();
			if (_questsSlider != null)
			{
				_questsSlider.Configure(this);
			}
		}
		
		private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
		{
			// The list is rebuilt first so that Configure reloads the table against the new
			// quests.
			SetupQuests();
			if (_questsSlider != null)
			{
				_questsSlider.Configure(this);
			}
		}
		
		public bool HasQuests()
		{
			return (!ListExtensions.IsEmpty(quests));
		}
		
		private void SetupQuests()
		{
			quests.Clear();
			for (int i = 0; i < Singleton<VisibleQuestList>.Instance.QuestList.Count; i++)
			{
				IQuest quest = Singleton<VisibleQuestList>.Instance.QuestList[i];
				int questId = quest.Id;

				//only include crosspromo and level X quests for this controller
				if (quest.IsCrossPromoQuest || AppQuestUtils.QuestIsForSpecificLevel(questId, levelId, true) || AppQuestUtils.QuestIsForAnyLevel(questId))
				{
					quests.Add(quest);
				}
			}
		}
		
		private void ConfigureQuestCell(GameObject questCellHolder, int index)
		{
			// The search includes inactive children and takes the first match. Nothing is found
			// while the prefab is still loading, and the cell is then left unconfigured.
			QuestCellView questCell = questCellHolder.GetComponentsInChildren<QuestCellView>(true).GetFirst();
			if (questCell == null)
			{
				return;
			}

			Quest curQuest = quests[index] as Quest;
			QuestMessage questData = curQuest.GetData();
			int questLevelId = AppQuestUtils.LevelForQuest(curQuest.Id, true);
			int questWorldId = AppQuestUtils.WorldForQuest(curQuest.Id);

			// This stays null for quests that are not cross-promo, so only cross-promo rows get an
			// icon URL.
			string crossPromoUrl = null;
			if (curQuest.IsCrossPromoQuest)
			{
				crossPromoUrl = LegacyImageUtils.CrossPromoQuestThumbnailImageUrlWithFileName(questData.icon);
			}		
			
			var cellConfig = new QuestCellViewConfig {
				quest = curQuest,
				questLevelId = questLevelId,
				questWorldId = questWorldId,
				rewardQuantity = curQuest.FavorPoints,
				questDescription = questData.title,
				crossPromoIconURL = crossPromoUrl
			};
			questCell.Configure(cellConfig);
			// A show event with the row index is reported every time a row is configured,
			// including on reuse and reload.
			curQuest.Track("QuestsSlider", "show", index);
		}
	}
}
