/*
 * Manages a match-puzzle board's level features: conveyor belts, chains and the colored locks that
 * free them, alarms, vortices, gopher spawning, entrance queues, drop targets and the mining
 * overlay. SetupForLevel resets and rebuilds the board, and CleanUp empties every feature index so
 * a new level starts fresh. The Setup* methods fill the dictionaries from level messages, and
 * removal paths later read and shrink them. Removing a tile lowers the counts of locks of its
 * color, and a lock at zero is destroyed after a delay. Chains whose regions have no lock left are
 * then stripped from their slots and the remaining chains re-aim.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.Levels;
using Belsavel.Audio;


namespace Belsavel.Game
{
	public class AppPuzzleBoard : PuzzleBoard
	{
		/// <summary>
		/// One belt per belt type; adding a second belt of the same type throws, because
		/// Dictionary.Add rejects duplicate keys.
		/// </summary>
		public Dictionary<ConveyorBeltType, ConveyorBelt> conveyorBelts						= new Dictionary<ConveyorBeltType, ConveyorBelt>();
		/// <summary>
		/// Locks indexed by color, then by region, so a color holds at most one lock per region.
		/// </summary>
		public Dictionary<Tile.Color, Dictionary<int, ChainLock>> colorToChainLocksMap 			= new Dictionary<Tile.Color, Dictionary<int, ChainLock>>();
		/// <summary>
		/// Chains indexed by every region they list; a chain in several regions appears in several
		/// sets.
		/// </summary>
		public Dictionary<int, HashSet<TileSlotPropertyChain> > regionToChainMap 				= new Dictionary<int, HashSet<TileSlotPropertyChain>>();
		/// <summary>
		/// Tile queues keyed by the packed slot coordinate built in SetupEntranceQueues.
		/// </summary>
		public Dictionary<int, List<AppTileMessage> > entranceTileQueues 						= new Dictionary<int, List<AppTileMessage>>();

		private List<TilePrimaryPropertyAlarm> _allAlarms										= new List<TilePrimaryPropertyAlarm>();
		private List<TilePrimaryPropertyAlarm> _allIncompleteAlarms 							= new List<TilePrimaryPropertyAlarm>();

		/// <summary>
		/// Locks whose count has reached zero but whose delayed removal has not yet run, so a later
		/// tile removal does not schedule them again.
		/// </summary>
		private readonly HashSet<ChainLock> _locksPendingRemoval 								= new HashSet<ChainLock>();

		/// <summary>
		/// Unseeded by default; SetupWithSeed replaces it so that runs can be reproduced.
		/// </summary>
		public System.Random random 															= new System.Random();

		
		public bool hasActiveGopher 															= false;
		public Tile gopherTile 																	= null;

		public Camera gameCamera       = null;
		public Camera foregroundCamera = null;

		public GameObject diggingRope = null;
		
		public float topRowY = 0f; // set in SetupForLevel

		List<Recipe.RecipeType>            _vortexRecipeTypesToMatch    = new List<Recipe.RecipeType>();
		List<TilePrimaryPropertyVortex>    _vorticesThatMatch           = new List<TilePrimaryPropertyVortex>();

		public List<TilePrimaryPropertyVortex> visibleVortices = null;
			

		/// <summary>
		/// Rebuilds and returns one shared list on each read, so a list held from an earlier read
		/// changes when the property is read again. It scans every slot with a tile and does not
		/// filter by interactable rows.
		/// </summary>
		public List<TilePrimaryPropertyVortex> VisibleVortices
		{
			get 
			{ 
				if (visibleVortices == null)
				{
					visibleVortices = new List<TilePrimaryPropertyVortex>();
				}
				else
				{
					visibleVortices.Clear();
				}
				
				var itr = this.SlotWithTileEnumerator<TileSlot>();
				while (itr.MoveNext())
				{
					if (itr.Current.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Vortex)
					{
						visibleVortices.Add(itr.Current.TileObject.PrimaryPropertyForType<TilePrimaryPropertyVortex>());
					}				
				} 
				return visibleVortices; 
			}
		}


		public List<Butterfly> Butterflies = new List<Butterfly>();

		/// <summary>
		/// Unlike VisibleVortices, keeps only slots in interactable rows and returns a fresh list
		/// on each read.
		/// </summary>
		public List<TileSlot> VisibleTileSlotsWithVortices
		{
			get
			{
				List<TileSlot> slots = new List<TileSlot>();
				var itr = this.SlotWithTileEnumerator<TileSlot>();
				while (itr.MoveNext())
				{
					if (RowIsInteractable(itr.Current.Y) && itr.Current.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Vortex)
					{
						slots.Add(itr.Current);
					}
				}
				return slots;
			}
		}

		public void HandleDelayedOrangutanExit()
		{
			AppGameController.Instance.hasDelayedOrangutanExit = false;
		}

		/// <summary>
		/// Order matters: slots get the level type before Initialize, feature indexes are emptied
		/// before BoardInitializer refills them, and topRowY and the rope are set only once the
		/// board is built.
		/// </summary>
		public override void SetupForLevel(ILevelDataMessage levelData)
		{
			Reset();
			// A direct cast, so level data of any other type throws InvalidCastException.
			AppLevelDataMessage appLevelDataMessage = (AppLevelDataMessage)(levelData);
			Height = appLevelDataMessage.appLevel.height;

			TileSlot slot;
			foreach (var itr in Slots)
			{
				slot = (TileSlot)itr;
				slot.LevelType = appLevelDataMessage.appLevel.goal.levelType;
				slot.Initialize();
			}
			CleanUp();
			if (TilePicker != null)
			{
				TilePicker.Setup(levelData);
			}
			BoardInitializer.SetupBoard(levelData, this);
			AdjustMiningHighlight();
			hasActiveGopher = false;
			gopherTile = null;

			// Caches the world y of slot (0, 0) as the board's top row.
			topRowY = this.SlotAtPosition<TileSlot>(0, 0).WorldPosition().y;

			SetupDiggingRope(appLevelDataMessage.appLevel.goal.levelType);
		}

		public void SetupDiggingRope(LevelType levelType)
		{
			// Places the rope at the world height of the top edge of the game camera's pixel
			// rectangle, as converted by the foreground camera.
			diggingRope.transform.position = new Vector3(0, foregroundCamera.ScreenToWorldPoint(new Vector3(0.0f, gameCamera.pixelRect.max.y, 0.0f)).y, 0.0f);
			// The rope shows only in mining levels.
			diggingRope.gameObject.SetActive(levelType == LevelType.Mining);

		}

		/// <summary>
		/// Returns slots to the pool before dropping the slot array, because AddSlotsToObjectPool
		/// reads slots through SlotAtPosition.
		/// </summary>
		private void OnDisable()
		{
			CleanUp();
			//clean up slots and their subobject
			AddSlotsToObjectPool();
			_slots = null;
		}

		private void CleanUp()
		{
			foreach (ConveyorBelt conveyorBelt in conveyorBelts.Values)
			{
				conveyorBelt.Clear();
			}
			conveyorBelts.Clear();

			foreach (KeyValuePair<Tile.Color, Dictionary<int, ChainLock>> keyValuePair in colorToChainLocksMap)
			{
				foreach (ChainLock chainLock in keyValuePair.Value.Values)
				{
					// Skips null entries so that cleanup of a partly destroyed lock map does not
					// fail.
					if (chainLock == null)
					{
						continue;
					}
					Destroy(chainLock.gameObject);
				}
			}
			colorToChainLocksMap.Clear();

			regionToChainMap.Clear();
			_locksPendingRemoval.Clear();
			entranceTileQueues.Clear();
			
			_allAlarms.Clear();
			_allIncompleteAlarms.Clear();
		}

		public void SetupWithSeed(int seed)
		{
			random = new System.Random(seed);
			// Seeds both this board's random source and the tile picker with the same seed. A
			// picker that is not a ColorPicker makes this cast throw.
			ColorPicker colorPicker = (ColorPicker)TilePicker;
			colorPicker.SetupWithSeed(seed);
		}


		//Coordinates and slot properties
		public TileSlot SlotAtTouchPosition(Vector2 position)
		{
			// Uses Camera.main rather than gameCamera for the conversion.
			Vector3 separatorWorldPosition = Camera.main.ScreenToWorldPoint(new Vector3(position.x, position.y, 0.0f));
			int x = (int)(separatorWorldPosition.x - _worldOffset.x + 0.5f); //floats cast to ints - always round down, 0.2 = 0, 1.2 = 1, -0.2 = -0. Adding 0.5f allows us to properly map to grid
			// Board rows grow downward, so world y is negated. For example, with _worldOffset.y 0
			// and MaxBoardHeight 9, a world y of 5.3 gives -5.3 + 9 + 0.5 = 4.2, which truncates
			// to row 4.
			int y = (int) (-separatorWorldPosition.y + _worldOffset.y + MaxBoardHeight + 0.5f);

			// Only the vertical window is checked here; an x off the board is left to
			// SlotAtPosition.
			if (y < topVisibleRow || y >= topVisibleRow + MaxBoardHeight)
			{
				//y is outside the visible game area
				return null;
			}

			return SlotAtPosition<TileSlot>(x, y);
		}
		
		/// <summary>
		/// Pushes tiles away from a point with linear falloff. With size 4 the radius is 2, and a
		/// slot 1 unit away gets falloff 0.5, so its velocity is half of magnitude.
		/// </summary>
		public void DisplaceTiles(Vector2 position, float size, float magnitude)
		{
			// A zero size would make halfSize zero and the falloff a division by zero, so it
			// returns early.
			if (size == 0.0f)
			{
				return;
			}
			
			float halfSize = size / 2.0f;
			// The bounds are truncated toward zero, so the scanned square can sit slightly
			// off-center for negative coordinates.
			int minX = (int)(position.x - halfSize);
			int minY = (int)(position.y - halfSize);
			int maxX = (int)(position.x + halfSize);
			int maxY = (int)(position.y + halfSize);
			
			for (int i = minX; i <= maxX; ++i)
			{
				for (int j = minY; j <= maxY; ++j)
				{
					TileSlot slot = SlotAtPosition<TileSlot>(i, j);
					// Only tiles in the interactable rows are displaced.
					if (slot == null || !slot.HasTile() || slot.Y < topVisibleRow || slot.Y >= FirstNonInteractableRow)
					{
						continue;
					}

					Displacement displacement = slot.GetComponentInChildren<Displacement>();
					if (displacement == null)
					{
						continue;
					}

					// Grid y is negated to match world orientation, so the offset points away from
					// the center in world space.
					Vector3 offset = new Vector3(i, -j, 0.0f) - new Vector3(position.x, -position.y, 0.0f);
					float falloff = 1.0f - offset.magnitude/halfSize;

					// Corner slots of the square lie outside the circle and get no push.
					if (falloff <= 0.0f)
					{
						continue;
					}

					// A slot exactly at the center has a zero offset, and Unity's normalized
					// returns a zero vector for it, so that slot gets no push.
					offset = offset.normalized * falloff * magnitude;
					displacement.AddVelocity(offset);
				}
			}
		}

		/// <summary>
		/// Height must already be set, since the queue keys depend on it. Two queues at the same
		/// position throw on Add.
		/// </summary>
		public void SetupEntranceQueues(AppLevelMessage appLevel)
		{
			if (appLevel.entranceTileQueues == null)
			{
				return;
			}

			for (int i = 0; i < appLevel.entranceTileQueues.Count; i++)
			{
				AppEntranceTileQueuesMessage entranceTileQueue = appLevel.entranceTileQueues.ElementAt(i);
				List<AppTileMessage> tileQueue = new List<AppTileMessage>();
				for (int j = 0; j < entranceTileQueue.tileDescriptors.Count; j++)
				{
					tileQueue.Add(new AppTileMessage(entranceTileQueue.tileDescriptors[j]));
				}

				// Queues are keyed as x * Height + y. With Height 9, x 2 and y 3 give key 21.
				entranceTileQueues.Add(entranceTileQueue.x * Height + entranceTileQueue.y, tileQueue);
			}

		}

		//Conveyors
		public void SetupConveyorBelts(AppLevelMessage appLevel)
		{
			foreach (ConveyorBeltMessage message in appLevel.conveyorBelts)
			{
				ConveyorBelt conveyorBelt = new ConveyorBelt();
				// Indexing sections[0] throws if a belt message has no sections.
				ConveyorBeltSectionMessage firstSectionMessage = message.sections[0];
				ConveyorBeltSectionMessage lastSectionMessage = message.sections[message.sections.Count - 1];

				bool firstAndLastSectionAreAdjacent = false;
				// A belt of more than two sections whose ends touch is treated as a closed loop.
				// Two adjacent sections do not count, so a two-section belt keeps its arrows.
				if (message.sections.Count > 2 && TileSlot.AreAdjacent(firstSectionMessage.x, firstSectionMessage.y, lastSectionMessage.x, lastSectionMessage.y))
				{
					firstAndLastSectionAreAdjacent = true;
				}

				for (int i = 0; i < message.sections.Count; i++)
				{
					ConveyorBeltSectionMessage sectionMessage = message.sections[i];
					ConveyorBeltSection section = ConveyorBeltSection.MakeSection(sectionMessage, message.conveyorBeltType, WorldPositionFromGamePosition(sectionMessage.x, sectionMessage.y));
					// Open belts show arrows only on their first and last sections; loops show
					// none.
					bool isArrow = !firstAndLastSectionAreAdjacent && (i == 0 || i == message.sections.Count - 1);
					bool isFirstSection = (i == 0);
					// The second flag is true only for the first section of an open belt, so the
					// two end arrows can be told apart.
					section.SetupGameObjects(isArrow, isArrow && isFirstSection);
					conveyorBelt.sections.Add(section);
				}
				conveyorBelts.Add(message.conveyorBeltType, conveyorBelt);
			}
		}

		/// <summary>
		/// Fills regionToChainMap from slot properties without clearing it first, so it expects an
		/// index already emptied by CleanUp. Directions are computed only when the caller asks.
		/// </summary>
		public void SetupChains(bool updateDirections)
		{
			TileSlot slot;
			foreach (var itr in Slots)
			{
				slot = (TileSlot)itr;
				if (!slot.properties.ContainsKey(TileSlotPropertyType.Chain))
				{
					continue;
				}

				TileSlotPropertyChain chainProperty = slot.Property<TileSlotPropertyChain>(TileSlotPropertyType.Chain);
				// Records the slot coordinates on the chain so that RemoveLock can find the slot
				// again when the chain must go.
				chainProperty.x = slot.X;
				chainProperty.y = slot.Y;
				foreach(int region in chainProperty.message.regions)
				{
					AddToRegionChains(region, chainProperty);
				}
			}

			if (updateDirections)
			{
				UpdateDirections();
			}
		}

		
		/// <summary>
		/// A chain listed in several regions has UpdateDirections called once per region, each time
		/// with the whole map.
		/// </summary>
		private void UpdateDirections()
		{
			foreach(var regionChainPair in regionToChainMap)
			{
				foreach(TileSlotPropertyChain chain in regionChainPair.Value)
				{
					chain.UpdateDirections(regionToChainMap);
				}
			}
		}

		/// <summary>
		/// The set ignores a chain already present, so registering it twice for one region adds it
		/// once.
		/// </summary>
		public void AddToRegionChains(int region, TileSlotPropertyChain chain)
		{
			HashSet<TileSlotPropertyChain> chainSet;
			regionToChainMap.TryGetValue(region, out chainSet);
			if (chainSet == null)
			{
				chainSet = new HashSet<TileSlotPropertyChain>();
				regionToChainMap.Add(region, chainSet);
			}
			chainSet.Add(chain);
		}

		//Chain Locks
		public void SetupChainLocks(AppLevelMessage appLevel)
		{
			foreach (ChainLockMessage message in appLevel.chainLocks)
			{
				ChainLock chainLock = ChainLock.MakeLock(message, WorldPositionFromGamePosition(message.x, message.y));
				Dictionary<int, ChainLock> regionToLockMap;
				colorToChainLocksMap.TryGetValue(message.color, out regionToLockMap);
				if (regionToLockMap == null)
				{
					regionToLockMap = new Dictionary<int, ChainLock>();
					colorToChainLocksMap.Add(message.color, regionToLockMap);
				}
				// A second lock with the same color and region throws on Add.
				regionToLockMap.Add(message.region, chainLock);
			}
		}

		/// <summary>
		/// Each tile removed lowers every lock of its color by one. For example, a red lock in
		/// region 3 with count 1 drops to 0, region 3 is queued, and the lock goes after the delay.
		/// </summary>
		public void UpdateLocksForRemovedTile(Tile removedTile, float delay)
		{
			if (removedTile == null)
			{
				return;
			}

			Dictionary<int, ChainLock> regionToLockMap;
			colorToChainLocksMap.TryGetValue(removedTile.TileColor, out regionToLockMap);
			if (regionToLockMap == null)
			{
				return;
			}

			List<int> regionsToRemoveForColor = new List<int>();
			foreach(KeyValuePair<int, ChainLock> regionToLockPair in regionToLockMap)
			{
				int region = regionToLockPair.Key;
				ChainLock chainLock = regionToLockPair.Value;
				chainLock.UpdateCount(chainLock.message.count - 1, delay);
				// Reads message.count after UpdateCount, so the check sees whatever count
				// UpdateCount left there.
				if (chainLock.message.count <= 0)
				{
					if (_locksPendingRemoval.Contains(chainLock))
					{
						// A lock already queued is not queued again, so its region is listed for
						// removal only once.
						continue;
					}

					_locksPendingRemoval.Add(chainLock);
					regionsToRemoveForColor.Add(region);
				}
			}
			
			// The coroutine starts even when no region was queued; RemoveLock then does nothing.
			StartCoroutine(RemoveLockAfterDelay(delay, regionsToRemoveForColor, regionToLockMap));
		}
		
		IEnumerator RemoveLockAfterDelay(float delay, List<int> regionsToRemoveForColor, Dictionary<int, ChainLock> lockDictionaryForColor)
		{
			yield return new WaitForSeconds(delay);
			
			RemoveLock(regionsToRemoveForColor, lockDictionaryForColor);
		}

		/// <summary>
		/// Destroys the queued locks first, so the check that follows sees only locks of other
		/// colors still standing.
		/// </summary>
		private void RemoveLock(List<int> regionsToRemoveForColor, Dictionary<int, ChainLock> lockDictionaryForColor)
		{
			//remove locks from scene
			foreach(int region in regionsToRemoveForColor)
			{
				ChainLock chainLock                                    = lockDictionaryForColor[region];
				RemoveLock(chainLock, true);
			}
			
			//remove chains from scene and from chain:region index
			bool chainRemoved                                          = false;
			foreach(int region in regionsToRemoveForColor)
			{
				bool regionNotFoundInMap                               = true;
				// A region stays chained while a lock of any color still guards it.
				foreach(KeyValuePair<Tile.Color, Dictionary<int, ChainLock>> keyValuePair in colorToChainLocksMap)
				{
					if (keyValuePair.Value.ContainsKey(region))
					{
						regionNotFoundInMap = false;
						break;
					}
				}

				if (regionNotFoundInMap)
				{
					HashSet<TileSlotPropertyChain> chainSet;
					regionToChainMap.TryGetValue(region, out chainSet);
					if (chainSet != null)
					{
						foreach(TileSlotPropertyChain chainProperty in chainSet)
						{
							if (chainProperty.message != null && chainProperty.message.regions != null)
							{
								// Removes the freed region from the chain's own list before asking
								// whether the chain should go, so ShouldBeRemoved sees the updated
								// regions.
								chainProperty.message.regions.Remove(region);
							}
							if (!chainProperty.ShouldBeRemoved())
							{
								continue;
							}
							
							chainRemoved                               = true;
							TileSlot slot                              = SlotAtPosition<TileSlot>(chainProperty.x, chainProperty.y);
							if (slot != null)
							{
								slot.RemoveProperty(TileSlotPropertyType.Chain, null, 0f);
							}
						}
						
						// The region entry is dropped even when some of its chains remain.
						regionToChainMap.Remove(region);
					}
					
					// Plays once per freed region, whether or not that region had chains.
					AudioController.Instance.PlaySFXNoOverlap("sfx_chain_break.wav");
				}
			}
			
			//update directions
			if (chainRemoved)
			{
				UpdateDirections();
			}
		}

		//Chain Lock Management
		public void RemoveLock(ChainLock lockToRemove, bool removeEmptyColorDictionary)
		{
			Dictionary<int, ChainLock> regionToLockMap = colorToChainLocksMap[lockToRemove.message.color];
			regionToLockMap.Remove(lockToRemove.message.region);
			_locksPendingRemoval.Remove(lockToRemove);

			if (removeEmptyColorDictionary && regionToLockMap.Count == 0)
			{
				colorToChainLocksMap.Remove(lockToRemove.message.color);
			}
			
			TileSlot slot                                          = SlotAtPosition<TileSlot>(lockToRemove.message.x, lockToRemove.message.y);
			string assetName                                       = AssetRegistry.Instance.GetAssetName("CHAIN_BREAK_LOCK");
			// Spawns the break effect on the lock's slot before the lock object is destroyed.
			PrefabLoader.InstantiateOnObject(slot.gameObject, assetName, null);
			
			Destroy(lockToRemove.gameObject);
			AudioController.Instance.PlaySFXNoOverlap("sfx_lock_break.wav");
		}
		
		/// <summary>
		/// Collects neighbors that a match affects, such as slots holding breakable obstacles.
		/// </summary>
		public void AddAdjacentTilesToMatch(MatchedTiles match)
		{
			// When a special tile is activated, only a special swap adds slots: every neighbor of
			// both swapped slots, with no filtering. Any other special activation adds nothing.
			if (match.activatingSpecial != null)
			{
				if (match.isSpecialSwap && match.slot1ToSwap != null && match.slot2ToSwap != null)
				{
					List<ITileSlot> neighbors = match.slot1ToSwap.Neighbors;
					for (int i = 0; i < neighbors.Count; i++)
					{
						TileSlot neighborSlot = neighbors[i] as TileSlot;
						match.adjacentMatchSlots.Add(neighborSlot);
					}
					neighbors.Clear();
					
					neighbors = match.slot2ToSwap.Neighbors;
					for (int i = 0; i < neighbors.Count; i++)
					{
						TileSlot neighborSlot = neighbors[i] as TileSlot;
						match.adjacentMatchSlots.Add(neighborSlot);
					}
				}
				return;
			}

			foreach (var itr1 in match.TileSlots)
			{
				TileSlot matchSlot = (TileSlot)itr1;
				foreach (var itr2 in matchSlot.Neighbors)
				{
					TileSlot neighborSlot = (TileSlot)itr2;
					// In a special swap, slots inside the match are checked too instead of
					// skipped.
					if (match.TileSlots.Contains(neighborSlot) && !match.isSpecialSwap)
					{
						// neighbor is in the match, skip it
						continue;
					}
					
					// A neighbor is added only when this slot affects it and it accepts effects
					// from adjacent matches.
					if (matchSlot.AffectsAdjacentMatch(neighborSlot) == false)
					{
						continue;
					}

					if (neighborSlot.AffectedByAdjacentMatch())
					{
						match.adjacentMatchSlots.Add(neighborSlot);
					}
				}
			}
		}

		///***ALARMS***///
		public int RemainingFiniteResourceForRecipeType(Recipe.RecipeType recipeType)
		{
			int remainingCount = 0;
			var itr = this.SlotWithTileEnumerator<TileSlot>();
			while (itr.MoveNext())
			{
				Tile tile = itr.Current.TileObject;
				switch (recipeType)
				{
				case Recipe.RecipeType.RecipeTypeMiningRecipe:
					if (tile.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.BreakableMiningRecipe)
					{
						remainingCount++;
					}
					break;
					
				case Recipe.RecipeType.RecipeTypeTileObstacleBreakable:
				case Recipe.RecipeType.RecipeTypeTileObstacleSuperLayeredBreakable:
					if (tile.PrimaryProperty.RecipeIngredient.FulfillsRecipe(recipeType))
					{
						TilePrimaryPropertyBreakable breakableTile = tile.PrimaryPropertyForType<TilePrimaryPropertyBreakable>();
						remainingCount += breakableTile.message.count;
					}
					break;
					
				case Recipe.RecipeType.RecipeTypeGopherBreakable:
					if (tile.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Gopher)
					{
						remainingCount++;
					}
					break;
				}
			}
			return remainingCount;
		}

		/// <summary>
		/// Rebuilds both alarm lists from the board. When at least one alarm exists and all are
		/// complete, it clears the sleepy recipe state and resets every alarm. A board with no
		/// alarms resets nothing. Every path returns false.
		/// </summary>
		public bool ResetObstacleStates(AppBoardController boardController)
		{
			_allAlarms.Clear();
			_allIncompleteAlarms.Clear();

			var itrSlot = this.SlotWithTileEnumerator<TileSlot>();
			while (itrSlot.MoveNext())
			{
				ITilePrimaryProperty primaryProperty = itrSlot.Current.TileObject.PrimaryProperty;
				if (primaryProperty.PropertyType() != TilePrimaryPropertyType.Alarm)
				{
					continue;
				}

				TilePrimaryPropertyAlarm alarm = (TilePrimaryPropertyAlarm)primaryProperty;
				_allAlarms.Add(alarm);
				if (!alarm.IsComplete())
				{
					_allIncompleteAlarms.Add(alarm);
				}
			}

			//Reset alarm states! Hooray!
			if (_allAlarms.Count > 0 && _allIncompleteAlarms.Count == 0)
			{
				boardController.ClearRecipeStateForAllVisibleRecipes(Recipe.RecipeState.RecipeStateSleepy);
				for (int i = 0; i < _allAlarms.Count; i++)
				{
					_allAlarms[i].Reset();
				}
			}

			return false;
		}

		/// <summary>
		/// Counts afresh from the board rather than reading the cached alarm lists.
		/// </summary>
		public int IncompleteAlarmClockCount()
		{
			int counter = 0;
			var itr = this.SlotWithTileEnumerator<TileSlot>();
			while (itr.MoveNext())
			{
				ITilePrimaryProperty primaryProperty = itr.Current.TileObject.PrimaryProperty;
				if (primaryProperty.PropertyType() != TilePrimaryPropertyType.Alarm)
				{
					continue;
				}

				TilePrimaryPropertyAlarm alarm = (TilePrimaryPropertyAlarm)primaryProperty;
				if (!alarm.IsComplete())
				{
					counter += 1;
				}
			}
			
			return counter;
		}

		///*MINING*///
		public void AdjustMiningHighlight()
		{
			for (int x = 0; x < Width; x++)
			{
				for (int y = 0; y < Height; y++)
				{
					TileSlot slot = SlotAtPosition<TileSlot>(x, y);
					slot.SetTutorialOverlayEnabled(y >= topVisibleRow + MaxBoardHeight);
				}
			}
		}

		public void AddSlotsToObjectPool()
		{
			if (!SlotsInitialized)
			{
				return;
			}

			//add slots to object pool
			for (int x = 0; x < Width; x++)
			{
				for (int y = 0; y < Height; y++)
				{
					TileSlot slot = SlotAtPosition<TileSlot>(x, y);
					// Slots the pool does not take are destroyed instead.
					if (!Singleton<ObjectPool>.Instance.AddObject(slot.gameObject, AppTileSlotFactory.PREFAB_NAME, 81))
					{
						Destroy(slot.gameObject);
					}
				}
			}
		}

		/// <summary>
		/// At most one gopher exists at a time. The first slot of gopher type in enumeration order
		/// has its tile's primary property replaced by a new gopher.
		/// </summary>
		public void SpawnGopher()
		{
			if (hasActiveGopher)
			{
				return;
			}

			var itr = this.SlotWithTileEnumerator<TileSlot>();
			while (itr.MoveNext())
			{
				TileSlot slot = itr.Current;
				if (slot.SlotType != TileSlot.Type.Gopher)
				{
					continue;
				}

				TilePrimaryPropertyGopher gopher = new TilePrimaryPropertyGopher();
				gopher.SetupWithMessage(new TilePrimaryPropertyBreakableMessage());
				slot.TileObject.PrimaryProperty = gopher;
				hasActiveGopher = true;
				gopherTile = slot.TileObject;
				AudioController.Instance.PlaySFXNoOverlap("sfx_gopher_move.wav");
				break;
			}
		}

		/// <summary>
		/// A tutorial-directed slot takes precedence and is returned without the checks applied to
		/// random picks. Otherwise a random untrapped slot with a plain colored tile, not already
		/// chosen, is picked. It returns null when none qualifies.
		/// </summary>
		public TileSlot SlotForPreGameBoost(BonusType bonusType, int itemId, List<TileSlot> existingPreGameBoostSlots)
		{
			TileSlotMessage directedSlotMessage = Tutorial.Instance.PreGamePowerUpSlot(itemId);
			if (directedSlotMessage == null)
			{
				var itr = this.SlotWithTileEnumerator<TileSlot>();
				List<TileSlot> candidates = new List<TileSlot>();
				while (itr.MoveNext())
				{
					if (existingPreGameBoostSlots.Contains(itr.Current))
					{
						continue;
					}
					
					if (itr.Current.properties.ContainsKey(TileSlotPropertyType.Trapped))
					{
						continue;
					}
					
					if (itr.Current.TileObject.PrimaryProperty.PropertyType() != TilePrimaryPropertyType.Colored)
					{
						continue;
					}
					
					candidates.Add(itr.Current);
				}
				
				candidates.Shuffle();
				
				if (candidates.Count > 0)
				{
					return candidates[0];
				}
			}
			else
			{
				return SlotAtPosition<TileSlot>(directedSlotMessage.x, directedSlotMessage.y);
			}

			return null;
		}

		public void SetupDropTargets()
		{
			// Despite its name, this is the last interactable row, just above
			// FirstNonInteractableRow.
			int firstInteractableRow = FirstNonInteractableRow - 1;
			for (int x = 0; x < Width; ++x)
			{
				TileSlot slot = SlotAtPosition<TileSlot>(x, firstInteractableRow);
				if (slot == null || !slot.IsNormalType())
				{
					continue;
				}

				TileSlotProperty dropTargetProperty = TileSlotPropertyFactory.TileSlotPropertyForProtobufMessage(TileSlotPropertyType.DropTarget, null);
				// Shifts the target one unit down, so it sits below its slot.
				dropTargetProperty.transform.localPosition = new Vector3(0.0f, -1.0f, 0.0f);
				slot.AddProperty(TileSlotPropertyType.DropTarget, dropTargetProperty);
			}
		}
					
		/** Vortices **/
		public bool VorticesBlockRecipeType(Recipe.RecipeType recipeType)
		{
			List<TilePrimaryPropertyVortex> vortices = VisibleVortices;

			for (int i = 0; i < vortices.Count; i++)
			{
				if (vortices[i].ShouldConsumeRecipeType(recipeType))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Picks the matching visible vortex at the smallest straight-line world distance. A tie
		/// keeps the first one found, and no match returns null.
		/// </summary>
		public TilePrimaryPropertyVortex NearestVortexForRecipeIngredient(GameObject startingGameObject, IRecipeIngredient recipeIngredient)
		{
			List<TilePrimaryPropertyVortex> vortices = VisibleVortices;
			
			TilePrimaryPropertyVortex nearestVortex = null;
			float distanceToNearestVortex = 0.0f;
			for (int i = 0; i < vortices.Count; i++)
			{
				if (vortices[i].message.MatchesRecipe(recipeIngredient.VortexRecipeType))
				{
					float distance = Vector3.Distance(vortices[i].gameObject.transform.position, startingGameObject.transform.position);
					if (nearestVortex == null ||
					    distance < distanceToNearestVortex)
					{
						distanceToNearestVortex = distance;
						nearestVortex = vortices[i];
					}
				}
			}
			
			return nearestVortex;
		}

		/// <summary>
		/// Reuses one scratch list for the single type instead of allocating a new one.
		/// </summary>
		public List<TilePrimaryPropertyVortex> VorticesForRecipeType(Recipe.RecipeType recipeType)
		{
			_vortexRecipeTypesToMatch.Clear();
			_vortexRecipeTypesToMatch.Add(recipeType);
			return VorticesForRecipeTypes(_vortexRecipeTypesToMatch);
		}	

		/// <summary>
		/// The result is a shared list cleared on every call, so callers must use it before calling
		/// again. A vortex matching several of the given types is added once per type.
		/// </summary>
		public List<TilePrimaryPropertyVortex> VorticesForRecipeTypes(List<Recipe.RecipeType> recipeTypes)
		{
			_vorticesThatMatch.Clear();
			List<TilePrimaryPropertyVortex> vortices = VisibleVortices;
			
			for (int i = 0; i < vortices.Count; i++)
			{
				for (int j = 0; j < recipeTypes.Count; j++)
				{
					if (vortices[i].message.MatchesRecipe(recipeTypes[j]))
					{
						_vorticesThatMatch.Add(vortices[i]);
					}
				}
			}
			
			return _vorticesThatMatch;
		}

		public bool IsVortexLastofItsRecipeType(TilePrimaryPropertyVortex vortex)
		{
			// Every entry must be this vortex. A vortex listed twice, by matching two of its own
			// types, still counts as last.
			List<TilePrimaryPropertyVortex> vorticesOfSameRecipeType = VorticesForRecipeTypes(vortex.ConsumableRecipeTypes);
			// An empty result returns false.
			if (vorticesOfSameRecipeType.Count > 0 && vorticesOfSameRecipeType.All(v => v == vortex))
			{
				return true;
			}
			return false;
		}

	}
}
