/*
 * Keeps the player's boost inventory and runs each boost through its life: purchase, pre-game
 * selection, slot targeting on the board and use. Owned counts are the sum of session-only free
 * items held here and persistent items in PuzzleUserInfo, and free items are always spent first.
 * Targeted boosts are staged with StageBoostPendingSelection and then fired by polling
 * WaitingForTouchSelection each frame until a board tap lands on a slot. Every change to counts
 * raises OnBoostsUpdatedEvent so listeners can redraw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Audio;
using Belsavel.Puzzle;
using Belsavel.InputHandling;
using Belsavel.Game.Boosts;
using Object = UnityEngine.Object;

namespace Belsavel.Game
{
	public class BoostController
	{
		/// <summary>
		/// Boost instances keyed by the item's itemId, so each item maps to one reused IBoost
		/// object until ClearAllBoosts.
		/// </summary>
		private Dictionary<int, IBoost> _cachedBoosts = new Dictionary<int, IBoost>();
		
		/// <summary>
		/// Free counts per bonus type. An entry is removed rather than kept at zero, and a missing
		/// key reads as zero.
		/// </summary>
		private Dictionary<BonusType, int> _freeItems = new Dictionary<BonusType, int>();
		
		/// <summary>
		/// True while a staged boost waits for a slot tap. It is set together with _pendingBoost.
		/// </summary>
		private bool _waitingForSlotSelection;
		
		private IBoost _pendingBoost;
		
		private List<IBoost> _selectedPreGameBoosts = new List<IBoost>();
		
		private GameObject _boostActivationEffect;
		
		private GameObject _boardBackground;
		
		private AppBoardController _boardController;
		
		/// <summary>
		/// The empty delegate lets the event be raised without a null check.
		/// </summary>
		public event Action OnBoostsUpdatedEvent = delegate() {};
		
		/// <summary>
		/// Looked up lazily by tag. A miss leaves it null, so the lookup is retried on the next
		/// access, and a destroyed object also compares null in Unity and triggers a new lookup.
		/// </summary>
		private GameObject BoardBackground
		{
			get
			{
				if (_boardBackground == null)
				{
					_boardBackground = GameObject.FindGameObjectWithTag("BoardBackground");
				}
				return _boardBackground;
			}
		}
		
		private AppBoardController BoardController
		{
			get
			{
				if (_boardController == null)
				{
					GameObject boardGO = GameObject.FindGameObjectWithTag("BoardController");
					if (boardGO != null)
					{
						_boardController = boardGO.GetComponent<AppBoardController>();
					}
				}
				return _boardController;
			}
		}
		
		private static BoostController _instance;
		
		/// <summary>
		/// Created on first access and shared by all callers, including the boost classes that call
		/// back into it.
		/// </summary>
		public static BoostController Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new BoostController();
				}
				return _instance;
			}
		}
		
		public int QuantityOfBoost( IBoost boost )
		{
			// Adds the free count to the persistent count; for example 1 free plus 3 owned gives
			// 4.
			if (boost == null) return 0;

			int freeItemAmount = _freeItems.GetValueOrDefault(boost.Item.bonusType);
			return freeItemAmount + PuzzleUserInfo.Instance.QuantityForItem( (int) boost.Item.bonusType );
		}
		
		public void PurchaseBoost( IBoost boost, int quantity, Action postPurchaseSuccessAction = null,
			Action postPurchaseErrorAction = null, Action postPurchaseCancelAction = null )
		{
			// On success the bought quantity is scaled by the item's base quantity, so 2 packs of
			// 3 add 6. The total then goes through AddOrApplyBoosts, which may use it at once.
			ItemManager.BuyItem(boost.Item, quantity, delegate() {
				this.AddOrApplyBoosts(boost, quantity * boost.Item.BaseItem.quantity);
				if (postPurchaseSuccessAction != null) {
					postPurchaseSuccessAction();
				}
			}, delegate() {
				if (postPurchaseErrorAction != null) {
					postPurchaseErrorAction();
				}
			}, delegate() {
				if (postPurchaseCancelAction != null) {
					postPurchaseCancelAction();
				}
			});
		}
		
		public void PurchasePreGameBoost( IBoost boost, int quantity, Action postPurchaseSuccessAction = null,
			Action postPurchaseErrorAction = null, Action postPurchaseCancelAction = null )
		{
			Action successAction = delegate() {
				// Pre-game purchases always go to persistent inventory. They skip instant use and
				// purchase tracking.
				AddBoost(boost, quantity * boost.Item.BaseItem.quantity, false);
				if (postPurchaseSuccessAction != null) {
					postPurchaseSuccessAction();
				}
			};
			
			Action errorAction = delegate() {
				if (postPurchaseErrorAction != null) {
					postPurchaseErrorAction();
				}
			};
			
			Action cancelAction = delegate() {
				if (postPurchaseCancelAction != null) {
					postPurchaseCancelAction();
				}
			};
			
			ItemManager.BuyItem(boost.Item, quantity, successAction, errorAction, cancelAction);
		}
		
		/// <summary>
		/// Returns the live list, not a copy.
		/// </summary>
		public List<IBoost> GetSelectedPreGameBoosts()
		{
			return _selectedPreGameBoosts;
		}
		
		public IBoost GetBoostForItemId( int itemId )
		{
			AppItemMessage item = AppItemList.Instance.LoadById(itemId);
			if (item == null) { return null; }

			return GetBoostForItem(item);
		}
		
		public IBoost GetBoostForItem( AppItemMessage item )
		{
			IBoost boost = null;
			
			// First check to see if it's in the cache
			if (_cachedBoosts.ContainsKey(item.BaseItem.itemId)) {
				return _cachedBoosts.GetValueOrDefault(item.BaseItem.itemId);
			}
			
			if (boost == null) {
				if (item.bonusType == BonusType.BonusTypeExtraMoves) {
					boost = new BoostExtraMoves();
				} else if (item.bonusType == BonusType.BonusTypeCrossBlaster) {
					boost = new BoostCrossBlaster();
				} else if (item.bonusType == BonusType.BonusTypeTypeDestroyer) {
					boost = new BoostTypeDestroyer();
				} else if (item.bonusType == BonusType.BonusTypeTileRemover) {
					boost = new BoostTileRemover();
				} else if (item.bonusType == BonusType.BonusTypePreGameBomb) {
					boost = new BoostPreGameBomb();
				} else if (item.bonusType == BonusType.BonusTypePreGameCrossBlast) {
					boost = new BoostPreGameCrossBlast();
				} else if (item.bonusType == BonusType.BonusTypePreGameRainbow) {
					boost = new BoostPreGameRainbow();
				} else {
					return null;
				}
				boost.Item = item;
			}
			_cachedBoosts[item.BaseItem.itemId] = boost;
			
			return boost;
		}
		
		public void AddBoost(IBoost boost, int quantity, bool free)
		{
			// A zero or negative quantity changes nothing, but the update event is still raised.
			if (quantity > 0) {
				if (free) {
					int amount = _freeItems.GetValueOrDefault(boost.Item.bonusType);
					_freeItems.Update(boost.Item.bonusType, amount + quantity);
				} else {
					PuzzleUserInfo.Instance.AddItem( (int) boost.Item.bonusType, quantity );
				}
			}
			OnBoostsUpdatedEvent();
		}
		
		public void SelectPreGameBoostForUse( IBoost boost )
		{
			// Only one of each type may be selected, not multiples.
			foreach (IBoost currentBoost in _selectedPreGameBoosts) {
				if ( currentBoost.Item.bonusType == boost.Item.bonusType ) {
					return;
				}
			}
			_selectedPreGameBoosts.Add(boost);
		}
		
		public bool IsBoostPregameSelected( IBoost boost )
		{
			foreach (IBoost currentBoost in _selectedPreGameBoosts) {
				if ( currentBoost.Item.bonusType == boost.Item.bonusType ) {
					return true;
				}
			}
			return false;
		}
		
		public void RemovePreGameBoostFromUse( IBoost boost )
		{
			// Returning right after Remove stops the loop, because the foreach would throw if it
			// went on after the list changed.
			foreach (IBoost currentBoost in _selectedPreGameBoosts) {
				if ( currentBoost.Item.bonusType == boost.Item.bonusType ) {
					_selectedPreGameBoosts.Remove(currentBoost);
					return;
				}
			}
		}
		
		public void ClearAllPreGameSelectedBoosts(bool removeFromInventory)
		{		
			if (removeFromInventory) {
				for (int i = 0; i < _selectedPreGameBoosts.Count; i++) {
					IBoost boost = _selectedPreGameBoosts[i];
					// Free status is read before RemoveSingleBoost, since that call can drop the
					// last free item and make HasFreeItem false.
					bool isFreeItem = HasFreeItem(boost.Item.bonusType);
					RemoveSingleBoost(boost);
					if (!isFreeItem) {
						ItemManager.UseItem(boost.Item, 1);
					}
				}
			}
			_selectedPreGameBoosts.Clear();
		}
		
		public void RemoveSingleBoost( IBoost boost )
		{
			if (HasFreeItem(boost.Item.bonusType)) {
				// The free count goes down by one and the entry is removed when it hits zero; for
				// example 1 becomes 0 and the key is deleted.
				int amount = Math.Max(0, _freeItems.GetValueOrDefault(boost.Item.bonusType) - 1);
				if (amount > 0) {
					_freeItems.Update(boost.Item.bonusType, amount);
				} else {
					_freeItems.Remove(boost.Item.bonusType);
				}
			} else {
				PuzzleUserInfo.Instance.RemoveSingleItem( (int) boost.Item.bonusType );
			}
			OnBoostsUpdatedEvent();
		}
		
		public bool HasFreeItem( BonusType bonusType )
		{
			int amount = _freeItems.GetValueOrDefault(bonusType);
			return amount > 0;
		}
		
		private bool AttemptToUseBoost( IBoost boost, TileSlot slot = null, AppBoardController boardController = null )
		{
			// Read before AttemptToUse because each shown boost calls RemoveSingleBoost inside it,
			// which may use up the last free item. Only non-free uses are reported to ItemManager.
			bool isFreeItem = HasFreeItem (boost.Item.bonusType);
			if (boost.AttemptToUse(slot, boardController)) {
				if (!isFreeItem) {
					ItemManager.UseItem (boost.Item, 1);
				}
				OnBoostsUpdatedEvent ();
				return true;
			} else {
				return false;
			}
		}
		
		public void ClearFreeBoosts()
		{
			// Raises no update event, unlike ClearAllBoosts.
			_freeItems.Clear();
		}
		
		public void ClearAllBoosts()
		{
			_cachedBoosts.Clear();
			ClearFreeBoosts();
			OnBoostsUpdatedEvent();
		}
		
		public void StageBoostPendingSelection( IBoost boost )
		{
			// Staging the boost that is already pending works as a toggle and cancels it.
			if (boost == _pendingBoost) {
				boost = null;
			}
			_pendingBoost = boost;
			_waitingForSlotSelection = (boost != null);
			AddOrRemoveBoostActivatedBoardEffect();
		}
		
		public bool WaitingForTouchSelection( AppPuzzleBoard board )
		{
			// Returns the flag unchanged until a touch is released. A release outside the board
			// returns true and keeps the boost pending.
			if (!_waitingForSlotSelection) return _waitingForSlotSelection;
			if (!TouchInput.IsTouchUp) return _waitingForSlotSelection;
			Vector2 touchPos = TouchInput.TouchPosition;
			TileSlot slot = board.SlotAtTouchPosition( touchPos );
			if (slot != null) {
				// A slot the tutorial rejects keeps the boost pending.
				if (Singleton<AppGameController>.Instance.ValidBoostSlotSelectedForTutorial( slot ) == false) {
					return _waitingForSlotSelection;
				}
				// A failed use returns false but leaves the boost staged and the effect shown.
				if (AttemptToUseBoost( _pendingBoost, slot, BoardController ) == false){
					return false;
				}
				
				// Notify the tutorial action about this boost.
				TutorialAction.OnBoostUsedOnSlot( _pendingBoost );
				
				_waitingForSlotSelection = false;
				_pendingBoost = null;
				AddOrRemoveBoostActivatedBoardEffect();
				
			}
			return true;
		}
		
		public void AddOrApplyBoosts(IBoost boost, int quantity)
		{
			// Add an item if it's a boost that the player will use later
			// Or use it immediately if it's something they will use now
			if (boost.GetUseMethod() == UseMethod.UseMethodInstant) {
				AttemptToUseBoost(boost, null, null);
			} else {
				BoostController.Instance.AddBoost(boost, quantity, false);
			}
			
			AddToBoostPurchaseTracking(boost, quantity);
		}

		private void AddToBoostPurchaseTracking( IBoost boost, int quantity )
		{
			// Records the item id once per unit, so a quantity of 3 adds three entries. Paid
			// items, those with favorCost above zero, are also recorded in the paid list.
			for (int i = 0; i < quantity; i++) {
				BoardController.levelState.allItemsUsed.Add(boost.Item.BaseItem.itemId);
				
				if (boost.Item.favorCost > 0) {
					BoardController.levelState.allPaidItemsUsed.Add(boost.Item.BaseItem.itemId);
				}
			}
		}
		
		private void AddOrRemoveBoostActivatedBoardEffect()
		{
			string boostActivatedEffect = AssetRegistry.Instance.GetAssetName("BOOST_ACTIVATED");
			// The effect loads asynchronously and is stored only in the callback. Any call made
			// while an effect exists returns it to the pool, even if selection is still waiting.
			if ((_boostActivationEffect == null) && _waitingForSlotSelection ) {
				PuzzleBoard puzzleBoard = BoardController.BoardAsType<PuzzleBoard>();
				PrefabLoader.InstantiateOnObject( BoardBackground, boostActivatedEffect, 
												 delegate(GameObject loadedObject) {
					// The board is captured before loading. The effect sits 0.3 below the top
					// visible row, so a topVisibleRow of 2 gives y = -2.3.
					loadedObject.transform.localPosition  = new UnityEngine.Vector3( 0f, -0.3f - puzzleBoard.topVisibleRow, 0f );
					_boostActivationEffect = loadedObject;
				});
            } else if (_boostActivationEffect != null) {
				ObjectPool.Instance.AddObject(_boostActivationEffect, boostActivatedEffect);
				_boostActivationEffect = null;
			}
		}
	}
}
