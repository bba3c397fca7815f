/*
 * Fills the collection grid with one world's babies and reveals newly seen ones, while the bottom
 * area shows a selected baby or quest with a go button. Configure sets the world, shows the
 * default quest and refreshes. The arrows walk the sorted world ids through SetWorldId, which
 * reports babies shown so far before refreshing. Cell objects are pooled and reused across worlds,
 * and extra ones are hidden. While reveals run, buttons and header are disabled and taps on cells
 * or the quest are ignored.
 */
using UnityEngine;
using System.Collections;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using System;
using System.Collections.Generic;
using Belsavel.Quests;
using Belsavel.Game;
using Belsavel.Game.Quests;
using Belsavel.Game.Tracking;
using Belsavel.UI;
using UnityEngine.UI;
using Belsavel.Game.Analytics;

namespace Belsavel.Game.UI
{
	public class CollectionBookView : MonoBehaviour, IConfigurable<CollectionBookViewConfig>
	{

		[SerializeField] private AutoGridLayout _gridView;
		[SerializeField] private GameObject _selectedItemView;
		[SerializeField] private FontController _selectedItemText;
		[SerializeField] private FontController _selectedWorldName;
		[SerializeField] private Image _selectedItemImage;
		[SerializeField] private Image _selectedItemLockedImage;
		[SerializeField] private Image _selectedItemLock;
		[SerializeField] private Image _goButton;
		[SerializeField] private FontController _goButtonText;
		[SerializeField] private GameObject _collectAllChallengeView;
		[SerializeField] private FontController _collectAllChallengeRewardText;
		[SerializeField] private Button _previousButton;
		[SerializeField] private Button _nextButton;

		/// <summary>
		/// Pool of cell objects reused across worlds; a cell is added once its prefab load callback
		/// runs.
		/// </summary>
		private List<GameObject> _gridItems = new List<GameObject>();

		/// <summary>
		/// Above zero while reveals play; SelectCell and OnQuestTapped do nothing then.
		/// </summary>
		int _numberOfReveals;
		int _worldId;
		List<int> _sortedWorldIds;
		List<MetaBabyMessage> _allWorldBabies;

		//
		// Bottom area
		//
		private int _selectedItemQuestId;
		Dictionary<int,Quest> _babyIdToQuest = new Dictionary<int, Quest>();

		public CollectionBookController _controller;

		// 
		// START Public
		//
		public void Configure ( CollectionBookViewConfig config )
		{
			_worldId = config.worldId;
			_sortedWorldIds = Worlds.Instance.SortedWorldIds();
			_selectedItemView.SetActive( false );
			SetupDefaultQuest();
			// _controller must be set before RefreshCollection, which adds to its newBabiesShown
			// list.
			_controller = config.controller;
			RefreshCollection();
		}

		public void SetWorldId ( int worldId )
		{
			if ( _worldId != worldId )
			{
				_worldId = worldId;
				// Babies shown for the previous world are reported before the list gains the new
				// world's ones.
				_controller.HandleNewBabiesShown();
				RefreshCollection();
			}
		}

		public void RefreshCollection ()
		{
			_selectedWorldName.text = Worlds.Instance.NameForWorldId(_worldId);
			_allWorldBabies = Babies.Instance.BabiesForWorld( _worldId );
			if ( _allWorldBabies == null )
			{
				// With no baby list for the world, the grid and challenge view keep their previous
				// state.
				return;
			}
			int numberOfNewBabies = 0;
			_numberOfReveals = 0;
			//
			// Add cells
			//
			for ( int i = 0; i < _allWorldBabies.Count; i++ )
			{
				MetaBabyMessage metaBabyMessage = _allWorldBabies[i];
				UserBabyMessage userBabyMessage = BabyManager.Instance.UserBabyForBabyId(metaBabyMessage.id);

				// A baby counts here if the manager reports it new or its id is in the cached
				// acquired set; each such baby is recorded with the controller and gets a
				// staggered reveal.
				bool hasBabyBeenSeenBefore = BabyManager.Instance.IsBabyNew(userBabyMessage) || 
						BabyManager.Instance.cachedAcquiredBabies.Contains(metaBabyMessage.id);

				float revealDelay = 0;
				if ( hasBabyBeenSeenBefore )
				{
					_controller.newBabiesShown.Add(metaBabyMessage.id);

					// Delays step by 0.64 seconds in list order: the first such baby waits 0.64,
					// the second 1.28, the third 1.92; zero means no reveal.
					revealDelay =  0.64f * numberOfNewBabies + 0.64f;
					numberOfNewBabies++;
				}
				if ( i >= _gridItems.Count )
				{
					// Copies i for the callback; the cell is set up and pooled only when the load
					// callback runs.
					int loopIndex = i;
					PrefabLoader.InstantiateOnObject
					(
						gameObject,
						"CollectionAnimalCell",
						(GameObject loadedObject) =>
						{
							SetUpCell( metaBabyMessage, loadedObject, loopIndex, revealDelay );
							_gridItems.Add( loadedObject );
						}
					);
				}
				else
				{
					_gridItems[i].SetActive( true );
					SetUpCell( metaBabyMessage, _gridItems[i], i, revealDelay );
				}
			}
			// Pooled cells beyond this world's baby count are hidden, not destroyed.
			for ( int i = _allWorldBabies.Count; i < _gridItems.Count; i++ )
			{
				_gridItems[i].SetActive( false );
			}

			// Handle Collect All Challenge
			IQuest theQuest = AppQuestUtils.CollectAllBabiesQuestForWorld( _worldId );
			// The challenge panel shows only when the world's collect-all quest is a Quest, with
			// its favor points as the reward.
			Quest theNoviceQuest = theQuest as Quest;
			if ( theNoviceQuest != null )
			{
				_collectAllChallengeView.SetActive( true );
				_collectAllChallengeRewardText.text = theNoviceQuest.FavorPoints.ToString();
			}
			else
			{
				_collectAllChallengeView.SetActive( false );
			}
		}

