/*
 * Drives the row of boost slot views and the purchase popup that opens from them. Present attaches
 * the orientation and game-update listeners, then builds one view per item id that resolves to a
 * boost and pads the row with empty views up to BoostSlotsMaxCount. OnBoostViewsInitialized is
 * raised once that many views have loaded. A view's index points into _boosts, and -1 means no
 * boost, no selection or no popup. Selection, purchases and pre-game toggles all end by
 * reconfiguring the views. One popup at a time is tracked: opening it pauses an active game and
 * dismissing it unpauses. Cleanup removes the listeners and hides the popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.Boosts;
using Belsavel.Game.UI;
using Belsavel.Audio;

namespace Belsavel.Game.UI
{
		public class BoostsViewController : IBoostsViewController, IViewEventSubscriber, IViewDismissSubscriber
		{
				public GameObject boostsHolder;
				public string boostViewPrefabName;
				public string boostPurchaseViewPrefabName;

				[HideInInspector]
				public	List<int> itemIds;
				public List<int> preGameTutorialItemIds = new List<int> ();
				/// <summary>
				/// Item ids that resolved to a boost, in the order they were given; a boost's view
				/// index is its position here.
				/// </summary>
				private List<int> _boosts = new List<int> ();
				private int _currentBoostIndex = -1;
				private List<IBoostView> _boostViews = new List<IBoostView> ();
				/// <summary>
				/// The load callback reads this flag, so a highlight that finishes loading after it
				/// was cancelled is destroyed at once.
				/// </summary>
				private bool _showingExtraMovesParticle = false;
				private GameObject _extraMovesParticle = null;

				private IBoostPurchaseView _currentBoostPopup = null;

				public static event Action<BoostsViewController> OnBoostViewsInitialized = delegate{};

				public bool IsInGame {
						get;
						set;
				}

				/// <summary>
				/// False outside the "Game" state, or when the game controller is inactive or has
				/// no puzzle game.
				/// </summary>
				private bool IsInTutorial {
						get {
								if (!Singleton<ApplicationController>.Instance.IsCurrentState ("Game")) {
										return false;
								}
								if (!Singleton<AppGameController>.Instance.isActiveAndEnabled || Singleton<AppGameController>.Instance.PuzzleGame == null) {
										return false;
								}
								return Singleton<AppGameController>.Instance.PuzzleGame.InTutorial ();
						}
				}

				public static void Present (BoostsViewController controller)
				{
						// listen for device rotate events
						controller.AddListeners ();

						controller.SetupBoostViews (controller.itemIds);
				}

				public void Cleanup ()
				{
						RemoveListeners ();
						ShowOrHidePopup (-1);
				}

				public void OnViewDismiss (GameObject view)
				{
						if (Singleton<ApplicationController>.Instance.IsGameActive ()) {
								Singleton<AppGameController>.Instance.SetPaused (false);
						}
						view.GetComponent<Popup> ().UnsubscribeToViewEvents (this);
						_currentBoostPopup = null;
				}

				private void AddListeners ()
				{
						if (DeviceOrientationEventManager.Instance != null) {
								DeviceOrientationEventManager.Instance.DeviceOrientationChanged += OnDeviceOrientationChanged;
						}
						AppGameController.OnGameControllerPuzzleGameUpdated += OnGameUpdated;
				}

				private void RemoveListeners ()
				{
						if (DeviceOrientationEventManager.Instance != null) {
								DeviceOrientationEventManager.Instance.DeviceOrientationChanged -= OnDeviceOrientationChanged;
						}
						AppGameController.OnGameControllerPuzzleGameUpdated -= OnGameUpdated;
				}

				private void OnDeviceOrientationChanged ()
				{
						if (_currentBoostPopup != null) {
								_currentBoostPopup.UpdateForRotation ();
						}
				}

				/// <summary>
				/// Item ids that resolve to no boost do not advance i, so view indices stay aligned
				/// with _boosts. For example, ids [10, 99, 12] with 99 unresolved and a maximum of
				/// 4 give views with indices 0 and 1 plus two padding views with -1.
				/// </summary>
				public void SetupBoostViews (List<int> itemIds)
				{
						int i = 0;

						foreach (int itemId in itemIds) {
								IBoost boost = BoostController.Instance.GetBoostForItemId (itemId);
								if (boost == null) {
										continue;
								}
								// Each callback gets its own copy of the index; the loop variable
								// i keeps changing after the callback is registered.
								int index = i;
								_boosts.Add (itemId);
								PrefabLoader.InstantiateOnObject (boostsHolder, boostViewPrefabName, delegate(GameObject loadedObject) {
										IBoostView view = loadedObject.GetComponent<IBoostView> ();
										view.Index = index;
										view.Configure (this);
										_boostViews.Add (view);
										SendNotificationIfDoneLoading ();
								});
								i++;
						}

						// Padding starts where the real boosts stopped. If there are at least
						// BoostSlotsMaxCount boosts, no padding view is made.
						for (; i < AppConstants.Instance.BoostSlotsMaxCount; i++) {
								PrefabLoader.InstantiateOnObject (boostsHolder, boostViewPrefabName, delegate(GameObject loadedObject) {
										IBoostView view = loadedObject.GetComponent<IBoostView> ();
										view.Index = -1;
										view.Configure (this);
										_boostViews.Add (view);
										SendNotificationIfDoneLoading ();
								});
						}
				}

				private void SendNotificationIfDoneLoading ()
				{
						// The event is deferred to the end of the frame once the loaded view count
						// reaches BoostSlotsMaxCount.
						if (_boostViews.Count < AppConstants.Instance.BoostSlotsMaxCount) {
								return;
						}
						CoroutineHelper.StartCoroutine (InitializedAfterDelay (), null, false);
				}

				private System.Collections.IEnumerator InitializedAfterDelay ()
				{
						yield return new WaitForEndOfFrame ();
						OnBoostViewsInitialized (this);
				}

				public IBoost GetBoost (int index)
				{
						// Returns null for -1 or any index outside _boosts.
						if (index > -1 && index < _boosts.Count) {
								return BoostController.Instance.GetBoostForItemId (_boosts [index]);
						}
						return null;
				}		

				public void OnGameUpdated ()
				{
						AppGameController gc = AppGameController.Instance;
						int movesLeft = gc.MovesLeft ();
						// The highlight is cleared above 5 moves, at 0 moves, or when not playing.
						// It appears only when the count is exactly 5 and no highlight is showing.
						// Counts from 1 to 4 change nothing, so a highlight shown at 5 stays up
						// through 4, 3 and so on until 0.
						if (movesLeft > 5 || movesLeft == 0 || !gc.IsPlaying ()) {
								_showingExtraMovesParticle = false;
								if (_extraMovesParticle != null) {
										GameObject.Destroy (_extraMovesParticle);
								}
						} else if (movesLeft == 5 && !_showingExtraMovesParticle) {

								_showingExtraMovesParticle = true;
								// The same i indexes _boosts and _boostViews. The loop stops at
								// the first extra-moves boost, so only one view gets the
								// highlight.
								for (int i = 0; i < _boosts.Count; i++) {
										IBoost boost = GetBoost (i);
										if (boost == null) {
												continue;
										}
										if (boost.Item.bonusType != BonusType.BonusTypeExtraMoves) {
												continue;
										}
										if (i >= _boostViews.Count) {
												continue;
										}
										MonoBehaviour container = (MonoBehaviour)_boostViews [i];
										if (container != null) {
												PrefabLoader.InstantiateOnObject (container.gameObject, AssetRegistry.Instance.GetAssetName ("BOOST_EXTRA_MOVES_HIGHLIGHT"), delegate(GameObject loadedObject) {
														if (!_showingExtraMovesParticle) {
																GameObject.Destroy (loadedObject);
																return;
														}
														_extraMovesParticle = loadedObject;
												});
										}
										break;
								}
						}
				}

				public void OnBoostsUpdatedCallback ()
				{
						// Clears the selection, closes any popup and re-renders every view.
						_currentBoostIndex = -1;
						ShowOrHidePopup (-1);
						foreach (IBoostView view in _boostViews) {
								view.Configure (this);
						}
				}

				public int GetCurrentlySelectedBoostIndex ()
				{
						return _currentBoostIndex;
				}

				public void ShowCurrencyStore ()
				{
						CurrencyShopViewController shopController = new CurrencyShopViewController ();
						shopController.dialogPrefabName = "GemStoreDialog";
						shopController.normalItemViewPrefabName = "CurrencyItemView";
						shopController.saleItemViewPrefabName = "CurrencySaleItemView";

						CurrencyShopViewController.Present (shopController, ViewPresentation.Immediate);
				}

				public void PurchaseBoost (int index, int quantity)
				{
						IBoost boost = GetBoost (index); 
						// Once the purchase completes, the popup is hidden. A click-and-select
						// boost is then selected after 0.1 seconds through BoostSelected, so the
						// usual idle and goal guards still apply.
						BoostController.Instance.PurchaseBoost (boost, quantity, delegate {
								// dismiss popup
								MonoBehaviour popupGO = _currentBoostPopup as MonoBehaviour;
								if (popupGO != null) {
										popupGO.GetComponent<Popup> ().Hide ();
								}

								if (boost.GetUseMethod () == UseMethod.UseMethodClickAndSelectToUse) {
										CoroutineHelper.StartCoroutine (SelectBoostAfterDelay (index, 0.1f), null, false);
								}
						});
				}

				public void PurchasePreGameBoost (int index, int quantity)
				{
						IBoost boost = GetBoost (index); 
						BoostController.Instance.PurchasePreGameBoost (boost, quantity, delegate {
								MonoBehaviour popupGO = _currentBoostPopup as MonoBehaviour;
								if (popupGO != null) {
										popupGO.GetComponent<Popup> ().Hide ();
								}

								// Automatic pre-game boosts are selected for use as soon as they
								// are bought, and only that boost's view is refreshed.
								bool isAlwaysUsed = boost.GetUseMethod () == UseMethod.UseMethodPreGameAutomatic;
								if (isAlwaysUsed) {
										BoostController.Instance.SelectPreGameBoostForUse (boost);
										IBoostView view = GetBoostView (index);
										if (view != null) {
												view.Configure (this);
										}
								}
						});
				}

				public int GetBoostAmountForBoost (int index)
				{
						// -1 is passed straight back, so callers can tell "no boost" apart from a
						// quantity of zero.
						if (index == -1) {
								return -1;
						}
						IBoost boost = GetBoost (index);
						return BoostController.Instance.QuantityOfBoost (boost);
				}

				public bool IsBoostPregameSelected (int index)
				{
						IBoost boost = GetBoost (index);
						if (boost == null || boost.Item == null) {
								return false;
						}
						bool isPreGameBoost = boost.GetUseMethod () == UseMethod.UseMethodPreGameAutomatic;
						if (!isPreGameBoost) {
								return false;
						}
						return BoostController.Instance.IsBoostPregameSelected (boost);
				}

				public bool AlwaysSelected (int index)
				{
						IBoost boost = GetBoost (index);
						if (boost == null || boost.Item == null) {
								return false;
						}
						// True when the boost's base item id is listed in preGameTutorialItemIds.
						return preGameTutorialItemIds.Contains (boost.Item.baseItem.itemId);
				}

				private System.Collections.IEnumerator SelectBoostAfterDelay (int index, float delay)
				{
						yield return new WaitForSeconds (delay);
						BoostSelected (index);
				}

				private void PlaySelectedSound ()
				{
						AudioController.Instance.PlaySFX ("sfx_select_item.wav");
				}

				public void BoostSelected (int index)
				{
						// While a game is active, taps are ignored until the board is idle, and
						// also once the goal has been reached.
						if (Singleton<ApplicationController>.Instance.IsGameActive ()) {
								if (!Singleton<AppGameController>.Instance.BoardIsIdle ()) {
										return;
								}
								// border case, happens when you use a boost after you already won
								if (Singleton<AppGameController>.Instance.ReachedGoal ()) {
										return;
								}
						}

						IBoost boost = GetBoost (index);
						if (boost == null || boost.Item == null) {
								return;
						}			

						// During a tutorial, only the boost type the puzzle accepts can be
						// selected.
						if (IsInTutorial) {
								if (!Singleton<AppGameController>.Instance.PuzzleGame.ValidBoostSelectedForTutorial (boost.Item.bonusType)) {
										return;
								}
						}

						bool isAlwaysUsed = boost.GetUseMethod () == UseMethod.UseMethodPreGameAutomatic;
						// Automatic pre-game boosts with stock toggle their selection instead of
						// being staged. Every view is re-rendered because selection state shows on
						// each one.
						if (isAlwaysUsed && GetBoostAmountForBoost (index) > 0) {
								// select/deselect boost
								if (IsBoostPregameSelected (index)) {
										BoostController.Instance.RemovePreGameBoostFromUse (boost);
								} else {
										PlaySelectedSound ();
										BoostController.Instance.SelectPreGameBoostForUse (boost);
								}
								// just re-render the views
								for (int i = 0; i < _boostViews.Count; i++) {
										_boostViews [i].Configure (this);
								}
								return;
						}

						// With no stock, or outside a game, the tap toggles the purchase popup
						// instead of selecting the boost.
						if (GetBoostAmountForBoost (index) <= 0 || !IsInGame) {
								PlaySelectedSound ();
								ShowOrHidePopup (index);
								return;
						}

						// Outside a tutorial, tapping the selected boost again unstages it. In a
						// tutorial, the same tap stages the boost again instead.
						if (!IsInTutorial) {
								if (index == _currentBoostIndex) {
										// reselecting the current boost deselects it
										BoostController.Instance.StageBoostPendingSelection (null);
										OnBoostsUpdatedCallback ();
										return;
								} else {
										ShowOrHidePopup (-1);
								}
						}

						if (IsInGame) {
								_currentBoostIndex = index;
								PlaySelectedSound ();
								IBoost stageBoost = GetBoost (_currentBoostIndex);
								// Only click-and-select boosts are staged here, so other use
								// methods just record the index and notify the tutorial.
								switch (stageBoost.GetUseMethod ()) {
								case UseMethod.UseMethodClickAndSelectToUse:
										BoostController.Instance.StageBoostPendingSelection (stageBoost);
										// update boost views
										foreach (IBoostView view in _boostViews) {
												view.Configure (this);
										}
										break;
								}
								TutorialAction.OnBoostSelected ();
						}
				}

				/// <summary>
				/// Acts as a toggle. Passing the index of the open popup closes it and opens
				/// nothing, and -1 only closes. For example, with popup 2 open, a call with 2
				/// closes it, and a call with 1 closes 2 and opens 1.
				/// </summary>
				private void ShowOrHidePopup (int index)
				{
						MonoBehaviour popupGO = _currentBoostPopup as MonoBehaviour;
						if (popupGO != null) {
								if (_currentBoostPopup.Index == index) {
										index = -1;
								}
								popupGO.GetComponent<Popup> ().Hide ();
						}
						if (index != -1) {
								// _currentBoostPopup is set only inside this callback, once the
								// popup exists. OnViewDismiss clears it again and unpauses the
								// game.
								ViewManagerRegistry.MainViewManager.Create<Popup> (boostPurchaseViewPrefabName, delegate(Popup popup) {
										if (Singleton<ApplicationController>.Instance.IsGameActive ()) {
												Singleton<AppGameController>.Instance.SetPaused (true);
										}

										IBoostView boostView = GetBoostView (index);

										BoostViewConfig config = new BoostViewConfig ();
										config.controller = this;
										config.index = boostView.Index;
										config.parentBoost = (boostView as MonoBehaviour).transform;
										IBoostPurchaseView popupContainer = popup.GetComponent<IBoostPurchaseView> ();

										_currentBoostPopup = popupContainer;

										popupContainer.Configure (config);

										popup.GetOrAddComponent<AndroidBackDefaultHideBehavior> ();
										popup.SubscribeToViewEvents (this);		
										popup.Show ();

										_currentBoostPopup.StartUpdateCoroutine ();
								});
						}
				}

				private IBoostView GetBoostView (int index)
				{
						if (index > -1 && index < _boostViews.Count) {
								return _boostViews [index];
						}
						return null;
				}

				#region TutorialActionHighlights
				public ITutorialSpotlightFilter SpotlightFilterForType (TutorialHighlightType highlightType)
				{
						Canvas parentCanvas = boostsHolder.GetComponentInParent<Canvas> ();

						// PowerUp1 to PowerUp3 map to view indices 0 to 2; any other type gets
						// null.
						switch (highlightType) {
						case TutorialHighlightType.TutorialHighlightTypePowerUp1:
								return SpotlightFilterForBoostAtIndex (0, parentCanvas.worldCamera);
						case TutorialHighlightType.TutorialHighlightTypePowerUp2:
								return SpotlightFilterForBoostAtIndex (1, parentCanvas.worldCamera);
						case TutorialHighlightType.TutorialHighlightTypePowerUp3:
								return SpotlightFilterForBoostAtIndex (2, parentCanvas.worldCamera);
						}

						return null;
				}

				public ITutorialSpotlightFilter SpotlightFilterForBoostAtIndex (int index, Camera camera)
				{
						PuzzleBoostView boostView = null;

						// Views are matched by their Index, not their list position, so padding
						// views with -1 never match. Null is returned if the match is not a
						// PuzzleBoostView.
						for (int i = 0; i < _boostViews.Count; i++) {
								IBoostView view = _boostViews [i];
								if (view.Index == index) {
										boostView = view as PuzzleBoostView;
										break;
								}
						}

						if (boostView == null) {
								return null;
						}

						RectTransform trans = boostView.transform as RectTransform;
						// The ellipse is centered on the view's screen position, taken through the
						// canvas camera.
						Vector2 screenCoordinates = RectTransformUtility.WorldToScreenPoint (camera, trans.position);

						var highlight = new TutorialSpotlightFilterEllipse (60f, 70f, 70f, 60f, screenCoordinates);
						return highlight;
				}
				#endregion
		}
}
