/*
 * Models one cell of the match board as a Unity component. It holds at most one Tile, a set of
 * slot properties keyed by type, and its grid coordinates. Most rule queries (falling, swapping,
 * matching, reshuffling, boosts) first let each slot property veto, and then let the tile decide.
 * UpdateWithMatches is the per-turn entry point. It damages properties up to a per-property cap,
 * removes spent ones, passes the qualifying matches to the tile, and schedules the tile's
 * destruction through coroutines. Those coroutines update the board controller's level state and
 * quest counters. Reset runs from both Initialize and OnDisable, so a reused slot starts empty.
 */
using Belsavel.Core;
using Belsavel.Puzzle;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game
{
		public class TileSlot : MonoBehaviour, IComparable, ITileSlot
		{
				[SerializeField]
				
				protected TileSlot.Type _slotType = TileSlot.Type.Normal;
				
				private Tile _tileObject;
				
				/// <summary>
				/// Exposed through Neighbors. This class only hands out the list and never fills
				/// it.
				/// </summary>
				private List<ITileSlot> _neighbors = new List<ITileSlot>();
				
				/// <summary>
				/// Keyed by property type, so a slot holds at most one property of each type.
				/// Entries are also child transforms of the slot (see AddProperty), which is why
				/// DestroyChildren tears them down on Reset.
				/// </summary>
				public Dictionary<TileSlotPropertyType, TileSlotProperty> properties = new Dictionary<TileSlotPropertyType, TileSlotProperty>();
				
				/// <summary>
				/// Counts successful hits per property type across matches. UpdateWithMatches stops
				/// damaging a type once its count reaches levelState.maxDamagePerProperty, and
				/// ResetDamageCount clears it.
				/// </summary>
				private Dictionary<TileSlotPropertyType, int> _propertyDamage = new Dictionary<TileSlotPropertyType, int>();
				
				/// <summary>
				/// Scratch buffer rebuilt on every FilteredProperties call. It holds the types that
				/// some other property on this slot blocks.
				/// </summary>
				private HashSet<TileSlotPropertyType> _blockedProperties = new HashSet<TileSlotPropertyType>();
				
				/// <summary>
				/// Reused result list of FilteredProperties. Its contents are overwritten by the
				/// next call, so callers must finish enumerating first.
				/// </summary>
				private List<TileSlotProperty> _filteredProperties = new List<TileSlotProperty>();
				
				/// <summary>
				/// Scratch map filled during UpdateWithMatches. It maps a property type to the
				/// RemovalDelay of the match that made it removable, and RemoveProperties later
				/// reads it.
				/// </summary>
				private Dictionary<TileSlotPropertyType, float> _removalDelays = new Dictionary<TileSlotPropertyType, float>();
				
				/// <summary>
				/// True while a boss toss targets this slot. The asynchronous highlight load checks
				/// it again on arrival.
				/// </summary>
				private bool _isBossTossTargeted;
				
				public MeshRenderer boardBackground;
				
				public Material[] boardBackgroundMaterials;
				
				[SerializeField]
				
				private MeshRenderer _tutorialOverlay;
				
				private GameObject _targetingHighlight;
				
				/// <summary>
				/// Scratch list of the matches that should reach the tile in the current
				/// UpdateWithMatches call.
				/// </summary>
				private List<MatchedTiles> _matchesThatAffectTile = new List<MatchedTiles>();
				
				public int X { get; set; }

				public int Y { get; set; }

				public List<ITileSlot> Neighbors {
						get {
								return this._neighbors;
						}
				}

				/// <summary>
				/// Setting the type also toggles the background renderer, which is shown only for
				/// Normal and Gopher slots.
				/// </summary>
				public virtual TileSlot.Type SlotType {
						get {
								return this._slotType;
						}
						set {
								this._slotType = value;
								if (this.boardBackground != null) {
										this.boardBackground.enabled = this.IsNormalType ();
								}
						}
				}

				public Tile TileObject {
						get {
								return this._tileObject;
						}
						set {
								// Detaches the outgoing tile's transform only if it is still
								// parented to this slot, so a tile already moved elsewhere keeps
								// its new parent.
								if (this._tileObject != null && this._tileObject.tileBehaviour != null && this._tileObject.tileBehaviour.transform.parent == base.gameObject.transform) {
										this._tileObject.tileBehaviour.transform.parent = null;
								}
								this._tileObject = value;
								if (this._tileObject != null && this._tileObject.tileBehaviour != null) {
										this._tileObject.tileBehaviour.transform.parent = base.gameObject.transform;
								}
						}
				}

				public LevelType LevelType { get; set; }

				/// <summary>
				/// While this is above zero, TileCanFall reports false, so a tile here stays put.
				/// </summary>
				public float postTileFallOutDelay;

				public virtual bool DontSpread { get; set; }

				public bool HasTile ()
				{
						return !(this.TileObject == null);
				}

				/// <summary>
				/// Clears per-turn damage so properties can be hit again up to the cap. The held
				/// tile is reset too.
				/// </summary>
				public void ResetDamageCount ()
				{
						this._propertyDamage.Clear ();
						if (this.TileObject != null) {
								this.TileObject.ResetDamageCount ();
						}
				}

				private void OnDisable ()
				{
						this.Reset ();
				}

				public void Initialize ()
				{
						this.Reset ();
						if (this._tutorialOverlay != null) {
								this._tutorialOverlay.enabled = false;
						}
						this.UpdateBackground ();
				}

				public void Reset ()
				{
						// Recreates the dictionary if serialization left it null. Otherwise it
						// clears it; the property objects themselves go away with DestroyChildren
						// below.
						if (this.properties == null) {
								this.properties = new Dictionary<TileSlotPropertyType, TileSlotProperty> ();
						} else {
								this.properties.Clear ();
						}
						if (this._tileObject != null && this._tileObject.PrimaryProperty != null) {
								((ITileProperty)this._tileObject.PrimaryProperty).DestroyGameObject (false, false, false);
						}
						// Children are destroyed before SlotType is set back to Normal, so the
						// background survives the sweep and is then re-enabled by the setter.
						this.DestroyChildren ();
						this.SlotType = TileSlot.Type.Normal;
						// Assigned to the field directly rather than through the setter, so no
						// transform is reparented during teardown.
						this._tileObject = null;
				}

				/// <summary>
				/// Walks children from last to first and destroys everything except the background
				/// and the tutorial overlay. These include property objects, the tile's behaviour
				/// and any effects.
				/// </summary>
				public void DestroyChildren ()
				{
						int childCount = base.transform.childCount;
						for (int i = childCount - 1; i >= 0; i--) {
								GameObject gameObject = base.transform.GetChild (i).gameObject;
								if (!(this.boardBackground != null) || !(gameObject == this.boardBackground.gameObject)) {
										if (!(this._tutorialOverlay != null) || !(gameObject == this._tutorialOverlay.gameObject)) {
												UnityEngine.Object.Destroy (gameObject);
										}
								}
						}
				}

				/// <summary>
				/// Empties the slot at once and defers the visual removal. Until the coroutine
				/// finishes, the tile is listed in levelState.tilesMarkedForDestruction.
				/// </summary>
				public void DestroyTile (float delay, bool playParticles, bool isRecipe, bool isBlastRemoval, AppBoardController boardController)
				{
						if (this.TileObject == null) {
								return;
						}
						// Particles are picked now, while the tile is still referenced; a null
						// list means no effects play later.
						base.StartCoroutine (this.DestroyTileAfterDelay (delay, this.TileObject, (!playParticles) ? null : this.TileObject.RemovalParticles, isRecipe, isBlastRemoval, boardController));
						boardController.levelState.tilesMarkedForDestruction.Add (this.TileObject);
						// Clearing through the setter also unparents the tile's transform, so
						// destroying slot children cannot take the dying tile with them.
						this.TileObject = null;
				}

				public IEnumerator DestroyTileAfterDelay (float delay, Tile tile, List<ParticleDescriptor> removalParticles, bool isRecipe, bool isBlastRemoval, AppBoardController boardController)
				{
						yield return new WaitForSeconds (delay);
						AppPuzzleBoard appPuzzleBoard = boardController.Board as AppPuzzleBoard;
						// Deforms the board around the tile's old coordinates before its graphics
						// go away.
						appPuzzleBoard.DisplaceTiles (new Vector2 ((float)tile.SlotX, (float)tile.SlotY), Singleton<AppConstants>.Instance.DefaultDeformRadius, Singleton<AppConstants>.Instance.DefaultDeformMagnitude);
						((ITileProperty)tile.PrimaryProperty).DestroyGameObject (true, isRecipe, isBlastRemoval);
						// Vortex tiles keep their behaviour GameObject here; every other type has
						// it destroyed.
						if (tile.PrimaryProperty.PropertyType () != TilePrimaryPropertyType.Vortex) {
								UnityEngine.Object.Destroy (tile.tileBehaviour.gameObject);
						}
						this.SetTargetingHighlight (false);
						if (removalParticles != null) {
								using (List<ParticleDescriptor>.Enumerator enumerator = removalParticles.GetEnumerator ()) {
										while (enumerator.MoveNext ()) {
												this.PlaySpecificEffect (enumerator.Current.fileName, enumerator.Current.specialTileType);
										}
								}
						}
						boardController.levelState.tilesMarkedForDestruction.Remove (tile);
						// Each type the tile reports adds one to both the current-move and the
						// whole-game counter. For example, a tile reporting two types bumps four
						// entries.
						List<Tile.TileType> list = tile.TypesForQuestCounts ();
						if (list != null) {
								for (int i = 0; i < list.Count; i++) {
										int valueOrDefault = boardController.levelState.tileCounterCurrentMove.GetValueOrDefault (list [i]);
										boardController.levelState.tileCounterCurrentMove [list [i]] = valueOrDefault + 1;
										valueOrDefault = boardController.levelState.tileCounterGame.GetValueOrDefault (list [i]);
										boardController.levelState.tileCounterGame [list [i]] = valueOrDefault + 1;
								}
						}
				}

				/// <summary>
				/// Orders by X, then by Y. A null argument sorts before this slot, and a
				/// non-TileSlot argument throws. For example, (1,5) versus (2,0) gives -1, and
				/// (3,2) versus (3,1) gives 1.
				/// </summary>
				public int CompareTo (object other)
				{
						if (other == null) {
								return 1;
						}
						TileSlot tileSlot = other as TileSlot;
						if (tileSlot == null) {
								throw new ArgumentException ();
						}
						if (this.X < tileSlot.X) {
								return -1;
						}
						if (this.X > tileSlot.X) {
								return 1;
						}
						if (this.Y < tileSlot.Y) {
								return -1;
						}
						if (this.Y > tileSlot.Y) {
								return 1;
						}
						return 0;
				}

				/// <summary>
				/// True only when the two cells share a row or column and differ by at most one
				/// step. So (2,3)-(2,4) is true, (2,3)-(3,4) is false (diagonal), and (2,3)-(2,5)
				/// is false. Identical coordinates also return true.
				/// </summary>
				public static bool AreAdjacent (int x, int y, int otherX, int otherY)
				{
						if (otherX != x && otherY != y) {
								return false;
						}
						if (Math.Abs (otherX - x) > 1 || Math.Abs (otherY - y) > 1) {
								return false;
						}
						return true;
				}

				private void PlaySpecificEffect (string prefabName, SpecialTileType specialType)
				{
						// Loading is asynchronous. The callback marks the spawned particle for
						// pooling under its prefab name, with a limit of 20.
						PrefabLoader.InstantiateOnObject (base.gameObject, prefabName, delegate(GameObject loadedObject) {
								OneShotParticle component = loadedObject.GetComponent<OneShotParticle> ();
								if (component != null) {
										component.shouldPool = true;
										component.limit = 20;
										component.prefabName = prefabName;
								}
						});
				}

				public Vector3 WorldPosition ()
				{
						return base.transform.position;
				}

				public bool IsNormalType ()
				{
						// Gopher slots count as normal for the background and for spreading, but
						// not for the tutorial overlay.
						return this.SlotType == TileSlot.Type.Normal || this.SlotType == TileSlot.Type.Gopher;
				}

				public bool CanContainTile ()
				{
						return this.SlotType != TileSlot.Type.Blocked && this.SlotType != TileSlot.Type.Spawn;
				}

				public bool ShouldUpdateFalling ()
				{
						// A falling tile is advanced only when it can fall and would reach its
						// destination by the next frame.
						return this.TileCanFall () && this.TileObject.ReachedDestinationAtNextFrame ();
				}

				public bool TileCanFall ()
				{
						if (this.TileObject == null) {
								return false;
						}
						if (!this.TileObject.CanFall ()) {
								return false;
						}
						// Every property on the slot must allow the fall. A single veto keeps the
						// tile in place.
						if (this.properties.Count > 0) {
								using (Dictionary<TileSlotPropertyType, TileSlotProperty>.Enumerator enumerator = this.properties.GetEnumerator ()) {
										while (enumerator.MoveNext ()) {
												if (!enumerator.Current.Value.TileCanFall (this.TileObject)) {
														return false;
												}
										}
								}
						}
						return this.postTileFallOutDelay <= 0f;
				}

				/// <summary>
				/// Hands the tile over to newSlot and starts its fall. Clearing through the setter
				/// detaches the transform from this slot.
				/// </summary>
				public void FallTileToSlot (TileSlot newSlot)
				{
						if (this.TileObject == null) {
								return;
						}
						this.TileObject.AssignSlot (newSlot);
						this.TileObject.MakeFall ();
						this.TileObject = null;
				}

				/// <summary>
				/// Each wall is stored on one of the two slots. WallTop lives on the slot with the
				/// larger Y, and WallRight on the slot with the smaller X. For example, slot1 (4,2)
				/// and slot2 (4,3) give deltaY 1, so slot2's WallTop is checked. Slots that are not
				/// adjacent always give false.
				/// </summary>
				public static bool HasWallBetweenAdjacentSlots (TileSlot slot1, TileSlot slot2)
				{
						if (slot1.X == slot2.X) {
								int deltaY = slot2.Y - slot1.Y;
								if (deltaY == -1) {
										return slot1.properties.ContainsKey (TileSlotPropertyType.WallTop);
								}
								if (deltaY == 1) {
										return slot2.properties.ContainsKey (TileSlotPropertyType.WallTop);
								}
						} else if (slot1.Y == slot2.Y) {
								int deltaX = slot2.X - slot1.X;
								if (deltaX == -1) {
										return slot2.properties.ContainsKey (TileSlotPropertyType.WallRight);
								}
								if (deltaX == 1) {
										return slot1.properties.ContainsKey (TileSlotPropertyType.WallRight);
								}
						}
						return false;
				}

				/// <summary>
				/// Expects a tile in this slot. Every property must allow swapping it with
				/// otherTile, and then the tile itself decides.
				/// </summary>
				public bool CanBeSwapped (Tile otherTile)
				{
						if (this.properties.Count > 0) {
								using (Dictionary<TileSlotPropertyType, TileSlotProperty>.Enumerator enumerator = this.properties.GetEnumerator ()) {
										while (enumerator.MoveNext ()) {
												if (!enumerator.Current.Value.TilesCanBeSwapped (this.TileObject, otherTile)) {
														return false;
												}
										}
								}
						}
						return this.TileObject.CanBeSwapped ();
				}

				/// <summary>
				/// A missing tile in the other slot rules out a match. Any property here that
				/// cannot match blocks it before the tiles are compared.
				/// </summary>
				public bool CanMatchWith (TileSlot otherSlot)
				{
						if (otherSlot == null || otherSlot.TileObject == null) {
								return false;
						}
						if (this.properties.Count > 0) {
								using (Dictionary<TileSlotPropertyType, TileSlotProperty>.Enumerator enumerator = this.properties.GetEnumerator ()) {
										while (enumerator.MoveNext ()) {
												if (!enumerator.Current.Value.CanMatch ()) {
														return false;
												}
										}
								}
						}
						return this.TileObject.CanMatchWith (otherSlot.TileObject);
				}

				/// <summary>
				/// Swaps only the references, through SetTileObjectPointer, so neither tile's
				/// transform is reparented the way the TileObject setter would do.
				/// </summary>
				public void SwapTilesWithSlot (TileSlot otherSlot)
				{
						Tile tileObject = otherSlot.TileObject;
						otherSlot.SetTileObjectPointer (this.TileObject);
						this.SetTileObjectPointer (tileObject);
				}

				/// <summary>
				/// How readily a spreadable takes this slot over: 1 for a plain coloured tile, 2 for
				/// a special, 0 (never) for anything else or a slot that is locked or marked not to
				/// spread.
				/// </summary>
				public int AffectedBySpreadableWithPriority ()
				{
						// Checked in order: the spread flag, the tile, the slot type, then locking
						// properties. Any failure yields 0 before the tile's type is read.
						if (this.DontSpread || this.TileObject == null || !this.IsNormalType ()) {
								return 0;
						}
						if (this.properties.ContainsKey (TileSlotPropertyType.Trapped) || this.properties.ContainsKey (TileSlotPropertyType.Chain)) {
								return 0;
						}
						switch (this.TileObject.PrimaryProperty.PropertyType ()) {
						case TilePrimaryPropertyType.Colored:
								return 1;
						case TilePrimaryPropertyType.Special:
								return 2;
						}
						return 0;
				}

				/// <summary>
				/// An empty slot or any property that forbids it keeps the tile out of a reshuffle.
				/// </summary>
				public bool Reshufflable ()
				{
						if (this.TileObject == null) {
								return false;
						}
						if (this.properties.Count > 0) {
								using (Dictionary<TileSlotPropertyType, TileSlotProperty>.Enumerator enumerator = this.properties.GetEnumerator ()) {
										while (enumerator.MoveNext ()) {
												if (!enumerator.Current.Value.TileReshufflable ()) {
														return false;
												}
										}
								}
						}
						return this.TileObject.Reshufflable ();
				}

				/// <summary>
				/// Special swap effects apply only when both slots hold Colored or Special tiles.
				/// Any other combination, or an empty slot, gives None.
				/// </summary>
				public SpecialSwapType SwapSpecialEffectWithSlot (TileSlot otherSlot)
				{
						if (this.TileObject == null) {
								return SpecialSwapType.None;
						}
						if (otherSlot.TileObject == null) {
								return SpecialSwapType.None;
						}
						TilePrimaryPropertyType tilePrimaryPropertyType = this.TileObject.PrimaryProperty.PropertyType ();
						TilePrimaryPropertyType tilePrimaryPropertyType2 = otherSlot.TileObject.PrimaryProperty.PropertyType ();
						if (tilePrimaryPropertyType != TilePrimaryPropertyType.Colored && tilePrimaryPropertyType != TilePrimaryPropertyType.Special) {
								return SpecialSwapType.None;
						}
						if (tilePrimaryPropertyType2 != TilePrimaryPropertyType.Colored && tilePrimaryPropertyType2 != TilePrimaryPropertyType.Special) {
								return SpecialSwapType.None;
						}
						return SpecialSwapFactory.SwapSpecialEffectForTiles (this.TileObject, otherSlot.TileObject);
				}

				/// <summary>
				/// Unlike most queries here, the tile itself is not asked. Only the properties can
				/// veto.
				/// </summary>
				public bool TileCanBeUpdatedAfterMatch (MatchedTiles match)
				{
						if (this.TileObject == null) {
								return false;
						}
						if (this.properties.Count > 0) {
								using (Dictionary<TileSlotPropertyType, TileSlotProperty>.Enumerator enumerator = this.properties.GetEnumerator ()) {
										while (enumerator.MoveNext ()) {
												if (!enumerator.Current.Value.TileCanBeUpdatedWithMatch (this, match)) {
														return false;
												}
										}
								}
						}
						return true;
				}

				/// <summary>
				/// A Chain shields the whole slot, so the result stays empty. Otherwise unblocked
				/// properties that react to the special are collected, and the tile's primary
				/// property is added if the tile reacts as well.
				/// </summary>
				public AffectedProperties PropertiesAffectedBySpecialTileType (SpecialTileType specialTileType)
				{
						AffectedProperties affectedProperties = new AffectedProperties ();
						if (this.properties.ContainsKey (TileSlotPropertyType.Chain)) {
								return affectedProperties;
						}
						using (IEnumerator<TileSlotProperty> enumerator = this.FilteredProperties ().GetEnumerator ()) {
								while (enumerator.MoveNext ()) {
										if (enumerator.Current.TileAffectedBySpecialTileType (specialTileType)) {
												affectedProperties.AddSlotProperty (enumerator.Current);
										}
								}
						}
						if (this.TileObject != null && this.TileObject.AffectedBySpecialTileType (specialTileType)) {
								affectedProperties.tilePrimaryProperty = this.TileObject.PrimaryProperty;
						}
						return affectedProperties;
				}

				/// <summary>
				/// Same rule as for special tile types, applied to a swap effect.
				/// </summary>
				public AffectedProperties PropertiesAffectedBySpecialSwapType (SpecialSwapType swapType)
				{
						AffectedProperties affectedProperties = new AffectedProperties ();
						if (this.properties.ContainsKey (TileSlotPropertyType.Chain)) {
								return affectedProperties;
						}
						using (IEnumerator<TileSlotProperty> enumerator = this.FilteredProperties ().GetEnumerator ()) {
								while (enumerator.MoveNext ()) {
										if (enumerator.Current.TileAffectedBySpecialSwapType (swapType)) {
												affectedProperties.AddSlotProperty (enumerator.Current);
										}
								}
						}
						if (this.TileObject != null && this.TileObject.AffectedBySpecialSwapType (swapType)) {
								affectedProperties.tilePrimaryProperty = this.TileObject.PrimaryProperty;
						}
						return affectedProperties;
				}

				/// <summary>
				/// Only Special tiles qualify, and every slot property must also agree.
				/// </summary>
				public bool TileTriggeredByEndGameBonus ()
				{
						if (this.TileObject == null) {
								return false;
						}
						if (this.TileObject.PrimaryProperty.PropertyType () != TilePrimaryPropertyType.Special) {
								return false;
						}
						if (this.properties.Count > 0) {
								using (Dictionary<TileSlotPropertyType, TileSlotProperty>.Enumerator enumerator = this.properties.GetEnumerator ()) {
										while (enumerator.MoveNext ()) {
												if (!enumerator.Current.Value.TileTriggeredByEndGameBonus ()) {
														return false;
												}
										}
								}
						}
						return true;
				}

				/// <summary>
				/// The neighbour's tile may refuse to be affected by this slot. After that, each of
				/// this slot's properties may veto.
				/// </summary>
				public bool AffectsAdjacentMatch (TileSlot adjacentSlot)
				{
						if (this.TileObject == null) {
								return false;
						}
						if (adjacentSlot.TileObject != null && adjacentSlot.TileObject.PrimaryProperty != null && !((ITileProperty)adjacentSlot.TileObject.PrimaryProperty).AffectedByAdjacentMatch (this)) {
								return false;
						}
						if (this.properties.Count > 0) {
								using (Dictionary<TileSlotPropertyType, TileSlotProperty>.Enumerator enumerator = this.properties.GetEnumerator ()) {
										while (enumerator.MoveNext ()) {
												if (!enumerator.Current.Value.TileAffectsAdjacentMatch (adjacentSlot)) {
														return false;
												}
										}
								}
						}
						return true;
				}

				public bool AffectedByAdjacentMatch ()
				{
						if (this.TileObject == null) {
								return false;
						}
						if (this.properties.Count > 0) {
								using (Dictionary<TileSlotPropertyType, TileSlotProperty>.Enumerator enumerator = this.properties.GetEnumerator ()) {
										while (enumerator.MoveNext ()) {
												if (!enumerator.Current.Value.TileAffectedByAdjacentMatch ()) {
														return false;
												}
										}
								}
						}
						return this.TileObject.AffectedByAdjacentMatch ();
				}

				/// <summary>
				/// Gathers every type that any property blocks. If none are blocked, it returns the
				/// live properties.Values. Otherwise it returns the shared _filteredProperties list
				/// without the blocked entries.
				/// </summary>
				private IEnumerable<TileSlotProperty> FilteredProperties ()
				{
						this._blockedProperties.Clear ();
						if (this.properties.Count > 0) {
								using (Dictionary<TileSlotPropertyType, TileSlotProperty>.Enumerator enumerator = this.properties.GetEnumerator ()) {
										while (enumerator.MoveNext ()) {
												if (enumerator.Current.Value.BlockedTileSlotPropertyTypes != null) {
														using (List<TileSlotPropertyType>.Enumerator enumerator2 = enumerator.Current.Value.BlockedTileSlotPropertyTypes.GetEnumerator ()) {
																while (enumerator2.MoveNext ()) {
																		this._blockedProperties.Add (enumerator2.Current);
																}
														}
												}
										}
								}
						}
						if (this._blockedProperties.Count == 0) {
								return this.properties.Values;
						}
						this._filteredProperties.Clear ();
						using (Dictionary<TileSlotPropertyType, TileSlotProperty>.Enumerator enumerator3 = this.properties.GetEnumerator ()) {
								while (enumerator3.MoveNext ()) {
										if (!this._blockedProperties.Contains (enumerator3.Current.Key)) {
												this._filteredProperties.Add (enumerator3.Current.Value);
										}
								}
						}
						return this._filteredProperties;
				}

				/// <summary>
				/// Returns null when no property of that type exists or it is not a T.
				/// </summary>
				public T Property<T> (TileSlotPropertyType type) where T : TileSlotProperty
				{
						TileSlotProperty tileSlotProperty;
						this.properties.TryGetValue (type, out tileSlotProperty);
						return tileSlotProperty as T;
				}

				public void UpdateWithMatches (AppBoardController boardController, List<MatchedTiles> matches)
				{
						this._matchesThatAffectTile.Clear ();
						this._removalDelays.Clear ();
						// The damage cap. A value of zero or less means no cap.
						int i = boardController.levelState.maxDamagePerProperty;
						using (List<MatchedTiles>.Enumerator enumerator = matches.GetEnumerator ()) {
								while (enumerator.MoveNext ()) {
										MatchedTiles current = enumerator.Current;
										AffectedProperties affectedProperties = null;
										IEnumerable<TileSlotProperty> enumerable = this.properties.Values;
										// When the match names this slot, only the listed
										// properties are hit; otherwise every property on the slot
										// is considered.
										if (current.affectedProperties.ContainsKey (this)) {
												affectedProperties = current.affectedProperties [this];
												enumerable = affectedProperties.slotProperties;
										}
										if (enumerable != null) {
												using (IEnumerator<TileSlotProperty> enumerator2 = enumerable.GetEnumerator ()) {
														while (enumerator2.MoveNext ()) {
																TileSlotProperty current2 = enumerator2.Current;
																int valueOrDefault = this._propertyDamage.GetValueOrDefault (current2.PropertyType);
																// Skips a property that has reached the cap. With
																// cap 2, a property hit successfully twice is left
																// alone by a third match, while cap 0 never skips.
																// The count rises only when UpdateWithMatch reports
																// a hit.
																if (valueOrDefault != i || i <= 0) {
																		if (current2.UpdateWithMatch (this, current)) {
																				this._propertyDamage.Update (current2.PropertyType, valueOrDefault + 1);
																		}
																		if (current2.ShouldBeRemoved ()) {
																				// Remembers this match's delay for the property type
																				// so the later removal waits for that match's
																				// animation.
																				this._removalDelays.Update (current2.PropertyType, current.RemovalDelay);
																				boardController.UpdateGameWithPropertyRemovalAtSlot (this, current2);
																		}
																}
														}
												}
										}
										// The tile is updated by this match only if no property
										// vetoes. If the match lists this slot, it must also list
										// the tile's primary property.
										if (this.TileCanBeUpdatedAfterMatch (current) && (affectedProperties == null || affectedProperties.tilePrimaryProperty != null)) {
												this._matchesThatAffectTile.Add (current);
										}
								}
						}
						// Spent properties are removed only after all matches are processed, each
						// using its recorded delay.
						this.RemoveProperties (boardController, this._removalDelays);
						if (this._matchesThatAffectTile.Count == 0) {
								return;
						}
						if (this.TileObject == null) {
								return;
						}
						// A falling obstacle is left untouched unless the slot's Y equals
						// Board.Height - 1.
						if (this.TileObject.PrimaryProperty != null && this.TileObject.PrimaryProperty.PropertyType () == TilePrimaryPropertyType.FallingObstacle && this.Y < boardController.Board.Height - 1) {
								return;
						}
						// Both values are read before the tile is updated, because the update may
						// change them.
						bool couldLoseLayerToDirectMatch = this.TileObject.CanRemoveLayerFromDirectMatch ();
						int layersBeforeHit = this.TileObject.PrimaryProperty.NumberOfLayers ();
						MatchedTiles matchedTiles = this.TileObject.UpdateWithMatches (boardController, this._matchesThatAffectTile);
						if (this.TileObject.PrimaryProperty != null && this.TileObject.PrimaryProperty.PropertyType () == TilePrimaryPropertyType.Gopher) {
								boardController.levelState.stunnedGopherThisTurn = true;
						}
						// A null result means the tile is not destroyed. One removal is still
						// reported if it could lose a layer to a direct match and had layers.
						if (matchedTiles == null) {
								if (couldLoseLayerToDirectMatch && layersBeforeHit > 0) {
										boardController.UpdateGameWithTileRemovalAtSlot (this, matchedTiles, this.TileObject.PrimaryProperty);
								}
								return;
						}
						// Reports one removal per layer that existed before the hit. For example,
						// three layers give three calls.
						for (int j = 0; j < layersBeforeHit; j++) {
								boardController.UpdateGameWithTileRemovalAtSlot (this, matchedTiles, this.TileObject.PrimaryProperty);
						}
						TilePrimaryPropertyType tilePrimaryPropertyType = this.TileObject.PrimaryProperty.PropertyType ();
						if (tilePrimaryPropertyType == TilePrimaryPropertyType.Special) {
								TilePrimaryPropertySpecial tilePrimaryPropertySpecial = this.TileObject.PrimaryPropertyForType<TilePrimaryPropertySpecial> ();
								// A special that auto-activates, or that is flagged not to apply,
								// is not applied here.
								if (!tilePrimaryPropertySpecial.specialTile.shouldNotApply && !tilePrimaryPropertySpecial.specialTile.AutoActivate ()) {
										tilePrimaryPropertySpecial.specialTile.Apply (this, boardController, matchedTiles.activatingSpecial);
								}
						} else if (tilePrimaryPropertyType == TilePrimaryPropertyType.Vortex) {
								TilePrimaryPropertyVortex tilePrimaryPropertyVortex = this.TileObject.PrimaryPropertyForType<TilePrimaryPropertyVortex> ();
								// Each ingredient collected by the vortex is queued as a pending
								// removal, indexed by its position in the queue.
								for (int k = 0; k < tilePrimaryPropertyVortex.recipeIngredientsCollected.Count; k++) {
										PendingRemoval item = default(PendingRemoval);
										item.slot = this;
										item.recipeIngredient = tilePrimaryPropertyVortex.recipeIngredientsCollected [k];
										item.index = boardController.levelState.pendingRemovals.Count;
										item.emittedFromVortex = true;
										boardController.levelState.pendingRemovals.Add (item);
								}
								boardController.HandleVortexRemoval (tilePrimaryPropertyVortex);
						}
						float blastDelay = 0f;
						bool isBlastRemoval = false;
						// Blaster-triggered removals wait in proportion to their distance from the
						// blast origin. For example, a slot 5 units from the origin waits 5 ×
						// animationDistanceDelay on top of the match delay.
						if (matchedTiles.activatingSpecial != null && matchedTiles.activatingSpecial.origin != null && matchedTiles.activatingSpecial.ActivatedByBlaster ()) {
								blastDelay = this.Distance (matchedTiles.activatingSpecial.origin) * BoardAnimationBlaster.animationDistanceDelay;
								isBlastRemoval = true;
						}
						// Arguments are evaluated before DestroyTile clears TileObject, so the
						// recipe check still sees the tile.
						this.DestroyTile (matchedTiles.RemovalDelay + blastDelay, true, boardController.IsRecipeType (this.TileObject.PrimaryProperty.RecipeIngredient), isBlastRemoval, boardController);
				}

				public void AddProperty (TileSlotPropertyType type, TileSlotProperty property)
				{
						// Parents the property under the slot, keeping its local transform rather
						// than its world position.
						property.transform.SetParent (base.transform, false);
						this.properties.Update (type, property);
				}

				public void RemoveProperties (AppBoardController boardController, Dictionary<TileSlotPropertyType, float> removalDelays)
				{
						// Keys are collected first because RemoveProperty removes entries from the
						// dictionary, and changing it during enumeration would throw.
						List<TileSlotPropertyType> list = new List<TileSlotPropertyType> ();
						using (Dictionary<TileSlotPropertyType, TileSlotProperty>.Enumerator enumerator = this.properties.GetEnumerator ()) {
								while (enumerator.MoveNext ()) {
										if (enumerator.Current.Value.ShouldBeRemoved ()) {
												list.Add (enumerator.Current.Key);
										}
								}
						}
						using (List<TileSlotPropertyType>.Enumerator enumerator2 = list.GetEnumerator ()) {
								while (enumerator2.MoveNext ()) {
										// Types without a recorded delay are removed after a delay
										// of 0.
										this.RemoveProperty (enumerator2.Current, boardController, removalDelays.GetValueOrDefault (enumerator2.Current));
								}
						}
				}

				/// <summary>
				/// The dictionary entry and the quest counters change at once. Only the particles
				/// and the GameObject destruction wait for the delay.
				/// </summary>
				public void RemoveProperty (TileSlotPropertyType typeToRemove, AppBoardController boardController, float delay = 0f)
				{
						if (!this.properties.ContainsKey (typeToRemove)) {
								return;
						}
						TileSlotProperty tileSlotProperty = this.properties [typeToRemove];
						bool isRecipe = false;
						base.StartCoroutine (this.DestroyPropertyAfterDelay (tileSlotProperty, isRecipe, delay));
						Tile.TileType tileType = tileSlotProperty.TypeForQuestCounts ();
						if (tileType != Tile.TileType.TileTypeNone) {
								int valueOrDefault = boardController.levelState.tileCounterCurrentMove.GetValueOrDefault (tileType);
								boardController.levelState.tileCounterCurrentMove [tileType] = valueOrDefault + 1;
								valueOrDefault = boardController.levelState.tileCounterGame.GetValueOrDefault (tileType);
								boardController.levelState.tileCounterGame [tileType] = valueOrDefault + 1;
						}
						this.properties.Remove (typeToRemove);
				}

				private IEnumerator DestroyPropertyAfterDelay (TileSlotProperty property, bool isRecipe, float delay)
				{
						yield return new WaitForSeconds (delay);
						property.PlayRemovalParticles (base.gameObject);
						property.DestroyGameObject (isRecipe);
						yield break;
				}

				/// <summary>
				/// The highlight prefab loads asynchronously. The callback keeps the object only if
				/// the slot is still targeted when it arrives, so turning targeting off mid-load
				/// discards it.
				/// </summary>
				public void SetTargetingHighlight (bool turnOn)
				{
						this._isBossTossTargeted = turnOn;
						if (this._targetingHighlight == null) {
								if (turnOn) {
										string assetName = AssetRegistry.Instance.GetAssetName ("BOSS_TARGET");
										PrefabLoader.InstantiateOnObject (base.gameObject, assetName, delegate(GameObject loadedObject) {
												if (!this._isBossTossTargeted) {
														UnityEngine.Object.Destroy (loadedObject);
												} else {
														this._targetingHighlight = loadedObject;
												}
										});
								}
						} else if (!this._isBossTossTargeted) {
								UnityEngine.Object.Destroy (this._targetingHighlight);
						}
				}

				public bool IsTargeted ()
				{
						return this._isBossTossTargeted;
				}

				public void UpdateBackground ()
				{
						// At least two materials are needed. The slot picks material (X + Y) % 2
						// for a checkerboard, so (2,3) gives index 1.
						if (this.boardBackgroundMaterials == null || this.boardBackgroundMaterials.Length < 2) {
								return;
						}
						this.boardBackground.material = this.boardBackgroundMaterials [(this.X + this.Y) % 2];
				}

				public void SetTutorialOverlayEnabled (bool enabled)
				{
						// Only Normal slots show the overlay; Gopher slots are excluded.
						if (this.SlotType != TileSlot.Type.Normal) {
								return;
						}
						this._tutorialOverlay.enabled = enabled;
				}

				/// <summary>
				/// Each bonus type runs its own chain of checks. Any other bonus type falls through
				/// to true.
				/// </summary>
				public bool AffectedByBoost (BonusType bonusType)
				{
						switch (bonusType) {
						case BonusType.BonusTypeTileRemover:
								// For the tile remover, a Chain refuses first. Glass or Trapped
								// then make the slot a target even when it holds no tile;
								// otherwise the tile must exist and accept the boost.
								if (this.SlotType == TileSlot.Type.Blocked || this.SlotType == TileSlot.Type.Hole || this.SlotType == TileSlot.Type.Spawn) {
										return false;
								}
								if (this.properties.ContainsKey (TileSlotPropertyType.Chain)) {
										return false;
								}
								if (this.properties.ContainsKey (TileSlotPropertyType.Glass) || this.properties.ContainsKey (TileSlotPropertyType.Trapped)) {
										return true;
								}
								if (this.TileObject == null) {
										return false;
								}
								if (!this.TileObject.PrimaryProperty.AffectedByBoost (bonusType)) {
										return false;
								}
								break;
						case BonusType.BonusTypeTypeDestroyer:
								// The type destroyer needs a tile that accepts the boost, has no
								// Chain over it, reacts to the TypeDestroyer special and has a
								// color.
								if (this.TileObject == null) {
										return false;
								}
								if (!this.TileObject.PrimaryProperty.AffectedByBoost (bonusType)) {
										return false;
								}
								if (this.properties.ContainsKey (TileSlotPropertyType.Chain)) {
										return false;
								}
								if (!this.TileObject.PrimaryProperty.AffectedBySpecialTileType (SpecialTileType.TypeDestroyer)) {
										return false;
								}
								// The type destroyer needs a colored tile, so tiles without a
								// color (None) are excluded.
								if (this.TileObject.TileColor == Tile.Color.None) {
										return false;
								}
								break;
						}
						return true;
				}

				/// <summary>
				/// Sets the reference without touching transforms, unlike the TileObject setter.
				/// </summary>
				public void SetTileObjectPointer (Tile newTile)
				{
						this._tileObject = newTile;
				}

				public float Distance (TileSlot other)
				{
						// Euclidean distance in grid units. For example, (0,0) to (3,4) gives 5.
						return Mathf.Sqrt (Mathf.Pow ((float)(this.X - other.X), 2f) + Mathf.Pow ((float)(this.Y - other.Y), 2f));
				}

				public bool PreventsScroll ()
				{
						return !(this.TileObject == null) && this.TileObject.PreventsScroll ();
				}

				public bool HasCollectibleFallingObstacle ()
				{
						// True only for a DropTarget slot without a Chain whose tile carries a
						// falling-obstacle property.
						return !this.properties.ContainsKey (TileSlotPropertyType.Chain) && this.properties.ContainsKey (TileSlotPropertyType.DropTarget) && this.TileObject != null && this.TileObject.HasFallingObstaclePropertyType ();
				}

				public enum Type
				{
						Normal,
						Blocked,
						Hole,
						Spawn,
						Gopher
				}
		}
}