		public void SetUpCell ( MetaBabyMessage babyMessage, GameObject loadedObject, int i, float revealDelay )
		{
			CollectionAnimalCell cell = loadedObject.GetComponent<CollectionAnimalCell>();
			string imageName = string.Format( "{0}.png", babyMessage.texturePrefix );
			bool isAcquired = BabyManager.Instance.IsBabyAcquired(babyMessage.id);
			// The bush covers animals not yet acquired and also ones about to be revealed.
			bool displayTutle = !isAcquired || revealDelay > 0;
			bool unlockedByQuest = QuestToUnlockBabyId(babyMessage.id) != null;
			cell.Configure(
				new CollectionAnimalCellConfig {
					shouldShowBush = displayTutle,
					unlockedByQuest = unlockedByQuest,
					bookView = this,
					collectionIndex = i,
					imageName = imageName
				}
			);

			loadedObject.transform.SetParent( _gridView.gameObject.transform, false );

			if ( revealDelay > 0 )
			{
				StartCoroutine( cell.Reveal( revealDelay ) );
				// Each revealed cell starts its own polling coroutine. All of them disable the
				// buttons, and each one re-enables them once its recount reaches zero.
				_numberOfReveals++;
				StartCoroutine( AnimationUpdateCheck() );
			}
		}

		void SetButtonsEnabled ( bool enabled )
		{
			_nextButton.interactable = enabled;
			_previousButton.interactable = enabled;
			_controller.SetHeaderActiveState( enabled );
		}

		IEnumerator AnimationUpdateCheck ()
		{
			SetButtonsEnabled( false );
			// Every half second the count is replaced by the number of pooled cells still flagged
			// as animating, so the loop ends after every Reveal has finished.
			while ( _numberOfReveals > 0 )
			{
				_numberOfReveals = GetNumberOfActiveAnimations();
				yield return new WaitForSeconds( .5f );
			}
			SetButtonsEnabled( true );
		}

		int GetNumberOfActiveAnimations ()
		{
			int actives = 0;
			for ( int i = 0; i < _gridItems.Count; i++ )
			{
				CollectionAnimalCell cell = _gridItems[i].GetComponent<CollectionAnimalCell>();
				if ( cell.IsAnimating() )
				{
					actives++;
				}
			}

			return actives;
		}

		// 
		// END Public
		//

		//
		// Bottom area methods
		//
		void SetupDefaultQuest ()
		{
			// Below the quest level the bottom area stays hidden, as Configure left it.
			if ( UserInfo.Instance.Level < AppConstants.Instance.MinLevelForQuests )
			{
				return;
			}

			List<IQuest> quests = VisibleQuestList.Instance.QuestList;

			// quest is available
			if ( quests.Count > 0 )
			{
				_selectedItemView.SetActive( true );

				// Only the first visible quest is used; if it is not a Quest, the area is hidden
				// again.
				Quest theQuest = quests[0] as Quest;
				if ( theQuest == null )
				{
					_selectedItemView.SetActive( false );
					return;
				}
				QuestMessage questMessage = theQuest.GetData();

				_selectedItemText.text = questMessage.title;
				_selectedItemLockedImage.gameObject.SetActive( false );
				_selectedItemLock.gameObject.SetActive( false );
				_goButton.gameObject.SetActive( true );
				// Reset here; the cross promo branch sets it to the quest id, and the baby branch
				// sets it through SetupBottomAreaForBabies.
				_selectedItemQuestId = 0;

				string questURL = null;
				if ( theQuest.IsCrossPromoQuest )
				{
					questURL = LegacyImageUtils.CrossPromoQuestThumbnailImageUrlWithFileName(questMessage.icon);
					_selectedItemImage.AsyncLoadSpriteFromURL( questURL );
					_goButtonText.text = AppStrings.Instance.StringForKey("COLLECTION:BUTTON:INSTALL" );
					_selectedItemQuestId = theQuest.Id;
				}
				else
				{
					SetupBottomAreaForBabies( Belsavel.Game.Babies.Instance.BabyForBabyId(theQuest.ItemId) );
				}
			}
			else
			{
				_selectedItemView.SetActive( false );
			}
		}

		public void SelectCell ( int i )
		{
			// Taps are ignored during reveals and for indices past the current world's babies.
			if ( i >= _allWorldBabies.Count || _numberOfReveals > 0 )
			{
				return;
			}
			SetupBottomAreaForBabies( _allWorldBabies[i] );
		}

		void SetupBottomAreaForBabies ( MetaBabyMessage selectedBabyMessage )
		{
			_selectedItemView.SetActive( true );
			// Ownership here comes from OwnedBabies, while grid cells use
			// BabyManager.IsBabyAcquired.
			bool isAcquired = OwnedBabies.Instance.UserBabyForBabyId( selectedBabyMessage.id ) != null;

			_selectedItemImage.AsyncLoadSprite(string.Format( "{0}.png", selectedBabyMessage.texturePrefix ));
			_selectedItemView.GetComponentInChildren<Animator>().SetTrigger( "SlideInNew" );
			_selectedItemQuestId = 0;
			_selectedItemLock.gameObject.SetActive( false );

			// An owned baby shows its acquired text with no go button. An unowned baby with an
			// active quest shows the quest title, lock and go button, and keeps the quest id. An
			// unowned baby with no quest shows the unlocked text with no go button.
			if ( isAcquired )
			{
				_selectedItemLockedImage.gameObject.SetActive( false );
				_goButton.gameObject.SetActive( false );
				if ( selectedBabyMessage.properties != null )
				{
					_selectedItemText.text = selectedBabyMessage.properties.acquiredText;
				}
			}
			else
			{
				_selectedItemLockedImage.gameObject.SetActive( true );
				_goButton.gameObject.SetActive( true );
				_goButtonText.text = AppStrings.Instance.StringForKey("COLLECTION:BUTTON:GO" );

				Quest questToUnlockBaby = QuestToUnlockBabyId( selectedBabyMessage.id );
				if ( questToUnlockBaby != null )
				{
					_selectedItemText.text = questToUnlockBaby.Title;
					_selectedItemQuestId = questToUnlockBaby.Id;
					_selectedItemLock.gameObject.SetActive( true );
				}
				else
				{
					_goButton.gameObject.SetActive( false );
					if ( selectedBabyMessage.properties != null )
					{
						_selectedItemText.text = selectedBabyMessage.properties.unlockedText;
					}
				}
			}
		}

		public void OnRightArrowTapped ()
		{
			// IndexOf gives -1 for a world not in the list, so the right arrow then moves to the
			// first world and the left arrow does nothing. With ids 1,2,3 and world 3, right stops
			// because 2 >= 2.
			int indexOfWorld = _sortedWorldIds.IndexOf (_worldId);
			if ( indexOfWorld >= ( _sortedWorldIds.Count - 1 ) )
			{
				return;
			}
			SetWorldId( _sortedWorldIds[indexOfWorld + 1] );

		}

		public void OnLeftArrowTapped ()
		{
			int indexOfWorld = _sortedWorldIds.IndexOf (_worldId);
			if ( indexOfWorld <= 0 )
			{
				return;
			}
			SetWorldId( _sortedWorldIds[indexOfWorld - 1] );

		}

		public void OnQuestTapped ()
		{
			if ( _selectedItemQuestId == 0 || _numberOfReveals > 0 )
			{
				//
				// Baby is already unlocked
				//
				return;
			}

			// Cross promo quests run the shared action; otherwise the quest's level is used first,
			// then its world, and nothing happens when neither is above zero.
			IQuest quest = QuestManager.Instance.LoadQuestById( _selectedItemQuestId );
			if ( quest.IsCrossPromoQuest )
			{
				AppQuestUtils.TriggerCrossPromoAction( quest );
			}
			else
			{
				int questLevelId = AppQuestUtils.LevelForQuest( _selectedItemQuestId, true );
				if ( questLevelId > 0 )
				{
					_controller.GoToLevel( questLevelId );
				}
				else
				{
					int questWorldId = AppQuestUtils.WorldForQuest( _selectedItemQuestId );
					if ( questWorldId > 0 )
					{
						_controller.GoToWorld( questWorldId );
					}
				}
			}
		}

		Quest QuestToUnlockBabyId ( int babyId )
		{
			// Built once from the active quests, keyed by the item id of each Quest that has a
			// positive one. If none qualify, the map stays empty and is rebuilt on the next call.
			// Two active quests with the same item id make Add throw.
			if ( _babyIdToQuest.IsEmpty() )
			{
				Dictionary<int,IQuest> quests = QuestManager.Instance.GetActiveQuests();
				foreach( KeyValuePair<int,IQuest> kvp in quests )
				{
					Quest questUnlockingBaby = kvp.Value as Quest;
					if ( questUnlockingBaby != null && questUnlockingBaby.ItemId > 0 )
					{
						_babyIdToQuest.Add( questUnlockingBaby.ItemId, questUnlockingBaby );
					}
				}
			}

			return _babyIdToQuest.GetValueOrDefault( babyId );
		}

	} // class CollectionBookView
}
